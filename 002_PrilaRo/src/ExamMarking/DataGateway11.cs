using System.Data;
using Models;

namespace ExamMarking
{
    /// <summary>
    /// The teach type business class under the name the TeachType page gives it: DataAccess.TeachTypeManager,
    /// with the members the page calls, which take its ItemQuery in place of the manager's RequestParts:
    /// TeachTypeID is the type's whole id (its upper type's id followed by two digits), LocalTeachTypeID
    /// those two digits, TeachTypeIDHide the id it had, UnionTeachTypeID the upper type, UnionUserID and
    /// UnionViewUserID the users who edit and who see the type, ParentCode the upper type whose lower
    /// types a move reorders.
    /// </summary>
    public class DataGateway11 : global::DataAccess.TeachTypeManager
    {
        public DataGateway11(string[] settings, UserContext userContext)
            : base(settings, userContext as global::Models2.ConfigurationRecord)
        {
        }

        public DataGateway11()
        {
        }

        /// <summary>Adds the type with its users.</summary>
        public string SaveRecord(ItemQuery teachType)
        {
            return this.Insert(ToRequest(teachType));
        }

        /// <summary>Changes the type whose id was TeachTypeIDHide, with its users.</summary>
        public string UpdateRecord(ItemQuery teachType)
        {
            return this.Update(ToRequest(teachType));
        }

        public string GetTableName(string teachTypeId)
        {
            return this.Delete(teachTypeId);
        }

        public void ChangeSortOrder(string teachTypeId, int step, ItemQuery condition)
        {
            this.ChangeSortOrder(teachTypeId, step, ToRequest(condition));
        }

        public string ExecuteQuery(ItemQuery condition)
        {
            return this.Count(ToRequest(condition));
        }

        public DataSet QueryDataSet(ItemQuery condition, int pageIndex, int pageSize)
        {
            return this.GetPage(ToRequest(condition), pageIndex, pageSize);
        }

        public ItemQuery LoadRequest(string teachTypeId)
        {
            global::Models2.RequestParts request = this.Load(teachTypeId);
            ItemQuery teachType = new ItemQuery();
            teachType.TeachTypeID = request.TypeId;
            teachType.LocalTeachTypeID = request.TypeId != null && request.TypeId.Length >= 2
                ? request.TypeId.Substring(request.TypeId.Length - 2) : request.TypeId;
            teachType.UnionTeachTypeID = request.ParentId;
            teachType.TeachTypeName = request.TypeName;
            teachType.SortNum = request.SortNum;
            teachType.UnionUserID = request.RemovedUserIds;
            teachType.UnionViewUserID = request.UserIds;
            return teachType;
        }

        /// <summary>The ids of the users who edit the type.</summary>
        public string ReadText(string teachTypeId)
        {
            return this.JoinUserIds(teachTypeId);
        }

        /// <summary>The ids of the users who see the type.</summary>
        public string ReadTextOrEmpty(string teachTypeId)
        {
            return this.GetUserIdList(teachTypeId);
        }

        /// <summary>Sets the users who edit the type.</summary>
        public string FindByKey(string teachTypeId, string userIds)
        {
            return this.FindValue(teachTypeId, userIds);
        }

        /// <summary>Sets the users who see the type.</summary>
        public string FindByKeyOrDefault(string teachTypeId, string userIds)
        {
            return this.FindValueByKey(teachTypeId, userIds);
        }

        private static global::Models2.RequestParts ToRequest(ItemQuery teachType)
        {
            global::Models2.RequestParts request = new global::Models2.RequestParts();
            request.TypeId = teachType.TeachTypeID;
            request.OriginalTypeId = teachType.TeachTypeIDHide;
            request.ParentId = teachType.UnionTeachTypeID;
            request.TypeName = teachType.TeachTypeName;
            request.SortNum = teachType.SortNum;
            request.RemovedUserIds = teachType.UnionUserID;
            request.UserIds = teachType.UnionViewUserID;
            request.ParentIdEquals = teachType.ParentCode;
            return request;
        }
    }
}
