using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Security;
using System.Web.UI.HtmlControls;
using System.Text;


namespace ExamMarking
{
    public partial class AnswerValidator
    {
        public void RenderRowLinks(System.Data.DataTable sourceTable, System.Data.DataTable targetTable)
        {
            targetTable.Columns.Add(StringUtil.FromBase64Text("QQBuAHMAdwBlAHIAcwA="));
            int rowCount = targetTable.Rows.Count;
            int groupIndex = 0;
            int lastTypeId = 0;
            System.Text.StringBuilder html = new System.Text.StringBuilder();
            for (int row = 0; row < rowCount; row++)
            {
                string attendFile = targetTable.Rows[row][StringUtil.FromBase64Text("QQB0AHQAZQBuAGQARgBpAGwAZQA=")].ToString();
                string videoFile = targetTable.Rows[row][StringUtil.FromBase64Text("")].ToString();
                if (!(string.IsNullOrEmpty(attendFile) && string.IsNullOrEmpty(videoFile)))
                {
                    System.Text.StringBuilder links = new System.Text.StringBuilder(StringUtil.FromBase64Text("PABiAHIAIAAvAD4A"));
                    if (!string.IsNullOrEmpty(attendFile))
                    {
                        links.Append(StringUtil.FromBase64Text("PABhACAAaAByAGUAZgA9ACIA") + HttpUtility.HtmlAttributeEncode(attendFile) + StringUtil.FromBase64Text("IgAgAHQAYQByAGcAZQB0AD0AIgBfAGIAbABhAG4AawAiAD4APABpAG0AZwAgAHMAcgBjAD0AIgAuAC4ALwBpAG0AYQBnAGUALwBhAGQAbQBpAG4ALwBiAHQAbgBWAGkAZQB3AEYAaQBsAGUALgBnAGkAZgAiACAAdwBpAGQAdABoAD0AIgA3ADIAIgAgAGgAZQBpAGcAaAB0AD0AIgAyADMAIgAgAGIAbwByAGQAZQByAD0AIgAwACIAIAAvAD4APAAvAGEAPgA="));
                    }
                    if (!string.IsNullOrEmpty(videoFile))
                    {
                        links.Append(StringUtil.FromBase64Text("PABhOPITyWAfPIZHEvZ3NRJFRyViKQQMmnDiOUXLjDAmFGVZuvQ7MLQBzkGfYHVEviSDNLoUjOSwVQvGKfI=") + App.Data2.PasswordHasher.ToHTML(videoFile) + StringUtil.FromBase64Text("JwApADsAcgBlAXHKhQDjIM2DLKJuDVAWoQIdLYWTJdXfET8GRLGiXS1MLsYaXXMNagArPG3REuIaXF5FBeRiAB1GCLTiWUNIUcQbAGAAsJRqQV0MNjGcICPXjeIVORrDHSR2JUTVoFSnBGXXzlKvVHaIhUVnAIUMAFY3MLkTTAU2VNpAYJWwHGgRZtGxBCPCoTFbQVgLLcBjFPILVFJtRVFAVpWvZTBVAgOhHMVQNJRyKDRCQEChQDRXZfRjWZ3EEnV4HO8FSCO+IK=="));
                    }
                    targetTable.Rows[row][StringUtil.FromBase64Text("QQB0AHQAZQBuAGQARgBpAGwAZQA=")] = links.ToString();
                }
                if (targetTable.Rows[row][StringUtil.FromBase64Text("UwBjAG8AcgBlAA==")].ToString() == "")
                {
                    sourceTable.Rows[int.Parse(targetTable.Rows[row][StringUtil.FromBase64Text("UQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBuAGQAZQB4AA==")].ToString()) - 1][StringUtil.FromBase64Text("")] = StringUtil.FromBase64Text("MAA=");
                }
                html.Remove(0, html.Length);
                int typeId = int.Parse(targetTable.Rows[row][StringUtil.FromBase64Text("UQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEAA==")].ToString());
                if (typeId != lastTypeId)
                {
                    lastTypeId = typeId;
                    groupIndex = 0;
                }
                switch (typeId)
                {
                    case 1:
                    case 2:
                        string[] options = targetTable.Rows[row][StringUtil.FromBase64Text("QQBuAHMAdwBlAHIATwBwAHQAaQBvAG4AcwA=")].ToString().Split((char)8);
                        html.Append(StringUtil.FromBase64Text(""));
                        for (int i = 0; i < options.Length; i++)
                        {
                            html.Append(StringUtil.FromBase64Text("") + groupIndex.ToString() + StringUtil.FromBase64Text("XwA=") + i.ToString() + StringUtil.FromBase64Text("IgA+AA==") + App.Data2.NumberWords.ToUpperLetters(i) + StringUtil.FromBase64Text("ATA=") + options[i] + StringUtil.FromBase64Text(""));
                        }
                        html.Append(StringUtil.FromBase64Text("PAAvAHUAbAA+AA=="));
                        targetTable.Rows[row][StringUtil.FromBase64Text("QQBuAHMAdwBlAHIAcwA=")] = html.ToString();
                        break;
                    case 3:
                        html.Append(StringUtil.FromBase64Text("") + groupIndex.ToString() + StringUtil.FromBase64Text(""));
                        html.Append(StringUtil.FromBase64Text("") + groupIndex.ToString() + StringUtil.FromBase64Text(""));
                        targetTable.Rows[row][StringUtil.FromBase64Text("QQBuAHMAdwBlAHIAcwA=")] = html.ToString();
                        break;
                    case 9:
                        targetTable.Rows[row][StringUtil.FromBase64Text("QQBuAHMAdwBlAHIAcwA=")] = StringUtil.FromBase64Text("") + targetTable.Rows[row][StringUtil.FromBase64Text("QQBuAHMAdwBlAHIATwBwAHQAaQBvAG4AcwA=")].ToString() + StringUtil.FromBase64Text("JwAgAHQAYQByAGcAZQB0AD0AJwBfAGIAbABhAG4AawAnAD4AC059j59TmJg8AC8AYQA+AA==");
                        break;
                }
                groupIndex++;
            }
        }

