using System.Collections.Generic;
using System.Data.SqlClient;

namespace DataAccess
{
    /// <summary>
    /// The users of the forum page (Info/BbsForum) under the name it gives them:
    /// DataAccess2.SqlBuilder, whose GetUserNames gives the names of users by their ids.
    /// </summary>
    public class AccountService : DataAccess2.SqlBuilder
    {
        /// <summary>
        /// The ids among the comma separated userIds that stand in SNS_User, comma separated;
        /// "" when none does, or when more than maxCount are chosen.
        /// </summary>
        public string ResolveUserIds(string userIds, int maxCount)
        {
            if (string.IsNullOrEmpty(userIds))
                return "";
            string[] ids = userIds.Split(',');
            if (ids.Length > maxCount)
                return "";
            List<string> found = new List<string>();
            foreach (string id in ids)
            {
                if (CountUsers("UserID=@UserID", new SqlParameter[] { new SqlParameter("@UserID", id) }) != "0")
                    found.Add(id);
            }
            return string.Join(",", found.ToArray());
        }
    }
}
