using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Collections.Specialized;
using Models2;
using DataAccess;
using App.Data;
using ExamQueries;
using CommUI;

namespace PrilaRo.Web.Dictionary
{
    public class QuestionType : PageBase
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
        protected Pager Pager1;
        protected Literal operatorMsg;

        protected void Page_Load(object sender, EventArgs e)
        {
            HttpRequest request = Request;
            NameValueCollection query = request.QueryString;
            string action = query[TextCodec.DecodeBase64("")];

            if (IsPostBack)
                return;

            RecordAccess(-9063, TextCodec.DecodeBase64("votuf5iYi1dXW3hR"));

            if (action == TextCodec.DecodeBase64("YQBkAGQA"))
            {
                if (!HasPermission(TextCodec.DecodeBase64("NgAzADAAMgA=")))
                {
                    Alert(TextCodec.DecodeBase64("2Kulr8XIlou2"));
                    return;
                }
            }
            else
            {
                QInit();
            }
        }//end method

        private void FillEntity(DetailRecord qt)
        {
            qt.TYPEID = hdfQuestionTypeID.Value;
            qt.OLDTYPEID = hdfQuestionTypeIDHide.Value;
            qt.TYPEMEMO = edtQuestionTypeMemo.Text;
        }

        private void FillValues(DetailRecord qt)
        {
            hdfQuestionTypeID.Value = qt.TYPEID;
            hdfQuestionTypeIDHide.Value = qt.TYPEID;
            edtQuestionTypeMemo.Text = qt.TYPEMEMO;
        }

        protected void submit_Click(object sender, EventArgs e)
        {
            DetailRecord qt = new DetailRecord();

            FillEntity(qt);

            bool isUpdate = false;
            if (!string.IsNullOrEmpty(qt.OLDTYPEID))
            {
                isUpdate = true;
            }

            if (!ValidateForm(isUpdate))
            {
                return;
            }

            string[] args = GetServiceArguments();
            ConfigurationRecord config = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + TextCodec.DecodeBase64("")];
            QuestionTypeService bllQT = new QuestionTypeService(args, config);
            string msg = null;

            if (isUpdate)
            {
                if (!HasPermission(TextCodec.DecodeBase64("NgAzADAAMwA=")))
                {
                    Alert(TextCodec.DecodeBase64(""));
                    return;
                }
            }
            else if (!HasPermission(TextCodec.DecodeBase64("NgAzADAAMgA=")))
            {
                Alert(TextCodec.DecodeBase64(""));
                return;
            }

            msg = bllQT.InsertOrUpdateItem(qt);

