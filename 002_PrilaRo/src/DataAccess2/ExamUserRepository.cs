using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

using App.Data;
using Models2;

namespace DataAccess2
{
  public partial class ExamUserRepository
  {
    // Fields
    private string[] configValues;
    public ConfigurationRecord CurrentUser;
    private string tablePrefix;
    private bool useArchiveTables;

    public bool UseArchiveTables
    {
      get
      {
        return this.useArchiveTables;
      }
      set
      {
        this.useArchiveTables = value;
        this.tablePrefix = (this.useArchiveTables ? TextDecoder.DecodeBase64("") : "");
      }
    }

    public void SetConfigValues(string[] values)
    {
      this.configValues = values;
    }

    public string NextSortNumber()
    {
      object obj = SqlHelper.ExecuteScalar(
          SqlHelper.GetConnectionString(), CommandType.Text
        , TextDecoder.DecodeBase64("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgAUwBvAHIAdABOAHUAbQApACwAMAApACsAMQAgAGYAcgBvAG0AIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgAgAGUAdQA="));

      return obj.ToString();
    }

    public string NextExamUserId()
    {
      object obj = SqlHelper.ExecuteScalar(
          SqlHelper.GetConnectionString(), CommandType.Text
        , TextDecoder.DecodeBase64("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgARQB4AGEAbQBVAHMAZQByAEkARAApACwAMAApACsAMQAgAGYAcgBvAG0AIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgAgAGUAdQA="));

      return obj.ToString();
    }

    public string AddExamUser(CatalogEntry entry)
    {
      SqlConnection sqlConnection = SqlHelper.CreateConnection();
      try
      {
        sqlConnection.Open();
        return this.Add(null, sqlConnection, entry);
      }
      catch (Exception exception)
      {
        return TextDecoder.DecodeBase64("") + exception.Message;
      }
      finally
      {
        sqlConnection.Close();
      }
    }

    public string Add(SqlTransaction transaction, SqlConnection connection, CatalogEntry entry)
    {
      StringBuilder stringBuilder1 = new StringBuilder();
      StringBuilder stringBuilder2 = new StringBuilder();
      stringBuilder1.Append(TextDecoder.DecodeBase64("UwBFAFQAIABOAE8AQwBPAFUATgBUACAATwBOADsA"));
      stringBuilder1.Append(TextDecoder.DecodeBase64("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAKAA="));
      stringBuilder2.Append(TextDecoder.DecodeBase64(""));
      SqlParameter[] sqlParameters = new SqlParameter[16];
      int index = 0;
      if (!string.IsNullOrEmpty(entry.ExamStateID))
      {
        stringBuilder1.Append(TextDecoder.DecodeBase64("RQB4AGEAbQBTAHQAYQB0AGUASQBEACwA"));
        stringBuilder2.Append(TextDecoder.DecodeBase64("QABFAHgAYQBtAFMAdABhAHQAZQBJAEQALAA="));
        sqlParameters[index] = new SqlParameter(TextDecoder.DecodeBase64("QABFAHgAYQBtAFMAdABhAHQAZQBJAEQA"), entry.ExamStateID);
        ++index;
      }
      if (!string.IsNullOrEmpty(entry.UserID))
      {
        stringBuilder1.Append(TextDecoder.DecodeBase64("VQBzAGUAcgBJAEQALAA="));
        stringBuilder2.Append(TextDecoder.DecodeBase64("QABVAHMAZQByAEkARAAsAA=="));
        sqlParameters[index] = new SqlParameter(TextDecoder.DecodeBase64("QABVAHMAZQByAEkARAA="), entry.UserID);
        ++index;
      }
      if (!string.IsNullOrEmpty(entry.ExamUserPaperID))
      {
        stringBuilder1.Append(TextDecoder.DecodeBase64("RQB4AGEAbQBVAHMAZQByAFAAYQBwAGUAcgBJAEQALAA="));
        stringBuilder2.Append(TextDecoder.DecodeBase64("QABFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByAEkARAAsAA=="));
        sqlParameters[index] = new SqlParameter(TextDecoder.DecodeBase64("QABFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByAEkARAA="), entry.ExamUserPaperID);
        ++index;
      }
      if (!string.IsNullOrEmpty(entry.PaperListID))
      {
        stringBuilder1.Append(TextDecoder.DecodeBase64("UABhAHAAZQByAEwAaQBzAHQASQBEACwA"));
        stringBuilder2.Append(TextDecoder.DecodeBase64("QABQAGEAcABlAHIATABpAHMAdABJAEQALAA="));
        sqlParameters[index] = new SqlParameter(TextDecoder.DecodeBase64("QABQAGEAcABlAHIATABpAHMAdABJAEQA"), entry.PaperListID);
        ++index;
      }
      if (!string.IsNullOrEmpty(entry.PaperName))
      {
        stringBuilder1.Append(TextDecoder.DecodeBase64("UABhAHAAZQByAE4AYQBtAGUALAA="));
        stringBuilder2.Append(TextDecoder.DecodeBase64("QABQAGEAcABlAHIATgBhAG0AZQAsAA=="));
        sqlParameters[index] = new SqlParameter(TextDecoder.DecodeBase64("QABQAGEAcABlAHIATgBhAG0AZQA="), entry.PaperName);
        ++index;
      }
      if (!string.IsNullOrEmpty(entry.StartTime))
      {
        stringBuilder1.Append(TextDecoder.DecodeBase64("UwB0AGEAcgB0AFQAaQBtAGUALAA="));
        stringBuilder2.Append(TextDecoder.DecodeBase64("QABTAHQAYQByAHQAVABpAG0AZQAsAA=="));
        sqlParameters[index] = new SqlParameter(TextDecoder.DecodeBase64("QABTAHQAYQByAHQAVABpAG0AZQA="), entry.StartTime);
        ++index;
      }
      if (!string.IsNullOrEmpty(entry.LastSubmitTime))
      {
        stringBuilder1.Append(TextDecoder.DecodeBase64(""));
        stringBuilder2.Append(TextDecoder.DecodeBase64("QABMAGEAcwB0AFMAdQBiAG0AaQB0AFQAaQBtAGUALAA="));
        sqlParameters[index] = new SqlParameter(TextDecoder.DecodeBase64("QABMAGEAcwB0AFMAdQBiAG0AaQB0AFQAaQBtAGUA"), entry.LastSubmitTime);
        ++index;
      }
      if (!string.IsNullOrEmpty(entry.ExamTimeLength))
      {
        stringBuilder1.Append(TextDecoder.DecodeBase64(""));
        stringBuilder2.Append(TextDecoder.DecodeBase64(""));
        sqlParameters[index] = new SqlParameter(TextDecoder.DecodeBase64(""), entry.ExamTimeLength);
        ++index;
      }
      if (!string.IsNullOrEmpty(entry.IsSubmit))
      {
        stringBuilder1.Append(TextDecoder.DecodeBase64("SQBzAFMAdQBiAG0AaQB0ACwA"));
        stringBuilder2.Append(TextDecoder.DecodeBase64("QABJAHMAUwB1AGIAbQBpAHQALAA="));
        sqlParameters[index] = new SqlParameter(TextDecoder.DecodeBase64("QABJAHMAUwB1AGIAbQBpAHQA"), entry.IsSubmit);
        ++index;
      }
      if (!string.IsNullOrEmpty(entry.Score))
      {
        stringBuilder1.Append(TextDecoder.DecodeBase64(""));
        stringBuilder2.Append(TextDecoder.DecodeBase64("QABTAGMAbwByAGUALAA="));
        sqlParameters[index] = new SqlParameter(TextDecoder.DecodeBase64("QABTAGMAbwByAGUA"), entry.Score);
        ++index;
      }
      if (!string.IsNullOrEmpty(entry.LastLoginIP))
      {
        stringBuilder1.Append(TextDecoder.DecodeBase64(""));
        stringBuilder2.Append(TextDecoder.DecodeBase64("QABMAGEAcwB0AEwAbwBnAGkAbgBJAFAALAA="));
        sqlParameters[index] = new SqlParameter(TextDecoder.DecodeBase64("QABMAGEAcwB0AEwAbwBnAGkAbgBJAFAA"), entry.LastLoginIP);
        ++index;
      }
      if (!string.IsNullOrEmpty(entry.IsStart))
      {
        stringBuilder1.Append(TextDecoder.DecodeBase64("SQBzAFMAdABhAHIAdAAsAA=="));
        stringBuilder2.Append(TextDecoder.DecodeBase64("QABJAHMAUwB0AGEAcgB0ACwA"));
        sqlParameters[index] = new SqlParameter(TextDecoder.DecodeBase64("QABJAHMAUwB0AGEAcgB0AA=="), entry.IsStart);
        ++index;
      }
      if (!string.IsNullOrEmpty(entry.IsRestart))
      {
        stringBuilder1.Append(TextDecoder.DecodeBase64("SQBzAFIAZQBzAHQAYQByAHQALAA="));
        stringBuilder2.Append(TextDecoder.DecodeBase64("QABJAHMAUgBlAHMAdABhAHIAdAAsAA=="));
        sqlParameters[index] = new SqlParameter(TextDecoder.DecodeBase64("QABJAHMAUgBlAHMAdABhAHIAdAA="), entry.IsRestart);
        ++index;
      }
      if (!string.IsNullOrEmpty(entry.ExamCount))
      {
        stringBuilder1.Append(TextDecoder.DecodeBase64("RQB4AGEAbQBDAG8AdQBuAHQALAA="));
        stringBuilder2.Append(TextDecoder.DecodeBase64("QABFAHgAYQBtAEMAbwB1AG4AdAAsAA=="));
        sqlParameters[index] = new SqlParameter(TextDecoder.DecodeBase64("QABFAHgAYQBtAEMAbwB1AG4AdAA="), entry.ExamCount);
        ++index;
      }
      if (!string.IsNullOrEmpty(entry.RandomString))
      {
        stringBuilder1.Append(TextDecoder.DecodeBase64("UgBhAG4AZABvAG0AUwB0AHIAaQBuAGcALAA="));
        stringBuilder2.Append(TextDecoder.DecodeBase64("QABSAGEAbgBkAG8AbQBTAHQAcgBpAG4AZwAsAA=="));
        sqlParameters[index] = new SqlParameter(TextDecoder.DecodeBase64("QABSAGEAbgBkAG8AbQBTAHQAcgBpAG4AZwA="), entry.RandomString);
        ++index;
      }
      stringBuilder1.Remove(stringBuilder1.Length - 1, 1);
      stringBuilder2.Remove(stringBuilder2.Length - 1, 1);
      stringBuilder1.Append(TextDecoder.DecodeBase64("KQA="));
      stringBuilder2.Append(TextDecoder.DecodeBase64("KQA="));
      stringBuilder2.Append(TextDecoder.DecodeBase64("OwBTAEUATABFAEMAVAAgAFMAQwBPAFAARQBfAEkARABFAE4AVABJAFQAWQAoACkAOwA="));

      string str;
      if (transaction == null)
      {
        if (connection == null)
          str = SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text
            , string.Concat(stringBuilder1.ToString(), stringBuilder2.ToString()), sqlParameters).ToString();
        else
          str = SqlHelper.ExecuteScalar(connection, CommandType.Text
            , string.Concat(stringBuilder1.ToString(), stringBuilder2.ToString()), sqlParameters).ToString();
      }
      else
        str = SqlHelper.ExecuteScalar(transaction, CommandType.Text
          , string.Concat(stringBuilder1.ToString(), stringBuilder2.ToString()), sqlParameters).ToString();
      if (WebHelpers.IsNumericAtMost(str, 0))
        return TextDecoder.DecodeBase64("");

