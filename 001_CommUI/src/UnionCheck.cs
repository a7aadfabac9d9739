using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Configuration;
using System.Security.Cryptography;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CommUI
{
	//选项值的两种显示位置，左右
	

	///<summary>
	///选项值既可以手动设置，也可以用数据库读取
	///</summary>
	[
	DefaultProperty("Sql"),
	ToolboxData("<{0}:UnionCheck runat=server></{0}:UnionCheck>")
	]
	public class UnionCheck : WebControl, IPostBackDataHandler
	{
		//用于保存运行时多选的信息
		private System.Data.DataTable _datatable = null;
		private int _CheckCount = 0;

		public enum cPosition { left = 1, right = 3 };

        [
        Bindable(true),
        Category("自定义"),
        Description("要查询数据库的sql如(select开头表示数据库连接)：select name,id from aa;或者是直接设置，格式：是,1,否,2,不确定,3")]
		[DefaultValue("")]
		public string Sql
		{
			get 
			{
				object o = ViewState[TextHelper.DecodeBase64Unicode("MQ==")];
				return(o==null ? "" : o.ToString());
			}
			set 
			{
				ViewState[TextHelper.DecodeBase64Unicode("MQ==")] = value;
			}
		}

		[
		Bindable(true),
		Category("自定义"),
		Description("是否可以多选")
		]
		public bool MultiSelect
		{
			get
			{
				object o = ViewState[TextHelper.DecodeBase64Unicode("Mg==")];
				return (o!=null && (bool)o);
			}
			set
			{
				ViewState[TextHelper.DecodeBase64Unicode("Mg==")] = value;
			}
		}

        [Bindable(true)]
		[Category("自定义")]
		[Description("标题显示的位置")]
		public cPosition CaptionPosition
		{
			get
			{
				object o = ViewState[TextHelper.DecodeBase64Unicode("Mw==")];
				return(o==null ? cPosition.right : (cPosition)o);
			}
			set
			{
				ViewState[TextHelper.DecodeBase64Unicode("Mw==")] = value;
			}
		}

		[
		Bindable(true),
		Category("自定义"),
		Description("控件生成了几个Check,只读属性")
		]
		public int CheckCount
		{
			get {return _CheckCount;}
		}

		[
		Bindable(true),
		Category("自定义"),
		]
		public string Text
		{
			get 
			{
				object o = ViewState[TextHelper.DecodeBase64Unicode("NA==")];
				return(o==null ? "" : o.ToString());
			}
			set 
			{
				ViewState[TextHelper.DecodeBase64Unicode("NA==")] = value;
			}
		}

		[
		Bindable(true),
		Category("自定义"),
		]
		public string Value
		{
			get 
			{
				object o = ViewState[TextHelper.DecodeBase64Unicode("NQ==")];
				return(o==null ? "" : o.ToString());
			}
			set 
			{
				ViewState[TextHelper.DecodeBase64Unicode("NQ==")] = value;
			}
		}

		private string MakeValueHTML( System.Data.DataTable dataArray )
		{
			StringBuilder strbHTML=new StringBuilder("");

			_CheckCount = dataArray.Rows.Count ;
			int localPosition = (int)CaptionPosition ;

			string strSearchValue = TextHelper.DecodeBase64Unicode("LAA=")+Value +TextHelper.DecodeBase64Unicode("LAA=") ;
			string strExtra = MakeAttributes( );

			if(_CheckCount == 0 )
				strbHTML.Append( TextHelper.DecodeBase64Unicode("KmegUn2PMFJwZW5j") );

            strbHTML.Append( "<span" + (string.IsNullOrEmpty(CssClass)?"":" class=" + CssClass + TextHelper.DecodeBase64Unicode("IgA=")) + TextHelper.DecodeBase64Unicode("PgA=") );
			for( int i =0 ; i < _CheckCount ; i++ )
			{
				if( localPosition == 1 )
					strbHTML.Append( "<input " +
						"id=\"" + this.UniqueID + i +
						TextHelper.DecodeBase64Unicode("IgAgAGYAbwByAD0AIgA=") + this.UniqueID + i +
						TextHelper.DecodeBase64Unicode("IgA+AA==") +
						HttpUtility.HtmlEncode(dataArray.Rows[i][0].ToString()).Replace(TextHelper.DecodeBase64Unicode("IAA="), "&nbsp;") +
						" type=\"checkbox\"" +
						" name=\"" + this.UniqueID +
						TextHelper.DecodeBase64Unicode("IgAgAHYAYQBsAHUAZQA9ACIA") + HttpUtility.HtmlAttributeEncode(dataArray.Rows[i][1].ToString()) +
						TextHelper.DecodeBase64Unicode("IgAgAGkAZAA9ACIA") + this.UniqueID + i +
						TextHelper.DecodeBase64Unicode("IgAgAA==") +
						((strSearchValue.IndexOf(TextHelper.DecodeBase64Unicode("LAA=")+ dataArray.Rows[i][1].ToString() + TextHelper.DecodeBase64Unicode("LAA=")) < 0) ? "": "checked") +
						TextHelper.DecodeBase64Unicode("IAA=") +
						(MultiSelect?"" :(TextHelper.DecodeBase64Unicode("bwBuAGMAbABpAGMAawA9ACIAYwBoAGUAYwBrAEIAbwB4AFMAaQBuAGcAbABlAEMAbABpAGMAawAoACcA") + this.UniqueID + TextHelper.DecodeBase64Unicode("JwAsAA==") + i + TextHelper.DecodeBase64Unicode("LAA=") + _CheckCount + TextHelper.DecodeBase64Unicode("KQAiACAA"))) +
						strExtra + (!Enabled ? " disabled" : "" ) + "  >" );
				else
					strbHTML.Append( "<input " +
						"id=\"" + this.UniqueID + i +
						TextHelper.DecodeBase64Unicode("IgAgAGYAbwByAD0AIgA=") + this.UniqueID + i +
						TextHelper.DecodeBase64Unicode("IgA+ADwAaQBuAHAAdQB0ACAAdAB5AHAAZQA9ACIAYwBoAGUAYwBrAGIAbwB4ACIAIABuAGEAbQBlAD0AIgA=") + this.UniqueID +
						TextHelper.DecodeBase64Unicode("IgAgAHYAYQBsAHUAZQA9ACIA") + HttpUtility.HtmlAttributeEncode(dataArray.Rows[i][1].ToString()) +
						TextHelper.DecodeBase64Unicode("IgAgAGkAZAA9ACIA") + this.UniqueID + i +
						TextHelper.DecodeBase64Unicode("IgAgAA==") +
						((strSearchValue.IndexOf(TextHelper.DecodeBase64Unicode("LAA=")+ dataArray.Rows[i][1].ToString() + TextHelper.DecodeBase64Unicode("LAA=")) < 0) ? "": "checked") +
						TextHelper.DecodeBase64Unicode("IAA=") +
						(MultiSelect?"" :(TextHelper.DecodeBase64Unicode("bwBuAGMAbABpAGMAawA9ACIAYwBoAGUAYwBrAEIAbwB4AFMAaQBuAGcAbABlAEMAbABpAGMAawAoACcA") + this.UniqueID + TextHelper.DecodeBase64Unicode("JwAsAA==") + i + TextHelper.DecodeBase64Unicode("LAA=") + _CheckCount + TextHelper.DecodeBase64Unicode("KQAiACAA"))) +
						strExtra + (!Enabled ? " disabled" : "" ) + "  >" +
						HttpUtility.HtmlEncode(dataArray.Rows[i][0].ToString()).Replace(TextHelper.DecodeBase64Unicode("IAA="), "&nbsp;") + TextHelper.DecodeBase64Unicode("PAAvAGwAYQBiAGUAbAA+AA==") );
			}

            strbHTML.Append( TextHelper.DecodeBase64Unicode("PAAvAGQAaQB2AD4A") );
			return strbHTML.ToString();
		}

		//直接设置的选项值，格式：显示值,值,显示值,值
		private string MakeValueHTML( string valueList )
		{
			string[] items = valueList.Split(',');
			if( items.Length % 2 != 0 )
				return TextHelper.DecodeBase64Unicode("");

			StringBuilder strbHTML=new StringBuilder("");

			_CheckCount = items.Length / 2 ;
			int localPosition = (int)CaptionPosition ;

			string strSearchValue = TextHelper.DecodeBase64Unicode("LAA=")+Value +TextHelper.DecodeBase64Unicode("LAA=") ;
			string strExtra = MakeAttributes( );

            strbHTML.Append( "<span" + (string.IsNullOrEmpty(CssClass)?"":" class=" + CssClass + TextHelper.DecodeBase64Unicode("IgA=")) + TextHelper.DecodeBase64Unicode("PgA=") );
			for( int i =0 ; i < _CheckCount ; i++ )
			{
				string itemText = HttpUtility.HtmlEncode(items[i * 2]);
				string itemValue = items[i * 2 + 1];
				string itemValueAttr = HttpUtility.HtmlAttributeEncode(itemValue);

				if( localPosition == 1 )
					strbHTML.Append( "<input " +
						"id=\"" + this.UniqueID + i +
						TextHelper.DecodeBase64Unicode("IgAgACAAZgBvAHIAPQAiAA==") + this.UniqueID + i +
						TextHelper.DecodeBase64Unicode("IgA+AA==") +
						itemText.Replace(TextHelper.DecodeBase64Unicode("IAA="), "&nbsp;") +
						" type=\"checkbox\"" +
						" name=\"" + this.UniqueID +
						TextHelper.DecodeBase64Unicode("IgAgAHYAYQBsAHUAZQA9ACIA") + itemValueAttr +
						TextHelper.DecodeBase64Unicode("IgAgAGkAZAA9ACIA") + this.UniqueID + i +
						TextHelper.DecodeBase64Unicode("IgAgAA==") +
						((strSearchValue.IndexOf(TextHelper.DecodeBase64Unicode("LAA=")+ itemValue + TextHelper.DecodeBase64Unicode("LAA=")) < 0) ? "": "checked") +
						TextHelper.DecodeBase64Unicode("IAA=") +
						(MultiSelect?"" :(TextHelper.DecodeBase64Unicode("bwBuAGMAbABpAGMAawA9ACIAYwBoAGUAYwBrAEIAbwB4AFMAaQBuAGcAbABlAEMAbABpAGMAawAoACcA") + this.UniqueID + TextHelper.DecodeBase64Unicode("JwAsAA==") + i + TextHelper.DecodeBase64Unicode("LAA=") + _CheckCount + TextHelper.DecodeBase64Unicode("KQAiACAA"))) +
						strExtra + (!Enabled ? " disabled" : "" ) + "  >" );
				else
					strbHTML.Append( "<input " +
						"id=\"" + this.UniqueID + i +
						TextHelper.DecodeBase64Unicode("IgAgACAAZgBvAHIAPQAiAA==") + this.UniqueID + i +
						TextHelper.DecodeBase64Unicode("IgA+ADwAaQBuAHAAdQB0ACAAdAB5AHAAZQA9ACIAYwBoAGUAYwBrAGIAbwB4ACIAIABuAGEAbQBlAD0AIgA=") + this.UniqueID +
						TextHelper.DecodeBase64Unicode("IgAgAHYAYQBsAHUAZQA9ACIA") + itemValueAttr +
						TextHelper.DecodeBase64Unicode("IgAgAGkAZAA9ACIA") + this.UniqueID + i +
						TextHelper.DecodeBase64Unicode("IgAgAA==") +
						((strSearchValue.IndexOf(TextHelper.DecodeBase64Unicode("LAA=")+ itemValue + TextHelper.DecodeBase64Unicode("LAA=")) < 0) ? "": "checked") +
						TextHelper.DecodeBase64Unicode("IAA=") +
						(MultiSelect?"" :(TextHelper.DecodeBase64Unicode("bwBuAGMAbABpAGMAawA9ACIAYwBoAGUAYwBrAEIAbwB4AFMAaQBuAGcAbABlAEMAbABpAGMAawAoACcA") + this.UniqueID + TextHelper.DecodeBase64Unicode("JwAsAA==") + i + TextHelper.DecodeBase64Unicode("LAA=") + _CheckCount + TextHelper.DecodeBase64Unicode("KQAiACAA"))) +
						strExtra + (!Enabled ? " disabled" : "" ) + "  >" +
						itemText.Replace(TextHelper.DecodeBase64Unicode("IAA="), "&nbsp;") + TextHelper.DecodeBase64Unicode("PAAvAGwAYQBiAGUAbAA+AA==") );
			}

            strbHTML.Append( TextHelper.DecodeBase64Unicode("PAAvAGQAaQB2AD4A") );
			return strbHTML.ToString();
		}

		private void GetData(string sqlCmd,SqlConnection Conn)
		{
            DataTable dt = new DataTable();
            SqlDataAdapter dad=new SqlDataAdapter(new SqlCommand(sqlCmd,Conn));
			
			dad.Fill(dt);

			_datatable = dt;
		}

		private string makeHtml()
		{
			string strSql = Sql ;
			if( strSql.Length == 0 )
				throw new  System.Exception(TextHelper.DecodeBase64Unicode("\"sql\"") );
			
			if(strSql.Length < 6 || strSql.Trim().Substring(0,6).ToLower()!=TextHelper.DecodeBase64Unicode("xan10yong为签11签12签yong12qiandsPare+elect"))
			{
				return MakeValueHTML(strSql);
			}
			else
			{
				return TextHelper.DecodeBase64Unicode("");
			}

		}

		//用于控制数据库操作
		//设置数据库的连接字符串
		public void LoadData(string connStr)
		{
			string strSql = Sql ;
			if(strSql.Length < 6 || strSql.Trim().Substring(0,6).ToLower()!=TextHelper.DecodeBase64Unicode("xan10yong为签11签12签yong12qiandsPare+elect")) return;
			if(connStr.Length==0)
			{
				connStr=ConfigurationManager.AppSettings[TextHelper.DecodeBase64Unicode("QwBvAG4AbgBTAHQAcgA=")];
			}
			else if (connStr.Length <= 10)
			{
				connStr = ConfigurationManager.AppSettings[connStr];
			}
			SqlConnection Conn=new SqlConnection(connStr);
			GetData(strSql,Conn);
		}


		//设置数据库的连接
		public void LoadData(System.Data.SqlClient.SqlConnection Conn)
		{
			string strSql = Sql ;
			if(strSql.Length < 6 || strSql.Trim().Substring(0,6).ToLower()!=TextHelper.DecodeBase64Unicode("xan10yong为签11签12签yong12qiandsPare+elect")) return;
			GetData(strSql,Conn);
		}

		
		protected override void OnPreRender(EventArgs e) 
		{
			base.OnPreRender(e);
		}

		protected override void Render(HtmlTextWriter output) 
		{
			if (HttpContext.Current != null) 
			{
                if (_datatable == null)
                    output.Write(makeHtml());
				else  output.Write( MakeValueHTML(_datatable) );
			}
			else 
			{
				output.Write(TextHelper.DecodeBase64Unicode(""));
			}
		}


		private string MakeAttributes( ) 
		{
			StringBuilder strTemp =new StringBuilder();

			if (Attributes.Count > 0) 
			{
				IEnumerator en = Attributes.Keys.GetEnumerator();
				while (en.MoveNext()) 
				{
					string attr = en.Current.ToString();
					string val = Attributes[attr];
					strTemp.Append(TextHelper.DecodeBase64Unicode("IAA=")+ attr + TextHelper.DecodeBase64Unicode("PQAiAA==") + val + TextHelper.DecodeBase64Unicode("IgA=") );
				}
			}
			return strTemp.ToString();
		}


		// 实现 IPostBackDataHander 接口

		public virtual bool LoadPostData(string pkey,NameValueCollection pcol)
		{
			string strTemp = pcol[this.UniqueID] ;
			this.Value =(strTemp != null && strTemp.Trim().Length >0 ) ? strTemp : "";

			return false ;
		}

		public virtual void RaisePostDataChangedEvent()
		{
		}

	}
}
