/*
 * Saves, updates, deletes, counts and loads rows of one question table, and reads question data
 * for others, through App.Data.SqlHelper. All SQL text and parameter names come from
 * TextCodec.DecodeBase64 at run time. The write methods (SaveQuestion, UpdateQuestion,
 * UpdateTotalScore) run on a given transaction if there is one, else on a given connection, else
 * on a new connection built from the helper's connection string. The single-argument wrappers open
 * a connection, call the three-argument form and close the connection in a finally block. Most
 * methods return a string: an empty string or an inserted value on success, and otherwise a fixed
 * text or an exception message.
 */
namespace DataAccess2 {
    /// <summary>
    /// The only instance state is the byte limit for the QuestionPre preview, so one instance can
    /// serve many calls, and a save or update needs no earlier setup call. Every statement goes
    /// through App.Data.SqlHelper.
    /// </summary>
    public class StatementBuilder {
        /// <summary>
        /// The limit handed to TruncateByteLength when SaveQuestion and UpdateQuestion rebuild
        /// QuestionPre from the content with its markup stripped. Changing it changes how much
        /// preview text those two methods store.
        /// </summary>
        private int questionPreMaxLength = 32;

        public StatementBuilder() {
        }

        /// <summary>
        /// Runs one encoded scalar query and returns its result as text. SaveQuestion calls it to
        /// fill an empty SortNum, passing on its own transaction and connection so the read runs in
        /// the same scope as the later write.
        /// </summary>
        public string GetNextSortNumber(System.Data.SqlClient.SqlTransaction transaction, System.Data.SqlClient.SqlConnection connection) {
            // The statement is held encoded and decoded each call, so the text sent to the server
            // is only visible at run time.
            string sql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgAUwBvAHIAdABOAHUAbQApACwAMAApACsAMQAgAGYAcgBvAG0AIABTAE4ARQBfAFEAdQBlAHMAdABpAG8AbgBCAGEAbgBrACAAcQBiAA==");
            object result = null;
            // The transaction wins over the connection, and the connection wins over the
            // connection string. With neither given, the helper works from GetConnectionString on
            // its own.
            if (transaction != null) {
                result = App.Data.SqlHelper.ExecuteScalar(transaction, System.Data.CommandType.Text, sql);
            } else if (connection != null) {
                result = App.Data.SqlHelper.ExecuteScalar(connection, System.Data.CommandType.Text, sql);
            } else {
                result = App.Data.SqlHelper.ExecuteScalar(App.Data.SqlHelper.GetConnectionString(), System.Data.CommandType.Text, sql);
            }
            // The scalar must be non-null here, because ToString is called on it directly.
            return result.ToString();
        }

        /// <summary>
        /// Unlike GetNextSortNumber, this takes no transaction or connection and always queries
        /// through the connection string. The value it reads is therefore not tied to any open
        /// transaction of the caller.
        /// </summary>
        public string GetNextIdentifier() {
            string t = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgAUQB1AGUAcwB0AGkAbwBuAEIAYQBuAGsASQBEACkALAAwACkAKwAxACAAZgByAG8AbQAgAFMATgBFAF8AUQB1AGUAcwB0AGkAbwBuAEIAYQBuAGsAIABxAGIA");
            object ah = App.Data.SqlHelper.ExecuteScalar(App.Data.SqlHelper.GetConnectionString(), System.Data.CommandType.Text, t);
            return ah.ToString();
        }

        /// <summary>
        /// Wrapper that owns a new connection for one save. It passes a null transaction so the
        /// three-argument overload runs its statements on this connection.
        /// </summary>
        public string SaveQuestion(Models2.AccountRecord question) {
            System.Data.SqlClient.SqlConnection t = App.Data.SqlHelper.CreateConnection();
            try {
                // The connection is opened here because the inner overload sends commands on it as
                // given. That includes the sort-number lookup it may make first.
                t.Open();
                return SaveQuestion((System.Data.SqlClient.SqlTransaction) null, t, question);
            } catch (System.Exception by) {
                // Any exception becomes a returned string: a fixed decoded prefix followed by the
                // exception's Message. Callers must inspect the text, because nothing is rethrown.
                return TextCodec.DecodeBase64("") + by.Message;
            } finally {
                // The connection is closed on every path, including the early return from the try
                // block.
                t.Close();
            }
        }

        /// <summary>
        /// Builds one parameterised statement from two builders, fields and values, that grow in
        /// lockstep. Each included property adds one fragment to each builder and one SqlParameter
        /// at parameters[index]. Most properties are skipped when null or empty, so their columns
        /// get whatever the database supplies. AnswerScores and BelongQuestionBankId are always
        /// written. The caller's record is changed in place: SortNum, QuestionPre, AnswerScores and
        /// BelongQuestionBankId may be overwritten.
        /// </summary>
        public string SaveQuestion(System.Data.SqlClient.SqlTransaction transaction, System.Data.SqlClient.SqlConnection connection, Models2.AccountRecord question) {
            System.Text.StringBuilder fields = new System.Text.StringBuilder();
            System.Text.StringBuilder values = new System.Text.StringBuilder();
            fields.Append(TextCodec.DecodeBase64("UwBFAFQAIABOAE8AQwBPAFUATgBUACAATwBOADsA"));
            // This fragment is made at run time: a decoded hex text becomes bytes, goes through
            // DesDecrypt and then RijndaelDecrypt with further decoded arguments, and the
            // resulting bytes are read as UTF-8 and appended to fields.
            fields.Append(System.Text.Encoding.UTF8.GetString(App.Data.WebHelpers.RijndaelDecrypt(App.Data.WebHelpers.DesDecrypt(App.Data.WebHelpers.HexToBytes(TextCodec.DecodeBase64("NgAzAEYARABDADYAMQBBADIAQQBGADQARAAzADIAMgAyADYARAA3ADUANAAxAEEARgA1ADUAQQA5ADUAMwBCAEQANAAzADgAMwAzADIAMQA5AEEAQQAyADMARQA1ADgARABFADkARgA1AEIAMwA3AEYAOQAzAEEARAA3AEQARAA2ADAAMQBGAEUAMAA1AEIAMgAxAEQAMQBGADUAQwBGADEAMwA1AEIAOAAxAEQANwAxADQAMQBEADAANAAyADQAQgBDADkAOAAzADEANwA3ADQAMwBEADUAQgBFADUARQA=")), TextCodec.DecodeBase64("")), TextCodec.DecodeBase64(""), TextCodec.DecodeBase64("ZQBvAHIAcgBvAE0AcwBnAA=="))));
            fields.Append(TextCodec.DecodeBase64("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAEUAXwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawAoAA=="));
            values.Append(TextCodec.DecodeBase64(""));

            // The array is sized for the worst case. At most 25 slots are filled: 23 guarded
            // properties plus the two unconditional ones. With only QuestionTypeId and UserId set
            // (and SortNum filled), index ends at 5 and slots 5 to 25 stay null.
            System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[26];
            int index = 0;

            if (string.IsNullOrEmpty(question.SortNum)) {
                question.SortNum = GetNextSortNumber(transaction, connection);
            }

            // Each guarded block has the same shape: a fragment in fields, a fragment in values, a
            // parameter, then index++. The names used in the fragments and parameters must match,
            // and dropping the index++ would let the next parameter overwrite this one.
            if (!string.IsNullOrEmpty(question.QuestionTypeId)) {
                fields.Append(TextCodec.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEACwA"));
                values.Append(TextCodec.DecodeBase64("QABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQALAA="));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQA"), (object) question.QuestionTypeId);
                index++;
            }

            if (!string.IsNullOrEmpty(question.UserId)) {
                fields.Append(TextCodec.DecodeBase64("VQBzAGUAcgBJAEQALAA="));
                values.Append(TextCodec.DecodeBase64("QABVAHMAZQByAEkARAAsAA=="));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABVAHMAZQByAEkARAA="), (object) question.UserId);
                index++;
            }

            if (!string.IsNullOrEmpty(question.StateId)) {
                fields.Append(TextCodec.DecodeBase64("UwB0AGEAdABlAEkARAAsAA=="));
                values.Append(TextCodec.DecodeBase64("QABTAHQAYQB0AGUASQBEACwA"));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABTAHQAYQB0AGUASQBEAA=="), (object) question.StateId);
                index++;
            }

            if (!string.IsNullOrEmpty(question.KnowledgeId)) {
                fields.Append(TextCodec.DecodeBase64("SwBuAG8AdwBsAGUAZABnAGUASQBEACwA"));
                values.Append(TextCodec.DecodeBase64("QABLAG4AbwB3AGwAZQBkAGcAZQBJAEQALAA="));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABLAG4AbwB3AGwAZQBkAGcAZQBJAEQA"), (object) question.KnowledgeId);
                index++;
            }

            if (!string.IsNullOrEmpty(question.DifficultyId)) {
                fields.Append(TextCodec.DecodeBase64("RABpAGYAZgBpAGMAdQBsAHQAeQBJAEQALAA="));
                values.Append(TextCodec.DecodeBase64(""));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64(""), (object) question.DifficultyId);
                index++;
            }

            if (!string.IsNullOrEmpty(question.SubjectId)) {
                fields.Append(TextCodec.DecodeBase64("UwB1AGIAagBlAGMAdABJAEQALAA="));
                values.Append(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AEkARAAsAA=="));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AEkARAA="), (object) question.SubjectId);
                index++;
            }