      return str;
    }

    public string ModifyExamUser(CatalogEntry entry)
    {
      SqlConnection sqlConnection = SqlHelper.CreateConnection();
      try
      {
        sqlConnection.Open();
        return this.Modify(null, sqlConnection, entry);
      }
      catch (Exception exception)
      {
        return exception.Message;
      }
      finally
      {
        sqlConnection.Close();
      }
    }

    public string Modify(SqlTransaction transaction, SqlConnection connection, CatalogEntry entry)
    {
      StringBuilder stringBuilder1 = new StringBuilder();
      SqlParameter[] sqlParameters = new SqlParameter[16];
      stringBuilder1.Append(TextDecoder.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgAgAHMAZQB0ACAA"));
      int index = 0;
      if (entry.ExamStateID != null)
      {
        stringBuilder1.Append(TextDecoder.DecodeBase64("RQB4AGEAbQBTAHQAYQB0AGUASQBEAD0AQABFAHgAYQBtAFMAdABhAHQAZQBJAEQALAA="));
        sqlParameters[index] = new SqlParameter(TextDecoder.DecodeBase64("QABFAHgAYQBtAFMAdABhAHQAZQBJAEQA"), entry.ExamStateID);
        ++index;
      }
      if (entry.UserID != null)
      {
        stringBuilder1.Append(TextDecoder.DecodeBase64("VQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACwA"));
        sqlParameters[index] = new SqlParameter(TextDecoder.DecodeBase64("QABVAHMAZQByAEkARAA="), entry.UserID);
        ++index;
      }
      if (entry.ExamUserPaperID != null)
      {
        stringBuilder1.Append(TextDecoder.DecodeBase64("RQB4AGEAbQBVAHMAZQByAFAAYQBwAGUAcgBJAEQAPQBAAEUAeABhAG0AVQBzAGUAcgBQAGEAcABlAHIASQBEACwA"));
        sqlParameters[index] = new SqlParameter(TextDecoder.DecodeBase64("QABFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByAEkARAA="), entry.ExamUserPaperID);
        ++index;
      }
      if (entry.PaperListID != null)
      {
        stringBuilder1.Append(TextDecoder.DecodeBase64("UABhAHAAZQByAEwAaQBzAHQASQBEAD0AQABQAGEAcABlAHIATABpAHMAdABJAEQALAA="));
        sqlParameters[index] = new SqlParameter(TextDecoder.DecodeBase64("QABQAGEAcABlAHIATABpAHMAdABJAEQA"), entry.PaperListID);
        ++index;
      }
      if (entry.PaperName != null)
      {
        stringBuilder1.Append(TextDecoder.DecodeBase64("UABhAHAAZQByAE4AYQBtAGUAPQBAAFAAYQBwAGUAcgBOAGEAbQBlACwA"));
        sqlParameters[index] = new SqlParameter(TextDecoder.DecodeBase64("QABQAGEAcABlAHIATgBhAG0AZQA="), entry.PaperName);
        ++index;
      }
      if (entry.StartTime != null)
      {
        stringBuilder1.Append(TextDecoder.DecodeBase64(""));
        sqlParameters[index] = new SqlParameter(TextDecoder.DecodeBase64("QABTAHQAYQByAHQAVABpAG0AZQA="), entry.StartTime);
        ++index;
      }
      if (entry.LastSubmitTime != null)
      {
        stringBuilder1.Append(TextDecoder.DecodeBase64("TABhAHMAdABTAHUAYgBtAGkAdABUAGkAbQBlAD0AQABMAGEAcwB0AFMAdQBiAG0AaQB0AFQAaQBtAGUALAA="));
        sqlParameters[index] = new SqlParameter(TextDecoder.DecodeBase64("QABMAGEAcwB0AFMAdQBiAG0AaQB0AFQAaQBtAGUA"), entry.LastSubmitTime);
        ++index;
      }
      if (entry.ExamTimeLength != null)
      {
        stringBuilder1.Append(TextDecoder.DecodeBase64(""));
        sqlParameters[index] = new SqlParameter(TextDecoder.DecodeBase64(""), entry.ExamTimeLength);
        ++index;
      }
      if (entry.IsSubmit != null)
      {
        stringBuilder1.Append(TextDecoder.DecodeBase64("SQBzAFMAdQBiAG0AaQB0AD0AQABJAHMAUwB1AGIAbQBpAHQALAA="));
        sqlParameters[index] = new SqlParameter(TextDecoder.DecodeBase64("QABJAHMAUwB1AGIAbQBpAHQA"), entry.IsSubmit);
        ++index;
      }
      if (entry.Score != null)
      {
        stringBuilder1.Append(TextDecoder.DecodeBase64("UwBjAG8AcgBlAD0AQABTAGMAbwByAGUALAA="));
        sqlParameters[index] = new SqlParameter(TextDecoder.DecodeBase64("QABTAGMAbwByAGUA"), entry.Score);
        ++index;
      }
      if (entry.LastLoginIP != null)
      {
        stringBuilder1.Append(TextDecoder.DecodeBase64("TABhAHMAdABMAG8AZwBpAG4ASQBQAD0AQABMAGEAcwB0AEwAbwBnAGkAbgBJAFAALAA="));
        sqlParameters[index] = new SqlParameter(TextDecoder.DecodeBase64("QABMAGEAcwB0AEwAbwBnAGkAbgBJAFAA"), entry.LastLoginIP);
        ++index;
      }
      if (entry.IsStart != null)
      {
        stringBuilder1.Append(TextDecoder.DecodeBase64("SQBzAFMAdABhAHIAdAA9AEAASQBzAFMAdABhAHIAdAAsAA=="));
        sqlParameters[index] = new SqlParameter(TextDecoder.DecodeBase64("QABJAHMAUwB0AGEAcgB0AA=="), entry.IsStart);
        ++index;
      }
      if (entry.IsRestart != null)
      {
        stringBuilder1.Append(TextDecoder.DecodeBase64("SQBzAFIAZQBzAHQAYQByAHQAPQBAAEkAcwBSAGUAcwB0AGEAcgB0ACwA"));
        sqlParameters[index] = new SqlParameter(TextDecoder.DecodeBase64("QABJAHMAUgBlAHMAdABhAHIAdAA="), entry.IsRestart);
        ++index;
      }
      if (entry.ExamCount != null)
      {
        stringBuilder1.Append(TextDecoder.DecodeBase64("RQB4AGEAbQBDAG8AdQBuAHQAPQBAAEUAeABhAG0AQwBvAHUAbgB0ACwA"));
        sqlParameters[index] = new SqlParameter(TextDecoder.DecodeBase64("QABFAHgAYQBtAEMAbwB1AG4AdAA="), entry.ExamCount);
        ++index;
      }
      if (entry.RandomString != null)
      {
        stringBuilder1.Append(TextDecoder.DecodeBase64(""));
        sqlParameters[index] = new SqlParameter(TextDecoder.DecodeBase64("QABSAGEAbgBkAG8AbQBTAHQAcgBpAG4AZwA="), entry.RandomString);
        ++index;
      }
      stringBuilder1.Remove(stringBuilder1.Length - 1, 1);
      stringBuilder1.Append(TextDecoder.DecodeBase64("IAB3AGgAZQByAGUAIAA="));
      stringBuilder1.Append(TextDecoder.DecodeBase64("IABFAHgAYQBtAFUAcwBlAHIASQBEAD0AQABFAHgAYQBtAFUAcwBlAHIASQBEAEgAaQBkAGUA"));
      sqlParameters[index] = new SqlParameter(TextDecoder.DecodeBase64("QABFAHgAYQBtAFUAcwBlAHIASQBEAEgAaQBkAGUA"), entry.ExamUserIDHide);
      ++index;

      int num;
      if (transaction == null)
      {
        if (connection == null)
          num = SqlHelper.ExecuteNonQuery(SqlHelper.GetConnectionString(), CommandType.Text, stringBuilder1.ToString(), sqlParameters);
        else
          num = SqlHelper.ExecuteNonQuery(connection, CommandType.Text, stringBuilder1.ToString(), sqlParameters);
      }
      else
        num = SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, stringBuilder1.ToString(), sqlParameters);
      if (num == 1)
        return "";
      return TextDecoder.DecodeBase64("");
    }

