/*
 * Provides the data-access entry points for job positions by forwarding each request to a
 * PositionRepository or to the shared QueryBuilder and SqlHelper helpers. Write methods return a
 * string that is null or empty on success and holds a message otherwise. Save and update run their
 * checks before any connection is opened, and each opens and closes its own connection. Read
 * methods return DataSets built from a SqlCommandContext that BuildContext produces. The sign of a
 * reorder step, and the default level for paging, come from a level field that every constructor
 * fixes.
 */
namespace DataAccess
{
    using System;
    using System.Data;

    /// <summary>
    /// Every constructor creates its own PositionRepository, so two gateways never share repository
    /// state.
    /// </summary>
    public class SqlDataGateway
    {
        private string[] _args;
        private Models2.ConfigurationRecord _configuration;
        /// <summary>
        /// Every constructor sets this to 0, and being readonly it cannot change afterwards.
        /// </summary>
        public readonly int RetryCount;
        private DataAccess2.PositionRepository _repository;
        /// <summary>
        /// Every constructor sets this to High, and being readonly it keeps that value for the
        /// gateway's lifetime. It picks whether ChangeSortOrder passes step or -step and is the
        /// level the short GetPage overload forwards.
        /// </summary>
        private readonly App.Data.LevelState _level;

        public SqlDataGateway(string[] args)
        {
            this._repository = new DataAccess2.PositionRepository();
            this._level = App.Data.LevelState.High;
            this.RetryCount = 0;
            this._args = args;
        }

        public SqlDataGateway(Models2.ConfigurationRecord configuration)
        {
            this._repository = new DataAccess2.PositionRepository();
            this._level = App.Data.LevelState.High;
            this.RetryCount = 0;
            this._configuration = configuration;
        }

        public SqlDataGateway(string[] args, Models2.ConfigurationRecord configuration)
        {
            this._repository = new DataAccess2.PositionRepository();
            this._level = App.Data.LevelState.High;
            this.RetryCount = 0;
            this._args = args;
            this._configuration = configuration;
        }

        public SqlDataGateway()
        {
            this._repository = new DataAccess2.PositionRepository();
            this._level = App.Data.LevelState.High;
            this.RetryCount = 0;
        }

        public string GetNewId()
        {
            return this._repository.GetNextPositionId();
        }

