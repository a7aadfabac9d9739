using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CommUI
{
	///<summary>
	///下拉选择框：选项值既可以手动设置，也可以用数据库读取；选中的值回传到 Value
	///</summary>
	[
	DefaultProperty("Sql"),
	ToolboxData("<{0}:UnionSelect runat=server></{0}:UnionSelect>")
	]
	public class UnionSelect : WebControl, IPostBackDataHandler
	{
		[
		Bindable(true),
		Category("自定义"),
		Description("要查询数据库的sql如(select开头表示数据库连接)：select name,id from aa;或者是直接设置，格式：是,1,否,2,不确定,3")
		]
		[DefaultValue("")]
		public string Sql
		{
			get
			{
				object o = ViewState["Sql"];
				return (o == null ? "" : o.ToString());
			}
			set
			{
				ViewState["Sql"] = value;
			}
		}

		[
		Bindable(true),
		Category("自定义"),
		Description("选中的值")
		]
		public string Value
		{
			get
			{
				object o = ViewState["Value"];
				return (o == null ? "" : o.ToString());
			}
			set
			{
				ViewState["Value"] = value;
			}
		}

		[
		Bindable(true),
		Category("自定义"),
		Description("只列出值以此开头的选项，格式：...,'开头'（最后一项为开头）")
		]
		public string ArrayLike
		{
			get
			{
				object o = ViewState["ArrayLike"];
				return (o == null ? "" : o.ToString());
			}
			set
			{
				ViewState["ArrayLike"] = value;
			}
		}

		[
		Bindable(true),
		Category("自定义"),
		Description("不列出值等于此的选项，格式：...,'值'（最后一项为值）")
		]
		public string ArrayNotLike
		{
			get
			{
				object o = ViewState["ArrayNotLike"];
				return (o == null ? "" : o.ToString());
			}
			set
			{
				ViewState["ArrayNotLike"] = value;
			}
		}

		[
		Bindable(true),
		Category("自定义"),
		Description("从第几级开始列出：值每两位为一级，级数小于此的选项不列出")
		]
		public int ListFrom
		{
			get
			{
				object o = ViewState["ListFrom"];
				return (o == null ? 0 : (int)o);
			}
			set
			{
				ViewState["ListFrom"] = value;
			}
		}

		//从数据库读出的选项：显示值,值,显示值,值
		private string[] Items
		{
			get { return (string[])ViewState["Items"]; }
			set { ViewState["Items"] = value; }
		}

		private bool IsSelectSql(string strSql)
		{
			return strSql.Trim().StartsWith("select", StringComparison.OrdinalIgnoreCase);
		}

		//设置数据库的连接
		public void LoadData(SqlConnection Conn)
		{
			string strSql = Sql;
			if (!IsSelectSql(strSql)) return;

			DataTable dt = new DataTable();
			SqlDataAdapter dad = new SqlDataAdapter(new SqlCommand(strSql, Conn));
			dad.Fill(dt);

			string[] items = new string[dt.Rows.Count * 2];
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				items[i * 2] = dt.Rows[i][0].ToString();
				items[i * 2 + 1] = dt.Rows[i][1].ToString();
			}
			Items = items;
		}

		//格式 ...,'值' 的最后一项；没有逗号时不作筛选
		private static string LastItem(string array)
		{
			int pos = array.LastIndexOf(',');
			if (pos < 0) return null;
			return array.Substring(pos + 1).Trim().Trim('\'', '"');
		}

		private bool IsListed(string itemValue)
		{
			string like = LastItem(ArrayLike);
			if (like != null && !itemValue.StartsWith(like, StringComparison.Ordinal))
				return false;

			string notLike = LastItem(ArrayNotLike);
			if (notLike != null && itemValue == notLike)
				return false;

			return itemValue.Length / 2 >= ListFrom;
		}

		protected override void Render(HtmlTextWriter output)
		{
			string[] items = Items;
			if (items == null && !IsSelectSql(Sql))
			{
				//直接设置的选项值，格式：显示值,值,显示值,值
				items = Sql.Split(',');
				if (items.Length % 2 != 0)
					items = new string[0];
			}
			if (items == null)
				items = new string[0];

			output.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
			output.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
			if (!string.IsNullOrEmpty(CssClass))
				output.AddAttribute(HtmlTextWriterAttribute.Class, CssClass);
			if (!Enabled)
				output.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
			Attributes.AddAttributes(output);
			output.RenderBeginTag(HtmlTextWriterTag.Select);

			//空选项：未选择
			output.WriteBeginTag("option");
			output.WriteAttribute("value", "");
			output.Write(HtmlTextWriter.TagRightChar);
			output.WriteEndTag("option");

			string strValue = Value;
			for (int i = 0; i + 1 < items.Length; i += 2)
			{
				string itemValue = items[i + 1];
				if (!IsListed(itemValue))
					continue;

				output.WriteBeginTag("option");
				output.WriteAttribute("value", itemValue, true);
				if (itemValue == strValue)
					output.WriteAttribute("selected", "selected");
				output.Write(HtmlTextWriter.TagRightChar);
				output.Write(HttpUtility.HtmlEncode(items[i]));
				output.WriteEndTag("option");
			}

			output.RenderEndTag();
		}

		// 实现 IPostBackDataHander 接口

		public virtual bool LoadPostData(string pkey, NameValueCollection pcol)
		{
			string strTemp = pcol[this.UniqueID];
			this.Value = (strTemp != null && strTemp.Trim().Length > 0) ? strTemp : "";

			return false;
		}

		public virtual void RaisePostDataChangedEvent()
		{
		}
	}
}
