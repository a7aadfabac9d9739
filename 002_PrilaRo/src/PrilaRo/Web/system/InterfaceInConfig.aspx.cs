using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using App.Data;
using DataAccess;
using ExamQueries;
using Models2;

namespace PrilaRo.Web.system
{
    public class InterfaceInConfig : PageBase
	{
        protected HtmlForm form1;
        protected Literal ltrAdd;
        protected HiddenField hdfInterfaceIDHide;
        protected Panel validatorSummary;
        protected Panel plEdit;
        protected HiddenField hdfInterfaceID;
        protected TextBox edtInterfaceCode;
        protected TextBox edtInterfaceName;
        protected TextBox edtJudgeExp;
        protected TextBox edtCheckBackUrl;
        protected TextBox edtBackResult;
        protected DropDownList cmbEncode;
        protected TextBox edtUserCodeValue;
        protected TextBox edtUserNameValue;
        protected CommUI.UnionCheck chkNoUserAdd;
        protected CommUI.UnionCheck chkStateID;
        protected TextBox edtToUrl;
        protected Button btnSubmit;
        protected Panel plList;
        protected TextBox edtInterfaceCodeSearch;
        protected TextBox edtInterfaceNameSearch;
        protected CommUI.UnionCheck chkNoUserAddSearch;
        protected CommUI.UnionCheck chkStateIDSearch;
        protected Button btnSearch;
        protected GridView gvInterfaceInConfigList;
        protected CommUI.Pager Pager1;
        protected Literal operatorMsg;

		protected void Page_Load(object sender, EventArgs e)
		{
            ShowMessage(TextCodec.DecodeBase64("TVE5jUhyLGehbAlnZGufUv2A"));
		}

		#region " 私有方法 "
		/// <summary>
		/// 给传进来的数据实体赋值
		/// </summary>
		private void DataBindModel( EndpointConfig info )
		{
			info.InterfaceID = this.hdfInterfaceID.Value;
			info.OriginalInterfaceID = this.hdfInterfaceIDHide.Value;
			info.ToUrl = this.edtToUrl.Text;
			info.InterfaceCode = this.edtInterfaceCode.Text;
			info.InterfaceName = this.edtInterfaceName.Text;
			info.JudgeExp = this.edtJudgeExp.Text;
			info.CheckBackUrl = this.edtCheckBackUrl.Text;
			info.BackResult = this.edtBackResult.Text;
			info.Encode = this.cmbEncode.Text;
			info.UserCodeValue = this.edtUserCodeValue.Text;
			info.UserNameValue = this.edtUserNameValue.Text;
			info.NoUserAdd = this.chkNoUserAdd.Value;
			info.StateID = this.chkStateID.Value;
		}

		/// <summary>
		/// 把传进来的数据实体中的数据绑定到控件上
		/// </summary>
		private void ModelBindData( EndpointConfig info )
		{
			this.hdfInterfaceID.Value = info.InterfaceID ;
			this.hdfInterfaceIDHide.Value = info.InterfaceID ;
			this.edtToUrl.Text = info.ToUrl ;
			this.edtInterfaceCode.Text = info.InterfaceCode ;
			this.edtInterfaceName.Text = info.InterfaceName ;
			this.edtJudgeExp.Text = info.JudgeExp ;
			this.edtCheckBackUrl.Text = info.CheckBackUrl ;
			this.edtBackResult.Text = info.BackResult ;
			this.cmbEncode.Text = info.Encode ;
			this.edtUserCodeValue.Text = info.UserCodeValue ;
			this.edtUserNameValue.Text = info.UserNameValue ;
			this.chkNoUserAdd.Value = info.NoUserAdd ;
			this.chkStateID.Value = info.StateID ;
		}
        #endregion
        protected void submit_Click(object sender, EventArgs e)
        {
            EndpointConfig info = new EndpointConfig();

            DataBindModel(info);
            bool isEdit = !string.IsNullOrEmpty(info.OriginalInterfaceID);

            if (!this.ValidateForm(isEdit))
            {
                return;
            }

            string[] userData = this.GetUserData();
            ConfigurationRecord record = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")]];
            InterfaceService service = new InterfaceService(userData, record);

			string msg = null;

            if (!isEdit)
            {
                if (!this.IsUserInRole("操作接口配置管理,新增操作接口配置"))
                {
                    ShowMessage("没权限做数据导入的操作。");
                    return;
                }

                msg = service.Add(info);
            }
            else
            {
                if (!this.IsUserInRole("操作接口配置管理,编辑操作接口配置"))
                {
                    ShowMessage("没权限做数据导入的操作。");
                    return;
                }

                msg = service.Update(info);
            }

			if( string.IsNullOrEmpty( msg ) || WebHelpers.IsInteger( msg ) )
			{
				this.InitData();
			}
			else
			{
				ShowMessage( msg );
			}
        }
        
