using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using App.Data2;
using App.MarkupPages;
using ExamMarking;


namespace PrilaRo.Web.system
{
    public class Sysupdate : ValidationPage
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.Panel plLogin;
        protected System.Web.UI.WebControls.TextBox txtPass;
        protected System.Web.UI.WebControls.Button btnLogin;
        protected System.Web.UI.WebControls.Label lblLoginMsg;
        protected System.Web.UI.WebControls.Panel plUpdate;
        protected System.Web.UI.WebControls.Label lblMsg;
        protected System.Web.UI.WebControls.Label lblUpdateInfo;
        protected System.Web.UI.WebControls.Button btnUpdate;

        protected void Page_Load(object sender, EventArgs e)
        {
            this.RenderBackPage(StringUtil.FromBase64Text("TVE5jUhyLGehbAlnZGufUv2A"));
        }

        //获取版本信息
        private void CurrentVesion()
        {
            string strConn = SqlHelper.GetConnectionString();
            string strV = SqlHelper.ExecuteScalar(strConn, CommandType.Text, BaseClass.Common.SystemUtil.GetDBVerID()).ToString();
            if (float.Parse(strV) != float.Parse(StringUtil.FromBase64Text("NgAuADAA")))
            {
                lblMsg.Text = "当前版本" + strV;
            }

            string strNew = GetLatestVersion(strV);
            if (float.Parse(strNew) == float.Parse(strV))
            {
               lblUpdateInfo.Text = StringUtil.FromBase64Text("oWwJZ35iMFLvU0dTp35IcixnLABTX01SSHIsZzoAVgBlAHIAcwBpAG8AbgAgADYALgAwAA==");
               btnUpdate.Text = StringUtil.FromBase64Text("DU4Al4GJR1Onfg==");
            }
            else
            {
                lblUpdateInfo.Text = "最新版本" + strNew;
            }
        }

        private string GetNextVersion(string cVersion)
        {
            string messRet = "";
           
            string path = Server.MapPath(StringUtil.FromBase64Text("LgAuAC8AdQBwAGQAYQB0AGUA"));
            String[] files = System.IO.Directory.GetFiles(path, StringUtil.FromBase64Text("ZQB4AGEAbQBfAHUAcABkAGEAdABlAF8AdgA=") + cVersion + StringUtil.FromBase64Text("LQAqAC4AZABhAHQA"));
            if (files.Length == 1)
            {
                int indEnd = files[0].LastIndexOf(StringUtil.FromBase64Text("LQA="));
                int tLen = files[0].Length - (indEnd + 5);
                foreach (String item in files)
                {
                    string strVesion = item.Substring(indEnd + 1, tLen);
                    if (float.Parse(cVersion) >= float.Parse(strVesion))
                        return messRet;
                    return strVesion;
                }
            }
            return messRet;
        }

        /// <summary>
        /// 升级到最新版本信息
        /// </summary>
        private string GetLatestVersion(string cVersion)
        {
            string cVersionAll = cVersion;
            do
            {
                cVersion = GetNextVersion(cVersion);
                if (cVersion != "")
                {
                    cVersionAll = cVersion;
                }
            } while (cVersion!="");
            return cVersionAll ;
        }

        //更新
        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            Response.Write("");

            string strMsg = "";
            bool blnSuccess = false;
            SqlConnection conn = null;
            SqlTransaction tran = null;

            try
            {
                conn = SqlHelper.CreateConnection();
                conn.Open();

                while (strMsg == "")
                {
                    tran = conn.BeginTransaction();
                    try
                    {
                        string version, strSQL;
                        version = SqlHelper.ExecuteScalar(tran, CommandType.Text, BaseClass.Common.SystemUtil.GetDBVerID()).ToString();
                        strSQL = GetNextVersion(version);
                        if (strSQL == "")
                        {
                            tran.Commit();
                            break;
                        }

                        Response.Write(StringUtil.FromBase64Text("LQAtAC0ALQAtAC0ALQAtAC0ALQAtAC0ALQAtAC0ALQAtAC0ALQAtAC0ALQAtAC0ALQAtAC0ALQAtAC0ALQAtAC0ALQAtAC0ALQAtAC0ALQAtAC0ALQAtAC0ALQAtAC0ALQAtAC0ALQAtAC0APABiAHIAPgA="));
                        Response.Write(StringUtil.FromBase64Text("fmIwUgtOAE4qTu9TR1OnfkhyLGc6AA==") + strSQL + StringUtil.FromBase64Text("PABiAHIAPgA="));

                        strMsg = ExecuteUpdateScript(tran, version, strSQL);
                        if (!string.IsNullOrEmpty(strMsg))
                        {
                            Response.Write(strMsg);
                            tran.Rollback();
                            break;
                        }

                        tran.Commit();
                        Response.Write(StringUtil.FromBase64Text("R1OnfhBin1I8AGIAcgA+AA=="));
                        blnSuccess = true;
                    }
                    catch (Exception ex)
                    {
                        if (tran != null)
                            tran.Rollback();
                        Response.Write(ex.Message + StringUtil.FromBase64Text("PABiAHIAPgA="));
                        Response.Flush();
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                if (tran != null)
                    tran.Rollback();
                Response.Write(ex.Message);
            }
            finally
            {
                if (conn != null)
                    conn.Close();
            }

            if (blnSuccess)
            {
                String systemVes = System.Configuration.ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")];
                Application.Remove(systemVes + "data");
            }

            //清除更新路径中的文件，防止出现版本混乱。
            string updatepath = Server.MapPath(StringUtil.FromBase64Text("LgAuAC8AdQBwAGQAYQB0AGUALwA="));
            System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(updatepath);
            System.IO.FileInfo[] fis = di.GetFiles();
            for (int i = 0; i < fis.Length; i++)
            {
                fis[i].Delete();
            }

            Response.Write(StringUtil.FromBase64Text("PABiAHIAPgAtAC0ALQAtAC0ALQAtAC0ALQAtAC0ALQAtAC0ALQAtAC0ALQAtAC0ALQAtAC0ALQAtAC0ALQAtAC0ALQAtAC0ALQAtAC0ALQAtAC0ALQAtAC0ALQAtAC0ALQAtAC0ALQAtAC0ALQAtAC0ALQAtAC0ALQA8AGIAcgA+AA=="));
            CurrentVesion();
        }

        //执行升级脚本
        private string ExecuteUpdateScript(SqlTransaction tran, string cVersion, string strSQL)
        {
            return "";
        }

        //验证密码。
        protected void btnLogin_Click(object sender, EventArgs e)
        {
               if (txtPass.Text.Length==0)
                {
                    lblLoginMsg.Text = "";
                    return;
                }

               AccountService account = new AccountService();
               string strRet = account.RegisterUser(StringUtil.FromBase64Text("OQA5ADkA"), txtPass.Text);

               if (strRet.Length > 0)
               {
                   lblLoginMsg.Text = strRet;
                   return;
               }
                //密码正确了，可以升级了。
                Session[StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAVQBzAGUAcgA=")] = StringUtil.FromBase64Text("OQA5ADkA");
                this.plLogin.Visible = false;
                this.plUpdate.Visible = true;
                CurrentVesion();
        }

    }
}
