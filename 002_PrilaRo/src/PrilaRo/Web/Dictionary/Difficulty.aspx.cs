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


namespace PrilaRo.Web.Dictionary
{
    public class Difficulty : ExamQueries.PageBase
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.Literal ltrAdd;
        protected System.Web.UI.WebControls.HiddenField hdfDifficultyIDHide;
        protected System.Web.UI.WebControls.Panel validatorSummary;
        protected System.Web.UI.WebControls.Panel plEdit;
        protected System.Web.UI.WebControls.TextBox edtDifficultyID;
        protected System.Web.UI.WebControls.TextBox edtDifficultyName;
        protected System.Web.UI.WebControls.Button btnSubmit;
        protected System.Web.UI.WebControls.Panel plList;
        protected System.Web.UI.WebControls.GridView gvDifficultyList;
        protected CommUI.Pager Pager1;
        protected System.Web.UI.WebControls.Literal operatorMsg;

        private Models2.ConfigurationRecord base_UserInfo
        {
            get
            {
                return (Models2.ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "UserInfo"];
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            ltrAdd.Text = @"";
            string type = Request.QueryString["type"];

            if (IsPostBack)
            {
                return;
            }

            RecordAccess(-9039, "Where spdnn.AAA0400='0'");

            if (type == TextCodec.DecodeBase64("YQBkAGQA"))
            {
                if (!HasPermission("AAA0100"))
                {
                    JAlert("你没有增加难度的权利");
                    return;
                }
                ShowDifficulty("");
            }
            else
            {
                ShowDifficultyList();
            }
        }

        #region 界面取值、赋值

        private void GetPart(Models2.Banner partinfo)
        {
            partinfo.DifficultyID = edtDifficultyID.Text;
            partinfo.DifficultyIDHide = hdfDifficultyIDHide.Value;
            partinfo.DifficultyName = edtDifficultyName.Text;
        }

        private void ShowPart(Models2.Banner partinfo)
        {
            edtDifficultyID.Text = partinfo.DifficultyID;
            hdfDifficultyIDHide.Value = partinfo.DifficultyID;
            edtDifficultyName.Text = partinfo.DifficultyName;
        }
        #endregion

        #region 不需要修改的函数

        #region 增加、修改难度
        protected void submit_Click(object sender, EventArgs e)
        {
            Models2.Banner difficultyinfo = new Models2.Banner();
            GetPart(difficultyinfo);

            bool isEdit = !string.IsNullOrEmpty(difficultyinfo.DifficultyIDHide);

            if (!ValidateInput(!isEdit))
            {
                return;
            }
            DataAccess.DifficultyService spdnn = new DataAccess.DifficultyService(GetProcNamePath(), base_UserInfo);

            string errinfo = null;
            if (isEdit)
            {
                if (!HasPermission("AAA0200"))
                {
                    JAlert("你没有修改难度的权利");
                    return;
                }
                errinfo = spdnn.Update(difficultyinfo);
            }
            else
            {
                if (!HasPermission("AAA0100"))
                {
                    JAlert("你没有增加难度的权利");
                    return;
                }
                errinfo = spdnn.Add(difficultyinfo);
            }

            if (string.IsNullOrEmpty(errinfo) || App.Data.WebHelpers.IsInteger(errinfo))
            {
                ShowMessage("操作成功");
                ShowDifficultyList();
            }
            else
            {
                JAlert(errinfo);
            }
        }
        #endregion
        #region 难度列表
        /// <summary>
        /// 查询难度列表
        /// </summary>
        private void ShowDifficultyList()
        {
            if (!HasPermission(TextCodec.DecodeBase64("MwA5AA==")))
            {
                JAlert("你没有查看难度的权利");
                return;
            }

            InitPanel(plList);

            ClientScript.RegisterClientScriptBlock(this.GetType(), TextCodec.DecodeBase64("awA="), BuildScript(TextCodec.DecodeBase64("YQBsAGUAcgB0AA==")));

            DataAccess.DifficultyService spdnn = new DataAccess.DifficultyService(GetProcNamePath(), base_UserInfo);
            Models2.Banner vddicts = SearchSSItem();

            Pager1.RecordCount = int.Parse(spdnn.GetCount(vddicts));

            DataSet ds = null;
            try
            {
                ds = spdnn.GetList(vddicts, Pager1.CurrentPageIndex, Pager1.PageSize);
            }
            catch (Exception ex)
            {
                JAlert("加载记录失败：" + ex.Message);
                return;
            }

            gvDifficultyList.DataSource = ds.Tables[0];

            gvDifficultyList.DataBind();
        }
        /// <summary>
        /// 根据难度的序号取得难度的数据
        /// </summary>
        /// <param name="partid">难度的序号</param>
        private void ShowDifficulty(string partid)
        {
            InitPanel(plEdit);
            ClientScript.RegisterClientScriptBlock(this.GetType(), TextCodec.DecodeBase64("awA="), BuildScript(""));

            DataAccess.DifficultyService spdnn = new DataAccess.DifficultyService();

            if (string.IsNullOrEmpty(partid))
            {
                hdfDifficultyIDHide.Value = "";
                edtDifficultyID.Text = spdnn.GetNextID();
                return;
            }
            else
            {
                Models2.Banner part = spdnn.GetById(partid);

                ShowPart(part);
            }
        }

        /// <summary>
        /// 根据权限设置表格中修改、删除按钮的样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void gvDifficultyList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                if (!HasPermission("AAA0200"))
                {
                    DisableLink((LinkButton)e.Row.FindControl("lb_Modify"));
                }
                if (!HasPermission(TextCodec.DecodeBase64("MwA5ADAANAA=")))
                {
                    DisableLink((LinkButton)e.Row.FindControl("lb_delete"));
                }
            }
            SetRowStyle(ref e);
        }
        #endregion
        #region 执行公式
        protected void btnExecute_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #endregion

        #region 循环修改的函数

        /// <summary>
        /// 按条件查询难度列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            Pager1.CurrentPageIndex = 1;
            ShowDifficultyList();
        }

        #region 修改难度
        protected void Modify_Command(object sender, CommandEventArgs e)
        {
            this.plEdit.Visible = true;
            plList.Visible = false;

            if (!HasPermission("AAA0200"))
            {
                JAlert("你没有修改难度的权利");
                return;
            }
            ShowDifficulty(e.CommandArgument.ToString());
        }
        #endregion

        #region 删除难度

        protected void Del_Command(object sender, CommandEventArgs e)
        {
            if (!HasPermission(TextCodec.DecodeBase64("MwA5ADAANAA=")))
            {
                JAlert("你没有删除难度的权利");
                return;
            }

            DataAccess.DifficultyService spdnn = new DataAccess.DifficultyService(GetProcNamePath(), base_UserInfo);

            string errinfo = spdnn.Delete(e.CommandArgument.ToString());

            if (!string.IsNullOrEmpty(errinfo))
            {
                JAlert(errinfo);
                return;
            }
            ShowMessage("");
            ShowDifficultyList();
        }
        #endregion
        #region 上移下移
        /// <summary>
        /// 移动难度次序到上一位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ibUp_Command(object sender, CommandEventArgs e)
        {
            if (!HasPermission(TextCodec.DecodeBase64("MwA5ADAANQA=")))
            {
                JAlert("你没有修改难度上移下移的权利");
                return;
            }

            DataAccess.DifficultyService spdnn = new DataAccess.DifficultyService(GetProcNamePath(), base_UserInfo);

            Models2.Banner vddicts = this.SearchSSItem();

            spdnn.Move(e.CommandArgument.ToString(), -1, vddicts);

            ShowMessage("移动成功");
            ShowDifficultyList();
        }
        /// <summary>
        ///移动难度到下一位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ibDown_Command(object sender, CommandEventArgs e)
        {
            if (!HasPermission(TextCodec.DecodeBase64("MwA5ADAANQA=")))
            {
                JAlert("你没有修改难度上移下移的权利");
                return;
            }

            DataAccess.DifficultyService spdnn = new DataAccess.DifficultyService(GetProcNamePath(), base_UserInfo);
            Models2.Banner vddicts = this.SearchSSItem();

            spdnn.Move(e.CommandArgument.ToString(), 1, vddicts);

            ShowMessage("移动成功");
            ShowDifficultyList();
        }
        #endregion
        #region 分页
        protected void Pager1_PageChanged(object sender, CommUI.PageChangedEventArgs e)
        {
            Pager1.CurrentPageIndex = e.NewPageIndex;
            ShowDifficultyList();
        }
        #endregion
        #region 辅助函数

        #region 菜单处理
        /// <summary>
        /// 初始化显示菜单
        /// </summary>
        /// <param name="panel">要显示的菜单panel对象</param>
        private void InitPanel(Panel panel)
        {
            this.plEdit.Visible = false;
            this.plList.Visible = false;
            panel.Visible = true;
        }
        #endregion
        /// <summary>
        /// 返回一个查询条件对象
        /// </summary>
        /// <returns></returns>
        private Models2.Banner SearchSSItem()
        {
            Models2.Banner vddicts = new Models2.Banner();

            return vddicts;
        }

        public bool ValidateInput(bool isAdd)
        {
            if (!isAdd)
            {
                return true;
            }

            if (string.IsNullOrEmpty(edtDifficultyID.Text))
            {
                JAlert("难度序号必须输入");
                this.edtDifficultyID.Focus();
                return false;
            }

            if (!App.Data.WebHelpers.IsInteger(this.edtDifficultyID.Text))
            {
                JAlert("难度序号必须为数字");
                this.edtDifficultyID.Focus();
                return false;
            }

            return true;
        }
        #endregion
        #endregion
    }
}
