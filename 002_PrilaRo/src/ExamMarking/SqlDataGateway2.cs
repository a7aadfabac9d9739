using System;
using System.Data;
using System.Data.SqlClient;
using App.Data2;
using Models;
using UserDataAccess;
using SqlHelper = App.Data2.SqlHelper;
namespace ExamMarking
{
    /// <summary>
    /// 题目操作
    /// </summary>
    public class SqlDataGateway2
    {
        private string[] _inFields;
        private UserContext _Entity;
        private ProcedureExecutor _QuestionManage_dbAccess = new ProcedureExecutor();
        private readonly Level _DBLinkType = Level.High;
        public readonly int retryCount = 0;

        public SqlDataGateway2(string[] inFields)
        {
            this._inFields = inFields;
        }
        public SqlDataGateway2(UserContext _EntityObj)
        {
            this._QuestionManage_dbAccess = new ProcedureExecutor();
            this._DBLinkType = Level.Web_Api;
            this.retryCount = 0;
            this._Entity = _EntityObj;
        }

        public SqlDataGateway2(string[] inFields, UserContext _EntityObj)
        {
            this._inFields = inFields;
            this._Entity = _EntityObj;
        }
        public SqlDataGateway2()
        {
        }

        public string GetNewId()
        {
            return this._QuestionManage_dbAccess.GetNextSortNumber();
        }

        public void ChangeSortOrder(string id, int sortNum, string extra)
        {
            if (_DBLinkType != Level.High)
            {
                string tableName = StringUtil.FromBase64Text("UwBOAEUAXwBRAHUAZQBzAHQAaQBvAG4AUgB1AGwAZQBzACAAcQByAA==");
                string keyField = StringUtil.FromBase64Text("UQB1AGUAcwB0AGkAbwBuAFIAdQBsAGUAcwBJAEQA");
                string sortField = StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA=");
                QueryScripts.ApplyTableUpdate(tableName, keyField, id, sortField, -sortNum, extra);
                return;
            }
            else
            {
                QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAEUAXwBRAHUAZQBzAHQAaQBvAG4AUgB1AGwAZQBzACAAcQByAA=="), StringUtil.FromBase64Text("UQB1AGUAcwB0AGkAbwBuAFIAdQBsAGUAcwBJAEQA"), id, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), sortNum, extra);
            }
        }

        public void ChangeSortOrder(string id, int sortNum, EntityRef entity)
        {
            CommandSpec spec = this.BuildSpec(entity);
            if (_DBLinkType != Level.High)
            {
                string tableName = StringUtil.FromBase64Text("UwBOAEUAXwBRAHUAZQBzAHQAaQBvAG4AUgB1AGwAZQBzACAAcQByAA==");
                string keyField = StringUtil.FromBase64Text("UQB1AGUAcwB0AGkAbwBuAFIAdQBsAGUAcwBJAEQA");
                string sortField = StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA=");
                QueryScripts.ApplyTableUpdate(tableName, keyField, id, sortField, -sortNum, spec.WhereClause, spec.Parameters);
                return;
            }
            else
            {
                QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAEUAXwBRAHUAZQBzAHQAaQBvAG4AUgB1AGwAZQBzACAAcQByAA=="), StringUtil.FromBase64Text("UQB1AGUAcwB0AGkAbwBuAFIAdQBsAGUAcwBJAEQA"), id, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), sortNum, spec.WhereClause, spec.Parameters);
            }
        }

        public string Insert(EntityRef entity)
        {
            string checkResult = this._QuestionManage_dbAccess.ValidateInsert(entity);
            if (!string.IsNullOrEmpty(checkResult))
            {
                return checkResult;
            }
            SqlConnection _Conn = SqlHelper.CreateConnection();
            _Conn.Open();
            try
            {
                return this._QuestionManage_dbAccess.Insert(_Conn, entity);
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                _Conn.Close();
            }
        }

