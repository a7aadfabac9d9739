using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography;
using Models;
using UserDataAccess;
using SqlHelper = App.Data2.SqlHelper;
using App.Data2;

namespace ExamMarking
{
    public partial class AnswerValidator
    {
        public ReportFilter SubmitTask(string examUserId, string loginIp)
        {
            ReportFilter filter = textFormatter.Load(examUserId);
            if (string.IsNullOrEmpty(filter.AccountId))
            {
                filter.Result = "";
                return filter;
            }
            if (filter.UserId != userContext.UserId)
            {
                filter.Result = "";
                return filter;
            }
            if (filter.IsFinished == StringUtil.FromBase64Text("MQA="))
            {
                filter.Result = "";
                return filter;
            }

            TaskRecord task = userExamOperator.Load(null, filter.TaskId);
            if (task.IsPublished == StringUtil.FromBase64Text("MAA=") && task.Status != StringUtil.FromBase64Text("MAA="))
            {
                filter.Result = "";
                return filter;
            }
            if (DateTime.Parse(task.BeginTime) > DateTime.Now || DateTime.Parse(task.EndTime) < DateTime.Now)
            {
                filter.Result = "";
                return filter;
            }
            if (task.RestrictIp == StringUtil.FromBase64Text("MQA=") && !ReportExporter.IsAllowed(loginIp, task.AllowedIpStart, task.AllowedIpEnd))
            {
                filter.Result = StringUtil.FromBase64Text("qGBTX01ShHZJAFAADU5BUbiLA4DViy4A");
                return filter;
            }

            DataTable tbl;
            tbl = SqlHelper.ExecuteDataset(SqlHelper.GetConnectionString(), CommandType.Text,
                StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABsAHQALgBMAGUAYQByAG4AVABhAHMAawBJAEQALABsAHQAdQAuAEwAZQBhAHIAbgBUAGEAcwBrAFUAcwBlAHIASQBEACAALABhAGIAcwAoAFQAYQBzAGsASQBEACkAVABhAHMAawBJAEQALABMAGUAYQByAG4AVABhAHMAawBUAHkAcABlACwAaQBzAGYAaQBuAGkAcwBoAD0AYwBhAHMAZQAgAHcAaABlAG4AIABsAHQALgBUAGkAbQBlAEwAZQBuAGcAdABoACoANgAwADwAPQBsAHQAdQAuAFQAaQBtAGUAQwBvAHMAdAAgAHQAaABlAG4AIABsAHQAdQAuAGwAZQBhAHIAbgBUAGEAcwBrAFUAcwBlAHIASQBEACAAZQBsAHMAZQAgADAAIABlAG4AZAAgAGYAcgBvAG0AIABTAE4AUABfAEwAZQBhAHIAbgBUAGEAcwBrACAAbAB0ACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBQAF8ATABlAGEAcgBuAFQAYQBzAGsAVQBzAGUAcgAgAGwAdAB1ACAAbwBuACAAbAB0AC4ATABlAGEAcgBuAFQAYQBzAGsASQBEAD0AbAB0AHUALgBMAGUAYQByAG4AVABhAHMAawBJAEQAIABhAG4AZAAgAGwAdAB1AC4AVQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACAAYQBuAGQAIABsAHQALgBMAGUAYQByAG4AVABhAHMAawBJAEQAPQBAAEwAZQBhAHIAbgBUAGEAcwBrAEkARAA="),
                new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), (object)userContext.UserId),
                new SqlParameter(StringUtil.FromBase64Text("QABMAGUAYQByAG4AVABhAHMAawBJAEQA"), (object)task.LearnTaskId)).Tables[0];
            if (tbl.Rows.Count > 0 && tbl.Rows[0][""].ToString() == StringUtil.FromBase64Text("MAA="))
            {
                DataRow row = tbl.Rows[0];
                if (row[StringUtil.FromBase64Text("TABlAGEAcgBuAFQAYQBzAGsAVAB5AHAAZQA=")].ToString() == StringUtil.FromBase64Text("MQA="))
                {
                    filter.Result = string.Concat("", row[StringUtil.FromBase64Text("VABhAHMAawBJAEQA")], StringUtil.FromBase64Text("JgBsAGUAYQByAG4AVABhAHMAawBVAHMAZQByAEkARAA9AA=="), row[StringUtil.FromBase64Text("TABlAGEAcgBuAFQAYQBzAGsAVQBzAGUAcgBJAEQA")], "");
                }
                else
                {
                    filter.Result = string.Concat("", row[StringUtil.FromBase64Text("VABhAHMAawBJAEQA")], StringUtil.FromBase64Text("JgBsAGUAYQByAG4AVABhAHMAawBVAHMAZQByAEkARAA9AA=="), row[StringUtil.FromBase64Text("TABlAGEAcgBuAFQAYQBzAGsAVQBzAGUAcgBJAEQA")], "");
                }
                return filter;
            }

