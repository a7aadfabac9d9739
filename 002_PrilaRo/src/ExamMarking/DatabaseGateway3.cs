using System;
using System.Linq;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using UserDataAccess;
using SqlHelper = App.Data2.SqlHelper;
using Models;
using App.Data2;

namespace ExamMarking
{
    /// <summary>
    /// 课程安排输入和查询页面后台业务逻辑类
    /// </summary>
    public partial class DatabaseGateway3
    {
        #region "私有变量"

        // 学期代码集合
        private string[] _termCodes;

        // 当前设置
        private UserContext _currentSetting;

        private string _fieldList = StringUtil.FromBase64Text("");

        private string _fromClause = StringUtil.FromBase64Text("UwBOAFAAXwBSAGUAbQBvAHQAZQBUAGUAYQBjAGgASQBuAGYAbwAgAHIAdABpAA==");

        private SqlAccessor _accessor = new SqlAccessor();

        private readonly Level _level = Level.High;

        public readonly int RetryCount = 0;

        #endregion "私有变量结束"
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="termCodes">学期代码集合</param>
        public DatabaseGateway3(string[] termCodes)
        {
            //学期代码
            _termCodes = termCodes;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="currentSetting"></param>
        public DatabaseGateway3(UserContext currentSetting)
        {
            _currentSetting = currentSetting;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="termCodes">学期代码集合</param>
        /// <param name="currentSetting"></param>
        public DatabaseGateway3(string[] termCodes, UserContext currentSetting)
        {
            //学期代码
            _termCodes = termCodes;

            _currentSetting = currentSetting;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public DatabaseGateway3()
        {
            _fieldList = StringUtil.FromBase64Text("");

            _fromClause = StringUtil.FromBase64Text("UwBOAFAAXwBSAGUAbQBvAHQAZQBUAGUAYQBjAGgASQBuAGYAbwAgAHIAdABpAA==");

            _accessor = new SqlAccessor();

            _level = Level.High;

            RetryCount = 0;
        }

        public string GetNewId()
        {
            return _accessor.GetNewId(null);
        }

        public void ChangeSortOrder(string TermCode, int sortingNumber, string condition)
        {
            if (_level == Level.High)
            {
                string primaryTable = StringUtil.FromBase64Text("UwBOAFAAXwBSAGUAbQBvAHQAZQBUAGUAYQBjAGgASQBuAGYAbwAgAHIAdABpAA==");

                // 关联table
                string relationTable = StringUtil.FromBase64Text("UgBlAG0AbwB0AGUAVABlAGEAYwBoAEkAbgBmAG8A");

                string primaryID = TermCode;

                string sortNum = StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA=");

                int sortingNum = sortingNumber;

                QueryScripts.ApplyTableUpdate(primaryTable, relationTable, primaryID, sortNum, sortingNum, condition);

                return;
            }

            string primaryTable1 = StringUtil.FromBase64Text("UwBOAFAAXwBSAGUAbQBvAHQAZQBUAGUAYQBjAGgASQBuAGYAbwAgAHIAdABpAA==");

            // 关联table
            string relationTable1 = StringUtil.FromBase64Text("UgBlAG0AbwB0AGUAVABlAGEAYwBoAEkAbgBmAG8A");

            string primaryID1 = TermCode;

            string sortNum1 = StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA=");

            int sortingNum1 = -sortingNumber;

            QueryScripts.ApplyTableUpdate(primaryTable1, relationTable1, primaryID1, sortNum1, sortingNum1, condition);
        }

        /// <summary>
        /// 排序
        /// </summary>
        /// <param name="TermCode">主键</param>
        /// <param name="sortingNumber">排序数</param>
        /// <param name="request">查询条件</param>
        public void ChangeSortOrder(string TermCode, int sortingNumber, QueryRequest14 request)
        {
            // 排序方式
            var type = BuildCommandSpec(request);

            if (_level == Level.High)
            {
                string primaryTable = StringUtil.FromBase64Text("UwBOAFAAXwBSAGUAbQBvAHQAZQBUAGUAYQBjAGgASQBuAGYAbwAgAHIAdABpAA==");

                // 关联table
                string relationTable = StringUtil.FromBase64Text("UgBlAG0AbwB0AGUAVABlAGEAYwBoAEkAbgBmAG8A");

                string primaryID = TermCode;

                string sortNum = StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA=");

                int sortingNum = sortingNumber;

                QueryScripts.ApplyTableUpdate(primaryTable, relationTable, primaryID, sortNum, sortingNum, type.CommandText, type.Parameters);

                return;
            }

            string primaryTable1 = StringUtil.FromBase64Text("UwBOAFAAXwBSAGUAbQBvAHQAZQBUAGUAYQBjAGgASQBuAGYAbwAgAHIAdABpAA==");

            // 关联table
            string relationTable1 = StringUtil.FromBase64Text("UgBlAG0AbwB0AGUAVABlAGEAYwBoAEkAbgBmAG8A");

            string primaryID1 = TermCode;

            string sortNum1 = StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA=");

            int sortingNum1 = -sortingNumber;

            QueryScripts.ApplyTableUpdate(primaryTable1, relationTable1, primaryID1, sortNum1, sortingNum1, type.CommandText, type.Parameters);
        }
        public string Insert(QueryRequest14 request)
        {
            // 检查数据
            string errMessage = _accessor.ValidateInsert(null, request);

            if (!string.IsNullOrEmpty(errMessage))
                return errMessage;

            System.Data.SqlClient.SqlConnection sqlConn = SqlHelper.CreateConnection();
            sqlConn.Open();
            try
            {
                return _accessor.Insert(null, sqlConn, request);
            }
            catch (Exception err)
            {
                return err.Message;
            }
            finally
            {
                sqlConn.Close();
            }
        }
        /// <summary>
        /// 在事务中更新数据
        /// </summary>
        /// <param name="request">数据的集合</param>
        /// <returns>返回错误消息，如果为空字符串表示进行到没有错误发生。</returns>
        public string Update(QueryRequest14 request)
        {
            // 检查数据
            string errMessage = _accessor.ValidateUpdate(null, request);

            // 检查返回里错误，直接终止。
            if (!string.IsNullOrEmpty(errMessage))
                return errMessage;

            // 打开连接
            System.Data.SqlClient.SqlConnection sqlConn = SqlHelper.CreateConnection();

            sqlConn.Open();

            SqlTransaction sqlTran = sqlConn.BeginTransaction();

            try
            {
                errMessage = _accessor.Update(sqlTran, null, request);

                if (request.OriginalKey != request.CurrentKey && string.IsNullOrEmpty(errMessage))
                {
                    errMessage = _accessor.ChangeId(sqlTran, request.OriginalKey, request.CurrentKey);
                }

                if (!string.IsNullOrEmpty(errMessage))
                {
                    sqlTran.Rollback();
                }
                else
                {
                    sqlTran.Commit();
                }

                return errMessage;
            }
            catch (Exception err)
            {
                sqlTran.Rollback();
                return err.Message;
            }
            finally
            {
                sqlConn.Close();
            }
        }

        /// <returns>返回错误消息，如果为空字符串表示进行到没有错误发生。</returns>
        public string Delete(string name)
        {
            return _accessor.Delete(name);
        }

        /// <returns>返回错误消息，如果为空字符串表示进行到没有错误发生。</returns>
        public string DeleteOrSetState(string items, string code)
        {
            if (string.IsNullOrEmpty(code))
                return StringUtil.FromBase64Text("");

            // 以半角逗号分隔
            string[] itemArray = items.Split(',');

            // 循环次数
            int sqlCommandCount = itemArray.Length;

            using (System.Data.SqlClient.SqlConnection sqlConn = SqlHelper.CreateConnection())
            {
                System.Text.StringBuilder exMessage = new System.Text.StringBuilder();

                sqlConn.Open();
                // 开始事物
                SqlTransaction sqlTran = sqlConn.BeginTransaction();
                try
                {
                    for (int cntInner = 0; cntInner < sqlCommandCount; cntInner++)
                    {
                        string msg;

                        if (code == StringUtil.FromBase64Text("OQA5AA=="))
                        {
                            msg = _accessor.DeleteRecord(sqlTran, itemArray[cntInner]);

                            if (!string.IsNullOrEmpty(msg))
                            {
                                sqlTran.Rollback();
                                return msg;
                            }
                        }
                        else
                        {
                            msg = _accessor.ChangeState(sqlTran, itemArray[cntInner], code);
                        }

                        if (!string.IsNullOrEmpty(msg))
                        {
                            exMessage.AppendLine(StringUtil.FromBase64Text("cGVuYw==") + itemArray[cntInner] + StringUtil.FromBase64Text("e4b88de5ad98e59ca8") + msg);
                        }
                    }

                    sqlTran.Commit();
                }
                catch (Exception err)
                {
                    sqlTran.Rollback();
                    exMessage.Append(err.Message);
                }

                if (exMessage.Length != 0)
                {
                    exMessage.Insert(0, StringUtil.FromBase64Text(""));
                }

                return exMessage.ToString();
            }
        }

        public QueryRequest14 Load(string name)
        {
            return _accessor.Load(null, name);
        }

        public string Count(QueryRequest14 request)
        {
            // 查询用的SQL集合
            CommandSpec queryType = BuildCommandSpec(request);

            return _accessor.CountRecords(null, queryType.CommandText, queryType.Parameters);

        }

        public DataSet QueryDataSet(QueryRequest14 request, int pageIndex, int pageSize)
        {
            // 查询用的SQL集合
            CommandSpec queryType = BuildCommandSpec(request);

            return _accessor.QueryDataSet(null, _fieldList, _fromClause, queryType.CommandText, queryType.Parameters, pageIndex, pageSize, StringUtil.FromBase64Text("UgBlAG0AbwB0AGUAVABlAGEAYwBoAEkAbgBmAG8A"), _level);
        }

        /// <summary>
        /// 分页查询
        /// </summary>
        /// <returns></returns>
        public DataSet QueryDataSet(QueryRequest14 request, int pageIndex, int pageSize, string orderBy, Level level)
        {

            // 查询用的SQL集合
            CommandSpec queryType = BuildCommandSpec(request);

            return _accessor.QueryDataSet(null, _fieldList, _fromClause, queryType.CommandText, queryType.Parameters, pageIndex, pageSize, orderBy, level);
        }

        /// <summary>
        /// 查询数据
        /// </summary>
        /// <returns></returns>
        public DataSet QueryDataSet(QueryRequest14 request)
        {
            // 查询用的SQL集合
            CommandSpec queryType = BuildCommandSpec(request);

            return _accessor.QueryDataSet(null, _fieldList, _fromClause, queryType.CommandText, queryType.Parameters);

        }

        public DataSet QueryDataSet(QueryRequest14 request, string orderBy)
        {
            // 查询用的SQL集合
            CommandSpec queryType = BuildCommandSpec(request);

            return _accessor.QueryDataSet(null, _fieldList, _fromClause, queryType.CommandText, queryType.Parameters, orderBy);
        }

        public DataSet QueryDataSet(string sql)
        {
            return _accessor.QueryDataSet(null, sql, null);
        }

        public DataSet QueryByName(string name)
        {
            //sql参数数组
            SqlParameter[] parameters;

            parameters = new SqlParameter[]
            {
                new SqlParameter(StringUtil.FromBase64Text("QABSAGUAbQBvAHQAZQBUAGUAYQBjAGgASQBuAGYAbwA="), name),
            };

            return _accessor.QueryDataSet(null, _fieldList, _fromClause, StringUtil.FromBase64Text("cgB0AGkALgBSAGUAbQBvAHQAZQBUAGUAYQBjAGgASQBuAGYAbwAgAD0AQABSAGUAbQBvAHQAZQBUAGUAYQBjAGgASQBuAGYAbwA="), parameters);
        }
        public DataSet QueryPage(QueryRequest14 request, int pageIndex, int pageSize, string orderBy)
        {
            // 查询用的SQL集合
            CommandSpec queryType = BuildCommandSpec(request);

            return _accessor.QueryPage(null, _fieldList, _fromClause, queryType.CommandText, queryType.Parameters, pageIndex, pageSize, orderBy);
        }

        /// <summary>
        /// The condition and parameters the queries add to their own: none is built here, so every row is
        /// selected, as in its twin DataAccess.DataService2.
        /// </summary>
        private App.Data2.CommandSpec BuildCommandSpec(QueryRequest14 request)
        {
            return new App.Data2.CommandSpec();
        }
    }
}