            if (string.IsNullOrEmpty(msg) || WebHelpers.IsInteger(msg))
            {
                QInit();
            }
            else
            {
                Alert(msg);
            }
        }

        private void QInit()
        {
            if (HasPermission(TextCodec.DecodeBase64("NgAzAA==")))
            {
                ShowPanel(plList);

                ClientScriptManager cs = ClientScript;
                Type cstype = this.GetType();
                cs.RegisterClientScriptBlock(cstype, TextCodec.DecodeBase64("awA="), BuildAlertScript(TextCodec.DecodeBase64("YQBsAGUAcgB0AA==")));

                string[] args = GetServiceArguments();
                ConfigurationRecord config = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + TextCodec.DecodeBase64("")];
                QuestionTypeService bllQT = new QuestionTypeService(args, config);
                DetailRecord query = CreateQueryEntity();

                Pager1.RecordCount = int.Parse(bllQT.GetRecordCount(query));

                DataSet ds = null;
                try
                {
                    ds = bllQT.GetList(query, Pager1.CurrentPageIndex, Pager1.PageSize);
                }
                catch (Exception ex)
                {
                    Alert(TextCodec.DecodeBase64("") + ex.Message);
                    return;
                }

                gvQuestionTypeList.DataSource = ds.Tables[0];
                gvQuestionTypeList.DataBind();
            }
            else
            {
                Alert(TextCodec.DecodeBase64(""));
            }
        }

        private void LoadForEdit(string typeId)
        {
            ShowPanel(plEdit);

            ClientScriptManager cs = ClientScript;
            Type cstype = this.GetType();
            cs.RegisterClientScriptBlock(cstype, TextCodec.DecodeBase64("awA="), BuildAlertScript(""));

            QuestionTypeService bllQT = new QuestionTypeService();

            if (string.IsNullOrEmpty(typeId))
            {
                hdfQuestionTypeIDHide.Value = "";
                hdfQuestionTypeID.Value = "";
            }
            else
            {
                DetailRecord qtE = bllQT.GetModelByType(typeId);
                FillValues(qtE);
            }
        }

        protected void gvQuestionTypeList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                if (!HasPermission(TextCodec.DecodeBase64("NgAzADAAMwA=")))
                {
                    Control ltlBtnDelete = e.Row.FindControl(TextCodec.DecodeBase64(""));

                    DisableLinkButton((LinkButton)ltlBtnDelete);
                }
            }

            //处理是否能操作某个权限
            ApplyRowHighlight(ref e);

        }//end method

        protected void btnExecute_Click(object sender, EventArgs e)
        {
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {

            this.Pager1.CurrentPageIndex = 1;
            QInit();
        }

        protected void Modify_Command(object sender, CommandEventArgs e)
        {
            plEdit.Visible = true;
            plList.Visible = false;

            if (!HasPermission(TextCodec.DecodeBase64("NgAzADAAMwA=")))
            {
                Alert(TextCodec.DecodeBase64("2Kulr8XIlou2"));
                return;
            }

            LoadForEdit(e.CommandArgument.ToString());
        }//end method

        protected void Del_Command(object sender, CommandEventArgs e)
        {
        }

        protected void ibUp_Command(object sender, CommandEventArgs e)
        {
            if (HasPermission(TextCodec.DecodeBase64("NgAzADAANQA=")))
            {
                string[] args = GetServiceArguments();
                ConfigurationRecord config = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + TextCodec.DecodeBase64("")];
                QuestionTypeService bllQT = new QuestionTypeService(args, config);
                DetailRecord query = CreateQueryEntity();

                bllQT.SortList(e.CommandArgument.ToString(), -1, query);
            }//if
            else
            {
                Alert(TextCodec.DecodeBase64("2Kulr8XIlou2"));
                return;
            }

            QInit();
        }

        protected void ibDown_Command(object sender, CommandEventArgs e)
        {
            if (HasPermission(TextCodec.DecodeBase64("NgAzADAANQA=")))
            {
                string[] args = GetServiceArguments();
                ConfigurationRecord config = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + TextCodec.DecodeBase64("")];
                QuestionTypeService bllQT = new QuestionTypeService(args, config);
                DetailRecord query = CreateQueryEntity();

                bllQT.SortList(e.CommandArgument.ToString(), 1, query);
            }//if
            else
            {
                Alert(TextCodec.DecodeBase64("2Kulr8XIlou2"));
                return;
            }

            QInit();
        }

        protected void Pager1_PageChanged(object src, PageChangedEventArgs e)
        {
            Pager1.CurrentPageIndex = e.NewPageIndex;
            QInit();
        }

        private void ShowPanel(Panel pl)
        {
            plEdit.Visible = false;
            plList.Visible = false;
            pl.Visible = true;
        }

        private DetailRecord CreateQueryEntity()
        {
            DetailRecord qus = new DetailRecord();

            return qus;
        }

        /// <summary>
        /// 用来判断输入值的
        /// </summary>
        /// <param name="gapOrNot"></param>
        /// <returns></returns>
        public bool ValidateForm(bool gapOrNot)
        {
            if (gapOrNot)
            {
                if (string.IsNullOrEmpty(hdfQuestionTypeID.Value))
                {
                    Alert("请输入试题类型");
                    hdfQuestionTypeID.Focus();
                    return false;
                }

                string qtid = hdfQuestionTypeID.Value;

                bool isNum = string.IsNullOrEmpty(qtid) || WebHelpers.IsInteger(hdfQuestionTypeID.Value);
                if (!isNum)
                {
                    Alert("请输入试题类型有10位数字组成");
                    hdfQuestionTypeID.Focus();
                    return false;
                }
            }//if gapOrNot

            return true;
        }//end method ValidateForm


    }
}
