using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Models;
using UserDataAccess;
using SqlHelper = App.Data2.SqlHelper;
using App.Data2;

namespace ExamMarking
{
  public partial class DatabaseGateway4
  {
    private string[] HideItem;
    UserContext Config;
    public readonly int FormatVersion = 1;
    RecordStore SC = new RecordStore();
    Level Db = Level.Low;
    int iLevel = 1;

    public DatabaseGateway4(string[] HideItem)
    {
      this.HideItem = HideItem;
    }

    public DatabaseGateway4(UserContext config)
    {
      Config = config;
    }

    public DatabaseGateway4(string[] HideItem, UserContext config)
    {
      this.HideItem = HideItem;
      Config = config;
    }

    public DatabaseGateway4()
    {
    }

    static DatabaseGateway4()
    {
    }

    public string GetVersionText()
    {
      return SC.CountUnits();
    }

    public void ChangeSortOrder(string strUserCode, int iMonth, string strApName)
    {
      if (Db == Level.High)
      {
        QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFMAXwBVAG4AaQB0ACAAdQBuAA=="), StringUtil.FromBase64Text("VQBuAGkAdABDAG8AZABlAA=="), strUserCode, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), iMonth, strApName);
      }
      else
      {
        QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFMAXwBVAG4AaQB0ACAAdQBuAA=="), StringUtil.FromBase64Text("VQBuAGkAdABDAG8AZABlAA=="), strUserCode, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -iMonth, strApName);
      }
    }

    public void ChangeSortOrder(string strUserCode, int iMonth, ContentQuery query)
    {
      CommandSpec spec = BuildCommand(query);
      if (Db == Level.High)
      {
        QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFMAXwBVAG4AaQB0ACAAdQBuAA=="), StringUtil.FromBase64Text("VQBuAGkAdABDAG8AZABlAA=="), strUserCode, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), iMonth, spec.WhereClause, spec.Parameters);
      }
      else
      {
        QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFMAXwBVAG4AaQB0ACAAdQBuAA=="), StringUtil.FromBase64Text("VQBuAGkAdABDAG8AZABlAA=="), strUserCode, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -iMonth, spec.WhereClause, spec.Parameters);
      }
    }

    public string GenerateCode(ContentQuery row)
    {
      if (string.IsNullOrEmpty(row.StateId))
      {
        row.StateId = iLevel.ToString();
      }
      if (row.PathCode.IndexOf(row.ParentCode) == 0)
      {
        return StringUtil.FromBase64Text("");
      }
      string check = SC.ValidateInsert(row);
      if (!string.IsNullOrEmpty(check))
      {
        return check;
      }
      if (string.IsNullOrEmpty(row.SortNum))
      {
        row.SortNum = SC.GetNextSortNumber();
      }
      if (string.IsNullOrEmpty(row.ParentCode))
      {
        row.ParentCode = Config.UnitCode;
      }
      SqlConnection conn = SqlHelper.CreateConnection();
      conn.Open();
      try
      {
        string code = SC.Insert(conn, row);
        if (!string.IsNullOrEmpty(code) && !PasswordHasher.IsInvalid(code))
        {
          return code;
        }
        return "";
      }
      catch (System.Exception ex)
      {
        return ex.Message;
      }
      finally
      {
        conn.Close();
      }
    }

    public string SaveWithTransaction(ContentQuery row)
    {
      bool isUnder = row.PathCode.IndexOf(row.ParentCode) == 0;
      if (isUnder)
      {
        return StringUtil.FromBase64Text("");
      }
      ContentQuery current = SC.Load(row.Code);
      string currentParent = current.ParentCode;
      bool allowed = currentParent.IndexOf(Config.RootCode) == 0 && current.ParentCode != Config.RootCode;
      if (!allowed)
      {
        return StringUtil.FromBase64Text("");
      }
      string check = SC.ValidateUpdate(row);
      if (!string.IsNullOrEmpty(check))
      {
        return check;
      }
      if (string.IsNullOrEmpty(row.ParentCode))
      {
        row.ParentCode = Config.UnitCode;
      }
      SqlConnection conn = SqlHelper.CreateConnection();
      conn.Open();
      SqlTransaction trans = conn.BeginTransaction();
      try
      {
        string ret = SC.Update(trans, row);
        if (row.ParentCode != row.Code && string.IsNullOrEmpty(ret))
        {
          ret = SC.ChangeCode(trans, row.ParentCode, row.Code);
        }
        if (string.IsNullOrEmpty(ret))
        {
          trans.Commit();
        }
        else
        {
          trans.Rollback();
        }
        return ret;
      }
      catch (System.Exception ex)
      {
        trans.Rollback();
        return ex.Message;
      }
      finally
      {
        conn.Close();
      }
    }

