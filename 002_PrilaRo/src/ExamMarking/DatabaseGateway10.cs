namespace ExamMarking {
    using System;
    using System.Data.SqlClient;
    using System.Collections;
    using System.Text;
    using System.Data;
    using UserDataAccess;
    using Models;
    using App.Data2;


    /// <summary>
    /// Data access for news records.
    /// </summary>
    public class DatabaseGateway10 {
        private string[] texts;
        private Models.UserContext userContext;
        private UserDataAccess.SqlRepository6 repository = new UserDataAccess.SqlRepository6();
        private readonly App.Data2.Level level = App.Data2.Level.High;
            
        public readonly int RetryCount = 0;
        
        public DatabaseGateway10(string[] texts) {
            this.texts = texts;
        }
        public DatabaseGateway10(Models.UserContext userContext) {
            this.userContext = userContext;
        }
        public DatabaseGateway10(string[] texts, Models.UserContext userContext) {
            this.texts = texts;
            this.userContext = userContext;
        }
        public DatabaseGateway10() {
        }
        static DatabaseGateway10() {
        }
        /// <summary>
        /// Gets the connection string.
        /// </summary>
        /// <returns>System.String.</returns>
        public string GetNewId() {
            return repository.GetConnectionString();
        }
        /// <summary>
        /// Applies a table update for the given key.
        /// </summary>
        /// <param name="keyValue">The key value.</param>
        /// <param name="offset">The offset.</param>
        /// <param name="filter">The filter.</param>
        public void ChangeSortOrder(string keyValue, int offset, string filter) {
            if (level == App.Data2.Level.High) {
                App.Data2.QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAEkAXwBOAGUAdwBzACAAbgBzAA=="), texts[39], keyValue, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), offset, filter);
            } else {
                App.Data2.QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAEkAXwBOAGUAdwBzACAAbgBzAA=="), texts[39], keyValue, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -offset, filter);
            }
        }
        /// <summary>
        /// Applies a table update for the given key, limited by the record's conditions.
        /// </summary>
        /// <param name="keyValue">The key value.</param>
        /// <param name="offset">The offset.</param>
        /// <param name="info">The record.</param>
        public void ChangeSortOrder(string keyValue, int offset, Models.NewsInfo info) {
            Models.NewsInfo news = info;
            App.Data2.CommandSpec spec = BuildCondition(news);
            if (level == App.Data2.Level.High) {
                App.Data2.QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAEkAXwBOAGUAdwBzACAAbgBzAA=="), texts[39], keyValue, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), offset, spec.Where, spec.Parameters);
            } else {
                App.Data2.QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAEkAXwBOAGUAdwBzACAAbgBzAA=="), texts[39], keyValue, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -offset, spec.Where, spec.Parameters);
            }
        }
        /// <summary>
        /// Validates the record, assigns a key if it has none and stores it.
        /// </summary>
        /// <param name="info">The record.</param>
        /// <returns>An error message, or an empty string on success.</returns>
        public string Insert(Models.NewsInfo info) {
            string error = repository.ValidateInsert(info);
            if (string.IsNullOrEmpty(error)) {
                if (string.IsNullOrEmpty(info.Key)) info.Key = repository.GetNextSortNumber();
                SqlConnection connection = App.Data2.SqlHelper.CreateConnection();
                connection.Open();
                try {
                    return repository.Insert(connection, info);
                } catch (Exception ex) {
                    return ex.Message;
                } finally {
                    connection.Close();
                }
            } else {
                return error;
            }
        }
        /// <summary>
        /// Save data.
        /// </summary>
        /// <param name="info">The record.</param>
        /// <returns>An error message, or an empty string on success.</returns>
        public string Update(Models.NewsInfo info) {
            string error = repository.ValidateUpdate(info);
            if (!string.IsNullOrEmpty(error)) {
                return error;
            }
            SqlConnection connection = App.Data2.SqlHelper.CreateConnection();
            connection.Open();
            SqlTransaction transaction = connection.BeginTransaction();
            try {
                string result = repository.Update(transaction, info);
                if (info.Id != info.OriginalId && string.IsNullOrEmpty(result)) {
                    result = repository.ChangeId(transaction, info.Id, info.OriginalId);
                }
                if (string.IsNullOrEmpty(result)) {
                    transaction.Commit();
                } else {
                    transaction.Rollback();
                }
                return result;
            } catch (Exception ex) {
                transaction.Rollback();
                return ex.Message;
            } finally {
                connection.Close();
            }
        }
		
		/// <summary>
		/// Looks up a value by key.
		/// </summary>
		/// <param name="key">The key.</param>
		/// <returns>System.String.</returns>
		public string Delete(string key) {
			return repository.Delete(key);
		}

        /// <summary>
        /// Gets a record by its primary key.
        /// </summary>
        /// <param name="key">primary key</param>
        /// <returns>NewsInfo</returns>
        public Models.NewsInfo Load(string key) {
            return repository.Load(key);
        }
        /// <summary>
        /// Runs the command for the record's conditions.
        /// </summary>
        /// <param name="info">The record.</param>
        /// <returns>System.String.</returns>
        public string Count(Models.NewsInfo info) {
            App.Data2.CommandSpec spec = BuildCondition(info);
            return repository.Count(spec.Where, spec.Parameters);
        }
        /// <summary>
        /// Gets a page of records matching the record's conditions.
        /// </summary>
        /// <param name="info">The record.</param>
        /// <param name="pageIndex">The page index.</param>
        /// <param name="pageSize">The page size.</param>
        /// <returns>A DataSet for the retrieved records from database.</returns>
        public System.Data.DataSet QueryUserData(Models.NewsInfo info, int pageIndex, int pageSize) {
            string fields = 
                StringUtil.FromBase64Text("bgBzAC4ATgBlAHcAcwBJAEQALABuAHMALgBOAGUAdwBzAFQAaQB0AGwAZQAsAGkAcwB0AG8AcAA9AGMAYQBzAGUAIABuAHMALgBpAHMAdABvAHAAIAB3AGgAZQBuACAAMQAgAHQAaABlAG4AIAAnAG5/dpgnACAAZQBsAHMAZQAgACcAbmYakCcAZQBuAGQALAB1AHMALgB1AHMAZQByAG4AYQBtAGUALABjAGEAbgBWAGkAZQB3AD0AYwBhAHMAZQAgAHcAaABlAG4AIAAoACcA") +
                texts[46] + texts[36] + userContext.UserId + texts[0];
            string tables = StringUtil.FromBase64Text("UwBOAEkAXwBOAGUAdwBzACAAbgBzACAAbABlAGYAdAAgAGoAbwBpAG4AIABzAG4AcwBfAHUAcwBlAHIAIAB1AHMAIABvAG4AIABuAHMALgBBAGQAZABVAHMAZQByAEkARAA9AHUAcwAuAHUAcwBlAHIAaQBkAA==");
            App.Data2.CommandSpec spec = BuildCondition(info);
            return repository.GetPage(fields, tables, spec.Where, spec.Parameters, pageIndex, pageSize, StringUtil.FromBase64Text("bgBzAC4AcwBvAHIAdABOAHUAbQA="), level);
        }
        /// <summary>
        /// Gets the dataset of records by conditions.
        /// </summary>
        /// <param name="info">The record.</param>
        /// <param name="pageIndex">The page index.</param>
        /// <param name="pageSize">The page size.</param>
        /// <param name="orderBy">The sort order.</param>
        /// <param name="mode">The level.</param>
        /// <returns>DataSet.</returns>
        public System.Data.DataSet QueryUserDataWithMode(Models.NewsInfo info, int pageIndex, int pageSize, string orderBy, App.Data2.Level mode) {
            string fields = "";
            string tables = StringUtil.FromBase64Text("UwBOAEkAXwBOAGUAdwBzACAAbgBzAA==");
            App.Data2.CommandSpec spec = BuildCondition(info);
            return repository.GetPage(fields, tables, spec.Where, spec.Parameters, pageIndex, pageSize, orderBy, mode);
        }
        /// <summary>
        /// Get the data set by condition
        /// </summary>
        /// <param name="info">The record.</param>
        /// <returns>DataSet.</returns>
        public System.Data.DataSet QueryUser(Models.NewsInfo info) {
            string fields = StringUtil.FromBase64Text("bgBzAC4ATgBlAHcAcwBJAEQALABuAHMALgBOAGUAdwBzAFQAaQB0AGwAZQAsAGkAcwB0AG8AcAA9AGMAYQBzAGUAIABuAHMALgBpAHMAdABvAHAAIAB3AGgAZQBuACAAMQAgAHQAaABlAG4AIAAnAG5/dpgnACAAZQBsAHMAZQAgACcAbmYakCcAZQBuAGQALAB1AHMALgB1AHMAZQByAG4AYQBtAGUALABjAG8AbgB2AGUAcgB0ACgAdgBhAHIAYwBoAGEAcgAoADEAOAApACwAbgBzAC4AaQBuAHQAaQBtAGUALAAxADIAMAApAGkAbgB0AGkAbQBlACwAbgBlAHcAcwBjAG8AbgB0AGUAbgB0ACwAbgBzAC4AQQBsAGwAbwB3AEMAbwBtAG0AZQBuAHQAcwA=");
            string tables = StringUtil.FromBase64Text("UwBOAEkAXwBOAGUAdwBzACAAbgBzACAAbABlAGYAdAAgAGoAbwBpAG4AIABzAG4AcwBfAHUAcwBlAHIAIAB1AHMAIABvAG4AIABuAHMALgBBAGQAZABVAHMAZQByAEkARAA9AHUAcwAuAHUAcwBlAHIAaQBkAA==");
            App.Data2.CommandSpec spec = BuildCondition(info);
            return repository.GetList(fields, tables, spec.Where, spec.Parameters);
        }
        /// <summary>
        /// Gets the dataset of records by conditions.
        /// </summary>
        /// <param name="info">The record.</param>
        /// <param name="pageIndex">The page index.</param>
        /// <param name="pageSize">The page size.</param>
        /// <param name="filter">The filter.</param>
        /// <returns>DataSet.</returns>
        public System.Data.DataSet QueryUserDataByFilter(Models.NewsInfo info, int pageIndex, int pageSize, string filter) {
            string fields = texts[33] + texts[37] +
                texts[40] + texts[37] + texts[46] + texts[20] +
                texts[18] + texts[25] + texts[43] + texts[7] + texts[10] + 
                texts[6] + texts[20] + texts[25] + texts[39] + texts[13] + texts[17] + texts[19] + texts[23] + texts[42] + 
                texts[1] + texts[2] + texts[23] + texts[42] + texts[16] + texts[5] + texts[4] + 
                texts[25] + texts[19] + texts[32] + texts[18] + texts[44] +
                texts[53] + texts[41] + texts[33];
            string tables = StringUtil.FromBase64Text("UwBOAEkAXwBOAGUAdwBzACAAbgBzAA==");
            App.Data2.CommandSpec spec = BuildCondition(info);
            return repository.GetPage(fields, tables, spec.Where, spec.Parameters, pageIndex, pageSize, filter);
        }
        /// <summary>
        /// Get the whole data set.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>A DataSet for the retrieved records from database.</returns>
        public System.Data.DataSet QueryByName(string key) {
            return repository.GetRepliedUsers(key);
        }
        
        private App.Data2.CommandSpec BuildCondition(Models.NewsInfo info) {
            ArrayList parameters = new ArrayList(2);
            StringBuilder where = new StringBuilder();
            string title = info.Title;
            while (!string.IsNullOrEmpty(title)) {
                parameters.Add(new SqlParameter(StringUtil.FromBase64Text("QABOAGUAdwBzAFQAaQB0AGwAZQA="), SqlDbType.VarChar, 32));
                ((SqlParameter)parameters[parameters.Count-1]).Value = title;
                where.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAG4AcwAuAE4AZQB3AHMAVABpAHQAbABlACAAbABpAGsAZQAgACcA") + texts[12] + texts[26]);
                break;
            }
            if (!string.IsNullOrEmpty(info.Id)) {
                parameters.Add(new SqlParameter(StringUtil.FromBase64Text("QABOAGUAdwBzAEkARAA="), SqlDbType.VarChar, 32));
                ((SqlParameter)parameters[parameters.Count-1]).Value = info.Id;
                where.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAG4AcwAuAE4AZQB3AHMASQBEACAAPQBAAE4AZQB3AHMASQBEAA=="));
            }
            if (texts[46] != StringUtil.FromBase64Text("MAA=")
                && userContext.UserType != StringUtil.FromBase64Text("OQA5ADkA")
                && userContext.Roles.IndexOf(texts[18]) < 0) {
                string userFilter = texts[12] + userContext.UserId + texts[0];
                where.Append(userFilter);
            }
            if (where.Length > 1) where.Remove(0, 4);
            App.Data2.CommandSpec spec = new App.Data2.CommandSpec();
            spec.Where = where.ToString();
            spec.Parameters = (SqlParameter[])parameters.ToArray(typeof(SqlParameter));
            parameters.Clear();
            parameters.TrimToSize();
            return spec;
        }
    }
}
