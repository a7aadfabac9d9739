/*
 * Wraps a PaperRepository so that callers get one object for sort-order changes, inserts, updates,
 * deletes, state changes, loads, counts and paged or unpaged queries. Writes report their outcome
 * as a string. A non-empty validation or error message means failure, and exceptions are caught
 * and returned as their message. Insert, Update and DeleteOrSetState open their own SqlConnection
 * from SqlHelper and close or dispose it before returning, and Update and DeleteOrSetState also
 * run their repository calls inside one transaction. The other methods delegate to the repository,
 * usually with the CommandText and Parameters of a context built from the record.
 */
using System;
using DataAccess;
using Models2;


namespace DataAccess    
{
    public class SqlDataAccess3
    {
        /// <summary>
        /// Filled only by the constructors that take a string array.
        /// </summary>
        private string[] exams;

        /// <summary>
        /// Filled only by the constructors that take a ConfigurationRecord.
        /// </summary>
        private ConfigurationRecord configuration;

        /// <summary>
        /// The field initializer already creates a repository for every constructor, and the two
        /// constructors that assign it again replace it with another new instance.
        /// </summary>
        private DataAccess2.PaperRepository repository = new DataAccess2.PaperRepository();

        /// <summary>
        /// Every constructor leaves this at High, either through the initializer or by assigning it
        /// again.
        /// </summary>
        private readonly App.Data.LevelState levelState = App.Data.LevelState.High;

        /// <summary>
        /// Readonly, so it can only be set in a constructor, and every constructor leaves it at 0.
        /// </summary>
        public readonly int RetryCount;

        public SqlDataAccess3(string[] exams)
        {
            this.exams = exams;
        }

        public SqlDataAccess3(ConfigurationRecord ui)
        {
            this.configuration = ui;
        }

        public SqlDataAccess3(string[] exams, ConfigurationRecord ui)
        {
            this.repository = new DataAccess2.PaperRepository();
            this.levelState = App.Data.LevelState.High;
            this.RetryCount = 0;
            this.exams = exams;
            this.configuration = ui;
        }

        public SqlDataAccess3()
        {
            this.repository = new DataAccess2.PaperRepository();
            this.levelState = App.Data.LevelState.High;
            this.RetryCount = 0;
        }

        /// <summary>
        /// New ids come from the repository, so this class holds no id state of its own.
        /// </summary>
        public string GetNewId()
        {
            return this.repository.GetNewId();
        }

