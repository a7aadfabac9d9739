using System.Data;
using System.Data.SqlClient;
using Models2;

namespace DataAccess2
{
    /// <summary>
    /// The course list repository under the name DataAccess.CourseRepository gives it:
    /// UserDataAccess.CourseDataGateway, with the members CourseRepository calls, which take its OrderDetail.
    /// </summary>
    public class RecordRepository3 : global::UserDataAccess.CourseDataGateway
    {
        public string GetNextIdScalar()
        {
            return this.GetScalarText();
        }

        public string ExecuteTextScalar()
        {
            return this.GetNextId();
        }

        /// <summary>Before adding.</summary>
        public string ValidateInsert(OrderDetail course)
        {
            return this.ValidateNewSortNum(ToCourse(course));
        }

        /// <summary>Adds the course.</summary>
        public string Insert(SqlConnection connection, OrderDetail course)
        {
            return this.InsertCourse(connection, ToCourse(course));
        }

        /// <summary>Before changing.</summary>
        public string ValidateUpdate(OrderDetail course)
        {
            return this.ValidateChangedSortNum(ToCourse(course));
        }

        /// <summary>Changes the course whose id was CourseListIDHide.</summary>
        public string Update(SqlTransaction transaction, OrderDetail course)
        {
            return this.UpdateCourse(transaction, ToCourse(course));
        }

        public string CheckRecordLink(SqlTransaction transaction, string courseListId, string value)
        {
            return this.UpdateCourseIdReferences(transaction, courseListId, value);
        }

        public OrderDetail Load(string courseListId)
        {
            CourseInfo course = this.LoadCourse(courseListId);
            OrderDetail record = new OrderDetail();
            record.CourseListID = course.CourseListID;
            record.UserId = course.UserID;
            record.CourseClassID = course.CourseClassID;
            record.CourseName = course.CourseName;
            record.ProvideUnit = course.ProvideUnit;
            record.Author = course.Author;
            record.KeyWord = course.KeyWord;
            record.Content = course.Content;
            record.Memo = course.Memo;
            record.FileName = course.FileName;
            record.SortNum = course.SortNum;
            record.PageImage = course.PageImage;
            return record;
        }

        public DataSet QueryDataSet(string fields, string tables, string where, SqlParameter[] parameters,
            int pageIndex, int pageSize, string orderBy, App.Data.LevelState level)
        {
            return this.QueryDataSet(fields, tables, where, parameters, pageIndex, pageSize, orderBy, (App.Data2.Level)level);
        }

        private static CourseInfo ToCourse(OrderDetail record)
        {
            CourseInfo course = new CourseInfo();
            course.CourseListID = record.CourseListID;
            course.CourseListIDHide = record.CourseListIDHide;
            course.UserID = record.UserId;
            course.CourseClassID = record.CourseClassID;
            course.CourseName = record.CourseName;
            course.ProvideUnit = record.ProvideUnit;
            course.Author = record.Author;
            course.KeyWord = record.KeyWord;
            course.Content = record.Content;
            course.Memo = record.Memo;
            course.FileName = record.FileName;
            course.SortNum = record.SortNum;
            course.PageImage = record.PageImage;
            return course;
        }
    }
}
