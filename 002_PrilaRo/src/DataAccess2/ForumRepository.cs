namespace DataAccess2 {
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;
    using App.Data;
    using Models2;

    public class ForumRepository {
        static ForumRepository() { }
        public ForumRepository() {
        }
        public string GetNextSortNumber() {
            string sql = TextDecoder.DecodeBase64("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgAUwBvAHIAdABOAHUAbQApACwAMAApACsAMQAgAGYAcgBvAG0AIABTAE4ASQBfAEIAYgBzAEYAbwByAHUAbQAgAGIAZgA=");
            object result = SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), System.Data.CommandType.Text, sql);
            return result.ToString();
        }
        public string GetRawScalar() {
            string sql = TextDecoder.DecodeBase64("");
            object result = SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), System.Data.CommandType.Text, sql);
            return result.ToString();
        }
        public string SaveForum(ContactRecord forum) {
            System.Data.SqlClient.SqlConnection connection = SqlHelper.CreateConnection();
            try {
                connection.Open();
                return this.SaveForum(connection, forum);
            } catch (System.Exception ex) {
                return TextDecoder.DecodeBase64("") + ex.Message;
            } finally {
                connection.Close();
            }
        }
        public string SaveForum(System.Data.SqlClient.SqlConnection connection, ContactRecord forum) {
            System.Text.StringBuilder columns = new System.Text.StringBuilder();
            System.Text.StringBuilder values = new System.Text.StringBuilder();
            columns.Append(TextDecoder.DecodeBase64("UwBFAFQAIABOAE8AQwBPAFUATgBUACAATwBOADsA"));
            columns.Append(TextDecoder.DecodeBase64("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAEkAXwBCAGIAcwBGAG8AcgB1AG0AKAA="));
            values.Append(TextDecoder.DecodeBase64(""));
            System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[9];
            int index = 0;
            if (!string.IsNullOrEmpty(forum.ForumTitle)) {
                columns.Append(TextDecoder.DecodeBase64(""));
                values.Append(TextDecoder.DecodeBase64(""));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextDecoder.DecodeBase64("QABGAG8AcgB1AG0AVABpAHQAbABlAA=="), (object)forum.ForumTitle);
                index++;
            }
            if (!string.IsNullOrEmpty(forum.Description)) {
                columns.Append(TextDecoder.DecodeBase64("QgBiAHMARABlAHMAYwAsAA=="));
                values.Append(TextDecoder.DecodeBase64("QABCAGIAcwBEAGUAcwBjACwA"));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextDecoder.DecodeBase64("QABCAGIAcwBEAGUAcwBjAA=="), (object)forum.Description);
                index++;
            }
            if (!string.IsNullOrEmpty(forum.MasterUsersName)) {
                columns.Append(TextDecoder.DecodeBase64("TQBhAHMAdABlAHIAVQBzAGUAcgBzAE4AYQBtAGUALAA="));
                values.Append(TextDecoder.DecodeBase64("QABNAGEAcwB0AGUAcgBVAHMAZQByAHMATgBhAG0AZQAsAA=="));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextDecoder.DecodeBase64("QABNAGEAcwB0AGUAcgBVAHMAZQByAHMATgBhAG0AZQA="), (object)forum.MasterUsersName);
                index++;
            }
            if (!string.IsNullOrEmpty(forum.MasterUsers)) {
                columns.Append(TextDecoder.DecodeBase64(""));
                values.Append(TextDecoder.DecodeBase64("QABNAGEAcwB0AGUAcgBVAHMAZQByAHMALAA="));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextDecoder.DecodeBase64("QABNAGEAcwB0AGUAcgBVAHMAZQByAHMA"), (object)forum.MasterUsers);
                index++;
            }
            if (!string.IsNullOrEmpty(forum.ForumInfo)) {
                columns.Append(TextDecoder.DecodeBase64(""));
                values.Append(TextDecoder.DecodeBase64("QABGAG8AcgB1AG0ASQBuAGYAbwAsAA=="));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextDecoder.DecodeBase64("QABGAG8AcgB1AG0ASQBuAGYAbwA="), (object)forum.ForumInfo);
                index++;
            }
            if (!string.IsNullOrEmpty(forum.AnonymousPost)) {
                columns.Append(TextDecoder.DecodeBase64("QQBuAG8AbgB5AG0AbwB1AHMAUABvAHMAdAAsAA=="));
                values.Append(TextDecoder.DecodeBase64("QABBAG4AbwBuAHkAbQBvAHUAcwBQAG8AcwB0ACwA"));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextDecoder.DecodeBase64("QABBAG4AbwBuAHkAbQBvAHUAcwBQAG8AcwB0AA=="), (object)forum.AnonymousPost);
                index++;
            }
            if (!string.IsNullOrEmpty(forum.AllowAdd)) {
                columns.Append(TextDecoder.DecodeBase64(""));
                values.Append(TextDecoder.DecodeBase64(""));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextDecoder.DecodeBase64(""), (object)forum.AllowAdd);
                index++;
            }
            if (!string.IsNullOrEmpty(forum.ForumId)) {
                columns.Append(TextDecoder.DecodeBase64(""));
                values.Append(TextDecoder.DecodeBase64(""));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextDecoder.DecodeBase64(""), (object)forum.ForumId);
                index++;
            }
            columns.Remove(columns.Length - 1, 1);
            values.Remove(values.Length - 1, 1);
            columns.Append(TextDecoder.DecodeBase64("KQA="));
            values.Append(TextDecoder.DecodeBase64("KQA="));
            values.Append(TextDecoder.DecodeBase64("OwBTAEUATABFAEMAVAAgAFMAQwBPAFAARQBfAEkARABFAE4AVABJAFQAWQAoACkAOwA="));
            string result = Convert.ToString(SqlHelper.ExecuteScalar(connection, System.Data.CommandType.Text, columns.ToString() + values.ToString(), parameters));
            if (WebHelpers.IsNumericAtMost(result, 0)) {
                return TextDecoder.DecodeBase64("");
            }
            return result;
        }
        public string SaveForum(System.Data.SqlClient.SqlTransaction transaction, ContactRecord forum) {
            System.Text.StringBuilder columns = new System.Text.StringBuilder();
            System.Text.StringBuilder values = new System.Text.StringBuilder();
            columns.Append(TextDecoder.DecodeBase64("UwBFAFQAIABOAE8AQwBPAFUATgBUACAATwBOADsA"));
            columns.Append(TextDecoder.DecodeBase64("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAEkAXwBCAGIAcwBGAG8AcgB1AG0AKAA="));
            values.Append(TextDecoder.DecodeBase64(""));
            System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[9];
            int index = 0;
            if (!string.IsNullOrEmpty(forum.ForumTitle)) {
                columns.Append(TextDecoder.DecodeBase64(""));
                values.Append(TextDecoder.DecodeBase64(""));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextDecoder.DecodeBase64("QABGAG8AcgB1AG0AVABpAHQAbABlAA=="), (object)forum.ForumTitle);
                index++;
            }
            if (!string.IsNullOrEmpty(forum.Description)) {
                columns.Append(TextDecoder.DecodeBase64("QgBiAHMARABlAHMAYwAsAA=="));
                values.Append(TextDecoder.DecodeBase64("QABCAGIAcwBEAGUAcwBjACwA"));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextDecoder.DecodeBase64("QABCAGIAcwBEAGUAcwBjAA=="), (object)forum.Description);
                index++;
            }
            if (!string.IsNullOrEmpty(forum.MasterUsersName)) {
                columns.Append(TextDecoder.DecodeBase64("TQBhAHMAdABlAHIAVQBzAGUAcgBzAE4AYQBtAGUALAA="));
                values.Append(TextDecoder.DecodeBase64("QABNAGEAcwB0AGUAcgBVAHMAZQByAHMATgBhAG0AZQAsAA=="));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextDecoder.DecodeBase64("QABNAGEAcwB0AGUAcgBVAHMAZQByAHMATgBhAG0AZQA="), (object)forum.MasterUsersName);
                index++;
            }
            if (!string.IsNullOrEmpty(forum.MasterUsers)) {
                columns.Append(TextDecoder.DecodeBase64(""));
                values.Append(TextDecoder.DecodeBase64("QABNAGEAcwB0AGUAcgBVAHMAZQByAHMALAA="));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextDecoder.DecodeBase64("QABNAGEAcwB0AGUAcgBVAHMAZQByAHMA"), (object)forum.MasterUsers);
                index++;
            }
            if (!string.IsNullOrEmpty(forum.ForumInfo)) {
                columns.Append(TextDecoder.DecodeBase64(""));
                values.Append(TextDecoder.DecodeBase64("QABGAG8AcgB1AG0ASQBuAGYAbwAsAA=="));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextDecoder.DecodeBase64("QABGAG8AcgB1AG0ASQBuAGYAbwA="), (object)forum.ForumInfo);
                index++;
            }
            if (!string.IsNullOrEmpty(forum.AnonymousPost)) {
                columns.Append(TextDecoder.DecodeBase64("QQBuAG8AbgB5AG0AbwB1AHMAUABvAHMAdAAsAA=="));
                values.Append(TextDecoder.DecodeBase64("QABBAG4AbwBuAHkAbQBvAHUAcwBQAG8AcwB0ACwA"));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextDecoder.DecodeBase64("QABBAG4AbwBuAHkAbQBvAHUAcwBQAG8AcwB0AA=="), (object)forum.AnonymousPost);
                index++;
            }
            if (!string.IsNullOrEmpty(forum.AllowAdd)) {
                columns.Append(TextDecoder.DecodeBase64(""));
                values.Append(TextDecoder.DecodeBase64(""));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextDecoder.DecodeBase64(""), (object)forum.AllowAdd);
                index++;
            }
            if (!string.IsNullOrEmpty(forum.ForumId)) {
                columns.Append(TextDecoder.DecodeBase64(""));
                values.Append(TextDecoder.DecodeBase64(""));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextDecoder.DecodeBase64(""), (object)forum.ForumId);
                index++;
            }
            columns.Remove(columns.Length - 1, 1);
            values.Remove(values.Length - 1, 1);
            columns.Append(TextDecoder.DecodeBase64("KQA="));
            values.Append(TextDecoder.DecodeBase64("KQA="));
            values.Append(TextDecoder.DecodeBase64("OwBTAEUATABFAEMAVAAgAFMAQwBPAFAARQBfAEkARABFAE4AVABJAFQAWQAoACkAOwA="));
            string result = SqlHelper.ExecuteScalar(transaction, System.Data.CommandType.Text, columns.ToString() + values.ToString(), parameters).ToString();
            if (!WebHelpers.IsNumericAtMost(result, 0)) {
                return result;
            }
            return TextDecoder.DecodeBase64("");
        }
        public string UpdateForum(ContactRecord forum) {
            System.Data.SqlClient.SqlConnection connection = SqlHelper.CreateConnection();
            try {
                connection.Open();
                return this.UpdateForum(connection, forum);
            } catch (System.Exception ex) {
                return ex.Message;
            } finally {
                connection.Close();
            }
        }
        public string UpdateForum(System.Data.SqlClient.SqlConnection connection, ContactRecord forum) {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[9];
            sql.Append(TextDecoder.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ASQBfAEIAYgBzAEYAbwByAHUAbQAgAHMAZQB0ACAA"));
            int index = 0;
            if (forum.ForumTitle != null) {
                sql.Append(TextDecoder.DecodeBase64(""));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextDecoder.DecodeBase64("QABGAG8AcgB1AG0AVABpAHQAbABlAA=="), (object)forum.ForumTitle);
                index++;
            }
            if (forum.Description != null) {
                sql.Append(TextDecoder.DecodeBase64("QgBiAHMARABlAHMAYwA9AEAAQgBiAHMARABlAHMAYwAsAA=="));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextDecoder.DecodeBase64("QABCAGIAcwBEAGUAcwBjAA=="), (object)forum.Description);
                index++;
            }
            if (forum.MasterUsersName != null) {
                sql.Append(TextDecoder.DecodeBase64("TQBhAHMAdABlAHIAVQBzAGUAcgBzAE4AYQBtAGUAPQBAAE0AYQBzAHQAZQByAFUAcwBlAHIAcwBOAGEAbQBlACwA"));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextDecoder.DecodeBase64("QABNAGEAcwB0AGUAcgBVAHMAZQByAHMATgBhAG0AZQA="), (object)forum.MasterUsersName);
                index++;
            }
            if (forum.MasterUsers != null) {
                sql.Append(TextDecoder.DecodeBase64("TQBhAHMAdABlAHIAVQBzAGUAcgBzAD0AQABNAGEAcwB0AGUAcgBVAHMAZQByAHMALAA="));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextDecoder.DecodeBase64("QABNAGEAcwB0AGUAcgBVAHMAZQByAHMA"), (object)forum.MasterUsers);
                index++;
            }
            if (forum.ForumInfo != null) {
                sql.Append(TextDecoder.DecodeBase64(""));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextDecoder.DecodeBase64("QABGAG8AcgB1AG0ASQBuAGYAbwA="), (object)forum.ForumInfo);
                index++;
            }
            if (forum.AnonymousPost != null) {
                sql.Append(TextDecoder.DecodeBase64("QQBuAG8AbgB5AG0AbwB1AHMAUABvAHMAdAA9AEAAQQBuAG8AbgB5AG0AbwB1AHMAUABvAHMAdAAsAA=="));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextDecoder.DecodeBase64("QABBAG4AbwBuAHkAbQBvAHUAcwBQAG8AcwB0AA=="), (object)forum.AnonymousPost);
                index++;
            }
            if (forum.AllowAdd != null) {
                sql.Append(TextDecoder.DecodeBase64(""));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextDecoder.DecodeBase64(""), (object)forum.AllowAdd);
                index++;
            }
            if (forum.ForumId != null) {
                sql.Append(TextDecoder.DecodeBase64(""));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextDecoder.DecodeBase64(""), (object)forum.ForumId);
                index++;
            }
            sql.Remove(sql.Length - 1, 1);
            sql.Append(TextDecoder.DecodeBase64("IAB3AGgAZQByAGUAIAA="));
            sql.Append(TextDecoder.DecodeBase64("IABCAGIAcwBGAG8AcgB1AG0ASQBEAD0AQABCAGIAcwBGAG8AcgB1AG0ASQBEAEgAaQBkAGUA"));
            parameters[index] = new System.Data.SqlClient.SqlParameter(TextDecoder.DecodeBase64("QABCAGIAcwBGAG8AcgB1AG0ASQBEAEgAaQBkAGUA"), (object)forum.OriginalForumId);
            index++;
            int affected = SqlHelper.ExecuteNonQuery(connection, System.Data.CommandType.Text, sql.ToString(), parameters);
            if (affected != 1) {
                return TextDecoder.DecodeBase64("");
            }
            return "";
        }
        public string UpdateForum(System.Data.SqlClient.SqlTransaction transaction, ContactRecord forum) {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[9];
            sql.Append(TextDecoder.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ASQBfAEIAYgBzAEYAbwByAHUAbQAgAHMAZQB0ACAA"));
            int index = 0;
            if (forum.ForumTitle != null) {
                sql.Append(TextDecoder.DecodeBase64(""));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextDecoder.DecodeBase64("QABGAG8AcgB1AG0AVABpAHQAbABlAA=="), (object)forum.ForumTitle);
                index++;
            }
            if (forum.Description != null) {
                sql.Append(TextDecoder.DecodeBase64("QgBiAHMARABlAHMAYwA9AEAAQgBiAHMARABlAHMAYwAsAA=="));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextDecoder.DecodeBase64("QABCAGIAcwBEAGUAcwBjAA=="), (object)forum.Description);
                index++;
            }
            if (forum.MasterUsersName != null) {
                sql.Append(TextDecoder.DecodeBase64("TQBhAHMAdABlAHIAVQBzAGUAcgBzAE4AYQBtAGUAPQBAAE0AYQBzAHQAZQByAFUAcwBlAHIAcwBOAGEAbQBlACwA"));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextDecoder.DecodeBase64("QABNAGEAcwB0AGUAcgBVAHMAZQByAHMATgBhAG0AZQA="), (object)forum.MasterUsersName);
                index++;
            }
            if (forum.MasterUsers != null) {
                sql.Append(TextDecoder.DecodeBase64("TQBhAHMAdABlAHIAVQBzAGUAcgBzAD0AQABNAGEAcwB0AGUAcgBVAHMAZQByAHMALAA="));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextDecoder.DecodeBase64("QABNAGEAcwB0AGUAcgBVAHMAZQByAHMA"), (object)forum.MasterUsers);
                index++;
            }
            if (forum.ForumInfo != null) {
                sql.Append(TextDecoder.DecodeBase64(""));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextDecoder.DecodeBase64("QABGAG8AcgB1AG0ASQBuAGYAbwA="), (object)forum.ForumInfo);
                index++;
            }
            if (forum.AnonymousPost != null) {
                sql.Append(TextDecoder.DecodeBase64("QQBuAG8AbgB5AG0AbwB1AHMAUABvAHMAdAA9AEAAQQBuAG8AbgB5AG0AbwB1AHMAUABvAHMAdAAsAA=="));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextDecoder.DecodeBase64("QABBAG4AbwBuAHkAbQBvAHUAcwBQAG8AcwB0AA=="), (object)forum.AnonymousPost);
                index++;
            }
            if (forum.AllowAdd != null) {
                sql.Append(TextDecoder.DecodeBase64(""));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextDecoder.DecodeBase64("QABCAGIAcwBGAG8AcgB1AG0ASQBEAA=="), (object)forum.AllowAdd);
                index++;
            }
            if (forum.ForumId != null) {
                sql.Append(TextDecoder.DecodeBase64(""));
                parameters[index] = new System.Data.SqlClient.SqlParameter(TextDecoder.DecodeBase64(""), (object)forum.ForumId);
                index++;
            }
            sql.Remove(sql.Length - 1, 1);
            sql.Append(TextDecoder.DecodeBase64("IAB3AGgAZQByAGUAIAA="));
            sql.Append(TextDecoder.DecodeBase64("IABCAGIAcwBGAG8AcgB1AG0ASQBEAD0AQABCAGIAcwBGAG8AcgB1AG0ASQBEAEgAaQBkAGUA"));
            parameters[index] = new System.Data.SqlClient.SqlParameter(TextDecoder.DecodeBase64("QABCAGIAcwBGAG8AcgB1AG0ASQBEAEgAaQBkAGUA"), (object)forum.OriginalForumId);
            index++;
            int affected = SqlHelper.ExecuteNonQuery(transaction, System.Data.CommandType.Text, sql.ToString(), parameters);
            if (affected != 1) {
                return TextDecoder.DecodeBase64("");
            }
            return "";
        }
        public string ChangeForumId(System.Data.SqlClient.SqlTransaction transaction, string newForumId, string oldForumId) {
            string sql = TextDecoder.DecodeBase64("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBJAF8AQgBiAHMATABpAHMAdAAgAHMAZQB0ACAAQgBiAHMARgBvAHIAdQBtAEkARAA9AEAAQgBiAHMARgBvAHIAdQBtAEkARAAgAHcAaABlAHIAZQAgAEIAYgBzAEYAbwByAHUAbQBJAEQAPQBAAEIAYgBzAEYAbwByAHUAbQBJAEQASABpAGQAZQA=");
            System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[2];
            parameters[0] = new System.Data.SqlClient.SqlParameter(TextDecoder.DecodeBase64("QABCAGIAcwBGAG8AcgB1AG0ASQBEAA=="), (object)newForumId);
            parameters[1] = new System.Data.SqlClient.SqlParameter(TextDecoder.DecodeBase64("QABCAGIAcwBGAG8AcgB1AG0ASQBEAEgAaQBkAGUA"), (object)oldForumId);
            SqlHelper.ExecuteNonQuery(transaction, System.Data.CommandType.Text, sql, parameters);
            return "";
        }
        public string DeleteForum(string forumId) {
            System.Data.SqlClient.SqlConnection connection = SqlHelper.CreateConnection();
            System.Data.SqlClient.SqlTransaction transaction = null;
            try {
                connection.Open();
                transaction = connection.BeginTransaction();
                string result = this.DeleteForum(transaction, forumId);
                if (string.IsNullOrEmpty(result)) {
                    transaction.Commit();
                } else {
                    transaction.Rollback();
                }
                return result;
            } catch (System.Exception ex) {
                if (transaction != null) {
                    transaction.Rollback();
                }
                return ex.Message;
            } finally {
                connection.Close();
            }
        }
        public string DeleteForum(System.Data.SqlClient.SqlTransaction transaction, string forumId) {
            string result = this.CheckInUse(transaction, forumId);
            if (!string.IsNullOrEmpty(result)) {
                return result;
            }
            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[1];
            sql.Append(TextDecoder.DecodeBase64("IABhAG4AZAAgAEIAYgBzAEYAbwByAHUAbQBJAEQAPQBAAEIAYgBzAEYAbwByAHUAbQBJAEQAIAA="));
            parameters[0] = new System.Data.SqlClient.SqlParameter(TextDecoder.DecodeBase64("QABCAGIAcwBGAG8AcgB1AG0ASQBEAA=="), (object)forumId);
            if (sql.Length > 1) {
                sql.Remove(0, 4);
            }
            sql.Insert(0, TextDecoder.DecodeBase64("ZABlAGwAZQB0AGUAIABTAE4ASQBfAEIAYgBzAEYAbwByAHUAbQAgAHcAaABlAHIAZQAgAA=="));
            SqlHelper.ExecuteNonQuery(transaction, System.Data.CommandType.Text, sql.ToString(), parameters);
            return "";
        }
        public string SetForumState(System.Data.SqlClient.SqlTransaction transaction, string forumId, string stateChange) {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            int change = int.Parse(stateChange);
            sql.Append(string.Concat(TextDecoder.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ASQBfAEIAYgBzAEYAbwByAHUAbQAgAHMAZQB0ACAAcwB0AGEAdABlAGkAZAA9AHMAdABhAHQAZQBpAGQAKwAoAA=="), change, TextDecoder.DecodeBase64("KQAgAHcAaABlAHIAZQAgAA==")));
            System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[1];
            if (change >= 0) {
                object[] condition = new object[] { TextDecoder.DecodeBase64("KABzAHQAYQB0AGUAaQBkACAAJgAgAA=="), change, TextDecoder.DecodeBase64("KQA8AD4A"), change };
                sql.Append(string.Concat(condition));
            } else {
                object[] condition = new object[] { TextDecoder.DecodeBase64("IAAoAHMAdABhAHQAZQBpAGQAIAAmACAA"), -change, TextDecoder.DecodeBase64("KQA9AA=="), -change };
                sql.Append(string.Concat(condition));
            }
            sql.Append(TextDecoder.DecodeBase64("IABhAG4AZAAgAEIAYgBzAEYAbwByAHUAbQBJAEQAPQBAAEIAYgBzAEYAbwByAHUAbQBJAEQA"));
            parameters[0] = new System.Data.SqlClient.SqlParameter(TextDecoder.DecodeBase64("QABCAGIAcwBGAG8AcgB1AG0ASQBEAA=="), (object)forumId);
            SqlHelper.ExecuteNonQuery(transaction, System.Data.CommandType.Text, sql.ToString(), parameters);
            return "";
        }
        public ContactRecord FindForum(string forumId) {
            string sql = TextDecoder.DecodeBase64("cwBlAGwAZQBjAHQAIABCAGIAcwBGAG8AcgB1AG0ASQBEACwARgBvAHIAdQBtAFQAaQB0AGwAZQAsAEIAYgBzAEQAZQBzAGMALABNAGEAcwB0AGUAcgBVAHMAZQByAHMATgBhAG0AZQAsAE0AYQBzAHQAZQByAFUAcwBlAHIAcwAsAEYAbwByAHUAbQBJAG4AZgBvACwAQQBuAG8AbgB5AG0AbwB1AHMAUABvAHMAdAAsAEEAbABsAG8AdwBBAGQAZAAsAEEAbABsAG8AdwBSAGUAcABsAHkAIABmAHIAbwBtACAAUwBOAEkAXwBCAGIAcwBGAG8AcgB1AG0AIABiAGYAIAB3AGgAZQByAGUAIABiAGIAcwBGAG8AcgB1AG0ASQBEAD0AQABCAGIAcwBGAG8AcgB1AG0ASQBEAA==");
            System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[1];
            parameters[0] = new System.Data.SqlClient.SqlParameter(TextDecoder.DecodeBase64("QABCAGIAcwBGAG8AcgB1AG0ASQBEAA=="), (object)forumId);
            System.Data.SqlClient.SqlDataReader reader = null;
            ContactRecord forum = new ContactRecord();
            try {
                reader = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), System.Data.CommandType.Text, sql, parameters);
                if (reader.Read()) {
                    forum.AllowReply = reader[TextDecoder.DecodeBase64("")].ToString();
                    forum.ForumTitle = reader[TextDecoder.DecodeBase64("")].ToString();
                    forum.Description = reader[TextDecoder.DecodeBase64("QgBiAHMARABlAHMAYwA=")].ToString();
                    forum.MasterUsersName = reader[TextDecoder.DecodeBase64("TQBhAHMAdABlAHIAVQBzAGUAcgBzAE4AYQBtAGUA")].ToString();
                    object masterUsers = reader[TextDecoder.DecodeBase64("TQBhAHMAdABlAHIAVQBzAGUAcgBzAA==")];
                    forum.MasterUsers = masterUsers.ToString();
                    forum.ForumInfo = reader[TextDecoder.DecodeBase64("")].ToString();
                    forum.AnonymousPost = reader[TextDecoder.DecodeBase64("QQBuAG8AbgB5AG0AbwB1AHMAUABvAHMAdAA=")].ToString();
                    forum.AllowAdd = reader[TextDecoder.DecodeBase64("")].ToString();
                    forum.ForumId = reader[TextDecoder.DecodeBase64("")].ToString();
                }
            } finally {
                if (reader != null) reader.Close();
            }
            return forum;
        }
        public ContactRecord FindForum(System.Data.SqlClient.SqlTransaction transaction, string forumId) {
            string sql = TextDecoder.DecodeBase64("cwBlAGwAZQBjAHQAIABCAGIAcwBGAG8AcgB1AG0ASQBEACwARgBvAHIAdQBtAFQAaQB0AGwAZQAsAEIAYgBzAEQAZQBzAGMALABNAGEAcwB0AGUAcgBVAHMAZQByAHMATgBhAG0AZQAsAE0AYQBzAHQAZQByAFUAcwBlAHIAcwAsAEYAbwByAHUAbQBJAG4AZgBvACwAQQBuAG8AbgB5AG0AbwB1AHMAUABvAHMAdAAsAEEAbABsAG8AdwBBAGQAZAAsAEEAbABsAG8AdwBSAGUAcABsAHkAIABmAHIAbwBtACAAUwBOAEkAXwBCAGIAcwBGAG8AcgB1AG0AIABiAGYAIAB3AGgAZQByAGUAIABiAGIAcwBGAG8AcgB1AG0ASQBEAD0AQABCAGIAcwBGAG8AcgB1AG0ASQBEAA==");
            System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[1];
            parameters[0] = new System.Data.SqlClient.SqlParameter(TextDecoder.DecodeBase64("QABCAGIAcwBGAG8AcgB1AG0ASQBEAA=="), (object)forumId);
            System.Data.SqlClient.SqlDataReader reader = null;
            ContactRecord forum = new ContactRecord();
            try {
                reader = SqlHelper.ExecuteReader(transaction, System.Data.CommandType.Text, sql, parameters);
                if (reader.Read()) {
                    forum.AllowReply = reader[TextDecoder.DecodeBase64("")].ToString();
                    forum.ForumTitle = reader[TextDecoder.DecodeBase64("")].ToString();
                    forum.Description = reader[TextDecoder.DecodeBase64("QgBiAHMARABlAHMAYwA=")].ToString();
                    forum.MasterUsersName = reader[TextDecoder.DecodeBase64("TQBhAHMAdABlAHIAVQBzAGUAcgBzAE4AYQBtAGUA")].ToString();
                    forum.MasterUsers = reader[TextDecoder.DecodeBase64("TQBhAHMAdABlAHIAVQBzAGUAcgBzAA==")].ToString();
                    forum.ForumInfo = reader[TextDecoder.DecodeBase64("")].ToString();
                    forum.AnonymousPost = reader[TextDecoder.DecodeBase64("QQBuAG8AbgB5AG0AbwB1AHMAUABvAHMAdAA=")].ToString();
                    forum.AllowAdd = reader[TextDecoder.DecodeBase64("")].ToString();
                    forum.ForumId = reader[TextDecoder.DecodeBase64("")].ToString();
                }
            } finally {
                if (reader != null) reader.Close();
            }
            return forum;
        }
        public string CountPosts(string condition, System.Data.SqlClient.SqlParameter[] parameters) {
            string connectionString = SqlHelper.GetConnectionString();
            string sql = TextDecoder.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEkAXwBCAGIAcwBGAG8AcgB1AG0AIABiAGYA");
            if (!string.IsNullOrEmpty(condition)) {
                sql += TextDecoder.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + condition;
            }
            object result;
            result = SqlHelper.ExecuteScalar(connectionString, System.Data.CommandType.Text, sql, parameters);
            return (result ?? 0).ToString();
        }
        public string CountPosts(System.Data.SqlClient.SqlTransaction transaction, string condition, System.Data.SqlClient.SqlParameter[] parameters) {
            string sql = TextDecoder.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEkAXwBCAGIAcwBGAG8AcgB1AG0AIABiAGYA");
            if (!(string.IsNullOrEmpty(condition))) {
                sql += TextDecoder.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + condition;
            }
            return SqlHelper.ExecuteScalar(transaction, System.Data.CommandType.Text, sql, parameters).ToString();
        }
        public string CountPosts(string condition) {
            string connectionString = SqlHelper.GetConnectionString();
            string sql = TextDecoder.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEkAXwBCAGIAcwBGAG8AcgB1AG0AIABiAGYA"), where = "";
            if (!(string.IsNullOrEmpty(condition))) {
                where += TextDecoder.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + condition;
            }
            object result;
            result = SqlHelper.ExecuteScalar(connectionString, System.Data.CommandType.Text, sql + where);
            return result.ToString();
        }
        public string CountPosts(System.Data.SqlClient.SqlTransaction transaction, string condition) {
            string sql = TextDecoder.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEkAXwBCAGIAcwBGAG8AcgB1AG0AIABiAGYA");
            if (!(string.IsNullOrEmpty(condition))) {
                sql += TextDecoder.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + condition;
            }
            return SqlHelper.ExecuteScalar(transaction, System.Data.CommandType.Text, sql).ToString();
        }
        public System.Data.SqlClient.SqlDataReader QueryPosts(string fields, string table, string condition, System.Data.SqlClient.SqlParameter[] parameters) {
            string connectionString = SqlHelper.GetConnectionString();
            string[] parts = new string[5];
            parts[0] = TextDecoder.DecodeBase64("");
            parts[1] = fields;
            parts[2] = TextDecoder.DecodeBase64("IABmAHIAbwBtACAA");
            parts[3] = table;
            if ((string.IsNullOrEmpty(condition))) {
                parts[4] = "";
            } else {
                parts[4] = TextDecoder.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + condition;
            }
            return SqlHelper.ExecuteReader(connectionString, System.Data.CommandType.Text, string.Concat(parts), parameters);
        }
        public System.Data.SqlClient.SqlDataReader QueryPosts(string sql, System.Data.SqlClient.SqlParameter[] parameters) {
            return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), System.Data.CommandType.Text, sql, parameters);
        }
        public System.Data.SqlClient.SqlDataReader QueryPosts(string sql) {
            return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), System.Data.CommandType.Text, sql);
        }
        public object ExecuteScalar(string sql, System.Data.SqlClient.SqlParameter[] parameters) {
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), System.Data.CommandType.Text, sql, parameters);
        }
        public object ExecuteScalar(string sql) {
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), System.Data.CommandType.Text, sql);
        }
        public System.Data.DataSet FetchDataSet(string fields, string table, string condition, System.Data.SqlClient.SqlParameter[] parameters, int pageSize, int pageIndex, string orderBy, LevelState sortState) {
            string sql = QueryBuilder.BuildPagedQuery(table, fields, condition, pageSize, pageIndex, orderBy, sortState);
            return this.FetchDataSet(sql, parameters);
        }
        public System.Data.DataSet FetchDataSet(string fields, string table, string condition, System.Data.SqlClient.SqlParameter[] parameters, int pageSize, int pageIndex, string orderBy) {
            string sql = QueryBuilder.BuildPagedQuery(table, fields, condition, pageSize, pageIndex, orderBy);
            return this.FetchDataSet(sql, parameters);
        }
        public System.Data.DataSet FetchDataSet(string fields, string table, string condition, System.Data.SqlClient.SqlParameter[] parameters) {
            string connectionString = SqlHelper.GetConnectionString();
            string[] parts = new string[5];
            parts[0] = TextDecoder.DecodeBase64("");
            parts[1] = fields;
            parts[2] = TextDecoder.DecodeBase64("IABmAHIAbwBtACAA");
            parts[3] = table;
            parts[4] = string.IsNullOrEmpty(condition) ? "" : TextDecoder.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + condition;
            return SqlHelper.ExecuteDataSet(connectionString, System.Data.CommandType.Text, string.Concat(parts), parameters);
        }
        public System.Data.DataSet FetchDataSet(string sql, System.Data.SqlClient.SqlParameter[] parameters) {
            return SqlHelper.ExecuteDataSet(SqlHelper.GetConnectionString(), System.Data.CommandType.Text, sql, parameters);
        }
        public System.Data.DataSet FetchDataSet(System.Data.SqlClient.SqlTransaction transaction, string sql, System.Data.SqlClient.SqlParameter[] parameters) {
            return SqlHelper.ExecuteDataSet(transaction, System.Data.CommandType.Text, sql, parameters);
        }
        public System.Data.DataSet FetchPagedDataSet(string fields, string table, string condition, System.Data.SqlClient.SqlParameter[] parameters, int pageSize, int pageIndex, string orderBy) {
            string sql = QueryBuilder.BuildPagedQueryText(table, fields, condition, pageSize, pageIndex, orderBy);
            return this.FetchDataSet(sql, parameters);
        }
        public string CheckInUse(System.Data.SqlClient.SqlTransaction transaction, string forumId) {
            string sql = TextDecoder.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEkAXwBCAGIAcwBMAGkAcwB0ACAAYgBsACAAdwBoAGUAcgBlACAAQgBiAHMARgBvAHIAdQBtAEkARAA9AEAAQgBiAHMARgBvAHIAdQBtAEkARAA=");
            System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[1];
            parameters[0] = new System.Data.SqlClient.SqlParameter(TextDecoder.DecodeBase64("QABCAGIAcwBGAG8AcgB1AG0ASQBEAA=="), (object)forumId);
            object count = SqlHelper.ExecuteScalar(transaction, System.Data.CommandType.Text, sql, parameters);
            if (count.ToString() != TextDecoder.DecodeBase64("MAA=")) {
                return TextDecoder.DecodeBase64("uotbVxdSaIhYWyhXFV8odQz/DU79gCBSZJbli3BlbmM=");
            }
            return "";
        }
        public string ValidateInsert(ContactRecord forum) {
            return "";
        }
        public string ValidateUpdate(ContactRecord forum) {
            return "";
        }
    }
}
