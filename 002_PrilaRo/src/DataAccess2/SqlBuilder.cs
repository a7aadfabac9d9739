/*
 * Opens a new connection, passes it with the user record to the Insert overload that takes a
 * connection, and returns that overload's string or an exception's message.
 */
namespace DataAccess2 {
    public partial class SqlBuilder {
        public string Insert(Models3.UserInfo userInfo) {
            System.Data.SqlClient.SqlConnection connection = DataLayer.SqlHelper.CreateConnection();
            try {
                connection.Open();
                return Insert(connection, userInfo);
            } catch (System.Exception ex) {
                // Any failure, including one from Open, comes back to the caller as message text
                // instead of an exception.
                return ex.Message;
            } finally {
                connection.Close();
            }
        }
    }
}
