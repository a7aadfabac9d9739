using System.Web.UI.WebControls;
using App.MarkupPages;

namespace ExamQueries
{
    /// <summary>
    /// The base of the signed-in dictionary pages that derive from ExamQueries.AdminPage.
    /// SessionCheckPage checks the session before each request; the members here are the names
    /// these pages call for ValidationPage's helpers.
    /// </summary>
    public class AdminPage : SessionCheckPage
    {
        /// <summary>The messages these pages show.</summary>
        public static class GetMessage
        {
            /// <summary>The message for an operation the user has no right to.</summary>
            public const string NoOperPromissMsg = "没有操作权限！";
        }

        public string[] GetDatabaseSettings() { return GetCachedList(); }


        /// <summary>Shows the message in place of the page.</summary>
        public void PromptMessage(string message) { ShowExceptionPage(message); }


        public bool HasUserRight(string code) { return HasRight(code); }

        public void ChangeRowColor(ref GridViewRowEventArgs e) { FormatGridRow(ref e); }
        public void GridViewListAdjust(ref GridViewRowEventArgs e) { FormatGridRow(ref e); }

        public void RefreshDictionaryCache(string name) { RefreshCache(name); }
    }
}