        /// <summary>
        /// Moves the row with the given id through the sort order by calling
        /// QueryBuilder.ChangeSortOrder with fixed table, key and sort-column names. With the level
        /// High, a step of 2 is passed as 2; any other level would pass -2.
        /// </summary>
        public void ChangeSortOrder(string id, int step, string whereClause)
        {
            switch (this._level)
            {
                case App.Data.LevelState.High:
                    App.Data.QueryBuilder.ChangeSortOrder(TextCodec.DecodeBase64("UwBOAEQAXwBQAG8AcwBpAHQAaQBvAG4AIABwAHMA"), TextCodec.DecodeBase64("UABvAHMAaQB0AGkAbwBuAEkARAA="), id, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), step, whereClause);
                    return;

                default:
                    App.Data.QueryBuilder.ChangeSortOrder(TextCodec.DecodeBase64("UwBOAEQAXwBQAG8AcwBpAHQAaQBvAG4AIABwAHMA"), TextCodec.DecodeBase64("UABvAHMAaQB0AGkAbwBuAEkARAA="), id, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), -step, whereClause);
                    return;
            }
        }

        /// <summary>
        /// Works like the overload above, except the filter text and its parameters come from
        /// BuildContext rather than from a raw where clause.
        /// </summary>
        public void ChangeSortOrder(string id, int step, Models2.FourPartRecordAlt record)
        {
            App.Data.SqlCommandContext parameter = this.BuildContext(record);

            switch (this._level)
            {
                case App.Data.LevelState.High:
                    App.Data.QueryBuilder.ChangeSortOrder(TextCodec.DecodeBase64("UwBOAEQAXwBQAG8AcwBpAHQAaQBvAG4AIABwAHMA"), TextCodec.DecodeBase64("UABvAHMAaQB0AGkAbwBuAEkARAA="), id, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), step, parameter.WhereClause, parameter.Parameters);
                    return;

                default:
                    App.Data.QueryBuilder.ChangeSortOrder(TextCodec.DecodeBase64("UwBOAEQAXwBQAG8AcwBpAHQAaQBvAG4AIABwAHMA"), TextCodec.DecodeBase64("UABvAHMAaQB0AGkAbwBuAEkARAA="), id, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), -step, parameter.WhereClause, parameter.Parameters);
                    return;
            }
        }

        /// <summary>
        /// Returns a validation message as soon as ValidateInsert reports one, so nothing reaches
        /// the database for an invalid record.
        /// </summary>
        public string Insert(Models2.FourPartRecordAlt record)
        {
            string str = this._repository.ValidateInsert(record);

            if (!(string.IsNullOrEmpty(str)))
            {
                return str;
            }
            // Fills an empty PositionId in the caller's record before saving, so the caller can
            // read the new id from the same object afterwards.
            if (string.IsNullOrEmpty(record.PositionId))
            {
                record.PositionId = this._repository.GetNewId();
            }
            // The connection is opened before the try block, so an exception from Open reaches the
            // caller instead of being turned into a returned message.
            System.Data.SqlClient.SqlConnection connection = App.Data.SqlHelper.CreateConnection();
            connection.Open();
            try
            {
                return this._repository.SavePosition(connection, record);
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

        /// <summary>
        /// Uniqueness is checked first, and the position row and any user rows that refer to it are
        /// then changed together in one transaction.
        /// </summary>
        public string Update(Models2.FourPartRecordAlt record)
        {
            string str = this._repository.ValidateUpdate(record);

            if (!(string.IsNullOrEmpty(str)))
            {
                return str;
            }
            System.Data.SqlClient.SqlConnection connection = App.Data.SqlHelper.CreateConnection();
            connection.Open();
            System.Data.SqlClient.SqlTransaction transaction = connection.BeginTransaction();
            try
            {
                str = this._repository.UpdatePosition(transaction, record);
                // User rows are moved only when the code changed and the position update reported
                // no error. For example, a code changed from A to B makes UpdateUserPosition move
                // users from A to B.
                if ((record.PositionCode != record.OriginalPositionCode) && string.IsNullOrEmpty(str))
                {
                    str = this._repository.UpdateUserPosition(transaction, record.PositionCode, record.OriginalPositionCode);
                }
                // A commit happens only when every step returned an empty result. A returned
                // message or an exception rolls back both updates.
                if (string.IsNullOrEmpty(str))
                {
                    transaction.Commit();
                }
                else
                {
                    transaction.Rollback();
                }
                return str;
            }
            catch (Exception exception)
            {
                transaction.Rollback();
                return exception.Message;
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Returns whatever DeletePosition reports, with no connection handling done here.
        /// </summary>
        public string Delete(string id)
        {
            return this._repository.DeletePosition(id);
        }

        public Models2.FourPartRecordAlt Load(string id)
        {
            return this._repository.LoadPosition(id);
        }

        /// <summary>
        /// Counts the positions matching the context's filter and returns the count as a string
        /// from the repository.
        /// </summary>
        public string Count(Models2.FourPartRecordAlt record)
        {
            App.Data.SqlCommandContext parameter = this.BuildContext(record);
            return this._repository.CountPositions(parameter.WhereClause, parameter.Parameters);
        }

        /// <summary>
        /// Uses a fixed default sort column and the gateway's own level, then forwards to the full
        /// overload below.
        /// </summary>
        public DataSet GetPage(Models2.FourPartRecordAlt record, int pageIndex, int pageSize)
        {
            return this.GetPage(record, pageIndex, pageSize, TextCodec.DecodeBase64("cABzAC4AcwBvAHIAdABOAHUAbQA="), this._level);
        }

        /// <summary>
        /// Passes the fixed column list and table, the context's filter, the paging values, the
        /// ordering and the level to FillPositions.
        /// </summary>
        public DataSet GetPage(Models2.FourPartRecordAlt record, int pageIndex, int pageSize, string orderBy, App.Data.LevelState level)
        {
            App.Data.SqlCommandContext parameter = this.BuildContext(record);
            return this._repository.FillPositions(TextCodec.DecodeBase64("cABzAC4AUABvAHMAaQB0AGkAbwBuAEkARAAsAHAAcwAuAFAAbwBzAGkAdABpAG8AbgBOAGEAbQBlAA=="), TextCodec.DecodeBase64("UwBOAEQAXwBQAG8AcwBpAHQAaQBvAG4AIABwAHMA"), parameter.WhereClause, parameter.Parameters, pageIndex, pageSize, orderBy, level);
        }

        /// <summary>
        /// Omits paging and ordering, so the repository's four-argument FillPositions decides which
        /// rows it returns.
        /// </summary>
        public DataSet GetList(Models2.FourPartRecordAlt record)
        {
            App.Data.SqlCommandContext parameter = this.BuildContext(record);
            return this._repository.FillPositions(TextCodec.DecodeBase64("cABzAC4AUABvAHMAaQB0AGkAbwBuAEkARAAsAHAAcwAuAFAAbwBzAGkAdABpAG8AbgBOAGEAbQBlAA=="), TextCodec.DecodeBase64("UwBOAEQAXwBQAG8AcwBpAHQAaQBvAG4AIABwAHMA"), parameter.WhereClause, parameter.Parameters);
        }

        /// <summary>
        /// Builds a single SqlParameter carrying positionId and a matching filter, so the id goes
        /// into the query as a parameter rather than being spliced into the SQL text.
        /// </summary>
        public DataSet QueryById(string positionId)
        {
            System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[] { new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABQAG8AcwBpAHQAaQBvAG4ASQBEAA=="), positionId) };
            return this._repository.FillPositions(TextCodec.DecodeBase64("cABzAC4AUABvAHMAaQB0AGkAbwBuAEkARAAsAHAAcwAuAFAAbwBzAGkAdABpAG8AbgBOAGEAbQBlAA=="), TextCodec.DecodeBase64("UwBOAEQAXwBQAG8AcwBpAHQAaQBvAG4AIABwAHMA"), TextCodec.DecodeBase64("cABzAC4AUABvAHMAaQB0AGkAbwBuAEkARAAgAD0AQABQAG8AcwBpAHQAaQBvAG4ASQBEAA=="), parameters);
        }

        /// <summary>
        /// Unlike the paged GetPage, this calls FillPagedPositions and passes no level.
        /// </summary>
        public DataSet QueryPage(Models2.FourPartRecordAlt record, int pageIndex, int pageSize, string orderBy)
        {
            App.Data.SqlCommandContext parameter = this.BuildContext(record);
            return this._repository.FillPagedPositions(TextCodec.DecodeBase64("cABzAC4AUABvAHMAaQB0AGkAbwBuAEkARAAsAHAAcwAuAFAAbwBzAGkAdABpAG8AbgBOAGEAbQBlAA=="), TextCodec.DecodeBase64("UwBOAEQAXwBQAG8AcwBpAHQAaQBvAG4AIABwAHMA"), parameter.WhereClause, parameter.Parameters, pageIndex, pageSize, orderBy);
        }

        public string GetUserNames(string id)
        {
            return this._repository.GetUserNames(id);
        }

        /// <summary>
        /// Creates a new SqlCommandContext, whose WhereClause and Parameters are what the count,
        /// reorder and query methods forward.
        /// </summary>
        private App.Data.SqlCommandContext BuildContext(Models2.FourPartRecordAlt record)
        {
            App.Data.SqlCommandContext parameter = new App.Data.SqlCommandContext();
            return parameter;
        }

        /// <summary>
        /// Passes both ids to ReassignAndDeletePosition and returns its result string unchanged.
        /// </summary>
        public string ReassignAndDeletePosition(string id, string targetId)
        {
            return this._repository.ReassignAndDeletePosition(id, targetId);
        }
    }
}
