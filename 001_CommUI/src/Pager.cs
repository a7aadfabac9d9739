using System;
using System.ComponentModel;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CommUI
{
	///<summary>
	///分页控件：页码链接回传，触发 PageChanged（页码从1开始）
	///</summary>
	[
	DefaultEvent("PageChanged"),
	DefaultProperty("PageSize"),
	ToolboxData("<{0}:Pager runat=server></{0}:Pager>")
	]
	public class Pager : WebControl, IPostBackEventHandler
	{
		[
		Category("自定义"),
		Description("点击页码时触发，e.NewPageIndex 为要显示的页")
		]
		public event PageChangedEventHandler PageChanged;

		[
		Bindable(true),
		Category("自定义"),
		Description("当前页，从1开始")
		]
		public int CurrentPageIndex
		{
			get
			{
				object o = ViewState["CurrentPageIndex"];
				return (o == null ? 1 : (int)o);
			}
			set
			{
				ViewState["CurrentPageIndex"] = value;
			}
		}

		[
		Bindable(true),
		Category("自定义"),
		Description("每页记录数")
		]
		[DefaultValue(10)]
		public int PageSize
		{
			get
			{
				object o = ViewState["PageSize"];
				return (o == null ? 10 : (int)o);
			}
			set
			{
				ViewState["PageSize"] = value;
			}
		}

		[
		Bindable(true),
		Category("自定义"),
		Description("总记录数")
		]
		public int RecordCount
		{
			get
			{
				object o = ViewState["RecordCount"];
				return (o == null ? 0 : (int)o);
			}
			set
			{
				ViewState["RecordCount"] = value;
			}
		}

		private int PageCount
		{
			get
			{
				int count = (RecordCount + PageSize - 1) / PageSize;
				return (count < 1 ? 1 : count);
			}
		}

		private void RenderLink(HtmlTextWriter output, string text, int pageIndex, bool enabled)
		{
			if (enabled && Enabled)
			{
				output.AddAttribute(HtmlTextWriterAttribute.Href,
					Page.ClientScript.GetPostBackClientHyperlink(this, pageIndex.ToString(CultureInfo.InvariantCulture)));
				output.RenderBeginTag(HtmlTextWriterTag.A);
				output.Write(text);
				output.RenderEndTag();
			}
			else
			{
				output.RenderBeginTag(HtmlTextWriterTag.Span);
				output.Write(text);
				output.RenderEndTag();
			}
			output.Write(" ");
		}

		protected override void Render(HtmlTextWriter output)
		{
			int pageCount = PageCount;
			int current = CurrentPageIndex;

			output.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
			if (!string.IsNullOrEmpty(CssClass))
				output.AddAttribute(HtmlTextWriterAttribute.Class, CssClass);
			Attributes.AddAttributes(output);
			output.RenderBeginTag(HtmlTextWriterTag.Div);

			output.Write(string.Format(CultureInfo.InvariantCulture, "共{0}条记录 第{1}/{2}页 ", RecordCount, current, pageCount));

			RenderLink(output, "首页", 1, current > 1);
			RenderLink(output, "上一页", current - 1, current > 1);

			//最多显示10个页码
			int first = Math.Max(1, current - 4);
			int last = Math.Min(pageCount, first + 9);
			first = Math.Max(1, last - 9);
			for (int i = first; i <= last; i++)
				RenderLink(output, i.ToString(CultureInfo.InvariantCulture), i, i != current);

			RenderLink(output, "下一页", current + 1, current < pageCount);
			RenderLink(output, "尾页", pageCount, current < pageCount);

			output.RenderEndTag();
		}

		// 实现 IPostBackEventHandler 接口：参数为要显示的页
		public virtual void RaisePostBackEvent(string eventArgument)
		{
			int newPageIndex;
			if (!int.TryParse(eventArgument, NumberStyles.Integer, CultureInfo.InvariantCulture, out newPageIndex))
				return;

			if (PageChanged != null)
				PageChanged(this, new PageChangedEventArgs(newPageIndex));
		}
	}
}
