using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using App.Data2;

namespace App.MarkupPages
{
    /// <summary>
    /// The base of the program's pages: the cached settings list, the status text, the back page
    /// that shows a message in place of the page, and the helpers the pages call under many names
    /// (messages, right checks, list links, grid rows, visit log, caches, scripts).
    /// The signed-in user's rights and id are read from the session keys sessionPath + "Rights"
    /// (the right codes, comma separated) and sessionPath + "UserID", which the sign-in page fills.
    /// </summary>
    public class ValidationPage : Page
    {
        public string StatusText { get; set; }

        public bool SuppressLinks { get; set; }

        /// <summary>The message shown when the user lacks the right for an action.</summary>
        protected string NoAccessRight = "权限不足";

        /// <summary>The suffix of the session key that holds the signed-in user object.</summary>
        protected string _sUserInfo = "";

        /// <summary>The query string name of the page's action (add, edit, ...).</summary>
        protected string _actionQueryName = "action";

        public string ViewableClass { get; set; }

        public string EditableClass { get; set; }

        private int messageCount;

        #region settings list

        public string[] GetCachedList()
        {
            return GetCachedList(ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")]);
        }

        /// <summary>
        /// The system settings: entry i is ConfigValue of the SNS_Config row whose ConfigID is i
        /// (empty where no row has that id). Read from the database once and kept in Application
        /// under key (the key the settings page drops after a save).
        /// </summary>
        public string[] GetCachedList(string key)
        {
            string[] list = Application[key] as string[];
            if (list != null)
            {
                return list;
            }
            DataTable table = SqlHelper.ExecuteDataset(SqlHelper.GetConnectionString(), CommandType.Text,
                "select ConfigID, ConfigValue from SNS_Config order by ConfigID").Tables[0];
            int count = 0;
            foreach (DataRow row in table.Rows)
            {
                count = Math.Max(count, Convert.ToInt32(row[0]) + 1);
            }
            list = new string[count];
            for (int i = 0; i < count; i++)
            {
                list[i] = "";
            }
            foreach (DataRow row in table.Rows)
            {
                list[Convert.ToInt32(row[0])] = row[1].ToString();
            }
            Application.Lock();
            Application[key] = list;
            Application.UnLock();
            return list;
        }

        public string[] GetActions() { return GetCachedList(); }
        public string[] GetConfigArray() { return GetCachedList(); }
        public string[] GetConfigValues() { return GetCachedList(); }
        public string[] GetConnectionArgs() { return GetCachedList(); }
        public string[] GetConnectionInfo() { return GetCachedList(); }
        public string[] GetConnectionSettings() { return GetCachedList(); }
        public string[] GetDbParams() { return GetCachedList(); }
        public string[] GetFilePath() { return GetCachedList(); }
        public string[] GetModifyCondition() { return GetCachedList(); }
        public string[] GetOperControlNames() { return GetCachedList(); }
        public string[] GetPageFilter() { return GetCachedList(); }
        public string[] GetProviderArgs() { return GetCachedList(); }
        public string[] GetRightList() { return GetCachedList(); }
        public string[] GetSeparatorPath() { return GetCachedList(); }
        public string[] GetSettings() { return GetCachedList(); }
        public string[] GetSiteParameters() { return GetCachedList(); }
        public string[] GetSitePaths() { return GetCachedList(); }
        public string[] GetUserRights() { return GetCachedList(); }
        public string[] getBasePath() { return GetCachedList(); }

        #endregion

        #region back page and messages

        /// <summary>Answers the request with a page that shows the message and a back link.</summary>
        public void RenderBackPage(string message)
        {
            Response.Clear();
            Response.Write("<html><body><p>" + HttpUtility.HtmlEncode(message) + "</p><a href=\"javascript:history.back()\">back</a></body></html>");
            Response.End();
        }

        /// <summary>The text as a JavaScript string literal.</summary>
        private static string ToScriptString(string text)
        {
            return "'" + (text ?? "").Replace("\\", "\\\\").Replace("'", "\\'").Replace("\r", "\\r").Replace("\n", "\\n").Replace("</", "<\\/") + "'";
        }

        /// <summary>Shows the message in an alert box when the page has loaded.</summary>
        private void AlertText(string message, string script)
        {
            messageCount++;
            ClientScript.RegisterStartupScript(GetType(), "message" + messageCount, "alert(" + ToScriptString(message) + ");" + script, true);
        }

        public void ShowMessage(string message) { AlertText(message, ""); }
        public void Alert(string message) { AlertText(message, ""); }
        public void AlertMessage(string message) { AlertText(message, ""); }
        public void AlertMsg(string message) { AlertText(message, ""); }
        public void AlertSuccess(string message) { AlertText(message, ""); }
        public void ErrLog(string message) { AlertText(message, ""); }
        public void error(string message) { AlertText(message, ""); }
        public void ErrorMsg(string message) { AlertText(message, ""); }
        public void InvalidPost(string message) { AlertText(message, ""); }
        public void OperResult(string message) { AlertText(message, ""); }
        public void OutJsAlert(string message) { AlertText(message, ""); }
        public void OutputText(string message) { AlertText(message, ""); }
        public void RegisterClientBack(string message) { AlertText(message, ""); }
        public void ShowError(string message) { AlertText(message, ""); }
        public void ShowInfo(string message) { AlertText(message, ""); }
        public void ShowMsg(string message) { AlertText(message, ""); }
        public void ShowResult(string message) { AlertText(message, ""); }
        public void ShowSuccessMessage(string message) { AlertText(message, ""); }
        public void webScriptInfo(string message) { AlertText(message, ""); }
        public void webScriptMsg(string message) { AlertText(message, ""); }

        /// <summary>Shows the message and goes back to the previous page when goBack is set.</summary>
        public void ShowInfo(string message, bool goBack)
        {
            AlertText(message, goBack ? "history.back();" : "");
        }

        /// <summary>Shows the message, then opens the url when one is given.</summary>
        public void ShowMessageAndRedirect(string message, string url)
        {
            AlertText(message, string.IsNullOrEmpty(url) ? "" : "window.location.href=" + ToScriptString(url) + ";");
        }

        public void ShowMessage(string message, string url)
        {
            ShowMessageAndRedirect(message, url);
        }

        /// <summary>Shows the message in place of the page.</summary>
        public void ShowExceptionPage(string message)
        {
            RenderBackPage(message);
        }

        /// <summary>The message for an action the user has no right to.</summary>
        public string GetNoRightMessage()
        {
            return NoAccessRight;
        }

        /// <summary>An operation's result message as HTML text for a label.</summary>
        private static string ToHtmlText(string message)
        {
            return HttpUtility.HtmlEncode(message);
        }

        public string BuildResultMessage(string message) { return ToHtmlText(message); }
        public string FormatMessage(string message) { return ToHtmlText(message); }
        public string FormatOperateMsg(string message) { return ToHtmlText(message); }
        public string FormatOperatorMessage(string message) { return ToHtmlText(message); }
        public string FormatResultMessage(string message) { return ToHtmlText(message); }

        #endregion

        #region scripts

        /// <summary>The script text in a script element, for RegisterClientScriptBlock.</summary>
        private static string ToScriptBlock(string script)
        {
            return "<script type=\"text/javascript\">" + script + "</script>";
        }

        public string BuildClientScript(string script) { return ToScriptBlock(script); }
        public string BuildScript(string script) { return ToScriptBlock(script); }
        public string BuildValidatorScript(string script) { return ToScriptBlock(script); }
        public string CreateAlertScript(string script) { return ToScriptBlock(script); }
        public string GetClientScript(string script) { return ToScriptBlock(script); }
        public string GetScript(string script) { return ToScriptBlock(script); }
        public string ScriptBlock(string script) { return ToScriptBlock(script); }

        #endregion

        #region rights

        private string SessionPath
        {
            get { return ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")]; }
        }

        /// <summary>Whether the signed-in user's right codes hold the code.</summary>
        private bool HasRightCode(string code)
        {
            object rights = Session[SessionPath + "Rights"];
            if (rights == null)
            {
                return false;
            }
            return ("," + rights + ",").IndexOf("," + code + ",", StringComparison.Ordinal) >= 0;
        }

        public bool CheckGrant(string code) { return HasRightCode(code); }
        public bool CheckModuleRight(string code) { return HasRightCode(code); }
        public bool CheckPermission(string code) { return HasRightCode(code); }
        public bool CheckPower(string code) { return HasRightCode(code); }
        public bool checkRights(string code) { return HasRightCode(code); }
        public bool hasAuth(string code) { return HasRightCode(code); }
        public bool HasPermission(string code) { return HasRightCode(code); }
        public bool HasPower(string code) { return HasRightCode(code); }
        public bool HasPrivilege(string code) { return HasRightCode(code); }
        public bool HasRight(string code) { return HasRightCode(code); }
        public bool IsAuthority(string code) { return HasRightCode(code); }
        public bool ValRight(string code) { return HasRightCode(code); }

        /// <summary>Turns a list link off: it can no longer be clicked nor run its script.</summary>
        private static void DisableListLink(LinkButton button)
        {
            if (button == null)
            {
                return;
            }
            button.Enabled = false;
            button.OnClientClick = "";
        }

        public void DisableButton(LinkButton button) { DisableListLink(button); }
        public void DisableLink(LinkButton button) { DisableListLink(button); }
        public void DisableLinkButton(LinkButton button) { DisableListLink(button); }
        public void HideButton(LinkButton button) { DisableListLink(button); }
        public void HideLink(LinkButton button) { DisableListLink(button); }
        public void KillJavaScript(LinkButton button) { DisableListLink(button); }

        #endregion

        #region grid rows

        /// <summary>Highlights a data row of a list while the mouse is over it.</summary>
        private static void HighlightRow(GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                e.Row.Attributes["onmouseover"] = "this.style.backgroundColor='#E6F0FA'";
                e.Row.Attributes["onmouseout"] = "this.style.backgroundColor=''";
            }
        }

        public void AfterRowBound(ref GridViewRowEventArgs e) { HighlightRow(e); }
        public void ApplyRowHighlight(ref GridViewRowEventArgs e) { HighlightRow(e); }
        public void DataRowBound(ref GridViewRowEventArgs e) { HighlightRow(e); }
        public void FormatGridRow(ref GridViewRowEventArgs e) { HighlightRow(e); }
        public void GridView_RowDataBoundEx(ref GridViewRowEventArgs e) { HighlightRow(e); }
        public void ResetDataRowStyle(ref GridViewRowEventArgs e) { HighlightRow(e); }
        public void RowDataBoundHandle(ref GridViewRowEventArgs e) { HighlightRow(e); }
        public void RowDataBoundStyle(ref GridViewRowEventArgs e) { HighlightRow(e); }
        public void SetRowStyle(ref GridViewRowEventArgs e) { HighlightRow(e); }

        #endregion

        #region visit log and caches

        /// <summary>
        /// Writes the signed-in user's visit of a page (its module code and name) to Log_UserVisitPage.
        /// </summary>
        private void LogVisit(int moduleId, string pageName)
        {
            SqlHelper.ExecuteNonQuery(SqlHelper.GetConnectionString(), CommandType.Text,
                "insert into Log_UserVisitPage(UserID,ModuleID,PageName,VisitTime,VisitIP) values(@UserID,@ModuleID,@PageName,@VisitTime,@VisitIP)",
                new SqlParameter("@UserID", Session[SessionPath + "UserID"]),
                new SqlParameter("@ModuleID", moduleId),
                new SqlParameter("@PageName", pageName),
                new SqlParameter("@VisitTime", DateTime.Now),
                new SqlParameter("@VisitIP", Request.UserHostAddress));
        }

        public void AddLog(int moduleId, string pageName) { LogVisit(moduleId, pageName); }
        public void logAdd(int moduleId, string pageName) { LogVisit(moduleId, pageName); }
        public void RecordAccess(int moduleId, string pageName) { LogVisit(moduleId, pageName); }
        public void RegisterPage(int moduleId, string pageName) { LogVisit(moduleId, pageName); }
        public void RegisterPageModule(int moduleId, string pageName) { LogVisit(moduleId, pageName); }
        public void WriteLog(int moduleId, string pageName) { LogVisit(moduleId, pageName); }

        /// <summary>Drops what Application keeps under the name, so that it is read again.</summary>
        private void DropCache(string name)
        {
            Application.Lock();
            Application.Remove(name);
            Application.UnLock();
        }

        public void RefreshCache(string name) { DropCache(name); }
        public void RefreshDictionary(string name) { DropCache(name); }
        public void ResetCache(string name) { DropCache(name); }

        /// <summary>Marks the time the form was handed out, against a form posted twice.</summary>
        public void NoHttpHackTime_Generate()
        {
            Session["NoHttpHackTime"] = DateTime.Now.Ticks.ToString();
        }

        #endregion
    }
}
