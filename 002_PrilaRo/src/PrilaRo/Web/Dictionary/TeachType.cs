namespace PrilaRo.Web.Dictionary
{
    using App.Data2;
    using App.MarkupPages;
    using CommUI;
    using ExamMarking;
    using Models;
    using System;
    using System.Configuration;
    using System.Data;
    using System.Data.SqlClient;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;

    public class TeachType : SessionCheckPage
    {
        protected HtmlForm form1;
        protected Literal ltrAdd;
        protected HiddenField hdfTeachTypeIDHide;
        protected Panel validatorSummary;
        protected Panel plEdit;
        protected Label lblTeachTypeIDPre;
        protected TextBox edtTeachTypeID;
        protected TextBox edtTeachTypeName;
        protected UnionSelect usSND_TeachTypeID;
        protected TextBox edtSortNum;
        protected CommUI.TreeView UnionTeachTypeEditUserAdd;
        protected CommUI.TreeView UnionTeachTypeViewUserAdd;
        protected Button submit;
        protected Panel plTeachTypeEditUser;
        protected CommUI.TreeView UnionTeachTypeEditUser;
        protected Button btnTeachTypeEditUser;
        protected Panel plTeachTypeViewUser;
        protected CommUI.TreeView UnionTeachTypeViewUser;
        protected Button btnTeachTypeViewUser;
        protected Panel plList;
        protected UnionSelect usSND_TeachTypeIDSearch;
        protected TextBox edtTeachTypeNameSearch;
        protected Button btnSearch;
        protected GridView gvTeachTypeList;
        protected Pager Pager1;
        protected Literal operatorMsg;

        protected void Page_Load(object sender, EventArgs e)
        {
            this.ltrAdd.Text = "";
            string code = Request.QueryString["Code"];
            if (this.IsPostBack)
            {
                return;
            }
            base.RecordAccess(-9032, "");
            if (code == StringUtil.FromBase64Text("YQBkAGQA"))
            {
                if (this.HasRight(StringUtil.FromBase64Text("MwAyADAAMgA=")))
                {
                    this.InitControl("");
                }
                else
                {
                    OperResult("");
                }
            }
            else
            {
                this.BindGrid();
            }
        }

        private UserContext GetCurrentUser()
        {
            return (UserContext) this.Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")]];
        }

        private void GetAllUnionTeachTypeValue(ItemQuery model)
        {
            model.TeachTypeID = this.edtTeachTypeID.Text;
            model.TeachTypeIDHide = this.hdfTeachTypeIDHide.Value;
            model.UnionTeachTypeID = this.usSND_TeachTypeID.Value;
            model.TeachTypeName = this.edtTeachTypeName.Text;
            model.SortNum = this.edtSortNum.Text;
            model.UnionUserID = this.UnionTeachTypeEditUserAdd.Value;
            model.UnionViewUserID = this.UnionTeachTypeViewUserAdd.Value;
        }

        private void SetEditPageControlValue(ItemQuery model)
        {
            this.edtTeachTypeID.Text = model.LocalTeachTypeID;
            this.hdfTeachTypeIDHide.Value = model.TeachTypeID;
            this.usSND_TeachTypeID.Value = model.UnionTeachTypeID;
            this.edtTeachTypeName.Text = model.TeachTypeName;
            this.edtSortNum.Text = model.SortNum;
            this.UnionTeachTypeEditUserAdd.Value = model.UnionUserID;
            this.UnionTeachTypeViewUserAdd.Value = model.UnionViewUserID;
        }

        protected void submit_Click(object sender, EventArgs e)
        {
            ItemQuery model = new ItemQuery();
            this.GetAllUnionTeachTypeValue(model);
            bool isEdit = !string.IsNullOrEmpty(model.TeachTypeIDHide);
            if (!this.ValidateForm(isEdit))
            {
                return;
            }
            DataGateway11 gateway = new DataGateway11(this.GetConnectionInfo(), this.GetCurrentUser());
            string result = null;
            model.TeachTypeID = (model.UnionTeachTypeID == StringUtil.FromBase64Text("MAA=") ? "" : model.UnionTeachTypeID) + model.TeachTypeID;
            if (string.IsNullOrEmpty(model.UnionTeachTypeID))
            {
                model.UnionTeachTypeID = StringUtil.FromBase64Text("MAA=");
            }
            if (isEdit)
            {
                if (!this.HasRight(StringUtil.FromBase64Text("MwAyADAAMwA=")))
                {
                    OperResult("");
                    return;
                }
                result = gateway.UpdateRecord(model);
            }
            else
            {
                if (!this.HasRight(StringUtil.FromBase64Text("MwAyADAAMgA=")))
                {
                    OperResult("");
                    return;
                }
                result = gateway.SaveRecord(model);
            }
            if (!string.IsNullOrEmpty(result) && !PasswordHasher.IsNonNegInt(result))
            {
                OperResult(result);
                return;
            }
            this.RefreshCache(StringUtil.FromBase64Text("VABlAGEAYwBoAFQAeQBwAGUA"));
            this.BindGrid();
        }

        private void BindGrid()
        {
            if (!this.HasRight(StringUtil.FromBase64Text("MwAyADAAMQA=")))
            {
                OperResult("");
                return;
            }
            this.ShowPanel(this.plList);
            this.ClientScript.RegisterClientScriptBlock(this.GetType(), StringUtil.FromBase64Text("awA="), this.BuildScript(StringUtil.FromBase64Text("YQBsAGUAcgB0AA==")));
            DataGateway11 gateway = new DataGateway11(this.GetConnectionInfo(), this.GetCurrentUser());
            using (SqlConnection connection = SqlHelper.GetNewConnection())
            {
                this.usSND_TeachTypeIDSearch.Sql = JobQueries.TeachTypeSql;
                this.usSND_TeachTypeIDSearch.LoadData(connection);
            }
            ItemQuery query = this.GetSearchQuery();
            this.Pager1.RecordCount = int.Parse(gateway.ExecuteQuery(query));
            DataSet ds = null;
            try
            {
                ds = gateway.QueryDataSet(query, this.Pager1.CurrentPageIndex, this.Pager1.PageSize);
            }
            catch (Exception ex)
            {
                OperResult(ex.Message);
                return;
            }
            this.gvTeachTypeList.DataSource = ds.Tables[0];
            this.gvTeachTypeList.DataBind();
        }

        private void InitControl(string Code)
        {
            this.ShowPanel(this.plEdit);
            this.ClientScript.RegisterClientScriptBlock(this.GetType(), StringUtil.FromBase64Text("awA="), this.BuildScript(""));
            DataGateway11 gateway = new DataGateway11();
            using (SqlConnection connection = SqlHelper.GetNewConnection())
            {
                this.usSND_TeachTypeID.Sql = JobQueries.TeachTypeSql;
                this.usSND_TeachTypeID.LoadData(connection);
                this.UnionTeachTypeEditUserAdd.Sql = JobQueries.UserSql;
                this.UnionTeachTypeEditUserAdd.LoadData(connection);
                this.UnionTeachTypeViewUserAdd.Sql = JobQueries.UserSql;
                this.UnionTeachTypeViewUserAdd.LoadData(connection);
            }
            if (!string.IsNullOrEmpty(Code))
            {
                ItemQuery model = gateway.LoadRequest(Code);
                this.SetEditPageControlValue(model);
                this.usSND_TeachTypeID.ArrayNotLike = StringUtil.FromBase64Text("MQAsAC0AMQAsAA==") + model.TeachTypeID;
                this.UnionTeachTypeEditUserAdd.Value = gateway.ReadText(Code);
                this.UnionTeachTypeViewUserAdd.Value = gateway.ReadTextOrEmpty(Code);
            }
            else
            {
                this.UnionTeachTypeEditUserAdd.Value = StringUtil.FromBase64Text("MQA=");
                this.UnionTeachTypeViewUserAdd.Value = StringUtil.FromBase64Text("MQA=");
                this.hdfTeachTypeIDHide.Value = "";
                this.usSND_TeachTypeID.Value = Request.QueryString["parent"];
                this.edtTeachTypeID.Text = "";
            }
        }

        protected void gvTeachTypeList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                if (!this.HasRight(StringUtil.FromBase64Text("MwAyADAAMwA=")))
                {
                    this.DisableLinkButton((LinkButton) e.Row.FindControl("btnModify"));
                }
                if (!this.HasRight(StringUtil.FromBase64Text("MwAyADAANAA=")))
                {
                    this.DisableLinkButton((LinkButton) e.Row.FindControl("lkbDel"));
                }
                if (!this.HasRight(StringUtil.FromBase64Text("MwAyADcAMQA=")))
                {
                    this.DisableLinkButton((LinkButton) e.Row.FindControl(StringUtil.FromBase64Text("YgB0AG4AVABlAGEAYwBoAFQAeQBwAGUARQBkAGkAdABVAHMAZQByAA==")));
                }
                if (!this.HasRight("Dictionary/TeachTypeUser.aspx"))
                {
                    this.DisableLinkButton((LinkButton) e.Row.FindControl(StringUtil.FromBase64Text("YgB0AG4AVABlAGEAYwBoAFQAeQBwAGUAVgBpAGUAdwBVAHMAZQByAA==")));
                }
            }
            this.ApplyRowHighlight(ref e);
        }

        protected void btnExecute_Click(object sender, EventArgs e)
        {
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            this.Pager1.CurrentPageIndex = 1;
            this.BindGrid();
        }

        protected void Modify_Command(object sender, CommandEventArgs e)
        {
            this.plEdit.Visible = true;
            this.plList.Visible = false;
            if (!this.HasRight(StringUtil.FromBase64Text("MwAyADAAMwA=")))
            {
                OperResult("");
                return;
            }
            this.InitControl(e.CommandArgument.ToString());
        }

        protected void Del_Command(object sender, CommandEventArgs e)
        {
            if (!this.HasRight(StringUtil.FromBase64Text("MwAyADAANAA=")))
            {
                OperResult("");
                return;
            }
            DataGateway11 gateway = new DataGateway11(this.GetConnectionInfo(), this.GetCurrentUser());
            string result = gateway.GetTableName(e.CommandArgument.ToString());
            if (!string.IsNullOrEmpty(result))
            {
                OperResult(result);
                return;
            }
            this.RefreshCache(StringUtil.FromBase64Text("VABlAGEAYwBoAFQAeQBwAGUA"));
            this.BindGrid();
        }

        protected void ibUp_Command(object sender, CommandEventArgs e)
        {
            this.MoveTeachType(e, -1);
        }

        protected void ibDown_Command(object sender, CommandEventArgs e)
        {
            this.MoveTeachType(e, 1);
        }

        private void MoveTeachType(CommandEventArgs e, int direction)
        {
            if (!this.HasRight(StringUtil.FromBase64Text("MwAyADAANQA=")))
            {
                OperResult("");
                return;
            }
            DataGateway11 gateway = new DataGateway11(this.GetConnectionInfo(), this.GetCurrentUser());
            ItemQuery query = this.GetSearchQuery();
            string code = e.CommandArgument.ToString();
            string parentCode = code.Substring(0, code.Length - 2);
            if (string.IsNullOrEmpty(parentCode))
            {
                parentCode = StringUtil.FromBase64Text("MAA=");
            }
            query.ParentCode = parentCode;
            gateway.ChangeSortOrder(e.CommandArgument.ToString(), direction, query);
            this.RefreshCache(StringUtil.FromBase64Text("VABlAGEAYwBoAFQAeQBwAGUA"));
            this.BindGrid();
        }

        protected void Pager1_PageChanged(object sender, PageChangedEventArgs e)
        {
            this.Pager1.CurrentPageIndex = e.NewPageIndex;
            this.BindGrid();
        }

        protected void TeachTypeEditUser_Command(object sender, CommandEventArgs e)
        {
            this.ShowPanel(this.plTeachTypeEditUser);
            DataGateway11 gateway = new DataGateway11();
            using (SqlConnection connection = SqlHelper.GetNewConnection())
            {
                this.UnionTeachTypeEditUser.Sql = JobQueries.UserSql;
                this.UnionTeachTypeEditUser.Value = gateway.ReadText(e.CommandArgument.ToString());
                this.UnionTeachTypeEditUser.LoadData(connection);
            }
            ItemQuery model = gateway.LoadRequest(e.CommandArgument.ToString());
            this.hdfTeachTypeIDHide.Value = model.TeachTypeID;
        }

        protected void btnTeachTypeEditUser_Click(object sender, EventArgs e)
        {
            if (!this.HasRight(StringUtil.FromBase64Text("MwAyADcAMQA=")))
            {
                OperResult("");
                return;
            }
            DataGateway11 gateway = new DataGateway11(this.GetConnectionInfo(), this.GetCurrentUser());
            string result = gateway.FindByKey(this.hdfTeachTypeIDHide.Value, this.UnionTeachTypeEditUser.Value);
            if (!string.IsNullOrEmpty(result))
            {
                OperResult(result);
                return;
            }
            this.BindGrid();
        }

        protected void TeachTypeViewUser_Command(object sender, CommandEventArgs e)
        {
            this.ShowPanel(this.plTeachTypeViewUser);
            DataGateway11 gateway = new DataGateway11();
            using (SqlConnection connection = SqlHelper.GetNewConnection())
            {
                this.UnionTeachTypeViewUser.Sql = JobQueries.UserSql;
                this.UnionTeachTypeViewUser.Value = gateway.ReadTextOrEmpty(e.CommandArgument.ToString());
                this.UnionTeachTypeViewUser.LoadData(connection);
            }
            ItemQuery model = gateway.LoadRequest(e.CommandArgument.ToString());
            this.hdfTeachTypeIDHide.Value = model.TeachTypeID;
        }

        protected void btnTeachTypeViewUser_Click(object sender, EventArgs e)
        {
            if (!this.HasRight("Dictionary/TeachTypeUser.aspx"))
            {
                OperResult("");
                return;
            }
            DataGateway11 gateway = new DataGateway11(this.GetConnectionInfo(), this.GetCurrentUser());
            string result = gateway.FindByKeyOrDefault(this.hdfTeachTypeIDHide.Value, this.UnionTeachTypeViewUser.Value);
            if (!string.IsNullOrEmpty(result))
            {
                OperResult(result);
                return;
            }
            this.BindGrid();
        }

        private void ShowPanel(Panel panel)
        {
            this.plEdit.Visible = false;
            this.plList.Visible = false;
            this.plTeachTypeEditUser.Visible = false;
            this.plTeachTypeViewUser.Visible = false;
            panel.Visible = true;
        }

        private ItemQuery GetSearchQuery()
        {
            ItemQuery query = new ItemQuery();
            query.UnionTeachTypeID = this.usSND_TeachTypeIDSearch.Value;
            query.TeachTypeName = this.edtTeachTypeNameSearch.Text;
            return query;
        }

        public bool ValidateForm(bool bNeedCheckUseStatus)
        {
            if (bNeedCheckUseStatus)
            {
                if (string.IsNullOrEmpty(this.edtTeachTypeID.Text))
                {
                    OperResult("");
                    this.edtTeachTypeID.Focus();
                    return false;
                }
                if (!PasswordHasher.IsNonNegInt(this.edtTeachTypeID.Text))
                {
                    OperResult("输入的类型编号或上级编号非法，编号只能由数字组成");
                    this.edtTeachTypeID.Focus();
                    return false;
                }
            }
            if (this.edtTeachTypeID.Text.Trim().Length != 2 || !PasswordHasher.IsNonNegInt(this.edtTeachTypeID.Text))
            {
                OperResult("类型编号必须为两位数字");
                this.edtTeachTypeID.Focus();
                return false;
            }
            if (!PasswordHasher.IsEditStatus(this.usSND_TeachTypeID.Value, 0) && !PasswordHasher.IsNonNegInt(this.usSND_TeachTypeID.Value))
            {
                OperResult(StringUtil.FromBase64Text("94sJkOliQGJeXAZSe3w="));
                ((Control) this.usSND_TeachTypeID).Focus();
                return false;
            }
            if (string.IsNullOrEmpty(this.edtSortNum.Text) && bNeedCheckUseStatus)
            {
                OperResult("");
                this.edtSortNum.Focus();
                return false;
            }
            if (!string.IsNullOrEmpty(this.edtSortNum.Text) && !PasswordHasher.IsNonNegInt(this.edtSortNum.Text))
            {
                OperResult("排序号必须为0或正整数");
                this.edtSortNum.Focus();
                return false;
            }
            if (PasswordHasher.IsEditStatus(this.usSND_TeachTypeID.Value, 0))
            {
                int teachTypeId;
                if (!int.TryParse(this.edtTeachTypeID.Text, out teachTypeId) || teachTypeId < 10 || teachTypeId > 99)
                {
                    OperResult("类型编号必须在10到99之间");
                    return false;
                }
            }
            return true;
        }
    }
}