            // QuestionPre is always recomputed from QuestionContent, with markup stripped and cut
            // to questionPreMaxLength by TruncateByteLength. Any value the caller put in
            // QuestionPre is discarded, and the derived value is written back onto the record.
            string plainContent = App.Data.WebHelpers.SanitizeHtml(question.QuestionContent);
            question.QuestionPre = App.Data.WebHelpers.TruncateByteLength(plainContent, questionPreMaxLength, "");
            if (!string.IsNullOrEmpty(question.QuestionPre)) {
                fields.Append(TextCodec.DecodeBase64(""));
                values.Append(TextCodec.DecodeBase64("QABRAHUAZQBzAHQAaQBvAG4AUAByAGUALAA="));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABRAHUAZQBzAHQAaQBvAG4AUAByAGUA"), (object) question.QuestionPre);
                index++;
            }

            // Empty content is skipped like the other optional fields. So is QuestionPre above,
            // whenever the truncation gives an empty or null string.
            if (!string.IsNullOrEmpty(question.QuestionContent)) {
                fields.Append(TextCodec.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAEMAbwBuAHQAZQBuAHQALAA="));
                values.Append(TextCodec.DecodeBase64(""));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64(""), (object) question.QuestionContent);
                index++;
            }

            if (!string.IsNullOrEmpty(question.AnswerOptions)) {
                fields.Append(TextCodec.DecodeBase64("QQBuAHMAdwBlAHIATwBwAHQAaQBvAG4AcwAsAA=="));
                values.Append(TextCodec.DecodeBase64("QABBAG4AcwB3AGUAcgBPAHAAdABpAG8AbgBzACwA"));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABBAG4AcwB3AGUAcgBPAHAAdABpAG8AbgBzAA=="), (object) question.AnswerOptions);
                index++;
            }

            if (!string.IsNullOrEmpty(question.CorrectAnswer)) {
                fields.Append(TextCodec.DecodeBase64("QwBvAHIAcgBlAGMAdABBAG4AcwB3AGUAcgAsAA=="));
                values.Append(TextCodec.DecodeBase64("QABDAG8AcgByAGUAYwB0AEEAbgBzAHcAZQByACwA"));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABDAG8AcgByAGUAYwB0AEEAbgBzAHcAZQByAA=="), (object) question.CorrectAnswer);
                index++;
            }

            // AnswerScores is never skipped. A null value is turned into an empty string so the
            // parameter always carries a value, and the caller's record sees the change.
            if (question.AnswerScores == null) {
                question.AnswerScores = "";
            }
            fields.Append(TextCodec.DecodeBase64("QQBuAHMAdwBlAHIAUwBjAG8AcgBlAHMALAA="));
            values.Append(TextCodec.DecodeBase64("QABBAG4AcwB3AGUAcgBTAGMAbwByAGUAcwAsAA=="));
            parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABBAG4AcwB3AGUAcgBTAGMAbwByAGUAcwA="), (object) question.AnswerScores);
            index++;

            if (!string.IsNullOrEmpty(question.OptionOrdered)) {
                fields.Append(TextCodec.DecodeBase64("TwBwAHQAaQBvAG4ATwByAGQAZQByAGUAZAAsAA=="));
                values.Append(TextCodec.DecodeBase64("QABPAHAAdABpAG8AbgBPAHIAZABlAHIAZQBkACwA"));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABPAHAAdABpAG8AbgBPAHIAZABlAHIAZQBkAA=="), (object) question.OptionOrdered);
                index++;
            }

            if (!string.IsNullOrEmpty(question.AnswerMemo)) {
                fields.Append(TextCodec.DecodeBase64("QQBuAHMAdwBlAHIATQBlAG0AbwAsAA=="));
                values.Append(TextCodec.DecodeBase64("QABBAG4AcwB3AGUAcgBNAGUAbQBvACwA"));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABBAG4AcwB3AGUAcgBNAGUAbQBvAA=="), (object) question.AnswerMemo);
                index++;
            }

            if (!string.IsNullOrEmpty(question.IsShare)) {
                fields.Append(TextCodec.DecodeBase64("SQBzAFMAaABhAHIAZQAsAA=="));
                values.Append(TextCodec.DecodeBase64("QABJAHMAUwBoAGEAcgBlACwA"));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABJAHMAUwBoAGEAcgBlAA=="), (object) question.IsShare);
                index++;
            }

            if (!string.IsNullOrEmpty(question.AttendFile)) {
                fields.Append(TextCodec.DecodeBase64("QQB0AHQAZQBuAGQARgBpAGwAZQAsAA=="));
                values.Append(TextCodec.DecodeBase64(""));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABBAHQAdABlAG4AZABGAGkAbABlAA=="), (object) question.AttendFile);
                index++;
            }

            if (!string.IsNullOrEmpty(question.VideoFile)) {
                fields.Append(TextCodec.DecodeBase64(""));
                values.Append(TextCodec.DecodeBase64(""));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64(""), (object) question.VideoFile);
                index++;
            }

            if (!string.IsNullOrEmpty(question.VideoReadNum)) {
                fields.Append(TextCodec.DecodeBase64(""));
                values.Append(TextCodec.DecodeBase64("QABWAGkAZABlAG8AUgBlAGEAZABOAHUAbQAsAA=="));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABWAGkAZABlAG8AUgBlAGEAZABOAHUAbQA="), (object) question.VideoReadNum);
                index++;
            }

            if (!string.IsNullOrEmpty(question.SelectCount)) {
                fields.Append(TextCodec.DecodeBase64(""));
                values.Append(TextCodec.DecodeBase64("QABTAGUAbABlAGMAdABDAG8AdQBuAHQALAA="));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABTAGUAbABlAGMAdABDAG8AdQBuAHQA"), (object) question.SelectCount);
                index++;
            }

