#pragma warning disable 1591

using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text;
using App.Data2;
using Models;
using UserDataAccess;
using SqlHelper = App.Data2.SqlHelper;

namespace ExamMarking
{
    
    
    public class TransferService
    {
        
        private string[] commandArray;
        
        private UserContext userContext;
        
        private ExamUserStore store = new ExamUserStore();
        
        private readonly Level level = Level.High;
        
        public readonly int retryCount = 0;
        
        static TransferService()
        {
        }
        
        public TransferService(string[] commands)
        {
            this.commandArray = commands;
        }
        
        public TransferService(UserContext context)
        {
            this.store = new ExamUserStore();
            this.level = Level.High;
            this.retryCount = 0;
            this.userContext = context;
        }
        
        public TransferService(string[] commands, UserContext context)
        {
            this.store = new ExamUserStore();
            this.level = Level.High;
            this.retryCount = 0;
            this.commandArray = commands;
            this.userContext = context;
        }
        
        public TransferService()
        {
            this.store = new ExamUserStore();
            this.level = Level.High;
            this.retryCount = 0;
        }
        
        public string GetNewId()
        {
            return this.store.GetNewId();
        }
        
        public AnswerRequest FindRecord(string examUserId)
        {
            return this.store.Load(examUserId);
        }
        
        public string RunCommand(AnswerRequest request)
        {
            CommandSpec spec = this.CreateCommand(request);
            return this.store.Count(spec.CommandText, spec.Parameters);
        }
        
