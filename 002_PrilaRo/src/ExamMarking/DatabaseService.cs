using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Models;
using UserDataAccess;
using SqlHelper = App.Data2.SqlHelper;
using App.Data2;

namespace ExamMarking
{
    public class DatabaseService
    {
        string[] args;
        UserContext userContext;
        SqlRepository3 repository = new SqlRepository3();
        private readonly Level level = Level.High;

        public readonly int startIndex = 0;

        public DatabaseService(string[] args)
        {
            this.args = args;
        }

        public DatabaseService(UserContext context)
        {
            repository = new SqlRepository3();
            level = Level.Low;
            startIndex = 0;
            userContext = context;
        }

        public DatabaseService(string[] args, UserContext context)
        {
            repository = new SqlRepository3();
            level = Level.Low;
            startIndex = 0;
            this.args = args;
            userContext = context;
        }

        public DatabaseService()
        {
        }

        public string GetNewId()
        {
            return repository.GetNewId();
        }

        public void ChangeSortOrder(string id, int sortNum, string value)
        {
            if ((level) == Level.High)
            {
                QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAEQAXwBPAHAAZQByAGEAdABvAHIATABlAHYAZQBsACAAbwBsAA=="), StringUtil.FromBase64Text("TwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbABJAEQA"), id, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), sortNum, value);
                return;
            }

            QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAEQAXwBPAHAAZQByAGEAdABvAHIATABlAHYAZQBsACAAbwBsAA=="), StringUtil.FromBase64Text("TwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbABJAEQA"), id, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -sortNum, value);
        }

        public void ChangeSortOrder(string id, int sortNum, OperatorLevelInfo info)
        {
            CommandSpec t = CreateCommandSpec(info);
            if ((level) == Level.High)
            {
                QueryScripts.ApplyTableUpdate(
                StringUtil.FromBase64Text("UwBOAEQAXwBPAHAAZQByAGEAdABvAHIATABlAHYAZQBsACAAbwBsAA=="), StringUtil.FromBase64Text("TwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbABJAEQA"),
id,
StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="),
sortNum,
t.Where,
                    t.Parameters
                    );
                return;
            }


QueryScripts.ApplyTableUpdate(
StringUtil.FromBase64Text("UwBOAEQAXwBPAHAAZQByAGEAdABvAHIATABlAHYAZQBsACAAbwBsAA=="), StringUtil.FromBase64Text("TwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbABJAEQA"),
id,
StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="),
-sortNum,
t.Where,
                    t.Parameters
                    );
        }

        public string Insert(OperatorLevelInfo info)
        {
            string t = repository.ValidateInsert(info);
            if (string.IsNullOrEmpty(t))
            {
                if (info.LevelId == "" || info.LevelId == null)
                info.LevelId = repository.NewId();
            }
            else
            {
                return t;
            }
            using (SqlConnection sqlConnection = SqlHelper.GetConnection())
            {
                sqlConnection.Open();
                try
                {
                    return repository.Insert(sqlConnection, info);
                }
                catch (Exception ex)
                {
                    return ex.Message;
                }
                finally
                {
                    sqlConnection.Close();
                }
            }
        }

        public string Update(OperatorLevelInfo info)
        {
            string t = repository.ValidateUpdate(info);
            if (string.IsNullOrEmpty(t))
            {
                using (SqlConnection sqlConnection = SqlHelper.GetConnection())
                {
                    sqlConnection.Open();
                    using (SqlTransaction sqlTransaction = sqlConnection.BeginTransaction())
                    {
                        try
                        {
                            t = repository.Update(sqlTransaction, info);
                            if (info.PreviousId != info.CurrentId && string.IsNullOrEmpty(t))
                            {
                                t = repository.ChangeId(sqlTransaction, info.PreviousId, info.CurrentId);
                            }
                            if (!string.IsNullOrEmpty(t))
                            {
                                sqlTransaction.Rollback();
                            }
                            else
                            {
                                sqlTransaction.Commit();
                            }

                            return t;
                        }
                        catch (Exception ex)
                        {
                            sqlTransaction.Rollback();
                            return ex.Message;
                        }
                        finally
                        {
                            sqlConnection.Close();
                        }
                    }
                }
            }
            return t;
        }

        public string Delete(string id)
        {
            return repository.Delete(id);
        }