        public string Update(EntityRef entity)
        {
            string checkResult = this._QuestionManage_dbAccess.ValidateUpdate(entity);
            if (!string.IsNullOrEmpty(checkResult))
            {
                return checkResult;
            }
            SqlConnection _Conn = SqlHelper.CreateConnection();
            _Conn.Open();
            SqlTransaction tran = _Conn.BeginTransaction();
            try
            {
                string result = this._QuestionManage_dbAccess.Update(tran, entity);
                if (entity.OriginalId != entity.TargetId && string.IsNullOrEmpty(result))
                {
                    result = this._QuestionManage_dbAccess.ChangeId(tran, entity.OriginalId, entity.TargetId);
                }
                if (string.IsNullOrEmpty(result))
                {
                    tran.Commit();
                }
                else
                {
                    tran.Rollback();
                }
                return result;
            }
            catch (Exception ex)
            {
                tran.Rollback();
                return ex.Message;
            }
            finally
            {
                _Conn.Close();
            }
        }

        public string Delete(string name)
        {
            return this._QuestionManage_dbAccess.Delete(name);
        }

        public EntityRef Load(string name)
        {
            return this._QuestionManage_dbAccess.Load(name);
        }

        public string Count(EntityRef entity)
        {
            CommandSpec spec = this.BuildSpec(entity);
            return this._QuestionManage_dbAccess.Count(spec.WhereClause, spec.Parameters);
        }

        /// <summary>
        /// 查詢
        /// </summary>
        public DataSet LoadDataSet(EntityRef entity, int _userLoginGroupRows, int _userLoginGroupCount)
        {
            string fields = "*,qr.BankDeep";
            string fromTables = StringUtil.FromBase64Text("UwBOAEUAXwBRAHUAZQBzAHQAaQBvAG4AUgB1AGwAZQBzACAAcQByACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8ARABpAGYAZgBpAGMAdQBsAHQAeQAgAGQAdAAgAG8AbgAgAHEAcgAuAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEAD0AZAB0AC4ARABpAGYAZgBpAGMAdQBsAHQAeQBJAEQA");
            CommandSpec spec = this.BuildSpec(entity);
            return this._QuestionManage_dbAccess.LoadDataSet(fields, fromTables, spec.WhereClause, spec.Parameters, _userLoginGroupRows, _userLoginGroupCount, StringUtil.FromBase64Text("UQB1AGUAcwB0AGkAbwBuAFIAdQBsAGUAcwBJAEQA"), _DBLinkType);
        }

        /// <summary>
        /// 查詢
        /// </summary>
        public DataSet LoadDataSet(EntityRef entity, int _userLoginGroupRows, int _userLoginGroupCount, string keyField, Level vRequestApiTypeEnum)
        {
            string fields = "*,qr.BankDeep";
            string fromTables = StringUtil.FromBase64Text("UwBOAEUAXwBRAHUAZQBzAHQAaQBvAG4AUgB1AGwAZQBzACAAcQByACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8ARABpAGYAZgBpAGMAdQBsAHQAeQAgAGQAdAAgAG8AbgAgAHEAcgAuAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEAD0AZAB0AC4ARABpAGYAZgBpAGMAdQBsAHQAeQBJAEQA");
            CommandSpec spec = this.BuildSpec(entity);
            return this._QuestionManage_dbAccess.LoadDataSet(fields, fromTables, spec.WhereClause, spec.Parameters, _userLoginGroupRows, _userLoginGroupCount, keyField, vRequestApiTypeEnum);
        }

        /// <summary>
        /// 查詢
        /// </summary>
        public DataSet LoadDataSet(EntityRef entity)
        {
            string fields = "*,qr.BankDeep";
            string fromTables = StringUtil.FromBase64Text("UwBOAEUAXwBRAHUAZQBzAHQAaQBvAG4AUgB1AGwAZQBzACAAcQByACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8ARABpAGYAZgBpAGMAdQBsAHQAeQAgAGQAdAAgAG8AbgAgAHEAcgAuAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEAD0AZAB0AC4ARABpAGYAZgBpAGMAdQBsAHQAeQBJAEQA");
            CommandSpec spec = this.BuildSpec(entity);
            return this._QuestionManage_dbAccess.LoadDataSet(fields, fromTables, spec.WhereClause, spec.Parameters);
        }

