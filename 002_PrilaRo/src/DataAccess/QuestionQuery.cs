/*
 * Reads and writes `AccountRecord` rows through a shared `StatementBuilder`, the static
 * `QueryBuilder` and `SqlHelper`, and returns failures as message strings rather than throwing
 * them. Most read methods and the conditional sort-order update start with `BuildQueryContext`. It
 * turns the populated properties of an `AccountRecord` into a where-clause text plus a matching
 * `SqlParameter` array, and both are handed on together. `Insert` and `Update` open their own
 * connection; `Update` also runs its steps inside one transaction that is rolled back whenever any
 * step reports a message. `LoadQuestionsByType` batches nine statements into one command, then
 * rewrites cells by table position, splits delimited cells into extra columns, and finally drops
 * empty tables and names the rest. Instance state is fixed at construction: the settings array,
 * the configuration record, the statement builder and a few constants that later calls read.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Models2;
using DataAccess2;
using App.Data;

namespace DataAccess
{
    /// <summary>
    ///题目数据访问类
    ///
    /// </summary>
    public class QuestionQuery
    {
        //字段
        private string[] settings;
        /// <summary>
        /// Supplies `UserId` to `Insert`, `Delete` and `ApplyUserFilter`; those methods dereference
        /// it, so it must be set through a constructor that takes a `ConfigurationRecord`.
        /// </summary>
        private ConfigurationRecord configuration;
        /// <summary>
        /// Single builder shared by every call on this instance; `GetPage` and `GetPageRows` only
        /// alias it into a local.
        /// </summary>
        private StatementBuilder statements = new StatementBuilder();
        /// <summary>
        /// Chooses the sign of the sort-order shift in `ChangeSortOrder` and is the paging mode
        /// passed by the first `GetPage` overload; every constructor leaves it at `High`.
        /// </summary>
        private readonly LevelState levelState = LevelState.High;
        public readonly int PageIndex = 1;
        /// <summary>
        /// Written into a new record's `StateId` by `Insert` when the caller left it empty, as its
        /// decimal text.
        /// </summary>
        private int defaultStateId = 1;

        //构造函数
        public QuestionQuery(string[] settings)
        {
            // Only the settings array is kept here, so `configuration` stays null; calls that read
            // `configuration.UserId` need one of the constructors that also take a
            // `ConfigurationRecord`.
            this.settings = settings;
        }

        /// <summary>
        /// With this constructor `settings` stays null, so `Delete`, `ApplyUserFilter` and a
        /// `BuildQueryContext` call whose record has `QuestionPre` set would fail when they index
        /// into it.
        /// </summary>
        public QuestionQuery(ConfigurationRecord configuration)
        {
            // The same four assignments appear in every constructor except the first, which relies
            // on the field initializers for the same values.
            statements = new StatementBuilder();
            this.levelState = LevelState.High;
            this.PageIndex = 1;
            this.defaultStateId = 1;
            this.configuration = configuration;// 将实体赋值到类变量
        }

        /// <summary>
        /// 有参构造函数
        /// </summary>
        public QuestionQuery(string[] settings, ConfigurationRecord configuration)
        {
            // This constructor sets both `settings` and `configuration`, which every method in the
            // class needs for its full behaviour.
            statements = new StatementBuilder();
            this.levelState = LevelState.High;
            this.PageIndex = 1;
            this.defaultStateId = 1;
            this.settings = settings;
            this.configuration = configuration;// 将实体赋值到类变量
        }

        /// <summary>
        /// 无参构造函数
        /// </summary>
        public QuestionQuery()
        {
            // Leaves both `settings` and `configuration` null, which limits the instance to calls
            // that read neither.
            statements = new StatementBuilder();
            this.levelState = LevelState.High;
            this.PageIndex = 1;
            this.defaultStateId = 1;
        }

        //方法

        /// <summary>
        /// 生成一个ID
        /// </summary>
        /// <returns></returns>
        public string GetNewId()
        {
            // Identifier generation belongs entirely to `StatementBuilder`; this only forwards its
            // result.
            return statements.GetNextIdentifier();
        }

        /// <summary>
        /// 方法:调整题目排序号
        /// </summary>
        public void ChangeSortOrder(string questionBankId, int amount, string condition)
        {
            // Shifts the sort value of rows matched by the caller's raw condition text. In `High`
            // mode the amount goes through as given; in any other mode it is negated, so an amount
            // of 3 becomes -3.
            if (this.levelState == LevelState.High)
            {
                // The first, second and fourth arguments are fixed decoded fragments; only the id,
                // the amount and the condition come from the caller.
                QueryBuilder.UpdateSortOrder(TextCodec.DecodeBase64("UwBOAEUAXwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawAgAHEAYgA="), TextCodec.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAEIAYQBuAGsASQBEAA=="), questionBankId, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), amount, condition);
            }
            else
            {
                QueryBuilder.UpdateSortOrder(TextCodec.DecodeBase64("UwBOAEUAXwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawAgAHEAYgA="), TextCodec.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAEIAYQBuAGsASQBEAA=="), questionBankId, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), -amount, condition);
            }
        }

        /// <summary>
        /// 方法:按题目条件调整题目排序号
        /// </summary>
        public void ChangeSortOrder(string questionBankId, int amount, AccountRecord question)
        {
            // The condition here is derived from the record's properties, so the where text and
            // its parameters come back together and must stay paired when passed on.
            SqlCommandContext context = BuildQueryContext(question);
            // `levelState` is copied once, so both branches test the same value; the only
            // difference between them is the sign of `amount`.
            LevelState currentLevel = this.levelState;
            if (currentLevel == LevelState.High)
            {
                // Same call as the raw-condition overload, with the parameter array from the
                // context added after the where text.
                QueryBuilder.UpdateSortOrder(TextCodec.DecodeBase64("UwBOAEUAXwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawAgAHEAYgA="), TextCodec.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAEIAYQBuAGsASQBEAA=="), questionBankId, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), amount, context.WhereClause, context.Parameters);
            }
            else
            {
                QueryBuilder.UpdateSortOrder(TextCodec.DecodeBase64("UwBOAEUAXwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawAgAHEAYgA="), TextCodec.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAEIAYQBuAGsASQBEAA=="), questionBankId, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), -amount, context.WhereClause, context.Parameters);
            }
        }

        /// <summary>
        /// 方法:保存题目
        /// </summary>
        public string Insert(AccountRecord question)
        {
            // The default state is filled in before validation, so `ValidateInsert` never sees an
            // empty `StateId` on a record that arrives without one.
            if (string.IsNullOrEmpty(question.StateId))
            {
                question.StateId = defaultStateId.ToString();
            }
            // A non-empty string from validation is a message and is returned as is; an empty
            // string means the record may be saved.
            string temp = statements.ValidateInsert(question);
            if (!string.IsNullOrEmpty(temp))
            {
                return temp;
            }
            // Ownership falls back to the configured user only after validation passes, and this
            // reads `configuration`, so it needs a configured instance.
            if (string.IsNullOrEmpty(question.UserId))
            {
                question.UserId = configuration.UserId;
            }
            // `result` collects the message text of each step; an empty result after all steps
            // means success.
            string result = "";
            // The save and the total-score update share this one connection and run without a
            // transaction (null is passed for it), so a failure in the second step does not undo
            // the first.
            SqlConnection connection = SqlHelper.CreateConnection();
            connection.Open();
            try
            {
                result = statements.SaveQuestion(null, connection, question);
                // The total-score update is skipped when the parent id equals a fixed decoded
                // constant; otherwise its message text is appended to the save result.
                if (question.BelongQuestionBankId != TextCodec.DecodeBase64("MAA="))
                {
                    result = result + statements.UpdateTotalScore(null, connection, question.BelongQuestionBankId);
                }
                return result;
            }
            catch (Exception ex)
            {
                // Exceptions, including connection errors raised by `SaveQuestion` or
                // `UpdateTotalScore`, become the returned message instead of propagating.
                return ex.Message;
            }
            finally
            {
                // The connection is closed on every path, including the early return inside the
                // try block.
                connection.Close();
            }
        }

        /// <summary>
        /// 方法:修改题目
        /// </summary>
        public string Update(AccountRecord question)
        {
            // Validation happens before any connection is opened, so an invalid record costs no
            // database round trip.
            string r = statements.ValidateUpdate(question);
            if (!string.IsNullOrEmpty(r))
            {
                return r;
            }
            else
            {
                SqlConnection connection = SqlHelper.CreateConnection();
                connection.Open();
                // The update, the reference removal and the total-score update all run in this one
                // transaction, so they commit or roll back as a unit.
                SqlTransaction transaction = connection.BeginTransaction();
                try
                {
                    // In this method the transaction is passed and the connection argument is
                    // null, the opposite pairing from the one used by `Insert`.
                    r = statements.UpdateQuestion(transaction, null, question);
                    // The old reference is removed only when `ReferenceId` changed, and only if
                    // the update itself produced no message; otherwise `r` keeps the update's
                    // message.
                    if (question.ReferenceId != question.OriginalReferenceId)
                    {
                        if (string.IsNullOrEmpty(r))
                        {
                            r = statements.RemoveQuestionReference(transaction, question.ReferenceId, question.OriginalReferenceId);
                        }
                    }
                    // As in `Insert`, a fixed decoded parent id skips the score recalculation; any
                    // message is appended after earlier ones.
                    if (question.BelongQuestionBankId != TextCodec.DecodeBase64("MAA="))
                    {
                        r = r + statements.UpdateTotalScore(transaction, null, question.BelongQuestionBankId);
                    }
                    // Any accumulated text, whether from the update, the reference removal or the
                    // score step, rolls back all three.
                    if (!string.IsNullOrEmpty(r))
                    {
                        transaction.Rollback();
                        return r;
                    }
                    transaction.Commit();
                    // At this point `r` is empty, so a successful update returns an empty string.
                    return r;
                }
                catch (Exception ex)
                {
                    // Rollback runs before the exception text is returned; the finally block then
                    // closes the connection.
                    transaction.Rollback();
                    return ex.Message;
                }
                finally
                {
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// 方法:校验操作权限后处理题目
        /// </summary>
        public string Delete(string questionBankId)
        {
            // `settings[94]` must parse as an integer or this throws before any check. The same
            // setting is tested differently by `ApplyUserFilter`, which compares it to zero.
            int permission = int.Parse(settings[94]);
            // The ownership check is skipped for one fixed decoded user id, or when the bit with
            // value 4 is set in the parsed setting; for example 6 has that bit, while 3 does not.
            if (this.configuration.UserId != TextCodec.DecodeBase64("MQAwAA==") && (permission & 4) != 4)
            {
                // The stored record is loaded only so its owner can be compared with the current
                // configured user.
                AccountRecord question = statements.LoadQuestion(null, questionBankId);
                if (question.UserId != this.configuration.UserId)
                {
                    // A fixed decoded message is returned and nothing is deleted when the owner
                    // differs.
                    return TextCodec.DecodeBase64("qGANTv2AIFJklitSuk6EdpiYk14=");
                }
            }
            // Reached by privileged users directly, or by owners after the check; the builder's
            // message (empty on success) is returned.
            return statements.DeleteQuestionBank(questionBankId);
        }

        /// <summary>
        /// 方法:删除题库下的题目并更新总分
        /// </summary>
        public string DeleteQuestionBankItems(string questionBankId, string belongQuestionBankId)
        {
            // The delete and the score recalculation are separate calls, each given null for
            // transaction and connection; their messages are concatenated, delete first.
            string result = statements.DeleteQuestionBankItems(null, questionBankId, belongQuestionBankId);
            result = result + statements.UpdateTotalScore(null, null, belongQuestionBankId);
            return result;
        }

        /// <summary>
        /// 方法:通过主键获取
        /// </summary>
        public AccountRecord Load(string questionBankId)
        {
            // Passes a null transaction, so the load runs on its own.
            return statements.LoadQuestion(null, questionBankId);
        }

        /// <summary>
        /// 方法:按条件统计题目数量
        /// </summary>
        public string Count(AccountRecord question)
        {
            // The count comes back as a string from the builder, using the same where text and
            // parameters as the paged queries.
            SqlCommandContext context = BuildQueryContext(question);
            return statements.CountQuestions(context.WhereClause, context.Parameters);
        }

        /// <summary>
        /// 方法:按题型获取题目明细
        /// </summary>
        public DataSet LoadQuestionsByType(AccountRecord question)
        {
            // The five column lists differ only in their trailing parts. Which list goes with
            // which of the nine statements is fixed by the `AppendTypeQuery` calls below, and the
            // cell indexes used in the post-processing loop depend on that column order.
            string columns = TextCodec.DecodeBase64("cQB0AC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUATgBhAG0AZQArACcAOgAnACsAYwBvAG4AdgBlAHIAdAAoAHYAYQByAGMAaABhAHIAKAAzADIAKQAsAHEAYgAuAFEAdQBlAHMAdABpAG8AbgBCAGEAbgBrAEkARAApACAAmJiLVywAYwBvAG4AdgBlAHIAdAAoAHYAYQByAGMAaABhAHIAKAAzADIAKQAsAHEAYgAuAEIAYQBuAGsAVAB5AHAAZQApACAAmJiTXnt8i1csAHMAagAuAFMAdQBiAGoAZQBjAHQATgBhAG0AZQAgAEBiXlzRee52LABrAGwALgBLAG4AbwB3AGwAZQBkAGcAZQBOAGEAbQBlACAA5XfGi7lwLABkAHQALgBEAGkAZgBmAGkAYwB1AGwAdAB5AE4AYQBtAGUAIAC+lqZeLABxAGIALgBBAG4AcwB3AGUAcgBNAGUAbQBvACAAVHtIaPSLDmYsAHEAYgAuAEEAdAB0AGUAbgBkAEYAaQBsAGUAIABElvZOh2X2Tg1U8HksAHEAYgAuAFYAaQBkAGUAbwBGAGkAbABlACAAxomRmIdl9k4NVPB5LABRAHUAZQBzAHQAaQBvAG4AQwBvAG4AdABlAG4AdAAgANWLmJiFUblbLABDAG8AcgByAGUAYwB0AEEAbgBzAHcAZQByACAAwlMDgFR7SGgsAEEAbgBzAHcAZQByAE8AcAB0AGkAbwBuAHMAIAAJkHmYQQA=");
            string judgeColumns = TextCodec.DecodeBase64("cQB0AC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUATgBhAG0AZQArACcAOgAnACsAYwBvAG4AdgBlAHIAdAAoAHYAYQByAGMAaABhAHIAKAAzADIAKQAsAHEAYgAuAFEAdQBlAHMAdABpAG8AbgBCAGEAbgBrAEkARAApACAAmJiLVywAYwBvAG4AdgBlAHIAdAAoAHYAYQByAGMAaABhAHIAKAAzADIAKQAsAHEAYgAuAEIAYQBuAGsAVAB5AHAAZQApACAAmJiTXnt8i1csAHMAagAuAFMAdQBiAGoAZQBjAHQATgBhAG0AZQAgAEBiXlzRee52LABrAGwALgBLAG4AbwB3AGwAZQBkAGcAZQBOAGEAbQBlACAA5XfGi7lwLABkAHQALgBEAGkAZgBmAGkAYwB1AGwAdAB5AE4AYQBtAGUAIAC+lqZeLABxAGIALgBBAG4AcwB3AGUAcgBNAGUAbQBvACAAVHtIaPSLDmYsAHEAYgAuAEEAdAB0AGUAbgBkAEYAaQBsAGUAIABElvZOh2X2Tg1U8HksAHEAYgAuAFYAaQBkAGUAbwBGAGkAbABlACAAxomRmIdl9k4NVPB5LABRAHUAZQBzAHQAaQBvAG4AQwBvAG4AdABlAG4AdAAgANWLmJiFUblbLABjAGEAcwBlACAAQwBvAHIAcgBlAGMAdABBAG4AcwB3AGUAcgAgAHcAaABlAG4AIAAnAEIAJwAgAHQAaABlAG4AIAAnAGNrbngnACAAZQBsAHMAZQAgACcAGZXviycAIABlAG4AZAAgAMJTA4BUe0hoLAAnAGNrbngnACAACZB5mEEALAAnABmV74snAAmQeZhCAA==");
            string orderedColumns = TextCodec.DecodeBase64("cQB0AC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUATgBhAG0AZQArACcAOgAnACsAYwBvAG4AdgBlAHIAdAAoAHYAYQByAGMAaABhAHIAKAAzADIAKQAsAHEAYgAuAFEAdQBlAHMAdABpAG8AbgBCAGEAbgBrAEkARAApACAAmJiLVywAYwBvAG4AdgBlAHIAdAAoAHYAYQByAGMAaABhAHIAKAAzADIAKQAsAHEAYgAuAEIAYQBuAGsAVAB5AHAAZQApACAAmJiTXnt8i1csAHMAagAuAFMAdQBiAGoAZQBjAHQATgBhAG0AZQAgAEBiXlzRee52LABrAGwALgBLAG4AbwB3AGwAZQBkAGcAZQBOAGEAbQBlACAA5XfGi7lwLABkAHQALgBEAGkAZgBmAGkAYwB1AGwAdAB5AE4AYQBtAGUAIAC+lqZeLABxAGIALgBBAG4AcwB3AGUAcgBNAGUAbQBvACAAVHtIaPSLDmYsAHEAYgAuAEEAdAB0AGUAbgBkAEYAaQBsAGUAIABElvZOh2X2Tg1U8HksAHEAYgAuAFYAaQBkAGUAbwBGAGkAbABlACAAxomRmIdl9k4NVPB5LABRAHUAZQBzAHQAaQBvAG4AQwBvAG4AdABlAG4AdAAgANWLmJiFUblbLABjAGEAcwBlACAAcQBiAC4ATwBwAHQAaQBvAG4ATwByAGQAZQByAGUAZAAgAHcAaABlAG4AIAAxACAAdABoAGUAbgAgACcAL2YnAGUAbABzAGUAIAAnACZUJwAgAGUAbgBkACAAVHtIaC9mJlQJZ49eLABDAG8AcgByAGUAYwB0AEEAbgBzAHcAZQByACAAQQB5mFR7SGg=");
            string commonColumns = TextCodec.DecodeBase64("cQB0AC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUATgBhAG0AZQArACcAOgAnACsAYwBvAG4AdgBlAHIAdAAoAHYAYQByAGMAaABhAHIAKAAzADIAKQAsAHEAYgAuAFEAdQBlAHMAdABpAG8AbgBCAGEAbgBrAEkARAApACAAmJiLVywAYwBvAG4AdgBlAHIAdAAoAHYAYQByAGMAaABhAHIAKAAzADIAKQAsAHEAYgAuAEIAYQBuAGsAVAB5AHAAZQApACAAmJiTXnt8i1csAHMAagAuAFMAdQBiAGoAZQBjAHQATgBhAG0AZQAgAEBiXlzRee52LABrAGwALgBLAG4AbwB3AGwAZQBkAGcAZQBOAGEAbQBlACAA5XfGi7lwLABkAHQALgBEAGkAZgBmAGkAYwB1AGwAdAB5AE4AYQBtAGUAIAC+lqZeLABxAGIALgBBAG4AcwB3AGUAcgBNAGUAbQBvACAAVHtIaPSLDmYsAHEAYgAuAEEAdAB0AGUAbgBkAEYAaQBsAGUAIABElvZOh2X2Tg1U8HksAHEAYgAuAFYAaQBkAGUAbwBGAGkAbABlACAAxomRmIdl9k4NVPB5LABRAHUAZQBzAHQAaQBvAG4AQwBvAG4AdABlAG4AdAAgANWLmJiFUblbLABDAG8AcgByAGUAYwB0AEEAbgBzAHcAZQByACAAwlMDgFR7SGg=");
            string fileColumns = TextCodec.DecodeBase64("cQB0AC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUATgBhAG0AZQArACcAOgAnACsAYwBvAG4AdgBlAHIAdAAoAHYAYQByAGMAaABhAHIAKAAzADIAKQAsAHEAYgAuAFEAdQBlAHMAdABpAG8AbgBCAGEAbgBrAEkARAApACAAmJiLVywAYwBvAG4AdgBlAHIAdAAoAHYAYQByAGMAaABhAHIAKAAzADIAKQAsAHEAYgAuAEIAYQBuAGsAVAB5AHAAZQApACAAmJiTXnt8i1csAHMAagAuAFMAdQBiAGoAZQBjAHQATgBhAG0AZQAgAEBiXlzRee52LABrAGwALgBLAG4AbwB3AGwAZQBkAGcAZQBOAGEAbQBlACAA5XfGi7lwLABkAHQALgBEAGkAZgBmAGkAYwB1AGwAdAB5AE4AYQBtAGUAIAC+lqZeLABxAGIALgBBAG4AcwB3AGUAcgBNAGUAbQBvACAAVHtIaPSLDmYsAHEAYgAuAEEAdAB0AGUAbgBkAEYAaQBsAGUAIABElvZOh2X2Tg1U8HksAHEAYgAuAFYAaQBkAGUAbwBGAGkAbABlACAAxomRmIdl9k4NVPB5LABRAHUAZQBzAHQAaQBvAG4AQwBvAG4AdABlAG4AdAAgANWLmJiFUblbLABDAG8AcgByAGUAYwB0AEEAbgBzAHcAZQByACAAVHtIaIdl9k4sAEEAbgBzAHcAZQByAE8AcAB0AGkAbwBuAHMAIADNZFxPn1OYmA==");
            // One join fragment is shared by all nine statements.
            string tables = TextCodec.DecodeBase64("UwBOAEUAXwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawAgAHEAYgAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlACAAcQB0ACAAbwBuACAAcQBiAC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEAD0AcQB0AC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8AUwB0AGEAdABlACAAcwB0ACAAbwBuACAAcQBiAC4AUwB0AGEAdABlAEkARAA9AHMAdAAuAFMAdABhAHQAZQBJAEQAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAEQAXwBLAG4AbwB3AGwAZQBkAGcAZQAgAGsAbAAgAG8AbgAgAHEAYgAuAEsAbgBvAHcAbABlAGQAZwBlAEkARAA9AGsAbAAuAEsAbgBvAHcAbABlAGQAZwBlAEkARAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAEQAaQBmAGYAaQBjAHUAbAB0AHkAIABkAHQAIABvAG4AIABxAGIALgBEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAA9AGQAdAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8AUwB1AGIAagBlAGMAdAAgAHMAagAgAG8AbgAgAHEAYgAuAFMAdQBiAGoAZQBjAHQASQBEAD0AcwBqAC4AUwB1AGIAagBlAGMAdABJAEQA");
            // Built once and reused: every statement in the batch embeds the same where text, so
            // one parameter array serves the whole command.
            SqlCommandContext context = BuildQueryContext(question);
            StringBuilder sql = new StringBuilder();
            // Each `AppendTypeQuery` call adds one statement; the pair of decoded strings gives
            // the statement's own filter, used whole when the caller's where text is empty or
            // appended after it otherwise. The loop below assumes the result of the Nth call lands
            // at table index N-1.
            AppendTypeQuery(sql, columns, tables, context.WhereClause,
                TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIABxAGIALgBRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQAPQAxACAAYQBuAGQAIABCAGUAbABvAG4AZwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawBJAEQAPQAwADsA"),
                TextCodec.DecodeBase64("IABhAG4AZAAgAHEAYgAuAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlAEkARAA9ADEAIABhAG4AZAAgAEIAZQBsAG8AbgBnAFEAdQBlAHMAdABpAG8AbgBCAGEAbgBrAEkARAA9ADAAOwA="));
            AppendTypeQuery(sql, columns, tables, context.WhereClause,
                TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIABxAGIALgBRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQAPQAyACAAYQBuAGQAIABCAGUAbABvAG4AZwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawBJAEQAPQAwADsA"),
                TextCodec.DecodeBase64("IABhAG4AZAAgAHEAYgAuAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlAEkARAA9ADIAIABhAG4AZAAgAEIAZQBsAG8AbgBnAFEAdQBlAHMAdABpAG8AbgBCAGEAbgBrAEkARAA9ADAAOwA="));
            // The third statement uses `judgeColumns`, so table index 2 has a different shape from
            // the first two.
            AppendTypeQuery(sql, judgeColumns, tables, context.WhereClause,
                TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIABxAGIALgBRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQAPQAzACAAYQBuAGQAIABCAGUAbABvAG4AZwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawBJAEQAPQAwADsA"),
                TextCodec.DecodeBase64("IABhAG4AZAAgAHEAYgAuAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlAEkARAA9ADMAIABhAG4AZAAgAEIAZQBsAG8AbgBnAFEAdQBlAHMAdABpAG8AbgBCAGEAbgBrAEkARAA9ADAAOwA="));
            // The fourth statement uses `orderedColumns`; table index 3 is the one whose
            // tenth-index cell is split into answer columns below.
            AppendTypeQuery(sql, orderedColumns, tables, context.WhereClause,
                TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIABxAGIALgBRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQAPQA0ACAAYQBuAGQAIABCAGUAbABvAG4AZwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawBJAEQAPQAwADsA"),
                TextCodec.DecodeBase64("IABhAG4AZAAgAHEAYgAuAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlAEkARAA9ADQAIABhAG4AZAAgAEIAZQBsAG8AbgBnAFEAdQBlAHMAdABpAG8AbgBCAGEAbgBrAEkARAA9ADAAOwA="));
            // The fifth to eighth statements all use `commonColumns` and receive only the shared
            // per-row rewrites.
            AppendTypeQuery(sql, commonColumns, tables, context.WhereClause,
                TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIABxAGIALgBRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQAPQA1ACAAYQBuAGQAIABCAGUAbABvAG4AZwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawBJAEQAPQAwADsA"),
                TextCodec.DecodeBase64("IABhAG4AZAAgAHEAYgAuAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlAEkARAA9ADUAIABhAG4AZAAgAEIAZQBsAG8AbgBnAFEAdQBlAHMAdABpAG8AbgBCAGEAbgBrAEkARAA9ADAAOwA="));
            AppendTypeQuery(sql, commonColumns, tables, context.WhereClause,
                TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIABxAGIALgBRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQAPQA2ACAAYQBuAGQAIABCAGUAbABvAG4AZwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawBJAEQAPQAwADsA"),
                TextCodec.DecodeBase64("IABhAG4AZAAgAHEAYgAuAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlAEkARAA9ADYAIABhAG4AZAAgAEIAZQBsAG8AbgBnAFEAdQBlAHMAdABpAG8AbgBCAGEAbgBrAEkARAA9ADAAOwA="));
            AppendTypeQuery(sql, commonColumns, tables, context.WhereClause,
                TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIABxAGIALgBRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQAPQA3ACAAYQBuAGQAIABCAGUAbABvAG4AZwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawBJAEQAPQAwADsA"),
                TextCodec.DecodeBase64("IABhAG4AZAAgAHEAYgAuAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlAEkARAA9ADcAIABhAG4AZAAgAEIAZQBsAG8AbgBnAFEAdQBlAHMAdABpAG8AbgBCAGEAbgBrAEkARAA9ADAAOwA="));
            AppendTypeQuery(sql, commonColumns, tables, context.WhereClause,
                TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIABxAGIALgBRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQAPQA4ACAAYQBuAGQAIABCAGUAbABvAG4AZwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawBJAEQAPQAwADsA"),
                TextCodec.DecodeBase64("IABhAG4AZAAgAHEAYgAuAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlAEkARAA9ADgAIABhAG4AZAAgAEIAZQBsAG8AbgBnAFEAdQBlAHMAdABpAG8AbgBCAGEAbgBrAEkARAA9ADAAOwA="));
            // The ninth statement uses `fileColumns`; table index 8 gets extra path trimming
            // below.
            AppendTypeQuery(sql, fileColumns, tables, context.WhereClause,
                TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIABxAGIALgBRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQAPQA5ACAAYQBuAGQAIABCAGUAbABvAG4AZwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawBJAEQAPQAwADsA"),
                TextCodec.DecodeBase64("IABhAG4AZAAgAHEAYgAuAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlAEkARAA9ADkAIABhAG4AZAAgAEIAZQBsAG8AbgBnAFEAdQBlAHMAdABpAG8AbgBCAGEAbgBrAEkARAA9ADAAOwA="));

            // All nine statements run in one batch against the connection string from `SqlHelper`,
            // producing one `DataSet`.
            DataSet data = SqlHelper.ExecuteDataSet(SqlHelper.GetConnectionString(), CommandType.Text, sql.ToString(), context.Parameters);
            // Positions are checked before any table is removed, so `tableIndex` still matches the
            // call order above.
            for (int tableIndex = 0; tableIndex < data.Tables.Count; tableIndex++)
            {
                DataTable table = data.Tables[tableIndex];
                for (int rowIndex = 0; rowIndex < table.Rows.Count; rowIndex++)
                {
                    DataRow row = table.Rows[rowIndex];
                    // Column 1 must hold integer text or `int.Parse` throws; it is replaced by the
                    // text `WebHelpers.RegexOptionsToText` returns.
                    row[1] = WebHelpers.RegexOptionsToText(int.Parse(row[1].ToString()));
                    // Columns 6 and 7 keep only their last path segment in every table.
                    row[6] = GetLastPathPart(row[6].ToString());
                    row[7] = GetLastPathPart(row[7].ToString());
                    if (tableIndex == 1)
                    {
                        // In the second table, backspace separators in column 9 become commas, so
                        // "a\bb" reads "a,b".
                        row[9] = row[9].ToString().Replace('\b', ',');
                    }
                    if (tableIndex == 8)
                    {
                        // In the ninth table, columns 9 and 10 are also cut to their last path
                        // segment.
                        row[9] = GetLastPathPart(row[9].ToString());
                        row[10] = GetLastPathPart(row[10].ToString());
                    }
                    if (tableIndex == 0 || tableIndex == 1)
                    {
                        // Column 10 is split on backspace and the pieces spread rightwards from
                        // column 10. With 11 columns and "x\by\bz", index 0 overwrites column 10
                        // with "x", index 1 adds column 11 for "y" and index 2 adds column 12 for
                        // "z".
                        string[] options = row[10].ToString().Split('\b');
                        for (int index = 0; index < options.Length; index++)
                        {
                            // Columns are added to the whole table as a row first needs them, so
                            // earlier rows with fewer pieces leave the new cells empty, and later
                            // rows reuse columns that already exist.
                            if (table.Columns.Count < 11 + index)
                            {
                                // Column names join a fixed decoded prefix with the letters
                                // `NumberConverter.ToColumnLetters` gives for the piece index, so
                                // index 0 and 1 get different names.
                                table.Columns.Add(string.Concat(TextCodec.DecodeBase64("CZB5mA=="), NumberConverter.ToColumnLetters(index)));
                            }
                            row[index + 10] = options[index];
                        }
                    }
                    if (tableIndex == 3)
                    {
                        // The fourth table gets the same split of column 10, but the new columns
                        // are named with the letters first and a fixed decoded suffix after.
                        string[] answers = row[10].ToString().Split('\b');
                        for (int index = 0; index < answers.Length; index++)
                        {
                            if (table.Columns.Count < 11 + index)
                            {
                                table.Columns.Add(string.Concat(NumberConverter.ToColumnLetters(index), TextCodec.DecodeBase64("eZhUe0ho")));
                            }
                            row[index + 10] = answers[index];
                        }
                    }
                }
            }
            // Runs backwards so that removing a table does not shift the indexes still to be
            // visited. It runs after the loop above because that loop depends on the original
            // positions.
            for (int tableIndex = data.Tables.Count - 1; tableIndex >= 0; tableIndex--)
            {
                DataTable table = data.Tables[tableIndex];
                if (table.Rows.Count == 0)//删除空表
                {
                    // A table with no rows is dropped, so the returned set can hold fewer than
                    // nine tables.
                    data.Tables.Remove(table);
                    continue;
                }
                // Each remaining table is named from the text before the first colon in its first
                // cell; "abc:12" gives "abc", and text without a colon is used whole.
                table.TableName = table.Rows[0][0].ToString().Split(':')[0];
            }
            return data;
        }

        /// <summary>
        /// Builds one statement as five concatenated parts: a fixed opening, the column list, a
        /// fixed joiner, the table fragment and a filter part.
        /// </summary>
        private static void AppendTypeQuery(StringBuilder sql, string columns, string tables, string where, string emptyWhere, string whereSuffix)
        {
            string[] parts = new string[5];
            parts[0] = TextCodec.DecodeBase64("");
            parts[1] = columns;
            parts[2] = TextCodec.DecodeBase64("IABmAHIAbwBtACAA");
            parts[3] = tables;
            // An empty or null `where` selects `emptyWhere` on its own; otherwise a fixed decoded
            // prefix, the caller's clause and `whereSuffix` are joined in that order.
            parts[4] = string.IsNullOrEmpty(where) ? emptyWhere : string.Concat(TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA="), where, whereSuffix);
            sql.Append(string.Concat(parts));
        }

        /// <summary>
        /// Used to turn stored paths in result cells into bare names for display.
        /// </summary>
        private static string GetLastPathPart(string value)
        {
            // Backslashes are turned into forward slashes first, so mixed separators work:
            // "a\\b/c.txt" gives "c.txt". A trailing separator yields an empty string, and an
            // empty input yields an empty string.
            string[] parts = value.Replace('\\', '/').Split('/');
            return parts[parts.Length - 1];
        }

        /// <summary>
        /// 方法:限定只查询当前用户录入的题目
        /// </summary>
        public void ApplyUserFilter(AccountRecord question)
        {
            // Narrows the record's `Condition` to the configured user, so it must be called before
            // the query method that reads the record.
            string userId = this.configuration.UserId;
            // The same fixed decoded user id that bypasses the ownership check in `Delete` also
            // bypasses this filter.
            if (userId == TextCodec.DecodeBase64("MQAwAA=="))
            {
                return;
            }
            // Any non-zero value in `settings[94]` leaves the condition unchanged; only zero
            // applies the filter.
            if (int.Parse(settings[94]) != 0)
            {
                return;
            }
            // An empty condition is replaced with a fixed fragment plus the user id; an existing
            // one gets a joining fragment and the user id appended. Calling this twice on one
            // record appends the user fragment twice.
            if (string.IsNullOrEmpty(question.Condition))
            {
                question.Condition = string.Concat(TextCodec.DecodeBase64("cQBiAC4AdQBzAGUAcgBpAGQAPQA="), this.configuration.UserId);
            }
            else
            {
                question.Condition = string.Concat(question.Condition, TextCodec.DecodeBase64("IABhAG4AZAAgAHEAYgAuAHUAcwBlAHIAaQBkAD0A"), this.configuration.UserId);
            }
        }

        /// <summary>
        /// 方法:分页获取题目
        /// </summary>
        public DataSet GetPage(AccountRecord question, int pageIndex, int pageSize)
        {
            // `builder` is the same shared instance as `statements`, not a new one.
            StatementBuilder builder = statements;
            string columns = TextCodec.DecodeBase64("cQBiAC4AUQB1AGUAcwB0AGkAbwBuAEIAYQBuAGsASQBEACwAcQBiAC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEACwAcQB0AC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUATgBhAG0AZQAsAHEAYgAuAFMAdABhAHQAZQBJAEQALABzAHQALgBTAHQAYQB0AGUATgBhAG0AZQAsAHEAYgAuAEsAbgBvAHcAbABlAGQAZwBlAEkARAAsAGsAbAAuAEsAbgBvAHcAbABlAGQAZwBlAE4AYQBtAGUALABxAGIALgBEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAAsAGQAdAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkATgBhAG0AZQAsAHEAYgAuAFMAdQBiAGoAZQBjAHQASQBEACwAcwBqAC4AUwB1AGIAagBlAGMAdABOAGEAbQBlACwAcQBiAC4AUQB1AGUAcwB0AGkAbwBuAFAAcgBlACwAcQBiAC4AUwBlAGwAZQBjAHQAQwBvAHUAbgB0ACwAcQBiAC4AQwBvAHIAcgBlAGMAdABDAG8AdQBuAHQALABxAGIALgBCAGEAbgBrAFQAeQBwAGUALAB1AHMALgB1AHMAZQByAGMAbwBkAGUA");
            string tables = TextCodec.DecodeBase64("UwBOAEUAXwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawAgAHEAYgAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlACAAcQB0ACAAbwBuACAAcQBiAC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEAD0AcQB0AC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8AUwB0AGEAdABlACAAcwB0ACAAbwBuACAAcQBiAC4AUwB0AGEAdABlAEkARAA9AHMAdAAuAFMAdABhAHQAZQBJAEQAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAEQAXwBLAG4AbwB3AGwAZQBkAGcAZQAgAGsAbAAgAG8AbgAgAHEAYgAuAEsAbgBvAHcAbABlAGQAZwBlAEkARAA9AGsAbAAuAEsAbgBvAHcAbABlAGQAZwBlAEkARAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAEQAaQBmAGYAaQBjAHUAbAB0AHkAIABkAHQAIABvAG4AIABxAGIALgBEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAA9AGQAdAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEACAAbABlAGYAdAAgAGoAbwBpAG4AIABTAE4ARABfAFMAdQBiAGoAZQBjAHQAIABzAGoAIABvAG4AIABxAGIALgBTAHUAYgBqAGUAYwB0AEkARAA9AHMAagAuAFMAdQBiAGoAZQBjAHQASQBEACAAbABlAGYAdAAgAGoAbwBpAG4AIABzAG4AcwBfAHUAcwBlAHIAIAB1AHMAIABvAG4AIABxAGIALgB1AHMAZQByAGkAZAA9AHUAcwAuAHUAcwBlAHIAaQBkAA==");
            SqlCommandContext context = BuildQueryContext(question);
            // Sorting uses a fixed decoded key and the instance's `levelState`; the overload below
            // lets the caller choose both.
            return builder.QueryQuestionPage(columns, tables, context.WhereClause, context.Parameters, pageIndex, pageSize, TextCodec.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAEIAYQBuAGsASQBEAA=="), this.levelState);
        }

        /// <summary>
        /// 方法:通过类变量和排序获取题目信息(重载方法)
        /// </summary>
        public DataSet GetPage(AccountRecord question, int pageIndex, int pageSize, string orderBy, LevelState mode)
        {
            // Same column and join selection as the first overload, minus the last column and one
            // join. `orderBy` and `mode` go straight to the builder.
            StatementBuilder builder = statements;
            string columns = TextCodec.DecodeBase64("cQBiAC4AUQB1AGUAcwB0AGkAbwBuAEIAYQBuAGsASQBEACwAcQBiAC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEACwAcQB0AC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUATgBhAG0AZQAsAHEAYgAuAFMAdABhAHQAZQBJAEQALABzAHQALgBTAHQAYQB0AGUATgBhAG0AZQAsAHEAYgAuAEsAbgBvAHcAbABlAGQAZwBlAEkARAAsAGsAbAAuAEsAbgBvAHcAbABlAGQAZwBlAE4AYQBtAGUALABxAGIALgBEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAAsAGQAdAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkATgBhAG0AZQAsAHEAYgAuAFMAdQBiAGoAZQBjAHQASQBEACwAcwBqAC4AUwB1AGIAagBlAGMAdABOAGEAbQBlACwAcQBiAC4AUQB1AGUAcwB0AGkAbwBuAFAAcgBlACwAcQBiAC4AUwBlAGwAZQBjAHQAQwBvAHUAbgB0ACwAcQBiAC4AQwBvAHIAcgBlAGMAdABDAG8AdQBuAHQALABxAGIALgBCAGEAbgBrAFQAeQBwAGUA");
            string tables = TextCodec.DecodeBase64("UwBOAEUAXwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawAgAHEAYgAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlACAAcQB0ACAAbwBuACAAcQBiAC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEAD0AcQB0AC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8AUwB0AGEAdABlACAAcwB0ACAAbwBuACAAcQBiAC4AUwB0AGEAdABlAEkARAA9AHMAdAAuAFMAdABhAHQAZQBJAEQAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAEQAXwBLAG4AbwB3AGwAZQBkAGcAZQAgAGsAbAAgAG8AbgAgAHEAYgAuAEsAbgBvAHcAbABlAGQAZwBlAEkARAA9AGsAbAAuAEsAbgBvAHcAbABlAGQAZwBlAEkARAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAEQAaQBmAGYAaQBjAHUAbAB0AHkAIABkAHQAIABvAG4AIABxAGIALgBEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAA9AGQAdAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8AUwB1AGIAagBlAGMAdAAgAHMAagAgAG8AbgAgAHEAYgAuAFMAdQBiAGoAZQBjAHQASQBEAD0AcwBqAC4AUwB1AGIAagBlAGMAdABJAEQA");
            SqlCommandContext context = BuildQueryContext(question);
            return builder.QueryQuestionPage(columns, tables, context.WhereClause, context.Parameters, pageIndex, pageSize, orderBy, mode);
        }

        /// <summary>
        /// 方法:通过类变量获取导出题目信息
        /// </summary>
        public DataSet GetList(AccountRecord question)
        {
            // Same where construction as the paged queries, but without paging, and with one more
            // trailing column.
            string columns = TextCodec.DecodeBase64("cQBiAC4AUQB1AGUAcwB0AGkAbwBuAEIAYQBuAGsASQBEACwAcQBiAC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEACwAcQB0AC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUATgBhAG0AZQAsAHEAYgAuAFMAdABhAHQAZQBJAEQALABzAHQALgBTAHQAYQB0AGUATgBhAG0AZQAsAHEAYgAuAEsAbgBvAHcAbABlAGQAZwBlAEkARAAsAGsAbAAuAEsAbgBvAHcAbABlAGQAZwBlAE4AYQBtAGUALABxAGIALgBEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAAsAGQAdAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkATgBhAG0AZQAsAHEAYgAuAFMAdQBiAGoAZQBjAHQASQBEACwAcwBqAC4AUwB1AGIAagBlAGMAdABOAGEAbQBlACwAcQBiAC4AUQB1AGUAcwB0AGkAbwBuAFAAcgBlACwAcQBiAC4AUwBlAGwAZQBjAHQAQwBvAHUAbgB0ACwAcQBiAC4AQwBvAHIAcgBlAGMAdABDAG8AdQBuAHQALABxAGIALgBCAGEAbgBrAFQAeQBwAGUALABxAGIALgBiAGUAbABvAG4AZwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawBJAEQA");
            string tables = TextCodec.DecodeBase64("UwBOAEUAXwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawAgAHEAYgAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlACAAcQB0ACAAbwBuACAAcQBiAC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEAD0AcQB0AC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8AUwB0AGEAdABlACAAcwB0ACAAbwBuACAAcQBiAC4AUwB0AGEAdABlAEkARAA9AHMAdAAuAFMAdABhAHQAZQBJAEQAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAEQAXwBLAG4AbwB3AGwAZQBkAGcAZQAgAGsAbAAgAG8AbgAgAHEAYgAuAEsAbgBvAHcAbABlAGQAZwBlAEkARAA9AGsAbAAuAEsAbgBvAHcAbABlAGQAZwBlAEkARAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAEQAaQBmAGYAaQBjAHUAbAB0AHkAIABkAHQAIABvAG4AIABxAGIALgBEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAA9AGQAdAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8AUwB1AGIAagBlAGMAdAAgAHMAagAgAG8AbgAgAHEAYgAuAFMAdQBiAGoAZQBjAHQASQBEAD0AcwBqAC4AUwB1AGIAagBlAGMAdABJAEQA");
            SqlCommandContext context = BuildQueryContext(question);
            return statements.QueryQuestionDataSet(columns, tables, context.WhereClause, context.Parameters);
        }

        /// <summary>
        /// 方法:按所属题库获取题目
        /// </summary>
        public DataSet GetListByBelongQuestionBank(string belongQuestionBankId)
        {
            // The parameter name appears both here and in the concatenated where text, so both
            // places must be changed together.
            SqlParameter[] parameters = {
                new SqlParameter("@BelongQuestionBankID", belongQuestionBankId)};
            // The where text is a decoded prefix, the literal parameter name and a decoded suffix,
            // and it carries its own ordering; this query uses a shorter join fragment than the
            // others.
            return statements.QueryQuestionDataSet(TextCodec.DecodeBase64("cQBiAC4AUQB1AGUAcwB0AGkAbwBuAEIAYQBuAGsASQBEACwAcQBiAC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEACwAcQB0AC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUATgBhAG0AZQAsAHEAYgAuAFMAdABhAHQAZQBJAEQALABzAHQALgBTAHQAYQB0AGUATgBhAG0AZQAsAHEAYgAuAEsAbgBvAHcAbABlAGQAZwBlAEkARAAsAHEAYgAuAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEACwAcQBiAC4AUwB1AGIAagBlAGMAdABJAEQALABxAGIALgBRAHUAZQBzAHQAaQBvAG4AUAByAGUALABxAGIALgBTAGUAbABlAGMAdABDAG8AdQBuAHQALABxAGIALgBDAG8AcgByAGUAYwB0AEMAbwB1AG4AdAAsAHEAYgAuAEIAYQBuAGsAVAB5AHAAZQAsAHEAYgAuAGIAZQBsAG8AbgBnAFEAdQBlAHMAdABpAG8AbgBCAGEAbgBrAEkARAAsAHEAYgAuAFEAdQBlAHMAdABpAG8AbgBTAGMAbwByAGUA"), TextCodec.DecodeBase64("UwBOAEUAXwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawAgAHEAYgAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlACAAcQB0ACAAbwBuACAAcQBiAC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEAD0AcQB0AC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEACAAbABlAGYAdAAgAGoAbwBpAG4AIABTAE4ARABfAFMAdABhAHQAZQAgAHMAdAAgAG8AbgAgAHEAYgAuAFMAdABhAHQAZQBJAEQAPQBzAHQALgBTAHQAYQB0AGUASQBEAA=="), TextCodec.DecodeBase64("YgBlAGwAbwBuAGcAUQB1AGUAcwB0AGkAbwBuAEIAYQBuAGsASQBEAD0A") + "@BelongQuestionBankID" + TextCodec.DecodeBase64("IABvAHIAZABlAHIAIABiAHkAIABxAGIALgBzAG8AcgB0AG4AdQBtACAAZABlAHMAYwA="), parameters);
        }

        /// <summary>
        /// The caller's text is used as the whole where clause with no parameters, so `filter` must
        /// already be complete condition text.
        /// </summary>
        public DataSet GetListByFilter(string filter)
        {
            string columns = TextCodec.DecodeBase64("cQBiAC4AUQB1AGUAcwB0AGkAbwBuAEIAYQBuAGsASQBEACwAcQBiAC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEACwAcQB0AC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUATgBhAG0AZQAsAHEAYgAuAFMAdABhAHQAZQBJAEQALABzAHQALgBTAHQAYQB0AGUATgBhAG0AZQAsAHEAYgAuAEsAbgBvAHcAbABlAGQAZwBlAEkARAAsAGsAbAAuAEsAbgBvAHcAbABlAGQAZwBlAE4AYQBtAGUALABxAGIALgBEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAAsAGQAdAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkATgBhAG0AZQAsAHEAYgAuAFMAdQBiAGoAZQBjAHQASQBEACwAcwBqAC4AUwB1AGIAagBlAGMAdABOAGEAbQBlACwAcQBiAC4AUQB1AGUAcwB0AGkAbwBuAFAAcgBlACwAcQBiAC4AUwBlAGwAZQBjAHQAQwBvAHUAbgB0ACwAcQBiAC4AQwBvAHIAcgBlAGMAdABDAG8AdQBuAHQALABxAGIALgBCAGEAbgBrAFQAeQBwAGUA");
            string tables = TextCodec.DecodeBase64("UwBOAEUAXwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawAgAHEAYgAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlACAAcQB0ACAAbwBuACAAcQBiAC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEAD0AcQB0AC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8AUwB0AGEAdABlACAAcwB0ACAAbwBuACAAcQBiAC4AUwB0AGEAdABlAEkARAA9AHMAdAAuAFMAdABhAHQAZQBJAEQAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAEQAXwBLAG4AbwB3AGwAZQBkAGcAZQAgAGsAbAAgAG8AbgAgAHEAYgAuAEsAbgBvAHcAbABlAGQAZwBlAEkARAA9AGsAbAAuAEsAbgBvAHcAbABlAGQAZwBlAEkARAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAEQAaQBmAGYAaQBjAHUAbAB0AHkAIABkAHQAIABvAG4AIABxAGIALgBEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAA9AGQAdAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8AUwB1AGIAagBlAGMAdAAgAHMAagAgAG8AbgAgAHEAYgAuAFMAdQBiAGoAZQBjAHQASQBEAD0AcwBqAC4AUwB1AGIAagBlAGMAdABJAEQA");
            return statements.QueryQuestionDataSet(columns, tables, filter, null);
        }

        public DataSet GetByQuestionBankId(string questionBankId)
        {
            string columns = TextCodec.DecodeBase64("cQBiAC4AUQB1AGUAcwB0AGkAbwBuAEIAYQBuAGsASQBEACwAcQBiAC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEACwAcQB0AC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUATgBhAG0AZQAsAHEAYgAuAFMAdABhAHQAZQBJAEQALABzAHQALgBTAHQAYQB0AGUATgBhAG0AZQAsAHEAYgAuAEsAbgBvAHcAbABlAGQAZwBlAEkARAAsAGsAbAAuAEsAbgBvAHcAbABlAGQAZwBlAE4AYQBtAGUALABxAGIALgBEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAAsAGQAdAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkATgBhAG0AZQAsAHEAYgAuAFMAdQBiAGoAZQBjAHQASQBEACwAcwBqAC4AUwB1AGIAagBlAGMAdABOAGEAbQBlACwAcQBiAC4AUQB1AGUAcwB0AGkAbwBuAFAAcgBlACwAcQBiAC4AUwBlAGwAZQBjAHQAQwBvAHUAbgB0ACwAcQBiAC4AQwBvAHIAcgBlAGMAdABDAG8AdQBuAHQALABxAGIALgBCAGEAbgBrAFQAeQBwAGUA");
            string tables = TextCodec.DecodeBase64("UwBOAEUAXwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawAgAHEAYgAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlACAAcQB0ACAAbwBuACAAcQBiAC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEAD0AcQB0AC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8AUwB0AGEAdABlACAAcwB0ACAAbwBuACAAcQBiAC4AUwB0AGEAdABlAEkARAA9AHMAdAAuAFMAdABhAHQAZQBJAEQAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAEQAXwBLAG4AbwB3AGwAZQBkAGcAZQAgAGsAbAAgAG8AbgAgAHEAYgAuAEsAbgBvAHcAbABlAGQAZwBlAEkARAA9AGsAbAAuAEsAbgBvAHcAbABlAGQAZwBlAEkARAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAEQAaQBmAGYAaQBjAHUAbAB0AHkAIABkAHQAIABvAG4AIABxAGIALgBEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAA9AGQAdAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8AUwB1AGIAagBlAGMAdAAgAHMAagAgAG8AbgAgAHEAYgAuAFMAdQBiAGoAZQBjAHQASQBEAD0AcwBqAC4AUwB1AGIAagBlAGMAdABJAEQA");
            // A single parameter whose name comes from a decoded constant; the decoded where text
            // on the next call must refer to the same name.
            SqlParameter[] parameters = {
                new SqlParameter(TextCodec.DecodeBase64("QABRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawBJAEQA"), questionBankId)}
            ;
            return statements.QueryQuestionDataSet(columns, tables, TextCodec.DecodeBase64("cQBiAC4AUQB1AGUAcwB0AGkAbwBuAEIAYQBuAGsASQBEACAAPQBAAFEAdQBlAHMAdABpAG8AbgBCAGEAbgBrAEkARAA="), parameters);
        }

        /// <summary>
        /// Like `GetPage`, but the builder's `QueryQuestionPageRows` is used and there is no mode
        /// argument.
        /// </summary>
        public DataSet GetPageRows(AccountRecord question, int pageIndex, int pageSize, string orderBy)
        {
            StatementBuilder builder = statements;
            string columns = TextCodec.DecodeBase64("cQBiAC4AUQB1AGUAcwB0AGkAbwBuAEIAYQBuAGsASQBEACwAcQBiAC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEACwAcQB0AC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUATgBhAG0AZQAsAHEAYgAuAFMAdABhAHQAZQBJAEQALABzAHQALgBTAHQAYQB0AGUATgBhAG0AZQAsAHEAYgAuAEsAbgBvAHcAbABlAGQAZwBlAEkARAAsAGsAbAAuAEsAbgBvAHcAbABlAGQAZwBlAE4AYQBtAGUALABxAGIALgBEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAAsAGQAdAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkATgBhAG0AZQAsAHEAYgAuAFMAdQBiAGoAZQBjAHQASQBEACwAcwBqAC4AUwB1AGIAagBlAGMAdABOAGEAbQBlACwAcQBiAC4AUQB1AGUAcwB0AGkAbwBuAFAAcgBlACwAcQBiAC4AUwBlAGwAZQBjAHQAQwBvAHUAbgB0ACwAcQBiAC4AQwBvAHIAcgBlAGMAdABDAG8AdQBuAHQALABxAGIALgBCAGEAbgBrAFQAeQBwAGUA");
            string tables = TextCodec.DecodeBase64("UwBOAEUAXwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawAgAHEAYgAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlACAAcQB0ACAAbwBuACAAcQBiAC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEAD0AcQB0AC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8AUwB0AGEAdABlACAAcwB0ACAAbwBuACAAcQBiAC4AUwB0AGEAdABlAEkARAA9AHMAdAAuAFMAdABhAHQAZQBJAEQAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAEQAXwBLAG4AbwB3AGwAZQBkAGcAZQAgAGsAbAAgAG8AbgAgAHEAYgAuAEsAbgBvAHcAbABlAGQAZwBlAEkARAA9AGsAbAAuAEsAbgBvAHcAbABlAGQAZwBlAEkARAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAEQAaQBmAGYAaQBjAHUAbAB0AHkAIABkAHQAIABvAG4AIABxAGIALgBEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAA9AGQAdAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8AUwB1AGIAagBlAGMAdAAgAHMAagAgAG8AbgAgAHEAYgAuAFMAdQBiAGoAZQBjAHQASQBEAD0AcwBqAC4AUwB1AGIAagBlAGMAdABJAEQA");
            SqlCommandContext context = BuildQueryContext(question);
            return builder.QueryQuestionPageRows(columns, tables, context.WhereClause, context.Parameters, pageIndex, pageSize, orderBy);
        }

        /// <summary>
        /// 方法:通过类变量拼出sql语句
        /// </summary>
        private SqlCommandContext BuildQueryContext(AccountRecord question)
        {
            // Each populated property adds one where fragment to `builder` and, for most of them,
            // one parameter to `parameters`, in the same order; the result pairs the two.
            ArrayList parameters = new ArrayList(7);
            StringBuilder builder = new StringBuilder();
            SqlParameter parameter;
            // The parent id is always handled. When `WebHelpers.IsNotGreaterThan` holds, a fixed
            // fragment with no parameter is added; otherwise the id is bound as a parameter.
            if (WebHelpers.IsNotGreaterThan(question.BelongQuestionBankId, TextCodec.DecodeBase64("MAA=")))
            {
                builder.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAEIAZQBsAG8AbgBnAFEAdQBlAHMAdABpAG8AbgBCAGEAbgBrAEkARAA9ADAA"));
            }
            else
            {
                // The type is declared `Int` while the value is the string property; SqlClient
                // converts it when the command runs, so text that is not a number fails at
                // execution rather than here.
                parameter = new SqlParameter(TextCodec.DecodeBase64("QABCAGUAbABvAG4AZwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawBJAEQA"), SqlDbType.Int, 32);
                parameter.Value = question.BelongQuestionBankId;
                parameters.Add(parameter);
                builder.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAHEAYgAuAEIAZQBsAG8AbgBnAFEAdQBlAHMAdABpAG8AbgBCAGEAbgBrAEkARAAgAD0AIABAAEIAZQBsAG8AbgBnAFEAdQBlAHMAdABpAG8AbgBCAGEAbgBrAEkARAA="));
            }
            // `Condition` is appended as raw text, which is how `ApplyUserFilter` and the
            // raw-condition sort method supply extra terms.
            if (!string.IsNullOrEmpty(question.Condition))
            {
                builder.Append(string.Concat(TextCodec.DecodeBase64("IABhAG4AZAAgAA=="), question.Condition));
            }
            // Type, subject and difficulty are compared against the same constant as the parent id
            // above; values for which `IsNotGreaterThan` holds add nothing.
            if (!WebHelpers.IsNotGreaterThan(question.QuestionTypeId, TextCodec.DecodeBase64("MAA=")))
            {
                parameter = new SqlParameter(TextCodec.DecodeBase64("QABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQA"), SqlDbType.Int, 32);
                parameter.Value = question.QuestionTypeId;
                parameters.Add(parameter);
                builder.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAHEAYgAuAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlAEkARAAgAD0AIABAAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlAEkARAA="));
            }
            // `StateId` is compared with a different constant from the other ids, so its cut-off
            // differs from theirs.
            if (!WebHelpers.IsNotGreaterThan(question.StateId, TextCodec.DecodeBase64("LQAxAA==")))
            {
                parameter = new SqlParameter(TextCodec.DecodeBase64("QABTAHQAYQB0AGUASQBEAA=="), SqlDbType.Int, 32);
                parameter.Value = question.StateId;
                parameters.Add(parameter);
                builder.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAHEAYgAuAFMAdABhAHQAZQBJAEQAIAA9ACAAQABTAHQAYQB0AGUASQBEAA=="));
            }
            if (!WebHelpers.IsNotGreaterThan(question.SubjectId, TextCodec.DecodeBase64("MAA=")))
            {
                parameter = new SqlParameter(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AEkARAA="), SqlDbType.Int, 32);
                parameter.Value = question.SubjectId;
                parameters.Add(parameter);
                builder.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAHEAYgAuAFMAdQBiAGoAZQBjAHQASQBEACAAPQAgAEAAUwB1AGIAagBlAGMAdABJAEQA"));
            }
            if (!WebHelpers.IsNotGreaterThan(question.KnowledgeId, TextCodec.DecodeBase64("MAA=")))
            {
                parameter = new SqlParameter(TextCodec.DecodeBase64("QABLAG4AbwB3AGwAZQBkAGcAZQBJAEQA"), SqlDbType.Int, 32);
                parameter.Value = question.KnowledgeId;
                parameters.Add(parameter);
                builder.Append(TextCodec.DecodeBase64(""));
            }
            if (!WebHelpers.IsNotGreaterThan(question.DifficultyId, TextCodec.DecodeBase64("MAA=")))
            {
                parameter = new SqlParameter(TextCodec.DecodeBase64(""), SqlDbType.Int, 32);
                parameter.Value = question.DifficultyId;
                parameters.Add(parameter);
                builder.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAHEAYgAuAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEACAAPQAgAEAARABpAGYAZgBpAGMAdQBsAHQAeQBJAEQA"));
            }
            // Each comma-separated piece becomes its own parameter named `@BankType0`,
            // `@BankType1` and so on; "1,4" yields two parameters with values "1" and "4".
            if (!string.IsNullOrEmpty(question.BankTypes))
            {
                string[] bankTypes = question.BankTypes.Split(',');
                builder.Append(TextCodec.DecodeBase64(""));
                for (int index = 0; index < bankTypes.Length; index++)
                {
                    string parameterName = "@BankType" + index;
                    parameter = new SqlParameter(parameterName, SqlDbType.Int);
                    parameter.Value = bankTypes[index];
                    parameters.Add(parameter);
                    // The first piece gets one fixed fragment and later pieces another, both built
                    // around the same parameter name; a fixed closing fragment follows the loop.
                    if (index == 0)
                    {
                        builder.Append(string.Concat(TextCodec.DecodeBase64("IAAoAHEAYgAuAEIAYQBuAGsAVAB5AHAAZQAgACYAIAA="), parameterName, TextCodec.DecodeBase64("IAA9ACAA"), parameterName, TextCodec.DecodeBase64("KQA=")));
                    }
                    else
                    {
                        builder.Append(string.Concat(TextCodec.DecodeBase64("IABvAHIAIAAoAHEAYgAuAEIAYQBuAGsAVAB5AHAAZQAgACYAIAA="), parameterName, TextCodec.DecodeBase64("IAA9ACAA"), parameterName, TextCodec.DecodeBase64("KQA=")));
                    }
                }
                builder.Append(TextCodec.DecodeBase64("KQA="));
            }
            // The fragment text includes `settings[12]`, so a record with `QuestionPre` set needs
            // an instance built with settings.
            if (!string.IsNullOrEmpty(question.QuestionPre))
            {
                parameter = new SqlParameter(TextCodec.DecodeBase64("QABRAHUAZQBzAHQAaQBvAG4AUAByAGUA"), SqlDbType.VarChar, 32);
                parameter.Value = question.QuestionPre;
                parameters.Add(parameter);
                builder.Append(string.Concat(TextCodec.DecodeBase64("IABhAG4AZAAgAHEAYgAuAFEAdQBlAHMAdABpAG8AbgBQAHIAZQAgAGwAaQBrAGUAIAAnAA=="), settings[12], TextCodec.DecodeBase64("")));
            }
            // When more than one character was built, the first four characters are cut before the
            // clause is stored; fragments are only ever appended at the end, so the cut affects
            // only the start of the first one.
            if (builder.Length > 1)
            {
                builder.Remove(0, 4);
            }
            SqlCommandContext context = new SqlCommandContext();
            context.WhereClause = builder.ToString();
            // The untyped list is converted to a typed array, keeping the order in which the
            // parameters were added.
            context.Parameters = (SqlParameter[])parameters.ToArray(typeof(SqlParameter));
            parameters.Clear();
            parameters.TrimToSize();
            return context;
        }
    }
}
