using System.Data;
using System.Data.SqlClient;
using System.Text;
using App.Data2;
using Models;
using UserDataAccess;
using SqlHelper = App.Data2.SqlHelper;

namespace ExamMarking
{
    public class AnswerStore
    {
        #region privateParam
        private string[] ExamAnswerDbArray;
        private UserContext dbObje;
        private ScoreContext _dbAeu = new ScoreContext();
        private readonly Level myEnumLogType = Level.High;
        public readonly int RetryCount = 0;
        #endregion

        #region publicFunc

        #region constructFunc
        public AnswerStore(string[] examAnswerDbArray)
        {
            this.ExamAnswerDbArray = examAnswerDbArray;
        }

        public AnswerStore(UserContext dbAObje)
        {
            this.dbObje = dbAObje;
        }
        public AnswerStore(string[] examAnswerDbArray, UserContext dbAObje)
        {
            this.ExamAnswerDbArray = examAnswerDbArray;
            this.dbObje = dbAObje;
        }

        public AnswerStore()
        {
        }
        #endregion

        public string GetNewId()
        {
            return _dbAeu.GetNewId();
        }

        public void ChangeSortOrder(string strAnswerLettr, int defaltOrNum, string strDimInfo)
        {
            if (myEnumLogType != Level.High)
            {
                QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAQQBuAHMAdwBlAHIAIABlAHUAYQA="), StringUtil.FromBase64Text("RQB4AGEAbQBVAHMAZQByAEEAbgBzAHcAZQByAEkARAA="), strAnswerLettr, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -defaltOrNum, strDimInfo);
                return;
            }
            QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAQQBuAHMAdwBlAHIAIABlAHUAYQA="), StringUtil.FromBase64Text("RQB4AGEAbQBVAHMAZQByAEEAbgBzAHcAZQByAEkARAA="), strAnswerLettr, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), defaltOrNum, strDimInfo);
        }

        public void ChangeSortOrder(string strAnswerLettr, int defaltOrNum, AnswerSheet answerSheet)
        {
            CommandSpec spec = BuildCommandSpec(answerSheet);
            if (myEnumLogType != Level.High)
            {
                QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAQQBuAHMAdwBlAHIAIABlAHUAYQA="), StringUtil.FromBase64Text("RQB4AGEAbQBVAHMAZQByAEEAbgBzAHcAZQByAEkARAA="), strAnswerLettr, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -defaltOrNum, spec.CommandText, spec.Parameters);
                return;
            }
            QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAQQBuAHMAdwBlAHIAIABlAHUAYQA="), StringUtil.FromBase64Text("RQB4AGEAbQBVAHMAZQByAEEAbgBzAHcAZQByAEkARAA="), strAnswerLettr, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), defaltOrNum, spec.CommandText, spec.Parameters);
        }

        public string SaveScore(AnswerSheet answerSheet)
        {
            return _dbAeu.Insert(answerSheet);
        }

        public string Delete(string strUserAnswerId)
        {
            return _dbAeu.Delete(strUserAnswerId);
        }

        public string DeleteOrSetState(string strUserAnswerIds, string strOrNum)
        {

            if (string.IsNullOrEmpty(strOrNum))
            {
                return string.Empty;
            }
            string[] userAnswerIds = strUserAnswerIds.Split(',');
            int arrayLength = userAnswerIds.Length;
            StringBuilder sbErrorMess;
            using (SqlConnection cn = SqlHelper.GetConnection())
            {

                sbErrorMess = new StringBuilder();
                cn.Open();
                SqlTransaction tran = cn.BeginTransaction();
                try
                {

                    for (int j = 0; j < arrayLength; j++)
                    {
                        string errorMess_;
                        if (strOrNum == StringUtil.FromBase64Text("OQA5AA=="))
                        {
                            errorMess_ = _dbAeu.Delete(tran, userAnswerIds[j]);
                            if (!string.IsNullOrEmpty(errorMess_))
                            {
                                tran.Rollback();
                                return errorMess_;
                            }
                            continue;
                        }

                        errorMess_ = _dbAeu.UpdateState(tran, userAnswerIds[j], strOrNum);
                        if (!string.IsNullOrEmpty(errorMess_))

                        {
                            sbErrorMess.AppendLine(StringUtil.FromBase64Text("cGVuYw==") + userAnswerIds[j] + ":" + errorMess_);
                            continue;
                        }

                    }

                    tran.Commit();
                }
                catch (System.Exception ex)
                {
                    tran.Rollback();
                    return ex.Message;
                }

                if (sbErrorMess.Length > 0)
                {
                    sbErrorMess.Insert(0, "");

                }

                return sbErrorMess.ToString();
            }
        }

