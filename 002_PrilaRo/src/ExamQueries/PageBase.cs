using System.Collections.Generic;
using System.Web.UI.WebControls;
using App.MarkupPages;

namespace ExamQueries
{
    /// <summary>
    /// The base of the signed-in pages that import ExamQueries. SessionCheckPage checks the session
    /// before each request (a visitor without a valid session is sent to the sign-in page); the
    /// members here are the names these pages call for ValidationPage's helpers: the settings list,
    /// messages, right checks, list links, grid rows, visit log and caches.
    /// </summary>
    public class PageBase : SessionCheckPage
    {
        #region settings list

        public string[] GetConfigInfoArr() { return GetCachedList(); }
        public string[] GetConnectionKeys() { return GetCachedList(); }
        public string[] GetDataScope() { return GetCachedList(); }
        public string[] GetDataSettings() { return GetCachedList(); }
        public string[] GetDatabaseArgs() { return GetCachedList(); }
        public string[] GetLoginInfo() { return GetCachedList(); }
        public string[] GetLoginUser() { return GetCachedList(); }
        public string[] GetManagedGentIDs() { return GetCachedList(); }
        public string[] GetOperationPath() { return GetCachedList(); }
        public string[] GetPermissionRight() { return GetCachedList(); }
        public string[] GetProcNamePath() { return GetCachedList(); }
        public string[] GetServiceArguments() { return GetCachedList(); }
        public string[] GetUserContext() { return GetCachedList(); }
        public string[] GetUserData() { return GetCachedList(); }
        public string[] QueryString() { return GetCachedList(); }

        #endregion

        #region messages

        public void promptMsg(string message) { ShowMessage(message); }
        public void JAlert(string message) { ShowMessage(message); }
        public void JavaScriptRun(string message) { ShowMessage(message); }
        public void JscriptPrint(string message) { ShowMessage(message); }
        public void ReturnInfo(string message) { ShowMessage(message); }
        public void SetMsg(string message) { ShowMessage(message); }
        public void Show(string message) { ShowMessage(message); }
        public void ShowAlert(string message) { ShowMessage(message); }
        public void ShowErrorInfo(string message) { ShowMessage(message); }
        public void ShowNoRight(string message) { ShowMessage(message); }
        public void ShowSuccess(string message) { ShowMessage(message); }
        public void WriteMessage(string message) { ShowMessage(message); }
        public void WriteResponseAndEnd(string message) { ShowMessage(message); }

        /// <summary>Shows the message and goes back to the previous page when goBack is set.</summary>
        public void SetMsg(string message, bool goBack) { ShowInfo(message, goBack); }

        /// <summary>Shows the message, then opens the url when one is given.</summary>
        public void AlertAndRedirect(string message, string url) { ShowMessageAndRedirect(message, url); }

        /// <summary>Shows the message in place of the page.</summary>

        public string GetRedMsgHTML(string message) { return FormatMessage(message); }
        public string GetResultStr(string message) { return FormatMessage(message); }
        public string MessageText(string message) { return FormatMessage(message); }
        public string ToMessage(string message) { return FormatMessage(message); }

        /// <summary>
        /// An operation's message as text for a label or an alert; "604" is the code the pages pass
        /// when the user lacks the right for the operation.
        /// </summary>
        public string GetOperatingMessage(string message)
        {
            return message == "604" ? NoAccessRight : FormatMessage(message);
        }

        /// <summary>The start of the message shown when reading a list fails.</summary>
        public string GetErrorShow()
        {
            return "查询出现错误！";
        }

        /// <summary>
        /// The page's text with the given number: query string and session key names, control ids,
        /// the page name for the visit log and the messages of the typed paper page.
        /// </summary>
        public string GetText(int id)
        {
            string text;
            return Texts.TryGetValue(id, out text) ? text : "";
        }

        private static readonly Dictionary<int, string> Texts = new Dictionary<int, string>
        {
            { 224610, "" },
            { 222565, StringUtil.FromBase64Text("NDUxMzcwNTk0MDI2NzMwOTkzMTI=") },
            { 222101, StringUtil.FromBase64Text("QQ==") },
            { 222665, StringUtil.FromBase64Text("") },
            { 453122, StringUtil.FromBase64Text("SoYsUeQ4TSCXJzsuEHB2MZWkrQ==") },
            { 453635, "" },
            { 335845, StringUtil.FromBase64Text("YgHObUpdICAvWxZpWh2yNQ==") },
            { 449648, StringUtil.FromBase64Text("") },
            { 222099, StringUtil.FromBase64Text("") },
            { 223884, StringUtil.FromBase64Text("") },
            { 218926, StringUtil.FromBase64Text("") },
            { 450086, StringUtil.FromBase64Text("") },
            { 223485, StringUtil.FromBase64Text("") },
        };

        #endregion

        #region scripts

        public string BuildAlertScript(string script) { return BuildScript(script); }
        public string Show_Script(string script) { return BuildScript(script); }
        public string WrapScript(string script) { return BuildScript(script); }

        #endregion

        #region rights

        public bool checkpopedom(string code) { return HasRight(code); }
        public bool CheckRight(string code) { return HasRight(code); }
        public bool HasModuleRight(string code) { return HasRight(code); }
        public bool IsLimit(string code) { return HasRight(code); }
        public bool IsUserInRole(string code) { return HasRight(code); }
        public bool SiteVisitFilterAttribute(string code) { return HasRight(code); }
        public bool ValidateUserGent(string code) { return HasRight(code); }


        #endregion

        #region grid rows

        public void ControlItemStyle(ref GridViewRowEventArgs e) { FormatGridRow(ref e); }
        public void FormatRow(ref GridViewRowEventArgs e) { FormatGridRow(ref e); }
        public void GridView1_RowDataBound(ref GridViewRowEventArgs e) { FormatGridRow(ref e); }
        public void GridView_RowDataBound(ref GridViewRowEventArgs e) { FormatGridRow(ref e); }
        public void gvRowDataBound(ref GridViewRowEventArgs e) { FormatGridRow(ref e); }
        public void InitializeRow(ref GridViewRowEventArgs e) { FormatGridRow(ref e); }
        public void JscriptPrint(ref GridViewRowEventArgs e) { FormatGridRow(ref e); }

        #endregion

        #region visit log and caches

        public void WriteOperationLog(int moduleId, string pageName) { AddLog(moduleId, pageName); }

        public void ClearCache(string name) { RefreshCache(name); }

        #endregion
    }
}
