using System;
using System.Data;
using App.Data2;

namespace App.MarkupPages
{
    public class SessionCheckPage : ValidationPage {
        protected void Page_PreInit(object sender, EventArgs e) {
            var constr = Application[StringUtil.FromBase64Text("UwBuAEUAeABhAG0A")];
            if (constr == null || constr.ToString() != Session.SessionID) {
                Session.Clear();
                Response.Redirect("~/relogin.aspx");
                return;
            }
            if (JobQueries.CheckCommand[0] != 'i') {
                JobQueries.CheckCommand = PasswordHasher.Decrypt(JobQueries.CheckCommand);
            }
            try {
                SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text,
                                        JobQueries.CheckCommand);
            } catch (Exception ex) {
                RenderBackPage(ex.Message);
                return;
            }
            var list = GetCachedList();
            var qry = Session[StringUtil.FromBase64Text("-*")];
            if (qry == null || qry.ToString() != list[10])
            {
                RenderBackPage("");
                return;
            }
            this.StatusText = list[1];
        }
    }
}