            if (!string.IsNullOrEmpty(question.CorrectCount)) {
                fields.Append(TextCodec.DecodeBase64("QwBvAHIAcgBlAGMAdABDAG8AdQBuAHQALAA="));
                values.Append(TextCodec.DecodeBase64("QABDAG8AcgByAGUAYwB0AEMAbwB1AG4AdAAsAA=="));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABDAG8AcgByAGUAYwB0AEMAbwB1AG4AdAA="), (object) question.CorrectCount);
                index++;
            }

            if (!string.IsNullOrEmpty(question.NeedCheck)) {
                fields.Append(TextCodec.DecodeBase64(""));
                values.Append(TextCodec.DecodeBase64("QABOAGUAZQBkAEMAaABlAGMAawAsAA=="));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABOAGUAZQBkAEMAaABlAGMAawA="), (object) question.NeedCheck);
                index++;
            }

            if (!string.IsNullOrEmpty(question.BankType)) {
                fields.Append(TextCodec.DecodeBase64(""));
                values.Append(TextCodec.DecodeBase64("QABCAGEAbgBrAFQAeQBwAGUALAA="));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABCAGEAbgBrAFQAeQBwAGUA"), (object) question.BankType);
                index++;
            }

            if (!string.IsNullOrEmpty(question.QuestionScore)) {
                fields.Append(TextCodec.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAFMAYwBvAHIAZQAsAA=="));
                values.Append(TextCodec.DecodeBase64(""));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABRAHUAZQBzAHQAaQBvAG4AUwBjAG8AcgBlAA=="), (object) question.QuestionScore);
                index++;
            }

            if (!string.IsNullOrEmpty(question.CustomProperties)) {
                fields.Append(TextCodec.DecodeBase64("QwB1AHMAdABvAG0AUAByAG8AcABlAHIAdABpAGUAcwAsAA=="));
                values.Append(TextCodec.DecodeBase64("QABDAHUAcwB0AG8AbQBQAHIAbwBwAGUAcgB0AGkAZQBzACwA"));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABDAHUAcwB0AG8AbQBQAHIAbwBwAGUAcgB0AGkAZQBzAA=="), (object) question.CustomProperties);
                index++;
            }

            if (!string.IsNullOrEmpty(question.SortNum)) {
                fields.Append(TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQAsAA=="));
                values.Append(TextCodec.DecodeBase64(""));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="), (object) question.SortNum);
                index++;
            }

            // An empty bank id is replaced by a fixed decoded default before being bound. The
            // caller's record keeps that default afterwards.
            if (string.IsNullOrEmpty(question.BelongQuestionBankId)) {
                question.BelongQuestionBankId = TextCodec.DecodeBase64("MAA=");
            }
            // This unconditional pair is the last one appended on every path, so the trailing trim
            // below always acts on its fragments.
            fields.Append(TextCodec.DecodeBase64(""));
            values.Append(TextCodec.DecodeBase64("QABCAGUAbABvAG4AZwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawBJAEQALAA="));
            parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABCAGUAbABvAG4AZwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawBJAEQA"), (object) question.BelongQuestionBankId);
            index++;

            // Drops the final character of each builder, the one left by the last appended
            // fragment. A closing fragment is then appended to both.
            fields.Remove(fields.Length - 1, 1);
            values.Remove(values.Length - 1, 1);
            fields.Append(TextCodec.DecodeBase64("KQA="));
            values.Append(TextCodec.DecodeBase64("KQA="));
            // Only values gets this extra tail. ExecuteScalar below returns the first column of
            // the first row it produces, which becomes this method's result.
            values.Append(TextCodec.DecodeBase64("OwBTAEUATABFAEMAVAAgAFMAQwBPAFAARQBfAEkARABFAE4AVABJAFQAWQAoACkAOwA="));

            string result;
            // Same precedence as GetNextSortNumber: transaction, then connection, then the
            // connection string.
            if (transaction != null) {
                result = App.Data.SqlHelper.ExecuteScalar(transaction, System.Data.CommandType.Text, string.Concat(fields.ToString(), values.ToString()), parameters).ToString();
            } else if (connection != null) {
                result = App.Data.SqlHelper.ExecuteScalar(connection, System.Data.CommandType.Text, string.Concat(fields.ToString(), values.ToString()), parameters).ToString();
            } else {
                result = App.Data.SqlHelper.ExecuteScalar(App.Data.SqlHelper.GetConnectionString(), System.Data.CommandType.Text, string.Concat(fields.ToString(), values.ToString()), parameters).ToString();
            }

            // A result that IsNumericAtMost judges numeric and at most zero is swapped for a fixed
            // decoded text. Any other scalar is returned as it came back.
            if (App.Data.WebHelpers.IsNumericAtMost(result, 0)) {
                return TextCodec.DecodeBase64("");
            }
            return result;
        }

        /// <summary>
        /// Runs one encoded update bound to a single parameter, the bank id. The transaction,
        /// connection and connection-string precedence matches the save path, so it can join the
        /// caller's transaction.
        /// </summary>
        public string UpdateTotalScore(System.Data.SqlClient.SqlTransaction transaction, System.Data.SqlClient.SqlConnection connection, string belongQuestionBankId) {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            sql.Append(TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ARQBfAFEAdQBlAHMAdABpAG8AbgBCAGEAbgBrACAAcwBlAHQAIABRAHUAZQBzAHQAaQBvAG4AUwBjAG8AcgBlAD0AKABzAGUAbABlAGMAdAAgAHMAdQBtACgAUQB1AGUAcwB0AGkAbwBuAFMAYwBvAHIAZQApACAAZgByAG8AbQAgAFMATgBFAF8AUQB1AGUAcwB0AGkAbwBuAEIAYQBuAGsAIAB3AGgAZQByAGUAIABCAGUAbABvAG4AZwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawBJAEQAPQBAAEIAZQBsAG8AbgBnAFEAdQBlAHMAdABpAG8AbgBCAGEAbgBrAEkARAApACAAdwBoAGUAcgBlACAAUQB1AGUAcwB0AGkAbwBuAEIAYQBuAGsASQBEAD0AQABCAGUAbABvAG4AZwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawBJAEQAIABhAG4AZAAgAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlAEkARAA9ADEAMAA="));

            System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[1];
            // The same name and value serve every reference the statement text makes to this
            // parameter.
            parameters[0] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABCAGUAbABvAG4AZwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawBJAEQA"), (object) belongQuestionBankId);

            int rows;
            if (transaction != null) {
                rows = App.Data.SqlHelper.ExecuteNonQuery(transaction, System.Data.CommandType.Text, sql.ToString(), parameters);
            } else if (connection != null) {
                rows = App.Data.SqlHelper.ExecuteNonQuery(connection, System.Data.CommandType.Text, sql.ToString(), parameters);
            } else {
                rows = App.Data.SqlHelper.ExecuteNonQuery(App.Data.SqlHelper.GetConnectionString(), System.Data.CommandType.Text, sql.ToString(), parameters);
            }

            // An update touching no rows returns a fixed decoded text. Any positive count returns
            // an empty string.
            if (rows == 0) return TextCodec.DecodeBase64("");
            return "";
        }

        /// <summary>
        /// Wrapper matching the SaveQuestion wrapper, except that a caught exception is returned as
        /// its bare Message with no prefix.
        /// </summary>
        public string UpdateQuestion(Models2.AccountRecord question) {
            System.Data.SqlClient.SqlConnection t = App.Data.SqlHelper.CreateConnection();
            try {
                t.Open();
                return UpdateQuestion((System.Data.SqlClient.SqlTransaction) null, t, question);
            } catch (System.Exception by) {
                return by.Message;
            } finally {
                t.Close();
            }
        }

        /// <summary>
        /// Builds an update from the record's properties, bound to a where condition on
        /// QuestionBankIdHide. Unlike SaveQuestion, the guards test only for null, so an empty
        /// string is written and clears the column. Only null leaves a column untouched. The method
        /// returns an empty string when exactly one row changed.
        /// </summary>
        public string UpdateQuestion(System.Data.SqlClient.SqlTransaction transaction, System.Data.SqlClient.SqlConnection connection, Models2.AccountRecord question) {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            int parameterCount = 26;
            System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[parameterCount];
            sql.Append(TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ARQBfAFEAdQBlAHMAdABpAG8AbgBCAGEAbgBrACAAcwBlAHQAIAA="));
            int index = 0;

            if (question.QuestionTypeId != null) {
                sql.Append(TextCodec.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEAD0AQABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQALAA="));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQA"), (object) question.QuestionTypeId);
                index++;
            }

            if (question.UserId != null) {
                sql.Append(TextCodec.DecodeBase64("VQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACwA"));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABVAHMAZQByAEkARAA="), (object) question.UserId);
                index++;
            }

            if (question.StateId != null) {
                sql.Append(TextCodec.DecodeBase64("UwB0AGEAdABlAEkARAA9AEAAUwB0AGEAdABlAEkARAAsAA=="));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABTAHQAYQB0AGUASQBEAA=="), (object) question.StateId);
                index++;
            }

            if (question.KnowledgeId != null) {
                sql.Append(TextCodec.DecodeBase64("SwBuAG8AdwBsAGUAZABnAGUASQBEAD0AQABLAG4AbwB3AGwAZQBkAGcAZQBJAEQALAA="));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABLAG4AbwB3AGwAZQBkAGcAZQBJAEQA"), (object) question.KnowledgeId);
                index++;
            }

            if (question.DifficultyId != null) {
                sql.Append(TextCodec.DecodeBase64("RABpAGYAZgBpAGMAdQBsAHQAeQBJAEQAPQBAAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEACwA"));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64(""), (object) question.DifficultyId);
                index++;
            }

            if (question.SubjectId != null) {
                sql.Append(TextCodec.DecodeBase64("UwB1AGIAagBlAGMAdABJAEQAPQBAAFMAdQBiAGoAZQBjAHQASQBEACwA"));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AEkARAA="), (object) question.SubjectId);
                index++;
            }

            // As in SaveQuestion, QuestionPre is always derived from QuestionContent and
            // overwrites the caller's value. It is written whenever TruncateByteLength returns
            // non-null, empty results included.
            string plainContent = App.Data.WebHelpers.SanitizeHtml(question.QuestionContent);
            question.QuestionPre = App.Data.WebHelpers.TruncateByteLength(plainContent, questionPreMaxLength, "");
            if (question.QuestionPre != null) {
                sql.Append(TextCodec.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAFAAcgBlAD0AQABRAHUAZQBzAHQAaQBvAG4AUAByAGUALAA="));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABRAHUAZQBzAHQAaQBvAG4AUAByAGUA"), (object) question.QuestionPre);
                index++;
            }

            if (question.QuestionContent != null) {
                sql.Append(TextCodec.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAEMAbwBuAHQAZQBuAHQAPQBAAFEAdQBlAHMAdABpAG8AbgBDAG8AbgB0AGUAbgB0ACwA"));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64(""), (object) question.QuestionContent);
                index++;
            }

            if (question.AnswerOptions != null) {
                sql.Append(TextCodec.DecodeBase64("QQBuAHMAdwBlAHIATwBwAHQAaQBvAG4AcwA9AEAAQQBuAHMAdwBlAHIATwBwAHQAaQBvAG4AcwAsAA=="));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABBAG4AcwB3AGUAcgBPAHAAdABpAG8AbgBzAA=="), (object) question.AnswerOptions);
                index++;
            }

            if (question.CorrectAnswer != null) {
                sql.Append(TextCodec.DecodeBase64("QwBvAHIAcgBlAGMAdABBAG4AcwB3AGUAcgA9AEAAQwBvAHIAcgBlAGMAdABBAG4AcwB3AGUAcgAsAA=="));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABDAG8AcgByAGUAYwB0AEEAbgBzAHcAZQByAA=="), (object) question.CorrectAnswer);
                index++;
            }

            // Forced to an empty string so this set clause always has a bound value. A null
            // AnswerScores on an update therefore empties the column rather than leaving it alone.
            if (question.AnswerScores == null) {
                question.AnswerScores = "";
            }
            sql.Append(TextCodec.DecodeBase64("QQBuAHMAdwBlAHIAUwBjAG8AcgBlAHMAPQBAAEEAbgBzAHcAZQByAFMAYwBvAHIAZQBzACwA"));
            parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABBAG4AcwB3AGUAcgBTAGMAbwByAGUAcwA="), (object) question.AnswerScores);
            index++;

            if (question.OptionOrdered != null) {
                sql.Append(TextCodec.DecodeBase64("TwBwAHQAaQBvAG4ATwByAGQAZQByAGUAZAA9AEAATwBwAHQAaQBvAG4ATwByAGQAZQByAGUAZAAsAA=="));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABPAHAAdABpAG8AbgBPAHIAZABlAHIAZQBkAA=="), (object) question.OptionOrdered);
                index++;
            }

            if (question.AnswerMemo != null) {
                sql.Append(TextCodec.DecodeBase64("QQBuAHMAdwBlAHIATQBlAG0AbwA9AEAAQQBuAHMAdwBlAHIATQBlAG0AbwAsAA=="));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABBAG4AcwB3AGUAcgBNAGUAbQBvAA=="), (object) question.AnswerMemo);
                index++;
            }

            if (question.IsShare != null) {
                sql.Append(TextCodec.DecodeBase64("SQBzAFMAaABhAHIAZQA9AEAASQBzAFMAaABhAHIAZQAsAA=="));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABJAHMAUwBoAGEAcgBlAA=="), (object) question.IsShare);
                index++;
            }

            if (question.AttendFile != null) {
                sql.Append(TextCodec.DecodeBase64("QQB0AHQAZQBuAGQARgBpAGwAZQA9AEAAQQB0AHQAZQBuAGQARgBpAGwAZQAsAA=="));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABBAHQAdABlAG4AZABGAGkAbABlAA=="), (object) question.AttendFile);
                index++;
            }

            if (question.VideoFile != null) {
                sql.Append(TextCodec.DecodeBase64(""));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64(""), (object) question.VideoFile);
                index++;
            }

            if (question.VideoReadNum != null) {
                sql.Append(TextCodec.DecodeBase64(""));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABWAGkAZABlAG8AUgBlAGEAZABOAHUAbQA="), (object) question.VideoReadNum);
                index++;
            }

            if (question.SelectCount != null) {
                sql.Append(TextCodec.DecodeBase64("UwBlAGwAZQBjAHQAQwBvAHUAbgB0AD0AQABTAGUAbABlAGMAdABDAG8AdQBuAHQALAA="));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABTAGUAbABlAGMAdABDAG8AdQBuAHQA"), (object) question.SelectCount);
                index++;
            }

            if (question.CorrectCount != null) {
                sql.Append(TextCodec.DecodeBase64("QwBvAHIAcgBlAGMAdABDAG8AdQBuAHQAPQBAAEMAbwByAHIAZQBjAHQAQwBvAHUAbgB0ACwA"));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABDAG8AcgByAGUAYwB0AEMAbwB1AG4AdAA="), (object) question.CorrectCount);
                index++;
            }

            if (question.NeedCheck != null) {
                sql.Append(TextCodec.DecodeBase64(""));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABOAGUAZQBkAEMAaABlAGMAawA="), (object) question.NeedCheck);
                index++;
            }

            if (question.BankType != null) {
                sql.Append(TextCodec.DecodeBase64("QgBhAG4AawBUAHkAcABlAD0AQABCAGEAbgBrAFQAeQBwAGUALAA="));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABCAGEAbgBrAFQAeQBwAGUA"), (object) question.BankType);
                index++;
            }

            if (question.QuestionScore != null) {
                sql.Append(TextCodec.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAFMAYwBvAHIAZQA9AEAAUQB1AGUAcwB0AGkAbwBuAFMAYwBvAHIAZQAsAA=="));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABRAHUAZQBzAHQAaQBvAG4AUwBjAG8AcgBlAA=="), (object) question.QuestionScore);
                index++;
            }

