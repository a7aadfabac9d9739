using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Models;
using App.Data2;
using UserDataAccess;
using SqlHelper = App.Data2.SqlHelper;

namespace ExamMarking
{
    public class DataGateway5
    {

        private String[] datefield;
        private UserContext userContext;
        private DataProvider2 tabgen = new DataProvider2();
        private readonly Level ssfortype = Level.High;

        public readonly int RetryCount = 0;

        /// <summary>
        /// 数据层构造函数。
        /// </summary>
        public DataGateway5(string[] datefield)
        {
            this.datefield = datefield;
        }

        public DataGateway5(UserContext userContext)
        {
            this.userContext = userContext;
        }

        public DataGateway5(string[] datefield, UserContext userContext)
        {
            this.datefield = datefield;
            this.userContext = userContext;
        }

        public DataGateway5()
        {

        }


        public string GetNewId()
        {
            return tabgen.GetNewId();
        }


        public void ChangeSortOrder(string name, int id, string text)
        {
            if (ssfortype == Level.High)
            {
                QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text(""), StringUtil.FromBase64Text("RABpAGYAZgBpAGMAdQBsAHQAeQBJAEQA"), name, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), id, text);
            }
            else
            {
                QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text(""), StringUtil.FromBase64Text("RABpAGYAZgBpAGMAdQBsAHQAeQBJAEQA"), name, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -id, text);
            }
        }


        public void ChangeSortOrder(string name, int id, NameQuery query)
        {
            CommandSpec spec = ToCommandSpec(query);
            if (ssfortype == Level.High)
            {
                QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text(""), StringUtil.FromBase64Text("RABpAGYAZgBpAGMAdQBsAHQAeQBJAEQA"), name, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), id, spec.CommandText, spec.Parameters);
            }
            else
            {
                QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text(""), StringUtil.FromBase64Text("RABpAGYAZgBpAGMAdQBsAHQAeQBJAEQA"), name, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -id, spec.CommandText, spec.Parameters);
            }
        }


        public string Insert(NameQuery query)
        {
            string t = tabgen.ValidateInsert(query);
            if (!string.IsNullOrEmpty(t))
            {
                return t;
            }
            SqlConnection conn = SqlHelper.GetConnection();
            conn.Open();
            try
            {
                return tabgen.Insert(conn, query);
            }
            catch (System.Exception e)
            {
                return e.Message;
            }
            finally
            {
                conn.Close();
            }
        }


        public string Update(NameQuery query)
        {
            string tp = tabgen.ValidateUpdate(query);
            if (!string.IsNullOrEmpty(tp))
            {
                return tp;
            }

            SqlConnection conn = SqlHelper.GetConnection();
            conn.Open();
            SqlTransaction tran = conn.BeginTransaction();
            try
            {
                tp = tabgen.Update(tran, query);
                if (query.OldName != query.NewName && string.IsNullOrEmpty(tp))
                {
                    tp = tabgen.ChangeId(tran, query.OldName, query.NewName);
                }
                if (string.IsNullOrEmpty(tp))
                {
                    tran.Commit();
                }
                else
                {
                    tran.Rollback();
                }
                return tp;
            }
            catch (System.Exception e)
            {
                tran.Rollback();
                return e.Message;
            }
            finally
            {

                conn.Close();
            }
        }


        public string DeleteDifficulty(string name)
        {
            return tabgen.Delete(name);
        }


        public string DeleteOrSetState(string ids, string flag)
        {
            if (string.IsNullOrEmpty(flag))
            {
                return StringUtil.FromBase64Text("");
            }

            string[] idArray = ids.Split(new char[] { ',' });
            int count = idArray.Length;
            using (SqlConnection conn = SqlHelper.GetConnection())
            {
                StringBuilder sb = new StringBuilder();
                conn.Open();
                SqlTransaction tran = conn.BeginTransaction();
                try
                {
                    for (int i = 0; i < count; i++)
                    {
                        string error;
                        if (flag == StringUtil.FromBase64Text("OQA5AA=="))
                        {
                            error = tabgen.DeleteDifficulty(tran, idArray[i]);
                            if (!string.IsNullOrEmpty(error))
                            {
                                tran.Rollback();
                                return error;
                            }
                        }
                        else
                        {
                            error = tabgen.UpdateState(tran, idArray[i], flag);
                            if (!string.IsNullOrEmpty(error))
                            {
                                sb.AppendLine(StringUtil.FromBase64Text("cGVuYw==") + idArray[i] + StringUtil.FromBase64Text("") + error);
                            }
                        }
                    }
                    tran.Commit();
                }
                catch (Exception ex)
                {
                    tran.Rollback();
                    return ex.Message;
                }

                if (sb.Length != 0)
                {
                    sb.Insert(0, StringUtil.FromBase64Text(""));
                }
                return sb.ToString();
            }
        }


        public NameQuery Load(string name)
        {
            return tabgen.Load(name);
        }


        public string Count(NameQuery query)
        {
            CommandSpec spec = ToCommandSpec(query);
            return tabgen.Count(spec.CommandText, spec.Parameters);
        }


        public DataSet FillDataSet(NameQuery query, int pageIndex, int pageSize)
        {
            string t = StringUtil.FromBase64Text("");
            string by = StringUtil.FromBase64Text("");
            CommandSpec spec = ToCommandSpec(query);
            return tabgen.FillDataSet(t, by, spec.CommandText, spec.Parameters, pageIndex, pageSize, StringUtil.FromBase64Text("RABpAGYAZgBpAGMAdQBsAHQAeQBJAEQA"), ssfortype);
        }


        public DataSet FillDataSet(NameQuery query, int pageIndex, int pageSize, string orderField, Level level)
        {
            string t = StringUtil.FromBase64Text("");
            string ah = StringUtil.FromBase64Text("");
            CommandSpec spec = ToCommandSpec(query);
            return tabgen.FillDataSet(t, ah, spec.CommandText, spec.Parameters, pageIndex, pageSize, orderField, level);
        }


        public DataSet FillDataSet(NameQuery query)
        {
            string t = StringUtil.FromBase64Text("");
            string ah = StringUtil.FromBase64Text("");
            CommandSpec spec = ToCommandSpec(query);
            return tabgen.FillDataSet(t, ah, spec.CommandText, spec.Parameters);
        }


        public DataSet FillDataSetByName(string difficultyId)
        {
            string t = StringUtil.FromBase64Text("");
            string ah = StringUtil.FromBase64Text("");
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(StringUtil.FromBase64Text(""), (object)difficultyId);
            return tabgen.FillDataSet(t, ah, StringUtil.FromBase64Text("ZAB0AC4ARABpAGYAZgBpAGMAdQBsAHQAeQBJAEQAIAA9AEAARABpAGYAZgBpAGMAdQBsAHQAeQBJAEQA"), parameters);
        }


        public DataSet FillDataSetWithFilter(NameQuery query, int pageIndex, int pageSize, string filter)
        {
            string t = StringUtil.FromBase64Text("");
            string by = StringUtil.FromBase64Text("");
            CommandSpec spec = ToCommandSpec(query);
            return tabgen.FillDataSetWithFilter(t, by, spec.CommandText, spec.Parameters, pageIndex, pageSize, filter);
        }


        private CommandSpec ToCommandSpec(NameQuery t)
        {
            CommandSpec ah = new CommandSpec();
            return ah;
        }
    }
}
