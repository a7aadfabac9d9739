/*
 * Gives callers one object for reading and writing position rows by delegating to a SqlDataAccess3
 * instance. Writes go through Insert and Update, which validate first and return a string that is
 * empty on success or holds a message on failure. Reads build a CommandSpec and pass its Where
 * text and Parameters on together with fixed field and table strings. The readonly level field is
 * High in every instance, and it picks the step sign in ChangeSortOrder and the ordering in the
 * default paged LoadDataSet.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ExamMarking
{
    public class DataGateway3
    {


        string[] settings;
        Models.UserContext userContext;
        /// <summary>
        /// Set by the field initializer, so each constructor, including those taking settings, has
        /// a data access object before its body runs.
        /// </summary>
        UserDataAccess.SqlDataAccess3 dataAccess = new UserDataAccess.SqlDataAccess3();
        /// <summary>
        /// Readonly and set to High here and in each constructor that assigns it, so no instance
        /// holds another value.
        /// </summary>
        private readonly App.Data2.Level level = App.Data2.Level.High;
        /// <summary>
        /// Readonly and zero on every constructor path.
        /// </summary>
        public readonly int RetryCount = 0;

        public DataGateway3(string[] settings)
        {
            this.settings = settings;
        }

        public DataGateway3(Models.UserContext userContext)
        {
            this.dataAccess = new UserDataAccess.SqlDataAccess3();
            this.level = App.Data2.Level.High;
            this.RetryCount = 0;
            this.userContext = userContext;
        }

        public DataGateway3(string[] settings, Models.UserContext userContext)
        {
            this.settings = settings;
            this.userContext = userContext;
        }

        public DataGateway3()
        {
            this.dataAccess = new UserDataAccess.SqlDataAccess3();
            this.level = App.Data2.Level.High;
            this.RetryCount = 0;
        }

        /// <summary>
        /// Calls GetNewId on the data access object, while Insert calls NewId, so these are two
        /// separate id calls.
        /// </summary>
        public string GetNewId()
        {
            return this.dataAccess.GetNewId();
        }

        /// <summary>
        /// Shifts the sort column of the row matching positionId by step through ApplyTableUpdate,
        /// limited by the raw condition text. With level High the step passes as given; otherwise
        /// it is negated, so a step of 2 becomes -2.
        /// </summary>
        public void ChangeSortOrder(string positionId, int step, string condition)
        {
            if (this.level == App.Data2.Level.High)
            {
                App.Data2.QueryScripts.ApplyTableUpdate(
                    StringUtil.FromBase64Text("UwBOAEQAXwBQAG8AcwBpAHQAaQBvAG4AIABwAHMA"), StringUtil.FromBase64Text("UABvAHMAaQB0AGkAbwBuAEkARAA="), positionId,
                    StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), step, condition);
            }
            else
            {
                App.Data2.QueryScripts.ApplyTableUpdate(
                    StringUtil.FromBase64Text("UwBOAEQAXwBQAG8AcwBpAHQAaQBvAG4AIABwAHMA"), StringUtil.FromBase64Text("UABvAHMAaQB0AGkAbwBuAEkARAA="), positionId,
                    StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -step, condition);
            }
        }

        /// <summary>
        /// Same update as the string overload, but the filter comes from a CommandSpec whose Where
        /// text and Parameters are passed together.
        /// </summary>
        public void ChangeSortOrder(string positionId, int step,
            Models.PositionQuery query)
        {
            App.Data2.CommandSpec spec = this.CreateCommandSpec(query);
            if (this.level == App.Data2.Level.High)
            {
                App.Data2.QueryScripts.ApplyTableUpdate(
                    StringUtil.FromBase64Text("UwBOAEQAXwBQAG8AcwBpAHQAaQBvAG4AIABwAHMA"), StringUtil.FromBase64Text("UABvAHMAaQB0AGkAbwBuAEkARAA="), positionId,
                    StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), step, spec.Where, spec.Parameters);
            }
            else
            {
                App.Data2.QueryScripts.ApplyTableUpdate(
                    StringUtil.FromBase64Text("UwBOAEQAXwBQAG8AcwBpAHQAaQBvAG4AIABwAHMA"), StringUtil.FromBase64Text("UABvAHMAaQB0AGkAbwBuAEkARAA="), positionId,
                    StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -step, spec.Where, spec.Parameters);
            }
        }

        /// <summary>
        /// A non-empty message from ValidateInsert is returned unchanged and no connection is opened. An
        /// id is generated only when the query has none, so a caller-supplied id is kept. The new
        /// id is written back into the query object, so the caller can read it after the call.
        /// </summary>
        public string Insert(Models.PositionQuery query)
        {
            string error = this.dataAccess.ValidateInsert(query);
            if (string.IsNullOrEmpty(error))
            {
                if (string.IsNullOrEmpty(query.PositionId))
                    query.PositionId = this.dataAccess.NewId();

                using (SqlConnection connection = App.Data2.SqlHelper.CreateConnection())
                {
                    // Open sits outside the try, so a connection failure throws to the caller,
                    // while exceptions from the insert itself come back as their message text.
                    connection.Open();
                    try
                    {
                        // The data access result is returned unchanged, and the finally block
                        // closes the connection before the using block disposes it.
                        return this.dataAccess.Insert(connection, query);
                    }
                    catch (Exception ex)
                    {
                        return ex.Message;
                    }
                    finally
                    {
                        connection.Close();
                    }
                }
            }
            return error;
        }

        /// <summary>
        /// Runs Update and, when needed, ChangeId in one transaction so that both apply or neither
        /// does. A non-empty string from either step counts as failure, and it is returned after a
        /// rollback.
        /// </summary>
        public string Update(Models.PositionQuery query)
        {
            string error = this.dataAccess.ValidateUpdate(query);
            if (string.IsNullOrEmpty(error))
            {
                SqlConnection connection;
                using (connection = App.Data2.SqlHelper.CreateConnection())
                {
                    connection.Open();
                    // Begun only after Open succeeds and disposed by the inner using before the
                    // connection's using ends.
                    SqlTransaction transaction = connection.BeginTransaction();
                    using (transaction)
                    {
                        try
                        {
                            string result = this.dataAccess.Update(transaction, query);

                            // ChangeId runs only when the ids differ and Update returned empty.
                            // Example: OriginalId A, CurrentId B, Update returns empty, so
                            // ChangeId runs. If it returns a message, that message is returned and
                            // both changes are rolled back.
                            if (query.OriginalId != query.CurrentId && string.IsNullOrEmpty(result))
                                result = this.dataAccess.ChangeId(transaction, query.OriginalId,
                                    query.CurrentId);

                            if (!string.IsNullOrEmpty(result))
                            {
                                transaction.Rollback();
                            }
                            else
                            {
                                transaction.Commit();
                            }
                            return result;
                        }
                        catch (Exception ex)
                        {
                            // Any exception from either step rolls back and returns the exception
                            // message instead of throwing.
                            transaction.Rollback();
                            return ex.Message;
                        }
                        finally
                        {
                            connection.Close();
                        }
                    }
                }
            }
            return error;
        }

        /// <summary>
        /// Forwards directly, with no connection or transaction made here, unlike Insert and
        /// Update.
        /// </summary>
        public string Delete(string key)
        {
            return this.dataAccess.Delete(key);
        }

        public Models.PositionQuery Load(string key)
        {
            return this.dataAccess.Load(key);
        }

        /// <summary>
        /// The count comes back as a string from the data access layer, built from the spec's Where
        /// and Parameters.
        /// </summary>
        public string Count(Models.PositionQuery query)
        {
            App.Data2.CommandSpec spec = this.CreateCommandSpec(query);
            return this.dataAccess.Count(spec.Where, spec.Parameters);
        }

        /// <summary>
        /// Paged load sorted by a fixed column and ordered with this instance's level.
        /// </summary>
        public DataSet LoadDataSet(Models.PositionQuery query, int pageIndex,
            int pageSize)
        {
            string fields = StringUtil.FromBase64Text("cABzAC4AUABvAHMAaQB0AGkAbwBuAEkARAAsAHAAcwAuAFAAbwBzAGkAdABpAG8AbgBOAGEAbQBlAA==");
            string table = StringUtil.FromBase64Text("UwBOAEQAXwBQAG8AcwBpAHQAaQBvAG4AIABwAHMA");
            App.Data2.CommandSpec spec = this.CreateCommandSpec(query);
            return this.dataAccess.LoadDataSet(fields, table, spec.Where, spec.Parameters, pageIndex,
                pageSize, StringUtil.FromBase64Text("cABzAC4AcwBvAHIAdABOAHUAbQA="), this.level);
        }

        /// <summary>
        /// Same as the paged overload above, except that the caller supplies the order column and
        /// level, which are passed separately from spec.Parameters.
        /// </summary>
        public DataSet LoadDataSet(Models.PositionQuery query, int pageIndex,
            int pageSize, string orderBy, App.Data2.Level sortLevel)
        {
            string fields = StringUtil.FromBase64Text("cABzAC4AUABvAHMAaQB0AGkAbwBuAEkARAAsAHAAcwAuAFAAbwBzAGkAdABpAG8AbgBOAGEAbQBlAA==");
            string table = StringUtil.FromBase64Text("UwBOAEQAXwBQAG8AcwBpAHQAaQBvAG4AIABwAHMA");
            App.Data2.CommandSpec spec = this.CreateCommandSpec(query);
            return this.dataAccess.LoadDataSet(fields, table, spec.Where, spec.Parameters, pageIndex,
                pageSize, orderBy, sortLevel);
        }

        /// <summary>
        /// Passes only fields, table, Where and Parameters, with no page index, size or ordering.
        /// </summary>
        public DataSet LoadDataSet(Models.PositionQuery query)
        {
            string fields = StringUtil.FromBase64Text("cABzAC4AUABvAHMAaQB0AGkAbwBuAEkARAAsAHAAcwAuAFAAbwBzAGkAdABpAG8AbgBOAGEAbQBlAA==");
            string table = StringUtil.FromBase64Text("UwBOAEQAXwBQAG8AcwBpAHQAaQBvAG4AIABwAHMA");
            App.Data2.CommandSpec spec = this.CreateCommandSpec(query);
            return this.dataAccess.LoadDataSet(fields, table, spec.Where, spec.Parameters);
        }

        /// <summary>
        /// Filters with a single SqlParameter holding positionId instead of a CommandSpec. The cast
        /// to object makes the compiler pick the constructor that takes a value.
        /// </summary>
        public DataSet LoadById(string positionId)
        {
            string fields = StringUtil.FromBase64Text("cABzAC4AUABvAHMAaQB0AGkAbwBuAEkARAAsAHAAcwAuAFAAbwBzAGkAdABpAG8AbgBOAGEAbQBlAA==");
            string table = StringUtil.FromBase64Text("UwBOAEQAXwBQAG8AcwBpAHQAaQBvAG4AIABwAHMA");
            return this.dataAccess.LoadDataSet(fields, table,
                StringUtil.FromBase64Text("cABzAC4AUABvAHMAaQB0AGkAbwBuAEkARAAgAD0AQABQAG8AcwBpAHQAaQBvAG4ASQBEAA=="),
                new[]
                {
                    new SqlParameter(StringUtil.FromBase64Text("QABQAG8AcwBpAHQAaQBvAG4ASQBEAA=="), (object)positionId)
                });
        }

        /// <summary>
        /// Like the orderBy LoadDataSet overload, but it goes through LoadPage and passes no level.
        /// </summary>
        public DataSet LoadPage(Models.PositionQuery query, int pageIndex,
            int pageSize, string orderBy)
        {
            string fields = StringUtil.FromBase64Text("cABzAC4AUABvAHMAaQB0AGkAbwBuAEkARAAsAHAAcwAuAFAAbwBzAGkAdABpAG8AbgBOAGEAbQBlAA==");
            string table = StringUtil.FromBase64Text("UwBOAEQAXwBQAG8AcwBpAHQAaQBvAG4AIABwAHMA");
            App.Data2.CommandSpec spec = this.CreateCommandSpec(query);
            return this.dataAccess.LoadPage(fields, table, spec.Where, spec.Parameters, pageIndex,
                pageSize, orderBy);
        }

        public string GetSetting(string key)
        {
            // Returns whatever GetPositionUserNames yields for key.
            return this.dataAccess.GetPositionUserNames(key);
        }

        private App.Data2.CommandSpec CreateCommandSpec(Models.PositionQuery query)
        {
            return new App.Data2.CommandSpec();
        }


        public string ResolveValue(string key, string defaultValue)
        {
            // Passes key and defaultValue unchanged to DeleteReassigningUsers and returns its
            // string.
            return this.dataAccess.DeleteReassigningUsers(key, defaultValue);
        }
    }
}