    public string ResolveLabel(string Code)
    {
      ContentQuery row = SC.Load(Code);
      string parentCode = row.ParentCode;
      bool allowed;
      if (parentCode.IndexOf(Config.RootCode) != 0)
      {
        allowed = false;
      }
      else
      {
        allowed = row.ParentCode != Config.RootCode;
      }
      if (allowed)
      {
        return SC.Delete(Code);
      }
      return StringUtil.FromBase64Text("");
    }

    public ContentQuery FindSettings(string Code)
    {
      return SC.Load(Code);
    }

    public string ResolveFilter(ContentQuery row)
    {
      CommandSpec spec = BuildCommand(row);
      return SC.Count(spec.WhereClause, spec.Parameters);
    }

    public System.Data.DataSet LoadRecords(ContentQuery row)
    {
      string strColumns = StringUtil.FromBase64Text("dQBuAC4AVQBuAGkAdABDAG8AZABlACAA6JDolRZ/91MsAHMAdAAuAFMAdABhAHQAZQBOAGEAbQBlACAAtnIBYCwAZABiAG8ALgBHAGUAdABDAGwAYQBzAHMARABlAHAAdABoAFMAdAByACgAdQBuAC4AVQBuAGkAdABDAG8AZABlACwAMgApACsAdQBuAC4AVQBuAGkAdABOAGEAbQBlACAA6JDolQ1U8HksAHUAbgBwAC4AVQBuAGkAdABOAGEAbQBlACAACk6nfuiQ6JU=");
      string strTables = StringUtil.FromBase64Text("KABzAGUAbABlAGMAdAAgACoALABzAG8AcgB0AD0AaQBzAG4AdQBsAGwAKAAoAHMAZQBsAGUAYwB0ACAAYwBvAG4AdgBlAHIAdAAoAGMAaABhAHIAKAA4ACkALABTAG8AcgB0AE4AdQBtACsAMQAwADAAMAAwADAAMAAwACkAIABmAHIAbwBtACAAUwBOAFMAXwBVAG4AaQB0ACAAdAAgAHcAaABlAHIAZQAgACAAdAAuAFUAbgBpAHQAQwBvAGQAZQAgAD0AbABlAGYAdAAoAHUAbgAuAFUAbgBpAHQAQwBvAGQAZQAsADIAKQAgAGEAbgBkACAATABFAE4AKAB1AG4ALgBVAG4AaQB0AEMAbwBkAGUAKQA+AD0AMgApACwAJwAnACkAKwANAAoAaQBzAG4AdQBsAGwAKAAoAHMAZQBsAGUAYwB0ACAAYwBvAG4AdgBlAHIAdAAoAGMAaABhAHIAKAA4ACkALABTAG8AcgB0AE4AdQBtACsAMQAwADAAMAAwADAAMAAwACkAIABmAHIAbwBtACAAUwBOAFMAXwBVAG4AaQB0ACAAdAAgAHcAaABlAHIAZQAgACAAdAAuAFUAbgBpAHQAQwBvAGQAZQAgAD0AbABlAGYAdAAoAHUAbgAuAFUAbgBpAHQAQwBvAGQAZQAsADQAKQAgAGEAbgBkACAATABFAE4AKAB1AG4ALgBVAG4AaQB0AEMAbwBkAGUAKQA+AD0ANAApACwAJwAnACkAKwANAAoAaQBzAG4AdQBsAGwAKAAoAHMAZQBsAGUAYwB0ACAAYwBvAG4AdgBlAHIAdAAoAGMAaABhAHIAKAA4ACkALABTAG8AcgB0AE4AdQBtACsAMQAwADAAMAAwADAAMAAwACkAIABmAHIAbwBtACAAUwBOAFMAXwBVAG4AaQB0ACAAdAAgAHcAaABlAHIAZQAgACAAdAAuAFUAbgBpAHQAQwBvAGQAZQAgAD0AbABlAGYAdAAoAHUAbgAuAFUAbgBpAHQAQwBvAGQAZQAsADYAKQAgAGEAbgBkACAATABFAE4AKAB1AG4ALgBVAG4AaQB0AEMAbwBkAGUAKQA+AD0ANgApACwAJwAnACkAKwANAAoAaQBzAG4AdQBsAGwAKAAoAHMAZQBsAGUAYwB0ACAAYwBvAG4AdgBlAHIAdAAoAGMAaABhAHIAKAA4ACkALABTAG8AcgB0AE4AdQBtACsAMQAwADAAMAAwADAAMAAwACkAIABmAHIAbwBtACAAUwBOAFMAXwBVAG4AaQB0ACAAdAAgAHcAaABlAHIAZQAgACAAdAAuAFUAbgBpAHQAQwBvAGQAZQAgAD0AbABlAGYAdAAoAHUAbgAuAFUAbgBpAHQAQwBvAGQAZQAsADgAKQAgAGEAbgBkACAATABFAE4AKAB1AG4ALgBVAG4AaQB0AEMAbwBkAGUAKQA+AD0AOAApACwAJwAnACkAIABmAHIAbwBtACAAUwBOAFMAXwBVAG4AaQB0ACAAdQBuACkAIAB1AG4AIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAEQAXwBTAHQAYQB0AGUAIABzAHQAIABvAG4AIAB1AG4ALgBTAHQAYQB0AGUASQBEAD0AcwB0AC4AUwB0AGEAdABlAEkARAAgAGwAZQBmAHQAIABqAG8AaQBuACAAUwBOAFMAXwBVAG4AaQB0ACAAdQBuAHAAIABvAG4AIAB1AG4ALgBTAE4AUwBfAFUAbgBpAHQAQwBvAGQAZQA9AHUAbgBwAC4AVQBuAGkAdABDAG8AZABlAA==");
      CommandSpec spec = BuildCommand(row);
      string strConn = SqlHelper.GetConnectionString();
      string[] parts = new string[6];
      parts[0] = StringUtil.FromBase64Text("");
      parts[1] = strColumns;
      parts[2] = StringUtil.FromBase64Text("IABmAHIAbwBtACAA");
      parts[3] = strTables;
      parts[4] = string.IsNullOrEmpty(spec.WhereClause) ? "" : string.Concat(StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA="), spec.WhereClause);
      parts[5] = StringUtil.FromBase64Text("bwByAGQAZQByACAAYgB5ACAAcwBvAHIAdAA=");
      string sql = string.Concat(parts);
      return SqlHelper.ExecuteDataset(strConn, CommandType.Text, sql, spec.Parameters);
    }

    public System.Data.DataSet FetchRecords(ContentQuery row, int pageIndex, int pageSize)
    {
      string strColumns = StringUtil.FromBase64Text("dQBuAC4AVQBuAGkAdABDAG8AZABlACwAdQBuAC4AUwB0AGEAdABlAEkARAAsAHMAdAAuAFMAdABhAHQAZQBOAGEAbQBlACwAdQBuAC4AUwBOAFMAXwBVAG4AaQB0AEMAbwBkAGUALABkAGIAbwAuAEcAZQB0AEMAbABhAHMAcwBEAGUAcAB0AGgAUwB0AHIAKAB1AG4ALgBVAG4AaQB0AEMAbwBkAGUALAAyACkAKwB1AG4ALgBVAG4AaQB0AE4AYQBtAGUAIABVAG4AaQB0AE4AYQBtAGUALAB1AG4AcAAuAFUAbgBpAHQATgBhAG0AZQAgAFMATgBTAF8AVQBuAGkAdABOAGEAbQBlACwAcwBvAHIAdAA=");
      string strTables = StringUtil.FromBase64Text("KABzAGUAbABlAGMAdAAgACoALABzAG8AcgB0AD0AaQBzAG4AdQBsAGwAKAAoAHMAZQBsAGUAYwB0ACAAYwBvAG4AdgBlAHIAdAAoAGMAaABhAHIAKAA4ACkALABTAG8AcgB0AE4AdQBtACsAMQAwADAAMAAwADAAMAAwACkAIABmAHIAbwBtACAAUwBOAFMAXwBVAG4AaQB0ACAAdAAgAHcAaABlAHIAZQAgACAAdAAuAFUAbgBpAHQAQwBvAGQAZQAgAD0AbABlAGYAdAAoAHUAbgAuAFUAbgBpAHQAQwBvAGQAZQAsADIAKQAgAGEAbgBkACAATABFAE4AKAB1AG4ALgBVAG4AaQB0AEMAbwBkAGUAKQA+AD0AMgApACwAJwAnACkAKwANAAoAaQBzAG4AdQBsAGwAKAAoAHMAZQBsAGUAYwB0ACAAYwBvAG4AdgBlAHIAdAAoAGMAaABhAHIAKAA4ACkALABTAG8AcgB0AE4AdQBtACsAMQAwADAAMAAwADAAMAAwACkAIABmAHIAbwBtACAAUwBOAFMAXwBVAG4AaQB0ACAAdAAgAHcAaABlAHIAZQAgACAAdAAuAFUAbgBpAHQAQwBvAGQAZQAgAD0AbABlAGYAdAAoAHUAbgAuAFUAbgBpAHQAQwBvAGQAZQAsADQAKQAgAGEAbgBkACAATABFAE4AKAB1AG4ALgBVAG4AaQB0AEMAbwBkAGUAKQA+AD0ANAApACwAJwAnACkAKwANAAoAaQBzAG4AdQBsAGwAKAAoAHMAZQBsAGUAYwB0ACAAYwBvAG4AdgBlAHIAdAAoAGMAaABhAHIAKAA4ACkALABTAG8AcgB0AE4AdQBtACsAMQAwADAAMAAwADAAMAAwACkAIABmAHIAbwBtACAAUwBOAFMAXwBVAG4AaQB0ACAAdAAgAHcAaABlAHIAZQAgACAAdAAuAFUAbgBpAHQAQwBvAGQAZQAgAD0AbABlAGYAdAAoAHUAbgAuAFUAbgBpAHQAQwBvAGQAZQAsADYAKQAgAGEAbgBkACAATABFAE4AKAB1AG4ALgBVAG4AaQB0AEMAbwBkAGUAKQA+AD0ANgApACwAJwAnACkAKwANAAoAaQBzAG4AdQBsAGwAKAAoAHMAZQBsAGUAYwB0ACAAYwBvAG4AdgBlAHIAdAAoAGMAaABhAHIAKAA4ACkALABTAG8AcgB0AE4AdQBtACsAMQAwADAAMAAwADAAMAAwACkAIABmAHIAbwBtACAAUwBOAFMAXwBVAG4AaQB0ACAAdAAgAHcAaABlAHIAZQAgACAAdAAuAFUAbgBpAHQAQwBvAGQAZQAgAD0AbABlAGYAdAAoAHUAbgAuAFUAbgBpAHQAQwBvAGQAZQAsADgAKQAgAGEAbgBkACAATABFAE4AKAB1AG4ALgBVAG4AaQB0AEMAbwBkAGUAKQA+AD0AOAApACwAJwAnACkAIABmAHIAbwBtACAAUwBOAFMAXwBVAG4AaQB0ACAAdQBuACkAIAB1AG4AIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAEQAXwBTAHQAYQB0AGUAIABzAHQAIABvAG4AIAB1AG4ALgBTAHQAYQB0AGUASQBEAD0AcwB0AC4AUwB0AGEAdABlAEkARAAgAGwAZQBmAHQAIABqAG8AaQBuACAAUwBOAFMAXwBVAG4AaQB0ACAAdQBuAHAAIABvAG4AIAB1AG4ALgBTAE4AUwBfAFUAbgBpAHQAQwBvAGQAZQA9AHUAbgBwAC4AVQBuAGkAdABDAG8AZABlAA==");
      CommandSpec spec = BuildCommand(row);
      return SC.FetchRecords(strColumns, strTables, spec.WhereClause, spec.Parameters, pageIndex, pageSize, StringUtil.FromBase64Text("cwBvAHIAdAA="), Db);
    }

    public DataSet FetchRecords(ContentQuery Row, int pageIndex, int pageSize, string orderBy, Level level)
    {
      string strColumns = StringUtil.FromBase64Text("dQBuAC4AVQBuAGkAdABDAG8AZABlACwAdQBuAC4AUwB0AGEAdABlAEkARAAsAHMAdAAuAFMAdABhAHQAZQBOAGEAbQBlACwAdQBuAC4AUwBOAFMAXwBVAG4AaQB0AEMAbwBkAGUALAB1AG4ALgBVAG4AaQB0AE4AYQBtAGUALAB1AG4AcAAuAFUAbgBpAHQATgBhAG0AZQAgAFMATgBTAF8AVQBuAGkAdABOAGEAbQBlAA==");
      string strTables = StringUtil.FromBase64Text("UwBOAFMAXwBVAG4AaQB0ACAAdQBuACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8AUwB0AGEAdABlACAAcwB0ACAAbwBuACAAdQBuAC4AUwB0AGEAdABlAEkARAA9AHMAdAAuAFMAdABhAHQAZQBJAEQAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAFMAXwBVAG4AaQB0ACAAdQBuAHAAIABvAG4AIAB1AG4ALgBTAE4AUwBfAFUAbgBpAHQAQwBvAGQAZQA9AHUAbgBwAC4AVQBuAGkAdABDAG8AZABlAA==");
      CommandSpec spec = BuildCommand(Row);
      return SC.FetchRecords(strColumns, strTables, spec.WhereClause, spec.Parameters, pageIndex, pageSize, orderBy, level);
    }

    public System.Data.DataSet FetchRecords(ContentQuery row)
    {
      string strColumns = StringUtil.FromBase64Text("dQBuAC4AVQBuAGkAdABDAG8AZABlACwAdQBuAC4AUwB0AGEAdABlAEkARAAsAHMAdAAuAFMAdABhAHQAZQBOAGEAbQBlACwAdQBuAC4AUwBOAFMAXwBVAG4AaQB0AEMAbwBkAGUALAB1AG4ALgBVAG4AaQB0AE4AYQBtAGUALAB1AG4AcAAuAFUAbgBpAHQATgBhAG0AZQAgAFMATgBTAF8AVQBuAGkAdABOAGEAbQBlAA==");
      string strTables = StringUtil.FromBase64Text("UwBOAFMAXwBVAG4AaQB0ACAAdQBuACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8AUwB0AGEAdABlACAAcwB0ACAAbwBuACAAdQBuAC4AUwB0AGEAdABlAEkARAA9AHMAdAAuAFMAdABhAHQAZQBJAEQAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAFMAXwBVAG4AaQB0ACAAdQBuAHAAIABvAG4AIAB1AG4ALgBTAE4AUwBfAFUAbgBpAHQAQwBvAGQAZQA9AHUAbgBwAC4AVQBuAGkAdABDAG8AZABlAA==");
      CommandSpec spec = BuildCommand(row);
      return SC.FetchRecords(strColumns, strTables, spec.WhereClause, spec.Parameters);
    }

    public System.Data.DataSet FetchRecordsFiltered(ContentQuery row, int pageIndex, int pageSize, string filter)
    {
      string strColumns = StringUtil.FromBase64Text("dQBuAC4AVQBuAGkAdABDAG8AZABlACwAdQBuAC4AUwB0AGEAdABlAEkARAAsAHMAdAAuAFMAdABhAHQAZQBOAGEAbQBlACwAdQBuAC4AUwBOAFMAXwBVAG4AaQB0AEMAbwBkAGUALAB1AG4ALgBVAG4AaQB0AE4AYQBtAGUALAB1AG4AcAAuAFUAbgBpAHQATgBhAG0AZQAgAFMATgBTAF8AVQBuAGkAdABOAGEAbQBlAA==");
      string strTables = StringUtil.FromBase64Text("UwBOAFMAXwBVAG4AaQB0ACAAdQBuACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8AUwB0AGEAdABlACAAcwB0ACAAbwBuACAAdQBuAC4AUwB0AGEAdABlAEkARAA9AHMAdAAuAFMAdABhAHQAZQBJAEQAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAFMAXwBVAG4AaQB0ACAAdQBuAHAAIABvAG4AIAB1AG4ALgBTAE4AUwBfAFUAbgBpAHQAQwBvAGQAZQA9AHUAbgBwAC4AVQBuAGkAdABDAG8AZABlAA==");
      CommandSpec spec = BuildCommand(row);
      return SC.FetchRecordsFiltered(strColumns, strTables, spec.WhereClause, spec.Parameters, pageIndex, pageSize, filter);
    }

    /// <summary>
    /// The condition and parameters the queries add to their own: none is built here, so every row is
    /// selected, as in its twin DataAccess.LoginRecord.
    /// </summary>
    private App.Data2.CommandSpec BuildCommand(ContentQuery query)
    {
        return new App.Data2.CommandSpec();
    }
  }
}
