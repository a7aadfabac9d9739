using System.Data;
using System.Data.SqlClient;
using Models2;

namespace DataAccess
{
    /// <summary>
    /// The question type repository under the name QuestionTypeService gives it: UserDataAccess.QueryRepository,
    /// with the members QuestionTypeService calls, which take its DetailRecord (TYPEID, or the id the service
    /// reads, is the type's id; OLDTYPEID the id it had; TYPEMEMO its memo).
    /// </summary>
    public class QuestionTypeRepository : global::UserDataAccess.QueryRepository
    {
        public string GetNextQuestionTypeId()
        {
            return this.RunScalarQuery();
        }

        /// <summary>Before adding.</summary>
        public string CheckQuestionTypeForSave(DetailRecord questionType)
        {
            return this.ValidateQuestionType(ToRequest(questionType));
        }

        /// <summary>Adds the type.</summary>
        public string InsertQuestionType(SqlConnection connection, DetailRecord questionType)
        {
            return this.SaveQuestionType(connection, ToRequest(questionType));
        }

        /// <summary>Before changing.</summary>
        public string CheckQuestionTypeForUpdate(DetailRecord questionType)
        {
            return this.CheckQuestionTypeUse(ToRequest(questionType));
        }

        /// <summary>Changes the type whose id was OLDTYPEID.</summary>
        public string UpdateQuestionType(SqlTransaction transaction, DetailRecord questionType)
        {
            return this.UpdateQuestionType(transaction, ToRequest(questionType));
        }

        public string ReassignQuestionType(SqlTransaction transaction, string questionTypeId, string value)
        {
            return this.UpdateQuestionRules(transaction, questionTypeId, value);
        }

        public string ShiftQuestionTypeSortOrder(SqlTransaction transaction, string questionTypeId, string value)
        {
            return this.UpdateQuestionStatus(transaction, questionTypeId, value);
        }

        public DetailRecord GetQuestionType(string questionTypeId)
        {
            DataRequest request = this.LoadQuestionType(questionTypeId);
            DetailRecord questionType = new DetailRecord();
            questionType.TYPEID = request.QuestionTypeID;
            questionType.OLDTYPEID = request.QuestionTypeID;
            questionType.TYPEMEMO = request.QuestionTypeMemo;
            return questionType;
        }

        public string CountQuestionTypes(string where, SqlParameter[] parameters)
        {
            return this.CountQuestions(where, parameters);
        }

        public DataSet LoadQuestionTypeDataSet(string fields, string tables, string where, SqlParameter[] parameters)
        {
            return this.FillQuestionDataSet(fields, tables, where, parameters);
        }

        public DataSet LoadQuestionTypeDataSet(string fields, string tables, string where, SqlParameter[] parameters,
            int pageIndex, int pageSize, string orderBy, App.Data.LevelState level)
        {
            return this.FillQuestionDataSet(fields, tables, where, parameters, pageIndex, pageSize, orderBy, (App.Data2.Level)level);
        }

        public DataSet LoadQuestionTypePage(string fields, string tables, string where, SqlParameter[] parameters,
            int pageIndex, int pageSize, string orderBy)
        {
            return this.FillQuestionDataSetPaged(fields, tables, where, parameters, pageIndex, pageSize, orderBy);
        }

        private static DataRequest ToRequest(DetailRecord questionType)
        {
            DataRequest request = new DataRequest();
            request.QuestionTypeID = questionType.TYPEID ?? questionType.x6150eabd6cb9af49;
            request.QuestionTypeIDHide = questionType.OLDTYPEID ?? questionType.xc1d14666580e00d1;
            request.QuestionTypeMemo = questionType.TYPEMEMO;
            return request;
        }
    }
}