        public string DeleteOrSetState(string ids, string mode)
        {
            if (string.IsNullOrEmpty(mode)) return "";
            string[] t = ids.Split(new char[] { ',' });
            int count = t.Length;
            using (SqlConnection sqlConnection = SqlHelper.GetConnection())
            {
                StringBuilder sb = new StringBuilder();
                sqlConnection.Open();
                using (SqlTransaction sqlTransaction = sqlConnection.BeginTransaction())
                {
                    try
                    {
                        for (int i = 0; i < count; i++)
                        {
                            if (mode == StringUtil.FromBase64Text("OQA5AA=="))
                            {
                                string error = repository.DeleteOperatorLevel(sqlTransaction, t[i]);
                                if (!string.IsNullOrEmpty(error))
                                {
                                    sqlTransaction.Rollback();
                                    return error;
                                }
                                continue;
                            }
                            string result = repository.UpdateState(sqlTransaction, t[i], mode);
                            if (!string.IsNullOrEmpty(result))
                            {
                                sb.AppendLine(StringUtil.FromBase64Text("cGVuYw==") + t[i] + "e" + result);
                            }
                        }
                        sqlTransaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        sqlTransaction.Rollback();
                        return ex.Message;
                    }

                    if (sb.Length != 0)
                    {
                        sb.Insert(0, "");
                    }
                    return sb.ToString();
                }
            }
        }

        public OperatorLevelInfo Load(string id)
        {
            return repository.Load(id);
        }

        public string Count(OperatorLevelInfo info)
        {
            CommandSpec t = CreateCommandSpec(info);
            return repository.CountRows(t.Where, t.Parameters);
        }

        public DataSet GetDataSetPage(OperatorLevelInfo info, int pageIndex, int pageSize)
        {
            CommandSpec spec = CreateCommandSpec(info);
            return repository.GetDataSet(StringUtil.FromBase64Text("bwBsAC4ATwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbABJAEQALABvAGwALgBPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAEMAbwBkAGUALABvAGwALgBPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAE4AYQBtAGUA"), StringUtil.FromBase64Text("UwBOAEQAXwBPAHAAZQByAGEAdABvAHIATABlAHYAZQBsACAAbwBsAA=="), spec.Where, spec.Parameters, pageIndex, pageSize, StringUtil.FromBase64Text("bwBsAC4AcwBvAHIAdABOAHUAbQA="), level);
        }

        public DataSet GetFilteredDataSet(OperatorLevelInfo info, int pageIndex, int pageSize, string orderBy, Level order)
        {
            CommandSpec spec = CreateCommandSpec(info);
            return repository.GetDataSet(StringUtil.FromBase64Text("bwBsAC4ATwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbABJAEQALABvAGwALgBPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAEMAbwBkAGUALABvAGwALgBPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAE4AYQBtAGUA"), StringUtil.FromBase64Text("UwBOAEQAXwBPAHAAZQByAGEAdABvAHIATABlAHYAZQBsACAAbwBsAA=="), spec.Where, spec.Parameters, pageIndex, pageSize, orderBy, order);
        }

        public DataSet GetDataSet(OperatorLevelInfo info)
        {
            string fields = StringUtil.FromBase64Text("bwBsAC4ATwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbABJAEQALABvAGwALgBPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAEMAbwBkAGUALABvAGwALgBPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAE4AYQBtAGUA");
            string table = StringUtil.FromBase64Text("UwBOAEQAXwBPAHAAZQByAGEAdABvAHIATABlAHYAZQBsACAAbwBsAA==");
            CommandSpec spec = CreateCommandSpec(info);
            return repository.GetDataSet(fields, table, spec.Where, spec.Parameters);
        }

        public DataSet GetDataSetById(string id)
        {
            return repository.GetDataSet(StringUtil.FromBase64Text("bwBsAC4ATwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbABJAEQALABvAGwALgBPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAEMAbwBkAGUALABvAGwALgBPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAE4AYQBtAGUA"),
                StringUtil.FromBase64Text("UwBOAEQAXwBPAHAAZQByAGEAdABvAHIATABlAHYAZQBsACAAbwBsAA=="),
                StringUtil.FromBase64Text("bwBsAC4ATwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbABJAEQAIAA9AEAATwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbABJAEQA"),
                new SqlParameter[]
                {
                    new SqlParameter(StringUtil.FromBase64Text("QABPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAEkARAA="), (object)id)
                });
        }

        public DataSet GetPagedDataSet(OperatorLevelInfo info, int pageIndex, int pageSize, string keyword)
        {
            string fields = StringUtil.FromBase64Text("bwBsAC4ATwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbABJAEQALABvAGwALgBPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAEMAbwBkAGUALABvAGwALgBPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAE4AYQBtAGUA");
            string table = StringUtil.FromBase64Text("UwBOAEQAXwBPAHAAZQByAGEAdABvAHIATABlAHYAZQBsACAAbwBsAA==");
            CommandSpec spec = CreateCommandSpec(info);
            return repository.GetPagedDataSet(fields, table, spec.Where, spec.Parameters, pageIndex, pageSize, keyword);
        }

        private CommandSpec CreateCommandSpec(OperatorLevelInfo t)
        {
            CommandSpec spec = new CommandSpec();
            return spec;
        }
    }
}
