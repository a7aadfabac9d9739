namespace PrilaRo.Web.Study
{
public partial class RemoteTeaching
{
protected global::System.Web.UI.HtmlControls.HtmlForm form1;
protected global::System.Web.UI.WebControls.Literal ltrAdd;
protected global::System.Web.UI.WebControls.HiddenField hdfRemoteTeachingIDHide;
protected global::System.Web.UI.WebControls.Panel validatorSummary;
protected global::System.Web.UI.WebControls.HiddenField hdfRemoteTeachingID;
protected global::System.Web.UI.WebControls.Panel plEdit;
protected global::System.Web.UI.WebControls.TextBox edtLogoUrl;
protected global::System.Web.UI.WebControls.TextBox edtTitle;
protected global::System.Web.UI.WebControls.TextBox edtRoomName;
protected global::System.Web.UI.WebControls.TextBox edtServerUrl;
protected global::System.Web.UI.WebControls.TextBox edtServerPwd;
protected global::CommUI.UnionCheck chkParaValue;
protected global::System.Web.UI.WebControls.TextBox edtAllowIP;
protected global::System.Web.UI.WebControls.TextBox edtForbidIP;
protected global::System.Web.UI.WebControls.TextBox edtTimeLength;
protected global::System.Web.UI.WebControls.TextBox edtPeriodStart;
protected global::System.Web.UI.WebControls.TextBox edtPeriodEnd;
protected global::System.Web.UI.WebControls.TextBox edtCostNetMoney;
protected global::System.Web.UI.WebControls.TextBox edtCreditGet;
protected global::System.Web.UI.WebControls.Repeater rpInfo;
protected global::CommUI.TreeView utTeachUsers;
protected global::CommUI.TreeView UnionRemoteTeachUserAdd;
protected global::System.Web.UI.WebControls.Button btnSubmit;
protected global::System.Web.UI.WebControls.Panel plRemoteTeachUser;
protected global::CommUI.TreeView UnionRemoteTeachUser;
protected global::System.Web.UI.WebControls.Button btnRemoteTeachUser;
protected global::System.Web.UI.WebControls.Panel plRemoteUrl;
protected global::System.Web.UI.WebControls.TextBox edtUrlTeach;
protected global::System.Web.UI.WebControls.TextBox edtUrlClient;
protected global::System.Web.UI.WebControls.Button btnUrl;
protected global::System.Web.UI.WebControls.Panel plList;
protected global::System.Web.UI.WebControls.TextBox edtTitleSearch;
protected global::System.Web.UI.WebControls.TextBox edtRoomNameSearch;
protected global::System.Web.UI.WebControls.TextBox edtTimeLengthSearch;
protected global::System.Web.UI.WebControls.TextBox edtPeriodStartSearch;
protected global::System.Web.UI.WebControls.TextBox edtPeriodStartEnd;
protected global::System.Web.UI.WebControls.TextBox edtPeriodEndSearch;
protected global::System.Web.UI.WebControls.TextBox edtPeriodEndEnd;
protected global::System.Web.UI.WebControls.Button btnSearch;
protected global::System.Web.UI.WebControls.GridView gvRemoteTeachingList;
protected global::CommUI.Pager Pager1;
protected global::System.Web.UI.WebControls.Literal operatorMsg;
}
}
