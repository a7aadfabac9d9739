using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using CommUI;
using System.Data.SqlClient;
using System.Web.UI.HtmlControls;
using System.Collections.Specialized;
using System.Configuration;
using App.Data;
using Models2;
using DataAccess;
using ExamQueries;

namespace PrilaRo.Web.Study
{
    public class TypedPaper : PageBase
    {
        protected HtmlForm form1;
        protected Literal ltrAdd;
        protected HiddenField hdfTypedPaperIDHide;
        protected Panel validatorSummary;
        protected Panel plEdit;
        protected CommUI.UnionSelect usTypedBankID;
        protected HiddenField hdfTypedPaperID;
        protected TextBox edtPeriodStart;
        protected TextBox edtPeriodEnd;
        protected TextBox edtAllowExamCount;
        protected TextBox edtCostNetMoney;
        protected TextBox edtCreditGet;
        protected CommUI.TreeView UnionTypedPaperUserAdd;
        protected Button btnSubmit;
        protected Panel plTypedPaperUser;
        protected CommUI.TreeView UnionTypedPaperUser;
        protected Button btnTypedPaperUser;
        protected Panel plList;
        protected TextBox edtPeriodStartSearch;
        protected TextBox edtPeriodEndSearch;
        protected Button btnSearch;
        protected GridView gvTypedPaperList;
        protected DropDownList ddlBatchAction;
        protected Button btnExecute;
        protected CommUI.Pager Pager1;
        protected Literal operatorMsg;

        protected void Page_Load(object sender, EventArgs e)
        {
            ltrAdd.Text = "";
            NameValueCollection qs = Request.QueryString;
            string action = qs[GetText(224610)];
            if (IsPostBack) return;

            RecordAccess(-9045, GetText(222565));

            if (action == TextCodec.DecodeBase64("YQBkAGQA"))
            {
                if (!HasRight(TextCodec.DecodeBase64("NAA1ADAAMgA=")))
                {
                    ShowAlert(GetText(222665));
                    return;
                }
                ShowEdit("");
                return;
            }

            BindList();
        }
        private void FillModel(TextSet typeTypedPaperModel)
        {
            typeTypedPaperModel.TypedPaperID = hdfTypedPaperID.Value;
            typeTypedPaperModel.HiddenTypedPaperID = hdfTypedPaperIDHide.Value;
            typeTypedPaperModel.TypedBankID = usTypedBankID.Value;
            typeTypedPaperModel.PeriodStart = edtPeriodStart.Text;
            typeTypedPaperModel.PeriodEnd = edtPeriodEnd.Text;
            typeTypedPaperModel.AllowExamCount = edtAllowExamCount.Text;
            typeTypedPaperModel.CostNetMoney = edtCostNetMoney.Text;
            typeTypedPaperModel.TypedPaperUser = UnionTypedPaperUserAdd.Value;
            typeTypedPaperModel.CreditGet = edtCreditGet.Text;
        }

        private void ShowModel(TextSet typeTypedPaperModel)
        {
            hdfTypedPaperID.Value = typeTypedPaperModel.TypedPaperID;
            hdfTypedPaperIDHide.Value = typeTypedPaperModel.TypedPaperID;
            usTypedBankID.Value = typeTypedPaperModel.TypedBankID;
            edtPeriodStart.Text = typeTypedPaperModel.PeriodStart;
            edtPeriodEnd.Text = typeTypedPaperModel.PeriodEnd;
            edtAllowExamCount.Text = typeTypedPaperModel.AllowExamCount;
            edtCostNetMoney.Text = typeTypedPaperModel.CostNetMoney;
            UnionTypedPaperUserAdd.Value = typeTypedPaperModel.TypedPaperUser;
            edtCreditGet.Text = typeTypedPaperModel.CreditGet;
        }
        #region events