        public int ExecuteScalarInt(string userId, string bankTypeId)
        {
            string sql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAIABTAE4AUABfAFQAeQBwAGUAZABFAHgAYQBtAFUAcwBlAHIAIAB0AGUAdQAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4AUABfAFQAeQBwAGUAZABCAGEAbgBrACAAdABiACAAbwBuACAAdABlAHUALgBUAHkAcABlAGQAUABhAHAAZQByAEkARAA9AHQAYgAuAFQAeQBwAGUAZABCAGEAbgBrAEkARAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4AUABfAFQAeQBwAGUAZABQAGEAcABlAHIAIAB0AHAAIABvAG4AIAB0AGIALgBUAHkAcABlAGQAQgBhAG4AawBJAEQAPQB0AHAALgBUAHkAcABlAGQAQgBhAG4AawBJAEQAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAFMAXwBVAHMAZQByACAAdQBzACAAbwBuACAAdQBzAC4AVQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACAAbABlAGYAdAAgAGoAbwBpAG4AIABTAE4AUABfAFQAeQBwAGUAZABTAHQAYQBuAGQAYQByAGQAIAB0AHMAIABvAG4AIAB0AGUAdQAuAFQAeQBwAGUAZABTAHQAYQBuAGQAYQByAGQASQBEAD0AdABzAC4AVAB5AHAAZQBkAFMAdABhAG4AZABhAHIAZABJAEQAIAAgAHcAaABlAHIAZQAgAHQAZQB1AC4AVQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACAAYQBuAGQAIAB0AGUAdQAuAGIAYQBuAGsAdAB5AHAAZQBpAGQAPQBAAEIAYQBuAGsAVAB5AHAAZQBJAEQA");
            string connectionString = SqlHelper.GetConnectionString();
            SqlParameter[] parameters = new SqlParameter[2];
            parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), userId);
            parameters[1] = new SqlParameter(StringUtil.FromBase64Text("QABCAGEAbgBrAFQAeQBwAGUASQBEAA=="), bankTypeId);
            string count = SqlHelper.ExecuteScalar(connectionString, CommandType.Text, sql, parameters).ToString();
            return int.Parse(count);
        }
        
        public DataSet LoadDataSet(string userId, string bankTypeId, int pageIndex, int pageSize)
        {
            string fields = StringUtil.FromBase64Text("dABlAHUALgBUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByAEkARAAsAHUAcwAuAFUAcwBlAHIATgBhAG0AZQAsAHUAcwAuAFUAcwBlAHIAQwBvAGQAZQAsAEwARQBGAFQAKAB0AGIALgBjAG8AbgB0AGUAbgB0ACwAMQA2ACkAYwBvAG4AdABlAG4AdAAsAGkAcwBuAHUAbABsACgAdABlAHUALgBUAGUAcwB0AGUAZABDAG8AdQBuAHQALAAwACkALAB0AGUAdQAuAEUAeABhAG0AUwB0AGEAcgB0AFQAaQBtAGUALAB0AHAALgBQAGUAcgBpAG8AZABFAG4AZAAsAHQAcAAuAFAAZQByAGkAbwBkAFMAdABhAHIAdAAsAHQAcAAuAEEAbABsAG8AdwBFAHgAYQBtAEMAbwB1AG4AdAAsAHQAZQB1AC4AVABlAHMAdABlAGQAQwBvAHUAbgB0ACwAdABzAC4AVAB5AHAAZQBkAFMAdABhAG4AZABhAHIAZAAsAHQAZQB1AC4AVAB5AHAAZQBkAFMAdABhAG4AZABhAHIAZABJAEQALABkAGoALgBKAG8AYgBOAGEAbQBlACwAYwBhAG4AVABlAHMAdAA9AGMAYQBzAGUAIAB3AGgAZQBuACAAdABlAHUALgBUAHkAcABlAGQAUwB0AGEAbgBkAGEAcgBkAEkARAA+ADAAIAB0AGgAZQBuACAAMAAgAHcAaABlAG4AIAB0AGUAdQAuAFQAZQBzAHQAZQBkAEMAbwB1AG4AdAA+AD0AdABwAC4AQQBsAGwAbwB3AEUAeABhAG0AQwBvAHUAbgB0ACAAdABoAGUAbgAgADAAIAB3AGgAZQBuACAARwBFAFQARABBAFQARQAoACkAbgBvAHQAIABiAGUAdAB3AGUAZQBuACAAUABlAHIAaQBvAGQAUwB0AGEAcgB0ACAAYQBuAGQAIABQAGUAcgBpAG8AZABFAG4AZAAgAHQAaABlAG4AIAAxACAAZQBsAHMAZQAgADIAIABlAG4AZAA=");
            string tables = StringUtil.FromBase64Text("UwBOAFAAXwBUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByACAAdABlAHUAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAFAAXwBUAHkAcABlAGQAUABhAHAAZQByACAAdABwACAAbwBuACAAdABlAHUALgBUAHkAcABlAGQAUABhAHAAZQByAEkARAA9AHQAcAAuAFQAeQBwAGUAZABQAGEAcABlAHIASQBEACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBQAF8AVAB5AHAAZQBkAEIAYQBuAGsAIAB0AGIAIABvAG4AIAB0AHAALgBUAHkAcABlAGQAQgBhAG4AawBJAEQAPQB0AGIALgBUAHkAcABlAGQAQgBhAG4AawBJAEQAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAFMAXwBVAHMAZQByACAAdQBzACAAbwBuACAAdQBzAC4AVQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACAAbABlAGYAdAAgAGoAbwBpAG4AIABTAE4AUABfAFQAeQBwAGUAZABTAHQAYQBuAGQAYQByAGQAIAB0AHMAIABvAG4AIAB0AGUAdQAuAFQAeQBwAGUAZABTAHQAYQBuAGQAYQByAGQASQBEAD0AdABzAC4AVAB5AHAAZQBkAFMAdABhAG4AZABhAHIAZABJAEQAIABsAGUAZgB0ACAAagBvAGkAbgAgAHMAbgBkAF8AagBvAGIAIABkAGoAIABvAG4AIAB0AGUAdQAuAGoAbwBiAEkARAA9AGQAagAuAGoAbwBiAGkAZAAgAHcAaABlAHIAZQAgAHQAZQB1AC4AVQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACAAYQBuAGQAIAAoAHQAZQB1AC4AYgBhAG4AawB0AHkAcABlAGkAZAAgACYAIABAAEIAYQBuAGsAVAB5AHAAZQBJAEQAKQA9AEAAQgBhAG4AawBUAHkAcABlAEkARAA=");
            SqlParameter[] parameters = new SqlParameter[2];
            parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), userId);
            parameters[1] = new SqlParameter(StringUtil.FromBase64Text("QABCAGEAbgBrAFQAeQBwAGUASQBEAA=="), bankTypeId);
            return this.store.GetPagedData(fields, tables, null, parameters, pageIndex, pageSize, StringUtil.FromBase64Text("YwBhAG4AVABlAHMAdAAgAGQAZQBzAGMA"));
        }
        
        private CommandSpec CreateCommand(AnswerRequest request)
        {
            CommandSpec spec = new CommandSpec();
            return spec;
        }
        
        public string ProcessTransfer(AnswerRequest request)
        {
            AnswerRequest examUser = this.store.Load(request.ExamUserId);
            int wordCount = int.Parse(examUser.WordCount);
            int correctCount = int.Parse(request.CorrectCount);
            int result = int.Parse(request.Result);
            if (examUser.UserId != this.userContext.UserId)
            {
                return StringUtil.FromBase64Text("");
            }
            if (wordCount <= 0 || result < 0 || correctCount < 0 || correctCount > wordCount)
            {
                return StringUtil.FromBase64Text("0GOkTldbcGXCU3BlGZXviywALGcha0ttjJoxWSWN");
            }
            DataAccessor2 accessor = new DataAccessor2();
            decimal ratio = (decimal)((correctCount * 100) / wordCount);
            string standardId = accessor.MatchStandard(examUser.AnswerText, this.userContext.UserCode, ratio.ToString(StringUtil.FromBase64Text("MAA=")));
            if (string.IsNullOrEmpty(standardId))
            {
                return StringUtil.FromBase64Text("S22MmjFZJY0M/ypnvo8wUgOAOGgHaMZR");
            }
            if (standardId == StringUtil.FromBase64Text("LQAxAA=="))
            {
                request.Result = ratio.ToString(StringUtil.FromBase64Text("MAAuADAAMAA="));
                return standardId;
            }
            request.TypedExamUserIDHide = request.ExamUserId;
            request.TypedStandardID = standardId;
            this.store.UpdateAnswer(request);
            request.Standard = (string)accessor.ExecuteScalar(StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABUAHkAcABlAGQAUwB0AGEAbgBkAGEAcgBkACAAZgByAG8AbQAgAFMATgBQAF8AVAB5AHAAZQBkAFMAdABhAG4AZABhAHIAZAAgAHcAaABlAHIAZQAgAFQAeQBwAGUAZABTAHQAYQBuAGQAYQByAGQASQBEAD0A") + ToSqlInteger(standardId));
            SqlRecordStore recordStore = new SqlRecordStore();
            RecordRequest paper = recordStore.Load(null, examUser.PaperId);
            TaskRepository repository = new TaskRepository();
            SqlTransaction transaction = null;
            SqlConnection connection = null;
            return repository.SaveTask(transaction, connection, examUser.UserId, examUser.PaperId, paper.TaskName, 3, "");
        }
        
        public string ApplyUpdate(EntityRecord record)
        {
            AnswerRequest examUser = this.store.Load(record.ExamUserId);
            if (examUser.UserId != this.userContext.UserId)
            {
                return StringUtil.FromBase64Text("");
            }
            SqlRecordStore recordStore = new SqlRecordStore();
            RecordRequest paper = recordStore.Load(null, examUser.PaperId);
            DateTime periodStart = DateTime.Parse(paper.PeriodStart);
            DateTime periodEnd = DateTime.Parse(paper.PeriodEnd);
            DateTime now = DateTime.Now;
            if (now < periodStart || now > periodEnd)
            {
                return StringUtil.FromBase64Text("");
            }
            DataStore dataStore = new DataStore();
            EntityRecord bank = dataStore.FindRecord(paper.BankId);
            int allowCount = int.Parse(paper.AllowExamCount);
            if (!(allowCount == 0 || allowCount > int.Parse(examUser.TestedCount)))
            {
                return StringUtil.FromBase64Text("");
            }
            string connectionString = SqlHelper.GetConnectionString();
            string sql = StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4AUABfAFQAeQBwAGUAZABFAHgAYQBtAFUAcwBlAHIAIABzAGUAdAAgAFQAZQBzAHQAZQBkAEMAbwB1AG4AdAA9AFQAZQBzAHQAZQBkAEMAbwB1AG4AdAArADEALABFAHgAYQBtAFMAdABhAHIAdABUAGkAbQBlAD0AZwBlAHQAZABhAHQAZQAoACkAIAB3AGgAZQByAGUAIABUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByAEkARAA9AEAAVAB5AHAAZQBkAEUAeABhAG0AVQBzAGUAcgBJAEQA");
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByAEkARAA="), examUser.ExamUserId);
            SqlHelper.ExecuteNonQuery(connectionString, CommandType.Text, sql, parameters);
            record.Content = bank.Content;
            record.TimeCount = bank.TimeCount;
            SqlConnection connection = null;
            SqlTransaction transaction = null;
            try {
                connection = SqlHelper.CreateConnection();
                connection.Open();
                transaction = connection.BeginTransaction();
                TaskSaver saver = new TaskSaver();
                saver.Commands = this.commandArray;
                LogEntry log = new LogEntry();
                log.UserId = this.userContext.UserId;
                log.CreatedBy = this.userContext.UserId;
                log.UserName = this.userContext.UserName;
                log.UnitName = this.userContext.UnitName;
                log.Title = paper.Title;
                log.ActionType = StringUtil.FromBase64Text("LQA3AA==");
                log.PaperId = paper.PaperId;
                string saveResult = saver.Save(transaction, log);
                if (!(PasswordHasher.IsSuccess(saveResult) || string.IsNullOrEmpty(saveResult)))
                {
                    transaction.Rollback();
                    return saveResult;
                }
                transaction.Commit();
            } catch (Exception) {
                if (transaction != null) transaction.Rollback();
            } finally {
                if (connection != null) connection.Close();
            }
            return "";
        }
        
        public string CalculateRatio(AnswerRequest request)
        {
            DataStore dataStore = new DataStore();
            EntityRecord entity = dataStore.FindRecord(request.PaperId);
            int wordCount = int.Parse(entity.WordCount);
            int correctCount = int.Parse(request.CorrectCount);
            int result = int.Parse(request.Result);
            if (wordCount <= 0 || result < 0 || correctCount < 0 || correctCount > wordCount)
            {
                return StringUtil.FromBase64Text("0GOkTldbcGXCU3BlGZXviywALGcha0ttjJoxWSWN");
            }
            DataAccessor2 accessor = new DataAccessor2();
            decimal ratio = (decimal)((correctCount * 100) / wordCount);
            string standardId = accessor.MatchStandard(request.AnswerText, this.userContext.UserCode, ratio.ToString(StringUtil.FromBase64Text("MAA=")));
            if (string.IsNullOrEmpty(standardId)) return StringUtil.FromBase64Text("w35gTjFZJY0M/ypnvo8wUgOAOGgHaMZRDP/nfu1+qlKbUuZU");
            if (standardId == StringUtil.FromBase64Text("LQAxAA=="))
            {
                request.Result = ratio.ToString(StringUtil.FromBase64Text("MAAuADAAMAA="));
                return standardId;
            }
            request.Standard = (string)accessor.ExecuteScalar(StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABUAHkAcABlAGQAUwB0AGEAbgBkAGEAcgBkACAAZgByAG8AbQAgAFMATgBQAF8AVAB5AHAAZQBkAFMAdABhAG4AZABhAHIAZAAgAHcAaABlAHIAZQAgAFQAeQBwAGUAZABTAHQAYQBuAGQAYQByAGQASQBEAD0A") + ToSqlInteger(standardId));
            return "";
        }
        
        public string ReadNextRecord(EntityRecord record)
        {
            string sql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIAB0AG8AcAAgADEAIABUAHkAcABlAGQAQgBhAG4AawBJAEQALABCAGEAbgBrAFQAeQBwAGUASQBEACwAQwBvAG4AdABlAG4AdAAsAFcAbwByAGQAQwBvAHUAbgB0ACwAVABpAG0AZQBDAG8AdQBuAHQAIABmAHIAbwBtACAAUwBOAFAAXwBUAHkAcABlAGQAQgBhAG4AawAgAHQAYgAgAHcAaABlAHIAZQAgACgAQgBhAG4AawBUAHkAcABlAEkARAAgACYAIAA0ACkAPQA0ACAAbwByAGQAZQByACAAYgB5ACAAbgBlAHcAaQBkACgAKQA=");
            SqlDataReader reader = null;
            try {
                reader = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql, (SqlParameter[])null);
                if (!reader.Read())
                {
                    return StringUtil.FromBase64Text("");
                }
                record.BankId = reader[StringUtil.FromBase64Text("VAB5AHAAZQBkAEIAYQBuAGsASQBEAA==")].ToString();
                record.Content = reader[StringUtil.FromBase64Text("")].ToString();
                record.WordCount = reader[StringUtil.FromBase64Text("VwBvAHIAZABDAG8AdQBuAHQA")].ToString();
                record.TimeCount = reader[StringUtil.FromBase64Text("VABpAG0AZQBDAG8AdQBuAHQA")].ToString();
            }
            finally {
                if (reader != null) reader.Close();
            }
            return "";
        }
        
        public string FormatText(string text)
        {
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < text.Length; i++)
            {
                builder.Append(StringUtil.FromBase64Text("") + text[i] + StringUtil.FromBase64Text("PAAvAGQAaQB2AD4A"));
            }
            return builder.ToString();
        }
        
        private static string ToSqlInteger(string value)
        {
            int number;
            return int.TryParse(value, out number) ? number.ToString(CultureInfo.InvariantCulture) : "NULL";
        }
    }
}
