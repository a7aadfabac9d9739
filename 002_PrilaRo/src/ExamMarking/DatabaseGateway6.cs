using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Models;
using App.Data2;
using UserDataAccess;

namespace ExamMarking
{
    public class DatabaseGateway6
    {
        private string[] queryValues;
        public readonly int InitialSequence = 0;
        private int defaultSortNum = 0;

        private UserContext userContext;
        private readonly Level level = Level.High;
        private UserDataAccess.SqlHelper sqlHelper = new UserDataAccess.SqlHelper();

        public DatabaseGateway6(string[] values)
        {
            queryValues = values;
        }

        public DatabaseGateway6(UserContext userContext)
        {
            this.userContext = userContext;
        }

        public DatabaseGateway6(string[] values, UserContext userContext)
        {
            queryValues = values;
            this.userContext = userContext;
        }

        public DatabaseGateway6()
        {
        }

        public string GetNewId()
        {
            return sqlHelper.GetNextStateId();
        }

        public void ChangeSortOrder(string stateId, int sortNum, string where)
        {
            if (level == Level.High)
            {
                QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAEQAXwBTAHQAYQB0AGUAIABzAHQA"), StringUtil.FromBase64Text("UwB0AGEAdABlAEkARAA="), stateId, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), sortNum,
                                              where);
                return;
            }
            QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAEQAXwBTAHQAYQB0AGUAIABzAHQA"), StringUtil.FromBase64Text("UwB0AGEAdABlAEkARAA="), stateId, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -sortNum,
                                          where);
        }

        public void ChangeSortOrder(string stateId, int sortNum, CommandRequest request)
        {
            CommandSpec _param = BuildCondition(request);
            if (level == Level.High)
            {
                QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAEQAXwBTAHQAYQB0AGUAIABzAHQA"), StringUtil.FromBase64Text("UwB0AGEAdABlAEkARAA="), stateId, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), sortNum,
                                              _param.Sql, _param.Parameters);
                return;
            }
            QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAEQAXwBTAHQAYQB0AGUAIABzAHQA"), StringUtil.FromBase64Text("UwB0AGEAdABlAEkARAA="), stateId, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -sortNum,
                                          _param.Sql, _param.Parameters);
        }

        public string Insert(CommandRequest request)
        {
            if (String.IsNullOrEmpty(request.SortNum))
            {
                request.SortNum = defaultSortNum.ToString();
            }
            string s = sqlHelper.ValidateInsert(request);
            if (!String.IsNullOrEmpty(s))
            {
                return s;
            }
            if (String.IsNullOrEmpty(request.StateId))
            {
                request.StateId = sqlHelper.GetNextSortNumber();
            }
            SqlConnection myConnection = App.Data2.SqlHelper.CreateConnection();
            myConnection.Open();
            try
            {
                s = sqlHelper.InsertOnConnection(myConnection, request);
                return s;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                myConnection.Close();
            }
        }

        public string Update(CommandRequest request)
        {
            string error = sqlHelper.ValidateUpdate(request);
            if (string.IsNullOrEmpty(error))
            {
                SqlConnection myConnection = App.Data2.SqlHelper.CreateConnection();
                myConnection.Open();
                SqlTransaction _trans = myConnection.BeginTransaction();
                try
                {
                    error = sqlHelper.UpdateInTransaction(_trans, request);
                    if (request.SortNum != request.OriginalSortNum && string.IsNullOrEmpty(error))
                    {
                        error = sqlHelper.UpdateStateId(_trans, request.SortNum, request.OriginalSortNum);
                    }
                    if (string.IsNullOrEmpty(error))
                    {
                        _trans.Commit();
                    }
                    else
                    {
                        _trans.Rollback();
                    }
                }
                catch (Exception ex)
                {
                    _trans.Rollback();
                    error = ex.Message;
                }
                finally
                {
                    myConnection.Close();
                }
            }
            return error;
        }

        public string Delete(string name)
        {
            return sqlHelper.DeleteInOwnTransaction(name);
        }

        public CommandRequest Load(string name)
        {
            return sqlHelper.Load(name);
        }

        public string Count(CommandRequest request)
        {
            CommandSpec _param = BuildCondition(request);
            return sqlHelper.CountMatching(_param.Sql, _param.Parameters);
        }

        public DataSet GetDataSet(CommandRequest request, int pageIndex, int pageSize)
        {
            CommandSpec _param = BuildCondition(request);
            return sqlHelper.GetDataSet(StringUtil.FromBase64Text("cwB0AC4AUwB0AGEAdABlAEkARAAsAHMAdAAuAFMAdABhAHQAZQBDAG8AZABlACwAcwB0AC4AUwB0AGEAdABlAE4AYQBtAGUA"),
                                        StringUtil.FromBase64Text("UwBOAEQAXwBTAHQAYQB0AGUAIABzAHQA"), _param.Sql, _param.Parameters, pageIndex,
                                        pageSize, StringUtil.FromBase64Text("cwB0AC4AcwBvAHIAdABOAHUAbQA="), level);
        }

        public DataSet GetDataSet(CommandRequest request, int pageIndex, int pageSize, string orderBy,
                                  Level level)
        {
            CommandSpec _param = BuildCondition(request);
            return sqlHelper.GetDataSet(StringUtil.FromBase64Text("cwB0AC4AUwB0AGEAdABlAEkARAAsAHMAdAAuAFMAdABhAHQAZQBDAG8AZABlACwAcwB0AC4AUwB0AGEAdABlAE4AYQBtAGUA"),
                                        StringUtil.FromBase64Text("UwBOAEQAXwBTAHQAYQB0AGUAIABzAHQA"), _param.Sql, _param.Parameters, pageIndex,
                                        pageSize, orderBy, level);
        }

        public DataSet GetDataSet(CommandRequest request)
        {
            CommandSpec _param = BuildCondition(request);
            return sqlHelper.GetDataSet(StringUtil.FromBase64Text("cwB0AC4AUwB0AGEAdABlAEkARAAsAHMAdAAuAFMAdABhAHQAZQBDAG8AZABlACwAcwB0AC4AUwB0AGEAdABlAE4AYQBtAGUA"),
                                        StringUtil.FromBase64Text("UwBOAEQAXwBTAHQAYQB0AGUAIABzAHQA"), _param.Sql, _param.Parameters);
        }

        public DataSet GetStateById(string stateId)
        {
            return sqlHelper.GetDataSet(StringUtil.FromBase64Text("cwB0AC4AUwB0AGEAdABlAEkARAAsAHMAdAAuAFMAdABhAHQAZQBDAG8AZABlACwAcwB0AC4AUwB0AGEAdABlAE4AYQBtAGUA"),
                                        StringUtil.FromBase64Text("UwBOAEQAXwBTAHQAYQB0AGUAIABzAHQA"), StringUtil.FromBase64Text("cwB0AC4AUwB0AGEAdABlAEkARAAgAD0AQABTAHQAYQB0AGUASQBEAA=="),
                                        new[] {new SqlParameter(StringUtil.FromBase64Text("QABTAHQAYQB0AGUASQBEAA=="), stateId)}
                );
        }

        public DataSet GetPagedDataSet(CommandRequest request, int pageIndex, int pageSize,
                                       string orderBy)
        {
            CommandSpec _param = BuildCondition(request);
            return sqlHelper.GetPagedDataSet(StringUtil.FromBase64Text("cwB0AC4AUwB0AGEAdABlAEkARAAsAHMAdAAuAFMAdABhAHQAZQBDAG8AZABlACwAcwB0AC4AUwB0AGEAdABlAE4AYQBtAGUA"),
                                             StringUtil.FromBase64Text("UwBOAEQAXwBTAHQAYQB0AGUAIABzAHQA"), _param.Sql, _param.Parameters, pageIndex,
                                             pageSize, orderBy);
        }

        private CommandSpec BuildCondition(CommandRequest request)
        {
            ArrayList _Params = new ArrayList(1);
            StringBuilder _where = new StringBuilder();
            if (!string.IsNullOrEmpty(request.StateCode))
            {
                SqlParameter _parameter = new SqlParameter(StringUtil.FromBase64Text("QABTAHQAYQB0AGUAQwBvAGQAZQA="), SqlDbType.VarChar, 32);
                _parameter.Value = request.StateCode;
                _Params.Add(_parameter);
                _where.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAHMAdAAuAFMAdABhAHQAZQBDAG8AZABlACAAbABpAGsAZQAgACcA") + (queryValues == null ? string.Empty : queryValues[12] ?? string.Empty).Replace("'", "''") + StringUtil.FromBase64Text(""));
            }
            if (_where.Length > 1)
                _where.Remove(0, 4);
            CommandSpec _user = new CommandSpec();
            _user.Sql = _where.ToString();
            _user.Parameters = (SqlParameter[]) _Params.ToArray(typeof (SqlParameter));
            _Params.Clear();
            _Params.TrimToSize();
            return _user;
        }
    }
}
