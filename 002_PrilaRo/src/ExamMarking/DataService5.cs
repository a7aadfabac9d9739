using System;
using System.Data.SqlClient;
using System.Text;

namespace ExamMarking
{
    public class DataService5
    {
        string[] userInfo;
        Models.UserContext dbInfo;
        UserDataAccess.DataAccess2 dataAccess = new UserDataAccess.DataAccess2();
        readonly App.Data2.Level level = App.Data2.Level.High;
        public readonly int Flags = 0;

        /// <summary>
        /// 构造函数
        /// </summary>
        public DataService5(string[] cc)
        {
            userInfo = cc;
        }

        public DataService5(Models.UserContext h)
        {
            dbInfo = h;
        }

        /// <summary>
        /// 使用用户信息和数据库访问信息构建DAL
        /// </summary>
        /// <param name="cc">用户信息</param>
        /// <param name="h">数据库访问信息</param>
        public DataService5(string[] cc, Models.UserContext h)
        {
            userInfo = cc;
            dbInfo = h;
        }

        public DataService5()
        {
        }

        // static constructor
        static DataService5()
        {
        }

        /// <summary>
        /// 获取数据库连接字符串
        /// </summary>
        /// <returns></returns>
        public string GetNextSortNumber()
        {
            return dataAccess.GetNextSortNumber();
        }

        public void ChangeSortOrder(string logDesc,int result,string logType)
        {
            if (level == App.Data2.Level.High)
            {
                App.Data2.QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFIAZQBsAF8ASgBvAGIASgBvAGkAbgBTAHUAYgBqAGUAYwB0ACAAcgBmAHMA"), StringUtil.FromBase64Text("SQBEAA=="), logDesc, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), result, logType);
            }
            else
            {
                App.Data2.QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFIAZQBsAF8ASgBvAGIASgBvAGkAbgBTAHUAYgBqAGUAYwB0ACAAcgBmAHMA"), StringUtil.FromBase64Text("SQBEAA=="), logDesc, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -result, logType);
            }
        }

        public void ChangeSortOrder(string logDesc, int result, Models.QueryRequest3 logData)
        {
            App.Data2.CommandSpec spData = CreateCommandSpec(logData);
            if (level == App.Data2.Level.High)
            {
                App.Data2.QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFIAZQBsAF8ASgBvAGIASgBvAGkAbgBTAHUAYgBqAGUAYwB0ACAAcgBmAHMA"), StringUtil.FromBase64Text("SQBEAA=="), logDesc, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), result, spData.CommandText, spData.Parameters);

            }
            else
            {
                App.Data2.QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFIAZQBsAF8ASgBvAGIASgBvAGkAbgBTAHUAYgBqAGUAYwB0ACAAcgBmAHMA"), StringUtil.FromBase64Text("SQBEAA=="), logDesc, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -result, spData.CommandText, spData.Parameters);

            }
        }

        /// <param name="request">将要执行的事件对象的属性</param>
        public string Insert(Models.QueryRequest3 request)
        {
            string ret = dataAccess.ValidateInsert(request);
            if (!string.IsNullOrEmpty(ret))
            {
                return ret;
            }
            SqlConnection conn = App.Data2.SqlHelper.CreateConnection();
            conn.Open();
            try
            {
                ret = dataAccess.Insert(conn,request);
            }
            catch (Exception ex)
            {
                ret = ex.Message;
            }
            finally
            {
                conn.Close();
            }
            return ret;

        }

        /// <summary>
        /// 作用：批量执行事件.
        /// </summary>
        /// <param name="request">将要执行的事件对象的属性</param>
        /// <returns>字符型：空字符串表示成功.</returns>
        public string Update(Models.QueryRequest3 request)
        {
            string checkMsg = dataAccess.ValidateUpdate(request);
            if (!string.IsNullOrEmpty(checkMsg))
            {
                return checkMsg;
            }

            SqlConnection conn = App.Data2.SqlHelper.CreateConnection();
            conn.Open();
            SqlTransaction tr = conn.BeginTransaction();

            try
            {
                string strMsg = dataAccess.Update(tr, request);

                if (request.OriginalValue != request.CurrentValue && string.IsNullOrEmpty(strMsg))
                {
                    strMsg= dataAccess.ChangeId(tr, request.OriginalValue, request.CurrentValue);
                }

                if (string.IsNullOrEmpty(strMsg))
                {
                    tr.Commit();
                }
                else
                {
                    tr.Rollback();
                }

                return strMsg;
            }
            catch(Exception ex)
            {
                tr.Rollback();

                return ex.Message;
            }
            finally
            {
                conn.Close();
            }

        }

        public string Delete(string recordID)
        {
            return dataAccess.Delete(recordID);
        }

