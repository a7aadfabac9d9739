using System;
using System.Data;
using System.Data.SqlClient;
using Models2;

namespace DataAccess2
{
    /// <summary>
    /// The teach types (SND_TeachType, keyed by TeachTypeID; SND_TeachTypeID holds the upper type) and their
    /// two user lists: the users who edit a type (SNRel_TeachTypeEditUser) and those who see it
    /// (SNRel_TeachTypeViewUser). A type's id is its upper type's id followed by two digits. Used by
    /// DataAccess.TeachTypeManager and LookupService.
    /// </summary>
    public class RecordDataAccess : TableAccess
    {
        private const string EditUserTable = "SNRel_TeachTypeEditUser";
        private const string ViewUserTable = "SNRel_TeachTypeViewUser";

        private static readonly string[] Columns = new string[] {
            "TeachTypeID", "TeachTypeName", "SND_TeachTypeID", "SortNum", "EditTime" };

        public RecordDataAccess()
            : base("SND_TeachType", "TeachTypeID")
        {
        }

        public string GetNextTypeId()
        {
            return this.NextValue(null, "TeachTypeID");
        }

        public string GetNextSortNum()
        {
            return this.NextValue(null, "SortNum");
        }

        /// <summary>
        /// The next free id under parentId (its id followed by two digits; a parentId that is no type's id
        /// gives a top type); the message when the 99 ids are taken.
        /// </summary>
        public string GenerateNextCode(SqlTransaction transaction, string parentId)
        {
            SqlParameter[] parameters = new SqlParameter[] { Parameter("@ParentID", parentId) };
            string prefix = this.Count(transaction, "TeachTypeID=@ParentID", parameters) == "0" ? "" : parentId;
            string last = Scalar(transaction, "select max(TeachTypeID) from SND_TeachType where SND_TeachTypeID=@ParentID",
                Parameter("@ParentID", parentId));
            int number = string.IsNullOrEmpty(last) || last.Length < 2 ? 1 : int.Parse(last.Substring(last.Length - 2)) + 1;
            if (number > 99)
                return "下级分类的编号已用完。";
            return prefix + number.ToString("00");
        }

        public string Insert(SqlTransaction transaction, RequestParts teachType)
        {
            return this.Insert(null, transaction, Columns, Values(teachType));
        }

        /// <summary>Changes the type whose id was OriginalTypeId.</summary>
        public string Update(SqlTransaction transaction, RequestParts teachType)
        {
            return this.Update(null, transaction, Columns, Values(teachType), teachType.OriginalTypeId);
        }

        /// <summary>Before adding: the id must be free.</summary>
        public string ValidateInsert(RequestParts teachType)
        {
            return this.CheckUnique("TeachTypeID", teachType.TypeId, null, "分类编号已存在。");
        }

        /// <summary>Before changing: the new id must be free unless it is the type's own.</summary>
        public string ValidateUpdate(RequestParts teachType)
        {
            return this.CheckUnique("TeachTypeID", teachType.TypeId, teachType.OriginalTypeId, "分类编号已存在。");
        }

        /// <summary>After a type's id changed: its lower types and its user lists follow.</summary>
        public string ChangeId(SqlTransaction transaction, string typeId, string originalTypeId)
        {
            this.ChangeValue(transaction, "SND_TeachType", "SND_TeachTypeID", typeId, originalTypeId);
            this.ChangeValue(transaction, EditUserTable, "TeachTypeID", typeId, originalTypeId);
            return this.ChangeValue(transaction, ViewUserTable, "TeachTypeID", typeId, originalTypeId);
        }

