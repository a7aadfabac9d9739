/*
 * Reads and updates exam-taker records for the logged-in user and runs the start, submit and
 * scoring steps of an exam. Basic lookups and paged listings go through the ExamUserStore in
 * m_data, while counts and the tested-count update run their own parameterized commands through
 * SqlHelper. StartExam checks ownership, the paper's open period and the attempt limit, increments
 * the tested count, then debits the exam fee inside a transaction. SubmitExam and CalculateResult
 * both turn right/total counts into a whole-number percent and map it to a standard through
 * CheckPassPercent. Only SubmitExam then writes the record and charges credit. Both SubmitExam and
 * StartExam read m_config for the current user, so the instance must be built with a
 * ConfigurationRecord.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;

using App.Data;
using DataAccess2;
using Models2;

namespace DataAccess
{
    /// <summary>
    /// 人员考试情况
    /// </summary>
    public class DatabaseGateway4
    {

        #region 私有变量

        /// <summary>
        /// Only the array-taking constructors set this; StartExam hands it to the money repository
        /// as its Options.
        /// </summary>
        private string[] userInfoArray; //登录用户信息

        /// <summary>
        /// Supplies the current UserID, UserName, LoginIP and BankTypeID; it is set only by the
        /// constructors that take a config, and stays null otherwise.
        /// </summary>
        private ConfigurationRecord m_config;
        private ExamUserStore m_data = new ExamUserStore();
        private readonly LevelState m_type = LevelState.Standard;

        public readonly int RetryCount = 0;

        #endregion

        #region 构造方法

        /// <summary>
        /// Leaves m_config unset and keeps the field initializers for m_data and m_type, so the
        /// exam methods that read m_config need one of the other constructors.
        /// </summary>
        public DatabaseGateway4(string[] userInfoArray)
        {
            this.userInfoArray = userInfoArray;
        }


        public DatabaseGateway4(ConfigurationRecord config)
        {
            m_data = new ExamUserStore();
            m_type = LevelState.Standard;
            RetryCount = 0;

            m_config = config;
        }

        public DatabaseGateway4(string[] userInfoArray, ConfigurationRecord config)
        {
            m_data = new ExamUserStore();
            m_type = LevelState.Standard;
            RetryCount = 0;

            this.userInfoArray = userInfoArray;
            m_config = config;
        }

        public DatabaseGateway4()
        {
            m_data = new ExamUserStore();
            RetryCount = 0;
            m_type = LevelState.Standard;
        }

        #endregion

        #region 基本方法

        public string GetNextId()
        {
            return m_data.RunTextScalar();
        }

        /// <summary>
        /// Loads one exam-user record by its id through the store; SubmitExam and StartExam use the
        /// same call to fetch the stored record they validate against.
        /// </summary>
        public ItemDetailRecord GetModel(string id)
        {
            return m_data.LoadUser(id);
        }

        /// <summary>
        /// Counts records using the Where text and parameters from BuildCondition, passing them
        /// unchanged to the store.
        /// </summary>
        public string GetCount(ItemDetailRecord model)
        {
            SqlCommandContext context = BuildCondition(model);
            return m_data.CountRecords(context.Where, context.Parameters);
        }

        /// <summary>
        /// Returns a new SqlCommandContext; the model argument is not read here.
        /// </summary>
        private SqlCommandContext BuildCondition(ItemDetailRecord model)
        {
            SqlCommandContext context = new SqlCommandContext();
            return context;
        }

        #endregion

        #region 增加测试人数、获取题库数量

        /// <summary>
        /// 获取题库信息
        /// </summary>
        /// <param name="userId">用户ID</param>
        /// <param name="bankTypeid">题库类型ID</param>
        /// <returns>题库条数</returns>
        public int Get_UserExamDetailCount(string userId, string bankTypeid)
        {
            // The decoded query is run as a scalar with @-style parameters bound below, so userId
            // and bankTypeid never enter the SQL text.
            string sql = TextCodec.Decode("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAIABTAE4AUABfAFQAeQBwAGUAZABFAHgAYQBtAFUAcwBlAHIAIAB0AGUAdQAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4AUABfAFQAeQBwAGUAZABCAGEAbgBrACAAdABiACAAbwBuACAAdABlAHUALgBUAHkAcABlAGQAUABhAHAAZQByAEkARAA9AHQAYgAuAFQAeQBwAGUAZABCAGEAbgBrAEkARAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4AUABfAFQAeQBwAGUAZABQAGEAcABlAHIAIAB0AHAAIABvAG4AIAB0AGIALgBUAHkAcABlAGQAQgBhAG4AawBJAEQAPQB0AHAALgBUAHkAcABlAGQAQgBhAG4AawBJAEQAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAFMAXwBVAHMAZQByACAAdQBzACAAbwBuACAAdQBzAC4AVQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACAAbABlAGYAdAAgAGoAbwBpAG4AIABTAE4AUABfAFQAeQBwAGUAZABTAHQAYQBuAGQAYQByAGQAIAB0AHMAIABvAG4AIAB0AGUAdQAuAFQAeQBwAGUAZABTAHQAYQBuAGQAYQByAGQASQBEAD0AdABzAC4AVAB5AHAAZQBkAFMAdABhAG4AZABhAHIAZABJAEQAIAAgAHcAaABlAHIAZQAgAHQAZQB1AC4AVQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACAAYQBuAGQAIAB0AGUAdQAuAGIAYQBuAGsAdAB5AHAAZQBpAGQAPQBAAEIAYQBuAGsAVAB5AHAAZQBJAEQA");
            string connectionString = SqlHelper.GetConnectionString();

            SqlParameter[] parms = new SqlParameter[2];
            parms[0] = new SqlParameter(TextCodec.Decode("QABVAHMAZQByAEkARAA="), userId);
            parms[1] = new SqlParameter(TextCodec.Decode("QABCAGEAbgBrAFQAeQBwAGUASQBEAA=="), bankTypeid);

            // The scalar is converted to text and then parsed, so a result that is not a whole
            // number makes int.Parse throw a FormatException.
            string count = SqlHelper.ExecuteScalar(connectionString, CommandType.Text, sql, parms).ToString();
            return int.Parse(count);
        }

        /// <summary>
        /// 获取人员试卷信息 分页
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="bankTypeid"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public DataSet Get_UserExamDetail(string userId, string bankTypeid, int pageIndex, int pageSize)
        {
            // The decoded column list, table/join text and sort key are passed to the store's
            // paged loader; the user and bank-type filters reach it only through the two bound
            // parameters.
            string fields = TextCodec.Decode("dABlAHUALgBUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByAEkARAAsAHUAcwAuAFUAcwBlAHIATgBhAG0AZQAsAHUAcwAuAFUAcwBlAHIAQwBvAGQAZQAsAEwARQBGAFQAKAB0AGIALgBjAG8AbgB0AGUAbgB0ACwAMQA2ACkAYwBvAG4AdABlAG4AdAAsAGkAcwBuAHUAbABsACgAdABlAHUALgBUAGUAcwB0AGUAZABDAG8AdQBuAHQALAAwACkALAB0AGUAdQAuAEUAeABhAG0AUwB0AGEAcgB0AFQAaQBtAGUALAB0AHAALgBQAGUAcgBpAG8AZABFAG4AZAAsAHQAcAAuAFAAZQByAGkAbwBkAFMAdABhAHIAdAAsAHQAcAAuAEEAbABsAG8AdwBFAHgAYQBtAEMAbwB1AG4AdAAsAHQAZQB1AC4AVABlAHMAdABlAGQAQwBvAHUAbgB0ACwAdABzAC4AVAB5AHAAZQBkAFMAdABhAG4AZABhAHIAZAAsAHQAZQB1AC4AVAB5AHAAZQBkAFMAdABhAG4AZABhAHIAZABJAEQALABkAGoALgBKAG8AYgBOAGEAbQBlACwAYwBhAG4AVABlAHMAdAA9AGMAYQBzAGUAIAB3AGgAZQBuACAAdABlAHUALgBUAHkAcABlAGQAUwB0AGEAbgBkAGEAcgBkAEkARAA+ADAAIAB0AGgAZQBuACAAMAAgAHcAaABlAG4AIAB0AGUAdQAuAFQAZQBzAHQAZQBkAEMAbwB1AG4AdAA+AD0AdABwAC4AQQBsAGwAbwB3AEUAeABhAG0AQwBvAHUAbgB0ACAAdABoAGUAbgAgADAAIAB3AGgAZQBuACAARwBFAFQARABBAFQARQAoACkAbgBvAHQAIABiAGUAdAB3AGUAZQBuACAAUABlAHIAaQBvAGQAUwB0AGEAcgB0ACAAYQBuAGQAIABQAGUAcgBpAG8AZABFAG4AZAAgAHQAaABlAG4AIAAxACAAZQBsAHMAZQAgADIAIABlAG4AZAA=");
            string tables = TextCodec.Decode("UwBOAFAAXwBUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByACAAdABlAHUAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAFAAXwBUAHkAcABlAGQAUABhAHAAZQByACAAdABwACAAbwBuACAAdABlAHUALgBUAHkAcABlAGQAUABhAHAAZQByAEkARAA9AHQAcAAuAFQAeQBwAGUAZABQAGEAcABlAHIASQBEACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBQAF8AVAB5AHAAZQBkAEIAYQBuAGsAIAB0AGIAIABvAG4AIAB0AHAALgBUAHkAcABlAGQAQgBhAG4AawBJAEQAPQB0AGIALgBUAHkAcABlAGQAQgBhAG4AawBJAEQAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAFMAXwBVAHMAZQByACAAdQBzACAAbwBuACAAdQBzAC4AVQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACAAbABlAGYAdAAgAGoAbwBpAG4AIABTAE4AUABfAFQAeQBwAGUAZABTAHQAYQBuAGQAYQByAGQAIAB0AHMAIABvAG4AIAB0AGUAdQAuAFQAeQBwAGUAZABTAHQAYQBuAGQAYQByAGQASQBEAD0AdABzAC4AVAB5AHAAZQBkAFMAdABhAG4AZABhAHIAZABJAEQAIABsAGUAZgB0ACAAagBvAGkAbgAgAHMAbgBkAF8AagBvAGIAIABkAGoAIABvAG4AIAB0AGUAdQAuAGoAbwBiAEkARAA9AGQAagAuAGoAbwBiAGkAZAAgAHcAaABlAHIAZQAgAHQAZQB1AC4AVQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACAAYQBuAGQAIAAoAHQAZQB1AC4AYgBhAG4AawB0AHkAcABlAGkAZAAgACYAIABAAEIAYQBuAGsAVAB5AHAAZQBJAEQAKQA9AEAAQgBhAG4AawBUAHkAcABlAEkARAA=");

            SqlParameter[] parms = new SqlParameter[2];
            parms[0] = new SqlParameter(TextCodec.Decode("QABVAHMAZQByAEkARAA="), userId);
            parms[1] = new SqlParameter(TextCodec.Decode("QABCAGEAbgBrAFQAeQBwAGUASQBEAA=="), bankTypeid);

            // The where argument is null, so any filtering must come from the table text plus
            // parms; pageIndex and pageSize are forwarded unchanged.
            return m_data.LoadDataSetPaged(fields, tables, null, parms, pageIndex, pageSize, TextCodec.Decode("YwBhAG4AVABlAHMAdAAgAGQAZQBzAGMA"));
        }

        #endregion

        #region 考试

        /// <summary>
        /// 交卷 计算成绩并扣费
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public string SubmitExam(ItemDetailRecord model)
        {
            // The total question count comes from the stored record, while right count and score
            // come from the submitted model.
            ItemDetailRecord examUser = m_data.LoadUser(model.TypedExamUserID);
            // All three parses run before the ownership check, so non-numeric input throws even
            // for another user's record.
            int totalCount = int.Parse(examUser.TotalCount);
            int rightCount = int.Parse(model.RightCount);
            int score = int.Parse(model.Score);

            if (examUser.UserID != m_config.UserID)
            {
                return TextCodec.Decode("");
            }

            // Requiring totalCount > 0 guards the division below, and rightCount must lie in
            // 0..totalCount; for example, 12 right out of 10 is rejected here.
            if (!(totalCount > 0 && score >= 0 && rightCount >= 0 && rightCount <= totalCount))
            {
                return TextCodec.Decode("0GOkTldbcGXCU3BlGZXviywALGcha0ttjJoxWSWN");
            }

            SqlDataAccess2 standardData = new SqlDataAccess2();
            // The product and quotient are computed in int and only then widened, so 7 right of 9
            // gives 700 / 9 = 77, not 77.78.
            decimal percent = rightCount * 100 / totalCount;
            // The pass lookup uses the stored record's StandardGroupID and the configured bank
            // type, with the percent formatted as text.
            string standardId = standardData.CheckPassPercent(examUser.StandardGroupID, m_config.BankTypeID, percent.ToString(TextCodec.Decode("MAA=")));

            if (string.IsNullOrEmpty(standardId))
            {
                return TextCodec.Decode("S22MmjFZJY0M/ypnvo8wUgOAOGgHaMZR");
            }

            // This one decoded result skips the update and the credit charge, and returns the
            // standard id to the caller with model.Score holding the formatted percent.
            if (standardId == TextCodec.Decode("LQAxAA=="))
            {
                model.Score = percent.ToString(TextCodec.Decode("MAAuADAAMAA="));
                return standardId;
            }

            // The id is copied into the Hide field before UpdateUser, together with the matched
            // standard id.
            model.TypedExamUserIDHide = model.TypedExamUserID;
            model.TypedStandardID = standardId;
            m_data.UpdateUser(model);
            // The standard's display text is read with a query whose text ends in the standard id
            // itself.
            model.TypedStandard = (string)standardData.ExecuteScalarQuery(TextCodec.Decode("cwBlAGwAZQBjAHQAIABUAHkAcABlAGQAUwB0AGEAbgBkAGEAcgBkACAAZgByAG8AbQAgAFMATgBQAF8AVAB5AHAAZQBkAFMAdABhAG4AZABhAHIAZAAgAHcAaABlAHIAZQAgAFQAeQBwAGUAZABTAHQAYQBuAGQAYQByAGQASQBEAD0A") + standardId);

            TextSet paper = new PageDataAccess().GetPage(null, examUser.TypedPaperID);
            ExamUserRepository userData = new ExamUserRepository();
            // Charges the paper's Credit through the credit procedure with operation code 3; the
            // procedure's return text becomes the method's result.
            return userData.ExecuteUserCreditProcedure(null, null, examUser.UserID, examUser.TypedPaperID, paper.Credit, 3, "");
        }

        /// <summary>
        /// 开始考试 增加测试次数并扣费
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public string StartExam(AddressRecord2 model)
        {
            ItemDetailRecord examUser = m_data.LoadUser(model.ExamUserID);
            // Every rejection in this method returns the same decoded text, so callers cannot tell
            // the reasons apart by the return value.
            if (examUser.UserID != m_config.UserID)
            {
                return TextCodec.Decode("");
            }

            TextSet paper = new PageDataAccess().GetPage(null, examUser.TypedPaperID);
            DateTime periodStart = DateTime.Parse(paper.PeriodStart);
            DateTime periodEnd = DateTime.Parse(paper.PeriodEnd);
            DateTime now = DateTime.Now;
            // Both ends are inclusive: a start time equal to periodStart or periodEnd is allowed.
            if (now < periodStart || now > periodEnd)
            {
                return TextCodec.Decode("");
            }

            AddressRecord2 bank = new BankRepository().GetRecord(paper.TypedBankID);
            int allowCount = int.Parse(paper.AllowExamCount);
            // An AllowExamCount of 0 means no limit. Otherwise, with a limit of 3, a user who has
            // taken 2 attempts may start again, but one who has taken 3 may not.
            if (allowCount != 0 && allowCount <= int.Parse(examUser.TestedCount))
            {
                return TextCodec.Decode("");
            }

            string connectionString = SqlHelper.GetConnectionString();
            string sql = TextCodec.Decode("dQBwAGQAYQB0AGUAIABTAE4AUABfAFQAeQBwAGUAZABFAHgAYQBtAFUAcwBlAHIAIABzAGUAdAAgAFQAZQBzAHQAZQBkAEMAbwB1AG4AdAA9AFQAZQBzAHQAZQBkAEMAbwB1AG4AdAArADEALABFAHgAYQBtAFMAdABhAHIAdABUAGkAbQBlAD0AZwBlAHQAZABhAHQAZQAoACkAIAB3AGgAZQByAGUAIABUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByAEkARAA9AEAAVAB5AHAAZQBkAEUAeABhAG0AVQBzAGUAcgBJAEQA");
            SqlParameter[] parms = new SqlParameter[1];
            parms[0] = new SqlParameter(TextCodec.Decode("QABUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByAEkARAA="), examUser.TypedExamUserID);
            // This increment runs on its own connection before the fee transaction opens, so a
            // later rollback of the debit does not undo it.
            SqlHelper.ExecuteNonQuery(connectionString, CommandType.Text, sql, parms);

            // Content and TimeCount are copied from the bank linked to the paper, not from the
            // paper itself.
            model.Content = bank.Content;
            model.TimeCount = bank.TimeCount;

            SqlConnection conn = null;
            SqlTransaction tran = null;
            try
            {
                conn = SqlHelper.CreateConnection();
                conn.Open();
                tran = conn.BeginTransaction();

                UserNetMoneyRepository moneyData = new UserNetMoneyRepository();
                moneyData.Options = userInfoArray;

                SessionRecord money = new SessionRecord();
                money.UserID = m_config.UserID;
                money.OperatorID = m_config.UserID;
                money.UserName = m_config.UserName;
                money.OperatorIP = m_config.LoginIP;
                money.Money = paper.ExamFee;
                // The decoded operation-type code marks this money change as an exam-fee debit for
                // the paper.
                money.OperationType = TextCodec.Decode("LQA3AA==");
                money.TypedPaperID = paper.TypedPaperID;

                string result = moneyData.UpdateNetMoney(tran, money);
                // An integer or empty result from UpdateNetMoney counts as success and commits;
                // any other text rolls back and is returned as the message.
                if (WebHelpers.IsInteger(result) || string.IsNullOrEmpty(result))
                {
                    tran.Commit();
                }
                else
                {
                    tran.Rollback();
                    return result;
                }
            }
            catch (Exception)
            {
                // After an exception the transaction is rolled back if it was started, and the
                // method still returns an empty string.
                if (tran != null)
                {
                    tran.Rollback();
                }
            }
            finally
            {
                // The connection is closed on every path, including the early return after a
                // rollback.
                if (conn != null)
                {
                    conn.Close();
                }
            }

            return "";
        }

        /// <summary>
        /// 计算成绩
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public string CalculateResult(ItemDetailRecord model)
        {
            // The total count comes from the bank record looked up with the model's TypedPaperID,
            // and StandardGroupID comes from the model. There is no ownership check, update or fee
            // here.
            AddressRecord2 bank = new BankRepository().GetRecord(model.TypedPaperID);
            int totalCount = int.Parse(bank.TotalCount);
            int rightCount = int.Parse(model.RightCount);
            int score = int.Parse(model.Score);

            if (!(totalCount > 0 && score >= 0 && rightCount >= 0 && rightCount <= totalCount))
            {
                return TextCodec.Decode("0GOkTldbcGXCU3BlGZXviywALGcha0ttjJoxWSWN");
            }

            SqlDataAccess2 standardData = new SqlDataAccess2();
            // Same whole-number percent as in SubmitExam: 3 right of 4 gives 75.
            decimal percent = rightCount * 100 / totalCount;
            string standardId = standardData.CheckPassPercent(model.StandardGroupID, m_config.BankTypeID, percent.ToString(TextCodec.Decode("MAA=")));

            if (string.IsNullOrEmpty(standardId))
            {
                return TextCodec.Decode("w35gTjFZJY0M/ypnvo8wUgOAOGgHaMZRDP/nfu1+qlKbUuZU");
            }

            // On this decoded result the formatted percent is written into model.Score and the
            // standard id is returned. Otherwise success returns an empty string with
            // TypedStandard filled.
            if (standardId == TextCodec.Decode("LQAxAA=="))
            {
                model.Score = percent.ToString(TextCodec.Decode("MAAuADAAMAA="));
                return standardId;
            }

            model.TypedStandard = (string)standardData.ExecuteScalarQuery(TextCodec.Decode("cwBlAGwAZQBjAHQAIABUAHkAcABlAGQAUwB0AGEAbgBkAGEAcgBkACAAZgByAG8AbQAgAFMATgBQAF8AVAB5AHAAZQBkAFMAdABhAG4AZABhAHIAZAAgAHcAaABlAHIAZQAgAFQAeQBwAGUAZABTAHQAYQBuAGQAYQByAGQASQBEAD0A") + standardId);
            return "";
        }

        /// <summary>
        /// 随机获取题库
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public string LoadRandomBank(AddressRecord2 model)
        {
            string sql = TextCodec.Decode("cwBlAGwAZQBjAHQAIAB0AG8AcAAgADEAIABUAHkAcABlAGQAQgBhAG4AawBJAEQALABCAGEAbgBrAFQAeQBwAGUASQBEACwAQwBvAG4AdABlAG4AdAAsAFcAbwByAGQAQwBvAHUAbgB0ACwAVABpAG0AZQBDAG8AdQBuAHQAIABmAHIAbwBtACAAUwBOAFAAXwBUAHkAcABlAGQAQgBhAG4AawAgAHQAYgAgAHcAaABlAHIAZQAgACgAQgBhAG4AawBUAHkAcABlAEkARAAgACYAIAA0ACkAPQA0ACAAbwByAGQAZQByACAAYgB5ACAAbgBlAHcAaQBkACgAKQA=");
            SqlDataReader reader = null;
            try
            {
                // Only the first row is read; when the query yields none, the decoded text is
                // returned and the model is left unchanged.
                reader = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql, null);
                if (!reader.Read())
                {
                    return TextCodec.Decode("");
                }

                // Each column value is copied into the model as a string, with TotalCount filled
                // from the column read here.
                model.TypedBankID = reader[TextCodec.Decode("VAB5AHAAZQBkAEIAYQBuAGsASQBEAA==")].ToString();
                model.Content = reader[TextCodec.Decode("")].ToString();
                model.TotalCount = reader[TextCodec.Decode("VwBvAHIAZABDAG8AdQBuAHQA")].ToString();
                model.TimeCount = reader[TextCodec.Decode("VABpAG0AZQBDAG8AdQBuAHQA")].ToString();
            }
            finally
            {
                // The reader is closed in finally, so it is released on the no-row return as well.
                if (reader != null)
                {
                    reader.Close();
                }
            }

            return "";
        }

        /// <summary>
        /// 将每个字符包装显示
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public string WrapCharacters(string text)
        {
            // Each character is placed between the decoded prefix and suffix in turn; for example,
            // "ab" yields two wrapped pieces, one per character, and an empty string yields an
            // empty result.
            int length = text.Length;
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < length; i++)
            {
                sb.Append(string.Concat(TextCodec.Decode(""), text[i], TextCodec.Decode("PAAvAGQAaQB2AD4A")));
            }
            return sb.ToString();
        }

        #endregion
    }
}
