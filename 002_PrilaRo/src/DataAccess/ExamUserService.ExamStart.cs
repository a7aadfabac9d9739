/*
 * Starts or restarts an exam attempt for one exam-user record and returns that record, with
 * Message carrying the outcome. ExecuteTask first runs read-only guard checks against the record,
 * the exam settings from operatorDal and a learn-task query, and returns early when one of them
 * fails. If all pass, it opens one SQL transaction in which it charges the user through
 * UserNetMoneyRepository, builds and runs an update of the exam-user row, and can reset or
 * generate a paper. It then reloads the record and checks a row count before committing. Every
 * failure inside the transaction rolls back before returning.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography;
using App.Data;
using DataAccess2;
using Models2;

namespace DataAccess
{
    public partial class ExamUserService
    {
        /// <summary>
        /// Returns the loaded record in every case; callers tell success from failure by its
        /// Message, so a non-empty Message does not always mean success or failure on its own. Most
        /// early returns set an empty Message. The guards run in a fixed order (paper, owner,
        /// stopped flag, open/locked, time window, IP range, learn task, attempt limits) before any
        /// write, so a rejected request leaves the database untouched.
        /// </summary>
        public CatalogEntry ExecuteTask(string examUserId, string loginIp)
        {
            ExamUserRepository repository = baseRepository;
            // The record is read outside any transaction. It is read again inside the transaction
            // after the update, which is why examUser is reassigned near the end.
            CatalogEntry examUser = repository.GetExamUserById(examUserId);
            if (string.IsNullOrEmpty(examUser.PaperID))
            {
                examUser.Message = "";
                return examUser;
            }

            // Only the user in settings may start their own record. A mismatch returns the record
            // with an empty Message.
            if (examUser.UserID != settings.UserID)
            {
                examUser.Message = "";
                return examUser;
            }

            if (examUser.IsStopped == TextCodec.DecodeBase64("MQA="))
            {
                examUser.Message = "";
                return examUser;
            }

            ClientSettings exam = operatorDal.LoadLog(null, examUser.ExamID);
            // Rejects only when IsOpen equals the encoded constant and IsLocked differs from that
            // same constant. Any other pair of values passes this check.
            if (exam.IsOpen == TextCodec.DecodeBase64("MAA=") && exam.IsLocked != TextCodec.DecodeBase64("MAA="))
            {
                examUser.Message = "";
                return examUser;
            }

            // The window includes both ends. With StartTime 09:00 and EndTime 10:00, a request at
            // 09:00 or 09:30 is in time and one at 10:01 is not. Both strings go through
            // DateTime.Parse, so an unparsable time throws here, before the try block.
            bool inTime;
            if (DateTime.Parse(exam.StartTime) > DateTime.Now)
            {
                inTime = false;
            }
            else
            {
                inTime = !(DateTime.Parse(exam.EndTime) < DateTime.Now);
            }
            if (!inTime)
            {
                examUser.Message = "";
                return examUser;
            }

            if (exam.IsLimitIP == TextCodec.DecodeBase64("MQA="))
            {
                // The range check runs only when IsLimitIP matches the flag. loginIp must fall
                // between StartIP and EndIP. It is the only guard here that returns a non-empty
                // message.
                if (!ExcelExporter.IsIpInRange(loginIp, exam.StartIP, exam.EndIP))
                {
                    examUser.Message = TextCodec.DecodeBase64("qGBTX01ShHZJAFAADU5BUbiLA4DViy4A");
                    return examUser;
                }
            }

            // Looks up the learn task tied to this exam for the current user, with the user id and
            // exam.LearnTaskID bound as parameters. Only the first table of the result set is
            // used.
            SqlParameter[] taskParameters = new SqlParameter[2];
            taskParameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABVAHMAZQByAEkARAA="), (object)settings.UserID);
            taskParameters[1] = new SqlParameter(TextCodec.DecodeBase64("QABMAGUAYQByAG4AVABhAHMAawBJAEQA"), (object)exam.LearnTaskID);
            DataTable learnTasks = SqlHelper.ExecuteDataSet(SqlHelper.GetConnectionString(), CommandType.Text, TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABsAHQALgBMAGUAYQByAG4AVABhAHMAawBJAEQALABsAHQAdQAuAEwAZQBhAHIAbgBUAGEAcwBrAFUAcwBlAHIASQBEACAALABhAGIAcwAoAFQAYQBzAGsASQBEACkAVABhAHMAawBJAEQALABMAGUAYQByAG4AVABhAHMAawBUAHkAcABlACwAaQBzAGYAaQBuAGkAcwBoAD0AYwBhAHMAZQAgAHcAaABlAG4AIABsAHQALgBUAGkAbQBlAEwAZQBuAGcAdABoACoANgAwADwAPQBsAHQAdQAuAFQAaQBtAGUAQwBvAHMAdAAgAHQAaABlAG4AIABsAHQAdQAuAGwAZQBhAHIAbgBUAGEAcwBrAFUAcwBlAHIASQBEACAAZQBsAHMAZQAgADAAIABlAG4AZAAgAGYAcgBvAG0AIABTAE4AUABfAEwAZQBhAHIAbgBUAGEAcwBrACAAbAB0ACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBQAF8ATABlAGEAcgBuAFQAYQBzAGsAVQBzAGUAcgAgAGwAdAB1ACAAbwBuACAAbAB0AC4ATABlAGEAcgBuAFQAYQBzAGsASQBEAD0AbAB0AHUALgBMAGUAYQByAG4AVABhAHMAawBJAEQAIABhAG4AZAAgAGwAdAB1AC4AVQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACAAYQBuAGQAIABsAHQALgBMAGUAYQByAG4AVABhAHMAawBJAEQAPQBAAEwAZQBhAHIAbgBUAGEAcwBrAEkARAA="), taskParameters).Tables[0];

            // Only the first row is inspected. When the flag column matches, the request stops and
            // Message instead carries a link-style text built from that row's task id and
            // task-user id.
            if (learnTasks.Rows.Count > 0 && learnTasks.Rows[0][""].ToString() == TextCodec.DecodeBase64("MAA="))
            {
                string linkStart;
                string linkEnd;
                // The task-type column chooses the linkStart/linkEnd pair that wraps the message
                // parts.
                if (learnTasks.Rows[0][TextCodec.DecodeBase64("TABlAGEAcgBuAFQAYQBzAGsAVAB5AHAAZQA=")].ToString() == TextCodec.DecodeBase64("MQA="))
                {
                    linkStart = "";
                    linkEnd = "";
                }
                else
                {
                    linkStart = "";
                    linkEnd = "";
                }

                object[] messageParts = new object[5];
                messageParts[0] = linkStart;
                messageParts[1] = learnTasks.Rows[0][TextCodec.DecodeBase64("VABhAHMAawBJAEQA")];
                messageParts[2] = TextCodec.DecodeBase64("JgBsAGUAYQByAG4AVABhAHMAawBVAHMAZQByAEkARAA9AA==");
                messageParts[3] = learnTasks.Rows[0][TextCodec.DecodeBase64("TABlAGEAcgBuAFQAYQBzAGsAVQBzAGUAcgBJAEQA")];
                messageParts[4] = linkEnd;
                examUser.Message = string.Concat(messageParts);
                return examUser;
            }

            string ah = "";
            // option and mode both come from SearchTerms, which holds shared settings. The exam
            // type picks between two index pairs: 17/19 for one type and 22/23 for the others.
            // Later branches compare option and mode to encoded constants.
            string option = exam.ExamTypeID == TextCodec.DecodeBase64("MQA=") ? SearchTerms[17] : SearchTerms[22];
            // Runs only for a record that has already been started. It decides whether another
            // attempt is allowed or whether the paper must be closed out instead.
            if (examUser.IsStart == TextCodec.DecodeBase64("MQA="))
            {
                if (option == TextCodec.DecodeBase64("MAA="))
                {
                    if (examUser.IsReStart == TextCodec.DecodeBase64("MAA="))
                    {
                        examUser.Message = "";
                        return examUser;
                    }

                    bool canRestart = true;
                    // Unless AllowReStartCount equals the encoded constant, the limit applies.
                    // With ReStartCount 2 and AllowReStartCount 3, 2 < 3 lets the restart proceed.
                    // With 3 and 3 it is refused. Both values go through int.Parse, so non-numeric
                    // text throws.
                    if (exam.AllowReStartCount != TextCodec.DecodeBase64("MAA="))
                    {
                        canRestart = int.Parse(examUser.ReStartCount) < int.Parse(exam.AllowReStartCount);
                    }
                    if (!canRestart)
                    {
                        examUser.Message = "";
                        return examUser;
                    }
                }

                // The attempt limit is reached when ExamCount >= MaxExamCount, for example 3 and
                // 3. The paper is then marked through the repository without a transaction, and
                // the mark call's result alone becomes the message.
                if (!(int.Parse(examUser.ExamCount) < int.Parse(examUser.MaxExamCount)))
                {
                    ah = repository.GetExamPaperStatus(null, examUser.PaperID);
                    ah = repository.MarkExamUserPaper(null, examUser.PaperID, TextCodec.DecodeBase64("UwB1AGIAbQBpAHQAUABhAHAAZQByAA=="));
                    if (ah != "")
                    {
                        examUser.Message = ah;
                        return examUser;
                    }
                    examUser.Message = "";
                    return examUser;
                }
            }

            string mode = exam.ExamTypeID == TextCodec.DecodeBase64("MQA=") ? SearchTerms[19] : SearchTerms[23];

            // Everything from here on shares one connection and one transaction, so the charge,
            // the row update, question selection and paper generation commit or roll back
            // together. The finally block disposes the connection even on the early returns inside
            // the try.
            SqlConnection connection = SqlHelper.CreateConnection();
            try
            {
                connection.Open();
                SqlTransaction transaction = connection.BeginTransaction();
                try
                {
                    // moneyRepository gets the same SearchTerms options as this service before it
                    // is used.
                    UserNetMoneyRepository moneyRepository = new UserNetMoneyRepository();
                    moneyRepository.Options = SearchTerms;
                    SessionRecord moneyLog = new SessionRecord();
                    moneyLog.UserID = settings.UserID;
                    moneyLog.OperatorID = settings.UserID;
                    moneyLog.UserName = settings.UserName;
                    moneyLog.RealName = settings.RealName;
                    moneyLog.Money = exam.Price;
                    // Three exam types each map to their own MoneyTypeID. Any other type leaves
                    // MoneyTypeID as the new SessionRecord had it.
                    if (exam.ExamTypeID == TextCodec.DecodeBase64("MQA="))
                    {
                        moneyLog.MoneyTypeID = TextCodec.DecodeBase64("LQAzAA==");
                    }
                    else if (exam.ExamTypeID == TextCodec.DecodeBase64("NAA="))
                    {
                        moneyLog.MoneyTypeID = TextCodec.DecodeBase64("LQA0AA==");
                    }
                    else if (exam.ExamTypeID == TextCodec.DecodeBase64("MQA2AA=="))
                    {
                        moneyLog.MoneyTypeID = TextCodec.DecodeBase64("LQA1AA==");
                    }
                    moneyLog.ExamID = exam.ExamID;
                    string moneyResult = moneyRepository.UpdateNetMoney(transaction, moneyLog);
                    // An integer-looking or empty result counts as success. Any other text, such
                    // as an error sentence, is treated as a failure message, rolls the transaction
                    // back and is returned.
                    if (!(WebHelpers.IsInteger(moneyResult) || string.IsNullOrEmpty(moneyResult)))
                    {
                        transaction.Rollback();
                        examUser.Message = moneyResult;
                        return examUser;
                    }

                    string countSet = TextCodec.DecodeBase64("RQB4AGEAbQBDAG8AdQBuAHQAPQAxACwA");
                    string separator = TextCodec.DecodeBase64("LAA=");
                    int randomNumber;
                    // Draws 4 random bytes as a uint and maps them to 1..9999. For example, 20000
                    // % 9999 = 2, plus 1 gives 3. This number, the user id and the current
                    // millisecond (0..999) are joined and hashed into randomString, which is
                    // written into the row by the update below.
                    using (RNGCryptoServiceProvider generator = new RNGCryptoServiceProvider())
                    {
                        byte[] buffer = new byte[4];
                        generator.GetBytes(buffer);
                        randomNumber = Convert.ToInt32(BitConverter.ToUInt32(buffer, 0) % 9999) + 1;
                    }
                    string randomString = WebHelpers.HashPassword(string.Concat(settings.UserID, randomNumber.ToString(), DateTime.Now.Millisecond.ToString()));

                    // The update statement is assembled from five pieces: a leading SET part, the
                    // count assignment taken from countSet, the next assignments, randomString,
                    // and the WHERE clause. Branch order matters. A record that has not been
                    // started is checked first, then a pending restart, and only after those the
                    // option value.
                    string[] sqlParts = new string[5];
                    if (examUser.IsStart != TextCodec.DecodeBase64("MQA="))
                    {
                        sqlParts[0] = TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgAgAHMAZQB0ACAASQBzAFMAdABhAHIAdAA9ADEALABTAHQAYQByAHQAVABpAG0AZQA9AGcAZQB0AGQAYQB0AGUAKAApACwATABhAHMAdABTAHUAYgBtAGkAdABUAGkAbQBlAD0AZwBlAHQAZABhAHQAZQAoACkALABFAHgAYQBtAFQAaQBtAGUATABlAG4AZwB0AGgAPQAwACwAUwBjAG8AcgBlAD0AMAAsAEkAcwBSAGUAcwB0AGEAcgB0AD0AMAAsAEwAbwBnAGkAbgBJAFAAPQBAAEwAbwBnAGkAbgBJAFAALABSAGEAbgBkAG8AbQBTAHQAcgBpAG4AZwA9ACcA");
                        sqlParts[1] = randomString;
                        sqlParts[2] = TextCodec.DecodeBase64("JwAsAA==");
                        sqlParts[3] = countSet.Replace(separator, "");
                        sqlParts[4] = TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIABFAHgAYQBtAFUAcwBlAHIASQBEAD0AQABFAHgAYQBtAFUAcwBlAHIASQBEAA==");
                    }
                    else if (examUser.IsReStart == TextCodec.DecodeBase64("MQA="))
                    {
                        sqlParts[0] = TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgAgAHMAZQB0ACAAUwB0AGEAcgB0AFQAaQBtAGUAPQBnAGUAdABkAGEAdABlACgAKQAsAEwAYQBzAHQAUwB1AGIAbQBpAHQAVABpAG0AZQA9AGcAZQB0AGQAYQB0AGUAKAApACwARQB4AGEAbQBUAGkAbQBlAEwAZQBuAGcAdABoAD0AMAAsAFMAYwBvAHIAZQA9ADAALABJAHMAUgBlAHMAdABhAHIAdAA9ADAALABFAHgAYQBtAFMAdABhAHQAZQBJAEQAPQAwACwA");
                        // Substring(0, 9) keeps the first nine characters of countSet, which are
                        // followed here by an increment expression, not by countSet's own value.
                        sqlParts[1] = countSet.Substring(0, 9);
                        sqlParts[2] = TextCodec.DecodeBase64("PQBFAHgAYQBtAEMAbwB1AG4AdAArADEALABMAG8AZwBpAG4ASQBQAD0AQABMAG8AZwBpAG4ASQBQACwAUgBhAG4AZABvAG0AUwB0AHIAaQBuAGcAPQAnAA==");
                        sqlParts[3] = randomString;
                        sqlParts[4] = TextCodec.DecodeBase64("JwAgAHcAaABlAHIAZQAgAEUAeABhAG0AVQBzAGUAcgBJAEQAPQBAAEUAeABhAG0AVQBzAGUAcgBJAEQA");
                    }
                    else if (option == TextCodec.DecodeBase64("MQA="))
                    {
                        if (mode != TextCodec.DecodeBase64("MAA="))
                        {
                            sqlParts[0] = TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgAgAHMAZQB0ACAATABhAHMAdABTAHUAYgBtAGkAdABUAGkAbQBlAD0AZwBlAHQAZABhAHQAZQAoACkALAA=");
                            sqlParts[1] = countSet.Substring(0, 9);
                            sqlParts[2] = TextCodec.DecodeBase64("PQBFAHgAYQBtAEMAbwB1AG4AdAArADEALABMAG8AZwBpAG4ASQBQAD0AQABMAG8AZwBpAG4ASQBQACwAUgBhAG4AZABvAG0AUwB0AHIAaQBuAGcAPQAnAA==");
                            sqlParts[3] = randomString;
                            sqlParts[4] = TextCodec.DecodeBase64("JwAgAHcAaABlAHIAZQAgAEUAeABhAG0AVQBzAGUAcgBJAEQAPQBAAEUAeABhAG0AVQBzAGUAcgBJAEQA");
                        }
                        else
                        {
                            sqlParts[0] = "";
                            // The separator is stripped from countSet before the length cut. The
                            // cut length is taken from the unstripped countSet, minus 2.
                            sqlParts[1] = countSet.Replace(separator, "").Substring(0, countSet.Length - 2);
                            sqlParts[2] = TextCodec.DecodeBase64("RQB4AGEAbQBDAG8AdQBuAHQAKwAxACwATABvAGcAaQBuAEkAUAA9AEAATABvAGcAaQBuAEkAUAAsAFIAYQBuAGQAbwBtAFMAdAByAGkAbgBnAD0AJwA=");
                            sqlParts[3] = randomString;
                            sqlParts[4] = TextCodec.DecodeBase64("JwAgAHcAaABlAHIAZQAgAEUAeABhAG0AVQBzAGUAcgBJAEQAPQBAAEUAeABhAG0AVQBzAGUAcgBJAEQA");
                        }
                    }
                    else if (option == TextCodec.DecodeBase64("MgA="))
                    {
                        // Resets the paper inside the transaction. It also sets IsSubmit to the
                        // same encoded value that is tested before paper generation, so this
                        // branch always goes on to generate a new paper.
                        ah = repository.ResetExamUserPaper(transaction, examUserId);
                        examUser.IsSubmit = TextCodec.DecodeBase64("MAA=");
                        if (ah.Length != 0)
                        {
                            transaction.Rollback();
                            examUser.Message = ah;
                            return examUser;
                        }

                        sqlParts[0] = TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgAgAHMAZQB0ACAAUwB0AGEAcgB0AFQAaQBtAGUAPQBnAGUAdABkAGEAdABlACgAKQAsAEwAYQBzAHQAUwB1AGIAbQBpAHQAVABpAG0AZQA9AGcAZQB0AGQAYQB0AGUAKAApACwARQB4AGEAbQBUAGkAbQBlAEwAZQBuAGcAdABoAD0AMAAsAFMAYwBvAHIAZQA9ADAALABJAHMAUgBlAHMAdABhAHIAdAA9ADAALABFAHgAYQBtAFMAdABhAHQAZQBJAEQAPQAwACwA");
                        sqlParts[1] = countSet.Replace(separator, "").Substring(0, countSet.Length - 2);
                        sqlParts[2] = TextCodec.DecodeBase64("RQB4AGEAbQBDAG8AdQBuAHQAKwAxACwATABvAGcAaQBuAEkAUAA9AEAATABvAGcAaQBuAEkAUAAsAFIAYQBuAGQAbwBtAFMAdAByAGkAbgBnAD0AJwA=");
                        sqlParts[3] = randomString;
                        sqlParts[4] = TextCodec.DecodeBase64("JwAgAHcAaABlAHIAZQAgAEUAeABhAG0AVQBzAGUAcgBJAEQAPQBAAEUAeABhAG0AVQBzAGUAcgBJAEQA");
                    }
                    else
                    {
                        // Any option value outside the two handled ones ends the request with an
                        // empty message and no changes.
                        transaction.Rollback();
                        examUser.Message = "";
                        return examUser;
                    }
                    string updateSql = string.Concat(sqlParts);

                    // Question selection runs before the row update and inside the same
                    // transaction. Any non-empty result aborts everything, including the charge.
                    ah = repository.GetRandomQuestionIds(transaction, examUser.ExamID, settings.UserID, exam);
                    if (ah.Length != 0)
                    {
                        transaction.Rollback();
                        examUser.Message = ah;
                        return examUser;
                    }

                    SqlParameter[] updateParameters = new SqlParameter[2];
                    updateParameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABMAG8AZwBpAG4ASQBQAA=="), (object)loginIp);
                    updateParameters[1] = new SqlParameter(TextCodec.DecodeBase64("QABFAHgAYQBtAFUAcwBlAHIASQBEAA=="), (object)examUserId);
                    // loginIp and examUserId are bound as parameters of the assembled statement.
                    SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, updateSql, updateParameters);

                    // Uses the IsStart value loaded before the update, not the updated one. The
                    // first start and later starts therefore pass different flags to
                    // GenerateExamPaper.
                    if (examUser.IsSubmit == TextCodec.DecodeBase64("MAA="))
                    {
                        if (examUser.IsStart == TextCodec.DecodeBase64("MAA="))
                        {
                            ah = repository.GenerateExamPaper(transaction, examUser.ExamID, settings.UserID, TextCodec.DecodeBase64("MAA="));
                        }
                        else
                        {
                            ah = repository.GenerateExamPaper(transaction, examUser.ExamID, settings.UserID, TextCodec.DecodeBase64("MQA="));
                        }
                    }

                    // ah holds the last repository result. In a path that skips generation it is
                    // still the empty result from the steps above, so this check passes.
                    if (!string.IsNullOrEmpty(ah))
                    {
                        transaction.Rollback();
                        examUser.Message = ah;
                        return examUser;
                    }

                    // Reading through the transaction makes the uncommitted update and paper
                    // visible. Exam, ExamName and ExamNote are then copied from the loaded exam
                    // settings, and the countSet and separator texts are removed from the stored
                    // Message.
                    examUser = repository.GetExamUserByIdInTransaction(transaction, examUserId);
                    examUser.Exam = exam;
                    examUser.ExamName = exam.ExamName;
                    examUser.ExamNote = exam.ExamNote;
                    examUser.Message = examUser.Message.Replace(countSet, "").Replace(separator, "");

                    // Counts answer rows for this exam user across the joined paper and answer
                    // tables, with @ExamUserID bound. Any count other than the expected constant
                    // rolls back with a fixed message, so a missing or duplicated paper never gets
                    // committed.
                    string answerCount = SqlHelper.ExecuteScalar(transaction, CommandType.Text, string.Concat(TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABDAE8AVQBOAFQAKAAqACkAIABmAHIAbwBtACAAUwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAIABlAHUAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByACAAZQB1AHAAIABvAG4AIABlAHUALgBFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByAEkARAA9AGUAdQBwAC4ARQB4AGEAbQBVAHMAZQByAFAAYQBwAGUAcgBJAEQAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAQQBuAHMAdwBlAHIAIABlAHUAYQAgAG8AbgAgAGUAdQAuAEUAeABhAG0AVQBzAGUAcgBJAEQAPQBlAHUAYQAuAEUAeABhAG0AVQBzAGUAcgBJAEQAIAB3AGgAZQByAGUAIABlAHUALgBFAHgAYQBtAFUAcwBlAHIASQBEAD0A"), "@ExamUserID"), new SqlParameter("@ExamUserID", (object)examUserId)).ToString();
                    if (answerCount != TextCodec.DecodeBase64("MQA="))
                    {
                        transaction.Rollback();
                        examUser.Message = TextCodec.DecodeBase64("AF/LWQOA1YsOVIyawYtwZW5jMVkljQz/94vNkbBlAF/LWQOA1Ys=");
                        return examUser;
                    }

                    transaction.Commit();
                }
                catch (Exception ex)
                {
                    // Any exception in the transactional steps rolls back, and its text is
                    // returned after a fixed prefix. An exception thrown by Open or
                    // BeginTransaction is not caught here; it only passes through the finally that
                    // disposes the connection.
                    transaction.Rollback();
                    examUser.Message = string.Concat(TextCodec.DecodeBase64("AF/LWQOA1YvRUx91GZXvizoA"), ex.Message);
                    return examUser;
                }

                connection.Close();
            }
            finally
            {
                if (connection != null)
                {
                    connection.Dispose();
                }
            }

            // Reached only after a commit. It returns the record reloaded inside the transaction,
            // with its exam details attached.
            return examUser;
        }
    }
}
