using System;
using System.Data;
using System.Configuration;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections.Specialized;
using System.Web;
using System.Data.SqlClient;
using CommUI;
using App.MarkupPages;
using App.Data2;
using ExamMarking;
using Models;
using String = System.String;

/// <summary>
///类名：LogUserCreditGet
///功能描述：在线服务日志页面
/// </summary> 
namespace PrilaRo.Web.Log
{
    public class UserCreditGet : SessionCheckPage
    {
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.Literal ltrAdd;
        protected System.Web.UI.WebControls.HiddenField hdfUserCreditGetIDHide;
        protected System.Web.UI.WebControls.Panel validatorSummary;
        protected System.Web.UI.WebControls.Panel plList;
        protected System.Web.UI.WebControls.TextBox edtUserIDSearch;
        protected System.Web.UI.WebControls.TextBox edtGetTimeSearch;
        protected System.Web.UI.WebControls.TextBox edtGetTimeEnd;
        protected CommUI.UnionSelect usUpdateTypeSearch;
        protected System.Web.UI.WebControls.Button btnSearch;
        protected System.Web.UI.WebControls.GridView gvUserCreditGetList;
        protected CommUI.Pager Pager1;
        protected System.Web.UI.WebControls.Literal operatorMsg;

        protected void Page_Load(object sender, EventArgs e)
        {
            NameValueCollection coll = Request.QueryString;

            if (!IsPostBack)
            {
                initSelectList();
            }
        }

        /// <summary>
        /// 空间列表查询初始化
        ///</summary>
        private void initSelectList()
        {
            if (CheckModuleRight(StringUtil.FromBase64Text("MQAxADgA")))
            {
                showItem(plList);
                ClientScript.RegisterClientScriptBlock(this.GetType(), StringUtil.FromBase64Text("awA="), GetClientScript(StringUtil.FromBase64Text("YQBsAGUAcgB0AA==")));
                string[] rights = GetRightList();
                UserContext AdminInfo = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "PrilaRoUserSession"];
                UserDataService jm = new UserDataService(rights, AdminInfo);
                using (SqlConnection conn = SqlHelper.GetConnection())
                {
                    usUpdateTypeSearch.Sql = "select CreditTypeID as OptionText,CreditTypeID as OptionValue from Log_UserCreditGetType";
                    usUpdateTypeSearch.LoadData(conn);

                }
                
                CreditCriteria conds = GetWhereCondition();
                int count = int.Parse(jm.Count(conds));
                Pager1.RecordCount = count;
                DataSet ds = null;
                try
                {
                    ds= jm.QueryDataSet(conds, Pager1.CurrentPageIndex, Pager1.PageSize);
                }
                catch (Exception ex)
                { 
                    ShowMessage("出错了：" + ex.Message);
                    return;
                }
                gvUserCreditGetList.DataSource = ds.Tables[0];

                gvUserCreditGetList.DataBind();
            }
            else
            {
                ShowMessage(NoAccessRight);
            }

        }


        /// <summary>
        /// 分页明细
        /// </summary>
       
        protected void Pager1_PageChanged(object sender, CommUI.PageChangedEventArgs e)
        {
            Pager1.CurrentPageIndex = e.NewPageIndex;
            initSelectList();
        }



        /// <summary>
        /// 搜索值初始化
        /// </summary>
        protected void gvUserCreditGetList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            FormatGridRow(ref e);
        }


        /// <summary>
        /// 对查询视图进行查询
        /// </summary>
       
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            Pager1.CurrentPageIndex = 1;
            initSelectList();
        }


        
        /// <summary>
        /// 显示对象根据具体的属性
        /// </summary>
        private void showItem(Panel p)
        {
            plList.Visible = false;
            p.Visible = true;
        }

        /// <summary>
        /// 设置分页搜索条件
        /// </summary>
       
        private CreditCriteria GetWhereCondition()
        {
            CreditCriteria conds = new CreditCriteria();
            conds.UserCode = edtUserIDSearch.Text;
            conds.GetTimeBegin = edtGetTimeSearch.Text;
            conds.GetTimeEnd = edtGetTimeEnd.Text;
            conds.CreditTypeID = usUpdateTypeSearch.Value;
            return conds;
        }
    }
}
