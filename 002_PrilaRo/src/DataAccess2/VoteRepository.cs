using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using App.Data;
using Models2;

namespace DataAccess2
{
    public class VoteRepository
    {
        public string GetNextSortNumberText()
        {
            string sql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgAUwBvAHIAdABOAHUAbQApACwAMAApACsAMQAgAGYAcgBvAG0AIABTAE4ASQBfAFYAbwB0AGUAIAB2AHQA");
            object obj = SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql);
            return obj.ToString();
        }

        public string GetNextVoteIdText()
        {
            string sql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgAVgBvAHQAZQBJAEQAKQAsADAAKQArADEAIABmAHIAbwBtACAAUwBOAEkAXwBWAG8AdABlACAAdgB0AA==");
            object obj = SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql);
            return obj.ToString();
        }

        /// <summary>
        /// insert
        /// </summary>
        public string Save(TextBundle vote)
        {
            SqlConnection conn = SqlHelper.CreateConnection();
            try
            {
                conn.Open();
                return Save(conn, vote);

            }
            catch (Exception err)
            {
                return TextCodec.DecodeBase64("") + err.Message;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// insert
        /// </summary>
        public string Save(SqlConnection connection, TextBundle vote)
        {
            StringBuilder columns = new StringBuilder();
            StringBuilder values = new StringBuilder();

            columns.Append(TextCodec.DecodeBase64("UwBFAFQAIABOAE8AQwBPAFUATgBUACAATwBOADsA"));

            columns.Append(TextCodec.DecodeBase64(""));
            values.Append(TextCodec.DecodeBase64(""));
            int index = 0;
            SqlParameter[] parameters = new SqlParameter[14];

            if (!string.IsNullOrEmpty(vote.VoteTitle))
            {
                columns.Append(TextCodec.DecodeBase64(""));
                values.Append(TextCodec.DecodeBase64("QABWAG8AdABlAFQAaQB0AGwAZQAsAA=="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABWAG8AdABlAFQAaQB0AGwAZQA="), vote.VoteTitle);
                index++;
            }
            if (!string.IsNullOrEmpty(vote.VoteOptions))
            {
                columns.Append(TextCodec.DecodeBase64(""));
                values.Append(TextCodec.DecodeBase64("QABWAG8AdABlAE8AcAB0AGkAbwBuAHMALAA="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABWAG8AdABlAE8AcAB0AGkAbwBuAHMA"), vote.VoteOptions);
                index++;
            }
            if (!string.IsNullOrEmpty(vote.VoteNum))
            {
                columns.Append(TextCodec.DecodeBase64("VgBvAHQAZQBOAHUAbQAsAA=="));
                values.Append(TextCodec.DecodeBase64(""));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABWAG8AdABlAE4AdQBtAA=="), vote.VoteNum);
                index++;
            }
            if (!string.IsNullOrEmpty(vote.VoteUsers))
            {
                columns.Append(TextCodec.DecodeBase64("VgBvAHQAZQBVAHMAZQByAHMALAA="));
                values.Append(TextCodec.DecodeBase64("QABWAG8AdABlAFUAcwBlAHIAcwAsAA=="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABWAG8AdABlAFUAcwBlAHIAcwA="), vote.VoteUsers);
                index++;
            }
            if (!string.IsNullOrEmpty(vote.ViewUsers))
            {
                columns.Append(TextCodec.DecodeBase64("VgBpAGUAdwBVAHMAZQByAHMALAA="));
                values.Append(TextCodec.DecodeBase64("QABWAGkAZQB3AFUAcwBlAHIAcwAsAA=="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABWAGkAZQB3AFUAcwBlAHIAcwA="), vote.ViewUsers);
                index++;
            }
            if (!string.IsNullOrEmpty(vote.VotedUsers))
            {
                columns.Append(TextCodec.DecodeBase64("VgBvAHQAZQBkAFUAcwBlAHIAcwAsAA=="));
                values.Append(TextCodec.DecodeBase64(""));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABWAG8AdABlAGQAVQBzAGUAcgBzAA=="), vote.VotedUsers);
                index++;
            }
            if (!string.IsNullOrEmpty(vote.VotedAnswers))
            {
                columns.Append(TextCodec.DecodeBase64("VgBvAHQAZQBkAEEAbgBzAHcAZQByAHMALAA="));
                values.Append(TextCodec.DecodeBase64("QABWAG8AdABlAGQAQQBuAHMAdwBlAHIAcwAsAA=="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABWAG8AdABlAGQAQQBuAHMAdwBlAHIAcwA="), vote.VotedAnswers);
                index++;
            }
            if (!string.IsNullOrEmpty(vote.IsAllVoted))
            {
                columns.Append(TextCodec.DecodeBase64("SQBzAEEAbABsAFYAbwB0AGUAZAAsAA=="));
                values.Append(TextCodec.DecodeBase64(""));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64(""), vote.IsAllVoted);
                index++;
            }
            if (!string.IsNullOrEmpty(vote.IsStart))
            {
                columns.Append(TextCodec.DecodeBase64("SQBzAFMAdABhAHIAdAAsAA=="));
                values.Append(TextCodec.DecodeBase64("QABJAHMAUwB0AGEAcgB0ACwA"));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABJAHMAUwB0AGEAcgB0AA=="), vote.IsStart);
                index++;
            }
            if (!string.IsNullOrEmpty(vote.PeriodEnd))
            {
                columns.Append(TextCodec.DecodeBase64("UABlAHIAaQBvAGQARQBuAGQALAA="));
                values.Append(TextCodec.DecodeBase64("QABQAGUAcgBpAG8AZABFAG4AZAAsAA=="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABQAGUAcgBpAG8AZABFAG4AZAA="), vote.PeriodEnd);
                index++;
            }
            if (!string.IsNullOrEmpty(vote.PeriodStart))
            {
                columns.Append(TextCodec.DecodeBase64(""));
                values.Append(TextCodec.DecodeBase64("QABQAGUAcgBpAG8AZABTAHQAYQByAHQALAA="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABQAGUAcgBpAG8AZABTAHQAYQByAHQA"), vote.PeriodStart);
                index++;
            }
            if (!string.IsNullOrEmpty(vote.AddUserID))
            {
                columns.Append(TextCodec.DecodeBase64("QQBkAGQAVQBzAGUAcgBJAEQALAA="));
                values.Append(TextCodec.DecodeBase64("QABBAGQAZABVAHMAZQByAEkARAAsAA=="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABBAGQAZABVAHMAZQByAEkARAA="), vote.AddUserID);
                index++;
            }
            if (!string.IsNullOrEmpty(vote.VoteType))
            {
                columns.Append(TextCodec.DecodeBase64(""));
                values.Append(TextCodec.DecodeBase64("QABWAG8AdABlAFQAeQBwAGUALAA="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABWAG8AdABlAFQAeQBwAGUA"), vote.VoteType);
                index++;
            }
            columns.Remove(columns.Length - 1, 1);
            values.Remove(values.Length - 1, 1);
            columns.Append(TextCodec.DecodeBase64("KQA="));
            values.Append(TextCodec.DecodeBase64("KQA="));
            values.Append(TextCodec.DecodeBase64("OwBTAEUATABFAEMAVAAgAFMAQwBPAFAARQBfAEkARABFAE4AVABJAFQAWQAoACkAOwA="));
            string sql = columns.ToString() + values.ToString();
            string result = SqlHelper.ExecuteScalar(connection, CommandType.Text, sql, parameters).ToString();
            if (WebHelpers.IsNumericAtMost(result, 0))
            {
                return TextCodec.DecodeBase64("");
            }
            else
            {
                return result;
            }

        }

        /// <summary>
        /// insert
        /// </summary>
        public string Save(SqlTransaction transaction, TextBundle vote)
        {
            StringBuilder columns = new StringBuilder();
            StringBuilder values = new StringBuilder();
            columns.Append(TextCodec.DecodeBase64("UwBFAFQAIABOAE8AQwBPAFUATgBUACAATwBOADsA"));

            columns.Append(TextCodec.DecodeBase64(""));
            values.Append(TextCodec.DecodeBase64(""));
            int index = 0;
            SqlParameter[] parameters = new SqlParameter[14];
            if (!string.IsNullOrEmpty(vote.VoteTitle))
            {
                columns.Append(TextCodec.DecodeBase64(""));
                values.Append(TextCodec.DecodeBase64("QABWAG8AdABlAFQAaQB0AGwAZQAsAA=="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABWAG8AdABlAFQAaQB0AGwAZQA="), vote.VoteTitle);
                index++;
            }
            if (!string.IsNullOrEmpty(vote.VoteOptions))
            {
                columns.Append(TextCodec.DecodeBase64(""));
                values.Append(TextCodec.DecodeBase64("QABWAG8AdABlAE8AcAB0AGkAbwBuAHMALAA="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABWAG8AdABlAE8AcAB0AGkAbwBuAHMA"), vote.VoteOptions);
                index++;
            }
            if (!string.IsNullOrEmpty(vote.VoteNum))
            {
                columns.Append(TextCodec.DecodeBase64("VgBvAHQAZQBOAHUAbQAsAA=="));
                values.Append(TextCodec.DecodeBase64(""));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABWAG8AdABlAE4AdQBtAA=="), vote.VoteNum);
                index++;
            }
            if (!string.IsNullOrEmpty(vote.VoteUsers))
            {
                columns.Append(TextCodec.DecodeBase64("VgBvAHQAZQBVAHMAZQByAHMALAA="));
                values.Append(TextCodec.DecodeBase64("QABWAG8AdABlAFUAcwBlAHIAcwAsAA=="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABWAG8AdABlAFUAcwBlAHIAcwA="), vote.VoteUsers);
                index++;
            }
            if (!string.IsNullOrEmpty(vote.ViewUsers))
            {
                columns.Append(TextCodec.DecodeBase64("VgBpAGUAdwBVAHMAZQByAHMALAA="));
                values.Append(TextCodec.DecodeBase64("QABWAGkAZQB3AFUAcwBlAHIAcwAsAA=="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABWAGkAZQB3AFUAcwBlAHIAcwA="), vote.ViewUsers);
                index++;
            }
            if (!string.IsNullOrEmpty(vote.VotedUsers))
            {
                columns.Append(TextCodec.DecodeBase64("VgBvAHQAZQBkAFUAcwBlAHIAcwAsAA=="));
                values.Append(TextCodec.DecodeBase64(""));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABWAG8AdABlAGQAVQBzAGUAcgBzAA=="), vote.VotedUsers);
                index++;
            }
            if (!string.IsNullOrEmpty(vote.VotedAnswers))
            {
                columns.Append(TextCodec.DecodeBase64("VgBvAHQAZQBkAEEAbgBzAHcAZQByAHMALAA="));
                values.Append(TextCodec.DecodeBase64("QABWAG8AdABlAGQAQQBuAHMAdwBlAHIAcwAsAA=="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABWAG8AdABlAGQAQQBuAHMAdwBlAHIAcwA="), vote.VotedAnswers);
                index++;
            }
            if (!string.IsNullOrEmpty(vote.IsAllVoted))
            {
                columns.Append(TextCodec.DecodeBase64("SQBzAEEAbABsAFYAbwB0AGUAZAAsAA=="));
                values.Append(TextCodec.DecodeBase64(""));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64(""), vote.IsAllVoted);
                index++;
            }
            if (!string.IsNullOrEmpty(vote.IsStart))
            {
                columns.Append(TextCodec.DecodeBase64("SQBzAFMAdABhAHIAdAAsAA=="));
                values.Append(TextCodec.DecodeBase64("QABJAHMAUwB0AGEAcgB0ACwA"));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABJAHMAUwB0AGEAcgB0AA=="), vote.IsStart);
                index++;
            }
            if (!string.IsNullOrEmpty(vote.PeriodEnd))
            {
                columns.Append(TextCodec.DecodeBase64("UABlAHIAaQBvAGQARQBuAGQALAA="));
                values.Append(TextCodec.DecodeBase64("QABQAGUAcgBpAG8AZABFAG4AZAAsAA=="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABQAGUAcgBpAG8AZABFAG4AZAA="), vote.PeriodEnd);
                index++;
            }
            if (!string.IsNullOrEmpty(vote.PeriodStart))
            {
                columns.Append(TextCodec.DecodeBase64(""));
                values.Append(TextCodec.DecodeBase64("QABQAGUAcgBpAG8AZABTAHQAYQByAHQALAA="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABQAGUAcgBpAG8AZABTAHQAYQByAHQA"), vote.PeriodStart);
                index++;
            }
            if (!string.IsNullOrEmpty(vote.AddUserID))
            {
                columns.Append(TextCodec.DecodeBase64("QQBkAGQAVQBzAGUAcgBJAEQALAA="));
                values.Append(TextCodec.DecodeBase64("QABBAGQAZABVAHMAZQByAEkARAAsAA=="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABBAGQAZABVAHMAZQByAEkARAA="), vote.AddUserID);
                index++;
            }
            if (!string.IsNullOrEmpty(vote.VoteType))
            {
                columns.Append(TextCodec.DecodeBase64(""));
                values.Append(TextCodec.DecodeBase64("QABWAG8AdABlAFQAeQBwAGUALAA="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABWAG8AdABlAFQAeQBwAGUA"), vote.VoteType);
                index++;
            }
            columns.Remove(columns.Length - 1, 1);
            values.Remove(values.Length - 1, 1);
            columns.Append(TextCodec.DecodeBase64("KQA="));
            values.Append(TextCodec.DecodeBase64("KQA="));
            values.Append(TextCodec.DecodeBase64("OwBTAEUATABFAEMAVAAgAFMAQwBPAFAARQBfAEkARABFAE4AVABJAFQAWQAoACkAOwA="));
            string sql = columns.ToString() + values.ToString();

            string result = SqlHelper.ExecuteScalar(transaction, CommandType.Text, sql, parameters).ToString();
            if (WebHelpers.IsNumericAtMost(result, 0))
            {
                return TextCodec.DecodeBase64("QQBkAGQAIABzAHUAYwBjAGUAcwBzAGYAIA==");
            }
            else
            {
                return result;
            }

        }

        /// <summary>
        /// 修改数据
        /// </summary>
        public string Update(TextBundle vote)
        {
            SqlConnection conn = SqlHelper.CreateConnection();
            try
            {
                conn.Open();
                return Update(conn, vote);
            }
            catch (Exception err)
            {
                return err.Message;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// 修改数据
        /// </summary>
        public string Update(SqlConnection connection, TextBundle vote)
        {
            StringBuilder columns = new StringBuilder();
            SqlParameter[] parameters = new SqlParameter[14];
            columns.Append(TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ASQBfAFYAbwB0AGUAIABzAGUAdAAgAA=="));
            int index = 0;
            if (vote.VoteTitle != null)
            {
                columns.Append(TextCodec.DecodeBase64("VgBvAHQAZQBUAGkAdABsAGUAPQBAAFYAbwB0AGUAVABpAHQAbABlAA=="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABWAG8AdABlAFQAaQB0AGwAZQA="), vote.VoteTitle);
                index++;
            }
            if (vote.VoteOptions != null)
            {
                columns.Append(TextCodec.DecodeBase64("VgBvAHQAZQBPAHAAdABpAG8AbgBzAD0AQABWAG8AdABlAE8AcAB0AGkAbwBuAHMALAA="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABWAG8AdABlAE8AcAB0AGkAbwBuAHMA"), vote.VoteOptions);
                index++;
            }
            if (vote.VoteNum != null)
            {
                columns.Append(TextCodec.DecodeBase64("VgBvAHQAZQBOAHUAbQA9AEAAVgBvAHQAZQBOAHUAbQAsAA=="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABWAG8AdABlAE4AdQBtAA=="), vote.VoteNum);
                index++;
            }
            if (vote.VoteUsers != null)
            {
                columns.Append(TextCodec.DecodeBase64("VgBvAHQAZQBVAHMAZQByAHMAPQBAAFYAbwB0AGUAVQBzAGUAcgBzACwA"));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABWAG8AdABlAFUAcwBlAHIAcwA="), vote.VoteUsers);
                index++;
            }
            if (vote.ViewUsers != null)
            {
                columns.Append(TextCodec.DecodeBase64("VgBpAGUAdwBVAHMAZQByAHMAPQBAAFYAbwB0AGUAZABVAHMAZQByAHMALAA="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABWAGkAZQB3AFUAcwBlAHIAcwA="), vote.ViewUsers);
                index++;
            }
            if (vote.VotedUsers != null)
            {
                columns.Append(TextCodec.DecodeBase64("VgBvAHQAZQBkAFUAcwBlAHIAcwA9AEAAVgBvAHQAZQBkAFUAcwBlAHIAcwAsAA=="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABWAG8AdABlAGQAVQBzAGUAcgBzAA=="), vote.VotedUsers);
                index++;
            }
            if (vote.VotedAnswers != null)
            {
                columns.Append(TextCodec.DecodeBase64("VgBvAHQAZQBkAEEAbgBzAHcAZQByAHMAPQBAAFYAbwB0AGUAZABBAG4AcwB3AGUAcgBzACwA"));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABWAG8AdABlAGQAQQBuAHMAdwBlAHIAcwA="), vote.VotedAnswers);
                index++;
            }
            if (vote.IsAllVoted != null)
            {
                columns.Append(TextCodec.DecodeBase64("SQBzAEEAbABsAFYAbwB0AGUAZAA9AEAASQBzAEEAbABsAFYAbwB0AGUAZAAsAA=="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64(""), vote.IsAllVoted);
                index++;
            }
            if (vote.IsStart != null)
            {
                columns.Append(TextCodec.DecodeBase64("SQBzAFMAdABhAHIAdAA9AEAASQBzAFMAdABhAHIAdAAsAA=="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABJAHMAUwB0AGEAcgB0AA=="), vote.IsStart);
                index++;
            }
            if (vote.PeriodEnd != null)
            {
                columns.Append(TextCodec.DecodeBase64("UABlAHIAaQBvAGQARQBuAGQAPQBAAFAAZQByAGkAbwBkAEUAbgBkACwA"));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABQAGUAcgBpAG8AZABFAG4AZAA="), vote.PeriodEnd);
                index++;
            }
            if (vote.PeriodStart != null)
            {
                columns.Append(TextCodec.DecodeBase64("UABlAHIAaQBvAGQAUwB0AGEAcgB0AD0AQABQAGUAcgBpAG8AZABTAHQAYQByAHQALAA="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABQAGUAcgBpAG8AZABTAHQAYQByAHQA"), vote.PeriodStart);
                index++;
            }
            if (vote.AddUserID != null)
            {
                columns.Append(TextCodec.DecodeBase64("QQBkAGQAVQBzAGUAcgBJAEQAPQBAAEEAZABkAFUAcwBlAHIASQBEACwA"));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABBAGQAZABVAHMAZQByAEkARAA="), vote.AddUserID);
                index++;
            }
            if (vote.VoteType != null)
            {
                columns.Append(TextCodec.DecodeBase64("VgBvAHQAZQBUAHkAcABlAD0AQABWAG8AdABlAFQAeQBwAGUALAA="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABWAG8AdABlAFQAeQBwAGUA"), vote.VoteType);
                index++;
            }
            columns.Remove(columns.Length - 1, 1);
            columns.Append(TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA="));
            columns.Append(TextCodec.DecodeBase64("IABWAG8AdABlAEkARAA9AEAAVgBvAHQAZQBJAEQASABpAGQAZQA="));
            parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABWAG8AdABlAEkARABIAGkAZABlAA=="), vote.VoteIDHide);
            index++;
            string sql = columns.ToString();
            if (SqlHelper.ExecuteNonQuery(connection, CommandType.Text, sql, parameters) == 1)
            {
                return "";
            }
            else
            {
                return TextCodec.DecodeBase64("");
            }
        }

        /// <summary>
        /// 修改数据
        /// </summary>
        public string Update(SqlTransaction transaction, TextBundle vote)
        {
            StringBuilder columns = new StringBuilder();
            SqlParameter[] parameters = new SqlParameter[14];

            columns.Append(TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ASQBfAFYAbwB0AGUAIABzAGUAdAAgAA=="));
            int index = 0;
            if (vote.VoteTitle != null)
            {
                columns.Append(TextCodec.DecodeBase64("VgBvAHQAZQBUAGkAdABsAGUAPQBAAFYAbwB0AGUAVABpAHQAbABlAA=="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABWAG8AdABlAFQAaQB0AGwAZQA="), vote.VoteTitle);
                index++;
            }
            if (vote.VoteOptions != null)
            {
                columns.Append(TextCodec.DecodeBase64("VgBvAHQAZQBPAHAAdABpAG8AbgBzAD0AQABWAG8AdABlAE8AcAB0AGkAbwBuAHMALAA="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABWAG8AdABlAE8AcAB0AGkAbwBuAHMA"), vote.VoteOptions);
                index++;
            }
            if (vote.VoteNum != null)
            {
                columns.Append(TextCodec.DecodeBase64("VgBvAHQAZQBOAHUAbQA9AEAAVgBvAHQAZQBOAHUAbQAsAA=="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABWAG8AdABlAE4AdQBtAA=="), vote.VoteNum);
                index++;
            }
            if (vote.VoteUsers != null)
            {
                columns.Append(TextCodec.DecodeBase64("VgBvAHQAZQBVAHMAZQByAHMAPQBAAFYAbwB0AGUAVQBzAGUAcgBzACwA"));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABWAG8AdABlAFUAcwBlAHIAcwA="), vote.VoteUsers);
                index++;
            }
            if (vote.ViewUsers != null)
            {
                columns.Append(TextCodec.DecodeBase64("VgBpAGUAdwBVAHMAZQByAHMAPQBAAFYAbwB0AGUAZABVAHMAZQByAHMALAA="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABWAGkAZQB3AFUAcwBlAHIAcwA="), vote.ViewUsers);
                index++;
            }
            if (vote.VotedUsers != null)
            {
                columns.Append(TextCodec.DecodeBase64("VgBvAHQAZQBkAFUAcwBlAHIAcwA9AEAAVgBvAHQAZQBkAFUAcwBlAHIAcwAsAA=="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABWAG8AdABlAGQAVQBzAGUAcgBzAA=="), vote.VotedUsers);
                index++;
            }
            if (vote.VotedAnswers != null)
            {
                columns.Append(TextCodec.DecodeBase64("VgBvAHQAZQBkAEEAbgBzAHcAZQByAHMAPQBAAFYAbwB0AGUAZABBAG4AcwB3AGUAcgBzACwA"));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABWAG8AdABlAGQAQQBuAHMAdwBlAHIAcwA="), vote.VotedAnswers);
                index++;
            }
            if (vote.IsAllVoted != null)
            {
                columns.Append(TextCodec.DecodeBase64("SQBzAEEAbABsAFYAbwB0AGUAZAA9AEAASQBzAEEAbABsAFYAbwB0AGUAZAAsAA=="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64(""), vote.IsAllVoted);
                index++;
            }
            if (vote.IsStart != null)
            {
                columns.Append(TextCodec.DecodeBase64("SQBzAFMAdABhAHIAdAA9AEAASQBzAFMAdABhAHIAdAAsAA=="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABJAHMAUwB0AGEAcgB0AA=="), vote.IsStart);
                index++;
            }
            if (vote.PeriodEnd != null)
            {
                columns.Append(TextCodec.DecodeBase64("UABlAHIAaQBvAGQARQBuAGQAPQBAAFAAZQByAGkAbwBkAEUAbgBkACwA"));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABQAGUAcgBpAG8AZABFAG4AZAA="), vote.PeriodEnd);
                index++;
            }
            if (vote.PeriodStart != null)
            {
                columns.Append(TextCodec.DecodeBase64("UABlAHIAaQBvAGQAUwB0AGEAcgB0AD0AQABQAGUAcgBpAG8AZABTAHQAYQByAHQALAA="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABQAGUAcgBpAG8AZABTAHQAYQByAHQA"), vote.PeriodStart);
                index++;
            }
            if (vote.AddUserID != null)
            {
                columns.Append(TextCodec.DecodeBase64("QQBkAGQAVQBzAGUAcgBJAEQAPQBAAEEAZABkAFUAcwBlAHIASQBEACwA"));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABBAGQAZABVAHMAZQByAEkARAA="), vote.AddUserID);
                index++;
            }
            if (vote.VoteType != null)
            {
                columns.Append(TextCodec.DecodeBase64("VgBvAHQAZQBUAHkAcABlAD0AQABWAG8AdABlAFQAeQBwAGUALAA="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABWAG8AdABlAFQAeQBwAGUA"), vote.VoteType);
                index++;
            }
            columns.Remove(columns.Length - 1, 1);
            columns.Append(TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA="));
            columns.Append(TextCodec.DecodeBase64("IABWAG8AdABlAEkARAA9AEAAVgBvAHQAZQBJAEQASABpAGQAZQA="));
            parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABWAG8AdABlAEkARABIAGkAZABlAA=="), vote.VoteIDHide);
            index++;

            string sql = columns.ToString();

            int result = SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, sql, parameters);
            if (result == 1)
            {
                return "";
            }
            else
            {
                return TextCodec.DecodeBase64("");
            }
        }

        public string Discard(SqlTransaction transaction, string voteId, string option)
        {
            return "";
        }

        public string Delete(string voteId)
        {
            SqlConnection connection = SqlHelper.CreateConnection();
            SqlTransaction transaction = null;
            try
            {
                connection.Open();
                transaction = connection.BeginTransaction();
                string result = Delete(transaction, voteId);
                if (string.IsNullOrEmpty(result))
                {
                    transaction.Commit();
                }
                else
                {
                    transaction.Rollback();
                }
                return result;
            }
            catch (Exception errmsg)
            {
                if (transaction != null)
                {
                    transaction.Rollback();
                }
                return errmsg.Message;
            }
            finally
            {
                connection.Close();
            }
        }

        public string Delete(SqlTransaction transaction, string voteId)
        {
            string check = CheckInUse(transaction, voteId);
            if (!string.IsNullOrEmpty(check))
            {
                return check;
            }
            else
            {
                StringBuilder sql = new StringBuilder();
                SqlParameter[] parameters = new SqlParameter[1];
                sql.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAFYAbwB0AGUASQBEAD0AQABWAG8AdABlAEkARAAgAA=="));
                parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABWAG8AdABlAEkARAA="), voteId);
                if (sql.Length > 1)
                {
                    sql.Remove(0, 4);
                }
                sql.Insert(0, TextCodec.DecodeBase64("ZABlAGwAZQB0AGUAIABTAE4ASQBfAFYAbwB0AGUAIAB3AGgAZQByAGUAIAA="));

                SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, sql.ToString(), parameters);
                return "";
            }
        }

        public string UpdateStatusTo(SqlTransaction transaction, string voteId, string stateValue)
        {
            StringBuilder sql = new StringBuilder();
            int state = int.Parse(stateValue);
            sql.Append(string.Concat(TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ASQBfAFYAbwB0AGUAIABzAGUAdAAgAHMAdABhAHQAZQBpAGQAPQBzAHQAYQB0AGUAaQBkACsAKAA="), state, TextCodec.DecodeBase64("KQAgAHcAaABlAHIAZQAgAA==")));
            SqlParameter[] parameters = new SqlParameter[1];
            if (state < 0)
            {
                sql.Append(string.Concat(TextCodec.DecodeBase64("IAAoAHMAdABhAHQAZQBpAGQAIAAmACAA"), -state, TextCodec.DecodeBase64("KQA9AA=="), -state));
            }
            else
            {
                sql.Append(string.Concat(TextCodec.DecodeBase64("KABzAHQAYQB0AGUAaQBkACAAJgAgAA=="), state, TextCodec.DecodeBase64("KQA8AD4A"), state));
            }

            sql.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAFYAbwB0AGUASQBEAD0AQABWAG8AdABlAEkARAA="));
            parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABWAG8AdABlAEkARAA="), voteId);

            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, sql.ToString(), parameters);
            return "";
        }

        public TextBundle LoadVote(string voteId)
        {
            string sql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABWAG8AdABlAEkARAAsAFYAbwB0AGUAVABpAHQAbABlACwAVgBvAHQAZQBPAHAAdABpAG8AbgBzACwAVgBvAHQAZQBOAHUAbQAsAFYAbwB0AGUAVQBzAGUAcgBzACwAVgBpAGUAdwBVAHMAZQByAHMALABWAG8AdABlAGQAVQBzAGUAcgBzACwAVgBvAHQAZQBkAEEAbgBzAHcAZQByAHMALABJAHMAQQBsAGwAVgBvAHQAZQBkACwASQBzAFMAdABhAHIAdAAsAFAAZQByAGkAbwBkAEUAbgBkACwAUABlAHIAaQBvAGQAUwB0AGEAcgB0ACwAQQBkAGQAVQBzAGUAcgBJAEQALABWAG8AdABlAFQAeQBwAGUAIABmAHIAbwBtACAAUwBOAEkAXwBWAG8AdABlACAAdgB0ACAAdwBoAGUAcgBlACAAdgBvAHQAZQBJAEQAPQBAAFYAbwB0AGUASQBEAA==");
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABWAG8AdABlAEkARAA="), voteId);
            TextBundle vote = new TextBundle();
            SqlDataReader reader = null;
            try
            {
                reader = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
                if (reader.Read())
                {
                    vote.VoteID = reader[TextCodec.DecodeBase64("VgBvAHQAZQBJAEQA")].ToString();
                    vote.VoteTitle = reader[TextCodec.DecodeBase64("")].ToString();
                    vote.VoteOptions = reader[TextCodec.DecodeBase64("VgBvAHQAZQBPAHAAdABpAG8AbgBzAA==")].ToString();
                    vote.VoteNum = reader[TextCodec.DecodeBase64("VgBvAHQAZQBOAHUAbQA=")].ToString();
                    vote.VoteUsers = reader[TextCodec.DecodeBase64("VgBvAHQAZQBVAHMAZQByAHMA")].ToString();
                    vote.ViewUsers = reader[TextCodec.DecodeBase64("VgBpAGUAdwBVAHMAZQByAHMA")].ToString();
                    vote.VotedUsers = reader[TextCodec.DecodeBase64("")].ToString();
                    vote.VotedAnswers = reader[TextCodec.DecodeBase64("")].ToString();
                    vote.IsAllVoted = reader[TextCodec.DecodeBase64("SQBzAEEAbABsAFYAbwB0AGUAZAA=")].ToString();
                    vote.IsStart = reader[TextCodec.DecodeBase64("SQBzAFMAdABhAHIAdAA=")].ToString();

                    string periodEnd = reader[TextCodec.DecodeBase64("cABlAHIAaQBvAGQARQBuAGQA")].ToString();
                    if (!string.IsNullOrEmpty(periodEnd))
                    {
                        vote.PeriodEnd = DateTime.Parse(periodEnd).ToString(TextCodec.DecodeBase64("eQB5AHkAeQAtAE0ATQAtAGQAZAAgAEgASAA6AG0AbQA6AHMAcwA="));
                    }
                    string periodStart = reader[TextCodec.DecodeBase64("cABlAHIAaQBvAGQAUwB0AGEAcgB0AA==")].ToString();
                    if (!string.IsNullOrEmpty(periodStart))
                    {
                        vote.PeriodStart = DateTime.Parse(periodStart).ToString(TextCodec.DecodeBase64("eQB5AHkAeQAtAE0ATQAtAGQAZAAgAEgASAA6AG0AbQA6AHMAcwA="));
                    }
                    vote.AddUserID = reader[TextCodec.DecodeBase64("QQBkAGQAVQBzAGUAcgBJAEQA")].ToString();
                    object voteType = reader[TextCodec.DecodeBase64("")];
                    vote.VoteType = voteType.ToString();
                }
            }

            finally
            {
                if (reader != null) reader.Close();
            }
            return vote;
        }

        public TextBundle LoadVote(SqlTransaction transaction, string voteId)
        {
            string sql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABWAG8AdABlAEkARAAsAFYAbwB0AGUAVABpAHQAbABlACwAVgBvAHQAZQBPAHAAdABpAG8AbgBzACwAVgBvAHQAZQBOAHUAbQAsAFYAbwB0AGUAVQBzAGUAcgBzACwAVgBpAGUAdwBVAHMAZQByAHMALABWAG8AdABlAGQAVQBzAGUAcgBzACwAVgBvAHQAZQBkAEEAbgBzAHcAZQByAHMALABJAHMAQQBsAGwAVgBvAHQAZQBkACwASQBzAFMAdABhAHIAdAAsAFAAZQByAGkAbwBkAEUAbgBkACwAUABlAHIAaQBvAGQAUwB0AGEAcgB0ACwAQQBkAGQAVQBzAGUAcgBJAEQALABWAG8AdABlAFQAeQBwAGUAIABmAHIAbwBtACAAUwBOAEkAXwBWAG8AdABlACAAdgB0ACAAdwBoAGUAcgBlACAAdgBvAHQAZQBJAEQAPQBAAFYAbwB0AGUASQBEAA==");
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABWAG8AdABlAEkARAA="), voteId);
            SqlDataReader reader = null;
            TextBundle vote = new TextBundle();
            try
            {
                reader = SqlHelper.ExecuteReader(transaction, CommandType.Text, sql, parameters);
                if (reader.Read())
                {
                    vote.VoteID = reader[TextCodec.DecodeBase64("VgBvAHQAZQBJAEQA")].ToString();
                    vote.VoteTitle = reader[TextCodec.DecodeBase64("")].ToString();
                    vote.VoteOptions = reader[TextCodec.DecodeBase64("VgBvAHQAZQBPAHAAdABpAG8AbgBzAA==")].ToString();
                    vote.VoteNum = reader[TextCodec.DecodeBase64("VgBvAHQAZQBOAHUAbQA=")].ToString();
                    vote.VoteUsers = reader[TextCodec.DecodeBase64("VgBvAHQAZQBVAHMAZQByAHMA")].ToString();
                    vote.ViewUsers = reader[TextCodec.DecodeBase64("VgBpAGUAdwBVAHMAZQByAHMA")].ToString();
                    vote.VotedUsers = reader[TextCodec.DecodeBase64("")].ToString();
                    vote.VotedAnswers = reader[TextCodec.DecodeBase64("")].ToString();
                    vote.IsAllVoted = reader[TextCodec.DecodeBase64("SQBzAEEAbABsAFYAbwB0AGUAZAA=")].ToString();
                    vote.IsStart = reader[TextCodec.DecodeBase64("SQBzAFMAdABhAHIAdAA=")].ToString();
                    string periodEnd = reader[TextCodec.DecodeBase64("cABlAHIAaQBvAGQARQBuAGQA")].ToString();
                    if (!string.IsNullOrEmpty(periodEnd))
                    {
                        vote.PeriodEnd = DateTime.Parse(periodEnd).ToString(TextCodec.DecodeBase64("eQB5AHkAeQAtAE0ATQAtAGQAZAAgAEgASAA6AG0AbQA6AHMAcwA="));
                    }
                    string periodStart = reader[TextCodec.DecodeBase64("cABlAHIAaQBvAGQAUwB0AGEAcgB0AA==")].ToString();
                    if (!string.IsNullOrEmpty(periodStart))
                    {
                        vote.PeriodStart = DateTime.Parse(periodStart).ToString(TextCodec.DecodeBase64("eQB5AHkAeQAtAE0ATQAtAGQAZAAgAEgASAA6AG0AbQA6AHMAcwA="));
                    }
                    vote.AddUserID = reader[TextCodec.DecodeBase64("QQBkAGQAVQBzAGUAcgBJAEQA")].ToString();
                    vote.VoteType = reader[TextCodec.DecodeBase64("VgBvAHQAZQBUAHkAcABlAA==")].ToString();
                }
            }
            finally
            {
                if (reader != null) reader.Close();
            }
            return vote;
        }

        public string Count(string condition, SqlParameter[] parameters)
        {
            object result = SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, TextCodec.DecodeBase64("") + ((string.IsNullOrEmpty(condition)) ? "" : (TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + condition)), parameters);
            return result.ToString();
        }

        public string Count(SqlTransaction transaction, string condition, SqlParameter[] parameters)
        {
            object result = SqlHelper.ExecuteScalar(transaction, CommandType.Text, TextCodec.DecodeBase64("") + ((string.IsNullOrEmpty(condition)) ? "" : (TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + condition)), parameters);
            return result.ToString();
        }

        public string Count(string condition)
        {
            object result = SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, TextCodec.DecodeBase64("") + ((string.IsNullOrEmpty(condition)) ? "" : (TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + condition)));
            return result.ToString();
        }

        public string Count(SqlTransaction transaction, string condition)
        {
            object result = SqlHelper.ExecuteScalar(transaction, CommandType.Text, TextCodec.DecodeBase64("") + ((string.IsNullOrEmpty(condition)) ? "" : (TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + condition)));
            return result.ToString();
        }

        /// <summary>
        /// Execute查询，返回查询结果集
        /// </summary>
        public SqlDataReader QueryReader(string fields, string tableName, string condition, SqlParameter[] parameters)
        {
            string connectionString = SqlHelper.GetConnectionString();
            string[] parts = new string[] { TextCodec.DecodeBase64(""), fields, TextCodec.DecodeBase64("IABmAHIAbwBtACAA"), tableName, string.IsNullOrEmpty(condition) ? "" : (TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + condition) };
            return SqlHelper.ExecuteReader(connectionString, CommandType.Text, string.Concat(parts), parameters);
        }

        /// <summary>
        /// Execute查询，返回查询结果集
        /// </summary>
        public SqlDataReader QueryReader(string sql, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
        }

        /// <summary>
        /// Execute查询，返回查询结果集
        /// </summary>
        public SqlDataReader QueryReader(string sql)
        {
            return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql);
        }


        /// <summary>
        /// Execute查询，返回查询结果集 Select中的第一行第一列
        /// </summary>
        public object ExecuteScalar(string sql, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
        }

        /// <summary>
        /// Execute查询，返回查询结果集 Select中的第一行第一列
        /// </summary>
        public object ExecuteScalar(string sql)
        {
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql);
        }

        /// <summary>
        /// 分页查询 根据条件count取得条数。
        /// </summary>
        public DataSet QueryDataSet(string fields, string tableName, string condition, SqlParameter[] parameters, int pageSize, int pageIndex, string keyField, LevelState sortState)
        {
            string sql = QueryBuilder.BuildPagedQuery(tableName, fields, condition, pageSize, pageIndex, keyField, sortState);
            return QueryDataSet(sql, parameters);
        }

        /// <summary>
        /// 分页函数
        /// </summary>
        /// <param name="fields">字段集</param>
        /// <param name="tableName">表名</param>
        /// <param name="condition">条件</param>
        /// <param name="parameters">参数</param>
        /// <param name="pageSize">每页记录数</param>
        /// <param name="pageIndex">页号</param>
        /// <param name="keyField">主键字段</param>
        /// <returns></returns>
        public DataSet QueryDataSet(string fields, string tableName, string condition, SqlParameter[] parameters, int pageSize, int pageIndex, string keyField)
        {
            string sql = QueryBuilder.BuildPagedQuery(tableName, fields, condition, pageSize, pageIndex, keyField);
            return QueryDataSet(sql, parameters);
        }

        /// <summary>
        /// ExecuteDataSet
        /// </summary>
        public DataSet QueryDataSet(string fields, string tableName, string condition, SqlParameter[] parameters)
        {
            string connectionString = SqlHelper.GetConnectionString();
            string[] parts = new string[] { TextCodec.DecodeBase64(""), fields, TextCodec.DecodeBase64("IABmAHIAbwBtACAA"), tableName, string.IsNullOrEmpty(condition) ? "" : (TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + condition) };
            return SqlHelper.ExecuteDataSet(connectionString, CommandType.Text, string.Concat(parts), parameters);
        }

        /// <summary>
        /// ExecuteDataSet
        /// </summary>
        public DataSet QueryDataSet(string sql, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteDataSet(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
        }

        /// <summary>
        /// ExecuteDataSet
        /// </summary>
        public DataSet QueryDataSet(SqlTransaction transaction, string sql, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteDataSet(transaction, CommandType.Text, sql, parameters);
        }

        /// <summary>
        /// 分页查询 根据条件count取得条数。
        /// </summary>
        public DataSet QueryDataSetByKey(string fields, string tableName, string condition, SqlParameter[] parameters, int pageSize, int pageIndex, string keyField)
        {
            string sql = QueryBuilder.BuildPagedQueryText(tableName, fields, condition, pageSize, pageIndex, keyField);
            return QueryDataSet(sql, parameters);
        }

        public string CheckInUse(SqlTransaction transaction, string voteId)
        {
            return "";
        }

        public string ValidateInsert(TextBundle vote)
        {
            return "";
        }

        public string ValidateUpdate(TextBundle vote)
        {
            return "";
        }
    }
}