        /// <summary>
        /// The sign of i depends on levelState. At High, i goes through unchanged, for example 2
        /// stays 2. Any other level negates it, so 2 becomes -2. The remaining arguments are fixed
        /// decoded constants.
        /// </summary>
        public void ChangeSortOrder(string t, int i, string s)
        {
            if (this.levelState == App.Data.LevelState.High)
            {
                App.Data.QueryBuilder.ChangeSortOrder(TextCodec.DecodeBase64("UwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByACAAZQB1AHAA"), TextCodec.DecodeBase64("RQB4AGEAbQBVAHMAZQByAFAAYQBwAGUAcgBJAEQA"), t, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), i, s);
                return;
            }
            App.Data.QueryBuilder.ChangeSortOrder(TextCodec.DecodeBase64("UwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByACAAZQB1AHAA"), TextCodec.DecodeBase64("RQB4AGEAbQBVAHMAZQByAFAAYQBwAGUAcgBJAEQA"), t, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), -i, s);
        }

        /// <summary>
        /// Same sign rule as the string overload, but the filter comes as the CommandText and
        /// Parameters of the context built from s instead of a raw string.
        /// </summary>
        public void ChangeSortOrder(string t, int i, SixPartRecord s)
        {
            App.Data.SqlCommandContext sqlConnPara = this.BuildContext(s);
            if (this.levelState == App.Data.LevelState.High)
            {
                App.Data.QueryBuilder.ChangeSortOrder(TextCodec.DecodeBase64("UwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByACAAZQB1AHAA"), TextCodec.DecodeBase64("RQB4AGEAbQBVAHMAZQByAFAAYQBwAGUAcgBJAEQA"), t, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), i, sqlConnPara.CommandText, sqlConnPara.Parameters);
                return;
            }
            App.Data.QueryBuilder.ChangeSortOrder(TextCodec.DecodeBase64("UwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByACAAZQB1AHAA"), TextCodec.DecodeBase64("RQB4AGEAbQBVAHMAZQByAFAAYQBwAGUAcgBJAEQA"), t, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), -i, sqlConnPara.CommandText, sqlConnPara.Parameters);
        }

        /// <summary>
        /// Validation runs before any connection opens, so an invalid record returns its message
        /// without touching the database.
        /// </summary>
        public string Insert(SixPartRecord ui)
        {
            string text = this.repository.ValidateInsert(ui);
            if (!string.IsNullOrEmpty(text))
            {
                return text;
            }
            System.Data.SqlClient.SqlConnection sqlconnection = App.Data.SqlHelper.CreateConnection();
            // Open is called before the try, so a failure to open throws to the caller instead of
            // coming back as a message.
            sqlconnection.Open();
            string result;
            try
            {
                // Null goes as the first argument, and the open connection is passed directly,
                // with no transaction.
                string text2 = this.repository.Insert(null, sqlconnection, ui);
                result = text2;
            }
            catch (System.Exception ex)
            {
                // Any exception from the repository insert becomes the return value, and the
                // finally block still closes the connection.
                result = ex.Message;
            }
            finally
            {
                sqlconnection.Close();
            }
            return result;
        }

        public string Update(SixPartRecord ui)
        {
            string text = this.repository.ValidateUpdate(ui);
            if (!string.IsNullOrEmpty(text))
            {
                return text;
            }
            System.Data.SqlClient.SqlConnection sqlconnection = App.Data.SqlHelper.CreateConnection();
            sqlconnection.Open();
            // The record update and any key change share this transaction, so they commit or roll
            // back together.
            System.Data.SqlClient.SqlTransaction sqlTransaction = sqlconnection.BeginTransaction();
            string result;
            try
            {
                text = this.repository.Update(sqlTransaction, null, ui);
                // The key change runs only after the update succeeded and the two keys differ. For
                // example, with SourceKey "A", TargetKey "B" and an empty result from Update,
                // ApplyKeyChange runs. If it then returns an error, the update rolls back too.
                if (string.IsNullOrEmpty(text) && ui.SourceKey != ui.TargetKey)
                {
                    text = this.repository.ApplyKeyChange(sqlTransaction, ui.SourceKey, ui.TargetKey);
                }
                if (string.IsNullOrEmpty(text))
                {
                    sqlTransaction.Commit();
                }
                else
                {
                    sqlTransaction.Rollback();
                }
                result = text;
            }
            catch (System.Exception ex)
            {
                // An exception from either repository call undoes both before its message is
                // returned.
                sqlTransaction.Rollback();
                result = ex.Message;
            }
            finally
            {
                sqlconnection.Close();
            }
            return result;
        }

        public string Delete(string exam)
        {
            return this.repository.Delete(exam);
        }

        /// <summary>
        /// exams is a comma-separated id list, and p picks the action for each id. An empty or null
        /// p returns a decoded constant at once, without opening a connection. A null exams throws
        /// from Split, before any connection is created.
        /// </summary>
        public string DeleteOrSetState(string exams, string p)
        {
            string result;
            if (string.IsNullOrEmpty(p))
            {
                result = TextCodec.DecodeBase64("");
            }
            else
            {
                // For example, "a,b,c" gives three ids. An empty string still yields one empty id.
                string[] array = exams.Split(new char[]
                {
                    ','
                });
                int num = array.Length;
                System.Data.SqlClient.SqlConnection sqlconnection = App.Data.SqlHelper.CreateConnection();
                string result2;
                try
                {
                    System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
                    sqlconnection.Open();
                    // All ids share one transaction, and the finally block below disposes the
                    // connection on every return path, early ones included.
                    System.Data.SqlClient.SqlTransaction sqlTransaction = sqlconnection.BeginTransaction();
                    try
                    {
                        for (int i = 0; i < num; i++)
                        {
                            // When p equals this fixed code, the id's records are deleted. Any
                            // other non-empty p updates the id's state.
                            bool flag = p == TextCodec.DecodeBase64("OQA5AA==");
                            string str;
                            if (!flag)
                            {
                                str = this.repository.UpdateState(sqlTransaction, array[i], p);
                            }
                            else
                            {
                                string text2 = this.repository.DeleteUserPaperRecords(sqlTransaction, array[i]);
                                str = text2;
                                if (!string.IsNullOrEmpty(str))
                                {
                                    // On the delete path, the first error rolls back the whole
                                    // batch and is returned alone, so earlier deletions are undone
                                    // as well.
                                    sqlTransaction.Rollback();
                                    result = str;
                                    return result;
                                }
                            }
                            // On the state path, errors are only collected, one line per id. The
                            // loop continues and the transaction is still committed.
                            if (!string.IsNullOrEmpty(str))
                            {
                                stringBuilder.AppendLine(TextCodec.DecodeBase64("cGVuYw==") + array[i] + TextCodec.DecodeBase64("") + str);
                            }
                        }
                        sqlTransaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        sqlTransaction.Rollback();
                        return ex.Message;
                    }
                    // The decoded header goes in front only when at least one error line was
                    // collected. Otherwise the result is the empty builder text.
                    if (stringBuilder.Length != 0)
                    {
                        stringBuilder.Insert(0, TextCodec.DecodeBase64(""));
                    }
                    result2 = stringBuilder.ToString();
                }
                finally
                {
                    if (sqlconnection != null)
                    {
                        sqlconnection.Dispose();
                    }
                }
                result = result2;
            }
            return result;
        }

        public SixPartRecord Load(string exam)
        {
            // Null goes as the first argument, and the id selects the record.
            return this.repository.Load(null, exam);
        }

        public string Count(SixPartRecord t)
        {
            App.Data.SqlCommandContext sqlConnPara = this.BuildContext(t);
            // The count comes back as a string from the repository, filtered by the context built
            // from t.
            return this.repository.Count(sqlConnPara.CommandText, sqlConnPara.Parameters);
        }

        public System.Data.DataSet GetPage(SixPartRecord ui, int pageIndex, int pageSize)
        {
            App.Data.SqlCommandContext sqlConnPara = this.BuildContext(ui);
            // Sorts by a fixed decoded key and uses this instance's levelState, unlike the
            // overload below, where the caller supplies both.
            return this.repository.Query(TextCodec.DecodeBase64("ZQB1AHAALgBFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByAEkARAA="), TextCodec.DecodeBase64("UwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByACAAZQB1AHAA"), sqlConnPara.CommandText, sqlConnPara.Parameters, pageIndex, pageSize, TextCodec.DecodeBase64("RQB4AGEAbQBVAHMAZQByAFAAYQBwAGUAcgBJAEQA"), this.levelState);
        }

        public System.Data.DataSet GetPage(SixPartRecord ui, int pageIndex, int pageSize, string sortKey, App.Data.LevelState level)
        {
            App.Data.SqlCommandContext sqlConnPara = this.BuildContext(ui);
            return this.repository.Query(TextCodec.DecodeBase64("ZQB1AHAALgBFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByAEkARAA="), TextCodec.DecodeBase64("UwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByACAAZQB1AHAA"), sqlConnPara.CommandText, sqlConnPara.Parameters, pageIndex, pageSize, sortKey, level);
        }

        public System.Data.DataSet GetList(SixPartRecord ui)
        {
            App.Data.SqlCommandContext sqlConnPara = this.BuildContext(ui);
            // Same filter as the paged queries but without page arguments, so the full matching
            // set is returned.
            return this.repository.Query(TextCodec.DecodeBase64("ZQB1AHAALgBFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByAEkARAA="), TextCodec.DecodeBase64("UwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByACAAZQB1AHAA"), sqlConnPara.CommandText, sqlConnPara.Parameters);
        }

        public System.Data.DataSet QueryByParameter(string userPaperId)
        {
            // The id is bound as a single SqlParameter, not written into the filter text.
            return this.repository.Query(TextCodec.DecodeBase64("ZQB1AHAALgBFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByAEkARAA="), TextCodec.DecodeBase64("UwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByACAAZQB1AHAA"), TextCodec.DecodeBase64("ZQB1AHAALgBFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByAEkARAAgAD0AQABFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByAEkARAA="), new System.Data.SqlClient.SqlParameter[]
            {
                new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByAEkARAA="), userPaperId)
            });
        }

        public System.Data.DataSet QueryPagedSorted(SixPartRecord ui, int pageIndex, int pageSize, string sortExpression)
        {
            App.Data.SqlCommandContext sqlConnPara = this.BuildContext(ui);
            // sortExpression goes to the repository unchanged, along with the page index and size.
            return this.repository.QueryPagedSorted(TextCodec.DecodeBase64("ZQB1AHAALgBFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByAEkARAA="), TextCodec.DecodeBase64("UwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByACAAZQB1AHAA"), sqlConnPara.CommandText, sqlConnPara.Parameters, pageIndex, pageSize, sortExpression);
        }

        /// <summary>
        /// Callers read only CommandText and Parameters from the returned context.
        /// </summary>
        private App.Data.SqlCommandContext BuildContext(SixPartRecord t)
        {
            App.Data.SqlCommandContext result = new App.Data.SqlCommandContext();
            return result;
        }
    }
}
