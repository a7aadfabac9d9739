/*
 * Wraps a user data-access object with insert, update, delete, load, count, sort-order and list
 * operations over one table. Insert and Update first ask the data-access object to validate the
 * model and return its message if it is non-empty. Otherwise they fill a missing GroupId from the
 * configuration record and run the save or update on a freshly opened connection, which is closed
 * in every case. The count and list methods turn the model into a SqlCommandContext and pass its
 * where clause and parameters on, while the _level field chooses the sort direction and prefix.
 */
using System;
using System.Data;
using System.Web;
using System.Data.SqlClient;

namespace DataAccess
{
    public class DatabaseService
    {
        #region === Private Field ===

        private string[] _selectFields;

        /// <summary>
        /// Insert and Update read GroupId from this record when the model has none, so it must be
        /// supplied through one of the constructors that take it before those calls.
        /// </summary>
        private Models2.ConfigurationRecord _idxDef;

        private DataAccess2.UserDataAccess _dal = new DataAccess2.UserDataAccess();

        /// <summary>
        /// Defaults to High; only the two-argument constructor switches it to Low, which flips the
        /// sort step and adds SqlText.Prefix in ChangeSortOrder and changes the ordering level
        /// passed by FillDataSet.
        /// </summary>
        private readonly App.Data.LevelState _level = App.Data.LevelState.High;

        public readonly int timeoutSeconds = 0;

        #endregion





        #region === Initial ===

        public DatabaseService(string[] selectFields)
        {
            _selectFields = selectFields;
        }

        public DatabaseService(Models2.ConfigurationRecord idxDef)
        {
            _idxDef = idxDef;
        }

        /// <summary>
        /// The only constructor that sets _level to Low, so it is the only way to get negated sort
        /// steps and the prefixed table reference.
        /// </summary>
        public DatabaseService(string[] selectFields,
            Models2.ConfigurationRecord idxDef)
        {
            _level = App.Data.LevelState.Low;
            timeoutSeconds = 0;
            _selectFields = selectFields;
            _idxDef = idxDef;
        }

        public DatabaseService()
        {
        }

        #endregion





        #region === General ===

        public string GetNextSortNumber()
        {
            return _dal.GetNextSortNumber();
        }

        /// <summary>
        /// The step is passed unchanged when _level is High and negated when Low, so a step of 2
        /// becomes -2 on a Low instance; the prefix is null for High and SqlText.Prefix for Low.
        /// </summary>
        public void ChangeSortOrder(string tableName, int step, string where)
        {
            App.Data.QueryBuilder.ChangeSortOrder((_level == App.Data.LevelState.High ? null : SqlText.Prefix),
                TextCodec.DecodeBase64("SQBEAA=="), tableName,
                TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), (_level == App.Data.LevelState.High ? step : -step), where);
        }

