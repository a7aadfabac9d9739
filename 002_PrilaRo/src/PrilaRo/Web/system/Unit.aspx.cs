using System;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Data.OleDb;
using PrilaRo.Comm;
using DataAccess;
using Models2;
using ExamQueries;
using App.Data;
namespace PrilaRo.Web.system
{
    public partial class Unit : PageBase
    {
        #region 事件

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (HasPermission(TextCodec.DecodeBase64("MgAwADAAMgA=")))
                ltrAdd.Text = SQLValue.Value_AddCannotReturn;

            string op = Request.QueryString[LoginInfo.QueryString];

            if (!IsPostBack)
            {
                WriteLog(-9020, TextCodec.DecodeBase64("VVNNT6F7BnQ="));
                if (op == TextCodec.DecodeBase64("YQBkAGQA"))
                {
                    if (HasPermission(TextCodec.DecodeBase64("MgAwADAAMgA=")))
                        LoadEdit("");
                    else
                        ShowMessage(SQLValue.NoFunction);
                }
                else
                    BindList();
            }
        }

        /// <summary>
        /// 跳转页码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Pager1_PageChanged(object sender, CommUI.PageChangedEventArgs e)
        {
            Pager1.CurrentPageIndex = e.NewPageIndex; //设置当前页的页码值.
            BindList();
        }
        #endregion