    public string UpdateExamUserId(SqlTransaction transaction, string examUserId, string originalExamUserId)
    {
      SqlHelper.ExecuteNonQuery(transaction, CommandType.Text
        , TextDecoder.DecodeBase64("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBFAF8ARQB4AGEAbQBVAHMAZQByAEEAbgBzAHcAZQByACAAcwBlAHQAIABFAHgAYQBtAFUAcwBlAHIASQBEAD0AQABFAHgAYQBtAFUAcwBlAHIASQBEACAAdwBoAGUAcgBlACAARQB4AGEAbQBVAHMAZQByAEkARAA9AEAARQB4AGEAbQBVAHMAZQByAEkARABIAGkAZABlAA=="),
        new SqlParameter[2]
        {
          new SqlParameter(TextDecoder.DecodeBase64("QABFAHgAYQBtAFUAcwBlAHIASQBEAA=="), examUserId),
          new SqlParameter(TextDecoder.DecodeBase64("QABFAHgAYQBtAFUAcwBlAHIASQBEAEgAaQBkAGUA"), originalExamUserId)
        });
      return "";
    }

    public string DeleteExamUser(string examUserId)
    {
      SqlConnection sqlConnection = SqlHelper.CreateConnection();
      SqlTransaction sqlTransaction = null;
      try
      {
        sqlConnection.Open();
        sqlTransaction = sqlConnection.BeginTransaction();
        string str = this.DeleteExamUserWithTransaction(sqlTransaction, examUserId);
        if (string.IsNullOrEmpty(str))
          sqlTransaction.Commit();
        else
          sqlTransaction.Rollback();
        return str;
      }
      catch (Exception exception)
      {
        if (sqlTransaction != null)
          sqlTransaction.Rollback();
        return exception.Message;
      }
      finally
      {
        sqlConnection.Close();
      }
    }