            string error = "";
            string state = task.TaskType == StringUtil.FromBase64Text("MQA=") ? aliases[17] : aliases[22];
            if (filter.IsStarted == StringUtil.FromBase64Text("MQA="))
            {
                if (state == StringUtil.FromBase64Text("MAA="))
                {
                    if (filter.IsSubmitted == StringUtil.FromBase64Text("MAA="))
                    {
                        filter.Result = "";
                        return filter;
                    }
                    if (task.MaxExamCount != StringUtil.FromBase64Text("MAA=") && int.Parse(filter.ExamCount) >= int.Parse(task.MaxExamCount))
                    {
                        filter.Result = "";
                        return filter;
                    }
                }
                if (int.Parse(filter.SubmitCount) >= int.Parse(filter.MaxSubmitCount))
                {
                    textFormatter.GetStatus(null, filter.AccountId);
                    error = textFormatter.CheckAction(null, filter.AccountId, StringUtil.FromBase64Text("UwB1AGIAbQBpAHQAUABhAHAAZQByAA=="));
                    if (error != "")
                    {
                        filter.Result = error;
                    }
                    else
                    {
                        filter.Result = "";
                    }
                    return filter;
                }
            }
            string mode = task.TaskType == StringUtil.FromBase64Text("MQA=") ? aliases[19] : aliases[23];

