/*
 * Gives data access to race-list records. The constructors store an optional string array and a
 * ConfigurationRecord, and each method either forwards to its own RaceListRepository or builds
 * parameters and runs commands through QueryBuilder and SqlHelper. Filtered queries share
 * BuildCommand, which turns a DocumentRecord into a condition fragment and a matching parameter
 * array. Insert, Update and SaveRecord open their own connection and return failures as strings
 * rather than throwing, and Update and SaveRecord commit only when the result is null or empty.
 * LoadRankings always reads ui.UserID, and Insert and Update read it when the record's UserID is
 * empty.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using App.Data;
using Models2;
using DataAccess2;

namespace DataAccess
{
	public class DataGateway
	{
		string[] strsub=null;
		/// <summary>
		/// Stays null after the string-array and parameterless constructors, so a
		/// ConfigurationRecord must be supplied before any method reads ui.UserID.
		/// </summary>
		ConfigurationRecord ui=null;
		/// <summary>
		/// Created once per gateway instance, and every forwarding method below goes through this
		/// same repository.
		/// </summary>
		RaceListRepository SOBLL=new RaceListRepository();
		/// <summary>
		/// No constructor assigns this, so it is always High: ChangeSortOrder passes iCount with
		/// its sign unchanged and QueryDataSetPaged passes High as the kind.
		/// </summary>
		private readonly LevelState myDBSource=LevelState.High;
		public readonly int Offset=0;
		public DataGateway(string[] sub)
		{
			strsub=sub;
		}
		public DataGateway(ConfigurationRecord userinfo)
		{
			ui=userinfo;
		}
		public DataGateway(string[] sub,ConfigurationRecord userinfo)
		{
			strsub=sub;
			ui=userinfo;
		}
		public DataGateway()
		{
		}

		public string GetNewId()
		{
			return SOBLL.NextRaceListId();
		}
		/// <summary>
		/// Hands AdjustSortNumber three fixed encoded identifiers, the key and the count. The count
		/// is negated only when myDBSource is not High, so an iCount of 2 would be sent as -2.
		/// </summary>
		public void ChangeSortOrder(string raceListID,int iCount,string errMsg)
		{
			if(myDBSource==LevelState.High){
				QueryBuilder.AdjustSortNumber(TextCodec.DecodeBase64("UwBOAFAAXwBSAGEAYwBlAEwAaQBzAHQAIAByAGwA"),TextCodec.DecodeBase64("UgBhAGMAZQBMAGkAcwB0AEkARAA="),raceListID,TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="),iCount,errMsg);
			}
			else
				QueryBuilder.AdjustSortNumber(TextCodec.DecodeBase64("UwBOAFAAXwBSAGEAYwBlAEwAaQBzAHQAIAByAGwA"),TextCodec.DecodeBase64("UgBhAGMAZQBMAGkAcwB0AEkARAA="),raceListID,TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="),-iCount,errMsg);
		}
		/// <summary>
		/// Same adjustment, but it passes the condition and parameters that BuildCommand derives
		/// from opr instead of an error-message string.
		/// </summary>
		public void ChangeSortOrder(string raceListID,int iCount,DocumentRecord opr)
		{
			SqlCommandContext cmd=BuildCommand(opr);
			if (myDBSource==LevelState.High)
			{
				QueryBuilder.AdjustSortNumber(TextCodec.DecodeBase64("UwBOAFAAXwBSAGEAYwBlAEwAaQBzAHQAIAByAGwA"),TextCodec.DecodeBase64("UgBhAGMAZQBMAGkAcwB0AEkARAA="),raceListID,TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="),iCount,cmd.Condition,cmd.Parameters);
			}
			else
				QueryBuilder.AdjustSortNumber(TextCodec.DecodeBase64("UwBOAFAAXwBSAGEAYwBlAEwAaQBzAHQAIAByAGwA"),TextCodec.DecodeBase64("UgBhAGMAZQBMAGkAcwB0AEkARAA="),raceListID,TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="),-iCount,cmd.Condition,cmd.Parameters);
		}

		public string Insert(DocumentRecord opr)
		{
			// Validation runs before any connection is opened, so a non-empty message returns
			// without touching the database.
			string errMsg=SOBLL.ValidateRecord(opr);
			if (!string.IsNullOrEmpty(errMsg)) return errMsg;
			// Writes the fallback UserID into the caller's own record, so the caller sees the
			// change.
			if (string.IsNullOrEmpty(opr.UserID)) opr.UserID=ui.UserID;
			SqlConnection conn=SqlHelper.CreateConnection();
			// Open is outside the try, so a failure here reaches the caller as an exception and is
			// not returned as a message.
			conn.Open();
			try
			{
				return SOBLL.SaveAnswers(conn, opr);
			}
			catch (Exception ex)
			{
				// Exceptions from the save come back as the returned string, so callers must check
				// the return value rather than catch.
				return ex.Message;
			}
			finally
			{
				conn.Close();
			}
		}

		public string Update(DocumentRecord opr)
		{
			string errMsg=SOBLL.ValidateUpdate(opr);
			if (!string.IsNullOrEmpty(errMsg)) return errMsg;
			if (string.IsNullOrEmpty(opr.UserID)) opr.UserID=ui.UserID;
			SqlConnection conn=SqlHelper.CreateConnection();
			conn.Open();
			// One transaction covers both the answer save and the optional delete, so the two
			// either commit together or roll back together.
			SqlTransaction myTrans=conn.BeginTransaction();
			try
			{
				string rd=SOBLL.SaveUserAnswers(myTrans,opr);
				bool skipDelete;
				// The delete is skipped when RaceListID equals UnitCode, or when the save already
				// returned a message. For example, with RaceListID "A", UnitCode "B" and an empty
				// save result, DeleteRaceList runs and its result then decides the commit.
				if (opr.RaceListID!=opr.UnitCode)
					skipDelete=!string.IsNullOrEmpty(rd);
				else
					skipDelete=true;
				if (!skipDelete)
					rd=SOBLL.DeleteRaceList(myTrans,opr.RaceListID,opr.UnitCode);
				// Only a null or empty result commits; any message rolls back both steps.
				if (string.IsNullOrEmpty(rd))
					myTrans.Commit();
				else
					myTrans.Rollback();
				return rd;
			}
			catch (Exception ex)
			{
				// Any thrown error undoes the whole transaction before its message is returned.
				myTrans.Rollback();
				return ex.Message;
			}
			finally
			{
				conn.Close();
			}
		}

		public string Delete(string raceListID)
		{
			return SOBLL.SaveRaceBatch(raceListID);
		}

		public DocumentRecord Load(string raceListID)
		{
			return SOBLL.LoadRecord(raceListID);
		}

		public string Count(DocumentRecord opr)
		{
			// Counts with the same filter the query methods use, and the repository's count is
			// returned as a string.
			SqlCommandContext cmd=BuildCommand(opr);
			return SOBLL.CountRaceLists(cmd.Condition,cmd.Parameters);
		}

		//读取数据集
		public DataSet QueryDataSetPaged(DocumentRecord opr,int pageStart,int pageCount)
		{
			// Passes the same fixed encoded identifier that QueryDataSetByKind takes as
			// orderField, along with myDBSource as the kind.
			SqlCommandContext cmd=BuildCommand(opr);
			return SOBLL.QueryDataSet(TextCodec.DecodeBase64(""),TextCodec.DecodeBase64("UwBOAFAAXwBSAGEAYwBlAEwAaQBzAHQAIAByAGwAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAFMAXwBVAHMAZQByACAAdQBzACAAbwBuACAAcgBsAC4AVQBzAGUAcgBJAEQAPQB1AHMALgBVAHMAZQByAEkARAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAEQAaQBmAGYAaQBjAHUAbAB0AHkAIABkAHQAIABvAG4AIAByAGwALgBEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAA9AGQAdAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEAA=="),cmd.Condition,cmd.Parameters,pageStart,pageCount,TextCodec.DecodeBase64("UgBhAGMAZQBMAGkAcwB0AEkARAA="),myDBSource);
		}

		//读取数据集
		public DataSet QueryDataSetByKind(DocumentRecord opr,int pageStart,int pageCount,string orderField,LevelState kind)
		{
			// Lets the caller pick both the ordering field and the LevelState, which the paged
			// overload fixes.
			SqlCommandContext cmd=BuildCommand(opr);
			return SOBLL.QueryDataSet(TextCodec.DecodeBase64(""),TextCodec.DecodeBase64("UwBOAFAAXwBSAGEAYwBlAEwAaQBzAHQAIAByAGwAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAFMAXwBVAHMAZQByACAAdQBzACAAbwBuACAAcgBsAC4AVQBzAGUAcgBJAEQAPQB1AHMALgBVAHMAZQByAEkARAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAEQAaQBmAGYAaQBjAHUAbAB0AHkAIABkAHQAIABvAG4AIAByAGwALgBEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAA9AGQAdAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEAA=="),cmd.Condition,cmd.Parameters,pageStart,pageCount,orderField,kind);
		}

		//读取数据集
		public DataSet QueryDataSet(DocumentRecord opr)
		{
			SqlCommandContext cmd=BuildCommand(opr);
			return SOBLL.QueryDataSet(TextCodec.DecodeBase64(""),TextCodec.DecodeBase64("UwBOAFAAXwBSAGEAYwBlAEwAaQBzAHQAIAByAGwAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAFMAXwBVAHMAZQByACAAdQBzACAAbwBuACAAcgBsAC4AVQBzAGUAcgBJAEQAPQB1AHMALgBVAHMAZQByAEkARAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAEQAaQBmAGYAaQBjAHUAbAB0AHkAIABkAHQAIABvAG4AIAByAGwALgBEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAA9AGQAdAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEAA=="),cmd.Condition,cmd.Parameters);
		}

		//读取数据集
		public DataSet QueryByIdentifier(string raceListID)
		{
			// Bypasses BuildCommand, so the UserID filter never applies here; the single parameter
			// carries only raceListID.
			SqlParameter[] parms=new SqlParameter[1];
			parms[0]=new SqlParameter(TextCodec.DecodeBase64("QABSAGEAYwBlAEwAaQBzAHQASQBEAA=="),raceListID);
			return SOBLL.QueryDataSet(TextCodec.DecodeBase64(""),TextCodec.DecodeBase64("UwBOAFAAXwBSAGEAYwBlAEwAaQBzAHQAIAByAGwAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAFMAXwBVAHMAZQByACAAdQBzACAAbwBuACAAcgBsAC4AVQBzAGUAcgBJAEQAPQB1AHMALgBVAHMAZQByAEkARAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAEQAaQBmAGYAaQBjAHUAbAB0AHkAIABkAHQAIABvAG4AIAByAGwALgBEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAA9AGQAdAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEAA=="),TextCodec.DecodeBase64("cgBsAC4AUgBhAGMAZQBMAGkAcwB0AEkARAAgAD0AQABSAGEAYwBlAEwAaQBzAHQASQBEAA=="),parms);
		}

		//读取数据集
		public DataSet QueryDataSetByName(DocumentRecord opr,int pageStart,int pageCount,string orderField)
		{
			SqlCommandContext cmd=BuildCommand(opr);
			// Calls the repository's QueryDataSetPaged, which takes no LevelState argument, unlike
			// the two paged overloads above.
			return SOBLL.QueryDataSetPaged(TextCodec.DecodeBase64(""),TextCodec.DecodeBase64("UwBOAFAAXwBSAGEAYwBlAEwAaQBzAHQAIAByAGwAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAFMAXwBVAHMAZQByACAAdQBzACAAbwBuACAAcgBsAC4AVQBzAGUAcgBJAEQAPQB1AHMALgBVAHMAZQByAEkARAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAEQAaQBmAGYAaQBjAHUAbAB0AHkAIABkAHQAIABvAG4AIAByAGwALgBEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAA9AGQAdAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEAA=="),cmd.Condition,cmd.Parameters,pageStart,pageCount,orderField);
		}

		private SqlCommandContext BuildCommand(DocumentRecord opr)
		{
			// Only opr.UserID contributes a filter at present, so the list never holds more than
			// one parameter.
			ArrayList parmList=new ArrayList(1);
			StringBuilder condition=new StringBuilder();
			if (!string.IsNullOrEmpty(opr.UserID))
			{
				SqlParameter parm=new SqlParameter(TextCodec.DecodeBase64("QABVAHMAZQByAEMAbwBkAGUA"),SqlDbType.VarChar,32);
				parm.Value=opr.UserID;
				parmList.Add(parm);
				condition.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAHUAcwAuAFUAcwBlAHIAQwBvAGQAZQAgAD0AIABAAFUAcwBlAHIAQwBvAGQAZQA="));
			}
			// When anything was appended, the first four characters of the fragment are removed.
			// With no UserID the condition stays empty and Parameters is an empty array.
			if (condition.Length>1) condition.Remove(0,4);
			SqlCommandContext cmd=new SqlCommandContext();
			cmd.Condition=condition.ToString();
			cmd.Parameters=(SqlParameter[])parmList.ToArray(typeof(SqlParameter));
			parmList.Clear();
			parmList.TrimToSize();
			return cmd;
		}

		//读取数据集
		public DataSet LoadRankings(DocumentRecord opr)
		{
			// The lookup binds ui.UserID, while the stored procedure call below binds opr.UserID,
			// so the two steps can refer to different users.
			string sqlstr=TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIAB0AG8AcAAgADEAIAByAHMALgBSAGEAYwBlAFMAZQB0AEkARAAsAHIAcwAuAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEACwAZAB0AC4ARABpAGYAZgBpAGMAdQBsAHQAeQBOAGEAbQBlACwAcgBzAC4AUQB1AGUAcwB0AGkAbwBuAEMAbwB1AG4AdAAsAHIAcwAuAFAAYQBzAHMAQwBvAHUAbgB0ACwAcgBzAC4AUgBhAGMAZQBUAGkAbQBlAEMAbwB1AG4AdAAsAHIAcwAuAFIAYQBjAGUARwBlAHQAUwBjAG8AcgBlACwAcgBzAC4AQwBhAG4AUgBhAGMAZQBDAG8AdQBuAHQALAByAHMALgBDAG8AcwB0AE4AZQB0AE0AbwBuAGUAeQAsACcAJwAgAEMAYQBuAFIAYQBjAGUAIAANAAoAZgByAG8AbQAgAFMATgBQAF8AUgBhAGMAZQBTAGUAdAAgAHIAcwAgAHIAaQBnAGgAdAAgAGoAbwBpAG4AIABTAE4ARABfAEQAaQBmAGYAaQBjAHUAbAB0AHkAIABkAHQAIABvAG4AIAByAHMALgBEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAA9AGQAdAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEACAAYQBuAGQAIAAoAHIAcwAuAFMAdQBiAGoAZQBjAHQASQBEAD0AQABTAHUAYgBqAGUAYwB0AEkARAAgAG8AcgAgAHIAcwAuAFMAdQBiAGoAZQBjAHQASQBEAD0AMAApACAAdwBoAGUAcgBlACAAKAANAAoAcgBzAC4ARABpAGYAZgBpAGMAdQBsAHQAeQBJAEQAPQAoAHMAZQBsAGUAYwB0ACAATQBBAFgAKABEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAApACAAZgByAG8AbQAgAFMATgBEAF8ARABpAGYAZgBpAGMAdQBsAHQAeQApACAAbwByAA0ACgByAHMALgBEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAA+ACgAcwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAE0AQQBYACgARABpAGYAZgBpAGMAdQBsAHQAeQBJAEQAKQAsADAAKQAgAGYAcgBvAG0AIABTAE4AUABfAFIAYQBjAGUAUwBjAG8AcgBlAEwAaQBzAHQAIAB3AGgAZQByAGUAIABVAHMAZQByAEkARAA9AEAAVQBzAGUAcgBJAEQAIABhAG4AZAAgAFMAdQBiAGoAZQBjAHQASQBEAD0AQABTAHUAYgBqAGUAYwB0AEkARAApAA0ACgApACAAbwByAGQAZQByACAAYgB5ACAAcgBzAC4AcwB1AGIAagBlAGMAdABpAGQAIABkAGUAcwBjACwAcgBzAC4ARABpAGYAZgBpAGMAdQBsAHQAeQBJAEQAIABhAHMAYwA=");
			SqlParameter[] parmsq=new SqlParameter[2];
			parmsq[0]=new SqlParameter(TextCodec.DecodeBase64("QABVAHMAZQByAEkARAA="),ui.UserID);
			parmsq[1]=new SqlParameter(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AEkARAA="),opr.SubjectID);
			DataSet ds=SOBLL.QueryDataSet(sqlstr,parmsq);
			// With no matching row the method resets opr.UnitCode and returns null, so callers
			// must handle a null DataSet.
			if (ds.Tables[0].Rows.Count==0)
			{
				opr.UnitCode=TextCodec.DecodeBase64("");
				return null;
			}
			SqlParameter[] parms=new SqlParameter[5];
			parms[0]=new SqlParameter("UserPass","");
			parms[1]=new SqlParameter(TextCodec.DecodeBase64("QABVAHMAZQByAEkARAA="),opr.UserID);
			parms[2]=new SqlParameter(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AEkARAA="),opr.SubjectID);
			// Only the first row feeds the procedure call; any further rows are returned
			// untouched.
			parms[3]=new SqlParameter(TextCodec.DecodeBase64(""),ds.Tables[0].Rows[0][TextCodec.DecodeBase64("RABpAGYAZgBpAGMAdQBsAHQAeQBJAEQA")].ToString());
			// This output parameter receives the procedure's result, up to 64 characters.
			parms[4]=new SqlParameter(TextCodec.DecodeBase64("QABSAGUAdAB1AHIAbgBWAGEAbAB1AGUA"),SqlDbType.VarChar,64);
			parms[4].Direction=ParameterDirection.Output;
			string connStr=SqlHelper.GetConnectionString();
			// Runs on its own connection string, outside any transaction, after the lookup query
			// has finished.
			SqlHelper.ExecuteNonQuery(connStr,CommandType.StoredProcedure,TextCodec.DecodeBase64("UgBhAGMAZQA="),parms);
			DataRow dr=ds.Tables[0].Rows[0];
			// Copies the procedure's output into the first row, so the caller gets that result
			// inside the returned DataSet.
			dr[TextCodec.DecodeBase64("")]=parms[4].Value;
			return ds;
		}

		//返回值 string 返回运行状态
		public string SaveRecord(DocumentRecord opr)
		{
			// A fixed Chinese prefix that is put in front of any exception message returned from
			// the catch block.
			string failMsg="校验失败,不能删除背景试卷";
			string strResult;
			SqlConnection conn=null;
			// Both start as null so the catch and finally blocks can tell how far setup got before
			// a failure.
			SqlTransaction myTrans=null;
			try
			{
				conn=SqlHelper.CreateConnection();
				conn.Open();
				myTrans=conn.BeginTransaction();
				// Seven parameters; the last is an output VarChar(64) that carries the procedure's
				// status message.
				SqlParameter[] parmsd=new SqlParameter[7];
				parmsd[0]=new SqlParameter("UserPass",TextCodec.DecodeBase64("UwB1AGIAbQBpAHQAUgBhAGMAZQA="));
				parmsd[1]=new SqlParameter(TextCodec.DecodeBase64("QABVAHMAZQByAEkARAA="),opr.UserID);
				parmsd[2]=new SqlParameter(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AEkARAA="),opr.SubjectID);
				parmsd[3]=new SqlParameter("tableName",opr.TableName);
				parmsd[4]=new SqlParameter(TextCodec.DecodeBase64("QABSAGEAYwBlAEwAaQBzAHQASQBEAA=="),opr.RaceListID);
				parmsd[5]=new SqlParameter(TextCodec.DecodeBase64("QABVAHMAZQByAEEAbgBzAHcAZQByAHMA"),opr.UserAnswers);
				parmsd[6]=new SqlParameter(TextCodec.DecodeBase64("QABSAGUAdAB1AHIAbgBWAGEAbAB1AGUA"),SqlDbType.VarChar,64);
				parmsd[6].Direction=ParameterDirection.Output;
				SqlHelper.ExecuteNonQuery(myTrans, CommandType.StoredProcedure, TextCodec.DecodeBase64("UgBhAGMAZQA="), parmsd);
				// A DBNull output turns into an empty string here, and that counts as success and
				// commits.
				strResult=parmsd[6].Value.ToString();
				if (string.IsNullOrEmpty(strResult))
				{
					myTrans.Commit();
				}
				else
				{
					myTrans.Rollback();
				}
				return strResult;
			}
			catch(Exception ex)
			{
				// The rollback is attempted only if BeginTransaction was reached.
				if (myTrans!=null)
					myTrans.Rollback();				
				return failMsg+ex.Message;
			}
			finally{
				// The connection is closed on every path, including after a successful return from
				// the try block.
				if(conn!=null)	conn.Close();
			}
		}

		public DataSet LoadUserSummary(DocumentRecord opr)
		{
			// A UnitCode of "0" is replaced with an empty string in the caller's record before it
			// is bound.
			if (opr.UnitCode=="0") opr.UnitCode="";
			string sqlstr=TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIAAqACAAZgByAG8AbQAgACgADQAKAHMAZQBsAGUAYwB0ACAAdQBzAC4AVQBzAGUAcgBDAG8AZABlACwAdQBzAC4AVQBzAGUAcgBOAGEAbQBlACwAcAAuAFAAbwBzAGkAdABpAG8AbgBOAGEAbQBlACwAdQBuAC4AVQBuAGkAdABOAGEAbQBlACwAUwBVAE0AKAByAHMAbAAuAFMAYwBvAHIAZQApAFMAYwBvAHIAZQAsAEQARQBOAFMARQBfAFIAQQBOAEsAKAApACAATwBWAEUAUgAoACAATwBSAEQARQBSACAAQgBZACAAcwB1AG0AKABzAGMAbwByAGUAKQAgAGQAZQBzAGMAKQBzAG8AcgB0AE4AdQBtAA0ACgBmAHIAbwBtACAAUwBOAFAAXwBSAGEAYwBlAFMAYwBvAHIAZQBMAGkAcwB0ACAAcgBzAGwAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAFMAXwBVAHMAZQByACAAdQBzACAAbwBuACAAcgBzAGwALgBVAHMAZQByAEkARAA9AHUAcwAuAFUAcwBlAHIASQBEACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8AUABvAHMAaQB0AGkAbwBuACAAcAAgAG8AbgAgAHUAcwAuAFAAbwBzAGkAdABpAG8AbgBJAEQAPQBwAC4AUABvAHMAaQB0AGkAbwBuAEkARAAgAA0ACgBpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAFMAXwBVAG4AaQB0ACAAdQBuACAAbwBuACAAdQBzAC4AVQBuAGkAdABDAG8AZABlAD0AdQBuAC4AVQBuAGkAdABDAG8AZABlACAAIAB3AGgAZQByAGUAIAByAHMAbAAuAFMAdQBiAGoAZQBjAHQASQBEAD0AQABTAHUAYgBqAGUAYwB0AEkARAAgAGEAbgBkACAAdQBzAC4AdQBuAGkAdABDAG8AZABlACAAbABpAGsAZQAgAEAAVQBuAGkAdABDAG8AZABlACsAJwAlACcAZwByAG8AdQBwACAAYgB5ACAAdQBzAC4AVQBzAGUAcgBDAG8AZABlACwAdQBzAC4AVQBzAGUAcgBOAGEAbQBlACwAcAAuAFAAbwBzAGkAdABpAG8AbgBOAGEAbQBlACwAdQBuAC4AVQBuAGkAdABOAGEAbQBlAA0ACgApAHQAIAB3AGgAZQByAGUAIABVAHMAZQByAEMAbwBkAGUAPQBAAFUAcwBlAHIAQwBvAGQAZQAgAG8AcgAgAHMAbwByAHQAbgB1AG0APAA9ADEAMAA=");
			string connStr=SqlHelper.GetConnectionString();
			SqlParameter[] parms=new SqlParameter[3];
			// Reuses the encoded parameter name that BuildCommand uses for UserID, with the value
			// taken from opr.UserID.
			parms[0]=new SqlParameter(TextCodec.DecodeBase64("QABVAHMAZQByAEMAbwBkAGUA"),opr.UserID);
			parms[1]=new SqlParameter(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AEkARAA="),opr.SubjectID);
			parms[2]=new SqlParameter(TextCodec.DecodeBase64("QABVAG4AaQB0AEMAbwBkAGUA"),opr.UnitCode);
			// Runs as a plain text command on a new connection, without a transaction.
			return SqlHelper.ExecuteDataSet(connStr,CommandType.Text,sqlstr,parms);
		}
	}
}