    public string DeleteExamUserWithTransaction(SqlTransaction transaction, string examUserId)
    {
      string result = this.CountExamUserAnswers(transaction, examUserId);
      if (!string.IsNullOrEmpty(result))
        return result;
      StringBuilder stringBuilder = new StringBuilder();
      SqlParameter[] parameters = new SqlParameter[1];
      stringBuilder.Append(TextDecoder.DecodeBase64("IABhAG4AZAAgAEUAeABhAG0AVQBzAGUAcgBJAEQAPQBAAEUAeABhAG0AVQBzAGUAcgBJAEQAIAA="));
      parameters[0] = new SqlParameter(TextDecoder.DecodeBase64("QABFAHgAYQBtAFUAcwBlAHIASQBEAA=="), examUserId);
      if (stringBuilder.Length > 1)
        stringBuilder.Remove(0, 4);
      stringBuilder.Insert(0, TextDecoder.DecodeBase64("ZABlAGwAZQB0AGUAIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgAgAHcAaABlAHIAZQAgAA=="));
      this.ApplyExamUserUpdate(transaction, examUserId, null, null);
      SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, stringBuilder.ToString(), parameters);
      return "";
    }

    public string UpdateExamUserState(SqlTransaction transaction, string examUserId, string stateValue)
    {
      int num = int.Parse(stateValue);
      StringBuilder stringBuilder = new StringBuilder();
      stringBuilder.Append(TextDecoder.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgAgAHMAZQB0ACAAcwB0AGEAdABlAGkAZAA9AHMAdABhAHQAZQBpAGQAKwAoAA==")
               + num.ToString()
               + TextDecoder.DecodeBase64("KQAgAHcAaABlAHIAZQAgAA=="));
      SqlParameter[] parameters = new SqlParameter[1];
      if (num < 0)
      {
        stringBuilder.Append(string.Concat(new object[4]
        {
          TextDecoder.DecodeBase64("IAAoAHMAdABhAHQAZQBpAGQAIAAmACAA"),
          -num,
          TextDecoder.DecodeBase64("KQA9AA=="),
          -num
        }));
        stringBuilder.Append(TextDecoder.DecodeBase64("IABhAG4AZAAgAEUAeABhAG0AVQBzAGUAcgBJAEQAPQBAAEUAeABhAG0AVQBzAGUAcgBJAEQA"));
        parameters[0] = new SqlParameter(TextDecoder.DecodeBase64("QABFAHgAYQBtAFUAcwBlAHIASQBEAA=="), examUserId);
      }
      else
      {
        stringBuilder.Append(string.Concat(new object[4]
        {
          TextDecoder.DecodeBase64("KABzAHQAYQB0AGUAaQBkACAAJgAgAA=="),
          num,
          TextDecoder.DecodeBase64("KQA8AD4A"),
          num
        }));
        stringBuilder.Append(TextDecoder.DecodeBase64("IABhAG4AZAAgAEUAeABhAG0AVQBzAGUAcgBJAEQAPQBAAEUAeABhAG0AVQBzAGUAcgBJAEQA"));
        parameters[0] = new SqlParameter(TextDecoder.DecodeBase64("QABFAHgAYQBtAFUAcwBlAHIASQBEAA=="), examUserId);
      }

      SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, stringBuilder.ToString(), parameters);
      return "";
    }

    public string ModifyRandomString(SqlTransaction transaction, SqlConnection connection, CatalogEntry entry)
    {
      StringBuilder stringBuilder1 = new StringBuilder();
      SqlParameter[] sqlParameters = new SqlParameter[4];
      stringBuilder1.Append(TextDecoder.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ARQBfAA==")
           + this.tablePrefix
           + TextDecoder.DecodeBase64("RQB4AGEAbQBVAHMAZQByACAAcwBlAHQAIAA="));
      int index = 0;
      if (entry.RandomString != null)
      {
        stringBuilder1.Append(TextDecoder.DecodeBase64(""));
        sqlParameters[index] = new SqlParameter(TextDecoder.DecodeBase64("QABSAGEAbgBkAG8AbQBTAHQAcgBpAG4AZwA="), entry.RandomString);
        ++index;
      }
      stringBuilder1.Remove(stringBuilder1.Length - 1, 1);
      stringBuilder1.Append(TextDecoder.DecodeBase64("IAB3AGgAZQByAGUAIAA="));
      stringBuilder1.Append(TextDecoder.DecodeBase64("IABVAHMAZQByAEkARAA9AEAAVQBzAGUAcgBJAEQAIABhAG4AZAAgAFAAYQBwAGUAcgBMAGkAcwB0AEkARAA9AEAAUABhAHAAZQByAEwAaQBzAHQASQBEAA=="));
      sqlParameters[index] = new SqlParameter(TextDecoder.DecodeBase64("QABVAHMAZQByAEkARAA="), entry.UserID);
      ++index;
      sqlParameters[index] = new SqlParameter(TextDecoder.DecodeBase64("QABQAGEAcABlAHIATABpAHMAdABJAEQA"), entry.PaperListID);

      int num;
      if (transaction == null)
      {
        if (connection == null)
          num = SqlHelper.ExecuteNonQuery(SqlHelper.GetConnectionString(), CommandType.Text, stringBuilder1.ToString(), sqlParameters);
        else
          num = SqlHelper.ExecuteNonQuery(connection, CommandType.Text, stringBuilder1.ToString(), sqlParameters);
      }
      else
        num = SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, stringBuilder1.ToString(), sqlParameters);
      if (num == 1)
        return "";
      return TextDecoder.DecodeBase64("");
    }

    public CatalogEntry GetModelByUserExamID(string userId, string paperListId)
    {
      string str = TextDecoder.DecodeBase64("cwBlAGwAZQBjAHQAIABFAHgAYQBtAFUAcwBlAHIASQBEACAAZgByAG8AbQAgAFMATgBFAF8A")
               + this.tablePrefix
               + TextDecoder.DecodeBase64("RQB4AGEAbQBVAHMAZQByACAAZQB1ACAAdwBoAGUAcgBlACAAVQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACAAYQBuAGQAIABQAGEAcABlAHIATABpAHMAdABJAEQAPQBAAFAAYQBwAGUAcgBMAGkAcwB0AEkARAA=");

      object obj = SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString()
        , CommandType.Text, str, new SqlParameter[2]
      {
        new SqlParameter(TextDecoder.DecodeBase64("QABVAHMAZQByAEkARAA="), userId),
        new SqlParameter(TextDecoder.DecodeBase64("QABQAGEAcABlAHIATABpAHMAdABJAEQA"), paperListId)
      });
      if (obj == null)
        return new CatalogEntry();

      return this.GetExamUserById(obj.ToString());
    }

    public CatalogEntry GetExamUserById(string examUserId)
    {
      string[] strArray = new string[5];
      strArray[0] = TextDecoder.DecodeBase64("cwBlAGwAZQBjAHQAIABFAHgAYQBtAFUAcwBlAHIASQBEACwARQB4AGEAbQBTAHQAYQB0AGUASQBEACwAVQBzAGUAcgBJAEQALABFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByAEkARAAsAGUAdQAuAFAAYQBwAGUAcgBMAGkAcwB0AEkARAAsAFAAYQBwAGUAcgBOAGEAbQBlACwAUwB0AGEAcgB0AFQAaQBtAGUALABMAGEAcwB0AFMAdQBiAG0AaQB0AFQAaQBtAGUALABFAHgAYQBtAFQAaQBtAGUATABlAG4AZwB0AGgALABJAHMAUwB1AGIAbQBpAHQALABTAGMAbwByAGUALABMAGEAcwB0AEwAbwBnAGkAbgBJAFAALABJAHMAUwB0AGEAcgB0ACwASQBzAFIAZQBzAHQAYQByAHQALABUAGkAbQBlAEwAZQBuAGcAdABoACwARQB4AGEAbQBDAG8AdQBuAHQALABSAGEAbgBkAG8AbQBTAHQAcgBpAG4AZwAsAHMAbAAuAFMAYwBvAHIAZQBMAGUAdgBlAGwATgBhAG0AZQAsACcARQB4AGEAbQBDAG8AdQBuAHQAJwBlACAAIABmAHIAbwBtACAAUwBOAEUAXwA=");
      strArray[1] = this.tablePrefix;
      strArray[2] = TextDecoder.DecodeBase64("RQB4AGEAbQBVAHMAZQByACAAZQB1ACAAbABlAGYAdAAgAGoAbwBpAG4AIABTAE4ARQBfAA==");
      strArray[3] = this.tablePrefix;
      strArray[4] = TextDecoder.DecodeBase64("UwBjAG8AcgBlAEwAZQB2AGUAbAAgAHMAbAAgAG8AbgAgAGUAdQAuAFMAYwBvAHIAZQBMAGUAdgBlAGwASQBEAD0AcwBsAC4AUwBjAG8AcgBlAEwAZQB2AGUAbABJAEQAIAB3AGgAZQByAGUAIABlAHgAYQBtAFUAcwBlAHIASQBEAD0AQABFAHgAYQBtAFUAcwBlAHIASQBEAA==");
      string str = string.Concat(strArray);
      SqlParameter[] parameters = new SqlParameter[1]
      {
        new SqlParameter(TextDecoder.DecodeBase64("QABFAHgAYQBtAFUAcwBlAHIASQBEAA=="), examUserId)
      };
      CatalogEntry entry = new CatalogEntry();
      SqlDataReader sqlDataReader = null;
      try
      {
        sqlDataReader = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, str, parameters);
        if (sqlDataReader.Read())
        {
          entry.ExamUserID = sqlDataReader[TextDecoder.DecodeBase64("RQB4AGEAbQBVAHMAZQByAEkARAA=")].ToString();
          entry.ExamStateID = sqlDataReader[TextDecoder.DecodeBase64("RQB4AGEAbQBTAHQAYQB0AGUASQBEAA==")].ToString();
          entry.UserID = sqlDataReader[TextDecoder.DecodeBase64("VQBzAGUAcgBJAEQA")].ToString();
          entry.ExamUserIDHide = string.Concat(sqlDataReader[TextDecoder.DecodeBase64("ZQA=")].ToString(), TextDecoder.DecodeBase64("PQAxACwA"));
          entry.ExamUserPaperID = sqlDataReader[TextDecoder.DecodeBase64("RQB4AGEAbQBVAHMAZQByAFAAYQBwAGUAcgBJAEQA")].ToString();
          entry.PaperListID = sqlDataReader[TextDecoder.DecodeBase64("UABhAHAAZQByAEwAaQBzAHQASQBEAA==")].ToString();
          entry.PaperName = sqlDataReader[TextDecoder.DecodeBase64("UABhAHAAZQByAE4AYQBtAGUA")].ToString();
          string startTime = sqlDataReader[TextDecoder.DecodeBase64("cwB0AGEAcgB0AFQAaQBtAGUA")].ToString();
          if (!string.IsNullOrEmpty(startTime))
            entry.StartTime = DateTime.Parse(startTime).ToString(TextDecoder.DecodeBase64("eQB5AHkAeQAtAE0ATQAtAGQAZAAgAEgASAA6AG0AbQA6AHMAcwA="));
          string lastSubmitTime = sqlDataReader[TextDecoder.DecodeBase64("")].ToString();
          if (!string.IsNullOrEmpty(lastSubmitTime))
            entry.LastSubmitTime = DateTime.Parse(lastSubmitTime).ToString(TextDecoder.DecodeBase64("eQB5AHkAeQAtAE0ATQAtAGQAZAAgAEgASAA6AG0AbQA6AHMAcwA="));
          entry.ExamTimeLength = sqlDataReader[TextDecoder.DecodeBase64("RQB4AGEAbQBUAGkAbQBlAEwAZQBuAGcAdABoAA==")].ToString();
          entry.IsSubmit = sqlDataReader[TextDecoder.DecodeBase64("SQBzAFMAdQBiAG0AaQB0AA==")].ToString();
          entry.Score = sqlDataReader[TextDecoder.DecodeBase64("UwBjAG8AcgBlAA==")].ToString();
          entry.LastLoginIP = sqlDataReader[TextDecoder.DecodeBase64("TABhAHMAdABMAG8AZwBpAG4ASQBQAA==")].ToString();
          entry.IsStart = sqlDataReader[TextDecoder.DecodeBase64("SQBzAFMAdABhAHIAdAA=")].ToString();
          entry.IsRestart = sqlDataReader[TextDecoder.DecodeBase64("SQBzAFIAZQBzAHQAYQByAHQA")].ToString();
          entry.TimeLength = sqlDataReader[TextDecoder.DecodeBase64("VABpAG0AZQBMAGUAbgBnAHQAaAA=")].ToString();
          entry.ExamCount = sqlDataReader[TextDecoder.DecodeBase64("RQB4AGEAbQBDAG8AdQBuAHQA")].ToString();
          entry.ScoreLevelName = sqlDataReader[TextDecoder.DecodeBase64("UwBjAG8AcgBlAEwAZQB2AGUAbABOAGEAbQBlAA==")].ToString();
          entry.RandomString = sqlDataReader[TextDecoder.DecodeBase64("")].ToString();
        }
      }
      finally
      {
        if (sqlDataReader != null)
          sqlDataReader.Close();
      }
      return entry;
    }

    public CatalogEntry GetExamUserByIdInTransaction(SqlTransaction transaction, string examUserId)
    {
      string str = TextDecoder.DecodeBase64("cwBlAGwAZQBjAHQAIABFAHgAYQBtAFUAcwBlAHIASQBEACwARQB4AGEAbQBTAHQAYQB0AGUASQBEACwAVQBzAGUAcgBJAEQALABFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByAEkARAAsAFAAYQBwAGUAcgBMAGkAcwB0AEkARAAsAFAAYQBwAGUAcgBOAGEAbQBlACwAUwB0AGEAcgB0AFQAaQBtAGUALABMAGEAcwB0AFMAdQBiAG0AaQB0AFQAaQBtAGUALABFAHgAYQBtAFQAaQBtAGUATABlAG4AZwB0AGgALABJAHMAUwB1AGIAbQBpAHQALABTAGMAbwByAGUALABMAGEAcwB0AEwAbwBnAGkAbgBJAFAALABJAHMAUwB0AGEAcgB0ACwASQBzAFIAZQBzAHQAYQByAHQALABUAGkAbQBlAEwAZQBuAGcAdABoACwARQB4AGEAbQBDAG8AdQBuAHQALABSAGEAbgBkAG8AbQBTAHQAcgBpAG4AZwAsACcARQB4AGEAbQBDAG8AdQBuAHQAJwBlACAAZgByAG8AbQAgAFMATgBFAF8A")
                   + this.tablePrefix
                   + TextDecoder.DecodeBase64("RQB4AGEAbQBVAHMAZQByACAAZQB1ACAAdwBoAGUAcgBlACAAZQB4AGEAbQBVAHMAZQByAEkARAA9AEAARQB4AGEAbQBVAHMAZQByAEkARAA=");
      SqlParameter[] parameters = new SqlParameter[1];
      parameters[0] = new SqlParameter(TextDecoder.DecodeBase64("QABFAHgAYQBtAFUAcwBlAHIASQBEAA=="), examUserId);
      SqlDataReader sqlDataReader = null;
      CatalogEntry entry = new CatalogEntry();
      try
      {
        sqlDataReader = SqlHelper.ExecuteReader(transaction, CommandType.Text, str, parameters);
        if (sqlDataReader.Read())
        {
          entry.ExamUserID = sqlDataReader[TextDecoder.DecodeBase64("RQB4AGEAbQBVAHMAZQByAEkARAA=")].ToString();
          entry.ExamStateID = sqlDataReader[TextDecoder.DecodeBase64("RQB4AGEAbQBTAHQAYQB0AGUASQBEAA==")].ToString();
          entry.UserID = sqlDataReader[TextDecoder.DecodeBase64("VQBzAGUAcgBJAEQA")].ToString();
          entry.ExamUserPaperID = sqlDataReader[TextDecoder.DecodeBase64("RQB4AGEAbQBVAHMAZQByAFAAYQBwAGUAcgBJAEQA")].ToString();
          entry.PaperListID = sqlDataReader[TextDecoder.DecodeBase64("UABhAHAAZQByAEwAaQBzAHQASQBEAA==")].ToString();
          entry.ExamUserIDHide = sqlDataReader[TextDecoder.DecodeBase64("ZQA=")].ToString() + TextDecoder.DecodeBase64("PQAxACwA");
          entry.PaperName = sqlDataReader[TextDecoder.DecodeBase64("UABhAHAAZQByAE4AYQBtAGUA")].ToString();
          string startTime = sqlDataReader[TextDecoder.DecodeBase64("cwB0AGEAcgB0AFQAaQBtAGUA")].ToString();
          if (!string.IsNullOrEmpty(startTime))
            entry.StartTime = DateTime.Parse(startTime).ToString(TextDecoder.DecodeBase64("eQB5AHkAeQAtAE0ATQAtAGQAZAAgAEgASAA6AG0AbQA6AHMAcwA="));
          string lastSubmitTime = sqlDataReader[TextDecoder.DecodeBase64("")].ToString();
          if (!string.IsNullOrEmpty(lastSubmitTime))
            entry.LastSubmitTime = DateTime.Parse(lastSubmitTime).ToString(TextDecoder.DecodeBase64("eQB5AHkAeQAtAE0ATQAtAGQAZAAgAEgASAA6AG0AbQA6AHMAcwA="));
          entry.ExamTimeLength = sqlDataReader[TextDecoder.DecodeBase64("RQB4AGEAbQBUAGkAbQBlAEwAZQBuAGcAdABoAA==")].ToString();
          entry.IsSubmit = sqlDataReader[TextDecoder.DecodeBase64("SQBzAFMAdQBiAG0AaQB0AA==")].ToString();
          entry.Score = sqlDataReader[TextDecoder.DecodeBase64("UwBjAG8AcgBlAA==")].ToString();
          entry.LastLoginIP = sqlDataReader[TextDecoder.DecodeBase64("TABhAHMAdABMAG8AZwBpAG4ASQBQAA==")].ToString();
          entry.IsStart = sqlDataReader[TextDecoder.DecodeBase64("SQBzAFMAdABhAHIAdAA=")].ToString();
          entry.IsRestart = sqlDataReader[TextDecoder.DecodeBase64("SQBzAFIAZQBzAHQAYQByAHQA")].ToString();
          entry.TimeLength = sqlDataReader[TextDecoder.DecodeBase64("VABpAG0AZQBMAGUAbgBnAHQAaAA=")].ToString();
          entry.ExamCount = sqlDataReader[TextDecoder.DecodeBase64("RQB4AGEAbQBDAG8AdQBuAHQA")].ToString();
          entry.RandomString = sqlDataReader[TextDecoder.DecodeBase64("")].ToString();
        }
      }
      finally
      {
        if (sqlDataReader != null)
          sqlDataReader.Close();
      }
      return entry;
    }

    public string CountExamUsers(string whereClause, SqlParameter[] parameters)
    {
      string str = string.IsNullOrEmpty(whereClause) ? "" : TextDecoder.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + whereClause;
      return (SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString()
        , CommandType.Text, TextDecoder.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAIABlAHUAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAcwBuAHMAXwB1AHMAZQByACAAdQBzACAAbwBuACAAZQB1AC4AdQBzAGUAcgBpAGQAPQB1AHMALgB1AHMAZQByAGkAZAAgAA==")
         + str, parameters) ?? "0").ToString();
    }

    public string CountExamUsers(SqlTransaction transaction, string whereClause, SqlParameter[] parameters)
    {
      string str = string.IsNullOrEmpty(whereClause) ? "" : TextDecoder.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + whereClause;
      return SqlHelper.ExecuteScalar(transaction, CommandType.Text
        , TextDecoder.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAIABlAHUAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAcwBuAHMAXwB1AHMAZQByACAAdQBzACAAbwBuACAAZQB1AC4AdQBzAGUAcgBpAGQAPQB1AHMALgB1AHMAZQByAGkAZAAgAA==")
         + str, parameters).ToString();
    }

    public string CountExamUsers(string whereClause)
    {
      string str = string.IsNullOrEmpty(whereClause) ? "" : TextDecoder.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + whereClause;
      return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString()
        , CommandType.Text, TextDecoder.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAIABlAHUAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAcwBuAHMAXwB1AHMAZQByACAAdQBzACAAbwBuACAAZQB1AC4AdQBzAGUAcgBpAGQAPQB1AHMALgB1AHMAZQByAGkAZAAgAA==")
        + str).ToString();
    }

    public string CountExamUsers(SqlTransaction transaction, string whereClause)
    {
      string str = string.IsNullOrEmpty(whereClause) ? "" : TextDecoder.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + whereClause;
      return SqlHelper.ExecuteScalar(transaction, CommandType.Text
        , TextDecoder.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAIABlAHUAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAcwBuAHMAXwB1AHMAZQByACAAdQBzACAAbwBuACAAZQB1AC4AdQBzAGUAcgBpAGQAPQB1AHMALgB1AHMAZQByAGkAZAAgAA==")
         + str).ToString();
    }

    public string SubmitExamUser(SqlTransaction transaction, string examUserId)
    {
      SqlParameter[] parameters = new SqlParameter[1]
      {
        new SqlParameter(TextDecoder.DecodeBase64("QABFAHgAYQBtAFUAcwBlAHIASQBEAA=="), examUserId)
      };
      int num;
      if (transaction == null)
        num = SqlHelper.ExecuteNonQuery(SqlHelper.GetConnectionString(), CommandType.Text
          , TextDecoder.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgAgAHMAZQB0ACAASQBzAFMAdABhAHIAdAA9ADEALABJAHMAUwB1AGIAbQBpAHQAPQAxACwARQB4AGEAbQBTAHQAYQB0AGUASQBEAD0AYwBhAHMAZQAgAHcAaABlAG4AIABJAHMAUwB0AGEAcgB0AD0AMQAgAHQAaABlAG4AIAAxACAAdwBoAGUAbgAgAGkAcwBzAHQAYQByAHQAPQAwACAAdABoAGUAbgAgADAAIABlAGwAcwBlACAANAAgAGUAbgBkACAAdwBoAGUAcgBlACAASQBzAFMAdQBiAG0AaQB0ADwAPgAxACAAYQBuAGQAIABlAHgAYQBtAFUAcwBlAHIASQBEAD0A")
          + TextDecoder.DecodeBase64("QABFAHgAYQBtAFUAcwBlAHIASQBEAA=="), parameters);
      else
        num = SqlHelper.ExecuteNonQuery(transaction, CommandType.Text
          , TextDecoder.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgAgAHMAZQB0ACAASQBzAFMAdABhAHIAdAA9ADEALABJAHMAUwB1AGIAbQBpAHQAPQAxACwARQB4AGEAbQBTAHQAYQB0AGUASQBEAD0AYwBhAHMAZQAgAHcAaABlAG4AIABJAHMAUwB0AGEAcgB0AD0AMQAgAHQAaABlAG4AIAAxACAAdwBoAGUAbgAgAGkAcwBzAHQAYQByAHQAPQAwACAAdABoAGUAbgAgADAAIABlAGwAcwBlACAANAAgAGUAbgBkACAAdwBoAGUAcgBlACAASQBzAFMAdQBiAG0AaQB0ADwAPgAxACAAYQBuAGQAIABlAHgAYQBtAFUAcwBlAHIASQBEAD0A")
          + TextDecoder.DecodeBase64("QABFAHgAYQBtAFUAcwBlAHIASQBEAA=="), parameters);
      if (num == 1)
      {
        this.MarkExamUserPaper(transaction, examUserId, TextDecoder.DecodeBase64("TQBhAHIAawBQAGEAcABlAHIA"));
        return "";
      }
      return null;
    }

    public string ResetExamUserPaper(SqlTransaction transaction, string examUserId)
    {
      this.DeleteExamUserPaper(transaction, examUserId);
      SqlHelper.ExecuteNonQuery(transaction, CommandType.Text
        , TextDecoder.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgAgAHMAZQB0ACAARQB4AGEAbQBVAHMAZQByAFAAYQBwAGUAcgBJAEQAPQAwACAAdwBoAGUAcgBlACAAZQB4AGEAbQBVAHMAZQByAEkARAA9AA==")
         + TextDecoder.DecodeBase64("QABFAHgAYQBtAFUAcwBlAHIASQBEAA==")
        , new SqlParameter[1] { new SqlParameter(TextDecoder.DecodeBase64("QABFAHgAYQBtAFUAcwBlAHIASQBEAA=="), examUserId) });
      return "";
    }

    public void DeleteExamUserPaper(SqlTransaction transaction, string examUserId)
    {
      string[] strArray = new string[5];
      strArray[0] = TextDecoder.DecodeBase64("ZABlAGMAbABhAHIAZQAgAEAAZQBpAGQAIABpAG4AdAA7AHMAZQBsAGUAYwB0ACAAQABlAGkAZAA9AEUAeABhAG0AVQBzAGUAcgBQAGEAcABlAHIASQBEACAAZgByAG8AbQAgAFMATgBFAF8ARQB4AGEAbQBVAHMAZQByACAAdwBoAGUAcgBlACAAZQB4AGEAbQBVAHMAZQByAEkARAA9AA==");
      strArray[1] = TextDecoder.DecodeBase64("QABFAHgAYQBtAFUAcwBlAHIASQBEAA==");
      strArray[2] = TextDecoder.DecodeBase64("OwBkAGUAbABlAHQAZQAgAFMATgBFAF8ARQB4AGEAbQBVAHMAZQByAFAAYQBwAGUAcgAgAHcAaABlAHIAZQAgAEUAeABhAG0AVQBzAGUAcgBQAGEAcABlAHIASQBEAD0AQABlAGkAZAAgAGEAbgBkACAAbgBvAHQAIABlAHgAaQBzAHQAcwAoAHMAZQBsAGUAYwB0ACAAMQAgAGYAcgBvAG0AIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgAgAHcAaABlAHIAZQAgAEUAeABhAG0AVQBzAGUAcgBQAGEAcABlAHIASQBEAD0AQABlAGkAZAAgAGEAbgBkACAAZQB4AGEAbQBVAHMAZQByAEkARAA8AD4A");
      strArray[3] = TextDecoder.DecodeBase64("QABFAHgAYQBtAFUAcwBlAHIASQBEAA==");
      strArray[4] = TextDecoder.DecodeBase64("KQA=");
      SqlHelper.ExecuteNonQuery(transaction, CommandType.Text
        , string.Concat(strArray)
        , new SqlParameter[1] { new SqlParameter(TextDecoder.DecodeBase64("QABFAHgAYQBtAFUAcwBlAHIASQBEAA=="), examUserId) });
    }

    public string RestartExamUser(SqlTransaction transaction, string examUserId)
    {
      int num = SqlHelper.ExecuteNonQuery(transaction, CommandType.Text
        , TextDecoder.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgAgAHMAZQB0ACAASQBzAFMAdABhAHIAdAA9ADAALABTAGMAbwByAGUAPQAwACwASQBzAFMAdQBiAG0AaQB0AD0AMAAsAEkAcwBSAGUAcwB0AGEAcgB0AD0AMQAsAEUAeABhAG0AUwB0AGEAdABlAEkARAA9ADAALABQAGEAcABlAHIAUwB0AGEAdABlAEkARAA9ADAAIAB3AGgAZQByAGUAIABJAHMAUwB0AGEAcgB0ADwAPgAwACAAYQBuAGQAIABlAHgAYQBtAFUAcwBlAHIASQBEAD0A")
       + TextDecoder.DecodeBase64("QABFAHgAYQBtAFUAcwBlAHIASQBEAA==")
        , new SqlParameter[1] { new SqlParameter(TextDecoder.DecodeBase64("QABFAHgAYQBtAFUAcwBlAHIASQBEAA=="), examUserId) });
      this.ApplyExamUserUpdate(transaction, examUserId, null, null);
      this.DeleteExamUserAnswers(transaction, examUserId);
      if (num == 0)
        return null;
      return "";
    }

    public string ApplyExamUserUpdate(SqlTransaction transaction, string examUserIds
      , string paperListId, string userId)
    {
      if (string.IsNullOrEmpty(examUserIds))
      {
        SqlParameter[] parameters = new SqlParameter[2];
        parameters[0] = new SqlParameter(TextDecoder.DecodeBase64("QABQAGEAcABlAHIATABpAHMAdABJAEQA"), paperListId);
        parameters[1] = new SqlParameter(TextDecoder.DecodeBase64("QABVAHMAZQByAEkARAA="), userId);
        if (transaction != null)
          SqlHelper.ExecuteNonQuery(transaction, CommandType.Text
            , TextDecoder.DecodeBase64("ZABlAGwAZQB0AGUAIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgBWAGkAZQB3AEYAaQBsAGUAIAB3AGgAZQByAGUAIAB1AHMAZQByAGkAZAA9AEAAVQBzAGUAcgBJAEQAIABhAG4AZAAgAFAAYQBwAGUAcgBMAGkAcwB0AEkARAA9AEAAUABhAHAAZQByAEwAaQBzAHQASQBEAA=="), parameters);
        else
          SqlHelper.ExecuteNonQuery(SqlHelper.GetConnectionString(), CommandType.Text
            , TextDecoder.DecodeBase64("ZABlAGwAZQB0AGUAIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgBWAGkAZQB3AEYAaQBsAGUAIAB3AGgAZQByAGUAIAB1AHMAZQByAGkAZAA9AEAAVQBzAGUAcgBJAEQAIABhAG4AZAAgAFAAYQBwAGUAcgBMAGkAcwB0AEkARAA9AEAAUABhAHAAZQByAEwAaQBzAHQASQBEAA=="), parameters);
        return "";
      }

      string[] idItems = examUserIds.Split(',');
      SqlParameter[] idParameters = new SqlParameter[idItems.Length];
      StringBuilder idList = new StringBuilder();
      for (int idIndex = 0; idIndex < idItems.Length; ++idIndex)
      {
        string idName = "@eid" + idIndex.ToString();
        if (idIndex > 0)
          idList.Append(',');
        idList.Append(idName);
        idParameters[idIndex] = new SqlParameter(idName, SqlDbType.BigInt);
        idParameters[idIndex].Value = long.Parse(idItems[idIndex].Trim());
      }

      DataTable dataTable;
      if (transaction == null)
        dataTable = SqlHelper.ExecuteDataSet(SqlHelper.GetConnectionString(), CommandType.Text
          , string.Concat(TextDecoder.DecodeBase64("cwBlAGwAZQBjAHQAIAB1AHMAZQByAGkAZAAsAHAAYQBwAGUAcgBsAGkAcwB0AGkAZAAgAGYAcgBvAG0AIABzAG4AZQBfAGUAeABhAG0AdQBzAGUAcgAgAHcAaABlAHIAZQAgAGUAeABhAG0AdQBzAGUAcgBpAGQAIABpAG4AKAA="), idList.ToString(), TextDecoder.DecodeBase64("KQA=")), idParameters).Tables[0];
      else
        dataTable = SqlHelper.ExecuteDataSet(transaction, CommandType.Text
          , string.Concat(TextDecoder.DecodeBase64("cwBlAGwAZQBjAHQAIAB1AHMAZQByAGkAZAAsAHAAYQBwAGUAcgBsAGkAcwB0AGkAZAAgAGYAcgBvAG0AIABzAG4AZQBfAGUAeABhAG0AdQBzAGUAcgAgAHcAaABlAHIAZQAgAGUAeABhAG0AdQBzAGUAcgBpAGQAIABpAG4AKAA="), idList.ToString(), TextDecoder.DecodeBase64("KQA=")), idParameters).Tables[0];

      SqlParameter[] sqlParameters = new SqlParameter[2];
      sqlParameters[0] = new SqlParameter(TextDecoder.DecodeBase64("QABQAGEAcABlAHIATABpAHMAdABJAEQA"), SqlDbType.BigInt);
      sqlParameters[1] = new SqlParameter(TextDecoder.DecodeBase64("QABVAHMAZQByAEkARAA="), SqlDbType.BigInt);
      int count = dataTable.Rows.Count;
      for (int index = 0; index < count; ++index)
      {
        sqlParameters[0].Value = dataTable.Rows[index][TextDecoder.DecodeBase64("")].ToString();
        sqlParameters[1].Value = dataTable.Rows[index][TextDecoder.DecodeBase64("")].ToString();
        if (transaction == null)
          SqlHelper.ExecuteNonQuery(SqlHelper.GetConnectionString(), CommandType.Text
            , TextDecoder.DecodeBase64("ZABlAGwAZQB0AGUAIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgBWAGkAZQB3AEYAaQBsAGUAIAB3AGgAZQByAGUAIAB1AHMAZQByAGkAZAA9AEAAVQBzAGUAcgBJAEQAIABhAG4AZAAgAFAAYQBwAGUAcgBMAGkAcwB0AEkARAA9AEAAUABhAHAAZQByAEwAaQBzAHQASQBEAA=="), sqlParameters);
        else
          SqlHelper.ExecuteNonQuery(transaction, CommandType.Text
            , TextDecoder.DecodeBase64("ZABlAGwAZQB0AGUAIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgBWAGkAZQB3AEYAaQBsAGUAIAB3AGgAZQByAGUAIAB1AHMAZQByAGkAZAA9AEAAVQBzAGUAcgBJAEQAIABhAG4AZAAgAFAAYQBwAGUAcgBMAGkAcwB0AEkARAA9AEAAUABhAHAAZQByAEwAaQBzAHQASQBEAA=="), sqlParameters);
      }
      return "";
    }

    public void DeleteExamUserAnswers(SqlTransaction transaction, string examUserId)
    {
      SqlHelper.ExecuteNonQuery(transaction, CommandType.Text
        , TextDecoder.DecodeBase64("ZABlAGwAZQB0AGUAIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgBBAG4AcwB3AGUAcgAgAHcAaABlAHIAZQAgAGUAeABhAG0AVQBzAGUAcgBJAEQAPQA=")
         + TextDecoder.DecodeBase64("QABFAHgAYQBtAFUAcwBlAHIASQBEAA==")
        , new SqlParameter[1] { new SqlParameter(TextDecoder.DecodeBase64("QABFAHgAYQBtAFUAcwBlAHIASQBEAA=="), examUserId) });
    }

    public string GenerateExamPaper(SqlTransaction transaction, string paperListId, string userId, string mustGenerate)
    {
      SqlParameter[] sqlParameters = new SqlParameter[5];
      string procedureName = TextDecoder.DecodeBase64("RwBlAG4AZQByAGEAdABlAFUAcwBlAHIAUABhAHAAZQByAA==");
      sqlParameters[0] = new SqlParameter(TextDecoder.DecodeBase64("QABQAGEAcABlAHIATABpAHMAdABJAEQA"), paperListId);
      sqlParameters[1] = new SqlParameter(TextDecoder.DecodeBase64("QABVAHMAZQByAEkARAA="), userId);
      sqlParameters[2] = new SqlParameter(TextDecoder.DecodeBase64("QABNAHUAcwB0AEcAZQBuAGUAcgBhAHQAZQA="), mustGenerate);
      sqlParameters[3] = new SqlParameter(TextDecoder.DecodeBase64("QABDAHUAcgByAGUAbgB0AFUAcwBlAHIASQBEAA=="), this.CurrentUser.UserID);
      sqlParameters[4] = new SqlParameter(TextDecoder.DecodeBase64("QABSAGUAdAB1AHIAbgBWAGEAbAB1AGUA"), SqlDbType.VarChar, 32);
      sqlParameters[4].Direction = ParameterDirection.Output;
      SqlHelper.ExecuteNonQuery(transaction, CommandType.StoredProcedure, procedureName, sqlParameters);
      return sqlParameters[4].Value.ToString();
    }

    public string GetRandomQuestionIds(SqlTransaction transaction, string paperListId, string userId, ClientSettings settings)
    {
      string sql = TextDecoder.DecodeBase64("cwBlAGwAZQBjAHQAIABFAHgAYQBtAFUAcwBlAHIASQBEACAAZgByAG8AbQAgAFMATgBFAF8ARQB4AGEAbQBVAHMAZQByACAAdwBoAGUAcgBlACAAcABhAHAAZQByAEwAaQBzAHQASQBEAD0AQABwAGEAcABlAHIATABpAHMAdABJAEQAIABhAG4AZAAgAHUAcwBlAHIASQBEAD0AQAB1AHMAZQByAEkARAA=");
      SqlParameter[] parameters = new SqlParameter[2];
      parameters[0] = new SqlParameter(TextDecoder.DecodeBase64("QABwAGEAcABlAHIATABpAHMAdABJAEQA"), paperListId);
      parameters[1] = new SqlParameter(TextDecoder.DecodeBase64("QAB1AHMAZQByAEkARAA="), userId);
      DataTable dataTable = SqlHelper.ExecuteDataSet(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters).Tables[0];
      if (dataTable.Rows.Count > 1)
        return TextDecoder.DecodeBase64("");
      if (dataTable.Rows.Count == 0)
        return TextDecoder.DecodeBase64("");
      string examUserId = dataTable.Rows[0][0].ToString();
      string[] strArray = new string[7];
      strArray[0] = TextDecoder.DecodeBase64("aQBmACAAbgBvAHQAIABlAHgAaQBzAHQAcwAoAHMAZQBsAGUAYwB0ACAAMQAgAGYAcgBvAG0AIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgBBAG4AcwB3AGUAcgAgAHcAaABlAHIAZQAgAGUAeABhAG0AVQBzAGUAcgBJAEQAPQA=");
      strArray[1] = examUserId;
      strArray[2] = TextDecoder.DecodeBase64("KQBpAG4AcwBlAHIAdAAgAGkAbgB0AG8AIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgBBAG4AcwB3AGUAcgAoAEUAeABhAG0AVQBzAGUAcgBJAEQALABNAGEAcgBrAGkAbgBnAFUAcwBlAHIALABNAGEAcgBrAGkAbgBnAEMAdQByAHIAZQBuAHQAKQB2AGEAbAB1AGUAcwAoAA==");
      strArray[3] = examUserId;
      strArray[4] = TextDecoder.DecodeBase64("LAAnAA==");
      strArray[5] = WebHelpers.JoinIntegers(new int[settings.QuestionTypeIds.Split(new char[1] { ',' }).Length], WebHelpers.IntToAsciiChar(27));
      strArray[6] = TextDecoder.DecodeBase64("JwAsADAAKQAgAA==");
      SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, string.Concat(strArray));
      return "";
    }

    public SqlDataReader GetExamUserReader(string fields, string tableName, string whereClause, SqlParameter[] parameters)
    {
      string[] strArray = new string[5];
      strArray[0] = TextDecoder.DecodeBase64("");
      strArray[1] = fields;
      strArray[2] = TextDecoder.DecodeBase64("IABmAHIAbwBtACAA");
      strArray[3] = tableName;
      strArray[4] = string.IsNullOrEmpty(whereClause) ? "" : string.Concat(TextDecoder.DecodeBase64("IAB3AGgAZQByAGUAIAA="), whereClause);
      return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, string.Concat(strArray), parameters);
    }

    public SqlDataReader GetExamUserReader(string sql, SqlParameter[] parameters)
    {
      return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
    }

    public SqlDataReader GetExamUserReader(string sql)
    {
      return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql);
    }

    public object ExecuteExamUserScalar(string sql, SqlParameter[] parameters)
    {
      return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
    }

    public object ExecuteExamUserScalar(string sql)
    {
      return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql);
    }

    public DataSet GetExamUserDataSet(string fields, string tableName
      , string whereClause, SqlParameter[] parameters, int pageIndex, int pageSize
      , string orderBy, LevelState levelState)
    {
      return this.GetExamUserDataSet(QueryBuilder.BuildPagedQuery(tableName, fields
        , whereClause, pageIndex, pageSize, orderBy, levelState), parameters);
    }

    public DataSet GetExamUserDataSet(string fields, string tableName, string whereClause
      , SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy)
    {
      return this.GetExamUserDataSet(QueryBuilder.BuildPagedQuery(tableName, fields
        , whereClause, pageIndex, pageSize, orderBy), parameters);
    }

    public DataSet GetExamUserDataSet(string fields, string tableName, string whereClause
      , SqlParameter[] parameters)
    {
      string str = string.IsNullOrEmpty(whereClause) ? "" : string.Concat(TextDecoder.DecodeBase64("IAB3AGgAZQByAGUAIAA="), whereClause);
      string[] strArray = new string[5];
      strArray[0] = TextDecoder.DecodeBase64("");
      strArray[1] = fields;
      strArray[2] = TextDecoder.DecodeBase64("IABmAHIAbwBtACAA");
      strArray[3] = tableName;
      strArray[4] = str;
      return SqlHelper.ExecuteDataSet(SqlHelper.GetConnectionString(), CommandType.Text
        , string.Concat(strArray), parameters);
    }

    public DataSet GetExamUserDataSet(string sql, SqlParameter[] parameters)
    {
      return SqlHelper.ExecuteDataSet(
          SqlHelper.GetConnectionString()
          , CommandType.Text, sql, parameters);
    }

    public DataSet GetExamUserDataSet(SqlTransaction transaction, string sql, SqlParameter[] parameters)
    {
      return SqlHelper.ExecuteDataSet(
          transaction, CommandType.Text, sql
        , parameters);
    }

    public DataSet GetPagedExamUserDataSet(string fields, string tableName, string whereClause
      , SqlParameter[] parameters, int pageIndex, int pageSize, string orderText)
    {
      return this.GetExamUserDataSet(QueryBuilder.BuildPagedQueryText(tableName
        , fields, whereClause, pageIndex, pageSize, orderText), parameters);
    }

    public string CountExamUserAnswers(SqlTransaction transaction, string examUserId)
    {
      if (this.configValues[69] == TextDecoder.DecodeBase64("MQA="))
      {
        this.DeleteExamUserAnswers(transaction, examUserId);
        this.DeleteExamUserPaper(transaction, examUserId);
        return "";
      }
      SqlParameter[] parameters = new SqlParameter[1];
      parameters[0] = new SqlParameter(TextDecoder.DecodeBase64("QABFAHgAYQBtAFUAcwBlAHIASQBEAA=="), examUserId);
      if (SqlHelper.ExecuteScalar(transaction
        , CommandType.Text, TextDecoder.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAQQBuAHMAdwBlAHIAIABlAHUAYQAgAHcAaABlAHIAZQAgAEUAeABhAG0AVQBzAGUAcgBJAEQAPQBAAEUAeABhAG0AVQBzAGUAcgBJAEQA"), parameters).ToString() != TextDecoder.DecodeBase64("MAA="))
        return TextDecoder.DecodeBase64("");
      return "";
    }

    public string ValidateAddExamUser(CatalogEntry entry)
    {
      return "";
    }

    public string ValidateModifyExamUser(CatalogEntry entry)
    {
      return "";
    }

    public string ExecuteUserCreditProcedure(SqlTransaction transaction, SqlConnection connection
      , string userId, string keyId
      , string credit, int updateType, string remark)
    {
      if (decimal.Parse(credit) == 0M)
        return "";
      SqlParameter[] sqlParameters1 = new SqlParameter[6];
      sqlParameters1[0] = new SqlParameter(TextDecoder.DecodeBase64("QABVAHMAZQByAEkARAA="), SqlDbType.BigInt);
      sqlParameters1[0].Value = userId;
      sqlParameters1[1] = new SqlParameter(TextDecoder.DecodeBase64("QABLAGUAeQBJAEQA"), SqlDbType.BigInt);
      sqlParameters1[1].Value = keyId;
      sqlParameters1[2] = new SqlParameter(TextDecoder.DecodeBase64("QABDAHIAZQBkAGkAdABHAGUAdAA="), SqlDbType.VarChar, 32);
      sqlParameters1[2].Value = credit;
      sqlParameters1[3] = new SqlParameter(TextDecoder.DecodeBase64("QABVAHAAZABhAHQAZQBUAHkAcABlAA=="), SqlDbType.Int);
      sqlParameters1[3].Value = updateType;
      sqlParameters1[4] = new SqlParameter(TextDecoder.DecodeBase64(""), SqlDbType.VarChar);
      sqlParameters1[4].Value = remark;
      sqlParameters1[5] = new SqlParameter(TextDecoder.DecodeBase64("QABSAGUAdAB1AHIAbgBWAGEAbAB1AGUA"), SqlDbType.VarChar, 64);
      sqlParameters1[5].Direction = ParameterDirection.Output;
      if (transaction == null)
      {
        if (connection == null)
          SqlHelper.ExecuteNonQuery(SqlHelper.GetConnectionString()
            , CommandType.StoredProcedure, TextDecoder.DecodeBase64("VQBzAGUAcgBDAHIAZQBkAGkAdABHAGUAdAA="), sqlParameters1);
        else
          SqlHelper.ExecuteNonQuery(connection
            , CommandType.StoredProcedure, TextDecoder.DecodeBase64("VQBzAGUAcgBDAHIAZQBkAGkAdABHAGUAdAA="), sqlParameters1);
      }
      else
        SqlHelper.ExecuteNonQuery(transaction
          , CommandType.StoredProcedure, TextDecoder.DecodeBase64("VQBzAGUAcgBDAHIAZQBkAGkAdABHAGUAdAA="), sqlParameters1);
      if (sqlParameters1[5].Value.ToString() != "")
        return sqlParameters1[5].Value.ToString();
      return "";
    }

    public string GetExamPaperStatus(SqlConnection connection, string examUserId)
    {
      SqlParameter[] sqlParameters1 = new SqlParameter[3];
      sqlParameters1[0] = new SqlParameter(TextDecoder.DecodeBase64(""), SqlDbType.VarChar, 16);
      sqlParameters1[0].Value = TextDecoder.DecodeBase64("");
      sqlParameters1[1] = new SqlParameter(TextDecoder.DecodeBase64("QABlAHgAYQBtAFUAcwBlAHIASQBEAA=="), SqlDbType.Int);
      sqlParameters1[1].Value = examUserId;
      sqlParameters1[2] = new SqlParameter(TextDecoder.DecodeBase64("QABSAGUAdAB1AHIAbgBWAGEAbAB1AGUA"), SqlDbType.VarChar, 64);
      sqlParameters1[2].Direction = ParameterDirection.Output;
      if (connection == null)
        SqlHelper.ExecuteNonQuery(SqlHelper.GetConnectionString(), CommandType.StoredProcedure, TextDecoder.DecodeBase64("RQB4AGEAbQBQAGEAcABlAHIA"), sqlParameters1);
      else
        SqlHelper.ExecuteNonQuery(connection, CommandType.StoredProcedure, TextDecoder.DecodeBase64("RQB4AGEAbQBQAGEAcABlAHIA"), sqlParameters1);
      if (sqlParameters1[2].Value.ToString() != "")
        return sqlParameters1[2].Value.ToString();
      return "";
    }

    public string GetExamUserIdentity(string examUserId)
    {
      SqlParameter[] parameters = new SqlParameter[1] { new SqlParameter(TextDecoder.DecodeBase64("QABFAHgAYQBtAFUAcwBlAHIASQBEAA=="), SqlDbType.Int) };
      parameters[0].Value = examUserId;
      object obj1 = SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString()
        , CommandType.Text, TextDecoder.DecodeBase64("cwBlAGwAZQBjAHQAIABVAHMAZQByAEkARAAgAGYAcgBvAG0AIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgAgAHcAaABlAHIAZQAgAEUAeABhAG0AVQBzAGUAcgBJAEQAPQBAAEUAeABhAG0AVQBzAGUAcgBJAEQA"), parameters);
      if (obj1 != null)
        return obj1.ToString();
      return "";
    }

    public string GetQuestionTypeIdList(string userId)
    {
      string str = TextDecoder.DecodeBase64("cwBlAGwAZQBjAHQAIABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8AVQBzAGUAcgBNAGEAcgBrAGkAbgBnAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlACAAcwBnACAAdwBoAGUAcgBlACAAVQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEAA==");
      SqlParameter[] parameters = new SqlParameter[1]
      {
        new SqlParameter(TextDecoder.DecodeBase64("QABVAHMAZQByAEkARAA="), userId)
      };
      SqlDataReader sqlDataReader = null;
      try
      {
        sqlDataReader = SqlHelper.ExecuteReader(
            SqlHelper.GetConnectionString(),
            CommandType.Text, str, parameters);
        StringBuilder stringBuilder = new StringBuilder();
        int count = 0;
        while (sqlDataReader.Read())
        {
          if (count != 0)
          {
            stringBuilder.Append(TextDecoder.DecodeBase64("LAA=") + sqlDataReader[TextDecoder.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEAA==")].ToString());
          }
          else
          {
            stringBuilder.Append(sqlDataReader[TextDecoder.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEAA==")].ToString());
            count = 1;
          }
        }
        return stringBuilder.ToString();
      }
      finally
      {
        if (sqlDataReader != null)
          sqlDataReader.Close();
      }
    }

    public bool IsFileBoxOwnedByUser(string fileBoxId)
    {
      SqlParameter[] parameters = new SqlParameter[2]
      {
        new SqlParameter(TextDecoder.DecodeBase64(""), fileBoxId),
        new SqlParameter(TextDecoder.DecodeBase64("QABVAHMAZQByAEkARAA="), this.CurrentUser.UserID)
      };
      if (SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString()
        , CommandType.Text, TextDecoder.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8ARgBpAGwAZQBCAG8AeABFAGQAaQB0AFUAcwBlAHIAIAB3AGgAZQByAGUAIABmAGkAbABlAGIAbwB4AGkAZAA9AEAAZgBpAGwAZQBCAG8AeABJAEQAIABhAG4AZAAgACgAVQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACAAbwByACAAVQBzAGUAcgBJAEQAPQAxACkA"), parameters).ToString() == TextDecoder.DecodeBase64("MAA="))
        return false;
      return true;
    }

    public string ExecuteExamUserTransaction(SqlTransaction transaction, string examUserId, string fileBoxId, string actionCode)
    {
      SqlParameter[] sqlParameters1 = new SqlParameter[4];
      sqlParameters1[0] = new SqlParameter(TextDecoder.DecodeBase64(""), SqlDbType.VarChar, 32);
      sqlParameters1[0].Value = actionCode;
      sqlParameters1[1] = new SqlParameter(TextDecoder.DecodeBase64("QABlAHgAYQBtAFUAcwBlAHIASQBEAA=="), SqlDbType.Int);
      sqlParameters1[1].Value = examUserId;
      sqlParameters1[2] = new SqlParameter(TextDecoder.DecodeBase64("QABMAGEAcwB0AFMAdQBiAG0AaQB0AFQAaQBtAGUA"), SqlDbType.Int);
      sqlParameters1[2].Value = fileBoxId;
      sqlParameters1[3] = new SqlParameter(TextDecoder.DecodeBase64("QABSAGUAdAB1AHIAbgBWAGEAbAB1AGUA"), SqlDbType.VarChar, 64);
      sqlParameters1[3].Direction = ParameterDirection.Output;
      string str = null;
      bool ownsTransaction = false;
      SqlConnection cn = null;
      try
      {
        try
        {
          if (transaction == null)
          {
            ownsTransaction = true;
            cn = SqlHelper.CreateConnection();
            cn.Open();
            transaction = cn.BeginTransaction();
          }
          SqlHelper.ExecuteNonQuery(transaction, CommandType.StoredProcedure, TextDecoder.DecodeBase64(""), sqlParameters1);
          str = sqlParameters1[3].Value.ToString();
          if (ownsTransaction)
          {
            if (string.IsNullOrEmpty(str))
              transaction.Commit();
            else
              transaction.Rollback();
          }
        }
        catch (Exception exception)
        {
          if (ownsTransaction && transaction != null)
            transaction.Rollback();
          return string.Concat(TextDecoder.DecodeBase64(""), exception.Message);
        }
      }
      finally
      {
        if (ownsTransaction && cn != null)
          cn.Close();
      }
      if (str != "")
        return str;
      return "";
    }

    /// <summary>
    /// Runs the exam user's paper action (actionCode) through ExecuteExamUserTransaction with no file box
    /// given (the same id BuildScoreReport passes when it has none); returns its message, "" when done.
    /// </summary>
    public string MarkExamUserPaper(SqlTransaction transaction, string examUserId, string actionCode)
    {
      return this.ExecuteExamUserTransaction(transaction, examUserId, TextDecoder.DecodeBase64("LQAxAA=="), actionCode);
    }

    public DataSet BuildExamUserReport(string whereClause, SqlParameter[] parameters)
    {
      string fields = TextDecoder.DecodeBase64("dQBzAC4AVQBzAGUAcgBOAGEAbQBlACAAA4AfddNZDVQsAHUAcwAuAFUAcwBlAHIAQwBvAGQAZQAgAMZRA4DBi/dTLAB1AG4ALgB1AG4AaQB0AE4AYQBtAGUAIABAYihX6JDolSwAZQB1AC4AUABhAHAAZQByAE4AYQBtAGUAIADVi3dTDVTweSwAZQB1AC4AcwBjAG8AcgBlACAAO2AGUiwAZQB1AGEALgBBAG4AcwB3AGUAcgBzACwAZQB1AHAALgBxAHUAZQBzAHQAaQBvAG4AcwA=");
      string[] strArray = new string[7];
      strArray[0] = TextDecoder.DecodeBase64("UwBOAEUAXwA=");
      strArray[1] = this.tablePrefix;
      strArray[2] = TextDecoder.DecodeBase64("RQB4AGEAbQBVAHMAZQByACAAZQB1ACAAbABlAGYAdAAgAGoAbwBpAG4AIABTAE4ARQBfAA==");
      strArray[3] = this.tablePrefix;
      strArray[4] = TextDecoder.DecodeBase64("RQB4AGEAbQBVAHMAZQByAFAAYQBwAGUAcgAgAGUAdQBwACAAbwBuACAAZQB1AC4ARQB4AGEAbQBVAHMAZQByAFAAYQBwAGUAcgBJAEQAPQBlAHUAcAAuAEUAeABhAG0AVQBzAGUAcgBQAGEAcABlAHIASQBEACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBFAF8A");
      strArray[5] = this.tablePrefix;
      strArray[6] = TextDecoder.DecodeBase64("RQB4AGEAbQBVAHMAZQByAEEAbgBzAHcAZQByACAAZQB1AGEAIABvAG4AIABlAHUALgBFAHgAYQBtAFUAcwBlAHIASQBEAD0AZQB1AGEALgBFAHgAYQBtAFUAcwBlAHIASQBEACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBTAF8AVQBzAGUAcgAgAHUAcwAgAG8AbgAgAGUAdQAuAFUAcwBlAHIASQBEAD0AdQBzAC4AVQBzAGUAcgBJAEQAIABsAGUAZgB0ACAAagBvAGkAbgAgAHMAbgBzAF8AdQBuAGkAdAAgAHUAbgAgAG8AbgAgAHUAcwAuAHUAbgBpAHQAYwBvAGQAZQA9AHUAbgAuAHUAbgBpAHQAYwBvAGQAZQA=");
      string tables = string.Concat(strArray);

      string[] queryParts = new string[5];
      queryParts[0] = TextDecoder.DecodeBase64("");
      queryParts[1] = fields;
      queryParts[2] = TextDecoder.DecodeBase64("IABmAHIAbwBtACAA");
      queryParts[3] = tables;
      queryParts[4] = string.IsNullOrEmpty(whereClause) ? "" : string.Concat(TextDecoder.DecodeBase64("IAB3AGgAZQByAGUAIAA="), whereClause);
      DataSet dataSet = SqlHelper.ExecuteDataSet(SqlHelper.GetConnectionString(), CommandType.Text
        , string.Concat(queryParts), parameters);
      DataTable dataTable = dataSet.Tables[0];
      int firstAnswerColumn = 5;
      int columnCount = dataTable.Columns.Count;
      int rowCount = dataTable.Rows.Count;
      for (int rowIndex = 0; rowIndex < rowCount; ++rowIndex)
      {
        string answers = dataTable.Rows[rowIndex][TextDecoder.DecodeBase64("QQBuAHMAdwBlAHIAcwA=")].ToString();
        string questions = dataTable.Rows[rowIndex][TextDecoder.DecodeBase64("cQB1AGUAcwB0AGkAbwBuAHMA")].ToString();
        if (questions == "")
          continue;
        string[] answerItems = answers.Split(string.Concat(WebHelpers.IntToAsciiChar(27), WebHelpers.IntToAsciiChar(127)).ToCharArray());
        string[] questionItems = questions.Split(string.Concat(WebHelpers.IntToAsciiChar(27), WebHelpers.IntToAsciiChar(127)).ToCharArray());
        int questionCount = questionItems.Length;
        int answerCount = answerItems.Length;
        int written = 0;
        for (int itemIndex = 0; itemIndex < answerCount; ++itemIndex)
        {
          if (columnCount <= firstAnswerColumn + written)
          {
            dataTable.Columns.Add(string.Concat(TextDecoder.DecodeBase64(""), written));
            ++columnCount;
          }
          bool include;
          if (questionCount <= itemIndex + 1)
            include = true;
          else if (int.Parse(questionItems[itemIndex + 1]) >= 0)
            include = true;
          else
            include = int.Parse(questionItems[itemIndex]) <= 0;
          if (!include)
            continue;
          DataRow dataRow = dataTable.Rows[rowIndex];
          dataRow[firstAnswerColumn + written] = answerItems[itemIndex].Replace(TextDecoder.DecodeBase64("CAA="), TextDecoder.DecodeBase64("ATA="));
          ++written;
        }
      }
      for (int columnIndex = firstAnswerColumn; columnIndex < columnCount; ++columnIndex)
      {
        DataColumn dataColumn = dataTable.Columns[columnIndex];
        dataColumn.ColumnName = string.Concat(TextDecoder.DecodeBase64("LHs="), (columnIndex - firstAnswerColumn + 1).ToString(), TextDecoder.DecodeBase64("mJg="));
      }
      return dataSet;
    }
  }
}