        public string SaveAccessRecord(string paperListId, string questionBankId, string userId, string readNum)
        {
            try
            {
                if (string.IsNullOrEmpty(readNum))
                {
                    string connectionString = App.Data2.SqlHelper.GetConnectionString();
                    string selectSql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABWAGkAZABlAG8AUgBlAGEAZABOAHUAbQAgAGYAcgBvAG0AIABTAE4ARQBfAFEAdQBlAHMAdABpAG8AbgBCAGEAbgBrACAAdwBoAGUAcgBlACAAUQB1AGUAcwB0AGkAbwBuAEIAYQBuAGsASQBEAD0AQABRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawBJAEQA");
                    System.Data.SqlClient.SqlParameter[] selectParameters = new System.Data.SqlClient.SqlParameter[1] {
                        new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawBJAEQA"), questionBankId)
                    };
                    readNum = App.Data2.SqlHelper.ExecuteScalar(connectionString, System.Data.CommandType.Text, selectSql, selectParameters).ToString();
                }
                string insertConnection = App.Data2.SqlHelper.GetConnectionString();
                string insertSql = StringUtil.FromBase64Text("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAVgBpAGUAdwBGAGkAbABlACgAUABhAHAAZQByAEwAaQBzAHQASQBEACwAVQBzAGUAcgBJAEQALABRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawBJAEQALABSAGUAYQBkAFQAaQBtAGUALABTAHQAYQB0AGUASQBEACkADQAKACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIABzAGUAbABlAGMAdAAgAFAAYQBwAGUAcgBMAGkAcwB0AEkARAAsAFUAcwBlAHIASQBEACwAQABxAHUAZQBzAHQAaQBvAG4AQgBhAG4AawBJAEQALABnAGUAdABkAGEAdABlACgAKQAsADEAIABmAHIAbwBtACAAUwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAIAB3AGgAZQByAGUAIABQAGEAcABlAHIATABpAHMAdABJAEQAPQBAAFAAYQBwAGUAcgBMAGkAcwB0AEkARAAgAGEAbgBkACAAVQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACAAYQBuAGQAIAANAAoAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACgAcwBlAGwAZQBjAHQAIABDAE8AVQBOAFQAKAAqACkAIABmAHIAbwBtACAAUwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAVgBpAGUAdwBGAGkAbABlACAAdwBoAGUAcgBlACAAUwB0AGEAdABlAEkARAA9ADEAIABhAG4AZAAgAFAAYQBwAGUAcgBMAGkAcwB0AEkARAA9AEAAUABhAHAAZQByAEwAaQBzAHQASQBEACAAYQBuAGQAIABVAHMAZQByAEkARAA9AEAAVQBzAGUAcgBJAEQAIABhAG4AZAAgAFEAdQBlAHMAdABpAG8AbgBCAGEAbgBrAEkARAA9AEAAUQB1AGUAcwB0AGkAbwBuAEIAYQBuAGsASQBEACkAPABAAFIAZQBhAGQATgB1AG0A");
                System.Data.SqlClient.SqlParameter[] insertParameters = new System.Data.SqlClient.SqlParameter[4] {
                    new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawBJAEQA"), questionBankId),
                    new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABQAGEAcABlAHIATABpAHMAdABJAEQA"), paperListId),
                    new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), userId),
                    new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABSAGUAYQBkAE4AdQBtAA=="), readNum)};
                if (App.Data2.SqlHelper.ExecuteNonQuery(insertConnection, System.Data.CommandType.Text, insertSql, insertParameters) == 0)
                {
                    return StringUtil.FromBase64Text("") + readNum + StringUtil.FromBase64Text("IWs=");
                }
                else
                {
                    return readNum;
                }
            }
            catch (System.Exception ex)
            {
                return StringUtil.FromBase64Text("") + ex.Message;
            }
        }

