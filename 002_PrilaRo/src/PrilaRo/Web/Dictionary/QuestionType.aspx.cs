using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using App.Data2;
using App.MarkupPages;
using ExamMarking;
using Models;


namespace PrilaRo.Web.Dictionary
{
    public class QuestionType : SessionCheckPage
    {
        protected HtmlForm form1;
        protected Literal ltrAdd;
        protected HiddenField hdfQuestionTypeIDHide;
        protected Panel validatorSummary;
        protected Panel plEdit;
        protected HiddenField hdfQuestionTypeID;
        protected TextBox edtQuestionTypeMemo;
        protected Button btnSubmit;
        protected Panel plList;
        protected GridView gvQuestionTypeList;
        protected CommUI.Pager Pager1;
        protected Literal operatorMsg;

        protected void Page_Load(object sender, EventArgs e)
        {
            string XiN4C = Request.QueryString["XiN4C"];
            if (!IsPostBack)
            {
                logAdd(-9063, StringUtil.FromBase64Text("votuf5iYi1dXW3hR"));

                if (XiN4C == StringUtil.FromBase64Text("YQBkAGQA"))
                {
                    if (!CheckPermission(StringUtil.FromBase64Text("NgAzADAAMgA=")))
                    {
                        RegisterClientBack("没有操作权限！");
                        return;
                    }
                    ShowEdit("");
                }
                else
                {
                    ShowList();
                }
            }
        }

        private void FillModel(DataRequest t)
        {
            t.strQuestionTypeID = this.hdfQuestionTypeID.Value;
            t.strQuestionTypeIDHide = this.hdfQuestionTypeIDHide.Value;
            t.strQuestionTypeMemo = edtQuestionTypeMemo.Text;
        }


        private void ShowModel(DataRequest t)
        {
            this.hdfQuestionTypeIDHide.Value = t.strQuestionTypeID;
            this.hdfQuestionTypeID.Value = t.strQuestionTypeID;
            this.edtQuestionTypeMemo.Text = t.strQuestionTypeMemo;
        }



        protected void submit_Click(object sender, EventArgs e)
        {
            DataRequest oModel = new DataRequest();
            FillModel(oModel);

            bool IsModify = false;
            if (!string.IsNullOrEmpty(oModel.strQuestionTypeIDHide))
            {
                IsModify = true;
            }

            if (!ValidateInput(IsModify))
            {
                return;
            }

            string[] arrayFilterColumn = GetPageFilter();
            UserContext DSDd = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + ""];

            DatabaseGateway7 oQuestionTyManager = new DatabaseGateway7(arrayFilterColumn, DSDd);
            string strValidInformation = null;

            if (IsModify)
            {
                if (!CheckPermission(StringUtil.FromBase64Text("NgAzADAAMwA=")))
                {
                    RegisterClientBack("没有操作权限！");
                    return;
                }
                strValidInformation = oQuestionTyManager.RunInTransaction(oModel);
            }
            else
            {
                if (!CheckPermission(StringUtil.FromBase64Text("NgAzADAAMgA=")))
                {
                    RegisterClientBack("没有操作权限！");
                    return;
                }
                strValidInformation = oQuestionTyManager.InsertOrUpdateItem(oModel);
            }

            if (!string.IsNullOrEmpty(strValidInformation) && !PasswordHasher.IsValidCode(strValidInformation))
            {
                RegisterClientBack(strValidInformation);
                return;
            }

            ShowList();
        }


        private void ShowList()
        {
            if (!CheckPermission(StringUtil.FromBase64Text("NgAzAA==")))
            {
                RegisterClientBack("没有操作权限！");
                return;
            }

            PlVisible(plList);
            this.ClientScript.RegisterClientScriptBlock(this.GetType(), StringUtil.FromBase64Text("awA="), BuildScript(StringUtil.FromBase64Text("YQBsAGUAcgB0AA==")));

            string[] arrayFilterColumn = GetPageFilter();

            UserContext DSDd = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + ""];

            DatabaseGateway7 oQuestionTyManager = new DatabaseGateway7(arrayFilterColumn, DSDd);

            //在页面设置总记录数
            DataRequest oModel = GetPageFilterToModel();
            this.Pager1.RecordCount = int.Parse(oQuestionTyManager.ExecuteScalar(oModel));

            //得到DataSet结果集
            DataSet ds = null;
            try
            {
                ds = oQuestionTyManager.FetchDataSet(oModel, Pager1.CurrentPageIndex, Pager1.PageSize);
            }
            catch (Exception ex)
            {
                RegisterClientBack("查询出现错误！" + ex.Message);
                return;
            }