        protected void submit_Click(object sender, EventArgs e)
        {
            TextSet currTypedPaperModel = new TextSet();
            FillModel(currTypedPaperModel);
            bool isEdit = false;
            if (!string.IsNullOrEmpty(currTypedPaperModel.HiddenTypedPaperID))
                isEdit = true;

            if (!ValidatePaperInput(isEdit))
                return;

            string[] localRights = GetUserRights();
            TypedPaperService TypedPaperAgent = new TypedPaperService(localRights, (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + GetText(222101)]);
            string returnstr = null;

            if (isEdit)
            {
                if (!HasRight(TextCodec.DecodeBase64("NAA1ADAAMwA=")))
                {
                    ShowAlert(GetText(222665));
                    return;
                }
                returnstr = TypedPaperAgent.UpdateTypedPaper(currTypedPaperModel);
            }
            else
            {
                if (!HasRight(TextCodec.DecodeBase64("NAA1ADAAMgA=")))
                {
                    ShowAlert(GetText(222665));
                    return;
                }
                returnstr = TypedPaperAgent.InsertTypedPaper(currTypedPaperModel);
            }

            if (string.IsNullOrEmpty(returnstr) || WebHelpers.IsInteger(returnstr))
                BindList();
            else
            {
                ShowAlert(returnstr);
            }
        }

        private void BindList()
        {
            if (!HasRight(TextCodec.DecodeBase64("NAA1ADAAMQA=")))
            {
                ShowAlert(GetText(222665));
                return;
            }

            ShowPanel(plList);
            ClientScript.RegisterClientScriptBlock(GetType(), TextCodec.DecodeBase64("awA="), BuildScript(TextCodec.DecodeBase64("YQBsAGUAcgB0AA==")));

            string[] localRights = GetUserRights();
            TypedPaperService TypedPaperAgent = new TypedPaperService(localRights, (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + GetText(222101)]);
            TextSet searchModel = GetSearchModel();
            string strCount = TypedPaperAgent.GetTypedPaperCount(searchModel);
            Pager1.RecordCount = int.Parse(strCount);
            DataSet ds = null;
            try
            {
                ds = TypedPaperAgent.GetTypedPaperList(searchModel, Pager1.CurrentPageIndex, Pager1.PageSize);
            }
            catch (Exception ex)
            {
                ShowAlert(GetText(453122) + ex.Message);
                return;
            }
            gvTypedPaperList.DataSource = ds.Tables[0];
            gvTypedPaperList.DataBind();
        }

        private void ShowEdit(string edittypePaperID)
        {
            ShowPanel(plEdit);
            ClientScript.RegisterClientScriptBlock(GetType(), TextCodec.DecodeBase64("awA="), BuildScript(""));
            TypedPaperService agent = new TypedPaperService();
            using (SqlConnection conn = SqlHelper.CreateConnection())
            {
                usTypedBankID.Sql = QueryCatalog.PlaceholderQuery + GetText(453635);
                usTypedBankID.LoadData(conn);
                UnionTypedPaperUserAdd.Sql = QueryCatalog.UnitTreeQuery;
                UnionTypedPaperUserAdd.LoadData(conn);
            }
            if (string.IsNullOrEmpty(edittypePaperID))
            {
                UnionTypedPaperUserAdd.Value = TextCodec.DecodeBase64("MQA=");
                hdfTypedPaperIDHide.Value = "";
                hdfTypedPaperID.Value = "";
            }
            else
            {
                TextSet typeTypedPaperModel = agent.GetTypedPaperModel(edittypePaperID);
                ShowModel(typeTypedPaperModel);
                UnionTypedPaperUserAdd.Value = agent.GetSelectedTypedPaperUser(edittypePaperID);
            }
        }

