namespace DataLayer
{
    /// <summary>
    /// The data helper under the name DataAccess2's SqlBuilder files use (DataLayer.SqlHelper): every
    /// member is App.Data2.SqlHelper's.
    /// </summary>
    public class SqlHelper : App.Data2.SqlHelper
    {
        protected SqlHelper()
        {
        }
    }
}
