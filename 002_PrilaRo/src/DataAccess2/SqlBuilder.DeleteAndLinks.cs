/*
 * Groups user-related writes and one user lookup for SqlBuilder, all sending decoded SQL text
 * through DataLayer.SqlHelper. Each wrapper that takes only ids opens a connection, begins a
 * transaction and calls the overload that takes a SqlTransaction. It commits when that overload
 * returns null or empty text, and otherwise rolls back and returns the text as the error. The link
 * methods share one pattern: clear a user's existing rows, then split a comma-separated id list
 * and run one parameterized insert per non-empty id. An empty return value means success
 * throughout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Data.SqlClient;
using System.Data;

namespace DataAccess2
{
    public partial class SqlBuilder
    {
        /// <summary>
        /// Standalone delete that owns its connection and transaction; a caller only sees failure
        /// as returned text, never as a thrown exception.
        /// </summary>
        public string DeleteUser(string userId)
        {
            // One specific decoded id is refused here, before any connection is opened, and the
            // decoded value is returned instead.
            if(userId==TextDecoder.Decode("MQAwAA=="))
                return TextDecoder.Decode("");
            SqlConnection connection=DataLayer.SqlHelper.CreateConnection();
            SqlTransaction transaction=null;
            try
            {
                connection.Open();
                transaction=connection.BeginTransaction();
                // The transactional overload reports errors by returning text, so commit happens
                // only when that text is null or empty.
                string result = this.DeleteUser(transaction, userId);
                if (string.IsNullOrEmpty(result))
                {
                    transaction.Commit();
                }
                else
                    transaction.Rollback();
                return result;
            }
            catch(Exception ex)
            {
                // Exceptions are turned into their message and returned, so callers must inspect
                // the string rather than catch.
                transaction.Rollback();
                return ex.Message;
            }
            finally
            {
                // Runs on every path, including after the return in the try block, so the
                // connection is always closed.
                connection.Close();
            }
        }
        /// <summary>
        /// Works inside the caller's transaction and never commits or rolls back itself; the same
        /// guarded id is rejected again so this overload is also protected when called directly.
        /// </summary>
        public string DeleteUser(SqlTransaction transaction, string userId)
        {
            string s="";
            if (userId == TextDecoder.Decode("MQAwAA=="))
                return "";
            else
            {
                // DeleteUserData runs first with the same transaction; any non-empty result stops
                // the method before the second command runs.
                s=DeleteUserData(transaction,userId);
                if (!string.IsNullOrEmpty(s))
                    return s;
                //第二步
                StringBuilder strPublicRIDs = new StringBuilder();
                SqlParameter[] parameters = new SqlParameter[1] ;
                strPublicRIDs.Append(TextDecoder.Decode("IABhAG4AZAAgAFUAcwBlAHIASQBEAD0AQABVAHMAZQByAEkARAAgAA=="));
                parameters[0] = new SqlParameter(TextDecoder.Decode("QABVAHMAZQByAEkARAA="), userId);

                // The first four characters are dropped only when the builder holds more than one
                // character; the decoded prefix is then inserted at position 0 to form the full
                // command.
                if (strPublicRIDs.Length > 1)
                {
                    strPublicRIDs.Remove(0, 4);
                }
                strPublicRIDs.Insert(0, TextDecoder.Decode("ZABlAGwAZQB0AGUAIABTAE4AUwBfAFUAcwBlAHIAIAB3AGgAZQByAGUAIAA="));
                // The affected-row count is not checked, so deleting zero rows still returns
                // success; a database error throws up to the wrapper, which rolls back.
                int affected = DataLayer.SqlHelper.ExecuteNonQuery(transaction, CommandType.Text,
                    strPublicRIDs.ToString(), parameters);
                return "";
            }
        }
       

      /// <summary>
      /// Passes userId as both the new and the previous id, so the user's own existing group links
      /// are cleared before the new ones are written.
      /// </summary>
      public string AddUserToGroups(string userId,string groupIds)
        {
            using (SqlConnection connection=DataLayer.SqlHelper.CreateConnection())
            {
                connection.Open();
                SqlTransaction transaction = connection.BeginTransaction();
                try
                {
                    string result = this.AddUserToGroups(transaction, userId, groupIds,userId);
                    if (string.IsNullOrEmpty(result))
                    {
                        transaction.Commit();
                    }
                    else
                        transaction.Rollback();
                    return result;
                }
                catch(Exception ex)
                {
                    transaction.Rollback();
                    // The exception message is returned with decoded text in front of it.
                    return TextDecoder.Decode("")+ex.Message;
                }
                finally
                {
                    connection.Close();
                }
            }
        }
        /// <summary>
        /// The command text is two decoded pieces joined together, with userId bound as a
        /// parameter; it always returns empty, and any error surfaces as an exception.
        /// </summary>
        public string ClearUserGroups(SqlTransaction transaction, string userId)
        {
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(TextDecoder.Decode("QABVAHMAZQByAEkARAA="), userId);
            int affected = DataLayer.SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, TextDecoder.Decode("ZABlAGwAZQB0AGUAIABTAE4AUgBlAGwAXwBVAHMAZQByAEkAbgBHAHIAbwB1AHAAIAB3AGgAZQByAGUAIABVAHMAZQByAEkARAA9AA==")+TextDecoder.Decode("QABVAHMAZQByAEkARAA="), parameters);
            return "";
        }
        /// <summary>
        /// previousUserId selects which rows are cleared, while userId is bound on each insert, so
        /// the two ids may differ.
        /// </summary>
        public string AddUserToGroups(SqlTransaction transaction, string userId,string groupIds,string previousUserId)
        {
            
            
            //step1 
            string returnvalues = ClearUserGroups(transaction, previousUserId);
            if (!string.IsNullOrEmpty(returnvalues))
                return returnvalues;
            //第二步
            if (string.IsNullOrEmpty(groupIds))
                return "";
            // Splitting on commas keeps empty entries: "3,,7," gives "3", "", "7", "" and only two
            // inserts run. Entries are not trimmed, so " 7" is bound exactly as written.
            string[] ids = groupIds.Split(',');
            string sql = TextDecoder.Decode("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAFIAZQBsAF8AVQBzAGUAcgBJAG4ARwByAG8AdQBwACgARwByAG8AdQBwAEkARAAsAFUAcwBlAHIASQBEACkAdgBhAGwAdQBlAHMAKABAAEcAcgBvAHUAcABJAEQALABAAFUAcwBlAHIASQBEACkA");

            for (int i = 0; i < ids.Length; i++)
            {
                if (ids[i].Length == 0)
                    continue;
                // A new two-element parameter array is built on every pass, and the same insert
                // text is reused.
                SqlParameter[] parameters=new SqlParameter[2];
                parameters[0]=new SqlParameter(TextDecoder.Decode("QABHAHIAbwB1AHAASQBEAA=="),ids[i]);
                parameters[1]=new SqlParameter(TextDecoder.Decode("QABVAHMAZQByAEkARAA="),userId);
                // If one insert throws, the loop stops and the wrapper rolls back every insert and
                // the earlier clear together.
                int affected = DataLayer.SqlHelper.ExecuteNonQuery(transaction, CommandType.Text,
                    sql, parameters);
            }
            return "";
        }

        /// <summary>
        /// Same flow as AddUserToGroups, but for job links: clear first, then insert, all in one
        /// transaction that commits only on an empty result.
        /// </summary>
        public string AddUserToJobs(string userId, string jobIds)
        {
            using (SqlConnection connection=DataLayer.SqlHelper.CreateConnection())
            {
                connection.Open();
                SqlTransaction transaction = connection.BeginTransaction();
                try
                {
                    string result = this.AddUserToJobs(transaction, userId, jobIds,userId);
                    if (string.IsNullOrEmpty(result))
                    {
                        transaction.Commit();
                    }
                    else
                        transaction.Rollback();
                    return result;
                }
                catch(Exception ex)
                {
                    transaction.Rollback();
                    return TextDecoder.Decode("")+ex.Message;
                }
                finally
                {
                    connection.Close();
                }
            }
        }
        public string ClearUserJobs(SqlTransaction transaction, string userId)
        {
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(TextDecoder.Decode("QABVAHMAZQByAEkARAA="), userId);
            // Like ClearUserGroups, it binds userId as a parameter and always reports success
            // unless the command throws.
            int affected = DataLayer.SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, TextDecoder.Decode("ZABlAGwAZQB0AGUAIABTAE4AUgBlAGwAXwBVAHMAZQByAEkAbgBKAG8AYgAgAHcAaABlAHIAZQAgAFUAcwBlAHIASQBEAD0A")+TextDecoder.Decode("QABVAHMAZQByAEkARAA="), parameters);
            return "";
        }
        public string AddUserToJobs(SqlTransaction transaction, string userId, string jobIds,string previousUserId)
        {
            //step1 
            string returnvalues = ClearUserJobs(transaction, previousUserId);
            if (!string.IsNullOrEmpty(returnvalues))
                return returnvalues;
            //第二步
            if (string.IsNullOrEmpty(jobIds))
                return "";
            // The same splitting rules apply as for groups: empty entries are skipped and
            // whitespace is not trimmed.
            string[] ids = jobIds.Split(',');
            string sql = TextDecoder.Decode("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAFIAZQBsAF8AVQBzAGUAcgBJAG4ASgBvAGIAKABKAG8AYgBJAEQALABVAHMAZQByAEkARAApAHYAYQBsAHUAZQBzACgAQABKAG8AYgBJAEQALABAAFUAcwBlAHIASQBEACkA");
            
            for (int i = 0; i < ids.Length; i++)
            {
                if (ids[i].Length == 0)
                    continue;
                SqlParameter[] parameters=new SqlParameter[2];
                parameters[0]=new SqlParameter(TextDecoder.Decode("QABKAG8AYgBJAEQA"),ids[i]);
                parameters[1]=new SqlParameter(TextDecoder.Decode("QABVAHMAZQByAEkARAA="),userId);
                int affected = DataLayer.SqlHelper.ExecuteNonQuery(transaction, CommandType.Text,
                    sql, parameters);
            }
            return "";
        }
        

        /// <summary>
        /// Delegates to the four-argument overload, passing userId twice, and commits or rolls back
        /// based on the returned text.
        /// </summary>
        public string ReplaceUserMarkingTypes(string userId, string ids)
        {
            using (SqlConnection connection=DataLayer.SqlHelper.CreateConnection())
            {
                connection.Open();
                SqlTransaction transaction = connection.BeginTransaction();
                try
                {
                    string result = this.ReplaceUserMarkingTypes(transaction, userId, ids,userId);
                    if (string.IsNullOrEmpty(result))
                    {
                        transaction.Commit();
                    }
                    else
                        transaction.Rollback();
                    return result;
                }
                catch(Exception ex)
                {
                    transaction.Rollback();
                    return TextDecoder.Decode("")+ex.Message;
                }
                finally
                {
                    connection.Close();
                }
            }
        }
        /// <summary>
        /// Removes the user's rows with one decoded command and userId as the only parameter.
        /// </summary>
        public string ClearUserMarkingTypes(SqlTransaction transaction, string userId)
        {
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(TextDecoder.Decode("QABVAHMAZQByAEkARAA="), userId);
            int affected = DataLayer.SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, TextDecoder.Decode("ZABlAGwAZQB0AGUAIABTAE4AUgBlAGwAXwBVAHMAZQByAE0AYQByAGsAaQBuAGcAUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUAIAB3AGgAZQByAGUAIABVAHMAZQByAEkARAA9AA==")+TextDecoder.Decode("QABVAHMAZQByAEkARAA="), parameters);
            return "";
        }
        
        /// <summary>
        /// Builds one update whose text depends on the sign of stateChange; it must run inside the
        /// caller's transaction.
        /// </summary>
        public string UpdateUserState(SqlTransaction transaction, string userId,string stateChange)
        {
            StringBuilder strPublicRIDs = new StringBuilder();
            strPublicRIDs.Append(TextDecoder.Decode("dQBwAGQAYQB0AGUAIABTAE4AUwBfAFUAcwBlAHIAIABzAGUAdAAgAHMAdABhAHQAZQBpAGQAPQBzAHQAYQB0AGUAaQBkACsAKAA=")+stateChange+TextDecoder.Decode("KQAgAHcAaABlAHIAZQAgAA=="));
            // Parsing runs after stateChange has been appended but before any SQL executes, so
            // non-numeric input throws and nothing is sent.
            int state = int.Parse(stateChange);

            // A negative value appends its absolute value into the first condition form: "-4" uses
            // 4. Zero and positive values use the other form: "4" uses 4, "0" uses 0.
            if (state < 0)
            {
                strPublicRIDs.Append(TextDecoder.Decode("IAAoAHMAdABhAHQAZQBpAGQAIAAmACAA")+(-state)+TextDecoder.Decode("KQA9AA==")+(-state));
            }
            else
            {
                strPublicRIDs.Append(TextDecoder.Decode("KABzAHQAYQB0AGUAaQBkACAAJgAgAA==")+state+TextDecoder.Decode("KQA8AD4A")+state);
            }
            SqlParameter[] sa=new SqlParameter[1] ;
            strPublicRIDs.Append(TextDecoder.Decode("IABhAG4AZAAgAFUAcwBlAHIASQBEAD0AQABVAHMAZQByAEkARAA="));

            // Only userId is bound as a parameter; the state number is part of the command text.
            sa[0]=new SqlParameter(TextDecoder.Decode("QABVAHMAZQByAEkARAA="), userId);

            int affected = DataLayer.SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, strPublicRIDs.ToString(), sa);
            return "";
        }
        
        /// <summary>
        /// Returns a new UserInfo in every case; when no row matches, its properties keep their
        /// defaults rather than the method returning null.
        /// </summary>
        public Models3.UserInfo GetUserByCode(string userCode)
        {
            string sql=TextDecoder.Decode("cwBlAGwAZQBjAHQAIABVAHMAZQByAEkARAAsAFUAcwBlAHIAQwBvAGQAZQAsAFUAcwBlAHIATgBhAG0AZQAsAEgAYQBuAGQAVAB5AHAAZQAsAEYAaQBuAGcAZQByAFQAeQBwAGUALABIAGEAbgBkAEkAbQBhAGcAZQAgAGYAcgBvAG0AIABTAE4AUwBfAFUAcwBlAHIAIAB1AHMAIAB3AGgAZQByAGUAIAB1AHMAZQByAEMAbwBkAGUAPQBAAHUAcwBlAHIAQwBvAGQAZQA=");
            SqlParameter[] parameters=new SqlParameter[1];
            parameters[0]=new SqlParameter(TextDecoder.Decode("QAB1AHMAZQByAEMAbwBkAGUA"),userCode);
            Models3.UserInfo objReturn=new Models3.UserInfo();
            SqlDataReader reader=null;
            try
            {
                // The reader is opened from the connection string, not from a transaction, so it
                // does not see uncommitted changes made through the methods above.
                reader=DataLayer.SqlHelper.ExecuteReader(DataLayer.SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
                // Only the first row is read; any further matching rows are ignored.
                if(reader.Read())
                {
                objReturn.HandImage=reader[TextDecoder.Decode("SABhAG4AZABJAG0AYQBnAGUA")].ToString();
                objReturn.UserCode=reader[TextDecoder.Decode("VQBzAGUAcgBDAG8AZABlAA==")].ToString();
                objReturn.UserID=reader[TextDecoder.Decode("VQBzAGUAcgBJAEQA")].ToString();
                objReturn.UserName=reader[TextDecoder.Decode("VQBzAGUAcgBOAGEAbQBlAA==")].ToString();
                objReturn.HandType=reader[TextDecoder.Decode("")].ToString();
                objReturn.FingerType=reader[TextDecoder.Decode("")].ToString();
                }
                return objReturn;
            }
            finally
            {
                // The reader is closed only when ExecuteReader returned one; if that call throws,
                // reader stays null and the exception passes to the caller.
                if(reader!=null)
                reader.Close();
            }
        }

    }
}
