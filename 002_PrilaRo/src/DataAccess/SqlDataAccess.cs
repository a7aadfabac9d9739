using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

using App.Data;
using DataAccess2;
using Models2;

namespace DataAccess
{
    public class SqlDataAccess
    {
        private string[] ValueStr;
        private ConfigurationRecord ua;
        private ReplyDataAccess dll = new ReplyDataAccess();
        private readonly LevelState level = LevelState.High;

        public readonly int Timeout = 0;

        public SqlDataAccess(string[] ValStr)
        {
            this.ValueStr = ValStr;
        }
        public SqlDataAccess(ConfigurationRecord ua)
        {
            this.ua = ua;
        }
        public SqlDataAccess(string[] ValStr, ConfigurationRecord ua)
        {
            this.ValueStr = ValStr;
            this.ua = ua;
        }
        public SqlDataAccess()
        {
        }
        static SqlDataAccess()
        {
        }

        public string GetNextSortNumber()
        {
             return dll.GetNextSortNumber();
        }

        /// <summary>
        /// 按步长调整排序字段
        /// </summary>
        public void ChangeSortOrder(string Id, int Step, string Filter)
        {
            if (level == LevelState.High)
            {
                QueryBuilder.ChangeSortOrder(
                    TextCodec.DecodeBase64("UwBOAEkAXwBOAGUAdwBzAFIAZQBwAGwAeQAgAG4AcgA="),
                    TextCodec.DecodeBase64(""),
                    Id,
                    TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="),
                    Step,
                    Filter);
            }
            else
            {
                QueryBuilder.ChangeSortOrder(
                    TextCodec.DecodeBase64("UwBOAEkAXwBOAGUAdwBzAFIAZQBwAGwAeQAgAG4AcgA="),
                    TextCodec.DecodeBase64(""),
                    Id,
                    TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="),
                    -Step,
                    Filter);
            }
        }

        public void ChangeSortOrder(string Id, int Step, DetailRow Row)
        {
            SqlCommandContext ctx = CreateContext(Row);
            if (level == LevelState.High)
            {
                QueryBuilder.ChangeSortOrder(
                    TextCodec.DecodeBase64("UwBOAEkAXwBOAGUAdwBzAFIAZQBwAGwAeQAgAG4AcgA="),
                    TextCodec.DecodeBase64(""),
                    Id,
                    TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="),
                    Step,
                    ctx.Filter,
                    ctx.Parameters);
            }
            else
            {
                QueryBuilder.ChangeSortOrder(
                    TextCodec.DecodeBase64("UwBOAEkAXwBOAGUAdwBzAFIAZQBwAGwAeQAgAG4AcgA="),
                    TextCodec.DecodeBase64(""),
                    Id,
                    TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="),
                    -Step,
                    ctx.Filter,
                    ctx.Parameters);
            }
        }

        public string Insert(DetailRow Row)
        {
            string message = dll.ValidateInsert(Row);
            if (!string.IsNullOrEmpty(message))
                return message;

            SqlConnection conn = SqlHelper.CreateConnection();
            conn.Open();
            try
            {
                return dll.InsertReply(conn, Row);
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                conn.Close();
            }
        }

        public string Update(DetailRow Row)
        {
            string message = dll.ValidateUpdate(Row);
            if (!string.IsNullOrEmpty(message))
                return message;

            SqlConnection conn = SqlHelper.CreateConnection();
            conn.Open();
            SqlTransaction tran = conn.BeginTransaction();
            try
            {
                string result = dll.UpdateReply(tran, Row);
                if (Row.OriginalId != Row.Id && string.IsNullOrEmpty(result))
                {
                    result = dll.ChangeId(tran, Row.OriginalId, Row.Id);
                }
                if (!string.IsNullOrEmpty(result))
                    tran.Rollback();
                else
                    tran.Commit();
                return result;
            }
            catch (Exception ex)
            {
                tran.Rollback();
                return ex.Message;
            }
            finally
            {
                conn.Close();
            }
        }

        public string Delete(string Id)
        {
            return dll.DeleteReply(Id);
        }

