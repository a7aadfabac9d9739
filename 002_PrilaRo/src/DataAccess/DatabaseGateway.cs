using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Text;
using App.Data;
using Models2;
using DataAccess2;
namespace DataAccess {
	public class DatabaseGateway {
	private string[] format;

	private ConfigurationRecord info;

	private OperatorLevelData dbAccess = new OperatorLevelData();

	private readonly LevelState levelState = LevelState.High;

	public readonly int Mode = 0;

	public DatabaseGateway(string[] Format){
		format = Format;
	}//end of constructor method.
	
	public DatabaseGateway(ConfigurationRecord configurationRecord){
		dbAccess = new OperatorLevelData();
		levelState = LevelState.Standard;
		Mode = 0;
		info = configurationRecord;
	}
	
	public DatabaseGateway(string[] Format, ConfigurationRecord configurationRecord){
		dbAccess = new OperatorLevelData();
		levelState = LevelState.Standard;
		Mode = 0;
		format = Format;
		info = configurationRecord;
	}

	public DatabaseGateway(){
		
	}//end of constructor method.

	public string GetNewId() {
		return dbAccess.GetMaxSequenceValue();
	}

	public void ChangeSortOrder(string operatorLevelID, int step, string condition) {
		if (levelState == LevelState.High)
			QueryBuilder.MoveSortOrder(TextCodec.DecodeBase64("UwBOAEQAXwBPAHAAZQByAGEAdABvAHIATABlAHYAZQBsACAAbwBsAA=="), TextCodec.DecodeBase64("TwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbABJAEQA"), operatorLevelID, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), step, condition);
		else
			QueryBuilder.MoveSortOrder(TextCodec.DecodeBase64("UwBOAEQAXwBPAHAAZQByAGEAdABvAHIATABlAHYAZQBsACAAbwBsAA=="), TextCodec.DecodeBase64("TwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbABJAEQA"), operatorLevelID, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), -step, condition);
	}

	public void ChangeSortOrder(string operatorLevelID, int step, TextQuintet operatorLevel) {
		SqlCommandContext context = BuildContext(operatorLevel);
		if (levelState == LevelState.High)
			QueryBuilder.MoveSortOrder(TextCodec.DecodeBase64("UwBOAEQAXwBPAHAAZQByAGEAdABvAHIATABlAHYAZQBsACAAbwBsAA=="), TextCodec.DecodeBase64("TwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbABJAEQA"), operatorLevelID, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), step, context.Condition, context.Parameters);
		else
			QueryBuilder.MoveSortOrder(TextCodec.DecodeBase64("UwBOAEQAXwBPAHAAZQByAGEAdABvAHIATABlAHYAZQBsACAAbwBsAA=="), TextCodec.DecodeBase64("TwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbABJAEQA"), operatorLevelID, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), -step, context.Condition, context.Parameters);
	}

	public string Insert(TextQuintet operatorLevel) {
		string checkStr = dbAccess.ValidateOperatorLevel(operatorLevel);
		if (!string.IsNullOrEmpty(checkStr))
			return checkStr;

		if (string.IsNullOrEmpty(operatorLevel.OperatorLevelID))
			operatorLevel.OperatorLevelID = dbAccess.GetNextSequenceValue();

		SqlConnection conn = SqlHelper.CreateConnection();
		conn.Open();
		try{
			return dbAccess.SaveOperatorLevel(conn, operatorLevel);
		}catch (Exception ex){
			return ex.Message;
		}finally{
			conn.Close();
		}
	}

	public string Update(TextQuintet operatorLevel) {
		string checkStr = dbAccess.ValidateOperatorLevelUpdate(operatorLevel);
		if (!string.IsNullOrEmpty(checkStr))
			return checkStr;

		SqlConnection conn = SqlHelper.CreateConnection();
		conn.Open();
		SqlTransaction myTrans = conn.BeginTransaction();
		try{
			checkStr = dbAccess.UpdateOperatorLevel(myTrans, operatorLevel);
			if (operatorLevel.OperatorLevelCode != operatorLevel.OriginalOperatorLevelCode && string.IsNullOrEmpty(checkStr))
				checkStr = dbAccess.ReassignUserLevel(myTrans, operatorLevel.OperatorLevelCode, operatorLevel.OriginalOperatorLevelCode);

			if (!string.IsNullOrEmpty(checkStr))
				myTrans.Rollback();
			else
				myTrans.Commit();
			return checkStr;
		}catch (Exception ex){
			myTrans.Rollback();
			return ex.Message;
		}finally{
			conn.Close();
		}
	}

	public string Delete(string operatorLevelID) {
		return dbAccess.DeleteOperatorLevel(operatorLevelID);
	}

	public string DeleteOrSetState(string operatorLevelIDs, string state) {
		if (string.IsNullOrEmpty(state))
			return TextCodec.DecodeBase64("");

		char[] cSplit = {','};
		String[] strSplit = operatorLevelIDs.Split(cSplit);
		int strSplitLen = strSplit.Length;

		using (SqlConnection conn = SqlHelper.CreateConnection()) {
			StringBuilder messages = new StringBuilder();
			conn.Open();
			SqlTransaction myTrans = conn.BeginTransaction();
			try{
				for (int i = 0; i < strSplitLen; ++i) {
					string checkStr;
					if (state == TextCodec.DecodeBase64("OQA5AA==")) {
						checkStr = dbAccess.DeleteOperatorLevel(myTrans, strSplit[i]);
						if (!string.IsNullOrEmpty(checkStr)) {
							myTrans.Rollback();
							return checkStr;
						}
					} else {
						checkStr = dbAccess.SetOperatorLevelState(myTrans, strSplit[i], state);
					}
					if (!string.IsNullOrEmpty(checkStr))
						messages.AppendLine(string.Concat(TextCodec.DecodeBase64("cGVuYw=="), strSplit[i], TextCodec.DecodeBase64(""), checkStr));
				}
				myTrans.Commit();
			}catch (Exception ex){
				myTrans.Rollback();
				return ex.Message;
			}

			if (messages.Length != 0)
				messages.Insert(0, TextCodec.DecodeBase64(""));
			return messages.ToString();
		}
	}

	public TextQuintet Load(string operatorLevelID) {
		return dbAccess.GetOperatorLevel(operatorLevelID);
	}

	public string Count(TextQuintet operatorLevel) {
		SqlCommandContext context = BuildContext(operatorLevel);
		return dbAccess.CountOperatorLevels(context.Condition, context.Parameters);
	}

	public DataSet FetchPage(TextQuintet operatorLevel, int startNum, int rowNum){
		SqlCommandContext context = BuildContext(operatorLevel);
		return dbAccess.GetPagedOperatorLevels(TextCodec.DecodeBase64("bwBsAC4ATwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbABJAEQALABvAGwALgBPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAEMAbwBkAGUALABvAGwALgBPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAE4AYQBtAGUA"), TextCodec.DecodeBase64("UwBOAEQAXwBPAHAAZQByAGEAdABvAHIATABlAHYAZQBsACAAbwBsAA=="), context.Condition, context.Parameters, startNum, rowNum, TextCodec.DecodeBase64("bwBsAC4AcwBvAHIAdABOAHUAbQA="), levelState);
	}

	public DataSet FetchPageSorted(TextQuintet operatorLevel, int startNum, int rowNum, string orderBy, LevelState state){
		SqlCommandContext context = BuildContext(operatorLevel);
		return dbAccess.GetPagedOperatorLevels(TextCodec.DecodeBase64("bwBsAC4ATwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbABJAEQALABvAGwALgBPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAEMAbwBkAGUALABvAGwALgBPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAE4AYQBtAGUA"), TextCodec.DecodeBase64("UwBOAEQAXwBPAHAAZQByAGEAdABvAHIATABlAHYAZQBsACAAbwBsAA=="), context.Condition, context.Parameters, startNum, rowNum, orderBy, state);
	}

	public DataSet Fetch(TextQuintet operatorLevel){
		SqlCommandContext context = BuildContext(operatorLevel);
		return dbAccess.SearchOperatorLevels(TextCodec.DecodeBase64("bwBsAC4ATwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbABJAEQALABvAGwALgBPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAEMAbwBkAGUALABvAGwALgBPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAE4AYQBtAGUA"), TextCodec.DecodeBase64("UwBOAEQAXwBPAHAAZQByAGEAdABvAHIATABlAHYAZQBsACAAbwBsAA=="), context.Condition, context.Parameters);
	}

	public DataSet FetchByLevelId(string operatorLevelID){
		SqlParameter[] prams = new SqlParameter[1]
		{
			new SqlParameter(TextCodec.DecodeBase64("QABPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAEkARAA="), operatorLevelID)
		};
		return dbAccess.SearchOperatorLevels(TextCodec.DecodeBase64("bwBsAC4ATwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbABJAEQALABvAGwALgBPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAEMAbwBkAGUALABvAGwALgBPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAE4AYQBtAGUA"), TextCodec.DecodeBase64("UwBOAEQAXwBPAHAAZQByAGEAdABvAHIATABlAHYAZQBsACAAbwBsAA=="), TextCodec.DecodeBase64("bwBsAC4ATwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbABJAEQAIAA9AEAATwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbABJAEQA"), prams);
	}

	public DataSet FetchPageFiltered(TextQuintet operatorLevel, int startNum, int rowNum, string orderBy){
		SqlCommandContext context = BuildContext(operatorLevel);
		return dbAccess.GetPagedOperatorLevels(TextCodec.DecodeBase64("bwBsAC4ATwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbABJAEQALABvAGwALgBPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAEMAbwBkAGUALABvAGwALgBPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAE4AYQBtAGUA"), TextCodec.DecodeBase64("UwBOAEQAXwBPAHAAZQByAGEAdABvAHIATABlAHYAZQBsACAAbwBsAA=="), context.Condition, context.Parameters, startNum, rowNum, orderBy);
	}

	private SqlCommandContext BuildContext(TextQuintet operatorLevel){
		SqlCommandContext context = new SqlCommandContext();
		return context;
	}

	}//end of class.
}
