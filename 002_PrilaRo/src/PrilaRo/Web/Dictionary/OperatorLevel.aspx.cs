using System;
using System.Configuration;
using System.Data;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using App.Data;
using CommUI;
using DataAccess;
using ExamQueries;
using Models2;

namespace PrilaRo.Web.Dictionary
{
    public class OperatorLevel : PageBase
    {
        protected HtmlForm form1;
        protected Literal ltrAdd;
        protected HiddenField hdfOperatorLevelIDHide;
        protected Panel validatorSummary;
        protected Panel plEdit;
        protected TextBox edtOperatorLevelID;
        protected TextBox edtOperatorLevelName;
        protected TextBox edtOperatorLevelCode;
        protected TextBox edtSortNum;
        protected Button submit;
        protected Panel plList;
        protected GridView gvOperatorLevelList;
        protected CommUI.Pager Pager1;
        protected Literal operatorMsg;

        /// <summary>
        /// 页面加载
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            ltrAdd.Text = "AddNew";
            string action = Request.QueryString["ad"];

            // 只有首次加载才需要做初始化
            if (IsPostBack)
            { return; }

            RecordAccess(-9022, TextCodec.DecodeBase64("chHrkqXmntpul0c="));
            if (action == TextCodec.DecodeBase64("YQBkAGQA"))
            {
                if (HasRight(TextCodec.DecodeBase64("MgAyADAAMgA=")) == false)
                {
                    ShowMessage(TextCodec.DecodeBase64("p7zskOznk4ogHw==")); return;
                }
                this.BindEdit("");
            }
            else
            {
                this.BindData();
            }
        }

        /// <summary>
        /// convert data to entity
        /// </summary>
        private void dataToEntity(TextQuintet m)
        {
            m.OperatorLevelID = edtOperatorLevelID.Text;
            m.OperatorLevelName = edtOperatorLevelName.Text;
            m.OperatorLevelCode = edtOperatorLevelCode.Text;
            m.SortNum = edtSortNum.Text;
            m.ActionStatus = hdfOperatorLevelIDHide.Value;
        }

        /// <summary>
        /// 实体到数据
        /// </summary>
        private void entityToData(TextQuintet m)
        {
            edtOperatorLevelID.Text = m.OperatorLevelID;
            hdfOperatorLevelIDHide.Value = m.OperatorLevelID;
            edtOperatorLevelName.Text = m.OperatorLevelName;
            edtOperatorLevelCode.Text = m.OperatorLevelCode;
            edtSortNum.Text = m.SortNum;
        }

        /// <summary>
        /// 保存按钮点击
        /// </summary>
        protected void submit_Click(object sender, EventArgs e)
        {
            TextQuintet p = new TextQuintet();
            dataToEntity(p);

            //数据有效性
            bool bEdit = false;
            if (String.IsNullOrEmpty(p.ActionStatus) == false)
            { bEdit = true; }
            if (ValidateInput(bEdit) == false)
            { return; }

            string[] connectionInfo = GetConnectionInfo();
            ConfigurationRecord user = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + TextCodec.DecodeBase64("7Iee8Inn")];
            DatabaseGateway bh = new DatabaseGateway(connectionInfo, user);
            string bhExceptionMessage = null;
            if (bEdit)
            {
                if (HasRight(TextCodec.DecodeBase64("MgAyADAAMwA=")) == false)
                {
                    ShowMessage("Error04");
                    return;
                }
                bhExceptionMessage = bh.Update(p);
            }
            else
            {
                if (HasRight(TextCodec.DecodeBase64("MgAyADAAMgA=")) == false)
                {
                    ShowMessage("Error04");
                    return;
                }
                bhExceptionMessage = bh.Insert(p);
            }