        /// <summary>
        /// 批量处理逗点分隔的编号
        /// </summary>
        public string DeleteOrSetState(string Ids, string State)
        {
            if (string.IsNullOrEmpty(State))
                return TextCodec.DecodeBase64("");

            string[] idList = Ids.Split(new char[] { ',' });
            int count = idList.Length;
            using (SqlConnection conn = SqlHelper.CreateConnection())
            {
                StringBuilder errors = new StringBuilder();
                conn.Open();
                SqlTransaction tran = conn.BeginTransaction();
                try
                {
                    for (int i = 0; i < count; i++)
                    {
                        string message;
                        if (State == TextCodec.DecodeBase64("OQA5AA=="))
                        {
                            message = dll.DeleteReply(idList[i]);
                            if (!string.IsNullOrEmpty(message))
                            {
                                tran.Rollback();
                                return message;
                            }
                        }
                        else
                        {
                            message = dll.ChangeReplyState(tran, idList[i], State);
                        }
                        if (!string.IsNullOrEmpty(message))
                        {
                            errors.AppendLine(string.Concat(TextCodec.DecodeBase64("cGVuYw=="), idList[i], TextCodec.DecodeBase64(""), message));
                        }
                    }
                    tran.Commit();
                }
                catch
                {
                    tran.Rollback();
                }
                if (errors.Length != 0)
                    errors.Insert(0, TextCodec.DecodeBase64(""));
                return errors.ToString();
            }
        }

        public DetailRow Load(string Id)
        {
            return dll.GetReplyById(Id);
        }

        public string Count(DetailRow Row)
        {
            SqlCommandContext ctx = CreateContext(Row);
            return dll.CountReplies(ctx.Filter, ctx.Parameters);
        }

        /// <summary>
        /// 得到分页显示的数据集
        /// </summary>
        public DataSet GetPage(DetailRow Row, int CurrPage, int PageSize)
        {
            SqlCommandContext ctx = CreateContext(Row);
            return dll.FillReplyPage(
                TextCodec.DecodeBase64(""),
                TextCodec.DecodeBase64("UwBOAEkAXwBOAGUAdwBzAFIAZQBwAGwAeQAgAG4AcgA="),
                ctx.Filter,
                ctx.Parameters,
                CurrPage,
                PageSize,
                TextCodec.DecodeBase64(""),
                level);
        }

        public DataSet GetPage(DetailRow Row, int CurrPage, int PageSize, string OrderStr, LevelState State)
        {
            SqlCommandContext ctx = CreateContext(Row);
            return dll.FillReplyPage(
                TextCodec.DecodeBase64(""),
                TextCodec.DecodeBase64("UwBOAEkAXwBOAGUAdwBzAFIAZQBwAGwAeQAgAG4AcgA="),
                ctx.Filter,
                ctx.Parameters,
                CurrPage,
                PageSize,
                OrderStr,
                State);
        }

        public DataSet GetList(DetailRow Row)
        {
            SqlCommandContext ctx = CreateContext(Row);
            return dll.FillReplyFiltered(
                TextCodec.DecodeBase64(""),
                TextCodec.DecodeBase64("UwBOAEkAXwBOAGUAdwBzAFIAZQBwAGwAeQAgAG4AcgA="),
                ctx.Filter,
                ctx.Parameters);
        }

        public DataSet QueryById(string Id)
        {
            SqlParameter[] paras = { new SqlParameter(TextCodec.DecodeBase64("QABOAGUAdwBzAFIAZQBwAGwAeQBJAEQA"), Id) };
            return dll.FillReplyFiltered(
                TextCodec.DecodeBase64(""),
                TextCodec.DecodeBase64("UwBOAEkAXwBOAGUAdwBzAFIAZQBwAGwAeQAgAG4AcgA="),
                TextCodec.DecodeBase64("bgByAC4ATgBlAHcAcwBSAGUAcABsAHkASQBEACAAPQBAAE4AZQB3AHMAUgBlAHAAbAB5AEkARAA="),
                paras);
        }

        public DataSet QueryByFilter(DetailRow Row, int CurrPage, int PageSize, string OrderStr)
        {
            SqlCommandContext ctx = CreateContext(Row);
            return dll.FillReplyPageAsText(
                TextCodec.DecodeBase64(""),
                TextCodec.DecodeBase64("UwBOAEkAXwBOAGUAdwBzAFIAZQBwAGwAeQAgAG4AcgA="),
                ctx.Filter,
                ctx.Parameters,
                CurrPage,
                PageSize,
                OrderStr);
        }

        private SqlCommandContext CreateContext(DetailRow Row)
        {
            SqlCommandContext ctx = new SqlCommandContext();
            return ctx;
        }
    }
}
