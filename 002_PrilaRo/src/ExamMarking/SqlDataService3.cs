using System;
using System.Text;
using System.Web;
using System.Data.SqlClient;
using System.Web.Security;
namespace ExamMarking
{
    public class SqlDataService3
    {
        private string[] _forumList;
        private Models.UserContext _prjPub;
        private UserDataAccess.SqlDataAccess5 _dataAccess = new UserDataAccess.SqlDataAccess5();
        private readonly App.Data2.Level _level = App.Data2.Level.High;
        public readonly int RetryLimit = 0;

        public SqlDataService3(string[] forumlist)
        {
            this._forumList = forumlist;
        }

        public SqlDataService3(Models.UserContext prjPub)
        {
            this._prjPub = prjPub;
        }

        public SqlDataService3(string[] forumlist, Models.UserContext prjPub)
        {
            this._forumList = forumlist;
            this._prjPub = prjPub;
        }

        public SqlDataService3()
        {
        }

        public string GetNewId()
        {
            return _dataAccess.GetConnectionString();
        }

        public void ChangeSortOrder(string forumID, int count, string errID)
        {
            if (_level != App.Data2.Level.High)
            {
                App.Data2.QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAEkAXwBCAGIAcwBGAG8AcgB1AG0AIABiAGYA"), StringUtil.FromBase64Text(""), forumID, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -count, errID);
            }
            else
            {
                App.Data2.QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAEkAXwBCAGIAcwBGAG8AcgB1AG0AIABiAGYA"), StringUtil.FromBase64Text(""), forumID, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), count, errID);
            }
        }

        public void ChangeSortOrder(string forumID, int count, Models.DataRequest4 Term)
        {
            App.Data2.CommandSpec commandSpec = BuildCommand(Term);
            if (_level != App.Data2.Level.High)
            {
                App.Data2.QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAEkAXwBCAGIAcwBGAG8AcgB1AG0AIABiAGYA"), StringUtil.FromBase64Text(""), forumID, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -count, commandSpec.CommandText, commandSpec.Parameters);
            }
            else
            {
                App.Data2.QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAEkAXwBCAGIAcwBGAG8AcgB1AG0AIABiAGYA"), StringUtil.FromBase64Text(""), forumID, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), count, commandSpec.CommandText, commandSpec.Parameters);
            }
        }

        public string Insert(Models.DataRequest4 uProPara)
        {
            string errText = _dataAccess.ValidateInsert(uProPara);
            if (!string.IsNullOrEmpty(errText))
            {
                return errText;
            }
            else {
                System.Data.SqlClient.SqlConnection cnn = App.Data2.SqlHelper.CreateConnection();
                cnn.Open();
                try
                {
                    return _dataAccess.Insert(cnn, uProPara);
                }
                catch (Exception exception)
                {
                    return exception.Message;
                }
                finally
                {
                    cnn.Close();
                }
            }
        }

        public string Update(Models.DataRequest4 uProPara)
        {
            string msgStr = _dataAccess.ValidateUpdate(uProPara);
            if (!string.IsNullOrEmpty(msgStr))
            {
                return msgStr;
            }
            System.Data.SqlClient.SqlConnection cnn = App.Data2.SqlHelper.CreateConnection();
            cnn.Open();

            System.Data.SqlClient.SqlTransaction sqlTran = cnn.BeginTransaction();
            try
            {
                msgStr = _dataAccess.Update(sqlTran, uProPara);

                if (uProPara.SourceId != uProPara.TargetId && string.IsNullOrEmpty(msgStr))
                {
                    msgStr = _dataAccess.ChangeId(sqlTran, uProPara.SourceId, uProPara.TargetId);
                }
                if (string.IsNullOrEmpty(msgStr))
                {
                    sqlTran.Commit();
                }
                else
                {
                    sqlTran.Rollback();
                }
                return msgStr;
            }
            catch (Exception exception)
            {
                sqlTran.Rollback();
                return exception.Message;
            }
            finally
            {
                cnn.Close();
            }
        }

        public string Delete(string _Name)
        {
            return _dataAccess.Delete(_Name);
        }

        public string DeleteOrSetState(string boardId, string typeCode)
        {
            if (string.IsNullOrEmpty(typeCode))
                return StringUtil.FromBase64Text("");
            char[] sep = new char[1];
            sep[0] = ',';
            string[] sList = boardId.Split(sep);
            int length = sList.Length;
            SqlConnection cnn = App.Data2.SqlHelper.CreateConnection();
            try
            {
                StringBuilder sBulder = new StringBuilder();
                cnn.Open();
                SqlTransaction sqlTran = cnn.BeginTransaction();
                try
                {
                    for (int i = 0; i < length; i++)
                    {
                        string sErr;
                        if (typeCode == StringUtil.FromBase64Text("OQA5AA=="))
                        {
                            sErr = _dataAccess.DeleteForum(sqlTran, sList[i]);
                            if (!string.IsNullOrEmpty(sErr))
                            {
                                sqlTran.Rollback();
                                return sErr;
                            }
                        }
                        else
                        {
                            sErr = _dataAccess.UpdateState(sqlTran, sList[i], typeCode);
                            if (!string.IsNullOrEmpty(sErr))
                                sBulder.AppendLine(string.Concat(StringUtil.FromBase64Text("cGVuYw=="), sList[i], StringUtil.FromBase64Text(""), sErr));
                        }
                    }
                    sqlTran.Commit();
                }
                catch (Exception ex)
                {
                    sqlTran.Rollback();
                    return ex.Message;
                }
                if (sBulder.Length > 0)
                    sBulder.Insert(0, StringUtil.FromBase64Text(""));
                return sBulder.ToString();
            }
            finally
            {
                if (cnn != null)
                    cnn.Dispose();
            }
        }

