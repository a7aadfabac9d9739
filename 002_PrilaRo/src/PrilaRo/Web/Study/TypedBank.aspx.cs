using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DataAccess;
using Models2;
using ExamQueries;
using App.Data;
using PrilaRo.Common.XQAP;
using CommUI;

namespace PrilaRo.Web.Study
{
    public class TypedBank : PageBase
    {
        protected HtmlForm form1;
        protected Literal ltrAdd;
        protected HiddenField hdfTypedBankIDHide;
        protected Panel validatorSummary;
        protected Panel plEdit;
        protected UnionCheck chkBankTypeID;
        protected HiddenField hdfTypedBankID;
        protected TextBox edtContent;
        protected TextBox edtWordCount;
        protected TextBox edtTimeCount;
        protected Button btnSubmit;
        protected Panel plList;
        protected UnionCheck chkBankTypeIDSearch;
        protected TextBox edtContentSearch;
        protected TextBox edtWordCountSearch;
        protected TextBox edtWordCountEnd;
        protected Button btnSearch;
        protected GridView gvTypedBankList;
        protected DropDownList ddlBatchAction;
        protected Button btnExecute;
        protected CommUI.Pager Pager1;
        protected Literal operatorMsg;

        protected void Page_Load(object sender, EventArgs e)
        {
            ltrAdd.Text = "TypedBank.aspx?ActionType=Re";
            string actionType = Request.QueryString["ActionType"];
            if (IsPostBack)
                return;
            RecordAccess(-9044, "TypedBank_Del");
            if (actionType == TextCodec.DecodeBase64("YQBkAGQA"))
            {
                if (IsLimit(TextCodec.DecodeBase64("NAA0ADAAMgA=")))
                    FillForm("");
                else
                    Show("No permission for this operation.");
            }
            else
            {
                Grid_Bind();
            }
        }

        #region 私有方法
        private void ShowPanel(Panel panel)
        {
            plEdit.Visible = false;
            plList.Visible = false;
            panel.Visible = true;
        }

        private void BindData(AddressRecord2 model)
        {
            this.hdfTypedBankID.Value = model.TypedBankID;
            this.edtContent.Text = model.Content;
            this.edtWordCount.Text = model.WordCount;
            this.edtTimeCount.Text = model.TimeCount;

            this.hdfTypedBankIDHide.Value = model.TypedBankID;
            
            this.chkBankTypeID.Value = WebHelpers.BinaryFromNumericString(model.BankTypeID);

        }

        private void SetValue(AddressRecord2 model)
        {
            model.TypedBankID = this.hdfTypedBankID.Value;
            model.Content = this.edtContent.Text.Replace(TextCodec.DecodeBase64("DQA="), "").Replace(TextCodec.DecodeBase64("CgA="), "");
            model.WordCount = this.edtWordCount.Text;
            model.TimeCount = this.edtTimeCount.Text;
            
            model.TypedBankIDHide = this.hdfTypedBankIDHide.Value;
            model.BankTypeID = WebHelpers.SumCommaSeparated(this.chkBankTypeID.Value).ToString();
        }

        #endregion

        #region 事件

        protected void submit_Click(object sender, EventArgs e)
        {
            AddressRecord2 model = new AddressRecord2();
            SetValue(model);
            bool isModify = false;
            if (!string.IsNullOrEmpty(model.TypedBankIDHide))
                isModify = true;
            if (!ValidateInput(isModify))
                return;

            string[] args = GetDatabaseArgs();
            ConfigurationRecord operateObj = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "User"];
            TypedBankService bllObj = new TypedBankService(args, operateObj);
            string ErrMsg = null;

            if (isModify)
            {
                if (!IsLimit(TextCodec.DecodeBase64("NAA0ADAAMwA=")))
                {
                    Show("No permission for this operation.");
                    return;
                }
                ErrMsg = bllObj.TypedBank_Update(model);
            }
            else
            {
                if (!IsLimit(TextCodec.DecodeBase64("NAA0ADAAMgA=")))
                {
                    Show("No permission for this operation.");
                    return;
                }
                ErrMsg = bllObj.TypedBank_Insert(model);
            }
            if (!string.IsNullOrEmpty(ErrMsg) && !WebHelpers.IsInteger(ErrMsg))
            {
                Show(ErrMsg);
                return;
            }

            RefreshCache(TextCodec.DecodeBase64("VAB5AHAAZQBkAEIAYQBuAGsA"));
            Grid_Bind();
        }

