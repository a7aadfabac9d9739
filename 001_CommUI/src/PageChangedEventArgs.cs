using System;

namespace CommUI
{
	///<summary>
	///分页控件换页时的参数：要显示的页（从1开始）
	///</summary>
	public class PageChangedEventArgs : EventArgs
	{
		private int _NewPageIndex;

		public PageChangedEventArgs(int newPageIndex)
		{
			_NewPageIndex = newPageIndex;
		}

		public int NewPageIndex
		{
			get { return _NewPageIndex; }
		}
	}

	public delegate void PageChangedEventHandler(object sender, PageChangedEventArgs e);
}
