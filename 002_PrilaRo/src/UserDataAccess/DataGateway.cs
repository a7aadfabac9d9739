using System.Data;
using System.Data.SqlClient;
using App.Data2;

namespace UserDataAccess
{
    /// <summary>
    /// The file box editors' relation that ExamMarking.SqlDataService2 keeps (the table its own queries name,
    /// keyed by the ID column it sorts by); no repository of it stands in the code, so this one works on it by
    /// DataAccess2.TableAccess like its neighbours. CurrentLevel is a row's id, ApproveLevel the id it had.
    /// </summary>
    public class DataGateway : global::DataAccess2.TableAccess
    {
        private static readonly string[] Columns = new string[] { StringUtil.FromBase64Text("SQBEAA==") };

        public DataGateway()
            : base(TableOf(StringUtil.FromBase64Text("UwBOAFIAZQBsAF8ARgBpAGwAZQBCAG8AeABFAGQAaQB0AFUAcwBlAHIAIAByAGYAZQA=")), StringUtil.FromBase64Text("SQBEAA=="))
        {
        }

        /// <summary>The next id.</summary>
        public string GetNewId()
        {
            return this.NextValue(null, this.KeyColumn);
        }

        /// <summary>Before adding: the id must be free.</summary>
        public string ValidateInsert(Models.DataRequest3 request)
        {
            return this.CheckUnique(this.KeyColumn, request.CurrentLevel, null, "编号已存在。");
        }

        /// <summary>Adds the row.</summary>
        public string Insert(SqlConnection connection, Models.DataRequest3 request)
        {
            return this.Insert(connection, null, Columns, Values(request));
        }

        /// <summary>Before changing: the new id must be free unless it is the row's own.</summary>
        public string ValidateUpdate(Models.DataRequest3 request)
        {
            return this.CheckUnique(this.KeyColumn, request.CurrentLevel, request.ApproveLevel, "编号已存在。");
        }

        /// <summary>Changes the row whose id was ApproveLevel.</summary>
        public string Update(SqlTransaction transaction, Models.DataRequest3 request)
        {
            return this.Update(null, transaction, Columns, Values(request), request.ApproveLevel);
        }

        /// <summary>After an id changed: no other table keeps this id, so nothing follows.</summary>
        public string ChangeId(SqlTransaction transaction, string oldId, string newId)
        {
            return "";
        }

        /// <summary>Deletes the row.</summary>
        public string Delete(string id)
        {
            return this.DeleteInTransaction(id);
        }

        /// <summary>Adds the change to the row's state flags.</summary>
        public string UpdateState(SqlTransaction transaction, string id, string state)
        {
            return this.ChangeState(transaction, id, state);
        }

        /// <summary>The row; its values stay null when there is none.</summary>
        public Models.DataRequest3 Load(string id)
        {
            DataRow row = this.LoadRow(null, id);
            Models.DataRequest3 request = new Models.DataRequest3();
            request.CurrentLevel = Text(row, this.KeyColumn);
            request.ApproveLevel = Text(row, this.KeyColumn);
            return request;
        }

        /// <summary>The count of rows the condition selects.</summary>
        public string Count(string where, SqlParameter[] parameters)
        {
            return this.Count(null, where, parameters);
        }

        public DataSet QueryDataSet(string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy, Level level)
        {
            return SelectPage(fields, tables, where, parameters, pageIndex, pageSize, orderBy, (App.Data.LevelState)level);
        }

        public DataSet QueryDataSet(string fields, string tables, string where, SqlParameter[] parameters)
        {
            return Select(null, fields, tables, where, parameters);
        }

        public DataSet QueryPaged(string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy)
        {
            return SelectPage(fields, tables, where, parameters, pageIndex, pageSize, orderBy);
        }

        private static string[] Values(Models.DataRequest3 request)
        {
            return new string[] { request.CurrentLevel };
        }
    }
}
