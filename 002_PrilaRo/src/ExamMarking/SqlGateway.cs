using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

namespace ExamMarking
{
    /// <summary>
    /// static基础数据
    /// </summary>
    public class SqlGateway
    {
        private string[] fields;
        private Models.UserContext user;
        UserDataAccess.QueryExecutor executor = new UserDataAccess.QueryExecutor();
        // 判断使用静态方法还是实例方法
        private readonly App.Data2.Level level = App.Data2.Level.High;
        public readonly int RetryCount = 0;

        /// <summary>
        /// 静态函数调用时把字段集合传给静态类
        /// </summary>
        /// <param name="fields"></param>
        public SqlGateway(string[] fields)
        {
            this.fields = fields;
        }
        public SqlGateway(Models.UserContext user)
        {
            executor = new UserDataAccess.QueryExecutor();
            level = App.Data2.Level.Instance;
            RetryCount = 0;
            this.user = user;
        }


        public SqlGateway(string[] fields, Models.UserContext user)
        {
            this.fields = fields;
            this.user = user;
        }

        public SqlGateway()
        {
        }

        public string GetNewId()
        {
            return executor.GetNextSortNumber();
        }

        public void ChangeSortOrder(string id, int sortNum, string condition)
        {
            if (level != App.Data2.Level.High) App.Data2.QueryScripts.ApplyTableUpdate(
                StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AVABlAGEAYwBoAFQAeQBwAGUAVgBpAGUAdwBVAHMAZQByACAAcgB0AHYA"), StringUtil.FromBase64Text("SQBEAA=="), id, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -sortNum, condition);
            else App.Data2.QueryScripts.ApplyTableUpdate(
                StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AVABlAGEAYwBoAFQAeQBwAGUAVgBpAGUAdwBVAHMAZQByACAAcgB0AHYA"), StringUtil.FromBase64Text("SQBEAA=="), id, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), sortNum, condition);
        }

        /// <summary>
        /// 直接调用查询。
        /// </summary>
        public void ChangeSortOrder(string id, int sortNum, Models.RequestContext request)
        {
            App.Data2.CommandSpec t = BuildCommandSpec(request);
            if (level != App.Data2.Level.High) App.Data2.QueryScripts.ApplyTableUpdate(
                StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AVABlAGEAYwBoAFQAeQBwAGUAVgBpAGUAdwBVAHMAZQByACAAcgB0AHYA"), StringUtil.FromBase64Text("SQBEAA=="), id, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -sortNum, t.WhereClause, t.Parameters);
            else App.Data2.QueryScripts.ApplyTableUpdate(
                StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AVABlAGEAYwBoAFQAeQBwAGUAVgBpAGUAdwBVAHMAZQByACAAcgB0AHYA"), StringUtil.FromBase64Text("SQBEAA=="), id, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), sortNum, t.WhereClause, t.Parameters);
        }

        public string Insert(Models.RequestContext request)
        {
            string result = executor.ValidateInsert(request);
            if (!string.IsNullOrEmpty(result)) return result;
            if (string.IsNullOrEmpty(request.LoginName)) request.LoginName = user.LoginName;
            using (SqlConnection connection = App.Data2.SqlHelper.CreateConnection())
            {
                connection.Open();
                try
                {
                    return executor.Insert(connection, request);
                }
                catch (Exception ex)
                {
                    return ex.Message;
                }
                finally
                {
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// 添加或修改基础信息对象
        /// </summary>
        public string Update(Models.RequestContext request)
        {
            string result;
            result = executor.ValidateUpdate(request);
            if (!string.IsNullOrEmpty(result)) return result;
            if (string.IsNullOrEmpty(request.LoginName)) request.LoginName = user.LoginName;
            using (SqlConnection connection = App.Data2.SqlHelper.CreateConnection())
            {
                connection.Open();
                SqlTransaction transaction = connection.BeginTransaction();
                try
                {
                    result = executor.Update(transaction, request);
                    if (request.OriginalId != request.Id && string.IsNullOrEmpty(result))
                        result = executor.ChangeId(transaction, request.OriginalId, request.Id);
                    if (string.IsNullOrEmpty(result)) transaction.Commit();
                    else transaction.Rollback();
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

        /// <summary>
        /// 获取基础数据配置文件节点定义
        /// </summary>
        /// <returns></returns>
        public string Delete(string typeName)
        {
            return executor.Delete(typeName);
        }

        /// <summary>
        /// 按typename查询对象 。外调函数获取表数据
        /// </summary>
        /// <param name="typeName"></param>
        /// <returns></returns>
        public Models.RequestContext Load(string typeName)
        {
            return executor.Load(typeName);
        }

        public string Count(Models.RequestContext request)
        {
            App.Data2.CommandSpec t = BuildCommandSpec(request);
            return executor.Count(t.WhereClause, t.Parameters);
        }

        public DataSet LoadDataSet(Models.RequestContext request, int pageSize, int pageIndex)
        {
            App.Data2.CommandSpec t = BuildCommandSpec(request);
            return executor.LoadDataSet("SNV_TableType", StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AVABlAGEAYwBoAFQAeQBwAGUAVgBpAGUAdwBVAHMAZQByACAAcgB0AHYA"),
                t.WhereClause, t.Parameters, pageSize, pageIndex, StringUtil.FromBase64Text("SQBEAA=="), level);
        }

        public DataSet LoadDataSet(Models.RequestContext request, int pageSize, int pageIndex, string orderBy, App.Data2.Level queryLevel)
        {
            App.Data2.CommandSpec t = BuildCommandSpec(request);
            return executor.LoadDataSet("SNV_TableType", StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AVABlAGEAYwBoAFQAeQBwAGUAVgBpAGUAdwBVAHMAZQByACAAcgB0AHYA"),
                t.WhereClause, t.Parameters, pageSize, pageIndex, orderBy, queryLevel);
        }

        public DataSet LoadDataSet(Models.RequestContext request)
        {
            App.Data2.CommandSpec t = BuildCommandSpec(request);
            return this.executor.LoadDataSet("SNRel_TableTypeView", StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AVABlAGEAYwBoAFQAeQBwAGUAVgBpAGUAdwBVAHMAZQByACAAcgB0AHYA"), t.WhereClause, t.Parameters);
        }

        public DataSet LoadDataSetById(string id)
        {
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABJAEQA"), id);
            return executor.LoadDataSet("", StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AVABlAGEAYwBoAFQAeQBwAGUAVgBpAGUAdwBVAHMAZQByACAAcgB0AHYA"),
                StringUtil.FromBase64Text("cgB0AHYALgBJAEQAIAA9AEAASQBEAA=="), parameters);
        }

        public DataSet LoadFilteredDataSet(Models.RequestContext request, int pageSize, int pageIndex, string keyword)
        {
            App.Data2.CommandSpec t = BuildCommandSpec(request);
            return executor.LoadFilteredDataSet("", StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AVABlAGEAYwBoAFQAeQBwAGUAVgBpAGUAdwBVAHMAZQByACAAcgB0AHYA"),
                t.WhereClause, t.Parameters, pageSize, pageIndex, keyword);
        }

        private App.Data2.CommandSpec BuildCommandSpec(Models.RequestContext request)
        {
            App.Data2.CommandSpec y = new App.Data2.CommandSpec();
            return y;
        }
    }
}
