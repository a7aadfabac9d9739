using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Data;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using App.Data;
using DataAccess;
using ExamQueries;
using Models2;

namespace PrilaRo.Web.Dictionary
{
    public class State : AdminPage
    {
        protected HtmlForm form1;
        protected Literal ltrAdd;
        protected HiddenField hdfStateIDHide;
        protected Panel validatorSummary;
        protected Panel plList;
        protected TextBox edtStateCodeSearch;
        protected Button btnSearch;
        protected GridView gvStateList;
        protected CommUI.Pager Pager1;
        protected Literal operatorMsg;

        protected void Page_Load(object sender, EventArgs e)
        {

            NameValueCollection nv= Request.QueryString;
            string addValue = nv["add"];

            if (!IsPostBack)
            {
                if (addValue == TextCodec.DecodeBase64("YQBkAGQA"))
                {
                    if (!HasRight(""))
                    {
                        ShowMessage("");
                        return;
                    }
                }
                else
                {
                    BindData();
                }
                
            }
        }

        protected void submit_Click(object sender, EventArgs e)
        {
            PageSummary objState = new PageSummary();
            bool isEdit = false;
            if (!string.IsNullOrEmpty(objState.StateID))
            {
                isEdit = true;
            }

            if (!CanProceed(isEdit))
            {
                return;
            }

            string[] valuePower = GetUserRights();
            ConfigurationRecord curU = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "User"];
            StateManager bllState = new StateManager(valuePower, curU);
            string sqlPower = null;

            if (isEdit)
            {
                if (!HasRight(""))
                {
                    ShowMessage("");
                    return;
                }
            }
            else
            {
                if (!HasRight(""))
                {
                    ShowMessage("");
                    return;
                }
            }

            if (!string.IsNullOrEmpty(sqlPower) && !WebHelpers.IsInteger(sqlPower))
            {
                ShowMessage(sqlPower);
                return;
            }

            RefreshCache(TextCodec.DecodeBase64("UwB0AGEAdABlAA=="));
            BindData();
        
        }


        #region 初始化
        private void BindData()
        {
            if (!HasRight(TextCodec.DecodeBase64("MgA5ADAAMQA=")))
            {
                ShowMessage("");
                return;
            }

            ShowPanel(plList);
            ClientScript.RegisterClientScriptBlock(this.GetType(), TextCodec.DecodeBase64("awA="), BuildScript(TextCodec.DecodeBase64("YQBsAGUAcgB0AA==")));

            string[] valuePower = GetUserRights();
            ConfigurationRecord curU = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "User"];
            StateManager bllState = new StateManager(valuePower, curU);
            PageSummary objQuery = GetQuery();
            Pager1.RecordCount = int.Parse(bllState.GetCount(objQuery)); 

            DataSet objDs = null;
            try
            {
                objDs = bllState.GetList(objQuery, Pager1.CurrentPageIndex, Pager1.PageSize);
            }
            catch (Exception ex)
            {
                ShowMessage("" + ex.Message);
                return;
            }

            gvStateList.DataSource = objDs.Tables[0];
            gvStateList.DataBind();
        
        }


        #endregion

        #region 初始化打开增加页
        private void btAdd(string StateID)
        {
            ClientScript.RegisterClientScriptBlock(this.GetType(), TextCodec.DecodeBase64("awA="), BuildScript(""));
            ConfigurationRecord objCurU = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "User"];
            StateManager bllState = new StateManager();
            if (!string.IsNullOrEmpty(StateID))
            {
                PageSummary objState = bllState.SelectObj(StateID);
                return;
            }
            hdfStateIDHide.Value = "";
        }
        #endregion


        protected void gvStateList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            GridViewListAdjust(ref e);
        
        }


        protected void btnExecute_Click(object sender, EventArgs e)
        {
            
        }
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            Pager1.CurrentPageIndex = 1;
            BindData();
        
        }


        #region gvStateList的所有事件，包括增删改
        protected void Modify_Command(object sender, CommandEventArgs e)
        {
            plList.Visible = false;

            if (HasRight("MODIFY"))
            {
                return;
            }
            ShowMessage("");
        }

        protected void Del_Command(object sender, CommandEventArgs e)
        {

        }
        #endregion


        //移动
        protected void ibUp_Command(object sender, CommandEventArgs e)
        {
            if (!HasRight(TextCodec.DecodeBase64("MgA5ADAANQA=")))
            {
                ShowMessage("");
                return;
            }
            string[] curN = GetUserRights();
            ConfigurationRecord curU = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "User"];
            StateManager bllState = new StateManager(curN, curU);
            bllState.MoveToSort(e.CommandArgument.ToString(), -1, GetQuery());
            RefreshCache(TextCodec.DecodeBase64("UwB0AGEAdABlAA=="));
            BindData();
        
        }

        protected void ibDown_Command(object sender, CommandEventArgs e)
        {
            string pos = TextCodec.DecodeBase64("MgA5ADAANQA=");
            if (!HasRight(pos))
            {
                ShowMessage("");
                return;
            }
            string[] curN = GetUserRights();
            StateManager
             bllState = new StateManager(curN, (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "User"]);
            bllState.MoveToSort(e.CommandArgument.ToString(), 1, GetQuery());
            RefreshCache(TextCodec.DecodeBase64("UwB0AGEAdABlAA=="));
            BindData();
        
        }


        protected void Pager1_PageChanged(object sender, CommUI.PageChangedEventArgs e)
        {
            Pager1.CurrentPageIndex = e.NewPageIndex;
            BindData();
        }


        private void ShowPanel(Panel panel)
        {
            plList.Visible = false;
            panel.Visible = true;
        }


        private PageSummary GetQuery()
        {
            PageSummary objState = new PageSummary();
            objState.StateCode = edtStateCodeSearch.Text;
            return objState;
        }

        public bool CanProceed(bool btnVal)
        {
            return true;
        }

    }
}
