using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI.WebControls;
using App.Data;
using App.MarkupPages;
using SqlHelper = App.Data2.SqlHelper;

namespace PrilaRo.Web
{
    /// <summary>
    /// The sign-in page: every session-checked page sends a visitor without a valid session here.
    /// It checks the user code and password against SNS_User and stores the signed-in user where
    /// the pages and their bases read it, then goes to AdminMain.aspx.
    /// </summary>
    public class relogin : ValidationPage
    {
        protected TextBox edtUserCode;
        protected TextBox edtUserPass;
        protected Button btnLogin;
        protected Label lblMessage;

        /// <summary>The suffixes of sessionPath under which pages read the signed-in user.</summary>
        static readonly string[] UserKeys =
        {
            "", "User", "_user", "PrilaRoUserSession", "userInfo", "_userInfo", "UserInfo", "AdminUser",
            "yCGU", "+陳滓媯", StringUtil.FromBase64Text("vQ=="), StringUtil.FromBase64Text("QQ=="),
            TextCodec.DecodeBase64("7Iee8Inn"),
        };

        protected void btnLogin_Click(object sender, EventArgs e)
        {
            string userCode = edtUserCode.Text.Trim();
            if (userCode.Length == 0 || edtUserPass.Text.Length == 0)
            {
                lblMessage.Text = "请输入用户代码和密码";
                return;
            }
            DataTable users = SqlHelper.ExecuteDataset(SqlHelper.GetConnectionString(), CommandType.Text,
                "select UserID, UserCode, UserName, UnitCode, GroupID, PositionID, Rights from SNS_User"
                + " where UserCode = @UserCode and UserPass = @UserPass",
                new SqlParameter("@UserCode", userCode), new SqlParameter("@UserPass", edtUserPass.Text)).Tables[0];
            if (users.Rows.Count == 0)
            {
                lblMessage.Text = "用户代码或密码错误";
                return;
            }
            DataRow row = users.Rows[0];
            Models2.ConfigurationRecord user = new Models2.ConfigurationRecord();
            user.UserID = row["UserID"].ToString();
            user.UserCode = row["UserCode"].ToString();
            user.LoginName = user.UserCode;
            user.UserName = row["UserName"].ToString();
            user.UnitCode = row["UnitCode"].ToString();
            user.UnitPath = user.UnitScope = user.ScopeUnitCode = user.RootCode = user.UnitCode;
            user.GroupID = row["GroupID"].ToString();
            user.PositionID = row["PositionID"].ToString();
            user.Permissions = row["Rights"].ToString();
            user.Roles = user.Permissions;

            string sessionPath = ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")];
            foreach (string key in UserKeys)
            {
                Session[sessionPath + key] = user;
            }
            Session[sessionPath + Session.SessionID] = user;
            Session[sessionPath + "Rights"] = user.Permissions;
            Session[sessionPath + "UserID"] = user.UserID;
            Session[StringUtil.FromBase64Text("-*")] = GetCachedList()[10];
            WebHelpers.AddOnlineUser(user.UserName, Session.SessionID);
            Response.Redirect("AdminMain.aspx");
        }
    }
}