            gvQuestionTypeList.DataSource = ds.Tables[0];

            //数据绑定到控件上                                                                          
            this.gvQuestionTypeList.DataBind();
        }

        private void ShowEdit(string strUpdateID)
        {
            PlVisible(plEdit);
            this.ClientScript.RegisterClientScriptBlock(this.GetType(), StringUtil.FromBase64Text("awA="), BuildScript(""));

            DatabaseGateway7 oQuestionTyManager = new DatabaseGateway7();

            string strQuestionTypeID = strUpdateID;
            if (string.IsNullOrEmpty(strQuestionTypeID))
            {
                hdfQuestionTypeIDHide.Value = "";
                hdfQuestionTypeID.Value = "";
            }
            else
            {
                DataRequest oObjectModel = oQuestionTyManager.BuildRequest(strQuestionTypeID);
                ShowModel(oObjectModel);
            }
        }

        protected void gvQuestionTypeList_RowDataBound(Object sender, GridViewRowEventArgs e)
        {
            //得到Row
            GridViewRow gv = e.Row;  

            //行类型=数据行
            if (gv.RowType == DataControlRowType.DataRow)
            {
                if (!CheckPermission(StringUtil.FromBase64Text("NgAzADAAMwA=")))
                {
                    KillJavaScript((LinkButton)e.Row.FindControl("lbDel"));
                }
            }

            RowDataBoundHandle(ref e);
        }

        protected void btnExecute_Click(object sender, EventArgs e)
        {
        }

        //查询
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            Pager1.CurrentPageIndex = 1;
            ShowList();
        }

        protected void Modify_Command(Object sender, CommandEventArgs e)
        {
            plEdit.Visible = true;
            plList.Visible = false;

            if (!CheckPermission(StringUtil.FromBase64Text("NgAzADAAMwA=")))
            {
                RegisterClientBack("没有操作权限！");
                return;
            }

            string strModifyID = e.CommandArgument.ToString();

            ShowEdit(strModifyID);
        }

        protected void Del_Command(Object sender, CommandEventArgs e)
        {
        }

        //单击上移
        protected void ibUp_Command(object sender, CommandEventArgs e)
        {
            if (!CheckPermission(StringUtil.FromBase64Text("NgAzADAANQA=")))
            {
                RegisterClientBack("没有操作权限！");
                return;
            }
            string[] arrayFilterColumn = GetPageFilter();
            UserContext DSDd = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + ""];

            DatabaseGateway7 oQuestionTyManager = new DatabaseGateway7(arrayFilterColumn, DSDd);

            //itemOrder为-1
            DataRequest Model = GetPageFilterToModel();

            oQuestionTyManager.ChangeSortOrder(e.CommandArgument.ToString(), -1, Model);


            this.ShowList();
        }

        //下移
        protected void ibDown_Command(object sender, CommandEventArgs e)
        {
            if (!CheckPermission(StringUtil.FromBase64Text("NgAzADAANQA=")))
            {
                RegisterClientBack("没有操作权限！");
                return;
            }

            string[] arrayFilterColumn = GetPageFilter();
            UserContext DSDd = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + ""];

            DatabaseGateway7 oQuestionTyManager = new DatabaseGateway7(arrayFilterColumn, DSDd);

            //ItemOrder为1
            oQuestionTyManager.ChangeSortOrder(e.CommandArgument.ToString(), 1, GetPageFilterToModel());

            this.ShowList();

        }


        protected void Pager1_PageChanged(object sender, CommUI.PageChangedEventArgs e)
        {
            Pager1.CurrentPageIndex = e.NewPageIndex;
            this.ShowList();
        }

        private void PlVisible(Panel p)
        {
            this.plEdit.Visible = false;
            this.plList.Visible = false;
            p.Visible = true;
        }

        private DataRequest GetPageFilterToModel()
        {
            DataRequest oQuestionTyModel = new DataRequest();

            return oQuestionTyModel;
        }

        /// <summary>
        /// 检查
        /// </summary>
        /// <param name="autoBack">是否检查编号</param>
        /// <returns>成功返回true，反则返回false</returns>
        public bool ValidateInput(bool autoBack)
        {
            if (autoBack)
            {
                if (string.IsNullOrEmpty(hdfQuestionTypeID.Value))
                {
                    RegisterClientBack("请录入编号！");
                    return false;
                }

                if (!PasswordHasher.IsValidCode(hdfQuestionTypeID.Value))
                {
                    RegisterClientBack("编号不合法！");
                    return false;
                }
            }
            return true;
        }
    }
}