            using (SqlConnection connection = SqlHelper.GetConnection())
            {
                connection.Open();
                SqlTransaction transaction = connection.BeginTransaction();
                try
                {
                    TaskSaver saver = new TaskSaver();
                    saver.Aliases = aliases;
                    LogEntry entry = new LogEntry();
                    entry.UserId = userContext.UserId;
                    entry.OperatorId = userContext.UserId;
                    entry.UserName = userContext.UserName;
                    entry.UserType = userContext.UserType;
                    entry.CourseId = task.CourseId;
                    if (task.TaskType == StringUtil.FromBase64Text("MQA="))
                    {
                        entry.ActionCode = StringUtil.FromBase64Text("LQAzAA==");
                    }
                    else if (task.TaskType == StringUtil.FromBase64Text("NAA="))
                    {
                        entry.ActionCode = StringUtil.FromBase64Text("LQA0AA==");
                    }
                    else if (task.TaskType == StringUtil.FromBase64Text("MQA2AA=="))
                    {
                        entry.ActionCode = StringUtil.FromBase64Text("LQA1AA==");
                    }
                    entry.TaskId = task.TaskId;
                    string saveResult = saver.SaveLog(transaction, entry);
                    if (!(PasswordHasher.IsValid(saveResult) || string.IsNullOrEmpty(saveResult)))
                    {
                        transaction.Rollback();
                        filter.Result = saveResult;
                        return filter;
                    }

                    string countField = StringUtil.FromBase64Text("RQB4AGEAbQBDAG8AdQBuAHQAPQAxACwA");
                    string separator = StringUtil.FromBase64Text("LAA=");
                    int randomValue;
                    using (RandomNumberGenerator generator = RandomNumberGenerator.Create())
                    {
                        byte[] buffer = new byte[4];
                        generator.GetBytes(buffer);
                        randomValue = (int)(BitConverter.ToUInt32(buffer, 0) % 9999) + 1;
                    }
                    int millisecond = DateTime.Now.Millisecond;
                    string randomString = PasswordHasher.Hash(string.Concat(userContext.UserId, randomValue.ToString(), millisecond.ToString()));

                    string[] parts;
                    string strSql;
                    if (filter.IsStarted != StringUtil.FromBase64Text("MQA="))
                    {
                        parts = new string[5];
                        parts[0] = StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgAgAHMAZQB0ACAASQBzAFMAdABhAHIAdAA9ADEALABTAHQAYQByAHQAVABpAG0AZQA9AGcAZQB0AGQAYQB0AGUAKAApACwATABhAHMAdABTAHUAYgBtAGkAdABUAGkAbQBlAD0AZwBlAHQAZABhAHQAZQAoACkALABFAHgAYQBtAFQAaQBtAGUATABlAG4AZwB0AGgAPQAwACwAUwBjAG8AcgBlAD0AMAAsAEkAcwBSAGUAcwB0AGEAcgB0AD0AMAAsAEwAbwBnAGkAbgBJAFAAPQBAAEwAbwBnAGkAbgBJAFAALABSAGEAbgBkAG8AbQBTAHQAcgBpAG4AZwA9ACcA");
                        parts[1] = randomString;
                        parts[2] = StringUtil.FromBase64Text("JwAsAA==");
                        parts[3] = countField.Replace(separator, "");
                        parts[4] = StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIABFAHgAYQBtAFUAcwBlAHIASQBEAD0AQABFAHgAYQBtAFUAcwBlAHIASQBEAA==");
                        strSql = string.Concat(parts);
                    }
                    else if (filter.IsSubmitted != StringUtil.FromBase64Text("MQA="))
                    {
                        if (state == StringUtil.FromBase64Text("MQA="))
                        {
                            if (mode != StringUtil.FromBase64Text("MAA="))
                            {
                                parts = new string[5];
                                parts[0] = StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgAgAHMAZQB0ACAATABhAHMAdABTAHUAYgBtAGkAdABUAGkAbQBlAD0AZwBlAHQAZABhAHQAZQAoACkALAA=");
                                parts[1] = countField.Substring(0, 9);
                                parts[2] = StringUtil.FromBase64Text("PQBFAHgAYQBtAEMAbwB1AG4AdAArADEALABMAG8AZwBpAG4ASQBQAD0AQABMAG8AZwBpAG4ASQBQACwAUgBhAG4AZABvAG0AUwB0AHIAaQBuAGcAPQAnAA==");
                                parts[3] = randomString;
                                parts[4] = StringUtil.FromBase64Text("JwAgAHcAaABlAHIAZQAgAEUAeABhAG0AVQBzAGUAcgBJAEQAPQBAAEUAeABhAG0AVQBzAGUAcgBJAEQA");
                                strSql = string.Concat(parts);
                            }
                            else
                            {
                                parts = new string[5];
                                parts[0] = "";
                                parts[1] = countField.Replace(separator, "").Substring(0, countField.Length - 2);
                                parts[2] = StringUtil.FromBase64Text("RQB4AGEAbQBDAG8AdQBuAHQAKwAxACwATABvAGcAaQBuAEkAUAA9AEAATABvAGcAaQBuAEkAUAAsAFIAYQBuAGQAbwBtAFMAdAByAGkAbgBnAD0AJwA=");
                                parts[3] = randomString;
                                parts[4] = StringUtil.FromBase64Text("JwAgAHcAaABlAHIAZQAgAEUAeABhAG0AVQBzAGUAcgBJAEQAPQBAAEUAeABhAG0AVQBzAGUAcgBJAEQA");
                                strSql = string.Concat(parts);
                            }
                        }
                        else if (state == StringUtil.FromBase64Text("MgA="))
                        {
                            error = textFormatter.ResetAnswers(transaction, examUserId);
                            filter.StateFlag = StringUtil.FromBase64Text("MAA=");
                            if (error.Length != 0)
                            {
                                transaction.Rollback();
                                filter.Result = error;
                                return filter;
                            }
                            parts = new string[5];
                            parts[0] = StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgAgAHMAZQB0ACAAUwB0AGEAcgB0AFQAaQBtAGUAPQBnAGUAdABkAGEAdABlACgAKQAsAEwAYQBzAHQAUwB1AGIAbQBpAHQAVABpAG0AZQA9AGcAZQB0AGQAYQB0AGUAKAApACwARQB4AGEAbQBUAGkAbQBlAEwAZQBuAGcAdABoAD0AMAAsAFMAYwBvAHIAZQA9ADAALABJAHMAUgBlAHMAdABhAHIAdAA9ADAALABFAHgAYQBtAFMAdABhAHQAZQBJAEQAPQAwACwA");
                            parts[1] = countField.Replace(separator, "").Substring(0, countField.Length - 2);
                            parts[2] = StringUtil.FromBase64Text("RQB4AGEAbQBDAG8AdQBuAHQAKwAxACwATABvAGcAaQBuAEkAUAA9AEAATABvAGcAaQBuAEkAUAAsAFIAYQBuAGQAbwBtAFMAdAByAGkAbgBnAD0AJwA=");
                            parts[3] = randomString;
                            parts[4] = StringUtil.FromBase64Text("JwAgAHcAaABlAHIAZQAgAEUAeABhAG0AVQBzAGUAcgBJAEQAPQBAAEUAeABhAG0AVQBzAGUAcgBJAEQA");
                            strSql = string.Concat(parts);
                        }
                        else
                        {
                            transaction.Rollback();
                            filter.Result = "";
                            return filter;
                        }
                    }
                    else
                    {
                        parts = new string[5];
                        parts[0] = StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgAgAHMAZQB0ACAAUwB0AGEAcgB0AFQAaQBtAGUAPQBnAGUAdABkAGEAdABlACgAKQAsAEwAYQBzAHQAUwB1AGIAbQBpAHQAVABpAG0AZQA9AGcAZQB0AGQAYQB0AGUAKAApACwARQB4AGEAbQBUAGkAbQBlAEwAZQBuAGcAdABoAD0AMAAsAFMAYwBvAHIAZQA9ADAALABJAHMAUgBlAHMAdABhAHIAdAA9ADAALABFAHgAYQBtAFMAdABhAHQAZQBJAEQAPQAwACwA");
                        parts[1] = countField.Substring(0, 9);
                        parts[2] = StringUtil.FromBase64Text("PQBFAHgAYQBtAEMAbwB1AG4AdAArADEALABMAG8AZwBpAG4ASQBQAD0AQABMAG8AZwBpAG4ASQBQACwAUgBhAG4AZABvAG0AUwB0AHIAaQBuAGcAPQAnAA==");
                        parts[3] = randomString;
                        parts[4] = StringUtil.FromBase64Text("JwAgAHcAaABlAHIAZQAgAEUAeABhAG0AVQBzAGUAcgBJAEQAPQBAAEUAeABhAG0AVQBzAGUAcgBJAEQA");
                        strSql = string.Concat(parts);
                    }

                    error = textFormatter.PrepareTask(transaction, filter.TaskId, userContext.UserId, task);
                    if (error.Length != 0)
                    {
                        transaction.Rollback();
                        filter.Result = error;
                        return filter;
                    }
                    SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, strSql,
                        new SqlParameter(StringUtil.FromBase64Text("QABMAG8AZwBpAG4ASQBQAA=="), (object)loginIp),
                        new SqlParameter(StringUtil.FromBase64Text("QABFAHgAYQBtAFUAcwBlAHIASQBEAA=="), (object)examUserId));
                    if (filter.StateFlag == StringUtil.FromBase64Text("MAA="))
                    {
                        if (filter.IsStarted == StringUtil.FromBase64Text("MAA="))
                        {
                            error = textFormatter.UpdateState(transaction, filter.TaskId, userContext.UserId, StringUtil.FromBase64Text("MAA="));
                        }
                        else
                        {
                            error = textFormatter.UpdateState(transaction, filter.TaskId, userContext.UserId, StringUtil.FromBase64Text("MQA="));
                        }
                    }
                    if (!string.IsNullOrEmpty(error))
                    {
                        transaction.Rollback();
                        filter.Result = error;
                        return filter;
                    }

                    filter = textFormatter.Load(transaction, examUserId);
                    filter.Task = task;
                    filter.TimeLimit = task.TimeLimit;
                    filter.TaskTitle = task.TaskTitle;
                    filter.Result = filter.Result.Replace(countField, "").Replace(separator, "");
                    string examUserIdParameter = StringUtil.FromBase64Text("QABFAHgAYQBtAFUAcwBlAHIASQBEAA==");
                    string count = SqlHelper.ExecuteScalar(transaction, CommandType.Text,
                        string.Concat(StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABDAE8AVQBOAFQAKAAqACkAIABmAHIAbwBtACAAUwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAIABlAHUAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByACAAZQB1AHAAIABvAG4AIABlAHUALgBFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByAEkARAA9AGUAdQBwAC4ARQB4AGEAbQBVAHMAZQByAFAAYQBwAGUAcgBJAEQAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAQQBuAHMAdwBlAHIAIABlAHUAYQAgAG8AbgAgAGUAdQAuAEUAeABhAG0AVQBzAGUAcgBJAEQAPQBlAHUAYQAuAEUAeABhAG0AVQBzAGUAcgBJAEQAIAB3AGgAZQByAGUAIABlAHUALgBFAHgAYQBtAFUAcwBlAHIASQBEAD0A"), examUserIdParameter),
                        new SqlParameter(examUserIdParameter, (object)examUserId)).ToString();
                    if (count != StringUtil.FromBase64Text("MQA="))
                    {
                        transaction.Rollback();
                        filter.Result = StringUtil.FromBase64Text("AF/LWQOA1YsOVIyawYtwZW5jMVkljQz/94vNkbBlAF/LWQOA1Ys=");
                        return filter;
                    }
                    transaction.Commit();
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    filter.Result = string.Concat(StringUtil.FromBase64Text("AF/LWQOA1YvRUx91GZXvizoA"), ex.Message);
                    return filter;
                }
                connection.Close();
            }
            return filter;
        }
    }
}
