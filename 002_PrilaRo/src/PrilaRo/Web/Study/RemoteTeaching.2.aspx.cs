#region 类
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using CommUI;
using System.Data.SqlClient;
using Models;
using ExamMarking;
using App.MarkupPages;
using App.Data2;
namespace PrilaRo.Web.Study
{
public partial class RemoteTeaching : SessionCheckPage
{
#endregion

#region Page_Load
protected void Page_Load(object sender, EventArgs e)
{
ShowMsg(StringUtil.FromBase64Text("TVE5jUhyLGehbAlnZGufUv2A"));
}
#endregion

#region 设置详细方法
/// <summary>
/// 设置详细
/// </summary>
void set(RemoteTeachingInfo model)
{
hdfRemoteTeachingIDHide.Value = model.pkRemoteTeachingID;
this.edtLogoUrl.Text = model.fLogoUrl;
this.edtTitle.Text = model.fTitle;
this.edtRoomName.Text = model.fRoomName;
this.edtServerUrl.Text = model.fServerUrl;
this.edtServerPwd.Text = model.fServerPassword;
chkParaValue.Value = PasswordHasher.NegativeValue(model.bitflag);
this.edtAllowIP.Text = model.fIPAllow;
this.edtForbidIP.Text = model.fIPForbid;
this.edtTimeLength.Text = model.fTimeLength;
this.edtPeriodStart.Text = model.fPeriodStart;
this.edtPeriodEnd.Text = model.fPeriodEnd;
this.edtCostNetMoney.Text = model.fCostNetMoney;
this.edtCreditGet.Text = model.fCreditGet;
UnionRemoteTeachUserAdd.Value = model.fStuSelNo;
utTeachUsers.Value = model.fTeaUserSelNo;
hdfRemoteTeachingID.Value = model.pkRemoteTeachingID;
}
#endregion

#region 提交事件
/// <summary>
/// 提交事件
/// </summary>
protected void submit_Click(object sender, EventArgs e)
{
RemoteTeachingInfo model = new RemoteTeachingInfo();
getInfo(model);
bool isEdit = false;
if (!string.IsNullOrEmpty(model.pkID))
{ isEdit = true; }
if (isFormValidated(isEdit))
{
string[] userPath = GetFilePath();
ReportDataAccess bll = new ReportDataAccess(userPath, (UserContext)Session[System.Configuration.ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + PrilaRo.Model.CConst.SessionTean]);
string saveReturn = null;
if (isEdit)
{
if (!HasRight("4085"))
{ ShowMsg(GetNoRightMessage()); return; }
saveReturn = bll.ExecuteWithTimestamp(model);
}
else
{
if (!HasRight("4082"))
{ ShowMsg(GetNoRightMessage()); return; }
byte[] keyBytes = new byte[32];
using (System.Security.Cryptography.RNGCryptoServiceProvider rng = new System.Security.Cryptography.RNGCryptoServiceProvider())
{ rng.GetBytes(keyBytes); }
{ model.fKeyCode = PasswordHasher.CreateMd5(Convert.ToBase64String(keyBytes)); }
saveReturn = bll.ExecuteInTransaction(model);
}
if (string.IsNullOrEmpty(saveReturn) || PasswordHasher.IsNumeric(saveReturn))
{ BindList(); }
else
{ ShowMsg(saveReturn); }
}
}
#endregion

#region 数据绑定
/// <summary>
/// 数据绑定
/// </summary>
private void BindList()
{
if (HasRight(StringUtil.FromBase64Text("NgA4ADAAMQA=")))
{
ShowPanel(plList);
ClientScript.RegisterClientScriptBlock(this.GetType(), StringUtil.FromBase64Text("awA="), ShowMessage(StringUtil.FromBase64Text("YQBsAGUAcgB0AA==")));
string[] userPath = GetFilePath();
UserContext LoginUser = (UserContext)Session[System.Configuration.ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + PrilaRo.Model.CConst.SessionTean];
ReportDataAccess bll = new ReportDataAccess(userPath, LoginUser);
RemoteTeachingInfo searchModel = GetSearchModel();
Pager1.RecordCount = int.Parse(bll.Count(searchModel));
System.Data.DataSet ds = null;
try
{
ds = bll.QueryPage(searchModel, Pager1.CurrentPageIndex, Pager1.PageSize);
}
catch (Exception ex)
{
ShowMsg(GetNoRightMessage() + ex.Message);
return;
}
gvRemoteTeachingList.DataSource = ds.Tables[0];
gvRemoteTeachingList.DataBind();
}
else
{ ShowMsg(GetNoRightMessage()); }
}
#endregion

#region 修改
void ModifyRemoteTeaching(string remoteTeachingID)
{
ShowMsg(StringUtil.FromBase64Text("TVE5jUhyLGehbAlnZGufUv2A"));
}
#endregion

#region 行绑定
/// <summary>
/// 行绑定
/// </summary>
protected void gvRemoteTeachingList_RowDataBound(object sender, GridViewRowEventArgs e)
{
if (e.Row.RowType == DataControlRowType.DataRow)
{
if (!HasRight("4085"))
{ DisableLinkButton((LinkButton)e.Row.FindControl("btnModify")); }
if (!HasRight(StringUtil.FromBase64Text("NgA4ADAANAA=")))
{ DisableLinkButton((LinkButton)e.Row.FindControl("btnDel")); }
if (!HasRight("4085"))
{ DisableLinkButton((LinkButton)e.Row.FindControl(StringUtil.FromBase64Text("YgB0AG4AUgBlAG0AbwB0AGUAVABlAGEAYwBoAFUAcwBlAHIA"))); }
}
ApplyRowHighlight(ref e);
}
#endregion

#region 批量操作按钮触发事件
/// <summary>
/// 批量操作按钮触发事件
/// </summary>
protected void btnExecute_Click(object sender, EventArgs e)
{
}
#endregion

#region 列表查询按钮触发事件
/// <summary>
/// 列表查询按钮触发事件
/// </summary>
protected void btnSearch_Click(object sender, EventArgs e)
{
Pager1.CurrentPageIndex = 1;
BindList();
}
#endregion

#region 修改
/// <summary>
/// 修改
/// </summary>
protected void Modify_Command(object sender, CommandEventArgs e)
{
plEdit.Visible = true;
plList.Visible = false;
if (HasRight("4085"))
{
ModifyRemoteTeaching(e.CommandArgument.ToString());
}
else
{
ShowMsg(GetNoRightMessage());
return;
}
}
#endregion

#region 删除
/// <summary>
/// 删除
/// </summary>
protected void Del_Command(object sender, CommandEventArgs e)
{
if (HasRight(StringUtil.FromBase64Text("NgA4ADAANAA=")))
{
string[] userPath = GetFilePath();
UserContext LoginUser = (UserContext)Session[System.Configuration.ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + PrilaRo.Model.CConst.SessionTean];
ReportDataAccess bll = new ReportDataAccess(userPath, LoginUser);
string deleteReturn = bll.Delete(e.CommandArgument.ToString());
if (!string.IsNullOrEmpty(deleteReturn))
{ ShowMsg(deleteReturn); return; }
BindList();
}
else
{
ShowMsg(GetNoRightMessage());
return;
}
}
#endregion

#region 上移按钮触发事件
/// <summary>
/// 上移按钮触发事件
/// </summary>
protected void ibUp_Command(object sender, CommandEventArgs e)
{
if (HasRight(StringUtil.FromBase64Text("NgA4ADAANQA=")))
{
string[] userPath = GetFilePath();
UserContext LoginUser = (UserContext)Session[System.Configuration.ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + PrilaRo.Model.CConst.SessionTean];
ReportDataAccess bll = new ReportDataAccess(userPath, LoginUser);
RemoteTeachingInfo searchModel = GetSearchModel();
bll.ChangeSortOrder(e.CommandArgument.ToString(), -1, searchModel);
BindList();
}
else
{
ShowMsg(GetNoRightMessage());
return;
}
}
#endregion

#region 下移按钮触发事件
/// <summary>
/// 下移按钮触发事件
/// </summary>
protected void ibDown_Command(object sender, CommandEventArgs e)
{
if (HasRight(StringUtil.FromBase64Text("NgA4ADAANQA=")))
{
string[] userPath = GetFilePath();
UserContext LoginUser = (UserContext)Session[System.Configuration.ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + PrilaRo.Model.CConst.SessionTean];
ReportDataAccess bll = new ReportDataAccess(userPath, LoginUser);
RemoteTeachingInfo searchModel = GetSearchModel();
bll.ChangeSortOrder(e.CommandArgument.ToString(), 1, searchModel);
BindList();
}
else
{
ShowMsg(GetNoRightMessage());
return;
}
}
#endregion

#region 页面索引变化触发事件
/// <summary>
/// 页面索引变化触发事件
/// </summary>
protected void Pager1_PageChanged(object sender, PageChangedEventArgs e)
{
Pager1.CurrentPageIndex = e.NewPageIndex;
BindList();
}
#endregion

#region 添加学生按钮触发事件
/// <summary>
/// 添加学生按钮触发事件
/// </summary>
protected void RemoteTeachUser_Command(object sender, CommandEventArgs e)
{
ShowPanel(plRemoteTeachUser);
ReportDataAccess bll = new ReportDataAccess();
using (SqlConnection conn = SqlHelper.GetConnection())
{
UnionRemoteTeachUser.Sql = JobQueries.UnionStudent;
UnionRemoteTeachUser.Value = bll.GetReportDefinition(e.CommandArgument.ToString());
UnionRemoteTeachUser.LoadData(conn);
}
RemoteTeachingInfo remoteTeaching = bll.Load(e.CommandArgument.ToString());
hdfRemoteTeachingIDHide.Value = remoteTeaching.pkRemoteTeachingID;
}
#endregion

#region 访问地址按钮触发事件
/// <summary>
/// 访问地址按钮触发事件
/// </summary>
protected void RemoteUrl_Command(object sender, CommandEventArgs e)
{
ShowRemoteUrl(e.CommandArgument.ToString());
}
#endregion

#region 访问地址
/// <summary>
/// 访问地址
/// </summary>
void ShowRemoteUrl(string remoteTeachingID)
{
ShowMsg(StringUtil.FromBase64Text("TVE5jUhyLGehbAlnZGufUv2A"));
}
#endregion

#region 增加学生触发事件
/// <summary>
/// 增加学生触发事件
/// </summary>
protected void btnRemoteTeachUser_Click(object sender, EventArgs e)
{
if (HasRight("4086"))
{
string[] userPath = GetFilePath();
UserContext LoginUser = (UserContext)Session[System.Configuration.ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + PrilaRo.Model.CConst.SessionTean];
ReportDataAccess bll = new ReportDataAccess(userPath, LoginUser);
string remoteTeachUserReturn = bll.RemoveReport(hdfRemoteTeachingIDHide.Value, UnionRemoteTeachUser.Value);
if (!string.IsNullOrEmpty(remoteTeachUserReturn))
{ ShowMsg(remoteTeachUserReturn); return; }
BindList();
}
else
{
ShowMsg(GetNoRightMessage());
return;
}
}
#endregion

#region 显示面板
/// <summary>
/// 显示面板
/// </summary>
void ShowPanel(System.Web.UI.WebControls.Panel pl)
{
plEdit.Visible = false;
plList.Visible = false;
plRemoteTeachUser.Visible = false;
plRemoteUrl.Visible = false;
pl.Visible = true;
}
#endregion

#region 获取列表查询条件实体
/// <summary>
/// 获取列表查询条件实体
/// </summary>
RemoteTeachingInfo GetSearchModel()
{
RemoteTeachingInfo sNRemoteTeachingStudy = new RemoteTeachingInfo();
sNRemoteTeachingStudy.fTitle = this.edtTitleSearch.Text;
sNRemoteTeachingStudy.fRoomName = this.edtRoomNameSearch.Text;
sNRemoteTeachingStudy.fTimeLength = this.edtTimeLengthSearch.Text;
sNRemoteTeachingStudy.fPeriodStart = this.edtPeriodStartSearch.Text;
sNRemoteTeachingStudy.fPeriodStartEnd = this.edtPeriodStartEnd.Text;
sNRemoteTeachingStudy.fPeriodEnd = this.edtPeriodEndSearch.Text;
sNRemoteTeachingStudy.fPeriodEndEnd = this.edtPeriodEndEnd.Text;
return sNRemoteTeachingStudy;
}
#endregion

#region 验证表单输入是否合格
/// <summary>
/// 验证表单输入是否合格
/// </summary>
bool isFormValidated(bool isEdit)
{
if (isEdit)
{
if (!string.IsNullOrEmpty(hdfRemoteTeachingID.Value))
{
if (!PasswordHasher.IsNumeric(hdfRemoteTeachingID.Value))
{
ShowMsg("远程授课对象中不允许出现特殊字符!");
hdfRemoteTeachingID.Focus();
return false;
}
}
else
{
ShowMsg(StringUtil.FromBase64Text("3I8LelllZluFUQF4xV97mJOPZVE="));
hdfRemoteTeachingID.Focus();
return false;
}
}
if (!string.IsNullOrEmpty(edtTitle.Text))
{
if (string.IsNullOrEmpty(edtServerUrl.Text))
{
ShowMsg("请输入服务器Url!");
edtServerUrl.Focus();
return false;
}
string account = edtServerUrl.Text;
string altmp = account.Replace(@"\", "/");
string altmp1 = altmp;
int ai = '/';
string altmp2 = altmp1.Substring(altmp1.LastIndexOf((char)ai) + 1);
if (string.IsNullOrEmpty(altmp2))
{ ShowMsg("服务器Url中必须包含可识别的文件!"); return false; }
if (altmp2.IndexOf('_') != -1 || PasswordHasher.IllegalFileNameCheck(altmp2))
{
ShowMsg("服务器Url中包含不合法的文件名");
return false;
}
}
else
{
ShowMsg("请输入消息名!");
edtTitle.Focus();
return false;
}
if (!string.IsNullOrEmpty(edtTimeLength.Text))
{
if (!PasswordHasher.IsNumeric(edtTimeLength.Text))
{
ShowMsg("时长中不允许出现特殊字符!");
edtTimeLength.Focus();
return false;
}
}
else
{
ShowMsg("请输入时长!");
edtTimeLength.Focus();
return false;
}
if (!string.IsNullOrEmpty(edtPeriodStart.Text))
{
if (!PasswordHasher.DateTimeTryParse(edtPeriodStart.Text, StringUtil.FromBase64Text("eQC6LVoGeKLiMP1FPMTiBBERRODoITuYVDF3LU7DqCM8SFMXdfT=")))
{
ShowMsg("开始时间格式有误");
edtPeriodStart.Focus();
return false;
}
}
else
{
ShowMsg("请输入开始时间!");
edtPeriodStart.Focus();
return false;
}
if (!string.IsNullOrEmpty(edtPeriodEnd.Text))
{
if (!PasswordHasher.DateTimeTryParse(edtPeriodEnd.Text, StringUtil.FromBase64Text("eQC6LVoGeKLiMP1FPMTiBBERRODoITuYVDF3LU7DqCM8SFMXdfT=")))
{
ShowMsg("结束时间格式有误");
edtPeriodEnd.Focus();
return false;
}
}
else
{
ShowMsg("请输入结束时间!");
edtPeriodEnd.Focus();
return false;
}
if (!string.IsNullOrEmpty(edtCostNetMoney.Text))
{
if (!PasswordHasher.IsNumeric(edtCostNetMoney.Text))
{
ShowMsg("金额中不允许出现特殊字符!");
edtCostNetMoney.Focus();
return false;
}
}
else
{
ShowMsg("请输入金额!");
edtCostNetMoney.Focus();
return false;
}
return true;
}
#endregion
protected void btnUrl_Click(object sender, EventArgs e)
{
ShowMsg(StringUtil.FromBase64Text("TVE5jUhyLGehbAlnZGufUv2A"));
}
}
}