        public string QueryText(string key, string paperListId, string userId)
        {
            return textFormatter.QueryText(null, key, paperListId, userId);
        }

        public string PassThrough(string value)
        {
            return value;
        }

        public System.Data.DataTable LoadUserTable(string examUserId)
        {
            examUserId = int.Parse(examUserId, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture).ToString(System.Globalization.CultureInfo.InvariantCulture);
            return App.Data2.SqlHelper.ExecuteDataset(App.Data2.SqlHelper.GetConnectionString(), System.Data.CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIAB1AC4AVQBzAGUAcgBOAGEAbQBlACwAdQAuAFUAcwBlAHIAQwBvAGQAZQAsAGUAdQAuAFMAYwBvAHIAZQAsAHAAbAAuAFMAdQBiAGoAZQBjAHQATgBhAG0AZQBzACwAcABsAC4AUABhAHAAZQByAE4AYQBtAGUAIABmAHIAbwBtACAAUwBOAEUAXwA=") + cachedKey + StringUtil.FromBase64Text("RQB4AGEAbQBVAHMAZQByACAAZQB1ACAAbABlAGYAdAAgAGoAbwBpAG4AIABTAE4AUwBfAFUAcwBlAHIAIAB1ACAAbwBuACAAZQB1AC4AVQBzAGUAcgBJAEQAPQB1AC4AVQBzAGUAcgBJAEQAIABsAGUAZgB0ACAAagBvAGkAbgAgAFMATgBFAF8A") + cachedKey + StringUtil.FromBase64Text("RQB4AGEAbQBQAGEAcABlAHIAIABwAGwADQAKAG8AbgAgAHAAbAAuAFAAYQBwAGUAcgBJAEQAPQBlAHUALgBQAGEAcABlAHIASQBEACAAbABlAGYAdAAgAGoAbwBpAG4AIABTAE4AUwBfAFAAYQBwAGUAcgAgAHMAbwAgAG8AbgAgAHAAbAAuAFMAdQBiAGoAZQBjAHQASQBEAD0AcwBvAC4AUwB1AGIAagBlAGMAdABJAEQADQAKAHcAaABlAHIAZQAgAGUAeABhAG0AVQBzAGUAcgAuAFMAdABhAHQAZQBJAEQAPQAxACAAYQBuAGQAIABlAHgAYQBtAFUAcwBlAHIALgBFAHgAYQBtAFUAcwBlAHIASQBEAD0ALwBFAHgAYQBtAFUAcwBlAHIASQBEAC8AIABhAG4AZAAgAGUAeABhAG0AVQBzAGUAcgAuAEUAeABhAG0AQwBhAGwAZQBuAGQAYQByAEkARAA9AC8ARQB4AGEAYQBtAEMAYQBsAGUAbgBkAGEAcgBJAEQALwAgAG8AcgBkAGUAcgAgAGIAeQANAAoAdQAuAFUAcwBlAHIASQBEAA==") + examUserId, (System.Data.SqlClient.SqlParameter[])null).Tables[0];
        }

        public System.Data.DataTable LoadPerformanceTable(string examUserId)
        {
            System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[4] {
                new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text(""), System.Data.SqlDbType.VarChar, 16),
                new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABlAHgAYQBtAFUAcwBlAHIASQBEAA=="), System.Data.SqlDbType.Int),
                new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text(""), System.Data.SqlDbType.Int),
                new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABSAGUAdAB1AHIAbgBWAGEAbAB1AGUA"), System.Data.SqlDbType.VarChar, 64)};
            parameters[0].Value = StringUtil.FromBase64Text("");
            parameters[1].Value = examUserId;
            parameters[2].Value = this.isEnabled ? StringUtil.FromBase64Text("MQA=") : StringUtil.FromBase64Text("MAA=");
            parameters[3].Direction = System.Data.ParameterDirection.Output;
            System.Data.DataTable dtb = App.Data2.SqlHelper.ExecuteDataset(App.Data2.SqlHelper.GetConnectionString(), System.Data.CommandType.StoredProcedure, StringUtil.FromBase64Text("RQB4AGEAbQBQAGEAcABlAHIA"), parameters).Tables[0];
            string dtv = parameters[3].Value.ToString();
            if (dtv != "")
            {
                return null;
            }
            else
            {
                return dtb;
            }
        }

        public System.Data.DataSet LoadUserPerformanceData(string examUserId, int paperId)
        {
            System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[4] {
                new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABlAHgAYQBtAFUAcwBlAHIASQBEAA=="), System.Data.SqlDbType.Int),
                new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text(""), System.Data.SqlDbType.Int),
                new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text(""), System.Data.SqlDbType.Int),
                new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABSAGUAdAB1AHIAbgBWAGEAbAB1AGUA"), System.Data.SqlDbType.VarChar, 64)};
            parameters[0].Value = examUserId;
            parameters[1].Value = paperId;
            parameters[2].Value = this.isEnabled ? 1 : 0;
            parameters[3].Direction = System.Data.ParameterDirection.Output;
            System.Data.DataSet ds = App.Data2.SqlHelper.ExecuteDataset(App.Data2.SqlHelper.GetConnectionString(), System.Data.CommandType.StoredProcedure, StringUtil.FromBase64Text("RwBlAHQAVQBzAGUAcgBQAGEAcABlAHIARABhAHQAYQA="), parameters);
            if (parameters[3].Value.ToString() != "")
            {
                throw new System.Exception(parameters[3].Value.ToString());
            }
            return ds;
        }
    }
}
