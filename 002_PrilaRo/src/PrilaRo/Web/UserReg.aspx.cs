/*
 * Holds the registration form controls and checks their input before use. ValidateForm tests the
 * fields in a fixed order. The first failure shows a message through RenderBackPage, puts focus on
 * that control and returns false. It returns true only when every check passes.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using CommUI;
using ExamQueries;
using App.Data;

namespace PrilaRo.Web
{
    public class UserReg : BasePage
    {
        protected HtmlForm form1;
        protected Panel plEdit;
        protected UnionSelect usUnitCode;
        protected TextBox edtUserCode;
        protected TextBox edtUserName;
        protected TextBox edtUserPass;
        protected UnionSelect usPositionID;
        protected TextBox edtBirthDay;
        protected TextBox edtTel;
        protected Button submit;

        /// <summary>
        /// Only the first failing field is reported, so a form with no unit and no user code shows
        /// just the unit message.
        /// </summary>
        public bool ValidateForm()
        {
            bool IsReturn = false;
            // A unit value for which IsNumericAtMost(value, 0) holds is treated as no unit chosen.
            if (WebHelpers.IsNumericAtMost(usUnitCode.Value, 0))
            {
                RenderBackPage("请选择单位");
                ((Control)usUnitCode).Focus();
            }
            else if (String.IsNullOrEmpty(edtUserCode.Text))
            {
                RenderBackPage("工号不能为空");
                edtUserCode.Focus();
            }
            else if (WebHelpers.IsNumericAtMost(usPositionID.Value, 0))
            {
                RenderBackPage("请选择职务.");
                ((Control)usPositionID).Focus();
            }
            else if (!String.IsNullOrEmpty(edtBirthDay.Text) && !WebHelpers.IsValidDateFormat(edtBirthDay.Text, TextCodec.Decode("eQB5AHkAeQAtAE0ATQAtAGQAZAA=")))
            {
                RenderBackPage("出生日期不是有效日期");
                edtBirthDay.Focus();
            }
            else
            {
                IsReturn = true;
            }

            return IsReturn;
        }
    }
}
