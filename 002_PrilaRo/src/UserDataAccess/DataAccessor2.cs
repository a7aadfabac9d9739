namespace UserDataAccess
{
    /// <summary>
    /// The typed standards under the names ExamMarking.TransferService calls (its twin DataAccess.DatabaseGateway4
    /// calls them on DataAccess.SqlDataAccess2): DataAccess.SqlDataAccess2.
    /// </summary>
    public class DataAccessor2 : global::DataAccess.SqlDataAccess2
    {
        /// <summary>The standard of the standard group and bank type that the percent reaches.</summary>
        public string MatchStandard(string standardGroupId, string bankTypeId, string percent)
        {
            return base.CheckPassPercent(standardGroupId, bankTypeId, percent);
        }

        public object ExecuteScalar(string sql)
        {
            return base.ExecuteScalarQuery(sql);
        }
    }
}