        protected void gvTypedPaperList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                if (!HasRight(TextCodec.DecodeBase64("NAA1ADAAMwA=")))
                    HideButton((LinkButton)e.Row.FindControl(GetText(335845)));
                if (!HasRight(TextCodec.DecodeBase64("NAA1ADAANAA=")))
                    HideButton((LinkButton)e.Row.FindControl(GetText(449648)));
                if (!HasRight(TextCodec.DecodeBase64("NAA1ADcAMQA=")))
                    HideButton((LinkButton)e.Row.FindControl(TextCodec.DecodeBase64("YgB0AG4AVAB5AHAAZQBkAFAAYQBwAGUAcgBVAHMAZQByAA==")));
            }
            GridView1_RowDataBound(ref e);
        }
        protected void btnExecute_Click(object sender, EventArgs e)
        {
            string selectID = Request.Form[TextCodec.DecodeBase64("YwBoAGsAVAB5AHAAZQBkAFAAYQBwAGUAcgBJAEQA")];
            if (string.IsNullOrEmpty(selectID))
                return;

            string actionType = ddlBatchAction.SelectedValue;
            if (string.IsNullOrEmpty(actionType))
                return;

            string rightCode;
            if (actionType == TextCodec.DecodeBase64("MQA="))
                rightCode = TextCodec.DecodeBase64("NAA1ADAANwA=");
            else if (actionType == TextCodec.DecodeBase64("LQAxAA=="))
                rightCode = TextCodec.DecodeBase64("NAA1ADAAOAA=");
            else if (actionType == TextCodec.DecodeBase64("MgA="))
                rightCode = TextCodec.DecodeBase64("NAA1ADEAMAA=");
            else if (actionType == TextCodec.DecodeBase64("LQAyAA=="))
                rightCode = TextCodec.DecodeBase64("NAA1ADAAOQA=");
            else if (actionType == TextCodec.DecodeBase64("OQA5AA=="))
                rightCode = TextCodec.DecodeBase64("NAA1ADAANAA=");
            else
                rightCode = TextCodec.DecodeBase64("MAA=");

            if (!HasRight(rightCode))
            {
                ShowAlert(GetText(222665));
                return;
            }

            string[] localRights = GetUserRights();
            TypedPaperService agent = new TypedPaperService(localRights, (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + GetText(222101)]);

            string result = agent.BatchAction(selectID, actionType);
            if (!string.IsNullOrEmpty(result))
                operatorMsg.Text = ToMessage(result);

            BindList();
        }
        #endregion


        protected void btnSearch_Click(object sender, EventArgs e)
        {
            this.Pager1.CurrentPageIndex = 1;
            BindList();
        }

        protected void Modify_Command(object sender, CommandEventArgs e)
        {
            plEdit.Visible = true;
            plList.Visible = false;
            if (!HasRight(TextCodec.DecodeBase64("NAA1ADAAMwA=")))
            {
                ShowAlert(GetText(222665));
                return;
            }
            ShowEdit(e.CommandArgument.ToString());
        }
        protected void Del_Command(object sender, CommandEventArgs e)
        {
            string address = TextCodec.DecodeBase64("NAA1ADAANAA=");
            if (!HasRight(address))
            {
                ShowAlert(GetText(222665));
                return;
            }
            string[] localRights = GetUserRights();

            TypedPaperService TypedPaperAgent = new TypedPaperService(localRights, (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + GetText(222101)]);
            string returnstr = TypedPaperAgent.DeleteTypedPaper(e.CommandArgument.ToString());

            if (string.IsNullOrEmpty(returnstr))
                BindList();
            else
            {
                ShowAlert(returnstr);
            }
        }
        protected void ibUp_Command(object sender, CommandEventArgs e)
        {
            string address = TextCodec.DecodeBase64("NAA1ADAANQA=");
            if (!HasRight(address))
            {
                ShowAlert(GetText(222665));
                return;
            }

            string[] localRights = GetUserRights();

            TypedPaperService TypedPaperAgent = new TypedPaperService(localRights, (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + GetText(222101)]);
            TypedPaperAgent.Sort(e.CommandArgument.ToString(), -1, GetSearchModel());
            BindList();

        }
        protected void ibDown_Command(object sender, CommandEventArgs e)
        {
            string address = TextCodec.DecodeBase64("NAA1ADAANQA=");
            if (!HasRight(address))
            {
                ShowAlert(GetText(222665));
                return;
            }

            string[] localRights = GetUserRights();

            TypedPaperService TypedPaperAgent = new TypedPaperService(localRights, (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + GetText(222101)]);
            TypedPaperAgent.Sort(e.CommandArgument.ToString(), 1, GetSearchModel());
            BindList();

        }

        #region Pager Events
        protected void Pager1_PageChanged(object sender, CommUI.PageChangedEventArgs e)
        {
            Pager1.CurrentPageIndex = e.NewPageIndex;
            BindList();
        }
        #endregion

        protected void TypedPaperUser_Command(object sender, CommandEventArgs e)
        {
            if (!HasRight(TextCodec.DecodeBase64("NAA1ADcAMQA=")))
            {
                ShowAlert(GetText(222665));
                return;
            }
            ShowPanel(plTypedPaperUser);

            TypedPaperService agent = new TypedPaperService();

            using (SqlConnection conn = SqlHelper.CreateConnection())
            {
                UnionTypedPaperUser.Sql = QueryCatalog.UnitTreeQuery;
                UnionTypedPaperUser.Value = agent.GetSelectedTypedPaperUser(e.CommandArgument.ToString());
                UnionTypedPaperUser.LoadData(conn);
            }
            TextSet typePaperModel = agent.GetTypedPaperModel(e.CommandArgument.ToString());
            hdfTypedPaperIDHide.Value = typePaperModel.TypedPaperID;
        }

        protected void btnTypedPaperUser_Click(object sender, EventArgs e)
        {
            if (!HasRight(TextCodec.DecodeBase64("NAA1ADcAMQA=")))
            {
                ShowAlert(GetText(222665));
                return;
            }
            string[] localRights = GetUserRights();
            TypedPaperService TypedPaperAgent = new TypedPaperService(localRights, (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + GetText(222101)]);
            string returnstr = TypedPaperAgent.SaveTypedPaperUser(hdfTypedPaperIDHide.Value, UnionTypedPaperUser.Value);
            if (string.IsNullOrEmpty(returnstr))
                BindList();
            else
            {
                ShowAlert(returnstr);
            }
        }

        #region Utility Methods

        private void ShowPanel(Panel panelToShow)
        {
            this.plList.Visible = false;
            this.plEdit.Visible = false;
            this.plTypedPaperUser.Visible = false;
            panelToShow.Visible = true;
        }

        private TextSet GetSearchModel()
        {
            TextSet searchModel = new TextSet();
            searchModel.PeriodStart = edtPeriodStartSearch.Text;
            searchModel.PeriodEnd = edtPeriodEndSearch.Text;

            return searchModel;
        }

        #endregion

        #region Validations

        public bool ValidatePaperInput(bool isEdit)
        {
            if (isEdit)
            {
                if (!string.IsNullOrEmpty(hdfTypedPaperID.Value) && !WebHelpers.IsInteger(hdfTypedPaperID.Value))
                {
                    ShowAlert(GetText(222099));
                    hdfTypedPaperID.Focus();
                    return false;
                }
            }

            if (WebHelpers.IsNumericAtMost(usTypedBankID.Value, 0))
            {
                ShowAlert(GetText(223884));
                ((Control)usTypedBankID).Focus();
                return false;
            }
            if (!WebHelpers.IsInteger(usTypedBankID.Value))
            {
                ShowAlert(GetText(223884));
                ((Control)usTypedBankID).Focus();
                return false;
            }

            if (string.IsNullOrEmpty(edtPeriodEnd.Text))
            {
                ShowAlert(GetText(218926));
                edtPeriodEnd.Focus();
                return false;
            }
            if (!WebHelpers.IsValidDateFormat(edtPeriodEnd.Text, TextCodec.DecodeBase64("eQB5AHkAeQAtAE0ATQAtAGQAZAAgAEgASAA6AG0AbQA6AHMAcwA=")))
            {
                ShowAlert(GetText(218926));
                edtPeriodEnd.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(edtPeriodStart.Text))
            {
                ShowAlert(GetText(450086));
                edtPeriodStart.Focus();
                return false;
            }
            if (!WebHelpers.IsValidDateFormat(edtPeriodStart.Text, TextCodec.DecodeBase64("eQB5AHkAeQAtAE0ATQAtAGQAZAAgAEgASAA6AG0AbQA6AHMAcwA=")))
            {
                ShowAlert(GetText(223485));
                edtPeriodStart.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(edtAllowExamCount.Text))
            {
                ShowAlert(TextCodec.DecodeBase64("QVG4iwOA1Ysha3BlxV97mJOPZVE="));
                edtAllowExamCount.Focus();
                return false;
            }
            if (!WebHelpers.IsInteger(edtAllowExamCount.Text))
            {
                ShowAlert(GetText(222099));
                edtAllowExamCount.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(edtCostNetMoney.Text))
            {
                ShowAlert(GetText(222099));
                edtCostNetMoney.Focus();
                return false;
            }
            if (!WebHelpers.IsInteger(edtCostNetMoney.Text))
            {
                ShowAlert(GetText(222099));
                edtCostNetMoney.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(edtCreditGet.Text))
            {
                ShowAlert(GetText(222099));
                edtCreditGet.Focus();
                return false;
            }
            if (!WebHelpers.IsDecimal(edtCreditGet.Text))
            {
                ShowAlert(GetText(222099));
                edtCreditGet.Focus();
                return false;
            }

            return true;
        }

        #endregion
    }
}