        private void Grid_Bind()
        {
            if (!IsLimit(TextCodec.DecodeBase64("NAA0ADAAMQA=")))
            {
                Show("No permission for this operation.");
                return;
            }
            ShowPanel(plList);
            ClientScript.RegisterClientScriptBlock(this.GetType(), TextCodec.DecodeBase64("awA="), Show_Script(TextCodec.DecodeBase64("YQBsAGUAcgB0AA==")));
            string[] args = GetDatabaseArgs();
            ConfigurationRecord operateObj = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "User"];
            TypedBankService bllObj = new TypedBankService(args, operateObj);
            AddressRecord2 model = GetFrom();
            Pager1.RecordCount = int.Parse(bllObj.CommCalculate(model));
            DataSet ds = null;
            try
            {
                ds = bllObj.DataPageList(model, Pager1.CurrentPageIndex, Pager1.PageSize);
            }
            catch (Exception e)
            {
                Show(PrilaRo.Common.XQAP.Constant.WEB_STUDY_TYPEDBANK_GRIDERROT + e.Message);
                return;
            }
            DataTable tb = ds.Tables[0];
            gvTypedBankList.DataSource = tb;
            gvTypedBankList.DataBind();
        }

        protected void gvTypedBankList_RowDataBound(Object sender, GridViewRowEventArgs e)
        {
            if ((e.Row.RowType == DataControlRowType.DataRow))
            {
                if (!IsLimit(TextCodec.DecodeBase64("NAA0ADAAMwA=")))
                {
                    LinkButton lbtnModify = (LinkButton)(e.Row.FindControl("lbtnModify"));
                    DisableLink(lbtnModify);
                }
                if (!IsLimit(TextCodec.DecodeBase64("NAA0ADAANAA=")))
                {
                    LinkButton ibUp = (LinkButton)e.Row.FindControl("ibUp");
                    DisableLink(ibUp);
                }
            }
            ControlItemStyle(ref e);
        }

        protected void btnExecute_Click(object sender, EventArgs e)
        {

            HttpRequest request = Request;
            string cc = request.Form[TextCodec.DecodeBase64("YwBoAGsAVAB5AHAAZQBkAEIAYQBuAGsASQBEAA==")];
            if (string.IsNullOrEmpty(cc))
                return;
            string action = ddlBatchAction.SelectedValue;
            if (string.IsNullOrEmpty(action))
                return;

            string right;
            if (action == TextCodec.DecodeBase64("MQA="))
                right = TextCodec.DecodeBase64("NAA0ADAANwA=");
            else if (action == TextCodec.DecodeBase64("LQAxAA=="))
                right = TextCodec.DecodeBase64("NAA0ADAAOAA=");
            else if (action == TextCodec.DecodeBase64("MgA="))
                right = TextCodec.DecodeBase64("NAA0ADEAMAA=");
            else if (action == TextCodec.DecodeBase64("LQAyAA=="))
                right = TextCodec.DecodeBase64("NAA0ADAAOQA=");
            else if (action == TextCodec.DecodeBase64("OQA5AA=="))
                right = TextCodec.DecodeBase64("NAA0ADAANAA=");
            else
                right = TextCodec.DecodeBase64("MAA=");

            if (!IsLimit(right))
            {
                Show("No permission for this operation.");
                return;
            }

            string[] args = GetDatabaseArgs();
            ConfigurationRecord operateObj = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "User"];
            TypedBankService bllObj = new TypedBankService(args, operateObj);
            string info = bllObj.BatchAction(cc, action);
            if (!string.IsNullOrEmpty(info))
                operatorMsg.Text = MessageText(info);

            Grid_Bind();
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            this.Pager1.CurrentPageIndex = 1;
            Grid_Bind();
        }

        protected void Modify_Command(object sender, CommandEventArgs e)
        {
            plEdit.Visible = true;
            plList.Visible = false;
            if (!IsLimit(TextCodec.DecodeBase64("NAA0ADAAMwA=")))
            {
                Show("No permission for this operation.");
                return;
            }
            object id = e.CommandArgument;
            FillForm(id.ToString());
        }

        protected void Del_Command(object sender, CommandEventArgs e)
        {
            if (!IsLimit(TextCodec.DecodeBase64("NAA0ADAANAA=")))
            {
                Show("No permission for this operation.");
                return;
            }
            string[] args = GetDatabaseArgs();
            ConfigurationRecord operateObj = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "User"];
            TypedBankService bllObj = new TypedBankService(args, operateObj);
            string info = bllObj.TypedBank_Delete(e.CommandArgument.ToString());
            if (!string.IsNullOrEmpty(info))
            {
                Show(info);
                return;
            }
            Grid_Bind();
        }

        protected void ibUp_Command(object sender, CommandEventArgs e)
        {
            if (!IsLimit(TextCodec.DecodeBase64("NAA0ADAANQA=")))
            {
                Show("No permission for this operation.");
                return;
            }
            string[] args = GetDatabaseArgs();
            ConfigurationRecord operateObj = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "User"];
            TypedBankService bllObj = new TypedBankService(args, operateObj);
            AddressRecord2 model = GetFrom();
            bllObj.UpDown(e.CommandArgument.ToString(), -1, model);
            Grid_Bind();
        }

        protected void ibDown_Command(object sender, CommandEventArgs e)
        {
            if (!IsLimit(TextCodec.DecodeBase64("NAA0ADAANQA=")))
            {
                Show("No permission for this operation.");
                return;
            }
            string[] args = GetDatabaseArgs();
            ConfigurationRecord operateObj = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "User"];
            TypedBankService bllObj = new TypedBankService(args, operateObj);
            AddressRecord2 model = GetFrom();
            bllObj.UpDown(e.CommandArgument.ToString(), 1, model);
            Grid_Bind();
        }

        protected void Pager1_PageChanged(object src, CommUI.PageChangedEventArgs e)
        {
            Pager1.CurrentPageIndex = e.NewPageIndex;
            Grid_Bind();
        }

        private void FillForm(string data)
        {
            ShowPanel(plEdit);
            ClientScript.RegisterClientScriptBlock(this.GetType(), TextCodec.DecodeBase64("awA="), Show_Script(""));
            ConfigurationRecord operateObj = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "User"];
            TypedBankService bllObj = new TypedBankService();
            if (!string.IsNullOrEmpty(data))
            {
                AddressRecord2 model = bllObj.GetModel(data);
                BindData(model);
            }
            else
            {
                this.hdfTypedBankIDHide.Value = "";
                this.hdfTypedBankID.Value = "";
            }
        }



        private AddressRecord2 GetFrom()
        {
            AddressRecord2 model = new AddressRecord2();
            model.BankTypeID = chkBankTypeIDSearch.Value;
            model.Content = edtContentSearch.Text;
            model.WordCount = edtWordCountSearch.Text;
            model.WordCount2 = edtWordCountEnd.Text;
            return model;
        }

        public bool ValidateInput(bool success)
        {
            if (success)
            {
                if (!string.IsNullOrEmpty(this.hdfTypedBankID.Value) && !WebHelpers.IsInteger(this.hdfTypedBankID.Value))
                {
                    Show(Constants.WEB_SYSTEM_TYPEDBANK_EXISTS);
                    this.hdfTypedBankID.Focus();
                    return false;
                }
            }

            int bankTypeId = WebHelpers.SumCommaSeparated(this.chkBankTypeID.Value);
            string tInfo = bankTypeId.ToString();
            if (!string.IsNullOrEmpty(tInfo) && !WebHelpers.IsInteger(tInfo))
            {
                Show(Constants.WEB_STUDY_TYPEDBANK_BANKTYPE);
                this.chkBankTypeID.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(this.edtContent.Text))
            {
                Show(Constants.WEB_STUDY_TYPEDBANK_CONTENT);
                this.edtContent.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(this.edtWordCount.Text))
            {
                Show(Constants.WEB_STUDY_TYPEDBANK_WORDCOUNT);
                this.edtWordCount.Focus();
                return false;
            }
            if (!WebHelpers.IsInteger(this.edtWordCount.Text))
            {
                Show(Constants.WEB_STUDY_TYPEDBANK_WORDCOUNT);
                this.edtWordCount.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(this.edtTimeCount.Text))
            {
                Show(Constants.WEB_STUDY_TYPEDBANK_TIMECOUNT);
                this.edtTimeCount.Focus();
                return false;
            }
            if (!WebHelpers.IsInteger(this.edtTimeCount.Text))
            {
                Show(Constants.WEB_STUDY_TYPEDBANK_TIMECOUNT);
                this.edtTimeCount.Focus();
                return false;
            }
            return true;
        }

        #endregion
    }
}
