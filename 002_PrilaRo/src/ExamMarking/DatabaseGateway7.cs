using System.Data;
using Models;

namespace ExamMarking
{
    /// <summary>
    /// The question type business class under the name the QuestionType page gives it:
    /// DataAccess.QuestionTypeService, with the members the page calls, which take its DataRequest
    /// (strQuestionTypeID, strQuestionTypeMemo, and strQuestionTypeIDHide the id it had) in place of the
    /// service's DetailRecord.
    /// </summary>
    public class DatabaseGateway7 : global::DataAccess.QuestionTypeService
    {
        public DatabaseGateway7(string[] settings, UserContext userContext)
            : base(settings, userContext as global::Models2.ConfigurationRecord)
        {
        }

        public DatabaseGateway7()
        {
        }

        /// <summary>Adds the question type, or changes it when it has the id it had (strQuestionTypeIDHide).</summary>
        public string InsertOrUpdateItem(DataRequest request)
        {
            return this.InsertOrUpdateItem(ToRecord(request));
        }

        /// <summary>Changes the question type whose id was strQuestionTypeIDHide.</summary>
        public string RunInTransaction(DataRequest request)
        {
            return this.Update(ToRecord(request));
        }

        public string ExecuteScalar(DataRequest request)
        {
            return this.Count(ToRecord(request));
        }

        public DataSet FetchDataSet(DataRequest request, int pageIndex, int pageSize)
        {
            return this.GetPage(ToRecord(request), pageIndex, pageSize);
        }

        public DataRequest BuildRequest(string questionTypeId)
        {
            global::Models2.DetailRecord record = this.Load(questionTypeId);
            DataRequest request = new DataRequest();
            request.strQuestionTypeID = record.TYPEID;
            request.strQuestionTypeIDHide = record.OLDTYPEID;
            request.strQuestionTypeMemo = record.TYPEMEMO;
            return request;
        }

        public void ChangeSortOrder(string questionTypeId, int step, DataRequest condition)
        {
            this.ChangeSortOrder(questionTypeId, step, ToRecord(condition));
        }

        private static global::Models2.DetailRecord ToRecord(DataRequest request)
        {
            global::Models2.DetailRecord record = new global::Models2.DetailRecord();
            record.TYPEID = request.strQuestionTypeID;
            record.OLDTYPEID = request.strQuestionTypeIDHide;
            record.TYPEMEMO = request.strQuestionTypeMemo;
            record.x6150eabd6cb9af49 = request.strQuestionTypeID;
            record.xc1d14666580e00d1 = request.strQuestionTypeIDHide;
            return record;
        }
    }
}