            if (string.IsNullOrEmpty(bhExceptionMessage) || WebHelpers.IsInteger(bhExceptionMessage))
            {
                RefreshCache(TextCodec.DecodeBase64("TwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbAA="));
                this.BindData();
            }
            else
            {
                ShowMessage(bhExceptionMessage);
            }
        }

        private void BindData()
        {
            if (HasRight(TextCodec.DecodeBase64("MgAyAA==")) == false)
            {
                ShowMessage("Error04");
                return;
            }

            ShowPanel(plList);
            ClientScript.RegisterClientScriptBlock(this.GetType(), TextCodec.DecodeBase64("awA="), BuildScript(TextCodec.DecodeBase64("YQBsAGUAcgB0AA==")));
            string[] connectionInfo = GetConnectionInfo();
            ConfigurationRecord user = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + TextCodec.DecodeBase64("7Iee8Inn")];
            DatabaseGateway bh = new DatabaseGateway(connectionInfo, user);
            TextQuintet where = CreateCriteria();
            string text = bh.Count(where);
            Pager1.RecordCount = int.Parse(text);

            DataSet DSreturn = null;
            try
            {
                DSreturn = bh.FetchPage(where, Pager1.CurrentPageIndex, Pager1.PageSize);
            }
            catch (Exception ex)
            { ShowMessage(TextCodec.DecodeBase64("5ry1+KSC76yg54ugH+WwrQ==") + ex.Message); return; }
            gvOperatorLevelList.DataSource = DSreturn.Tables[0];
            gvOperatorLevelList.DataBind();
        }

        private void BindEdit(string strId)
        {
            ShowPanel(plEdit);
            ClientScript.RegisterClientScriptBlock(this.GetType(), TextCodec.DecodeBase64("awA="), BuildScript(""));
            DatabaseGateway bh = new DatabaseGateway();
            if (string.IsNullOrEmpty(strId))
            {
                hdfOperatorLevelIDHide.Value = "";
                edtOperatorLevelID.Text = bh.GetNewId();
                return;
            }
            TextQuintet m = bh.Load(strId);
            this.entityToData(m);
        }

        protected void gvOperatorLevelList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                if (HasRight(TextCodec.DecodeBase64("MgAyADAAMwA=")) == false)
                {
                    LinkButton linkButton = (LinkButton)e.Row.FindControl(TextCodec.DecodeBase64("toDZjfem"));
                    HideButton(linkButton);
                }

                if (HasRight(TextCodec.DecodeBase64("MgAyADAANAA=")) == false)
                {
                    LinkButton linkButton = (LinkButton)e.Row.FindControl(TextCodec.DecodeBase64("roGfjPKO"));
                    HideButton(linkButton);
                }
            }

            FormatGridRow(ref e);
        }

        protected void btnExecute_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// btnSearch_Click
        /// </summary>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            Pager1.CurrentPageIndex = 1;

            this.BindData();
        }

        /// <summary>
        /// Modify一行点击
        /// </summary>
        protected void Modify_Command(object sender, CommandEventArgs e)
        {
            this.plEdit.Visible = true;
            this.plList.Visible = false;
            if (HasRight(TextCodec.DecodeBase64("MgAyADAAMwA=")) == false)
            {
                ShowMessage("Error04");
                return;
            }

            this.BindEdit(e.CommandArgument.ToString());
        }

        /// <summary>
        /// Del一行点击
        /// </summary>
        protected void Del_Command(object sender, CommandEventArgs e)
        {
            if (HasRight(TextCodec.DecodeBase64("MgAyADAANAA=")))
            {
                string[] connectionInfo = GetConnectionInfo();
                ConfigurationRecord user = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + TextCodec.DecodeBase64("7Iee8Inn")];
                DatabaseGateway bh = new DatabaseGateway(connectionInfo, user);

                string oString = bh.Delete(e.CommandArgument.ToString());
                if (string.IsNullOrEmpty(oString) == false)
                {
                    ShowMessage(oString); return;
                }
            }
            else
            {
                ShowMessage("Error04");
                return;
            }

            RefreshCache(TextCodec.DecodeBase64("TwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbAA="));
            this.BindData();
        }

        protected void ibUp_Command(object sender, CommandEventArgs e)
        {
            if (HasRight(TextCodec.DecodeBase64("MgAyADAANQA=")) == false)
            {
                ShowMessage("Error04");
                return;
            }
            string[] connectionInfo = GetConnectionInfo();
            ConfigurationRecord user = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + TextCodec.DecodeBase64("7Iee8Inn")];
            DatabaseGateway bh = new DatabaseGateway(connectionInfo, user);
            TextQuintet op = CreateCriteria();
            bh.ChangeSortOrder(e.CommandArgument.ToString(), -1, op);

            RefreshCache(TextCodec.DecodeBase64("TwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbAA="));
            this.BindData();
        }

        protected void ibDown_Command(object sender, CommandEventArgs e)
        {
            if (HasRight(TextCodec.DecodeBase64("MgAyADAANQA=")) == false)
            {
                ShowMessage("Error04");
                return;
            }

            string[] connectionInfo = GetConnectionInfo();
            ConfigurationRecord user = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + TextCodec.DecodeBase64("7Iee8Inn")];
            DatabaseGateway bh = new DatabaseGateway(connectionInfo, user);
            TextQuintet op = CreateCriteria();
            bh.ChangeSortOrder(e.CommandArgument.ToString(), 1, op);

            RefreshCache(TextCodec.DecodeBase64("TwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbAA="));
            this.BindData();
        }

        protected void Pager1_PageChanged(object sender, CommUI.PageChangedEventArgs e)
        {
            Pager1.CurrentPageIndex = e.NewPageIndex;

            this.BindData();
        }

        /// <summary>
        /// 显示面板
        /// </summary>
        private void ShowPanel(Panel panel)
        {
            plEdit.Visible = false;
            plList.Visible = false;
            panel.Visible = true;
        }

        private TextQuintet CreateCriteria()
        {
            TextQuintet t = new TextQuintet();
            return t;
        }

        /// <summary>
        /// 传递非法数据过来时的进行选项检查
        /// </summary>
        public bool ValidateInput(bool isEdit)
        {
            if (isEdit)
            {
                //ID
                if (String.IsNullOrEmpty(edtOperatorLevelID.Text))
                {
                    ShowMessage("Error21");
                    edtOperatorLevelID.Focus();
                    return false;
                }

                if (WebHelpers.IsInteger(edtOperatorLevelID.Text) == false)
                {
                    ShowMessage("Error21");
                    edtOperatorLevelID.Focus();
                    return false;
                }
            }

            //指数
            if (isEdit && String.IsNullOrEmpty(edtSortNum.Text))
            {
                ShowMessage("Error13");
                edtSortNum.Focus();
                return false;
            }

            if (String.IsNullOrEmpty(edtSortNum.Text) == false && WebHelpers.IsInteger(edtSortNum.Text) == false)
            {
                ShowMessage("Error18");
                edtSortNum.Focus();
                return false;
            }
            return true;
        }
    }
}