        public string DeleteOrSetState(string tableName, string mode)
        {
            if (!string.IsNullOrEmpty(mode))
            {

                string[] tableNames = tableName.Split(new char[1] { ',' });
                int num = tableNames.Length;

                using (SqlConnection sqlConnection = App.Data2.SqlHelper.CreateConnection())
                {
                    StringBuilder zcData = new StringBuilder();
                    sqlConnection.Open();
                    while (true)
                    {
                        SqlTransaction tr = sqlConnection.BeginTransaction();

                        try
                        {
                            for (int i = 0; i < num; ++i)
                            {
                                string strMsg;
                                if (mode == StringUtil.FromBase64Text("OQA5AA=="))
                                {
                                    strMsg = dataAccess.Delete(tr, tableNames[i]);
                                    if (!string.IsNullOrEmpty(strMsg))
                                    {
                                        tr.Rollback();

                                        return strMsg;
                                    }
                                }
                                else
                                {
                                    strMsg = dataAccess.UpdateState(tr, tableNames[i], mode);
                                }

                                if (!string.IsNullOrEmpty(strMsg))
                                {
                                    zcData.AppendLine(StringUtil.FromBase64Text("cGVuYw==") + tableNames[i] + ":" + strMsg);
                                }
                            }

                            tr.Commit();
                        }
                        catch (Exception ex)
                        {
                            tr.Rollback();
                            return ex.Message;
                        }

                        break;
                    }

                    if (zcData.Length != 0)
                    {
                        zcData.Insert(0, "");
                    }

                    return zcData.ToString();
                }
            }
            else
            {
                return "";
            }
        }

        public Models.QueryRequest3 Load(string key)
        {
            return dataAccess.Load(key);
        }

        public string Count(Models.QueryRequest3 request)
        {
            App.Data2.CommandSpec spData = CreateCommandSpec(request);
            return dataAccess.Count(spData.CommandText, spData.Parameters);
        }

        /// <summary>
        /// 批量的查询操作
        /// </summary>
        /// <param name="request">事件对象</param>
        /// <param name="startIndex">起始记录</param>
        /// <param name="maxRecords">查询到的记录数</param>
        /// <returns></returns>
        public System.Data.DataSet GetDataSet(Models.QueryRequest3 request, int startIndex, int maxRecords)
        {
            string t = "";
            string tableName = StringUtil.FromBase64Text("UwBOAFIAZQBsAF8ASgBvAGIASgBvAGkAbgBTAHUAYgBqAGUAYwB0ACAAcgBmAHMA");
            App.Data2.CommandSpec spData = CreateCommandSpec(request);
            return dataAccess.GetDataSet(t, tableName, spData.CommandText, spData.Parameters, startIndex, maxRecords, StringUtil.FromBase64Text("SQBEAA=="), level);

        }
        /// <summary>
        /// 批量的查询操作
        /// </summary>
        /// <param name="request">事件对象</param>
        /// <param name="startIndex">起始记录</param>
        /// <param name="maxRecords">查询到的记录数</param>
        /// <returns></returns>
        public System.Data.DataSet GetDataSetWithMode(Models.QueryRequest3 request, int startIndex, int maxRecords,string keyField, App.Data2.Level mode)
        {
            string t = "";
            string tableName = StringUtil.FromBase64Text("UwBOAFIAZQBsAF8ASgBvAGIASgBvAGkAbgBTAHUAYgBqAGUAYwB0ACAAcgBmAHMA");
            App.Data2.CommandSpec spData = CreateCommandSpec(request);
            return dataAccess.GetDataSet(t, tableName, spData.CommandText, spData.Parameters, startIndex, maxRecords, keyField, mode);

        }

        /// <summary>
        /// 批量的查询操作
        /// </summary>
        /// <param name="request">事件对象</param>
        /// <returns></returns>
        public System.Data.DataSet GetDataSetFromRequest(Models.QueryRequest3 request)
        {
            string t = "";
            string tableName = StringUtil.FromBase64Text("UwBOAFIAZQBsAF8ASgBvAGIASgBvAGkAbgBTAHUAYgBqAGUAYwB0ACAAcgBmAHMA");
            App.Data2.CommandSpec spData = CreateCommandSpec(request);
            return dataAccess.GetDataSet(t, tableName, spData.CommandText, spData.Parameters);

        }


        /// <summary>
        /// 查询记录
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public System.Data.DataSet GetDataSetById(string id)
        {
            string t = "";
            string tableName = StringUtil.FromBase64Text("UwBOAFIAZQBsAF8ASgBvAGIASgBvAGkAbgBTAHUAYgBqAGUAYwB0ACAAcgBmAHMA");
            System.Data.SqlClient.SqlParameter[] @params =
            new System.Data.SqlClient.SqlParameter[1]
            {
                new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABJAEQA"),(object)id)
            };
            return this.dataAccess.GetDataSet(t, tableName, StringUtil.FromBase64Text("cgBmAHMALgBJAEQAIAA9AEAASQBEAA=="), @params);

        }

        /// <summary>
        /// 记录查询
        /// </summary>
        /// <param name="request">事件对象属性</param>
        /// <param name="startIndex">起始记录</param>
        /// <param name="maxRecords">查询到的记录数</param>
        /// <param name="orderBy"></param>
        public System.Data.DataSet GetPagedDataSet(Models.QueryRequest3 request, int startIndex, int maxRecords, string orderBy)
        {
            string t = "";
            string tableName = StringUtil.FromBase64Text("UwBOAFIAZQBsAF8ASgBvAGIASgBvAGkAbgBTAHUAYgBqAGUAYwB0ACAAcgBmAHMA");
            App.Data2.CommandSpec spData = CreateCommandSpec(request);
            return dataAccess.GetPagedDataSet(t, tableName, spData.CommandText, spData.Parameters, startIndex, maxRecords, orderBy);

        }
        private App.Data2.CommandSpec CreateCommandSpec(Models.QueryRequest3 t)
        {
            App.Data2.CommandSpec spData = new App.Data2.CommandSpec();
            return spData;
        }
    }
}