        public AnswerSheet CreateRequest(string strXML)
        {
            return _dbAeu.Load(null, strXML);
        }

        public string Count(AnswerSheet answerSheet)
        {
            CommandSpec spec = BuildCommandSpec(answerSheet);
            return _dbAeu.Count(spec.CommandText, spec.Parameters);
        }

        public DataSet QueryDataSet(AnswerSheet answerSheet, int pageIndex, int pageSize)
        {
            CommandSpec spec = BuildCommandSpec(answerSheet);
            return _dbAeu.QueryDataSet(StringUtil.FromBase64Text("ZQB1AGEALgBFAHgAYQBtAFUAcwBlAHIAQQBuAHMAdwBlAHIASQBEAA=="), StringUtil.FromBase64Text("UwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAQQBuAHMAdwBlAHIAIABlAHUAYQA="), spec.CommandText, spec.Parameters, pageIndex, pageSize, StringUtil.FromBase64Text("RQB4AGEAbQBVAHMAZQByAEEAbgBzAHcAZQByAEkARAA="), this.myEnumLogType);
        }

        public DataSet QueryDataSet(AnswerSheet answerSheet, int pageIndex, int pageSize, string orderBy, Level level)
        {
            CommandSpec spec = BuildCommandSpec(answerSheet);
            return _dbAeu.QueryDataSet(StringUtil.FromBase64Text("ZQB1AGEALgBFAHgAYQBtAFUAcwBlAHIAQQBuAHMAdwBlAHIASQBEAA=="), StringUtil.FromBase64Text("UwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAQQBuAHMAdwBlAHIAIABlAHUAYQA="), spec.CommandText, spec.Parameters, pageIndex, pageSize, orderBy, level);
        }

        public DataSet QueryDataSet(AnswerSheet answerSheet)
        {
            CommandSpec spec = BuildCommandSpec(answerSheet);
            return _dbAeu.QueryDataSet(StringUtil.FromBase64Text("ZQB1AGEALgBFAHgAYQBtAFUAcwBlAHIAQQBuAHMAdwBlAHIASQBEAA=="), StringUtil.FromBase64Text("UwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAQQBuAHMAdwBlAHIAIABlAHUAYQA="), spec.CommandText, spec.Parameters);
        }

        public DataSet QueryByUser(string strUserAnswerId)
        {
            SqlParameter[] sqlParameterArray = new SqlParameter[1];
            sqlParameterArray[0] = new SqlParameter(StringUtil.FromBase64Text("QABFAHgAYQBtAFUAcwBlAHIAQQBuAHMAdwBlAHIASQBEAA=="), strUserAnswerId);
            return _dbAeu.QueryDataSet(StringUtil.FromBase64Text("ZQB1AGEALgBFAHgAYQBtAFUAcwBlAHIAQQBuAHMAdwBlAHIASQBEAA=="), StringUtil.FromBase64Text("UwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAQQBuAHMAdwBlAHIAIABlAHUAYQA="), StringUtil.FromBase64Text("ZQB1AGEALgBFAHgAYQBtAFUAcwBlAHIAQQBuAHMAdwBlAHIASQBEACAAPQBAAEUAeABhAG0AVQBzAGUAcgBBAG4AcwB3AGUAcgBJAEQA"), sqlParameterArray);
        }

        public DataSet QueryPaged(AnswerSheet answerSheet, int pageIndex, int pageSize, string orderBy)
        {
            CommandSpec spec = BuildCommandSpec(answerSheet);
            return _dbAeu.QueryPaged(StringUtil.FromBase64Text("ZQB1AGEALgBFAHgAYQBtAFUAcwBlAHIAQQBuAHMAdwBlAHIASQBEAA=="), StringUtil.FromBase64Text("UwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAQQBuAHMAdwBlAHIAIABlAHUAYQA="), spec.CommandText, spec.Parameters, pageIndex, pageSize, orderBy);
        }
        #endregion

        #region privateFunc

        private CommandSpec BuildCommandSpec(AnswerSheet answerSheet)
        {
            CommandSpec spec = new CommandSpec();
            return spec;
        }
        #endregion


    }

}
