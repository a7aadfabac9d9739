using System;
using System.Configuration;
using System.Data;
using System.Web.UI.WebControls;
using DataAccess;
using Models2;
using ExamQueries;

namespace PrilaRo.Web.Info
{
    public partial class BbsList : PageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            this.BindForumList();
        }

        private void BindForumList()
        {
            if(!this.HasPermission(TextCodec.DecodeBase64("NQA2ADAAMQA=")))
            {
                this.ShowMessage("没有操作的权限！");
                return;
            }

            ClientScript.RegisterClientScriptBlock(this.GetType(), TextCodec.DecodeBase64("awA="), this.BuildClientScript(TextCodec.DecodeBase64("YQBsAGUAcgB0AA==")));
            string[] scope = this.GetDataScope();
            ConfigurationRecord index = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + TextCodec.DecodeBase64("")];
            ForumService bll = new ForumService(scope, index);
            DataSet ds = null;

            try
            {
                ContactRecord query = new ContactRecord();
                ds = bll.GetForumList(query);
            }
            catch (Exception ex)
            {
                this.ShowMessage("数据加载失败：" + ex.Message);
                return;
            }

            gvBbsForumList.DataSource = ds.Tables[0];
            gvBbsForumList.DataBind();
        }

        protected void gvBbsForumList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            this.JscriptPrint(ref e);
        }
    }
}