        #region 按钮事件
        /// <summary>
        /// 查询功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            Pager1.CurrentPageIndex = 1;
            BindList();
        }

        /// <summary>
        /// Excel导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnExport_Click(object sender, EventArgs e)
        {
            ConfigurationRecord info;
            if (!HasPermission(TextCodec.DecodeBase64("MgAwADIAMAA=")))
            {
                ShowMessage(MessageBox.Msg_Limits);
                return;
            }
            else
            {
                info = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + LoginInfo.QueryString];
            }
            LoginRecord unitService = new LoginRecord(QueryString(), info);
            FourteenSlotRecord query = BuildQuery();
            DataSet dataSet = null;
            try
            {
                dataSet = unitService.GetExportData(query);
            }
            catch (Exception ex)
            {
                ShowMessage(MessageBox.Msg_ExcelError + ex.Message);
                return;
            }
            ExcelExporter.ExportExcel2Http(Response, dataSet, "", null);
        }

        protected void submit_Click(object sender, EventArgs e)
        {
            FourteenSlotRecord model = new FourteenSlotRecord();

            FillModel(model);
            bool isEdit = false;
            if (!string.IsNullOrEmpty(model.OriginalUnitCode))
                isEdit = true;

            if (!ValidateUnitForm(isEdit))
                return;

            LoginRecord unitService = new LoginRecord(QueryString(), (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + LoginInfo.QueryString]);
            string sJudge = null;

            string prefix;
            if (model.UpUnitCode == TextCodec.DecodeBase64("MAA="))
                prefix = "";
            else
                prefix = model.UpUnitCode;
            model.UnitCode = prefix + model.UnitCode;

            if (string.IsNullOrEmpty(model.UpUnitCode))
                model.UpUnitCode = TextCodec.DecodeBase64("MAA=");

            if (!isEdit)
            {
                if (!HasPermission(TextCodec.DecodeBase64("MgAwADAAMgA=")))
                {
                    ShowMessage(SQLValue.NoFunction);
                    return;
                }
                sJudge = unitService.Insert(model);
            }
            else
            {
                if (!HasPermission(TextCodec.DecodeBase64("MgAwADAAMwA=")))
                {
                    ShowMessage(SQLValue.NoFunction);
                    return;
                }
                sJudge = unitService.Update(model);
            }

            if (!string.IsNullOrEmpty(sJudge))
            {
                ShowMessage(sJudge);
                return;
            }

            RefreshCache(TextCodec.DecodeBase64("VQBuAGkAdAA="));
            BindList();
        }

        /// <summary>
        /// 批量操作 启用 停用 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnExecute_Click(object sender, EventArgs e)
        {
            string Id = Request.Form[TextCodec.DecodeBase64("YwBoAGsAVQBuAGkAdABDAG8AZABlAA==")];
            if (string.IsNullOrEmpty(Id))
                return;

            string action = ddlBatchAction.SelectedValue;
            if (string.IsNullOrEmpty(action))
                return;

            string functionCode;
            if (action == TextCodec.DecodeBase64("MQA="))
                functionCode = TextCodec.DecodeBase64("MgAwADAANwA=");
            else if (action == TextCodec.DecodeBase64("LQAxAA=="))
                functionCode = TextCodec.DecodeBase64("MgAwADAAOAA=");
            else if (action == TextCodec.DecodeBase64("MgA="))
                functionCode = TextCodec.DecodeBase64("MgAwADEAMAA=");
            else if (action == TextCodec.DecodeBase64("LQAyAA=="))
                functionCode = TextCodec.DecodeBase64("MgAwADAAOQA=");
            else if (action == TextCodec.DecodeBase64("OQA5AA=="))
                functionCode = TextCodec.DecodeBase64("MgAwADAANAA=");
            else
                functionCode = TextCodec.DecodeBase64("MAA=");

            if (!HasPermission(functionCode))
            {
                ShowMessage(SQLValue.NoFunction);
                return;
            }

            string[] parameters = QueryString();
            ConfigurationRecord info = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + LoginInfo.QueryString];
            LoginRecord unitService = new LoginRecord(parameters, info);
            string message = unitService.BatchUpdate(Id, action);
            RefreshCache(TextCodec.DecodeBase64("VQBuAGkAdAA="));
            if (!string.IsNullOrEmpty(message))
                operatorMsg.Text = FormatMessage(message);

            BindList();
        }
        #endregion

        #region GRid
        /// <summary>
        /// 编辑 删除按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void gvUnitList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            GridViewRow gvr = e.Row;
            if (gvr.RowType == DataControlRowType.DataRow)
            {
                if (!HasPermission(TextCodec.DecodeBase64("MgAwADAAMwA=")))
                {
                    DisableButton((LinkButton)e.Row.FindControl("lbnModify"));
                }

                if (!HasPermission(TextCodec.DecodeBase64("MgAwADAANAA=")))
                {
                    Control ctl = e.Row.FindControl("lbnDel");
                    DisableButton((LinkButton)ctl);
                }
            }//if
            FormatGridRow(ref e);

        }
        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Modify_Command(object sender, CommandEventArgs e)
        {
            plEdit.Visible = true;
            plList.Visible = false;
            if (!HasPermission(TextCodec.DecodeBase64("MgAwADAAMwA=")))
            {
                ShowMessage(SQLValue.NoFunction);
                return;
            }
            string id = e.CommandArgument.ToString();
            LoadEdit(id);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Del_Command(object sender, CommandEventArgs e)
        {
            if (HasPermission(TextCodec.DecodeBase64("MgAwADAANAA=")))
            {
                LoginRecord unitService = new LoginRecord(QueryString(), ((ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + LoginInfo.QueryString]));
                string _strMessage = unitService.Delete(e.CommandArgument.ToString());
                if (string.IsNullOrEmpty(_strMessage))
                {
                    RefreshCache(TextCodec.DecodeBase64("VQBuAGkAdAA="));
                    BindList();
                }
                else
                    ShowMessage(_strMessage);
            }
            else
                ShowMessage(SQLValue.NoFunction);
        }

        /// <summary>
        /// 向上 按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ibUp_Command(object sender, CommandEventArgs e)
        {
            if (!HasPermission(TextCodec.DecodeBase64("MgAwADAANQA=")))
            {
                ShowMessage(SQLValue.NoFunction);
                return;
            }

            LoginRecord unitService = new LoginRecord(QueryString(), ((ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + LoginInfo.QueryString]));
            FourteenSlotRecord objModel = BuildQuery();

            string thisOrder = e.CommandArgument.ToString();
            string UnitCode = thisOrder.Substring(0, thisOrder.Length - 2);
            if (string.IsNullOrEmpty(UnitCode))
                UnitCode = TextCodec.DecodeBase64("MAA=");
            objModel.SortParentCode = UnitCode;

            unitService.ChangeOrder(e.CommandArgument.ToString(), -1, objModel);

            BindList();
        }

        /// <summary>
        /// 向下 按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ibDown_Command(object sender, CommandEventArgs e)
        {
            if (!HasPermission(TextCodec.DecodeBase64("MgAwADAANQA=")))
            {
                ShowMessage(SQLValue.NoFunction);
                return;
            }

            LoginRecord unitService = new LoginRecord(QueryString(), ((ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + LoginInfo.QueryString]));
            FourteenSlotRecord objModel = BuildQuery();

            string thisOrder = e.CommandArgument.ToString();
            string UnitCode = thisOrder.Substring(0, thisOrder.Length - 2);
            if (string.IsNullOrEmpty(UnitCode))
                UnitCode = TextCodec.DecodeBase64("MAA=");
            objModel.SortParentCode = UnitCode;

            unitService.ChangeOrder(e.CommandArgument.ToString(), 1, objModel);

            BindList();
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 显示面板
        /// </summary>
        /// <param name="panel"></param>
        private void ShowPanel(Panel panel)
        {
            plEdit.Visible = false;
            plList.Visible = false;
            panel.Visible = true;
        }

        /// <summary>
        /// 根据ID 获取记录
        /// </summary>
        /// <param name="Id"></param>
        private void LoadEdit(string Id)
        {
            ShowPanel(plEdit);
            ClientScript.RegisterClientScriptBlock(this.GetType(), TextCodec.DecodeBase64("awA="), BuildScript(""));

            string[] parameters = QueryString();
            ConfigurationRecord info = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + LoginInfo.QueryString];
            LoginRecord unitService = new LoginRecord(parameters, info);

            using (SqlConnection conn = SqlHelper.CreateConnection())
            {
                chkStateID.Sql = QueryCatalog.StateQuery;
                chkStateID.LoadData(conn);
                usSNS_UnitCode.Sql = QueryCatalog.UnitNameOrderQuery;
                usSNS_UnitCode.LoadData(conn);

                string listFrom;
                if (info.ScopeUnitCode.Length == 0)
                    listFrom = TextCodec.DecodeBase64("LQAxAA==");
                else
                    listFrom = (info.ScopeUnitCode.Length % 2).ToString();

                usSNS_UnitCode.Value = info.UnitCode;
                usSNS_UnitCode.ArrayLike = string.Concat(TextCodec.DecodeBase64("MQAsAA=="), listFrom, TextCodec.DecodeBase64("LAAnAA=="), info.ScopeUnitCode, TextCodec.DecodeBase64("JwA="));
                usSNS_UnitCode.ListFrom = int.Parse(listFrom);
            }

            if (!string.IsNullOrEmpty(Id))
            {
                FourteenSlotRecord model = unitService.GetById(Id);

                ShowModel(model);

                usSNS_UnitCode.ArrayNotLike = TextCodec.DecodeBase64("MQAsAC0AMQAsAA==") + model.UnitCode;
                return;
            }

            hdfUnitCodeHide.Value = "";
            string parentCode = Request.QueryString["pid"];
            if (!string.IsNullOrEmpty(parentCode))
                usSNS_UnitCode.Value = parentCode;
            else
                usSNS_UnitCode.Value = info.UnitCode;
            edtUnitCode.Text = "";
        }

        private void ShowModel(FourteenSlotRecord model)
        {
            edtUnitCode.Text = model.LocalUnitCode;
            edtUnitName.Text = model.UnitName;
            edtLinkMan.Text = model.LinkMan;
            edtAddr.Text = model.Addr;
            edtTel.Text = model.Tel;
            edtSortNum.Text = model.SortNum;
            hdfUnitID.Value = model.UnitID;
            hdfUnitCodeHide.Value = model.UnitCode;
            chkStateID.Value = model.StateID;
            usSNS_UnitCode.Value = model.UpUnitCode;
        }

        /// <summary>
        /// 获取记录集
        /// </summary>
        private void BindList()
        {
            if (!HasPermission(TextCodec.DecodeBase64("MgAwADAAMQA=")))
            {
                ShowMessage(SQLValue.NoFunction);
                return;
            }
            btnExport.Visible = HasPermission(TextCodec.DecodeBase64("MgAwADIAMAA="));
            ShowPanel(plList);
            ClientScript.RegisterClientScriptBlock(this.GetType(), TextCodec.DecodeBase64("awA="), BuildScript(TextCodec.DecodeBase64("YQBsAGUAcgB0AA==")));

            string[] parameters = QueryString();
            ConfigurationRecord info = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + LoginInfo.QueryString];
            LoginRecord unitService = new LoginRecord(parameters, info);

            using (SqlConnection conn = SqlHelper.CreateConnection())
            {
                chkStateIDSearch.Sql = QueryCatalog.StateQuery;
                chkStateIDSearch.LoadData(conn);
                usSNS_UnitCodeSearch.Sql = QueryCatalog.UnitNameOrderQuery;
                usSNS_UnitCodeSearch.LoadData(conn);
            }

            string listFrom;
            if (info.ScopeUnitCode.Length == 0)
                listFrom = TextCodec.DecodeBase64("LQAxAA==");
            else
                listFrom = (info.ScopeUnitCode.Length % 2).ToString();

            if (!IsPostBack)
                usSNS_UnitCodeSearch.Value = info.UnitCode;
            usSNS_UnitCodeSearch.ArrayLike = string.Concat(TextCodec.DecodeBase64("MQAsAA=="), listFrom, TextCodec.DecodeBase64("LAAnAA=="), info.ScopeUnitCode, TextCodec.DecodeBase64("JwA="));
            usSNS_UnitCodeSearch.ListFrom = int.Parse(listFrom);

            FourteenSlotRecord query = BuildQuery();
            Pager1.RecordCount = int.Parse(unitService.GetCount(query));
            DataSet dataSet = null;
            try
            {
                dataSet = unitService.GetPage(query, Pager1.CurrentPageIndex, Pager1.PageSize);
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message);
                return;
            }


            gvUnitList.DataSource = dataSet.Tables[0];
            gvUnitList.DataBind();
        }

        /// <summary>
        /// 读取表单信息
        /// </summary>
        /// <param name="model"></param>
        private void FillModel(FourteenSlotRecord model)
        {
            model.UnitName = edtUnitName.Text;
            model.LinkMan = edtLinkMan.Text;
            model.Addr = edtAddr.Text;
            model.Tel = edtTel.Text;
            model.SortNum = edtSortNum.Text;
            model.UnitID = hdfUnitID.Value;
            model.UnitCode = edtUnitCode.Text;
            model.OriginalUnitCode = hdfUnitCodeHide.Value;
            model.StateID = chkStateID.Value;
            model.UpUnitCode = usSNS_UnitCode.Value;
        }


        /// <summary>
        /// 通过Grid 传递查询参数
        /// </summary>
        /// <returns></returns>
        private FourteenSlotRecord BuildQuery()
        {
            FourteenSlotRecord query = new FourteenSlotRecord();
            query.UnitCode = edtUnitCodeSearch.Text;
            query.StateID = chkStateIDSearch.Value;
            query.UpUnitCode = usSNS_UnitCodeSearch.Value;
            query.UnitName = edtUnitNameSearch.Text;
            return query;
        }

        /// <summary>
        /// 验证
        /// </summary>
        /// <returns></returns>
        public bool ValidateUnitForm(bool isEdit)
        {
            if (!string.IsNullOrEmpty(hdfUnitID.Value))
            {
                if (!WebHelpers.IsInteger(hdfUnitID.Value))
                {
                    ShowMessage(SQLValue.NoData);
                    hdfUnitID.Focus();
                    return false;
                }
            }
            if (isEdit)
            {
                if (string.IsNullOrEmpty(edtUnitCode.Text))
                {
                    ShowMessage(SQLValue.FillError);
                    edtUnitCode.Focus();
                    return false;
                }
            }
            if (edtUnitCode.Text.Trim().Length != 2)
            {
                ShowMessage(SQLValue.Value_LengthError1);
                edtUnitCode.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(chkStateID.Value))
            {
                ShowMessage(TextCodec.DecodeBase64("94sJkOli6JDolbZyAWA="));
                chkStateID.Focus();
                return false;
            }
            if (!string.IsNullOrEmpty(chkStateID.Value) && !WebHelpers.IsInteger(chkStateID.Value))
            {
                ShowMessage(TextCodec.DecodeBase64("94sJkOli6JDolbZyAWA="));
                chkStateID.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(edtUnitName.Text))
            {
                ShowMessage(SQLValue.FillError);
                edtUnitName.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(edtSortNum.Text) && isEdit)
            {
                ShowMessage(SQLValue.FillError);
                edtSortNum.Focus();
                return false;
            }
            if (!string.IsNullOrEmpty(edtSortNum.Text))
            {
                if (!WebHelpers.IsInteger(edtSortNum.Text))
                {
                    ShowMessage(SQLValue.DataFormError);
                    edtSortNum.Focus();
                    return false;
                }
            }
            if (WebHelpers.IsNumericAtMost(usSNS_UnitCode.Value, 0))
            {
                if (!WebHelpers.IsInteger(edtUnitCode.Text) || int.Parse(edtUnitCode.Text) < 10 || int.Parse(edtUnitCode.Text) > 99)
                {
                    ShowMessage(SQLValue.Value_LengthError1);
                    return false;
                }
            }

            return true;
        }
        #endregion
    }
}
