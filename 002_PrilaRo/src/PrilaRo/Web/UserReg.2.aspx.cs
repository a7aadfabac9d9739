using System;
using System.Web.UI;
using App.MarkupPages;
using PrilaRo.BLL;

namespace PrilaRo.Web
{
    public partial class UserReg : ValidationPage
    {
        protected void submit_Click(object sender, EventArgs e)
        {
            ValidateForm();
        }

        public bool ValidateForm()
        {
            bool ret;

            if (usUnitCode.Value == "0")
            {
                RenderBackPage("请选择用户所属机构！");
                usUnitCode.Focus();
                ret = false;
            }
            else if (string.IsNullOrEmpty(edtUserCode.Text))
            {
                RenderBackPage("请填写用户登录代码！");
                edtUserCode.Focus();
                ret = false;
            }
            else if (usPositionID.Value == "0")
            {
                RenderBackPage("请选择用户职务！");
                usPositionID.Focus();
                ret = false;
            }
            else if (!string.IsNullOrEmpty(edtBirthDay.Text) && DateTime.Now.Year-BLLCommon.toInt(edtBirthDay.Text) < 18)
            {
                RenderBackPage("注册出题人的年龄必须大于18岁！");
                edtBirthDay.Focus();
                ret = false;
            }
            else
            {
                ret = true;
            }

            return ret;
        }
    }
}
