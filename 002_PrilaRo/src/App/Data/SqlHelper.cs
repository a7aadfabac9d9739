namespace App.Data
{
    /// <summary>
    /// The data helper under the name the App.Data callers use: every member is App.Data2.SqlHelper's.
    /// </summary>
    public class SqlHelper : App.Data2.SqlHelper
    {
        protected SqlHelper()
        {
        }
    }
}
