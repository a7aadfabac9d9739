using System.Data;
using System.Data.SqlClient;
using App.Data2;

namespace UserDataAccess
{
    /// <summary>
    /// The course classes under the names ExamMarking.CourseClassService calls: DataAccess2.CourseClassRepository,
    /// taking its CourseClassDto. The service keeps the class id in ClassId, the upper class in ParentId,
    /// the sort number in RegCode, the editing users in IdOrder, the viewing users in ClassName and the id
    /// the class had in OldParentId.
    /// </summary>
    public class CourseClassRepository : global::DataAccess2.CourseClassRepository
    {
        public string GetConnectionString()
        {
            return base.ExecuteDefaultScalar();
        }

        /// <summary>Before adding.</summary>
        public string ValidateInsert(Models.CourseClassDto dto)
        {
            return base.ValidateInsert(ToBundle(dto));
        }

        /// <summary>The next sort number.</summary>
        public string GetNextClassSortNumber()
        {
            return base.GetNextSortNumber();
        }

        /// <summary>Adds the class within the transaction.</summary>
        public string Insert(SqlTransaction transaction, Models.CourseClassDto dto)
        {
            return base.Insert(transaction, ToBundle(dto));
        }

        /// <summary>Before changing.</summary>
        public string ValidateUpdate(Models.CourseClassDto dto)
        {
            return base.ValidateUpdate(ToBundle(dto));
        }

        /// <summary>Changes the class whose id was OldParentId.</summary>
        public string Update(SqlTransaction transaction, Models.CourseClassDto dto)
        {
            return base.Update(transaction, ToBundle(dto));
        }

        /// <summary>Replaces the editing users of clearId by userIds, given to courseClassId.</summary>
        public string ReplaceEditors(SqlTransaction transaction, string courseClassId, string userIds, string clearId)
        {
            return base.SaveUserCourseClassRelations(transaction, courseClassId, userIds, clearId);
        }

        public string ReplaceEditors(string courseClassId, string userIds)
        {
            return base.SaveUserCourseClassRelations(courseClassId, userIds);
        }

        /// <summary>Replaces the viewing users of clearId by userIds, given to courseClassId.</summary>
        public string ReplaceViewers(SqlTransaction transaction, string courseClassId, string userIds, string clearId)
        {
            return base.SaveViewCourseClassRelations(transaction, courseClassId, userIds, clearId);
        }

        public string ReplaceViewers(string courseClassId, string userIds)
        {
            return base.SaveViewCourseClassRelations(courseClassId, userIds);
        }

        public string UpdateState(SqlTransaction transaction, string courseClassId, string stateValue)
        {
            return base.SetCourseClassState(transaction, courseClassId, stateValue);
        }

        /// <summary>The class, in both the page's and the service's names; CourseClassSId is the id's last two digits, the part the edit form shows.</summary>
        public Models.CourseClassDto Load(string courseClassId)
        {
            Models2.SegmentBundle bundle = base.GetCourseClass(courseClassId);
            Models.CourseClassDto dto = new Models.CourseClassDto();
            dto.ClassId = bundle.CourseClassId;
            dto.CourseClassID = bundle.CourseClassId;
            dto.CourseClassSId = bundle.CourseClassId != null && bundle.CourseClassId.Length >= 2
                ? bundle.CourseClassId.Substring(bundle.CourseClassId.Length - 2) : bundle.CourseClassId;
            dto.CourseClassName = bundle.CourseClassName;
            dto.ParentId = bundle.SndCourseClassId;
            dto.ParentCourseClassID = bundle.SndCourseClassId;
            dto.RegCode = bundle.SortNum;
            dto.SortNum = bundle.SortNum;
            dto.EditTime = bundle.EditTime;
            return dto;
        }

        /// <summary>The count of classes that match the condition.</summary>
        public string Count(string where, SqlParameter[] parameters)
        {
            return base.CountCourseClasses(where, parameters);
        }

        public DataSet QueryCourseClasses(string fields, string tables, string where, SqlParameter[] parameters, int pageSize, int pageIndex, string orderBy, Level level)
        {
            return base.LoadCourseClassDataSet(fields, tables, where, parameters, pageSize, pageIndex, orderBy, (App.Data.LevelState)level);
        }

        public new DataSet QueryCourseClasses(string fields, string tables, string where, SqlParameter[] parameters)
        {
            return base.LoadCourseClassDataSet(fields, tables, where, parameters);
        }

        public DataSet QueryCourseClassesByFilter(string fields, string tables, string where, SqlParameter[] parameters, int pageSize, int pageIndex, string orderBy)
        {
            return base.LoadPagedDataSet(fields, tables, where, parameters, pageSize, pageIndex, orderBy);
        }

        /// <summary>The editing users.</summary>
        public string GetEditorIds(string courseClassId)
        {
            return base.GetUserIdsByCourseClass(courseClassId);
        }

        /// <summary>The viewing users.</summary>
        public string GetViewerIds(string courseClassId)
        {
            return base.GetViewUserIdsByCourseClass(courseClassId);
        }

        private static Models2.SegmentBundle ToBundle(Models.CourseClassDto dto)
        {
            Models2.SegmentBundle bundle = new Models2.SegmentBundle();
            bundle.CourseClassId = dto.ClassId;
            bundle.CourseClassName = dto.CourseClassName;
            bundle.SndCourseClassId = dto.ParentId;
            bundle.SortNum = dto.RegCode;
            bundle.EditTime = dto.EditTime;
            bundle.CourseClassIdHide = dto.OldParentId;
            return bundle;
        }
    }
}
