using System;
using System.Text;
namespace ExamMarking
{
    public class SqlDataAccess2
    {

        /// <summary>
        /// SystemRole角色
        /// </summary>
        string[] roles;

        /// <summary>
        /// 日志信息
        /// </summary>
        Models.UserContext userContext;
        /// <summary>
        /// 数据接口
        /// </summary>
        UserDataAccess.SqlRepository2 repository = new UserDataAccess.SqlRepository2();
        /// <summary>
        /// 是否从库中读取
        /// </summary>
        readonly App.Data2.Level level = App.Data2.Level.High;

        /// <summary>
        /// 记录成功的
        /// </summary>
        public readonly int RetryCount = 0;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="roles">操作人权限角色SystemRole</param>
        public SqlDataAccess2(string[] roles)
        {
            this.roles = roles;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="userContext">日志记录参数</param>
        public SqlDataAccess2(Models.UserContext userContext)
        {
            this.userContext = userContext;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="roles">操作人权限角色SystemRole</param>
        /// <param name="userContext">日志记录参数</param>
        public SqlDataAccess2(string[] roles, Models.UserContext userContext)
        {
            this.roles = roles;
            this.userContext = userContext;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public SqlDataAccess2() { }
       

        /// <summary>
        /// 返回当前索引数据库名
        /// </summary>
        /// <returns></returns>
        public string GetNewId()
        {
            return repository.GetNewId();
        }



        #region  写日志操作

        #region 写日志操作 没返回恒"1"...和转换对象后
        /// <summary>
        /// 写日志操作 没返回恒"1"
        /// </summary>
        /// <param name="recordId">记录ID</param>
        /// <param name="logType">日志类型编号</param>
        /// <param name="detail">日志详情</param>
        public void ChangeSortOrder(string recordId, int logType, string detail)
        {
            if (level == App.Data2.Level.High)
            {
                App.Data2.QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AUwB1AGIAagBlAGMAdABWAGkAZQB3AFUAcwBlAHIAIAByAHMAdgA="), StringUtil.FromBase64Text("SQBEAA=="), recordId, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), logType, detail);
            }
            else
            {
                App.Data2.QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AUwB1AGIAagBlAGMAdABWAGkAZQB3AFUAcwBlAHIAIAByAHMAdgA="), StringUtil.FromBase64Text("SQBEAA=="), recordId, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -logType, detail);
            }
        }

        /// <summary>
        /// 写日志操作 没返回恒"1"
        /// </summary>
        /// <param name="recordId">记录ID</param>
        /// <param name="logType">日志类型编号</param>
        /// <param name="request">详细信息对象</param>
        public void ChangeSortOrder(string recordId, int logType, Models.QueryRequest4 request)
        {
            App.Data2.CommandSpec spec = ToCommandSpec(request);

            if (level == App.Data2.Level.High)
            {
                App.Data2.QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AUwB1AGIAagBlAGMAdABWAGkAZQB3AFUAcwBlAHIAIAByAHMAdgA="), StringUtil.FromBase64Text("SQBEAA=="), recordId, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), logType, spec.CommandText, spec.Parameters);
            }
            else
            {
                App.Data2.QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AUwB1AGIAagBlAGMAdABWAGkAZQB3AFUAcwBlAHIAIAByAHMAdgA="), StringUtil.FromBase64Text("SQBEAA=="), recordId, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -logType, spec.CommandText, spec.Parameters);
            }
        }

        //以下为转换对象保存另一个数据库
        #region 写日志操作:转换对象保存另一个数据库 没返回恒"1"
        /// <summary>
        /// 写日志操作:转换对象保存另一个数据库 没返回恒"1"
        /// </summary>
        /// <param name="request">日志参数对像</param>
        public string Insert(Models.QueryRequest4 request)
        {
            string checkResult = repository.ValidateInsert(request);
            if (!string.IsNullOrEmpty(checkResult))
                return checkResult;
            //Check UserInfo
            if (string.IsNullOrEmpty(request.UserName))
                request.UserName = userContext.UserName;
            using (System.Data.SqlClient.SqlConnection connection = App.Data2.SqlHelper.GetConnection())
            {

                using (connection)
                {
                    connection.Open();
                    try
                    {
                        return repository.Insert(connection, request);
                    }
                    catch(Exception ex)
                    {
                        return ex.Message;
                    }
                    finally
                    {
                        connection.Close();
                    }
                }
            }
        }
        #endregion
        #endregion

        #region 写日志操作，含事务回滚:转换对象保存另一个数据库 没返回恒"1"
        /// <summary>
        /// 写日志操作，含事务回滚:转换对象保存另一个数据库 没返回恒"1"
        /// </summary>
        /// <param name="request">传入的日志参数对像</param>
        /// <returns>""为成功,含事物回滚</returns>
        public string Update(Models.QueryRequest4 request)
        {
            string result = repository.ValidateUpdate(request);
            //检查用户授权验证设置:是否验证用级别，或只验证为有效用户
            if (string.IsNullOrEmpty(result))
            {
                if (string.IsNullOrEmpty(request.UserName))
                    request.UserName = userContext.UserName;
                using (System.Data.SqlClient.SqlConnection connection = App.Data2.SqlHelper.GetConnection())
                {
                    connection.Open();
                    using (System.Data.SqlClient.SqlTransaction transaction = connection.BeginTransaction())
                    {
                        try
                        {
                            result = repository.Update(transaction, request);
                            if (request.OldKey != request.NewKey && string.IsNullOrEmpty(result))
                                result = repository.ChangeId(transaction, request.OldKey, request.NewKey);

                            if (!string.IsNullOrEmpty(result))
                            {
                                transaction.Rollback();
                                return result;
                            }
                            transaction.Commit();
                            return result;
                        }
                        catch (Exception ex)
                        {
                            transaction.Rollback();
                            return ex.Message;
                        }
                        finally
                        {
                            connection.Close();
                        }
                    }
                }
            }
            return result;
        }
        #endregion
        #region 写日志操作:字符拆分转存日志表保存另一个数据库 没返回恒"1"
        /// <summary>
        /// 写日志操作:字符拆分转存日志表保存另一个数据库 没返回恒"1"
        /// </summary>
        /// <param name="name">共256+字串</param>
        public string Delete(string name)
        {
            return repository.Delete(name);
        }

        #endregion

        #region 写日志操作:字符拆分转存日志表保存另一个数据库，含事务回滚  没返回恒"1"
        /// <summary>
        /// 写日志操作:字符拆分转存日志表保存另一个数据库，含事务回滚  没返回恒"1"
        /// </summary>
        /// <param name="input">逗号分隔的字串</param>
        /// <param name="operationType">日志操作类型</param>
        /// <returns>传回错误文本后续向页面输出; ""为成功，含事物回滚</returns>
        public string DeleteOrSetState(string input, string operationType)
        {
            if (string.IsNullOrEmpty(operationType))
                return StringUtil.FromBase64Text("");
            string[] items = input.Split(new char[] { ',' });
            int count = items.Length;
            string result;

            using (System.Data.SqlClient.SqlConnection connection = App.Data2.SqlHelper.GetConnection())
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                connection.Open();
                using (System.Data.SqlClient.SqlTransaction transaction = connection.BeginTransaction())
                {
                    try
                    {
                        for (int i = 0; i < count; i++)
                        {
                            bool isQuery = (operationType == StringUtil.FromBase64Text("OQA5AA=="));

                            if (isQuery)
                            {
                                result = repository.DeleteSubjectDetail(transaction, items[i]);
                                if (!string.IsNullOrEmpty(result))
                                {

                                    transaction.Rollback();
                                    return result;
                                }
                                continue;
                            }

                            result = repository.UpdateState(transaction, items[i], operationType);
                            if (!string.IsNullOrEmpty(result))
                            {
                                sb.AppendLine(StringUtil.FromBase64Text("cGVuYw==") + items[i] + StringUtil.FromBase64Text("") + result);
                            }
                        }

                        transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        transaction.Rollback();
                        return ex.Message;
                    }

                }
                if (sb.Length != 0)
                {
                    sb.Insert(0, StringUtil.FromBase64Text(""));
                }
                return sb.ToString();
            }
        }
        #endregion
        #endregion

        #region 读日志记录

        /// <summary>
        /// 读日志记录
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public Models.QueryRequest4 Load(string text)
        {
            return repository.Load(text);
        }

        /// <summary>
        /// 获取日志ID
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public string Count(Models.QueryRequest4 request)
        {
            App.Data2.CommandSpec spec = ToCommandSpec(request);
            return repository.Count(spec.CommandText, spec.Parameters);
        }

        /// <summary>
        /// 读日志记录
        /// </summary>
        /// <param name="request"></param>
        /// <param name="startIndex"></param>
        /// <param name="maximumRows"></param>
        /// <returns></returns>
        public System.Data.DataSet QueryPage(Models.QueryRequest4 request, int startIndex, int maximumRows)
        {
            string fields = StringUtil.FromBase64Text("");
            string table = StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AUwB1AGIAagBlAGMAdABWAGkAZQB3AFUAcwBlAHIAIAByAHMAdgA=");
            App.Data2.CommandSpec spec = ToCommandSpec(request);
            return repository.Query(fields, table, spec.CommandText, spec.Parameters, startIndex, maximumRows, StringUtil.FromBase64Text("SQBEAA=="), level);
        }
        /// <summary>
        /// 读日志记录，传入条件
        /// </summary>
        /// <param name="request"></param>
        /// <param name="startIndex"></param>
        /// <param name="maximumRows"></param>
        /// <param name="orderBy"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public System.Data.DataSet QueryPageWithMode(Models.QueryRequest4 request, int startIndex, int maximumRows, string orderBy, App.Data2.Level mode)
        {
            string fields = StringUtil.FromBase64Text("");
            string table = StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AUwB1AGIAagBlAGMAdABWAGkAZQB3AFUAcwBlAHIAIAByAHMAdgA=");
            App.Data2.CommandSpec spec = ToCommandSpec(request);
            return repository.Query(fields, table, spec.CommandText, spec.Parameters, startIndex, maximumRows, orderBy, mode);
        }

        /// <summary>
        /// 当前记录
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public System.Data.DataSet QueryAll(Models.QueryRequest4 request)
        {
            string fields = StringUtil.FromBase64Text("");
            string table = StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AUwB1AGIAagBlAGMAdABWAGkAZQB3AFUAcwBlAHIAIAByAHMAdgA=");
            App.Data2.CommandSpec spec = ToCommandSpec(request);
            return repository.Query(fields, table, spec.CommandText, spec.Parameters);
        }
        /// <summary>
        /// 日志记录列表,外部使用
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public System.Data.DataSet QueryById(string id)
        {
            string fields = StringUtil.FromBase64Text("");
            string table = StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AUwB1AGIAagBlAGMAdABWAGkAZQB3AFUAcwBlAHIAIAByAHMAdgA=");
            SqlDataAccess2 self = this;
            string condition = StringUtil.FromBase64Text("cgBzAHYALgBJAEQAIAA9AEAASQBEAA==");
            System.Data.SqlClient.SqlParameter[] parameters;
            return self.repository.Query(fields, table, condition, parameters = new System.Data.SqlClient.SqlParameter[1]
              {
            new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABJAEQA"), (object)id)
          });
        }

        /// <summary>
        /// 历史查询
        /// </summary>
        /// <param name="request"></param>
        /// <param name="startIndex"></param>
        /// <param name="maximumRows"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public System.Data.DataSet QueryPageFor(Models.QueryRequest4 request, int startIndex, int maximumRows, string type)
        {
            string fields = StringUtil.FromBase64Text("");
            string table = StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AUwB1AGIAagBlAGMAdABWAGkAZQB3AFUAcwBlAHIAIAByAHMAdgA=");
            App.Data2.CommandSpec spec = ToCommandSpec(request);
            return repository.QueryPageFor(fields, table, spec.CommandText, spec.Parameters, startIndex, maximumRows, type);
        }

        /// <summary>
        /// 转换成数据库参数
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        App.Data2.CommandSpec ToCommandSpec(Models.QueryRequest4 request)
        {
            App.Data2.CommandSpec spec = new App.Data2.CommandSpec();
            return spec;
        }
        #endregion
    }
}
