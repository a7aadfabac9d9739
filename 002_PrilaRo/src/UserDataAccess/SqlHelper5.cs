namespace UserDataAccess {
public class SqlHelper5 {
public SqlHelper5() {
}
static SqlHelper5() {
}
public string NextUserPaperId() {
var sql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgAUwBvAHIAdABOAHUAbQApACwAMAApACsAMQAgAGYAcgBvAG0AIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgBQAGEAcABlAHIAIABlAHUAcAA=");
object id = App.Data2.SqlHelper.ExecuteScalar(App.Data2.SqlHelper.GetConnectionString(), System.Data.CommandType.Text, sql);
return id.ToString();
}
public string NextExamUserPaperId() {
var sql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgARQB4AGEAbQBVAHMAZQByAFAAYQBwAGUAcgBJAEQAKQAsADAAKQArADEAIABmAHIAbwBtACAAUwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByACAAZQB1AHAA");
object id = App.Data2.SqlHelper.ExecuteScalar(App.Data2.SqlHelper.GetConnectionString(), System.Data.CommandType.Text, sql);
return id.ToString();
}
public string SaveUserPaper(global::Models2.QueryRequest11 paper) {
var connection = App.Data2.SqlHelper.GetConnection();
try {
connection.Open();
return this.SaveUserPaper(null, connection, paper);
}
catch (global::System.Exception ex) {
var prefix = StringUtil.FromBase64Text("");
return prefix + ex.Message;
}
finally {
connection.Close();
}
}
public string SaveUserPaper(global::System.Data.SqlClient.SqlTransaction transaction, global::System.Data.SqlClient.SqlConnection connection, global::Models2.QueryRequest11 paper) {
var columns = new global::System.Text.StringBuilder();
var values = new global::System.Text.StringBuilder();
columns.Append(StringUtil.FromBase64Text("UwBFAFQAIABOAE8AQwBPAFUATgBUACAATwBOADsA"));
columns.Append(StringUtil.FromBase64Text("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByACgA"));
values.Append(StringUtil.FromBase64Text(""));
var parameters = new global::System.Data.SqlClient.SqlParameter[4];
var index = 0;
if (!string.IsNullOrEmpty(paper.PaperListId)) {
columns.Append(StringUtil.FromBase64Text("UABhAHAAZQByAEwAaQBzAHQASQBEACwA"));
values.Append(StringUtil.FromBase64Text("QABQAGEAcABlAHIATABpAHMAdABJAEQALAA="));
parameters[index++] = new global::System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABQAGEAcABlAHIATABpAHMAdABJAEQA"), paper.PaperListId);
}
if (!string.IsNullOrEmpty(paper.Questions)) {
columns.Append(StringUtil.FromBase64Text("UQB1AGUAcwB0AGkAbwBuAHMALAA="));
values.Append(StringUtil.FromBase64Text("QABRAHUAZQBzAHQAaQBvAG4AcwAsAA=="));
parameters[index++] = new global::System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABRAHUAZQBzAHQAaQBvAG4AcwA="), paper.Questions);
}
if (!string.IsNullOrEmpty(paper.QuestionCorrects)) {
columns.Append(StringUtil.FromBase64Text("UQB1AGUAcwB0AGkAbwBuAEMAbwByAHIAZQBjAHQAcwAsAA=="));
values.Append(StringUtil.FromBase64Text(""));
parameters[index++] = new global::System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text(""), paper.QuestionCorrects);
}
columns.Remove(columns.Length - 1, 1);
values.Remove(values.Length - 1, 1);
columns.Append(StringUtil.FromBase64Text("KQA="));
values.Append(StringUtil.FromBase64Text("KQA="));
values.Append(StringUtil.FromBase64Text("OwBTAEUATABFAEMAVAAgAFMAQwBPAFAARQBfAEkARABFAE4AVABJAFQAWQAoACkAOwA="));
string id;
if (null != transaction)
{
id = App.Data2.SqlHelper.ExecuteScalar(transaction, System.Data.CommandType.Text, columns.ToString() + values.ToString(), parameters).ToString();
}
else if (null == connection)
{
id = App.Data2.SqlHelper.ExecuteScalar(App.Data2.SqlHelper.GetConnectionString(), System.Data.CommandType.Text, columns.ToString() + values.ToString(), parameters).ToString();
}
else
{
id = App.Data2.SqlHelper.ExecuteScalar(connection, System.Data.CommandType.Text, columns.ToString() + values.ToString(), parameters).ToString();
}
if (App.Data2.PasswordHasher.IsNumberAtMost(id, 0))
{
return StringUtil.FromBase64Text("");
}
return id;
}
public string UpdateUserPaper(global::Models2.QueryRequest11 paper) {
var connection = App.Data2.SqlHelper.GetConnection();
try {
connection.Open();
return this.UpdateUserPaper(null, connection, paper);
}
catch (global::System.Exception ex) {
return ex.Message;
}
finally {
connection.Close();
}
}
public string UpdateUserPaper(global::System.Data.SqlClient.SqlTransaction transaction, global::System.Data.SqlClient.SqlConnection connection, global::Models2.QueryRequest11 paper) {
var sql = new global::System.Text.StringBuilder();
global::System.Data.SqlClient.SqlParameter[] parameters = new global::System.Data.SqlClient.SqlParameter[5];
sql.Append(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgBQAGEAcABlAHIAIABzAGUAdAAgAA=="));
var index = 0;
int rows;
if (null != paper.PaperListId)
{
sql.Append(StringUtil.FromBase64Text("UABhAHAAZQByAEwAaQBzAHQASQBEAD0AQABQAGEAcABlAHIATABpAHMAdABJAEQALAA="));
parameters[index++] = new global::System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABQAGEAcABlAHIATABpAHMAdABJAEQA"), paper.PaperListId);
}
if (null != paper.Questions)
{
sql.Append(StringUtil.FromBase64Text("UQB1AGUAcwB0AGkAbwBuAHMAPQBAAFEAdQBlAHMAdABpAG8AbgBzACwA"));
parameters[index++] = new global::System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABRAHUAZQBzAHQAaQBvAG4AcwA="), paper.Questions);
}
if (null != paper.QuestionCorrects)
{
sql.Append(StringUtil.FromBase64Text("UQB1AGUAcwB0AGkAbwBuAEMAbwByAHIAZQBjAHQAcwA9AEAAUQB1AGUAcwB0AGkAbwBuAEMAbwByAHIAZQBjAHQAcwAsAA=="));
parameters[index++] = new global::System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text(""), paper.QuestionCorrects);
}
sql.Remove(sql.Length - 1, 1);
sql.Append(StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA="));
sql.Append(StringUtil.FromBase64Text("IABFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByAEkARAA9AEAARQB4AGEAbQBVAHMAZQByAFAAYQBwAGUAcgBJAEQASABpAGQAZQA="));
parameters[index++] = new global::System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByAEkARABIAGkAZABlAA=="), paper.ExamUserPaperIdHide);
if (null != transaction)
{
rows = App.Data2.SqlHelper.ExecuteNonQuery(transaction, System.Data.CommandType.Text, sql.ToString(), parameters);
}
else if (null == connection)
{
rows = App.Data2.SqlHelper.ExecuteNonQuery(App.Data2.SqlHelper.GetConnectionString(), System.Data.CommandType.Text, sql.ToString(), parameters);
}
else
{
rows = App.Data2.SqlHelper.ExecuteNonQuery(connection, System.Data.CommandType.Text, sql.ToString(), parameters);
}
return rows != 1 ? StringUtil.FromBase64Text("") : "";
}
public string UpdateExamUserPaperField(global::System.Data.SqlClient.SqlTransaction transaction, string examUserPaperId, string examUserPaperIdHide) {
App.Data2.SqlHelper.ExecuteNonQuery(transaction, System.Data.CommandType.Text, StringUtil.FromBase64Text("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBFAF8ARQB4AGEAbQBVAHMAZQByACAAcwBlAHQAIABFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByAEkARAA9AEAARQB4AGEAbQBVAHMAZQByAFAAYQBwAGUAcgBJAEQAIAB3AGgAZQByAGUAIABFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByAEkARAA9AEAARQB4AGEAbQBVAHMAZQByAFAAYQBwAGUAcgBJAEQASABpAGQAZQA="), new global::System.Data.SqlClient.SqlParameter[] {new global::System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByAEkARAA="), examUserPaperId), new global::System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByAEkARABIAGkAZABlAA=="), examUserPaperIdHide)});
return "";
}
public string DeleteInOwnTransaction(string examUserPaperId) {
var connection = App.Data2.SqlHelper.GetConnection();
global::System.Data.SqlClient.SqlTransaction sqlTransaction = null;
try {
connection.Open();
sqlTransaction = connection.BeginTransaction();
string rt = this.DeleteUserPaperRecords(sqlTransaction, examUserPaperId);
if (string.IsNullOrEmpty(rt)) {
sqlTransaction.Commit();
} else {
sqlTransaction.Rollback();
}
return rt;
}
catch (global::System.Exception ex) {
if (null != sqlTransaction) {
sqlTransaction.Rollback();
}
return ex.Message;
}
finally {
connection.Close();
}
}
public string DeleteUserPaperRecords(global::System.Data.SqlClient.SqlTransaction transaction, string examUserPaperId) {
string message = this.CheckUserPaperExists(transaction, examUserPaperId);
if (string.IsNullOrEmpty(message))
{
var sql = new global::System.Text.StringBuilder();
var parameters = new global::System.Data.SqlClient.SqlParameter[1];
sql.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAEUAeABhAG0AVQBzAGUAcgBQAGEAcABlAHIASQBEAD0AQABFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByAEkARAAgAA=="));
parameters[0] = new global::System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByAEkARAA="), examUserPaperId);
if (sql.Length > 1)
{
sql.Remove(0, 4);
}
sql.Insert(0, StringUtil.FromBase64Text("ZABlAGwAZQB0AGUAIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgBQAGEAcABlAHIAIAB3AGgAZQByAGUAIAA="));
App.Data2.SqlHelper.ExecuteNonQuery(transaction, System.Data.CommandType.Text, sql.ToString(), parameters);
return "";
}
return message;
}
public string UpdateUserPaperState(global::System.Data.SqlClient.SqlTransaction transaction, string examUserPaperId, string stateValue) {
var sql = new global::System.Text.StringBuilder();
var parameters = new global::System.Data.SqlClient.SqlParameter[1];
int state = int.Parse(stateValue);
sql.Append(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgBQAGEAcABlAHIAIABzAGUAdAAgAHMAdABhAHQAZQBpAGQAPQBzAHQAYQB0AGUAaQBkACsAKAA=") + state + StringUtil.FromBase64Text("KQAgAHcAaABlAHIAZQAgAA=="));
if (state < 0)
{
sql.Append(StringUtil.FromBase64Text("IAAoAHMAdABhAHQAZQBpAGQAIAAmACAA") + (-state) + StringUtil.FromBase64Text("KQA9AA==") + (-state));
}
else
{
sql.Append(StringUtil.FromBase64Text("KABzAHQAYQB0AGUAaQBkACAAJgAgAA==") + state + StringUtil.FromBase64Text("KQA8AD4A") + state);
}
sql.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAEUAeABhAG0AVQBzAGUAcgBQAGEAcABlAHIASQBEAD0AQABFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByAEkARAA="));
parameters[0] = new global::System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByAEkARAA="), examUserPaperId);
App.Data2.SqlHelper.ExecuteNonQuery(transaction, System.Data.CommandType.Text, sql.ToString(), parameters);
return "";
}
public global::Models.QueryRequest11 GetUserPaper(global::System.Data.SqlClient.SqlTransaction transaction, string examUserPaperId) {
var sql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByAEkARAAsAFAAYQBwAGUAcgBMAGkAcwB0AEkARAAsAFEAdQBlAHMAdABpAG8AbgBzACwAUQB1AGUAcwB0AGkAbwBuAEMAbwByAHIAZQBjAHQAcwAgAGYAcgBvAG0AIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgBQAGEAcABlAHIAIABlAHUAcAAgAHcAaABlAHIAZQAgAGUAeABhAG0AVQBzAGUAcgBQAGEAcABlAHIASQBEAD0AQABFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByAEkARAA=");
var parameters = new System.Data.SqlClient.SqlParameter[] {new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByAEkARAA="), examUserPaperId)};
global::System.Data.SqlClient.SqlDataReader sqlDataReader = null;
var paper = new global::Models.QueryRequest11();
try {
sqlDataReader = null == transaction ? App.Data2.SqlHelper.ExecuteReader(App.Data2.SqlHelper.GetConnectionString(), System.Data.CommandType.Text, sql, parameters) : App.Data2.SqlHelper.ExecuteReader(transaction, System.Data.CommandType.Text, sql, parameters);
if (sqlDataReader.Read())
{
paper.ExamUserPaperId = sqlDataReader[StringUtil.FromBase64Text("RQB4AGEAbQBVAHMAZQByAFAAYQBwAGUAcgBJAEQA")].ToString();
paper.PaperListId = sqlDataReader[StringUtil.FromBase64Text("UABhAHAAZQByAEwAaQBzAHQASQBEAA==")].ToString();
paper.Questions = sqlDataReader[StringUtil.FromBase64Text("UQB1AGUAcwB0AGkAbwBuAHMA")].ToString();
paper.QuestionCorrects = sqlDataReader[StringUtil.FromBase64Text("UQB1AGUAcwB0AGkAbwBuAEMAbwByAHIAZQBjAHQAcwA=")].ToString();
}
} finally {
if (null != sqlDataReader) sqlDataReader.Close();
}
return paper;
}
public string CountRows(string where, System.Data.SqlClient.SqlParameter[] parameters) {
return App.Data2.SqlHelper.ExecuteScalar(App.Data2.SqlHelper.GetConnectionString(), System.Data.CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByACAAZQB1AHAA") + (string.IsNullOrEmpty(where) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where), parameters).ToString();
}
public string CountRows(global::System.Data.SqlClient.SqlTransaction transaction, string where, System.Data.SqlClient.SqlParameter[] parameters) {
return App.Data2.SqlHelper.ExecuteScalar(transaction, System.Data.CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByACAAZQB1AHAA") + (string.IsNullOrEmpty(where) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where), parameters).ToString();
}
public string CountRows(string where) {
return App.Data2.SqlHelper.ExecuteScalar(App.Data2.SqlHelper.GetConnectionString(), System.Data.CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByACAAZQB1AHAA") + (string.IsNullOrEmpty(where) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=")) + where).ToString();
}
public string CountRows(global::System.Data.SqlClient.SqlTransaction transaction, string where) {
return App.Data2.SqlHelper.ExecuteScalar(transaction, System.Data.CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByACAAZQB1AHAA") + (string.IsNullOrEmpty(where) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where)).ToString();
}
public global::System.Data.SqlClient.SqlDataReader ExecuteReader(string fields, string table, string where, System.Data.SqlClient.SqlParameter[] parameters) {
var parts = new string[] { StringUtil.FromBase64Text(""), fields, StringUtil.FromBase64Text("IABmAHIAbwBtACAA"), table, string.IsNullOrEmpty(where) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where };
return App.Data2.SqlHelper.ExecuteReader(App.Data2.SqlHelper.GetConnectionString(), System.Data.CommandType.Text, string.Concat(parts), parameters);
}
public global::System.Data.SqlClient.SqlDataReader ExecuteReader(string sql, System.Data.SqlClient.SqlParameter[] parameters) {
return App.Data2.SqlHelper.ExecuteReader(App.Data2.SqlHelper.GetConnectionString(), System.Data.CommandType.Text, sql, parameters);
}
public global::System.Data.SqlClient.SqlDataReader ExecuteReader(string sql) {
return App.Data2.SqlHelper.ExecuteReader(App.Data2.SqlHelper.GetConnectionString(), System.Data.CommandType.Text, sql);
}
public object ExecuteScalar(string sql, System.Data.SqlClient.SqlParameter[] parameters) {
return App.Data2.SqlHelper.ExecuteScalar(App.Data2.SqlHelper.GetConnectionString(), System.Data.CommandType.Text, sql, parameters);
}
public object ExecuteScalar(string sql) {
return App.Data2.SqlHelper.ExecuteScalar(App.Data2.SqlHelper.GetConnectionString(), System.Data.CommandType.Text, sql);
}
public System.Data.DataSet ExecuteDataSetPaged(string fields, string table, string where, System.Data.SqlClient.SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy, global::App.Data2.Level level) {
var tableName = table;
var fieldList = fields;
return this.ExecuteDataSet(global::App.Data2.QueryScripts.BuildSortedPagedQuery(tableName, fieldList, where, pageIndex, pageSize, orderBy, level), parameters);
}
public System.Data.DataSet ExecuteDataSetPaged(string fields, string table, string where, System.Data.SqlClient.SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy) {
return this.ExecuteDataSet(global::App.Data2.QueryScripts.BuildPagedQuery(table, fields, where, pageIndex, pageSize, orderBy), parameters);
}
public System.Data.DataSet ExecuteDataSetPaged(string fields, string table, string where, System.Data.SqlClient.SqlParameter[] parameters) {
return App.Data2.SqlHelper.ExecuteDataset(App.Data2.SqlHelper.GetConnectionString(), System.Data.CommandType.Text, string.Concat(new string[] { StringUtil.FromBase64Text(""), fields, StringUtil.FromBase64Text("IABmAHIAbwBtACAA"), table, string.IsNullOrEmpty(where) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where }), parameters);
}
public System.Data.DataSet ExecuteDataSet(string sql, System.Data.SqlClient.SqlParameter[] parameters) {
return App.Data2.SqlHelper.ExecuteDataset(App.Data2.SqlHelper.GetConnectionString(), System.Data.CommandType.Text, sql, parameters);
}
public System.Data.DataSet ExecuteDataSet(System.Data.SqlClient.SqlTransaction transaction, string sql, System.Data.SqlClient.SqlParameter[] parameters) {
return App.Data2.SqlHelper.ExecuteDataset(transaction, System.Data.CommandType.Text, sql, parameters);
}
public System.Data.DataSet ExecuteDataSetPagedByKey(string fields, string table, string where, System.Data.SqlClient.SqlParameter[] parameters, int pageIndex, int pageSize, string key) {
return this.ExecuteDataSet(global::App.Data2.QueryScripts.BuildSearchQuery(table, fields, where, pageIndex, pageSize, key), parameters);
}
public string CheckUserPaperExists(global::System.Data.SqlClient.SqlTransaction transaction, string examUserPaperId) {
var count = App.Data2.SqlHelper.ExecuteScalar(transaction, System.Data.CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAIABlAHUAIAB3AGgAZQByAGUAIABFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByAEkARAA9AEAARQB4AGEAbQBVAHMAZQByAFAAYQBwAGUAcgBJAEQA"), new global::System.Data.SqlClient.SqlParameter[] { new global::System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByAEkARAA="), examUserPaperId) }).ToString();
return count != StringUtil.FromBase64Text("MAA=") ? StringUtil.FromBase64Text("A4DViyh1N2JYWyhXFV8odQz/DU79gCBSZJbli3BlbmM=") : "";
}
public string ValidateUserPaper(global::Models2.QueryRequest11 paper) {
return this.CountRows(StringUtil.FromBase64Text("RQB4AGEAbQBVAHMAZQByAFAAYQBwAGUAcgBJAEQAPQBAAEUAeABhAG0AVQBzAGUAcgBQAGEAcABlAHIASQBEAA=="), new System.Data.SqlClient.SqlParameter[] { new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByAEkARAA="), System.Data.SqlDbType.BigInt, 32) { Value = paper.ExamUserPaperId } }) != StringUtil.FromBase64Text("MAA=") ? StringUtil.FromBase64Text("A4DViyh1N2JYWyhXFV8odQz/DU79gCBSZJbli3BlbmM=") : "";
}
public string ValidateUserPaperUpdate(global::Models2.QueryRequest11 paper) {
var where = StringUtil.FromBase64Text("RQB4AGEAbQBVAHMAZQByAFAAYQBwAGUAcgBJAEQAPQBAAEUAeABhAG0AVQBzAGUAcgBQAGEAcABlAHIASQBEACAAYQBuAGQAIABFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByAEkARAA8AD4AQABFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByAEkARABIAGkAZABlAA==");
var parameters = new System.Data.SqlClient.SqlParameter[] {
new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByAEkARAA="), System.Data.SqlDbType.BigInt, 32) { Value = paper.ExamUserPaperId },
new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByAEkARABIAGkAZABlAA=="), System.Data.SqlDbType.BigInt, 32) { Value = paper.ExamUserPaperIdHide },
};
return this.CountRows(where, parameters) != StringUtil.FromBase64Text("MAA=") ? StringUtil.FromBase64Text("") : "";
}
#region The names ExamMarking.SqlDataAccess6 calls these members by
public string GetNewId() { return NextExamUserPaperId(); }
public string ValidateInsert(global::Models2.QueryRequest11 paper) { return ValidateUserPaper(paper); }
public string Insert(global::System.Data.SqlClient.SqlTransaction transaction, global::System.Data.SqlClient.SqlConnection connection, global::Models2.QueryRequest11 paper) { return SaveUserPaper(transaction, connection, paper); }
public string ValidateUpdate(global::Models2.QueryRequest11 paper) { return ValidateUserPaperUpdate(paper); }
public string Update(global::System.Data.SqlClient.SqlTransaction transaction, global::System.Data.SqlClient.SqlConnection connection, global::Models2.QueryRequest11 paper) { return UpdateUserPaper(transaction, connection, paper); }
public string ChangeId(global::System.Data.SqlClient.SqlTransaction transaction, string examUserPaperId, string examUserPaperIdHide) { return UpdateExamUserPaperField(transaction, examUserPaperId, examUserPaperIdHide); }
public string Delete(string examUserPaperId) { return DeleteInOwnTransaction(examUserPaperId); }
public string UpdateState(global::System.Data.SqlClient.SqlTransaction transaction, string examUserPaperId, string stateValue) { return UpdateUserPaperState(transaction, examUserPaperId, stateValue); }
public global::Models.QueryRequest11 Load(global::System.Data.SqlClient.SqlTransaction transaction, string examUserPaperId) { return GetUserPaper(transaction, examUserPaperId); }
public string Count(string where, System.Data.SqlClient.SqlParameter[] parameters) { return CountRows(where, parameters); }
public System.Data.DataSet QueryDataSet(string fields, string table, string where, System.Data.SqlClient.SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy, global::App.Data2.Level level) { return ExecuteDataSetPaged(fields, table, where, parameters, pageIndex, pageSize, orderBy, level); }
public System.Data.DataSet QueryDataSet(string fields, string table, string where, System.Data.SqlClient.SqlParameter[] parameters) { return ExecuteDataSetPaged(fields, table, where, parameters); }
public System.Data.DataSet QueryDataSetPage(string fields, string table, string where, System.Data.SqlClient.SqlParameter[] parameters, int pageIndex, int pageSize, string key) { return ExecuteDataSetPagedByKey(fields, table, where, parameters, pageIndex, pageSize, key); }
#endregion
}
}