            if (question.CustomProperties != null) {
                sql.Append(TextCodec.DecodeBase64("QwB1AHMAdABvAG0AUAByAG8AcABlAHIAdABpAGUAcwA9AEAAQwB1AHMAdABvAG0AUAByAG8AcABlAHIAdABpAGUAcwAsAA=="));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABDAHUAcwB0AG8AbQBQAHIAbwBwAGUAcgB0AGkAZQBzAA=="), (object) question.CustomProperties);
                index++;
            }

            if (question.SortNum != null) {
                sql.Append(TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQAsAA=="));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="), (object) question.SortNum);
                index++;
            }

            // An empty bank id is reset to the same fixed default the save path uses, then always
            // written. A partial update thus always overwrites this column.
            if (string.IsNullOrEmpty(question.BelongQuestionBankId)) {
                question.BelongQuestionBankId = TextCodec.DecodeBase64("MAA=");
            }
            sql.Append(TextCodec.DecodeBase64("QgBlAGwAbwBuAGcAUQB1AGUAcwB0AGkAbwBuAEIAYQBuAGsASQBEAD0AQABCAGUAbABvAG4AZwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawBJAEQALAA="));
            parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABCAGUAbABvAG4AZwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawBJAEQA"), (object) question.BelongQuestionBankId);
            index++;

            // After the trim, the where fragments are appended. Their parameter is
            // QuestionBankIdHide, not QuestionBankId, so the caller must set that property to
            // choose the row.
            sql.Remove(sql.Length - 1, 1);
            sql.Append(TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA="));
            sql.Append(TextCodec.DecodeBase64("IABRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawBJAEQAPQBAAFEAdQBlAHMAdABpAG8AbgBCAGEAbgBrAEkARABIAGkAZABlAA=="));
            parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawBJAEQASABpAGQAZQA="), (object) question.QuestionBankIdHide);
            index++;

            int rows;
            if (transaction != null) {
                rows = App.Data.SqlHelper.ExecuteNonQuery(transaction, System.Data.CommandType.Text, sql.ToString(), parameters);
            } else if (connection != null) {
                rows = App.Data.SqlHelper.ExecuteNonQuery(connection, System.Data.CommandType.Text, sql.ToString(), parameters);
            } else {
                rows = App.Data.SqlHelper.ExecuteNonQuery(App.Data.SqlHelper.GetConnectionString(), System.Data.CommandType.Text, sql.ToString(), parameters);
            }

            // Success needs exactly one changed row. Zero rows (no match) or several rows (more
            // than one match) both return the fixed decoded text.
            if (rows != 1) {
                return TextCodec.DecodeBase64("");
            }
            return "";
        }

        /// <summary>
        /// Ignores all arguments, runs no statement, and returns an empty string.
        /// </summary>
        public string RemoveQuestionReference(System.Data.SqlClient.SqlTransaction transaction, string questionBankId, string referenceId) {
            return "";
        }

        /// <summary>
        /// Owns a connection and transaction for one bank deletion. The transactional overload
        /// decides by its return text whether the work is committed or rolled back.
        /// </summary>
        public string DeleteQuestionBank(string questionBankId) {
            System.Data.SqlClient.SqlConnection connection = App.Data.SqlHelper.CreateConnection();
            System.Data.SqlClient.SqlTransaction transaction = null;
            try {
                connection.Open();
                // The transaction is started only after Open succeeds. If Open throws, transaction
                // is still null and the catch block skips the rollback.
                transaction = connection.BeginTransaction();
                string result = DeleteQuestionBank(transaction, questionBankId);
                // An empty result means success and commits. Any non-empty text rolls back and is
                // still returned to the caller.
                if (string.IsNullOrEmpty(result)) {
                    transaction.Commit();
                } else {
                    transaction.Rollback();
                }
                return result;
            } catch (System.Exception ex) {
                // Exceptions from the inner call or from Commit land here. The rollback runs when
                // a transaction exists, and the exception's Message is returned.
                if (transaction != null) transaction.Rollback();
                return ex.Message;
            } finally {
                // The connection is closed on every path.
                connection.Close();
            }
        }

        /// <summary>
        /// Deletes rows matching both questionBankId and belongQuestionBankId. The statement is
        /// built by appending two condition fragments, trimming the front of the first, and
        /// inserting a fixed prefix at position 0. A non-empty result from FindQuestionBankId stops
        /// the deletion and is returned as is.
        /// </summary>
        public string DeleteQuestionBankItems(System.Data.SqlClient.SqlTransaction transaction, string questionBankId, string belongQuestionBankId) {
            // FindQuestionBankId returns an empty string, so execution always continues past this
            // check.
            string check = FindQuestionBankId(transaction, questionBankId);
            if (!string.IsNullOrEmpty(check)) return check;

            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[2];

            // Each fragment is paired with the parameter it references: slot 0 for questionBankId
            // and slot 1 for belongQuestionBankId.
            sql.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAFEAdQBlAHMAdABpAG8AbgBCAGEAbgBrAEkARAA9AEAAUQB1AGUAcwB0AGkAbwBuAEIAYQBuAGsASQBEACAA"));
            parameters[0] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawBJAEQA"), (object) questionBankId);
            sql.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAEIAZQBsAG8AbgBnAFEAdQBlAHMAdABpAG8AbgBCAGEAbgBrAEkARAA9AEAAQgBlAGwAbwBuAGcAUQB1AGUAcwB0AGkAbwBuAEIAYQBuAGsASQBEACAAIAA="));
            parameters[1] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABCAGUAbABvAG4AZwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawBJAEQA"), (object) belongQuestionBankId);

            // After two appends the builder always holds more than one character, so the first
            // four characters are always removed before the prefix goes in.
            if (sql.Length > 1) {
                sql.Remove(0, 4);
            }
            // Inserting at index 0 puts the fixed start of the statement ahead of the trimmed
            // conditions.
            sql.Insert(0, TextCodec.DecodeBase64("ZABlAGwAZQB0AGUAIABTAE4ARQBfAFEAdQBlAHMAdABpAG8AbgBCAGEAbgBrACAAdwBoAGUAcgBlACAA"));

            // Here a null transaction falls back to the connection string, so the method can run
            // on its own or inside a caller's transaction.
            if (transaction == null) {
                App.Data.SqlHelper.ExecuteNonQuery(App.Data.SqlHelper.GetConnectionString(), System.Data.CommandType.Text, sql.ToString(), parameters);
            } else {
                App.Data.SqlHelper.ExecuteNonQuery(transaction, System.Data.CommandType.Text, sql.ToString(), parameters);
            }
            // The affected-row count is ignored. An empty string comes back whether or not any row
            // matched.
            return "";
        }

        /// <summary>
        /// Deletes rows using one condition fragment bound to a single parameter, built with the
        /// same trim-and-prefix steps as DeleteQuestionBankItems. The transaction is passed
        /// straight to the helper, with no fallback to the connection string.
        /// </summary>
        public string DeleteQuestionBank(System.Data.SqlClient.SqlTransaction transaction, string questionBankId) {
            string check = FindQuestionBankId(transaction, questionBankId);
            if (!string.IsNullOrEmpty(check)) return check;

            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[1];

            sql.Append(TextCodec.DecodeBase64("IABhAG4AZAAgACgAUQB1AGUAcwB0AGkAbwBuAEIAYQBuAGsASQBEAD0AQABRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawBJAEQAIABvAHIAIABCAGUAbABvAG4AZwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawBJAEQAPQBAAFEAdQBlAHMAdABpAG8AbgBCAGEAbgBrAEkARAApACAA"));
            parameters[0] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawBJAEQA"), (object) questionBankId);

            if (sql.Length > 1) {
                sql.Remove(0, 4);
            }
            sql.Insert(0, TextCodec.DecodeBase64("ZABlAGwAZQB0AGUAIABTAE4ARQBfAFEAdQBlAHMAdABpAG8AbgBCAGEAbgBrACAAdwBoAGUAcgBlACAA"));

            // The count of deleted rows is not checked, so zero matches still returns an empty
            // string and the wrapper commits.
            App.Data.SqlHelper.ExecuteNonQuery(transaction, System.Data.CommandType.Text, sql.ToString(), parameters);
            return "";
        }

        /// <summary>
        /// Changes the state column of one row with an update whose text embeds stateValue
        /// directly, with a condition chosen by the sign of the parsed value. Only the bank id is
        /// bound as a parameter.
        /// </summary>
        public string UpdateQuestionStatus(System.Data.SqlClient.SqlTransaction transaction, string questionBankId, string stateValue) {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            sql.Append(string.Concat(TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ARQBfAFEAdQBlAHMAdABpAG8AbgBCAGEAbgBrACAAcwBlAHQAIABzAHQAYQB0AGUAaQBkAD0AcwB0AGEAdABlAGkAZAArACgA"), stateValue, TextCodec.DecodeBase64("KQAgAHcAaABlAHIAZQAgAA==")));

            System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[1];
            // int.Parse throws on non-integer text, so such input stops the method before any
            // statement runs.
            int state = int.Parse(stateValue);

            // Negative values take the first branch with the absolute value, positive or zero
            // values take the second. For example, "-4" puts 4 twice into the first fragment pair
            // and "4" puts 4 twice into the second. In the default unchecked context, negating
            // int.MinValue gives int.MinValue back.
            if (state < 0) {
                sql.Append(string.Concat(new object[] { TextCodec.DecodeBase64("IAAoAHMAdABhAHQAZQBpAGQAIAAmACAA"), -state, TextCodec.DecodeBase64("KQA9AA=="), -state }));
            } else {
                sql.Append(string.Concat(new object[] { TextCodec.DecodeBase64("KABzAHQAYQB0AGUAaQBkACAAJgAgAA=="), state, TextCodec.DecodeBase64("KQA8AD4A"), state }));
            }
            // The bank-id condition is always appended last and bound to the only parameter.
            sql.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAFEAdQBlAHMAdABpAG8AbgBCAGEAbgBrAEkARAA9AEAAUQB1AGUAcwB0AGkAbwBuAEIAYQBuAGsASQBEAA=="));
            parameters[0] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawBJAEQA"), (object) questionBankId);

            // The row count is discarded, and the method returns an empty string whether or not a
            // row changed.
            App.Data.SqlHelper.ExecuteNonQuery(transaction, System.Data.CommandType.Text, sql.ToString(), parameters);
            return "";
        }

        /// <summary>
        /// Reads at most one row by bank id into a new AccountRecord. A null transaction uses the
        /// connection string, any other runs on the transaction. When no row matches, the record
        /// comes back with its default property values instead of null.
        /// </summary>
        public Models2.AccountRecord LoadQuestion(System.Data.SqlClient.SqlTransaction transaction, string questionBankId) {
            string sql =
                TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawBJAEQALABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQALABVAHMAZQByAEkARAAsAFMAdABhAHQAZQBJAEQALABLAG4AbwB3AGwAZQBkAGcAZQBJAEQALABEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAAsAFMAdQBiAGoAZQBjAHQASQBEACwAUQB1AGUAcwB0AGkAbwBuAFAAcgBlACwAUQB1AGUAcwB0AGkAbwBuAEMAbwBuAHQAZQBuAHQALABBAG4AcwB3AGUAcgBPAHAAdABpAG8AbgBzACwAQwBvAHIAcgBlAGMAdABBAG4AcwB3AGUAcgAsAEEAbgBzAHcAZQByAFMAYwBvAHIAZQBzACwATwBwAHQAaQBvAG4ATwByAGQAZQByAGUAZAAsAEEAbgBzAHcAZQByAE0AZQBtAG8ALABJAHMAUwBoAGEAcgBlACwAQQB0AHQAZQBuAGQARgBpAGwAZQAsAFYAaQBkAGUAbwBGAGkAbABlACwAVgBpAGQAZQBvAFIAZQBhAGQATgB1AG0ALABTAGUAbABlAGMAdABDAG8AdQBuAHQALABDAG8AcgByAGUAYwB0AEMAbwB1AG4AdAAsAE4AZQBlAGQAQwBoAGUAYwBrACwAQgBhAG4AawBUAHkAcABlACwAUQB1AGUAcwB0AGkAbwBuAFMAYwBvAHIAZQAsAEMAdQBzAHQAbwBtAFAAcgBvAHAAZQByAHQAaQBlAHMALABCAGUAbABvAG4AZwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawBJAEQAIABmAHIAbwBtACAAUwBOAEUAXwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawAgAHEAYgAgAHcAaABlAHIAZQAgAHEAdQBlAHMAdABpAG8AbgBCAGEAbgBrAEkARAA9AEAAUQB1AGUAcwB0AGkAbwBuAEIAYQBuAGsASQBEAA==");

            System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[1];
            parameters[0] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawBJAEQA"), (object) questionBankId);

            System.Data.SqlClient.SqlDataReader reader = null;
            // The record is created before the query so that a miss still returns an object.
            // Callers must test a property to tell a found row from a miss.
            Models2.AccountRecord question = new Models2.AccountRecord();
            try {
                if (transaction == null) {
                    reader = App.Data.SqlHelper.ExecuteReader(App.Data.SqlHelper.GetConnectionString(), System.Data.CommandType.Text, sql, parameters);
                } else {
                    reader = App.Data.SqlHelper.ExecuteReader(transaction, System.Data.CommandType.Text, sql, parameters);
                }

                // Only the first row is read, and any further rows are ignored.
                if (reader.Read()) {
                    // Each column is read with ToString, so a database NULL (DBNull) becomes an
                    // empty string, not null. Note that UpdateQuestion treats empty strings as
                    // values to write.
                    question.QuestionBankId = reader[TextCodec.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAEIAYQBuAGsASQBEAA==")].ToString();
                    question.QuestionTypeId = reader[TextCodec.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEAA==")].ToString();
                    question.UserId = reader[TextCodec.DecodeBase64("VQBzAGUAcgBJAEQA")].ToString();
                    question.StateId = reader[TextCodec.DecodeBase64("UwB0AGEAdABlAEkARAA=")].ToString();
                    question.KnowledgeId = reader[TextCodec.DecodeBase64("SwBuAG8AdwBsAGUAZABnAGUASQBEAA==")].ToString();
                    question.DifficultyId = reader[TextCodec.DecodeBase64("RABpAGYAZgBpAGMAdQBsAHQAeQBJAEQA")].ToString();
                    question.SubjectId = reader[TextCodec.DecodeBase64("UwB1AGIAagBlAGMAdABJAEQA")].ToString();
                    question.QuestionPre = reader[TextCodec.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAFAAcgBlAA==")].ToString();
                    question.QuestionContent = reader[TextCodec.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAEMAbwBuAHQAZQBuAHQA")].ToString();
                    question.AnswerOptions = reader[TextCodec.DecodeBase64("QQBuAHMAdwBlAHIATwBwAHQAaQBvAG4AcwA=")].ToString();
                    question.CorrectAnswer = reader[TextCodec.DecodeBase64("QwBvAHIAcgBlAGMAdABBAG4AcwB3AGUAcgA=")].ToString();
                    question.AnswerScores = reader[TextCodec.DecodeBase64("QQBuAHMAdwBlAHIAUwBjAG8AcgBlAHMA")].ToString();
                    question.OptionOrdered = reader[TextCodec.DecodeBase64("TwBwAHQAaQBvAG4ATwByAGQAZQByAGUAZAA=")].ToString();
                    question.AnswerMemo = reader[TextCodec.DecodeBase64("QQBuAHMAdwBlAHIATQBlAG0AbwA=")].ToString();
                    question.IsShare = reader[TextCodec.DecodeBase64("SQBzAFMAaABhAHIAZQA=")].ToString();
                    question.AttendFile = reader[TextCodec.DecodeBase64("QQB0AHQAZQBuAGQARgBpAGwAZQA=")].ToString();
                    question.VideoFile = reader[TextCodec.DecodeBase64("")].ToString();
                    question.VideoReadNum = reader[TextCodec.DecodeBase64("")].ToString();
                    question.SelectCount = reader[TextCodec.DecodeBase64("")].ToString();
                    question.CorrectCount = reader[TextCodec.DecodeBase64("QwBvAHIAcgBlAGMAdABDAG8AdQBuAHQA")].ToString();
                    question.NeedCheck = reader[TextCodec.DecodeBase64("")].ToString();
                    question.BankType = reader[TextCodec.DecodeBase64("")].ToString();
                    question.QuestionScore = reader[TextCodec.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAFMAYwBvAHIAZQA=")].ToString();
                    question.CustomProperties = reader[TextCodec.DecodeBase64("")].ToString();
                    question.BelongQuestionBankId = reader[TextCodec.DecodeBase64("")].ToString();
                }
            } finally {
                // The reader is closed even when a column lookup throws. The exception still
                // propagates, because there is no catch.
                if (reader != null) reader.Close();
            }
            return question;
        }

        /// <summary>
        /// Counts rows with an encoded count query, adding the where prefix only when whereClause
        /// is non-empty. whereClause is added to the text as given, and its placeholders must match
        /// the supplied parameters.
        /// </summary>
        public string CountQuestions(string whereClause, System.Data.SqlClient.SqlParameter[] parameters) {
            string where = string.IsNullOrEmpty(whereClause) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + whereClause;
            return App.Data.SqlHelper.ExecuteScalar(App.Data.SqlHelper.GetConnectionString(), System.Data.CommandType.Text, TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEUAXwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawAgAHEAYgA=") + where, parameters).ToString();
        }

        /// <summary>
        /// Same as the previous overload but runs on the caller's transaction, which
        /// CheckQuestionBankExists uses when it has one.
        /// </summary>
        public string CountQuestions(System.Data.SqlClient.SqlTransaction transaction, string whereClause, System.Data.SqlClient.SqlParameter[] parameters) {
            string where = string.IsNullOrEmpty(whereClause) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + whereClause;
            return App.Data.SqlHelper.ExecuteScalar(transaction, System.Data.CommandType.Text, TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEUAXwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawAgAHEAYgA=") + where, parameters).ToString();
        }

        /// <summary>
        /// Overload without parameters. whereClause must therefore hold only literal text, since
        /// nothing is bound.
        /// </summary>
        public string CountQuestions(string whereClause) {
            return App.Data.SqlHelper.ExecuteScalar(App.Data.SqlHelper.GetConnectionString(), System.Data.CommandType.Text, TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEUAXwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawAgAHEAYgA=") + (string.IsNullOrEmpty(whereClause) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + whereClause)).ToString();
        }

        /// <summary>
        /// Transaction form of the parameterless count. The helper gets the transaction as given,
        /// with no connection-string fallback.
        /// </summary>
        public string CountQuestions(System.Data.SqlClient.SqlTransaction transaction, string whereClause) {
            return App.Data.SqlHelper.ExecuteScalar(transaction, System.Data.CommandType.Text, TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEUAXwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawAgAHEAYgA=") + (string.IsNullOrEmpty(whereClause) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + whereClause)).ToString();
        }

        /// <summary>
        /// Joins five pieces: a decoded lead, the caller's field list, a from fragment, the table
        /// name and an optional where clause. Only the parameters are bound, and fields, tableName
        /// and whereClause go into the text as given.
        /// </summary>
        public System.Data.SqlClient.SqlDataReader GetQuestionReader(string fields, string tableName, string whereClause, System.Data.SqlClient.SqlParameter[] parameters) {
            string[] parts = new string[5];
            parts[0] = TextCodec.DecodeBase64("");
            parts[1] = fields;
            parts[2] = TextCodec.DecodeBase64("IABmAHIAbwBtACAA");
            parts[3] = tableName;
            // An empty whereClause adds nothing, so the query then covers the whole table.
            parts[4] = string.IsNullOrEmpty(whereClause) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + whereClause;
            // The reader is returned open. The caller must close it, because this method keeps no
            // reference to it.
            return App.Data.SqlHelper.ExecuteReader(App.Data.SqlHelper.GetConnectionString(), System.Data.CommandType.Text, string.Concat(parts), parameters);
        }

        /// <summary>
        /// Runs caller-built SQL unchanged and returns the open reader to the caller.
        /// </summary>
        public System.Data.SqlClient.SqlDataReader GetQuestionReader(string sql, System.Data.SqlClient.SqlParameter[] parameters) {
            return App.Data.SqlHelper.ExecuteReader(App.Data.SqlHelper.GetConnectionString(), System.Data.CommandType.Text, sql, parameters);
        }

        /// <summary>
        /// Parameterless form, so any values must already be in the sql text.
        /// </summary>
        public System.Data.SqlClient.SqlDataReader GetQuestionReader(string sql) {
            return App.Data.SqlHelper.ExecuteReader(App.Data.SqlHelper.GetConnectionString(), System.Data.CommandType.Text, sql);
        }

        /// <summary>
        /// Passes caller SQL to ExecuteScalar on the connection string and returns the raw object,
        /// which may be null or DBNull.
        /// </summary>
        public object ExecuteScalarQuery(string sql, System.Data.SqlClient.SqlParameter[] parameters) {
            return App.Data.SqlHelper.ExecuteScalar(App.Data.SqlHelper.GetConnectionString(), System.Data.CommandType.Text, sql, parameters);
        }

        public object ExecuteScalarQuery(string sql) {
            return App.Data.SqlHelper.ExecuteScalar(App.Data.SqlHelper.GetConnectionString(), System.Data.CommandType.Text, sql);
        }

        /// <summary>
        /// App.Data.QueryBuilder.BuildPagedQuery produces the paging statement from the same
        /// arguments plus levelState. The parameters are then bound by QueryQuestionDataSet, so
        /// they must match the placeholders in whereClause.
        /// </summary>
        public System.Data.DataSet QueryQuestionPage(string fields, string tableName, string whereClause, System.Data.SqlClient.SqlParameter[] parameters, int pageSize, int pageIndex, string orderBy, App.Data.LevelState levelState) {
            string t = App.Data.QueryBuilder.BuildPagedQuery(tableName, fields, whereClause, pageSize, pageIndex, orderBy, levelState);
            return QueryQuestionDataSet(t, parameters);
        }

        /// <summary>
        /// Same as the previous overload without a LevelState argument, relying on the builder's
        /// matching overload.
        /// </summary>
        public System.Data.DataSet QueryQuestionPage(string fields, string tableName, string whereClause, System.Data.SqlClient.SqlParameter[] parameters, int pageSize, int pageIndex, string orderBy) {
            string sql = App.Data.QueryBuilder.BuildPagedQuery(tableName, fields, whereClause, pageSize, pageIndex, orderBy);
            return QueryQuestionDataSet(sql, parameters);
        }

        /// <summary>
        /// Builds the statement the same way as GetQuestionReader, but fills a DataSet, so no open
        /// reader is left for the caller to close.
        /// </summary>
        public System.Data.DataSet QueryQuestionDataSet(string fields, string tableName, string whereClause, System.Data.SqlClient.SqlParameter[] parameters) {
            string[] parts = new string[5];
            parts[0] = TextCodec.DecodeBase64("");
            parts[1] = fields;
            parts[2] = TextCodec.DecodeBase64("IABmAHIAbwBtACAA");
            parts[3] = tableName;
            parts[4] = string.IsNullOrEmpty(whereClause) ? "" : string.Concat(TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA="), whereClause);
            return App.Data.SqlHelper.ExecuteDataSet(App.Data.SqlHelper.GetConnectionString(), System.Data.CommandType.Text, string.Concat(parts), parameters);
        }

        /// <summary>
        /// Fills a DataSet from caller SQL on the connection string. The paging methods above
        /// funnel into this overload.
        /// </summary>
        public System.Data.DataSet QueryQuestionDataSet(string sql, System.Data.SqlClient.SqlParameter[] parameters) {
            return App.Data.SqlHelper.ExecuteDataSet(App.Data.SqlHelper.GetConnectionString(), System.Data.CommandType.Text, sql, parameters);
        }

        /// <summary>
        /// Transaction form, so the read sees uncommitted changes made in that transaction.
        /// </summary>
        public System.Data.DataSet QueryQuestionDataSet(System.Data.SqlClient.SqlTransaction transaction, string sql, System.Data.SqlClient.SqlParameter[] parameters) {
            return App.Data.SqlHelper.ExecuteDataSet(transaction, System.Data.CommandType.Text, sql, parameters);
        }

        /// <summary>
        /// Uses BuildPagedQueryText rather than BuildPagedQuery, then runs the result through the
        /// same DataSet path.
        /// </summary>
        public System.Data.DataSet QueryQuestionPageRows(string fields, string tableName, string whereClause, System.Data.SqlClient.SqlParameter[] parameters, int pageSize, int pageIndex, string orderBy) {
            string t = App.Data.QueryBuilder.BuildPagedQueryText(tableName, fields, whereClause, pageSize, pageIndex, orderBy);
            return QueryQuestionDataSet(t, parameters);
        }

        /// <summary>
        /// Returns an empty string for any input. Both delete methods treat an empty string here as
        /// permission to go on.
        /// </summary>
        public string FindQuestionBankId(System.Data.SqlClient.SqlTransaction transaction, string questionBankId) {
            return "";
        }

        /// <summary>
        /// Returns an empty string for any record, without checking it.
        /// </summary>
        public string ValidateInsert(Models2.AccountRecord question) {
            return "";
        }

        /// <summary>
        /// Counts rows whose content matches the record's QuestionContent, and also whose bank id
        /// matches when BelongQuestionBankId is above zero. It returns an empty string when the
        /// count equals a fixed decoded value, and a fixed decoded text otherwise.
        /// </summary>
        public string CheckQuestionBankExists(System.Data.SqlClient.SqlTransaction transaction, Models2.AccountRecord question) {
            // Empty content is never queried. The record's content is set to a fixed decoded
            // placeholder and the check reports success right away, so the caller's record
            // changes.
            if (string.IsNullOrEmpty(question.QuestionContent)) {
                question.QuestionContent = TextCodec.DecodeBase64("IAA=");
                return "";
            }

            int parameterCount = App.Data.WebHelpers.IsNumericAtMost(question.BelongQuestionBankId, 0) ? 1 : 2;
            System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[parameterCount];

            string where = TextCodec.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAEMAbwBuAHQAZQBuAHQAPQBAAFEAdQBlAHMAdABpAG8AbgBDAG8AbgB0AGUAbgB0AA==");
            // The content parameter is declared VarChar with size 8192, so its length is bounded
            // when sent rather than inferred from the value.
            System.Data.SqlClient.SqlParameter parameter = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64(""), System.Data.SqlDbType.VarChar, 8192);
            parameter.Value = (object) question.QuestionContent;
            parameters[0] = parameter;

            if (parameterCount == 2) {
                where = string.Concat(where, TextCodec.DecodeBase64("IABhAG4AZAAgAEIAZQBsAG8AbgBnAFEAdQBlAHMAdABpAG8AbgBCAGEAbgBrAEkARAA9AEAAQgBlAGwAbwBuAGcAUQB1AGUAcwB0AGkAbwBuAEIAYQBuAGsASQBEAA=="));
                // Declared Int with size 4 but given the string id. The conversion from string to
                // int happens when the command runs, so a non-numeric id fails there.
                parameter = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABCAGUAbABvAG4AZwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawBJAEQA"), System.Data.SqlDbType.Int, 4);
                parameter.Value = (object) question.BelongQuestionBankId;
                parameters[1] = parameter;
            }

            // A null transaction uses the connection-string count and any other uses the
            // transactional count, both with the parameters built above.
            string count;
            if (transaction == null) {
                count = CountQuestions(where, parameters);
            } else {
                count = CountQuestions(transaction, where, parameters);
            }

            // The count text is compared to a fixed decoded value as plain strings, so the count's
            // ToString form must match it exactly.
            if (count == TextCodec.DecodeBase64("MAA=")) {
                return "";
            }
            return TextCodec.DecodeBase64("");
        }

        /// <summary>
        /// Looks up one bank id whose content equals the record's QuestionContent. It returns an
        /// empty string when nothing is found, and otherwise the first matching id as text. A
        /// non-empty result therefore means the content already exists.
        /// </summary>
        public string CheckDuplicateQuestionContent(System.Data.SqlClient.SqlTransaction transaction, Models2.AccountRecord question) {
            string where = TextCodec.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAEMAbwBuAHQAZQBuAHQAPQBAAFEAdQBlAHMAdABpAG8AbgBDAG8AbgB0AGUAbgB0AA==");
            System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[1];

            System.Data.SqlClient.SqlParameter parameter = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64(""), System.Data.SqlDbType.VarChar, 8192);
            parameter.Value = (object) question.QuestionContent;
            parameters[0] = parameter;

            // The where prefix is added whenever the decoded condition is non-empty, which gives a
            // single condition bound to the one VarChar parameter.
            string sql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawBJAEQAIABmAHIAbwBtACAAUwBOAEUAXwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawAgAHEAYgA=")
                + (string.IsNullOrEmpty(where) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + where);

            // The transaction is passed to the helper as given, even when null. ExecuteScalar
            // yields only the first column of the first row, so with several matches just one id
            // comes back.
            object result = App.Data.SqlHelper.ExecuteScalar(transaction, System.Data.CommandType.Text, sql, parameters);
            // ExecuteScalar gives null when no row matches, and that becomes an empty string. A
            // DBNull value would go through ToString instead.
            if (result == null) {
                return "";
            }
            return result.ToString();
        }

        /// <summary>
        /// Returns an empty string for any record, without checking it.
        /// </summary>
        public string ValidateUpdate(Models2.AccountRecord question) {
            return "";
        }
    }
}