        public Models.DataRequest4 Load(string forumID)
        {
            return _dataAccess.Load(forumID);
        }

        public string Count(Models.DataRequest4 request)
        {
            App.Data2.CommandSpec commandSpec = BuildCommand(request);
            return _dataAccess.Count(commandSpec.CommandText, commandSpec.Parameters);
        }

        public System.Data.DataSet GetDataSet(Models.DataRequest4 request, int startNo, int maxPageNum)
        {
            App.Data2.CommandSpec commandSpec = BuildCommand(request);
            string columns = StringUtil.FromBase64Text("YgBmAC4AQgBiAHMARgBvAHIAdQBtAEkARAAsAGIAZgAuAEYAbwByAHUAbQBUAGkAdABsAGUALABiAGYALgBCAGIAcwBEAGUAcwBjACwAYgBmAC4ATQBhAHMAdABlAHIAVQBzAGUAcgBzAE4AYQBtAGUA");
            string tableName = StringUtil.FromBase64Text("UwBOAEkAXwBCAGIAcwBGAG8AcgB1AG0AIABiAGYA");
            return _dataAccess.GetDataSet(columns, tableName, commandSpec.CommandText, commandSpec.Parameters, startNo, maxPageNum, StringUtil.FromBase64Text(""), _level);
        }

        public System.Data.DataSet GetDataSet(Models.DataRequest4 request, int startNo, int maxPageNum, string strOrder, App.Data2.Level sqlTransactionType)
        {
            App.Data2.CommandSpec commandSpec = BuildCommand(request);
            
            string columns = StringUtil.FromBase64Text("YgBmAC4AQgBiAHMARgBvAHIAdQBtAEkARAAsAGIAZgAuAEYAbwByAHUAbQBUAGkAdABsAGUALABiAGYALgBCAGIAcwBEAGUAcwBjACwAYgBmAC4ATQBhAHMAdABlAHIAVQBzAGUAcgBzAE4AYQBtAGUA");
            string tableName = StringUtil.FromBase64Text("UwBOAEkAXwBCAGIAcwBGAG8AcgB1AG0AIABiAGYA");
            return _dataAccess.GetDataSet(columns, tableName, commandSpec.CommandText, commandSpec.Parameters, startNo, maxPageNum, strOrder, sqlTransactionType);
        }

        public System.Data.DataSet GetDataSet(Models.DataRequest4 request)
        {
            App.Data2.CommandSpec commandSpec = BuildCommand(request);
            return _dataAccess.GetDataSet(StringUtil.FromBase64Text("YgBmAC4AQgBiAHMARgBvAHIAdQBtAEkARAAsAGIAZgAuAEYAbwByAHUAbQBUAGkAdABsAGUALABiAGYALgBCAGIAcwBEAGUAcwBjACwAYgBmAC4ATQBhAHMAdABlAHIAVQBzAGUAcgBzAE4AYQBtAGUA"), StringUtil.FromBase64Text("UwBOAEkAXwBCAGIAcwBGAG8AcgB1AG0AIABiAGYA"), commandSpec.CommandText, commandSpec.Parameters);
        }

        public System.Data.DataSet GetDataSetById(string boardMasterId)
        {
            System.Data.SqlClient.SqlParameter[] sqlParams = { new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABCAGIAcwBGAG8AcgB1AG0ASQBEAA=="), boardMasterId) };
            return _dataAccess.GetDataSet(StringUtil.FromBase64Text("YgBmAC4AQgBiAHMARgBvAHIAdQBtAEkARAAsAGIAZgAuAEYAbwByAHUAbQBUAGkAdABsAGUALABiAGYALgBCAGIAcwBEAGUAcwBjACwAYgBmAC4ATQBhAHMAdABlAHIAVQBzAGUAcgBzAE4AYQBtAGUA"), StringUtil.FromBase64Text("UwBOAEkAXwBCAGIAcwBGAG8AcgB1AG0AIABiAGYA"), StringUtil.FromBase64Text("YgBmAC4AQgBiAHMARgBvAHIAdQBtAEkARAAgAD0AQABCAGIAcwBGAG8AcgB1AG0ASQBEAA=="), sqlParams);
        }

        public System.Data.DataSet GetDataSetFiltered(Models.DataRequest4 request, int startNo, int maxPageNum, string strOrder)
        {
            App.Data2.CommandSpec commandSpec = BuildCommand(request);
            return _dataAccess.GetDataSetFiltered(StringUtil.FromBase64Text("YgBmAC4AQgBiAHMARgBvAHIAdQBtAEkARAAsAGIAZgAuAEYAbwByAHUAbQBUAGkAdABsAGUALABiAGYALgBCAGIAcwBEAGUAcwBjACwAYgBmAC4ATQBhAHMAdABlAHIAVQBzAGUAcgBzAE4AYQBtAGUA"), StringUtil.FromBase64Text("UwBOAEkAXwBCAGIAcwBGAG8AcgB1AG0AIABiAGYA"), commandSpec.CommandText, commandSpec.Parameters, startNo, maxPageNum, strOrder);
        }

        private App.Data2.CommandSpec BuildCommand(Models.DataRequest4 request)
        {
            App.Data2.CommandSpec commandSpec = new App.Data2.CommandSpec();
            return commandSpec;
        }
    }
}
