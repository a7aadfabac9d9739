using System;
using System.Data;
using System.Data.SqlClient;
using App.Data2;
using Models;
using UserDataAccess;
using SqlHelper = App.Data2.SqlHelper;

namespace ExamMarking
{
    public class DataGateway7
    {
        private string[] settings;
        private UserContext userContext;
        private SqlHelper6 helper = new SqlHelper6();
        private readonly Level level = Level.High;
        public readonly int RetryCount = 0;
        public DataGateway7(string[] settings) { this.settings = settings; }
        public DataGateway7(UserContext userContext) { this.userContext = userContext; }
        public DataGateway7(string[] settings, UserContext userContext) { this.settings = settings; this.userContext = userContext; }
        public DataGateway7() { }
        public string GetNewId() { return this.helper.GetNewId(); }
        public void ChangeSortOrder(string keyValue, int sortValue, string operatorName)
        {
            if (this.level == Level.High)
            {
                QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AVQBzAGUAcgBNAGEAcgBrAGkAbgBnAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlACAAcgB1AHEA"), StringUtil.FromBase64Text("SQBEAA=="), keyValue, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), sortValue, operatorName);
            }
            else
            {
                QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AVQBzAGUAcgBNAGEAcgBrAGkAbgBnAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlACAAcgB1AHEA"), StringUtil.FromBase64Text("SQBEAA=="), keyValue, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -sortValue, operatorName);
            }
        }
        public void ChangeSortOrder(string keyValue, int sortValue, Request2 request)
        {
            CommandSpec spec = this.CreateCommandSpec(request);
            if (this.level == Level.High)
            {
                QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AVQBzAGUAcgBNAGEAcgBrAGkAbgBnAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlACAAcgB1AHEA"), StringUtil.FromBase64Text("SQBEAA=="), keyValue, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), sortValue, spec.WhereClause, spec.Parameters);
            }
            else
            {
                QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AVQBzAGUAcgBNAGEAcgBrAGkAbgBnAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlACAAcgB1AHEA"), StringUtil.FromBase64Text("SQBEAA=="), keyValue, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -sortValue, spec.WhereClause, spec.Parameters);
            }
        }
        public string Insert(Request2 request)
        {
            string error = this.helper.ValidateInsert(request);
            if (!string.IsNullOrEmpty(error))
            {
                return error;
            }
            if (string.IsNullOrEmpty(request.UserId))
            {
                request.UserId = this.userContext.UserId;
            }
            SqlConnection sqlConnection = SqlHelper.CreateConnection();
            sqlConnection.Open();
            try
            {
                return this.helper.Insert(sqlConnection, request);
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
        public string Update(Request2 request)
        {
            string error = this.helper.ValidateUpdate(request);
            if (!string.IsNullOrEmpty(error))
            {
                return error;
            }
            if (string.IsNullOrEmpty(request.UserId))
            {
                request.UserId = this.userContext.UserId;
            }
            SqlConnection sqlConnection = SqlHelper.CreateConnection();
            sqlConnection.Open();
            SqlTransaction sqlTransaction = sqlConnection.BeginTransaction();
            try
            {
                string text = this.helper.Update(sqlTransaction, request);
                if (request.OldValue != request.NewValue && string.IsNullOrEmpty(text))
                {
                    text = this.helper.ChangeId(sqlTransaction, request.OldValue, request.NewValue);
                }
                if (!string.IsNullOrEmpty(text))
                {
                    sqlTransaction.Rollback();
                    return text;
                }
                sqlTransaction.Commit();
                return text;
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
        public string Delete(string key)
        {
            return this.helper.Delete(key);
        }
        public Request2 Load(string key)
        {
            return this.helper.Load(key);
        }
        public string Count(Request2 request)
        {
            CommandSpec t = this.CreateCommandSpec(request);
            return this.helper.Count(t.WhereClause, t.Parameters);
        }
        public DataSet FetchDataSet(Request2 request, int pageIndex, int pageSize)
        {
            string prefix = StringUtil.FromBase64Text("");
            string table = StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AVQBzAGUAcgBNAGEAcgBrAGkAbgBnAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlACAAcgB1AHEA");
            CommandSpec spec = this.CreateCommandSpec(request);
            return this.helper.FetchDataSet(prefix, table, spec.WhereClause, spec.Parameters, pageIndex, pageSize, StringUtil.FromBase64Text("SQBEAA=="), this.level);
        }
        public DataSet FetchDataSet(Request2 request, int pageIndex, int pageSize, string orderBy, Level sortLevel)
        {
            string prefix = StringUtil.FromBase64Text("");
            string table = StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AVQBzAGUAcgBNAGEAcgBrAGkAbgBnAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlACAAcgB1AHEA");
            CommandSpec spec = this.CreateCommandSpec(request);
            return this.helper.FetchDataSet(prefix, table, spec.WhereClause, spec.Parameters, pageIndex, pageSize, orderBy, sortLevel);
        }
        public DataSet FetchDataSet(Request2 request)
        {
            string prefix = StringUtil.FromBase64Text("");
            string table = StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AVQBzAGUAcgBNAGEAcgBrAGkAbgBnAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlACAAcgB1AHEA");
            CommandSpec spec = this.CreateCommandSpec(request);
            return this.helper.FetchDataSet(prefix, table, spec.WhereClause, spec.Parameters);
        }
        public DataSet FetchById(string id)
        {
            string prefix = StringUtil.FromBase64Text("");
            string table = StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AVQBzAGUAcgBNAGEAcgBrAGkAbgBnAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlACAAcgB1AHEA");
            string where = StringUtil.FromBase64Text("cgB1AHEALgBJAEQAIAA9AEAASQBEAA==");
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABJAEQA"), (object)id);
            return this.helper.FetchDataSet(prefix, table, where, parameters);
        }
        public DataSet FetchFiltered(Request2 request, int pageIndex, int pageSize, string filter)
        {
            string prefix = StringUtil.FromBase64Text("");
            string table = StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AVQBzAGUAcgBNAGEAcgBrAGkAbgBnAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlACAAcgB1AHEA");
            CommandSpec spec = this.CreateCommandSpec(request);
            return this.helper.FetchFiltered(prefix, table, spec.WhereClause, spec.Parameters, pageIndex, pageSize, filter);
        }
        private CommandSpec CreateCommandSpec(Request2 request)
        {
            CommandSpec spec = new CommandSpec();
            return spec;
        }
    }
}