		/// <summary>
		/// 获得列表数据
		/// </summary>
		private void InitData()
		{
            if (!this.IsUserInRole(TextCodec.DecodeBase64("NgA3ADAAMQA=")))
            {
                ShowMessage("");
                return;
            }

            this.ShowPane(this.plList);
            this.ClientScript.RegisterClientScriptBlock(this.GetType(), TextCodec.DecodeBase64("awA="), this.BuildScript(TextCodec.DecodeBase64("YQBsAGUAcgB0AA==")));

			CommUI.Pager pager = this.Pager1;
			DataSet ds = null;

            string[] userData = this.GetUserData();
            ConfigurationRecord record = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")]];
            InterfaceService service = new InterfaceService(userData, record);

            using (SqlConnection conn = SqlHelper.CreateConnection())
            {
                this.chkNoUserAddSearch.Sql = TextCodec.DecodeBase64("L2YsADEALAAmVCwAMAA=");
                this.chkNoUserAddSearch.LoadData(conn);
                this.chkStateIDSearch.Sql = QueryCatalog.StateQuery;
                this.chkStateIDSearch.LoadData(conn);
            }

			EndpointConfig info = this.DataBindSearch();

			pager.RecordCount = int.Parse( service.GetInfosCount( info ) );

			try
			{
				ds = service.GetInfos( info, pager.CurrentPageIndex, pager.PageSize );
			}
			catch( Exception ex )
			{
				ShowMessage( "数据获取失败：" + ex.Message );
				return;
			}

			this.gvInterfaceInConfigList.DataSource = ds.Tables[ 0 ];
			this.gvInterfaceInConfigList.DataBind();
		}

		/// <summary>
		/// 根据ID，准备编辑数据
		/// </summary>
		private void InfoBackup( string InterfaceID )
		{
			this.ShowPane( this.plEdit );
            this.ClientScript.RegisterClientScriptBlock(this.GetType(), TextCodec.DecodeBase64("awA="), this.BuildScript(""));

            InterfaceService service = new InterfaceService();

            using (SqlConnection conn = SqlHelper.CreateConnection())
            {
                this.chkNoUserAdd.Sql = TextCodec.DecodeBase64("L2YsADEALAAmVCwAMAA=");
                this.chkNoUserAdd.LoadData(conn);
                this.chkStateID.Sql = QueryCatalog.StateQuery;
                this.chkStateID.LoadData(conn);
            }

			if( !string.IsNullOrEmpty( InterfaceID ) )
			{
			    EndpointConfig info = service.GetDataInfo( InterfaceID );
				this.ModelBindData( info );
			}
			else
			{
				this.hdfInterfaceIDHide.Value = "";
				this.hdfInterfaceID.Value = "";
			}
        }

		/// <summary>
		/// 查询条件
		/// </summary>
		private EndpointConfig DataBindSearch()
		{
			EndpointConfig info = new EndpointConfig();
			info.InterfaceCode = this.edtInterfaceCodeSearch.Text;
			info.InterfaceName = this.edtInterfaceNameSearch.Text;
			info.NoUserAdd = this.chkNoUserAddSearch.Value;
			info.StateID = this.chkStateIDSearch.Value;
			return info;
		}
		#region " 事件方法 "


		/// <summary>
		/// 为事件“RowDataBound”编写事件处理程序
		/// </summary>
		/// <param name="sender">事件源。</param>
		/// <param name="e">包含事件数据的 GridViewRowEventArgs。</param>
		protected void gvInterfaceInConfigList_RowDataBound(object sender, GridViewRowEventArgs e)
		{
			if( e.Row.RowType == DataControlRowType.DataRow )
			{
                if (!IsUserInRole("InterfaceInConfig"))
                {
                    LinkButton deleteButton = (LinkButton)e.Row.FindControl("btnDelete");
                    DisableLink(deleteButton);
                }

                if (!IsUserInRole(TextCodec.DecodeBase64("NgA3ADAANAA=")))
                    DisableLink((LinkButton)e.Row.FindControl("btnEdit"));
			}

            FormatGridRow(ref e);
		}
		#endregion


