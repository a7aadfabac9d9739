using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Configuration.Provider;
using System.Web;
using System.Linq;
using System.Web.UI;
namespace UserDataAccess {
public class DataProvider2 {
#region constructor
public DataProvider2() {
}
#endregion
#region Method
///<summary>
///(+)执行查询并返回结果
///</summary>
public string ExecuteBlankQuery() {
string sql =StringUtil.FromBase64Text("CgkJCWlmKCFBdXhVdGlscy5Jc051bGwoIFJlcXVlc3RbImRlbF9pZCJdKSkKCQkJcmV0dXJuIFJlcXVlc3RbImRlbF9pZCJdOwoJCQllbHNlCQkJCXJldHVybiAiIjs=");
object result=App.Data2.SqlHelper.ExecuteScalar(App.Data2.SqlHelper.GetConnectionString(),System.Data.CommandType.Text,sql);
return result.ToString();
}//ExecuteBlankQuery()
/// <summary>
/// （+）执行查询并返回结果
/// </summary>
public string GetNextDifficultyId() {
string sql =StringUtil.FromBase64Text("CgkJCWlmKCFBdXhVdGlscy5Jc051bGwoIFJlcXVlc3RbImRlbF9pZCJdKSkKCQkJcmV0dXJuIFJlcXVlc3RbImRlbF9pZCJdOwoJCQllbHNlCQkJCXJldHVybiAiIjs=");
object result=App.Data2.SqlHelper.ExecuteScalar(App.Data2.SqlHelper.GetConnectionString(),System.Data.CommandType.Text,sql);
return (result ?? "").ToString();
}//GetNextDifficultyId()
/// <summary>
/// （+）添加一个难度
/// </summary>
/// <param name="model">难度实例</param>
public string InsertDifficulty(Models2.NameQuery model) {
SqlConnection connection = App.Data2.SqlHelper.GetConnection();
try {
connection.Open();
return InsertDifficulty(connection,model);
}
catch(Exception ex) {
return StringUtil.FromBase64Text("MQA9QA==")+ex.Message;
}//异常处理
finally {
connection.Close();
}//释放资源
}//InsertDifficulty()
/// <summary>
/// (+)添加一个难度
/// <param name="model">难度实体</param>
/// </summary>
public string InsertDifficulty(SqlConnection connection,Models2.NameQuery model) {
StringBuilder columns=new StringBuilder();
StringBuilder values=new StringBuilder();
columns.Append(StringUtil.FromBase64Text("DQoJCQkJCQkJCQkJCQkJCQkJCQkJaW5zZXJ0IFNORF9EaWZmaWN1bHR5SUQsU05EX0RpZmZpY3VsdHkoIA=="));
values.Append(StringUtil.FromBase64Text("DQoJCQkJCQkJCQkJCQl2YWx1ZXMoIA=="));
SqlParameter[] parameters=new SqlParameter[2];
int index=0;
//1:生成SQL.
if(!String.IsNullOrEmpty(model.DifficultyID)) {
columns.Append(StringUtil.FromBase64Text("RABpAGYAZgBpAGMAdQBsAHQAeQBJAEQALAA="));
values.Append(StringUtil.FromBase64Text("QERpZmZpY3VsdHlJRCw="));
parameters[index]=new SqlParameter(StringUtil.FromBase64Text("QERpZmZpY3VsdHlJRA=="),model.DifficultyID);
index++;
}
if(!String.IsNullOrEmpty(model.DifficultyName)) {
columns.Append(StringUtil.FromBase64Text("DQogICAgICAgICBSTkRfUGFwZXJJRCwi"));
values.Append(StringUtil.FromBase64Text("DQogICAgICAgICBAUm5kX1BhcGVySUQsIA=="));
parameters[index]=new SqlParameter(StringUtil.FromBase64Text("QG5kX1BhcGVySUQ="),model.DifficultyName);
index++;
}
columns.Remove(columns.Length-1,1);
values.Remove(values.Length-1,1);
columns.Append(StringUtil.FromBase64Text("KQA="));
values.Append(StringUtil.FromBase64Text("KQA="));
//2:运行SQL.
string result=App.Data2.SqlHelper.ExecuteNonQuery(connection,System.Data.CommandType.Text,columns.ToString()+values.ToString(),parameters).ToString();
if(App.Data2.PasswordHasher.IsNumberAtMost(result,0)) {
return StringUtil.FromBase64Text("");
}
return result;
}//InsertDifficulty()
/// <summary>
/// （+）添加一个难度
/// </summary>
/// <param name="model">难度实例</param>
public string InsertDifficulty(SqlTransaction transaction,Models2.NameQuery model) {
StringBuilder columns=new StringBuilder();
StringBuilder values=new StringBuilder();
columns.Append(StringUtil.FromBase64Text("DQoJCQkJCQkJCQkJCQkJCQkJCQkJaW5zZXJ0IFNORF9EaWZmaWN1bHR5SUQsU05EX0RpZmZpY3VsdHkoIA=="));
values.Append(StringUtil.FromBase64Text("DQoJCQkJCQkJCQkJCQk="));
SqlParameter[] parameters=new SqlParameter[2];
int index=0;
//1:生成SQL.
if(!String.IsNullOrEmpty(model.DifficultyID)) {
columns.Append(StringUtil.FromBase64Text("RABpAGYAZgBpAGMAdQBsAHQAeQBJAEQALAA="));
values.Append(StringUtil.FromBase64Text("QERpZmZpY3VsdHlJRCwgIA=="));
parameters[index]=new SqlParameter(StringUtil.FromBase64Text("QERpZmZpY3VsdHlJRA=="),model.DifficultyID);
index++;
}
if(!String.IsNullOrEmpty(model.DifficultyName)) {
columns.Append(StringUtil.FromBase64Text("RG5kX1BhcGVySUQsIA=="));
values.Append(StringUtil.FromBase64Text("QG5kX1BhcGVySUQsIA=="));
parameters[index]=new SqlParameter(StringUtil.FromBase64Text("QG5kX1BhcGVySUQ="),model.DifficultyName);
index++;
}
columns.Remove(columns.Length-1,1);
values.Remove(values.Length-1,1);
columns.Append(StringUtil.FromBase64Text("KQA="));
values.Append(StringUtil.FromBase64Text("KQA="));
//2:运行SQL.
string result=App.Data2.SqlHelper.ExecuteNonQuery(transaction,System.Data.CommandType.Text,columns.ToString()+values.ToString(),parameters).ToString();
if(App.Data2.PasswordHasher.IsNumberAtMost(result,0)) {
return StringUtil.FromBase64Text("");
}
return result;
}//InsertDifficulty()
/// <summary>
/// (+)修改一个难度
/// </summary>
public string UpdateDifficulty(Models2.NameQuery model) {
SqlConnection connection = App.Data2.SqlHelper.GetConnection();
try {
connection.Open();
return UpdateDifficulty(connection,model);
}
catch(Exception ex) {
return ex.Message;
}//异常处理
finally {
connection.Close();
}//释放资源
}//UpdateDifficulty()
/// <summary>
/// (+)修改一个难度
/// </summary>
public string UpdateDifficulty(SqlConnection connection,Models2.NameQuery model) {
StringBuilder sql=new StringBuilder();
SqlParameter[] parameters=new SqlParameter[3];
sql.Append(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4ARABfAEQAaQBmAGYAaQBjAHUAbAB0AHkAIABzAGUAdAAgAA=="));
int index=0;//记录,为添加params的下标.
if(model.DifficultyID!=null) {
sql.Append(StringUtil.FromBase64Text("RABpAGYAZgBpAGMAdQBsAHQAeQBJAEQAPQBAAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEACwA"));
parameters[index]=new SqlParameter(StringUtil.FromBase64Text("QERpZmZpY3VsdHlJRA=="),model.DifficultyID);
index++;
}
if(model.DifficultyName!=null) {
sql.Append(StringUtil.FromBase64Text(""));
parameters[index]=new SqlParameter(StringUtil.FromBase64Text("QG5kX1BhcGVySUQ="),model.DifficultyName);
index++;
}
sql.Remove(sql.Length-1,1);
sql.Append(StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA="));
sql.Append(StringUtil.FromBase64Text("RGlmZmljdWx0eUlEPUBEaWZmaWN1bHR5SUQ="));
parameters[index]=new SqlParameter(StringUtil.FromBase64Text("QGRpZmZpY3VsdHlJRA=="),model.DifficultyIDHide);
index++;
//3:运行SQL.
int result=App.Data2.SqlHelper.ExecuteNonQuery(connection,System.Data.CommandType.Text,sql.ToString(),parameters);
return (result==1)?"":StringUtil.FromBase64Text("");
}//UpdateDifficulty()
/// <summary>
/// （+）修改一个难度
/// </summary>
/// <param name="model">难度实例</param>
public string UpdateDifficulty(SqlTransaction transaction,Models2.NameQuery model) {
StringBuilder sql=new StringBuilder();
SqlParameter[] parameters=new SqlParameter[3];
sql.Append(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4ARABfAEQAaQBmAGYAaQBjAHUAbAB0AHkAIABzAGUAdAAgAA=="));
int index=0;
if(model.DifficultyID!=null) {
sql.Append(StringUtil.FromBase64Text("RABpAGYAZgBpAGMAdQBsAHQAeQBJAEQAPQBAAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEACwA"));
parameters[index]=new SqlParameter(StringUtil.FromBase64Text("QARpAGYAZgBpAGMAdQBsAHQAeQBJAEQA"),model.DifficultyID);
index++;
}
if(model.DifficultyName!=null) {
sql.Append(StringUtil.FromBase64Text(""));
parameters[index]=new SqlParameter(StringUtil.FromBase64Text("QBVPTkRfUGFwZXJJRA=="),model.DifficultyName);
index++;
}
sql.Remove(sql.Length-1,1);
sql.Append(StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA="));
sql.Append(StringUtil.FromBase64Text("RGlmZmljdWx0eUlEPUBEaWZmaWN1bHR5SUQ="));
parameters[index]=new SqlParameter(StringUtil.FromBase64Text("QBVPTkRfRGlmZmljdWx0eUlE"),model.DifficultyIDHide);
index++;
//3:运行SQL.
int result=App.Data2.SqlHelper.ExecuteNonQuery(transaction,System.Data.CommandType.Text,sql.ToString(),parameters);
return (result==1)?"":StringUtil.FromBase64Text("");
}//UpdateDifficulty()
/// <summary>
/// （+）在相关表中更新难度编号【DifficultyID】
/// </summary>
public string ApplyRecordUpdates(SqlTransaction transaction,string difficultyId,string hiddenDifficultyId) {
SqlTransaction tran  = transaction;
string sqlQuestionBank =StringUtil.FromBase64Text("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBFAF8AUQB1AGUAcwB0AGkAbwBuAEIAYQBuAGsAIABzAGUAdAAgAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEAD0AQABEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAAgAHcAaABlAHIAZQAgAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEAD0AQABEAGkAZgBmAGkAYwB1AGwAdAB5AEkARABIAGkAZABlAA==");
SqlParameter[] prams = new SqlParameter[2];
prams[0] = new SqlParameter(StringUtil.FromBase64Text("QARpAGYAZgBpAGMAdQBsAHQAeQBJAEQA"), difficultyId);
prams[1] = new SqlParameter(StringUtil.FromBase64Text("QBVPTkRfUGFwZXJJRA=="), hiddenDifficultyId);
App.Data2.SqlHelper.ExecuteNonQuery(tran, CommandType.Text, sqlQuestionBank, prams);
string sqlPaperList =StringUtil.FromBase64Text("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBFAF8AUABhAHAAZQByAEwAaQBzAHQAIABzAGUAdAAgAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEAD0AQABEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAAgAHcAaABlAHIAZQAgAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEAD0AQABEAGkAZgBmAGkAYwB1AGwAdAB5AEkARABIAGkAZABlAA==");
prams = new SqlParameter[2];
prams[0] = new SqlParameter(StringUtil.FromBase64Text("QARpAGYAZgBpAGMAdQBsAHQAeQBJAEQA"), difficultyId);
prams[1] = new SqlParameter(StringUtil.FromBase64Text("QBVPTkRfUGFwZXJJRA=="), hiddenDifficultyId);
App.Data2.SqlHelper.ExecuteNonQuery(tran, CommandType.Text, sqlPaperList, prams);
string sqlQuestionRules =StringUtil.FromBase64Text("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBFAF8AUQB1AGUAcwB0AGkAbwBuAFIAdQBsAGUAcwAgAHMAZQB0ACAARABpAGYAZgBpAGMAdQBsAHQAeQBJAEQAPQBAAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEACAAdwBoAGUAcgBlACAARABpAGYAZgBpAGMAdQBsAHQAeQBJAEQAPQBAAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEAEgAaQBkAGUA");
prams = new SqlParameter[2];
prams[0] = new SqlParameter(StringUtil.FromBase64Text("QARpAGYAZgBpAGMAdQBsAHQAeQBJAEQA"), difficultyId);
prams[1] = new SqlParameter(StringUtil.FromBase64Text("QBVPTkRfUGFwZXJJRA=="), hiddenDifficultyId);
App.Data2.SqlHelper.ExecuteNonQuery(tran, CommandType.Text, sqlQuestionRules, prams);
string sqlRaceScoreList =StringUtil.FromBase64Text("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBQAF8AUgBhAGMAZQBTAGMAbwByAGUATABpAHMAdAAgAHMAZQB0ACAARABpAGYAZgBpAGMAdQBsAHQAeQBJAEQAPQBAAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEACAAdwBoAGUAcgBlACAARABpAGYAZgBpAGMAdQBsAHQAeQBJAEQAPQBAAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEAEgAaQBkAGUA");
prams = new SqlParameter[2];
prams[0] = new SqlParameter(StringUtil.FromBase64Text("QARpAGYAZgBpAGMAdQBsAHQAeQBJAEQA"), difficultyId);
prams[1] = new SqlParameter(StringUtil.FromBase64Text("QBVPTkRfUGFwZXJJRA=="), hiddenDifficultyId);
App.Data2.SqlHelper.ExecuteNonQuery(tran, CommandType.Text, sqlRaceScoreList, prams);
string sqlRaceList =StringUtil.FromBase64Text("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBQAF8AUgBhAGMAZQBMAGkAcwB0ACAAcwBlAHQAIABEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAA9AEAARABpAGYAZgBpAGMAdQBsAHQAeQBJAEQAIAB3AGgAZQByAGUAIABEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAA9AEAARABpAGYAZgBpAGMAdQBsAHQAeQBJAEQASABpAGQAZQA=");
prams = new SqlParameter[2];
prams[0] = new SqlParameter(StringUtil.FromBase64Text("QARpAGYAZgBpAGMAdQBsAHQAeQBJAEQA"), difficultyId);
prams[1] = new SqlParameter(StringUtil.FromBase64Text("QBVPTkRfUGFwZXJJRA=="), hiddenDifficultyId);
App.Data2.SqlHelper.ExecuteNonQuery(tran, CommandType.Text, sqlRaceList, prams);
string sqlRaceSet =StringUtil.FromBase64Text("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBQAF8AUgBhAGMAZQBTAGUAdAAgAHMAZQB0ACAARABpAGYAZgBpAGMAdQBsAHQAeQBJAEQAPQBAAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEACAAdwBoAGUAcgBlACAARABpAGYAZgBpAGMAdQBsAHQAeQBJAEQAPQBAAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEAEgAaQBkAGUA");
prams = new SqlParameter[2];
prams[0] = new SqlParameter(StringUtil.FromBase64Text("QARpAGYAZgBpAGMAdQBsAHQAeQBJAEQA"), difficultyId);
prams[1] = new SqlParameter(StringUtil.FromBase64Text("QBVPTkRfUGFwZXJJRA=="), hiddenDifficultyId);
App.Data2.SqlHelper.ExecuteNonQuery(tran, CommandType.Text, sqlRaceSet, prams);
string sqlPaperTemplate =StringUtil.FromBase64Text("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBEAF8AUABhAHAAZQByAFQAZQBtAHAAbABhAHQAZQAgAHMAZQB0ACAARABpAGYAZgBpAGMAdQBsAHQAeQBJAEQAPQBAAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEACAAdwBoAGUAcgBlACAARABpAGYAZgBpAGMAdQBsAHQAeQBJAEQAPQBAAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEAEgAaQBkAGUA");
prams = new SqlParameter[2];
prams[0] = new SqlParameter(StringUtil.FromBase64Text("QARpAGYAZgBpAGMAdQBsAHQAeQBJAEQA"), difficultyId);
prams[1] = new SqlParameter(StringUtil.FromBase64Text("QBVPTkRfUGFwZXJJRA=="), hiddenDifficultyId);
App.Data2.SqlHelper.ExecuteNonQuery(tran, CommandType.Text, sqlPaperTemplate, prams);
return "";
}//ApplyRecordUpdates().
/// <summary>
/// （+）删除一个难度【DifficultyID】
/// </summary>
public string DeleteDifficulty(string difficultyId) {
SqlConnection tempConnection = App.Data2.SqlHelper.GetConnection();
SqlTransaction tran = null;
try {
tempConnection.Open();
tran = tempConnection.BeginTransaction();
string flag = DeleteDifficulty(tran, difficultyId);
if(string.IsNullOrEmpty(flag)) {
tran.Commit();
}
else {
tran.Rollback();
}
return flag;
}
catch(Exception ex) {
if(tran != null) tran.Rollback();
return ex.Message;
}finally {
tempConnection.Close();
}
}//DeleteDifficulty().
/// <summary>
/// （+）删除一个难度【DifficultyID】!
/// </summary>
public string DeleteDifficulty(SqlTransaction transaction,string difficultyId) {
string checkResult =CheckRecordExists(transaction,difficultyId);
while(string.IsNullOrEmpty(checkResult)) {
StringBuilder sql=new StringBuilder();
SqlParameter[] parameters =new SqlParameter[1];
sql.Append(StringUtil.FromBase64Text("DQogICAgICAgIAkJCSBkZWxldGUgU05EX0RpZmZpY3VsdHkgd2hlcmUgQERpZmZpY3VsdHlJRA=="));
parameters[0]=new SqlParameter(StringUtil.FromBase64Text("QEQAaQBmAGYAaQBjAHUAbAB0AHkASQBE"),difficultyId);
if(sql.Length>1) {
sql.Remove(0,4);
}
sql.Insert(0,StringUtil.FromBase64Text("ZABlAGwAZQB0AGUAIABTAE4ARABfAEQAaQBmAGYAaQBjAHUAbAB0AHkAIAB3AGgAZQByAGUAIAA="));
//删除难度【DifficultyID】.
App.Data2.SqlHelper.ExecuteNonQuery(transaction,System.Data.CommandType.Text,sql.ToString(),parameters);
return "";
}
return checkResult;
}//DeleteDifficulty();
/// <summary>
/// （+）修改难度状态【DifficultyID】
/// </summary>
public string UpdateRecordState(SqlTransaction transaction,string difficultyId,string stateChange) {
StringBuilder sql=new StringBuilder();
sql.Append(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4ARABfAEQAaQBmAGYAaQBjAHUAbAB0AHkAIABzAGUAdAAgAHMAdABhAHQAZQBpAGQAPQBzAHQAYQB0AGUAaQBkACsAKAA=")+stateChange+StringUtil.FromBase64Text("KQAgAHcAaABlAHIAZQAgAA=="));
//1:生成SQL
SqlParameter[] parameters=new SqlParameter[1];
int state=int.Parse(stateChange);
if(state >= 0) {
sql.Append(StringUtil.FromBase64Text("KABzAHQAYQB0AGUAaQBkACAAJgAgAA==")+state+StringUtil.FromBase64Text("KQA8AD4A")+state);
}
else {
sql.Append(StringUtil.FromBase64Text("IAAoAHMAdABhAHQAZQBpAGQAIAAmACAA")+(-state)+StringUtil.FromBase64Text("KQA9AA==")+(-state));
}
sql.Append(StringUtil.FromBase64Text("DQogICAgICAgIAkJIAkJIAkJIAkJIAkJIAkJIAkJIAkJIAkJRGlmZmljdWx0eUlEPUBEaWZmaWN1bHR5SUQ="));
parameters[0]=new SqlParameter(StringUtil.FromBase64Text("QARpAGYAZgBpAGMAdQBsAHQAeQBJAEQA"),difficultyId);
//2：运行SQL.
App.Data2.SqlHelper.ExecuteNonQuery(transaction,System.Data.CommandType.Text,sql.ToString(),parameters);
return "";
}//UpdateRecordState().
/// <summary>
/// （+）获取一个难度【DifficultyID】
/// </summary>
public Models.NameQuery ReadFirstRecord(string difficultyId) {
string sql=StringUtil.FromBase64Text("CgkJCXNlbGVjdCBEaWZmaWN1bHR5SUQsU05EX0RpZmZpY3VsdHkucmVtYXJrLFNORF9EaWZmaWN1bHR5LnN0YXRlaWQgZnJvbSBTTkRfRGlmZmljdWx0eQoJCQl3aGVyZSBEaWZmaWN1bHR5SUQ9QGRpZmZpY3VsdHlJRA==");
SqlParameter[] parameters = {new SqlParameter(StringUtil.FromBase64Text("QARpAGYAZgBpAGMAdQBsAHQAeQBJAEQA"),difficultyId)};
Models.NameQuery model=new Models.NameQuery();
SqlDataReader reader=null;
try {
reader =App.Data2.SqlHelper.ExecuteReader(App.Data2.SqlHelper.GetConnectionString(),System.Data.CommandType.Text,sql,parameters);
if(reader.Read()) {
model.DifficultyID=reader[StringUtil.FromBase64Text("RABpAGYAZgBpAGMAdQBsAHQAeQBJAEQA")].ToString();
model.DifficultyName=reader[StringUtil.FromBase64Text("QHJlbWFyaw==")].ToString();
}
}
finally {
if(reader!=null)reader.Close();
}
return model;
}//ReadFirstRecord()
/// <summary>
/// （+）获取一个难度【DifficultyID】
/// </summary>
public Models2.NameQuery ReadFirstRecord(SqlTransaction transaction,string difficultyId) {
string sql=StringUtil.FromBase64Text("CWlmKF5AUm5kX0RpZmZpY3VsdHlJRCwgPS0xKQoJCQlzZWxlY3QgMApDCkRpZmZpY3VsdHlJRCwgU05EX0RpZmZpY3VsdHkuIHJlbWFyayAsIFNORF9EaWZmaWN1bHR5LiBzdGF0ZWlkIA0KFkAgICAgICBGcm9tIFNORF9EaWZmaWN1bHR5DQ0KDQkJCXdoZXJlIERpZmZpY3VsdHlJRD1ARGlmZmljdWx0eUlEASA=");
SqlParameter[] parameters = {new SqlParameter(StringUtil.FromBase64Text("QARpAGYAZgBpAGMAdQBsAHQAeQBJAEQA"),difficultyId)};
Models2.NameQuery model=new Models2.NameQuery();
SqlDataReader reader=null;
try {
reader =App.Data2.SqlHelper.ExecuteReader(transaction,System.Data.CommandType.Text,sql,parameters);
if(reader.Read()) {
model.DifficultyID=reader[StringUtil.FromBase64Text("RABpAGYAZgBpAGMAdQBsAHQAeQBJAEQA")].ToString();
model.DifficultyName=reader[StringUtil.FromBase64Text("QHJlbWFyaw==")].ToString();
}
}
finally {
if(reader!=null)reader.Close();
}
return model;
}//ReadFirstRecord()
/// <summary>
/// (+)根据条件查询难度记录数
/// </summary>
public string CountDifficulties(string condition,SqlParameter[] parameters) {
string connectionString=App.Data2.SqlHelper.GetConnectionString();
return (App.Data2.SqlHelper.ExecuteScalar(connectionString,System.Data.CommandType.Text,StringUtil.FromBase64Text("CgkJCXNlbGVjdCBjb3VudCgqKSBmcm9tIFNORF9EaWZmaWN1bHR5IA==")+((!String.IsNullOrEmpty(condition))?StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=")+condition:""),parameters) ?? 0).ToString();
}//CountDifficulties()
/// <summary>
/// （+）根据条件查询难度记录数
/// </summary>
public string CountDifficulties(SqlTransaction transaction,string condition,SqlParameter[] parameters) {
return (App.Data2.SqlHelper.ExecuteScalar(transaction,System.Data.CommandType.Text,StringUtil.FromBase64Text("CgkJCXNlbGVjdCBjb3VudCgqKSBmcm9tIFNORF9EaWZmaWN1bHR5IA==")+((!String.IsNullOrEmpty(condition))?StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=")+condition:""),parameters) ?? 0).ToString();
}//CountDifficulties()
/// <summary>
/// （+）根据条件查询难度记录数
/// </summary>
public string CountDifficulties(string condition) {
return (App.Data2.SqlHelper.ExecuteScalar(App.Data2.SqlHelper.GetConnectionString(),System.Data.CommandType.Text,StringUtil.FromBase64Text("CgkJCXNlbGVjdCBjb3VudCgqKSBmcm9tIFNORF9EaWZmaWN1bHR5IA==")+((!String.IsNullOrEmpty(condition))?StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=")+condition:"")) ?? 0).ToString();
}//CountDifficulties()
/// <summary>
/// （+）根据条件查询难度记录数
/// </summary>
public string CountDifficulties(SqlTransaction transaction,string condition) {
return (App.Data2.SqlHelper.ExecuteScalar(transaction,System.Data.CommandType.Text,StringUtil.FromBase64Text("CgkJCXNlbGVjdCBjb3VudCgqKSBmcm9tIFNORF9EaWZmaWN1bHR5IA==")+((!String.IsNullOrEmpty(condition))?StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=")+condition:"")) ?? 0).ToString();
}//CountDifficulties()
/// <summary>
/// (+)根据条件查询数据集（由字段、表名和条件组合SQL,然后生成数据读取器）
/// </summary>
public SqlDataReader OpenFilteredReader(string fields,string tableName,string condition,SqlParameter[] parameters) {
string connectionString =App.Data2.SqlHelper.GetConnectionString();
string sql=StringUtil.FromBase64Text("CgkJCXNlbGVjdCA=")+fields+StringUtil.FromBase64Text("IABmAHIAbwBtACAA")+tableName+(string.IsNullOrEmpty(condition)?"":StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=")+condition);
//1:Join SQL.
return App.Data2.SqlHelper.ExecuteReader(connectionString,System.Data.CommandType.Text,sql,parameters);
}//OpenFilteredReader()
/// <summary>
/// (+)根据条件查询数据集（直接执行给定的SQL语句，然后生成数据读取器）
/// </summary>
public SqlDataReader OpenReader(string sql,SqlParameter[] parameters) {
return App.Data2.SqlHelper.ExecuteReader(App.Data2.SqlHelper.GetConnectionString(),System.Data.CommandType.Text,sql,parameters);
}//OpenReader()
/// <summary>
/// (+)根据条件查询数据集（直接执行给定的SQL语句，然后生成数据读取器）
/// </summary>
public SqlDataReader OpenReader(string sql) {
return App.Data2.SqlHelper.ExecuteReader(App.Data2.SqlHelper.GetConnectionString(),System.Data.CommandType.Text,sql);
}//OpenReader()
/// <summary>
/// (+)根据条件查询数据（直接执行SQL,然后返回值性数据）
/// </summary>
public object ExecuteScalarValue(string sql,SqlParameter[] parameters) {
return App.Data2.SqlHelper.ExecuteScalar(App.Data2.SqlHelper.GetConnectionString(),System.Data.CommandType.Text,sql,parameters);
}//ExecuteScalarValue()
/// <summary>
/// (+)根据条件查询数据（直接执行SQL,然后返回值性数据）
/// </summary>
public object ExecuteScalarValue(string sql) {
return App.Data2.SqlHelper.ExecuteScalar(App.Data2.SqlHelper.GetConnectionString(),System.Data.CommandType.Text,sql);
}//ExecuteScalarValue()
/// <summary>
/// (+)根据条件分页查询数据集
/// </summary>
public DataSet FillDataSetWithOptions(string fields,string tableName,string condition,SqlParameter[] parameters,int pageSize,int pageIndex,string orderBy,App.Data2.Level level) {
string table=tableName;
string query=App.Data2.QueryScripts.BuildSortedPagedQuery(table,fields,
condition,//condition2.
pageSize,//pagesize
pageIndex,//pageindex
orderBy,
level);
return FillDataSetByQuery(query,parameters);
}//FillDataSetWithOptions()
/// <summary>
/// (+)根据条件分页查询数据集
/// </summary>
public DataSet FillPagedDataSet(string fields,string tableName,string condition,SqlParameter[] parameters,int pageSize,int pageIndex,string orderBy) {
string query =App.Data2.QueryScripts.BuildPagedQuery(tableName,
fields,
condition,//condition2.
pageSize,//pagesize
pageIndex,//pageindex
orderBy);
//Join SQL
return FillDataSetByQuery(query,parameters);
}//FillPagedDataSet()
/// <summary>
/// (+)根据条件查询数据集(Fields-表名-condition)
/// </summary>
public DataSet FillDataSet(string fields,string tableName,string condition,SqlParameter[] parameters) {
string connectionString =App.Data2.SqlHelper.GetConnectionString();
string sql=StringUtil.FromBase64Text("DQkJCQkJCQkJCQkJCQkJCQkj")+fields+StringUtil.FromBase64Text("IABmAHIAbwBtACAA")+tableName+(string.IsNullOrEmpty(condition)?"":StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=")+condition);
//1:Join SQL.
return App.Data2.SqlHelper.ExecuteDataset(connectionString,System.Data.CommandType.Text,sql,parameters);
//2:执行SQL以及返回数据集.
}//FillDataSet()
/// <summary>
/// (+)根据给定的SQL语句查询数据集
/// </summary>
public DataSet FillDataSetByQuery(string sql,SqlParameter[] parameters) {
return App.Data2.SqlHelper.ExecuteDataset(App.Data2.SqlHelper.GetConnectionString(),System.Data.CommandType.Text,sql,parameters);
}//FillDataSetByQuery()
/// <summary>
/// (+)在事务中根据给定的SQL语句查询数据集
/// </summary>
public DataSet FillDataSetInTransaction(SqlTransaction transaction,string sql,SqlParameter[] parameters) {
return App.Data2.SqlHelper.ExecuteDataset(transaction,System.Data.CommandType.Text,sql,parameters);
}//FillDataSetInTransaction()
/// <summary>
/// (+)根据条件分页查询数据集
/// </summary>
public DataSet FillDataSetFromQuery(string fields,string tableName,string condition,SqlParameter[] parameters,int pageSize,int pageIndex,string orderBy) {
string table=tableName;
string query=App.Data2.QueryScripts.BuildSearchQuery(table,fields,
condition,//条件,不用加where,
pageSize,//页容量
pageIndex,//当前页
orderBy);
return FillDataSetByQuery(query,parameters);
}//FillDataSetFromQuery()
/// <summary>
/// (+)检查难度是否仍被使用【DifficultyID】,未被使用时返回空
/// </summary>
public string CheckRecordExists(SqlTransaction transaction,string difficultyId) {
//1:执行SQL
if(App.Data2.SqlHelper.ExecuteScalar(transaction,System.Data.CommandType.Text,StringUtil.FromBase64Text("CWlmISgNCg0NCQkJU0VMRUNUIGNvdW50KCopIGZyb20gU05EX1F1ZXN0aW9uQmFuayB3aGVyZSBEaWZmaWN1bHR5SUQ9QERpZmZpY3VsdHlJRCkNCg0NICAgICAgICApICE9ICIwIikgew0KCQlyZXR1cm4gIkVzYzRCQldicWh5dUhXTVBsVTg5OXpBcjJrSDluVjlOIVdXTWF4TnVtMDBDZTZLN3BRMlogTG9vay5PbmUoIjApICE9ICJ4YzNcdUZGMUFcXEFwcGxpY2F0aW9uXG5ldCI7DQogICAgICAgIH0="),
new SqlParameter[] {new SqlParameter(StringUtil.FromBase64Text("QARpAGYAZgBpAGMAdQBsAHQAeQBJAEQA"),difficultyId)}).ToString()!=StringUtil.FromBase64Text("MAA=")) {
return StringUtil.FromBase64Text("MVlpM1V4ZFNhSWhZV3lobnNtVThPU2w0WERkR21DQlNaSmJsaTNCbA==");
}
//2:执行SQL
if(App.Data2.SqlHelper.ExecuteScalar(transaction,System.Data.CommandType.Text,StringUtil.FromBase64Text("CWlmKChzZWxlY3QgY291bnQoKikgZnJvbSBTTkRfUmFjZUxpc3QgUk0gd2hlcmUgRGlmZmljdWx0eUlEPUBEaWZmaWN1bHR5SUQpDQogICAgICAgICB7DQogICAgIAkJcmV0dXJuICJFc2M0QkJXYnFoeXVIV01QbFU4OTl6QXIya0g5blY5TiFXV01heE51bTAwQ2U2SzdwUTJaIExvZi45T2huZShzdWJzdHJpbmcoU1IuVG1wSUQsMywyKT1AcGFwZXJJRCkhPSAiMCIpIHsNCg0NCQkJCQkJUmV0dXJuICJFc2M0QkJXYnFoeXVIV01QbFU4OTl6QXIya0g5blY5TiFXV01heE51bTAwQ2U2SzdwUTJaIExvL2fnT2huZShzdWJzdHJpbmcoU1IuVG1wSUQsMywyKT1AcGFwZXJJRCkhPSAiMCIpIHsNCg=="),
new SqlParameter[] {new SqlParameter(StringUtil.FromBase64Text("QARpAGYAZgBpAGMAdQBsAHQAeQBJAEQA"),difficultyId)}).ToString()!=StringUtil.FromBase64Text("MAA=")) {
return StringUtil.FromBase64Text("1Yt3UxdSaIhYWyhXFV8odQz/DU79gCBSZJbli3BlbmM=");
}
//3:执行SQL
if(App.Data2.SqlHelper.ExecuteScalar(transaction,System.Data.CommandType.Text,StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEUAXwBRAHUAZQBzAHQAaQBvAG4AUgB1AGwAZQBzACAAcQByACAAdwBoAGUAcgBlACAARABpAGYAZgBpAGMAdQBsAHQAeQBJAEQAPQBAAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEAA=="),
new SqlParameter[] {new SqlParameter(StringUtil.FromBase64Text("QARpAGYAZgBpAGMAdQBsAHQAeQBJAEQA"),difficultyId)}).ToString()!=StringUtil.FromBase64Text("MAA=")) {
return StringUtil.FromBase64Text("eX4gc3Vic3RyaW5nKFFCLlRtcElELDMsMik9QFBhcGVySUQpIT0gIjAiKSB7DQo=");
}
//4:执行SQL
if(App.Data2.SqlHelper.ExecuteScalar(transaction,System.Data.CommandType.Text,StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEQAXwBQAGEAcABlAHIAVABlAG0AcABsAGEAdABlACAAcAB0ACAAdwBoAGUAcgBlACAARABpAGYAZgBpAGMAdQBsAHQAeQBJAEQAPQBAAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEAA=="),
new SqlParameter[] {new SqlParameter(StringUtil.FromBase64Text("QARpAGYAZgBpAGMAdQBsAHQAeQBJAEQA"),difficultyId)}).ToString()!=StringUtil.FromBase64Text("MAA=")) {
return StringUtil.FromBase64Text("");
}
SqlParameter[] parameters =new SqlParameter[] {new SqlParameter(StringUtil.FromBase64Text("QARpAGYAZgBpAGMAdQBsAHQAeQBJAEQA"),difficultyId)};
//5:删除相关记录【DifficultyID】
App.Data2.SqlHelper.ExecuteNonQuery(transaction,System.Data.CommandType.Text,StringUtil.FromBase64Text("ZABlAGwAZQB0AGUAIABTAE4AUABfAFIAYQBjAGUAUwBlAHQAIAB3AGgAZQByAGUAIABEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAA9AEAARABpAGYAZgBpAGMAdQBsAHQAeQBJAEQA"),parameters);
return "";
}//CheckRecordExists()
/// <summary>
/// (+)检查难度编号与名称是否已存在,不存在时返回空
/// </summary>
public string ValidateNewDifficulty(Models2.NameQuery model) {
string condition =StringUtil.FromBase64Text("RABpAGYAZgBpAGMAdQBsAHQAeQBJAEQAPQBAAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEAA==");
SqlParameter[] parameters =new SqlParameter[1];
SqlParameter parameter=new SqlParameter(StringUtil.FromBase64Text("QEQAaQBmAGYAaQBjAHUAbAB0AHkASUQ="),SqlDbType.Int,32);
parameter.Value=model.DifficultyID;
parameters[0]=parameter;
if(CountDifficulties(condition,parameters)!=StringUtil.FromBase64Text("MAA=")) {
return StringUtil.FromBase64Text("");
}
condition=StringUtil.FromBase64Text("");
parameters =new SqlParameter[1];
parameter=new SqlParameter(StringUtil.FromBase64Text("QEQAaQBmAGYAaQBjAHUAbAB0AHkASUQ="),SqlDbType.VarChar,32);
parameter.Value=model.DifficultyName;
parameters[0]=parameter;
if(CountDifficulties(condition,parameters)!=StringUtil.FromBase64Text("MAA=")) {
return StringUtil.FromBase64Text("");
}
return "";
}//ValidateNewDifficulty()
/// <summary>
/// (+)检查修改后的难度编号与名称是否与其他记录重复,不重复时返回空
/// </summary>
public string ValidateChangedDifficulty(Models2.NameQuery model) {
string condition=StringUtil.FromBase64Text("");
SqlParameter[] parameters =new SqlParameter[2];
SqlParameter parameter=new SqlParameter(StringUtil.FromBase64Text("QEQAaQBmAGYAaQBjAHUAbAB0AHkATgB1AG0="),SqlDbType.Int,32);
parameter.Value=model.DifficultyID;
parameters[0]=parameter;
parameter=new SqlParameter(StringUtil.FromBase64Text("QHN0YXRlaWQ="),SqlDbType.Int,32);
parameter.Value=model.DifficultyIDHide;
parameters[1]=parameter;
if(CountDifficulties(condition,parameters) != StringUtil.FromBase64Text("MAA=")) {
return StringUtil.FromBase64Text("");
}
condition="/Num/Field";
parameters =new SqlParameter[2];
parameter=new SqlParameter(StringUtil.FromBase64Text("QEQAaQBmAGYAaQBjAHUAbAB0AHkASUQ="),SqlDbType.VarChar,32);
parameter.Value=model.DifficultyName;
parameters[0]=parameter;
parameter=new SqlParameter(StringUtil.FromBase64Text("QHN0YXRlaWQ="),SqlDbType.Int,32);
parameter.Value=model.DifficultyIDHide;
parameters[1]=parameter;
return ((CountDifficulties(condition,parameters)!=StringUtil.FromBase64Text("MAA="))?StringUtil.FromBase64Text(""):"");
}//ValidateChangedDifficulty()
#endregion
#region The names ExamMarking.DataGateway5 calls these members by
public string GetNewId() { return GetNextDifficultyId(); }
public string ValidateInsert(Models2.NameQuery model) { return ValidateNewDifficulty(model); }
public string Insert(SqlConnection connection,Models2.NameQuery model) { return InsertDifficulty(connection,model); }
public string ValidateUpdate(Models2.NameQuery model) { return ValidateChangedDifficulty(model); }
public string Update(SqlTransaction transaction,Models2.NameQuery model) { return UpdateDifficulty(transaction,model); }
public string ChangeId(SqlTransaction transaction,string difficultyId,string hiddenDifficultyId) { return ApplyRecordUpdates(transaction,difficultyId,hiddenDifficultyId); }
public string Delete(string difficultyId) { return DeleteDifficulty(difficultyId); }
public string UpdateState(SqlTransaction transaction,string difficultyId,string stateChange) { return UpdateRecordState(transaction,difficultyId,stateChange); }
public Models.NameQuery Load(string difficultyId) { return ReadFirstRecord(difficultyId); }
public string Count(string condition,SqlParameter[] parameters) { return CountDifficulties(condition,parameters); }
public DataSet FillDataSet(string fields,string tableName,string condition,SqlParameter[] parameters,int pageSize,int pageIndex,string orderBy,App.Data2.Level level) { return FillDataSetWithOptions(fields,tableName,condition,parameters,pageSize,pageIndex,orderBy,level); }
public DataSet FillDataSetWithFilter(string fields,string tableName,string condition,SqlParameter[] parameters,int pageSize,int pageIndex,string orderBy) { return FillDataSetFromQuery(fields,tableName,condition,parameters,pageSize,pageIndex,orderBy); }
#endregion
}//class
}//namespace
