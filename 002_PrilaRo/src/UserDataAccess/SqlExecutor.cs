using System;
using System.Data;
using System.Data.SqlClient;
using App.Data2;

namespace UserDataAccess
{
    /// <summary>
    /// The rights groups that ExamMarking.DataGateway8 keeps (the table its own queries name, keyed by GroupID)
    /// with their two lists: the users in a group (SNRel_UserInGroup, as DataRepository2 keeps it) and the
    /// modules of a group (SNRel_ModuleGroup, named as the page's UnionModuleGroup list). No repository of
    /// them stands in the code, so this one works on them by DataAccess2.TableAccess like its neighbours.
    /// GroupID is a group's id, OriginalID the id it had.
    /// </summary>
    public class SqlExecutor : global::DataAccess2.TableAccess
    {
        private const string UserTable = "SNRel_UserInGroup";
        private const string ModuleTable = "SNRel_ModuleGroup";

        private static readonly string[] Columns = new string[] {
            "GroupID", "GroupName", "UnitCode", "StateID", "Memo", "GroupType", "SortNum" };

        public SqlExecutor()
            : base(TableOf(StringUtil.FromBase64Text("UwBOAFMAXwBHAHIAbwB1AHAAIABnAHAA")), "GroupID")
        {
        }

        /// <summary>The next sort number.</summary>
        public string GetNextSortNumber()
        {
            return this.NextValue(null, "SortNum");
        }

        /// <summary>The next group id.</summary>
        public string NewGroupID()
        {
            return this.NextValue(null, this.KeyColumn);
        }

        /// <summary>Before adding: the id must be free.</summary>
        public string ValidateInsert(Models.DataRecord record)
        {
            return this.CheckUnique(this.KeyColumn, record.GroupID, null, "编号已存在。");
        }

        /// <summary>Adds the group; its id when it is added, else the message.</summary>
        public string Insert(SqlTransaction transaction, Models.DataRecord record)
        {
            string result = this.Insert(null, transaction, Columns, Values(record));
            return PasswordHasher.IsNumber(result) ? record.GroupID : result;
        }

        /// <summary>Before changing: the new id must be free unless it is the group's own.</summary>
        public string ValidateUpdate(Models.DataRecord record)
        {
            return this.CheckUnique(this.KeyColumn, record.GroupID, record.OriginalID, "编号已存在。");
        }

        /// <summary>Changes the group whose id was OriginalID.</summary>
        public string Update(SqlTransaction transaction, Models.DataRecord record)
        {
            return this.Update(null, transaction, Columns, Values(record), record.OriginalID);
        }

        /// <summary>The users of the group with id oldId become userIds under groupId.</summary>
        public string ReplaceUsers(SqlTransaction transaction, string groupId, string userIds, string oldId)
        {
            return ReplaceRelation(transaction, UserTable, "GroupID", "UserID", groupId, userIds, oldId);
        }

        /// <summary>The modules of the group with id oldId become moduleIds under groupId.</summary>
        public string ReplaceModules(SqlTransaction transaction, string groupId, string moduleIds, string oldId)
        {
            return ReplaceRelation(transaction, ModuleTable, "GroupID", "ModuleID", groupId, moduleIds, oldId);
        }

        public string ReplaceUsers(string groupId, string userIds)
        {
            return ReplaceRelationInTransaction(UserTable, "GroupID", "UserID", groupId, userIds);
        }

        public string ReplaceModules(string groupId, string moduleIds)
        {
            return ReplaceRelationInTransaction(ModuleTable, "GroupID", "ModuleID", groupId, moduleIds);
        }

        /// <summary>After a group's id changed: its users keep the new id.</summary>
        public string ChangeId(SqlTransaction transaction, string groupId, string oldId)
        {
            return this.ChangeValue(transaction, "SNS_User", "GroupID", groupId, oldId);
        }

        /// <summary>Deletes the group.</summary>
        public string Delete(string groupId)
        {
            return this.DeleteInTransaction(groupId);
        }

        /// <summary>Adds the change to the group's state flags.</summary>
        public string UpdateState(SqlTransaction transaction, string groupId, string state)
        {
            return this.ChangeState(transaction, groupId, state);
        }

        /// <summary>The group; its values stay null when there is none.</summary>
        public Models.DataRecord Load(string groupId)
        {
            return this.Load(null, groupId);
        }

        public Models.DataRecord Load(SqlTransaction transaction, string groupId)
        {
            Models.DataRecord record = new Models.DataRecord();
            Fill(record, this.LoadRow(transaction, groupId));
            return record;
        }

        /// <summary>The count of groups the condition selects.</summary>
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

        /// <summary>The ids of the group's users, comma separated.</summary>
        public string GetUserIds(string groupId)
        {
            return RelationIds(UserTable, "GroupID", "UserID", groupId);
        }

        /// <summary>The ids of the group's modules, comma separated.</summary>
        public string GetModuleIds(string groupId)
        {
            return RelationIds(ModuleTable, "GroupID", "ModuleID", groupId);
        }

        private static string[] Values(Models.DataRecord record)
        {
            return new string[] { record.GroupID, record.GroupName, record.UnitCode, record.StateID, record.Memo, record.GroupType, record.SortNum };
        }
    }
}
