/*
 * Each method decodes an embedded Base64 query, runs it as a text scalar command on the connection
 * string from App.Data2.SqlHelper, and returns the result as a string; no state is shared, so call
 * order doesn't matter.
 */
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using CommUI;



namespace UserDataAccess
{
    public partial class ArticleRepository
    {
        public ArticleRepository() { }

        public string ReadFirstScalarText()
        {
            // The query is stored encoded and becomes SQL text only here, just before it runs.
            string sql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgAUwBvAHIAdABOAHUAbQApACwAMAApACsAMQAgAGYAcgBvAG0AIABTAE4AUwBfAFUAcwBlAHIAIAB1AHMA");
            // ExecuteScalar yields a single value, which becomes the method's result.
            object temp = App.Data2.SqlHelper.ExecuteScalar(App.Data2.SqlHelper.GetConnectionString(), CommandType.Text, sql);
            return temp.ToString();
        }
        public string ReadSecondScalarText()
        {
            // Same steps as ReadFirstScalarText, with a different encoded query.
            string sql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgAVQBzAGUAcgBJAEQAKQAsADAAKQArADEAIABmAHIAbwBtACAAUwBOAFMAXwBVAHMAZQByACAAdQBzAA==");
            object temp = App.Data2.SqlHelper.ExecuteScalar(App.Data2.SqlHelper.GetConnectionString(), CommandType.Text, sql);
            return temp.ToString();
        }
    }


}
