/*
 * Declares an exam-admin edit page that extends SessionCheckPage, sets the two class values the
 * base page reads, and exposes the form's controls as protected fields.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using App.MarkupPages;

namespace PrilaRo.Web.ExamAdmin
{
    public class PaperListTypeEdit : SessionCheckPage
    {
        public PaperListTypeEdit()
        {
            // These values are set in the constructor, so they are in place before any page
            // lifecycle code runs on this instance.
            ViewableClass = "98c95f75b98bfab9"; EditableClass = "4c8ac08b5b17966e";
        }

        /// <summary>
        /// ASP.NET Web Forms fills these protected fields from the page's controls whose IDs match
        /// the field names.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.Panel plEdit;
        protected System.Web.UI.WebControls.TextBox edtVideoReadNum;
        protected CommUI.UnionCheck chkComputerMarks;
        protected CommUI.UnionCheck chkScoreRules;
        protected System.Web.UI.WebControls.TextBox edtQuestionTypeMemo;
        protected System.Web.UI.WebControls.TextBox chkShowTypeName;
        protected CommUI.UnionCheck chkEndShowScore;
        protected System.Web.UI.WebControls.TextBox edtTypeTextPre;
        protected CommUI.UnionCheck chkEnableCustomScores;
        protected CommUI.UnionCheck chkCustomProperties;
    }
}