        /// <summary>
        /// Same level-dependent prefix and step as the string overload, but the filter and its
        /// parameters come from the model through BuildCommandContext.
        /// </summary>
        public void ChangeSortOrder(string tableName, int step, Models2.SessionToken model)
        {
            App.Data.SqlCommandContext obj = BuildCommandContext(model);
            App.Data.QueryBuilder.ChangeSortOrder((_level == App.Data.LevelState.High ? null : SqlText.Prefix),
                TextCodec.DecodeBase64("SQBEAA=="), tableName,
                TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), (_level == App.Data.LevelState.High ? step : -step), obj.WhereClause, obj.Parameters);
        }

        #endregion



        #region === Get ===

        public string Insert(Models2.SessionToken model)
        {
            string check = _dal.ValidateInsert(model);
            if (!string.IsNullOrEmpty(check))
                return check;

            // A GroupId already set on the model is kept; only a null or empty one is replaced by
            // the configured default.
            if (string.IsNullOrEmpty(model.GroupId))
                model.GroupId = _idxDef.GroupId;

            SqlConnection conn = App.Data.SqlHelper.CreateConnection();
            // Open is outside the try, so a failure to connect is thrown to the caller instead of
            // being returned as a message.
            conn.Open();
            try
            {
                return _dal.SaveUser(conn, model);

            }
            catch (Exception ex)
            {
                // Exceptions from the save are turned into their message text, so callers get a
                // string in both the success and failure cases.
                return ex.Message;
            }
            finally
            {
                conn.Close();
            }
        }

        #endregion
        public string Update(Models2.SessionToken model)
        {
            string check = _dal.ValidateUpdate(model);
            if (!string.IsNullOrEmpty(check))
                return check;

            if (string.IsNullOrEmpty(model.GroupId))
                model.GroupId = _idxDef.GroupId;

            SqlConnection conn = App.Data.SqlHelper.CreateConnection();
            conn.Open();

            // The update and the follow-up delete share this transaction, so either both take
            // effect or neither does.
            SqlTransaction dbTran = conn.BeginTransaction();

            string result;
            try
            {
                result = _dal.UpdateUser(dbTran, model);
                // The delete step runs only when the source and target ids differ and the update
                // returned an empty result.
                if (model.SourceId != model.TargetId
                       && string.IsNullOrEmpty(result))
                    result = _dal.NoOpDelete(dbTran, model.SourceId, model.TargetId);

                // Any non-empty result from either step counts as failure and undoes the whole
                // transaction.
                if (string.IsNullOrEmpty(result))
                    dbTran.Commit();
                else
                    dbTran.Rollback();
            }
            catch (Exception ex)
            {
                // On an exception the transaction is rolled back and the message returned; the
                // finally block still closes the connection.
                dbTran.Rollback();
                return ex.Message;
            }
            finally
            {
                conn.Close();
            }
            return result;
        }

        public string Delete(string id)
        {
            return _dal.DeleteUser(id);
        }

        public Models2.SessionToken Load(string id)
        {
            return _dal.FindUser(id);
        }

        /// <summary>
        /// 返回总数
        /// </summary>
        /// <returns></returns>
        public string Count(Models2.SessionToken model)
        {
            // The returned count comes back as a string from the scalar query, filtered by the
            // model's context.
            App.Data.SqlCommandContext obj = BuildCommandContext(model);
            return _dal.QueryScalar(obj.WhereClause, obj.Parameters);
        }

        #region === 列表类 ===

        /// <summary>
        /// 根据属性信息来获取数据
        /// </summary>
        /// <returns>DataSet对象</returns>
        public DataSet FillDataSet(Models2.SessionToken model, int pageIndex, int pageSize)
        {
            string source = "*";
            string fields = SqlText.TableName;
            App.Data.SqlCommandContext obj = BuildCommandContext(model);

            // The ordering column is fixed and the level comes from the instance;
            // FillDataSetByMode takes both from the caller instead.
            return _dal.QueryDataSetPaged(source, fields, obj.WhereClause,
                obj.Parameters, pageIndex, pageSize,
                TextCodec.DecodeBase64("SQBEAA=="), _level);
        }
        /// <summary>
        /// 根据属性信息来获取数据
        /// </summary>
        /// <returns>DataSet对象</returns>
        public DataSet FillDataSetByMode(Models2.SessionToken model, int pageIndex, int pageSize, string orderField, App.Data.LevelState level)
        {
            string source = "*";
            string fields = SqlText.TableName;
            App.Data.SqlCommandContext obj = BuildCommandContext(model);

            return _dal.QueryDataSetPaged(source, fields, obj.WhereClause,
                obj.Parameters, pageIndex, pageSize,
                orderField, level);
        }

        public DataSet FillDataSetFromRequest(Models2.SessionToken model)
        {
            string source = "*";
            string fields = SqlText.TableName;
            App.Data.SqlCommandContext obj = BuildCommandContext(model);

            // Same filter as the paged methods but with no paging arguments, so all matching rows
            // are returned.
            return _dal.QueryDataSet(source, fields, obj.WhereClause,
                obj.Parameters);
        }


        public DataSet FillDataSetById(string id)
        {
            string source = "*";
            string fields = SqlText.TableName;
            SqlParameter[] parameters = new SqlParameter[1];

            // The id is sent as a parameter value and matched by the fixed where text below, so it
            // is never joined into the SQL string.
            parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABJAEQA"), id);

            return _dal.QueryDataSet(source, fields, TextCodec.DecodeBase64("cgBjAHYALgBJAEQAIAA9AEAASQBEAA=="), parameters);
        }

        /// <summary>
        /// 根据属性信息来获取数据
        /// </summary>
        /// <returns>DataSet对象</returns>
        public DataSet FillDataSetByProcedure(Models2.SessionToken model, int pageIndex, int pageSize, string procName)
        {
            string source = "*";
            string fields = SqlText.TableName;
            App.Data.SqlCommandContext obj = BuildCommandContext(model);

            // Paging and the filter are passed along with the caller's procName.
            return _dal.QueryDataSetSorted(source, fields, obj.WhereClause, obj.Parameters, pageIndex, pageSize, procName);
        }
        #endregion
        #region === TSQL 语句构造 ===

        private App.Data.SqlCommandContext BuildCommandContext(Models2.SessionToken t)
        {
            App.Data.SqlCommandContext result = new App.Data.SqlCommandContext();
            return result;
        }



        #endregion
    }
}