        /// <summary>
        /// 查询数据集
        /// </summary>
        /// <param name="itemID"></param>
        /// <returns></returns>
        public DataSet LoadByKey(String itemID)
        {
            string fields = "qr.BankDeep";
            string fromTables = StringUtil.FromBase64Text("UwBOAEUAXwBRAHUAZQBzAHQAaQBvAG4AUgB1AGwAZQBzACAAcQByACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8ARABpAGYAZgBpAGMAdQBsAHQAeQAgAGQAdAAgAG8AbgAgAHEAcgAuAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEAD0AZAB0AC4ARABpAGYAZgBpAGMAdQBsAHQAeQBJAEQA");
            string where = StringUtil.FromBase64Text("cQByAC4AUQB1AGUAcwB0AGkAbwBuAFIAdQBsAGUAcwBJAEQAIAA9AEAAUQB1AGUAcwB0AGkAbwBuAFIAdQBsAGUAcwBJAEQA");
            System.Data.SqlClient.SqlParameter[] parameters ={ new System.Data.SqlClient.SqlParameter("@QuestionRulesID", itemID) };
            return this._QuestionManage_dbAccess.LoadDataSet(fields, fromTables, where, parameters);
        }

        /// <summary>
        /// 查詢
        /// </summary>
        public DataSet LoadDataSet(EntityRef entity, int _userLoginGroupRows, int _userLoginGroupCount, string SpecOrderByParam)
        {
            string fields = "*,qr.BankDeep";
            string fromTables = StringUtil.FromBase64Text("UwBOAEUAXwBRAHUAZQBzAHQAaQBvAG4AUgB1AGwAZQBzACAAcQByACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8ARABpAGYAZgBpAGMAdQBsAHQAeQAgAGQAdAAgAG8AbgAgAHEAcgAuAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEAD0AZAB0AC4ARABpAGYAZgBpAGMAdQBsAHQAeQBJAEQA");
            CommandSpec spec = this.BuildSpec(entity);
            return this._QuestionManage_dbAccess.LoadDataSet(fields, fromTables, spec.WhereClause, spec.Parameters, _userLoginGroupRows, _userLoginGroupCount, SpecOrderByParam);
        }

        /// <summary>
        /// 查询数据集
        /// </summary>
        public DataSet LoadRecords(string paperListID)
        {
            string fields = StringUtil.FromBase64Text("cQByAC4AUQB1AGUAcwB0AGkAbwBuAFIAdQBsAGUAcwBJAEQALABxAHIALgBQAGEAcABlAHIATABpAHMAdABJAEQALABxAHIALgBTAHUAYgBqAGUAYwB0AEkARAAsAHEAcgAuAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlAEkARAAsAHEAcgAuAEsAbgBvAHcAbABlAGQAZwBlAEkARAAsAHEAcgAuAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEACwAcQByAC4AWwBQAGUAcgBjAGUAbgB0AF0ALABxAHIALgBxAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAG4AZABlAHgALABxAHIALgBxAHUAZQBzAHQAaQBvAG4ATgB1AG0A");
            string fromTables = StringUtil.FromBase64Text("UwBOAEUAXwBRAHUAZQBzAHQAaQBvAG4AUgB1AGwAZQBzACAAcQByACAA");
            string where = StringUtil.FromBase64Text("cQByAC4AUABhAHAAZQByAEwAaQBzAHQASQBEACAAPQBAAFAAYQBwAGUAcgBMAGkAcwB0AEkARAA=");
            System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[1];
            parameters[0] = new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABQAGEAcABlAHIATABpAHMAdABJAEQA"), paperListID);
            return this._QuestionManage_dbAccess.LoadDataSet(fields, fromTables, where, parameters);
        }

        private CommandSpec BuildSpec(EntityRef entity)
        {
            CommandSpec spec = new CommandSpec();
            return spec;
        }

    }


}