        /// <summary>Deletes the type, with its user lists, when it has no lower type.</summary>
        public string Delete(string typeId)
        {
            if (this.Count(null, "SND_TeachTypeID=@TypeID", new SqlParameter[] { Parameter("@TypeID", typeId) }) != "0")
                return "该分类下还有下级分类，不能删除。";
            SqlConnection connection = App.Data.SqlHelper.CreateConnection();
            SqlTransaction transaction = null;
            try
            {
                connection.Open();
                transaction = connection.BeginTransaction();
                ReplaceRelation(transaction, EditUserTable, "TeachTypeID", "UserID", typeId, null, typeId);
                ReplaceRelation(transaction, ViewUserTable, "TeachTypeID", "UserID", typeId, null, typeId);
                this.Delete(transaction, typeId);
                transaction.Commit();
                return "";
            }
            catch (Exception ex)
            {
                if (transaction != null)
                    transaction.Rollback();
                return ex.Message;
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>Replaces the users who edit the type (those of oldTypeId) by userIds.</summary>
        public string ReplaceEditUsers(SqlTransaction transaction, string typeId, string userIds, string oldTypeId)
        {
            return ReplaceRelation(transaction, EditUserTable, "TeachTypeID", "UserID", typeId, userIds, oldTypeId);
        }

        public string ReplaceEditUsers(string typeId, string userIds)
        {
            return ReplaceRelationInTransaction(EditUserTable, "TeachTypeID", "UserID", typeId, userIds);
        }

        /// <summary>Replaces the users who see the type (those of oldTypeId) by userIds.</summary>
        public string ReplaceViewUsers(SqlTransaction transaction, string typeId, string userIds, string oldTypeId)
        {
            return ReplaceRelation(transaction, ViewUserTable, "TeachTypeID", "UserID", typeId, userIds, oldTypeId);
        }

        public string ReplaceViewUsers(string typeId, string userIds)
        {
            return ReplaceRelationInTransaction(ViewUserTable, "TeachTypeID", "UserID", typeId, userIds);
        }

        /// <summary>The comma separated ids of the users who edit the type.</summary>
        public string JoinUserIds(string typeId)
        {
            return RelationIds(EditUserTable, "TeachTypeID", "UserID", typeId);
        }

        /// <summary>The comma separated ids of the users who see the type.</summary>
        public string GetUserIdList(string typeId)
        {
            return RelationIds(ViewUserTable, "TeachTypeID", "UserID", typeId);
        }

        /// <summary>The type; its values stay null when there is none.</summary>
        public RequestParts GetById(string typeId)
        {
            DataRow row = this.LoadRow(null, typeId);
            RequestParts teachType = new RequestParts();
            if (row == null)
                return teachType;
            teachType.TypeId = Text(row, "TeachTypeID");
            teachType.OriginalTypeId = teachType.TypeId;
            teachType.TypeName = Text(row, "TeachTypeName");
            teachType.ParentId = Text(row, "SND_TeachTypeID");
            teachType.SortNum = Text(row, "SortNum");
            teachType.EditTime = Text(row, "EditTime");
            teachType.RemovedUserIds = JoinUserIds(typeId);
            teachType.UserIds = GetUserIdList(typeId);
            return teachType;
        }

        public string CountRecords(string where, SqlParameter[] parameters)
        {
            return this.Count(null, where, parameters);
        }

        public DataSet QueryDataSet(string fields, string tables, string where, SqlParameter[] parameters)
        {
            return Select(null, fields, tables, where, parameters);
        }

        public DataSet QueryDataSet(string fields, string tables, string where, SqlParameter[] parameters,
            int pageIndex, int pageSize, string orderBy, App.Data.LevelState level)
        {
            return SelectPage(fields, tables, where, parameters, pageIndex, pageSize, orderBy, level);
        }

        public DataSet QueryPagedDataSet(string fields, string tables, string where, SqlParameter[] parameters,
            int pageIndex, int pageSize, string orderBy)
        {
            return SelectPage(fields, tables, where, parameters, pageIndex, pageSize, orderBy);
        }

        private static string[] Values(RequestParts teachType)
        {
            return new string[] { teachType.TypeId, teachType.TypeName, teachType.ParentId, teachType.SortNum, teachType.EditTime };
        }
    }
}
