using System;
using System.Collections.Generic;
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
	///可多选的树：每行为 显示值,值,上级值；上级值为空或找不到上级的行为根。
	///选中的值以逗号分隔回传到 Value
	///</summary>
	[
	DefaultProperty("Sql"),
	ToolboxData("<{0}:TreeView runat=server></{0}:TreeView>")
	]
	public class TreeView : WebControl, IPostBackDataHandler
	{
		[
		Bindable(true),
		Category("自定义"),
		Description("要查询数据库的sql如(select开头表示数据库连接)：select name,id,parentid from aa;或者是直接设置，格式：是,1,否,2,不确定,3")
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
		Description("选中的值，以逗号分隔")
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

		//从数据库读出的节点：显示值,值,上级值,显示值,值,上级值
		private string[] Nodes
		{
			get { return (string[])ViewState["Nodes"]; }
			set { ViewState["Nodes"] = value; }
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

			string[] nodes = new string[dt.Rows.Count * 3];
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				nodes[i * 3] = dt.Rows[i][0].ToString();
				nodes[i * 3 + 1] = dt.Rows[i][1].ToString();
				nodes[i * 3 + 2] = dt.Columns.Count > 2 ? dt.Rows[i][2].ToString() : "";
			}
			Nodes = nodes;
		}

		private string[] GetNodes()
		{
			string[] nodes = Nodes;
			if (nodes != null)
				return nodes;
			if (IsSelectSql(Sql))
				return new string[0];

			//直接设置的选项值，格式：显示值,值,显示值,值（都为根）
			string[] items = Sql.Split(',');
			if (items.Length % 2 != 0)
				return new string[0];
			nodes = new string[items.Length / 2 * 3];
			for (int i = 0; i < items.Length / 2; i++)
			{
				nodes[i * 3] = items[i * 2];
				nodes[i * 3 + 1] = items[i * 2 + 1];
				nodes[i * 3 + 2] = "";
			}
			return nodes;
		}

		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			//全部不选时浏览器不回传，登记后仍调用 LoadPostData 以清空 Value
			if (Page != null && Enabled && GetNodes().Length > 0)
				Page.RegisterRequiresPostBack(this);
		}

		private void RenderNodes(HtmlTextWriter output, string[] nodes, List<int> rows, Dictionary<string, List<int>> children, bool[] rendered, string strSearchValue)
		{
			output.RenderBeginTag(HtmlTextWriterTag.Ul);
			foreach (int i in rows)
			{
				if (rendered[i])
					continue;
				rendered[i] = true;

				string nodeValue = nodes[i * 3 + 1];
				string checkId = ClientID + "_" + i;

				output.RenderBeginTag(HtmlTextWriterTag.Li);

				output.AddAttribute(HtmlTextWriterAttribute.Type, "checkbox");
				output.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
				output.AddAttribute(HtmlTextWriterAttribute.Value, nodeValue);
				output.AddAttribute(HtmlTextWriterAttribute.Id, checkId);
				if (strSearchValue.IndexOf("," + nodeValue + ",", StringComparison.Ordinal) >= 0)
					output.AddAttribute(HtmlTextWriterAttribute.Checked, "checked");
				if (!Enabled)
					output.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
				output.RenderBeginTag(HtmlTextWriterTag.Input);
				output.RenderEndTag();

				output.AddAttribute(HtmlTextWriterAttribute.For, checkId);
				output.RenderBeginTag(HtmlTextWriterTag.Label);
				output.Write(HttpUtility.HtmlEncode(nodes[i * 3]));
				output.RenderEndTag();

				List<int> childRows;
				if (children.TryGetValue(nodeValue, out childRows))
					RenderNodes(output, nodes, childRows, children, rendered, strSearchValue);

				output.RenderEndTag();
			}
			output.RenderEndTag();
		}

		protected override void Render(HtmlTextWriter output)
		{
			string[] nodes = GetNodes();
			int count = nodes.Length / 3;

			//按上级值分组；上级值为空或找不到上级的为根
			Dictionary<string, bool> values = new Dictionary<string, bool>();
			for (int i = 0; i < count; i++)
				values[nodes[i * 3 + 1]] = true;

			List<int> roots = new List<int>();
			Dictionary<string, List<int>> children = new Dictionary<string, List<int>>();
			for (int i = 0; i < count; i++)
			{
				string parent = nodes[i * 3 + 2];
				if (parent.Length == 0 || !values.ContainsKey(parent))
				{
					roots.Add(i);
					continue;
				}
				List<int> list;
				if (!children.TryGetValue(parent, out list))
				{
					list = new List<int>();
					children[parent] = list;
				}
				list.Add(i);
			}

			output.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
			if (!string.IsNullOrEmpty(CssClass))
				output.AddAttribute(HtmlTextWriterAttribute.Class, CssClass);
			Attributes.AddAttributes(output);
			output.RenderBeginTag(HtmlTextWriterTag.Div);
			if (count > 0)
				RenderNodes(output, nodes, roots, children, new bool[count], "," + Value + ",");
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