		protected void btnExecute_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// 为事件“Click”编写事件处理程序
		/// </summary>
		/// <param name="sender">事件源。</param>
		/// <param name="e">包含事件数据的 EventArgs。</param>
		protected void btnSearch_Click(object sender, EventArgs e)
		{
			this.Pager1.CurrentPageIndex = 1;
			this.InitData();
		}

		/// <summary>
		/// 为事件“Command”编写事件处理程序
		/// </summary>
		/// <param name="sender">事件源。</param>
		/// <param name="e">包含事件数据的 CommandEventArgs。</param>
		protected void Modify_Command(object sender, CommandEventArgs e)
		{
			this.plEdit.Visible = true;
			this.plList.Visible = false;

			if (!this.IsUserInRole("操作接口配置管理,编辑操作接口配置"))
			{
				ShowMessage("没权限做数据导入的操作。");
				return;
			}

            string id = e.CommandArgument.ToString();

			this.InfoBackup( id );
		}

		/// <summary>
		/// 为事件“Command”编写事件处理程序
		/// </summary>
		/// <param name="sender">事件源。</param>
		/// <param name="e">包含事件数据的 CommandEventArgs。</param>
		protected void Del_Command(object sender, CommandEventArgs e)
		{
            if (IsUserInRole(TextCodec.DecodeBase64("NgA3ADAANAA=")))
            {
                string msg = null;

                string[] userData = this.GetUserData();
                ConfigurationRecord record = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")]];

                msg = new InterfaceService(userData, record).Del(e.CommandArgument.ToString());

				if( !string.IsNullOrEmpty( msg ) )
				{
					ShowMessage( msg );
					return;
				}

				this.InitData();
			}
            else
            {
                ShowMessage("没权限做数据导入的操作。");
            }
		}

		protected void Pager1_PageChanged(object sender, CommUI.PageChangedEventArgs e)
		{
			this.Pager1.CurrentPageIndex = e.NewPageIndex;
			this.InitData();
		}

		#region " 其他方法 "

		private void ShowPane( Panel p )
		{
			this.plEdit.Visible = false;
			this.plList.Visible = false;
			p.Visible = true;
		}

		#endregion
        
        #region " 验证方法 "
        public bool ValidateForm(bool isEdit)
        {
            if (isEdit)
            {
			    if( !string.IsNullOrEmpty(hdfInterfaceID.Value) && !WebHelpers.IsInteger(hdfInterfaceID.Value) )
			    {
				    ShowMessage("");
				    hdfInterfaceID.Focus();
				    return false;
			    }
            }

            if( string.IsNullOrEmpty( this.edtInterfaceCode.Text ) )
			{
				ShowMessage("");
				this.edtInterfaceCode.Focus();
				return false;
			}

			if( string.IsNullOrEmpty(this.edtInterfaceName.Text)  )
			{
				ShowMessage("");
				this.edtInterfaceName.Focus();
				return false;
			}

			if( string.IsNullOrEmpty( this.edtUserCodeValue.Text ) )
			{
				ShowMessage("");
				this.edtUserCodeValue.Focus();
				return false;
			}

			if( string.IsNullOrEmpty( this.chkNoUserAdd.Value ) )
			{
				ShowMessage("");
				this.chkNoUserAdd.Focus();
				return false;
			}
			else if( !WebHelpers.IsInteger( this.chkNoUserAdd.Value ) )
			{
				ShowMessage("");
				this.chkNoUserAdd.Focus();
				return false;
			}

			if( string.IsNullOrEmpty( this.chkStateID.Value ) )
			{
				ShowMessage("");
				this.chkStateID.Focus();
				return false;
			}
			else if( !WebHelpers.IsInteger( this.chkStateID.Value ) )
			{
				ShowMessage("");
				this.chkStateID.Focus();
				return false;
			}

			return true;
        }
        #endregion
    }
}
