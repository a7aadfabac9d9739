/*
 * Sits between callers and a vote repository: it validates and saves or updates vote records,
 * builds filter clauses with their parameters for searches, forwards paged queries and sort-order
 * changes, and tallies submitted ballots. Saving and updating each open their own connection from
 * SqlHelper. The update runs in one transaction, which also calls Discard when the vote's id
 * changed. The configuration and language array given to the constructors are shared state: the
 * configured user id fills AddUserId, the user filter and the voted-user list, and the first paged
 * query reads entry 44 of the language array. The members at the end map page-facing names and
 * fields onto these operations before calling them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using DataAccess;
using Models2;
using App.Data;
using DataAccess2;

namespace DataAccess
{
	public  class VoteManager
	{
        #region 字段
        /// <summary>
        /// Set only by the first and third constructors; the nine-argument-piece paged QueryDataSet
        /// indexes it at 44, so it needs at least 45 entries before that call.
        /// </summary>
        private string[] language;
        /// <summary>
        /// Set only by the second and third constructors. TryExecute, ExecuteInTransaction, the
        /// language-based QueryDataSet, BuildQueryContext and NormalizeQuery read its UserId, so
        /// they need an instance built with it.
        /// </summary>
        private Models2.ConfigurationRecord configuration;
        /// <summary>
        /// Created by the field initializer, so every constructor, including the empty one, gets
        /// its own repository.
        /// </summary>
        private DataAccess2.VoteRepository
                    repository = new DataAccess2.VoteRepository();

        /// <summary>
        /// Readonly, initialized to High and never reassigned here, so the sign checks in
        /// ExecuteCommand pass xstype unchanged: for xstype 3, ChangeSortOrder receives 3, not -3.
        /// </summary>
        private readonly App.Data.LevelState
                        levelState = App.Data.LevelState.High;
        public readonly int defaultTimeout = 0; 
        #endregion

		#region 构造函数
        public VoteManager(string[] language)
		{
            this.language = language;
		}
		#endregion
        
        #region 构造函数
        public VoteManager(Models2.ConfigurationRecord configuration)        
        {
            this.configuration=configuration;
        }
        #endregion
        
        #region 构造函数
        public VoteManager(string[] language, Models2.ConfigurationRecord configuration)        
        {
            this.language = language;
            this.configuration=configuration;
        }
        #endregion
        
        #region 构造函数
        /// <summary>
        /// Leaves language and configuration null, which suits only members that read neither, such
        /// as GetStatus, LoadRequest or ResolveName.
        /// </summary>
        public VoteManager()
        {
            //空   
        }
        #endregion

        public string GetStatus()
        {                            
            return repository.GetNextVoteIdText();
        }

        /// <summary>
        /// Forwards the vote id and step to QueryBuilder.ChangeSortOrder along with three decoded
        /// constants and xgmdworgsort as raw filter text; levelState decides whether the step is
        /// passed as given or negated.
        /// </summary>
        public void ExecuteCommand(string xvoteid,
                        int xstype, string xgmdworgsort)
        {            
            if(this.levelState==App.Data.LevelState.High)            
                App.Data.QueryBuilder
                .ChangeSortOrder(
                    TextCodec.DecodeBase64("UwBOAEkAXwBWAG8AdABlACAAdgB0AA=="), 
                    TextCodec.DecodeBase64("VgBvAHQAZQBJAEQA"), 
                    xvoteid, 
                    TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), 
                    xstype, 
                    xgmdworgsort);
            else
                App.Data.QueryBuilder
                .ChangeSortOrder(
                    TextCodec.DecodeBase64("UwBOAEkAXwBWAG8AdABlACAAdgB0AA=="), 
                    TextCodec.DecodeBase64("VgBvAHQAZQBJAEQA"), 
                    xvoteid, 
                    TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), 
                    -xstype, 
                    xgmdworgsort);           
        }
        
        /// <summary>
        /// Same move as the string overload, but the filter comes from BuildQueryContext, so its
        /// text travels with the matching SqlParameters instead of as caller-built text.
        /// </summary>
        public void ExecuteCommand(string xvoteid,
                        int xstype, Models2.TextBundle xscjlinfo)
        {    
            App.Data.SqlCommandContext xgmdwquery = this.BuildQueryContext(xscjlinfo);
            App.Data.QueryBuilder
            .ChangeSortOrder(
                TextCodec.DecodeBase64("UwBOAEkAXwBWAG8AdABlACAAdgB0AA=="), 
                TextCodec.DecodeBase64("VgBvAHQAZQBJAEQA"), 
                xvoteid, 
                TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), 
                levelState==App.Data.LevelState.High?
                    xstype:-xstype, 
                xgmdwquery.WhereClause,
                xgmdwquery.Parameters);
        }
        
        public string TryExecute(Models2.TextBundle xscjlinfo)
        {
            string xresult;
                       
            // A non-empty result from ValidateInsert is returned as the answer before any
            // connection is opened.
            xresult=repository.ValidateInsert(xscjlinfo);
            
            if(!string.IsNullOrEmpty(xresult))
                return xresult;
            // Fills in the caller's own bundle, so the caller sees the configured user id
            // afterwards as well.
            if(string.IsNullOrEmpty(xscjlinfo.AddUserId))
                xscjlinfo.AddUserId = this.configuration
                        .UserId;
            
            System.Data.SqlClient.SqlConnection windowsConnection
                    =App.Data.SqlHelper
                    .CreateConnection();
                    
            // Opened before the try, so a failure in Open reaches the caller as an exception
            // rather than a returned message, and the finally does not run for it.
            windowsConnection.Open();
            
			try
			{
				xresult=repository.Save
					(windowsConnection, xscjlinfo);

                return  xresult;
                
			}
            catch(System.Exception xexception)
            {                
                // Any exception from Save is turned into its message, so callers get errors and
                // Save's own text through the same string return.
                return xexception.Message;
            }
			finally
			{
				windowsConnection.Close();
			}
        }
        
        public string ExecuteInTransaction(Models2.TextBundle xscjlinfo)
        {
            string xresult;

            // Validation runs first; any text it returns is handed back without opening a
            // connection or transaction.
            string xcheck = repository.ValidateUpdate(xscjlinfo);
            if (string.IsNullOrEmpty(xcheck) == false)
                return xcheck;

            if (string.IsNullOrEmpty(xscjlinfo.AddUserId))
                xscjlinfo.AddUserId = this.configuration.UserId;

            System.Data.SqlClient.SqlConnection windowsConnection
                    = App.Data.SqlHelper.CreateConnection();

            windowsConnection.Open();

            System.Data.SqlClient.SqlTransaction trans
                    = windowsConnection.BeginTransaction();
            
			try
			{
                // The update and the optional Discard share one transaction, so either both are
                // kept or neither is.
                xresult = repository.Update(trans, xscjlinfo);    
                // Discard runs only when the id changed and the update returned empty text. For
                // VoteId 12 and SourceId 10, Update runs, then Discard(trans, 12, 10); text from
                // Discard rolls back the update too.
                if (xscjlinfo.VoteId != xscjlinfo.SourceId && string.IsNullOrEmpty(xresult))
                {
                    xresult = repository.Discard(trans,
                            xscjlinfo.VoteId,
                            xscjlinfo.SourceId);
                }
                // Empty text counts as success and commits; any other text rolls back and is
                // returned as the reason.
                if (string.IsNullOrEmpty(xresult))
                    trans.Commit();
                else
                    trans.Rollback();
                return xresult;
                
			}
            catch(System.Exception xexception)
            {
                // Rolls back before the exception's message is returned, so a thrown error leaves
                // nothing from this call committed.
                trans.Rollback();
                return xexception.Message;
            }
			finally
			{
				windowsConnection.Close();
			}
        }        

        public Models2.TextBundle LoadRequest(string xvoteid)
        {
            return repository.LoadVote(xvoteid);
        }

        /// <summary>
        /// Passes ysorts straight to repository.Delete and returns the repository's text unchanged.
        /// </summary>
        public string ResolveName(string ysorts)
        {
            string xresult = repository.Delete(ysorts);
            return   xresult;
        }

        /// <summary>
        /// Applies the same filter as the searches, so the count matches what QueryDataSet selects
        /// for the same bundle; the repository returns the number as a string.
        /// </summary>
        public string ExecuteScalar(Models2.TextBundle record)
        {
            App.Data.SqlCommandContext myPara = this.BuildQueryContext(record);
            return repository.Count(myPara.WhereClause, myPara.Parameters);
        }

        public DataSet QueryDataSet(Models2.TextBundle record, int xpageNum, int xpageSize)
        {
            // The column text is assembled from nine pieces joined by string.Concat with no
            // separator added. The user id and language[44] each appear twice inside the text
            // itself, so the column list differs per user and per language.
            string[] xssql = new string[9];
            xssql[0] = TextCodec.DecodeBase64("dgB0AC4AVgBvAHQAZQBJAEQALAB2AHQALgBWAG8AdABlAFQAaQB0AGwAZQAsAEkAcwBBAGwAbABWAG8AdABlAGQAPQAgAGMAYQBzAGUAIAB2AHQALgBJAHMAQQBsAGwAVgBvAHQAZQBkACAAdwBoAGUAbgAgADEAIAB0AGgAZQBuACAAJwAvZicAIABlAGwAcwBlACAAJwAmVCcAIABlAG4AZAAsAEkAcwBTAHQAYQByAHQAPQBjAGEAcwBlACAAdgB0AC4ASQBzAFMAdABhAHIAdAAgAHcAaABlAG4AIAAxACAAdABoAGUAbgAgACcAL2YnACAAZQBsAHMAZQAgACcAJlQnACAAZQBuAGQALAB2AHQALgBQAGUAcgBpAG8AZABFAG4AZAAsAHYAdAAuAFAAZQByAGkAbwBkAFMAdABhAHIAdAAsAHUAcwAuAHUAcwBlAHIAbgBhAG0AZQAsAGMAYQBuAFYAaQBlAHcAPQBjAGEAcwBlACAAdwBoAGUAbgAgACgAYwBoAGEAcgBpAG4AZABlAHgAKAAnACwAMQAsACcALAAnACwAJwArAFYAbwB0AGUAVQBzAGUAcgBzACsAJwAsACcAKQA+ADAAIABvAHIAIABjAGgAYQByAGkAbgBkAGUAeAAoACcALAA=");
            xssql[1] = this.configuration.UserId;
            xssql[2] = TextCodec.DecodeBase64("");
            xssql[3] = this.configuration.UserId;
            xssql[4] = TextCodec.DecodeBase64("");
            xssql[5] = this.language[44];
            xssql[6] = TextCodec.DecodeBase64("");
            xssql[7] = this.language[44];
            xssql[8] = TextCodec.DecodeBase64("JwA9ACcAMAAnACkAIAB0AGgAZQBuACAAMQAgAGUAbABzAGUAIAAwACAAZQBuAGQA");

            string xqueryType = string.Concat(xssql);
            string xtable = TextCodec.DecodeBase64("UwBOAEkAXwBWAG8AdABlACAAdgB0ACAAbABlAGYAdAAgAGoAbwBpAG4AIABzAG4AcwBfAHUAcwBlAHIAIAB1AHMAIABvAG4AIAB2AHQALgBBAGQAZABVAHMAZQByAEkARAA9AHUAcwAuAHUAcwBlAHIAaQBkAA==");

            App.Data.SqlCommandContext myPara = this.BuildQueryContext(record);

            // Uses a fixed decoded key column and the field levelState; the five-argument overload
            // lets the caller choose both.
            return repository.QueryDataSet(xqueryType, xtable, myPara.WhereClause, myPara.Parameters, xpageNum, xpageSize, TextCodec.DecodeBase64("VgBvAHQAZQBJAEQA"), this.levelState);
        }

        /// <summary>
        /// Same filter as the other overloads, but the caller chooses the key text xepString and
        /// the level passed to the repository.
        /// </summary>
        public DataSet QueryDataSet(Models2.TextBundle record, 
                                         int xpageNum, 
                                         int xpageSize, 
                                         string xepString, 
                                         App.Data.LevelState level)
        {
            string xqueryType = TextCodec.DecodeBase64("dgB0AC4AVgBvAHQAZQBJAEQALAB2AHQALgBWAG8AdABlAFQAaQB0AGwAZQAsAHYAdAAuAEkAcwBBAGwAbABWAG8AdABlAGQALAB2AHQALgBJAHMAUwB0AGEAcgB0ACwAdgB0AC4AUABlAHIAaQBvAGQARQBuAGQALAB2AHQALgBQAGUAcgBpAG8AZABTAHQAYQByAHQALAB2AHQALgBBAGQAZABVAHMAZQByAEkARAA=");
            string xtable = TextCodec.DecodeBase64("UwBOAEkAXwBWAG8AdABlACAAdgB0AA==");
            App.Data.SqlCommandContext myPara = this.BuildQueryContext(record);
            
            return repository.QueryDataSet(xqueryType, xtable, myPara.WhereClause, myPara.Parameters, xpageNum, xpageSize, xepString, level);
        }

        /// <summary>
        /// Unpaged form that returns every row the filter selects; GetCount counts the rows of this
        /// result.
        /// </summary>
        public DataSet QueryDataSet(Models2.TextBundle record)
        {
            string xqueryType = TextCodec.DecodeBase64("dgB0AC4AVgBvAHQAZQBJAEQALAB2AHQALgBWAG8AdABlAFQAaQB0AGwAZQAsAHYAdAAuAEkAcwBBAGwAbABWAG8AdABlAGQALAB2AHQALgBJAHMAUwB0AGEAcgB0ACwAdgB0AC4AUABlAHIAaQBvAGQARQBuAGQALAB2AHQALgBQAGUAcgBpAG8AZABTAHQAYQByAHQALAB2AHQALgBBAGQAZABVAHMAZQByAEkARAA=");
            string xtable = TextCodec.DecodeBase64("UwBOAEkAXwBWAG8AdABlACAAdgB0AA==");    
             
            App.Data.SqlCommandContext myPara = this.BuildQueryContext(record);

            return repository.QueryDataSet(xqueryType, xtable, myPara.WhereClause, myPara.Parameters);
        }

        public DataSet QueryById(string xcuserid)
        {
            string sub;
            // These texts stay encoded until the call below decodes them. The filter does not go
            // through BuildQueryContext, so no date or user filter is added.
            sub = "dgB0AC4AVgBvAHQAZQBJAEQALAB2AHQALgBWAG8AdABlAFQAaQB0AGwAZQAsAHYAdAAuAEkAcwBBAGwAbABWAG8AdABlAGQALAB2AHQALgBJAHMAUwB0AGEAcgB0ACwAdgB0AC4AUABlAHIAaQBvAGQARQBuAGQALAB2AHQALgBQAGUAcgBpAG8AZABTAHQAYQByAHQALAB2AHQALgBBAGQAZABVAHMAZQByAEkARAA=";
            string sub1 = "UwBOAEkAXwBWAG8AdABlACAAdgB0AA==";
            string sub2 = "dgB0AC4AVgBvAHQAZQBJAEQAIAA9AEAAVgBvAHQAZQBJAEQA";
            
            SqlParameter[] param = new SqlParameter[1];
            // The single parameter carries xcuserid as its value under a decoded name that the
            // decoded filter text refers to.
            param[0]= new SqlParameter(TextCodec.DecodeBase64("QABWAG8AdABlAEkARAA="), xcuserid);
            return repository.QueryDataSet(TextCodec.DecodeBase64(sub), TextCodec.DecodeBase64(sub1), TextCodec.DecodeBase64(sub2), param);
        }

        /// <summary>
        /// Same column list, table and filter as the other searches, but paged through
        /// QueryDataSetByKey, with xpreSort passed on.
        /// </summary>
        public DataSet QueryPaged(Models2.TextBundle record, int xpageNum, int xpageSize, string xpreSort)
        {
            string xqueryType = TextCodec.DecodeBase64("dgB0AC4AVgBvAHQAZQBJAEQALAB2AHQALgBWAG8AdABlAFQAaQB0AGwAZQAsAHYAdAAuAEkAcwBBAGwAbABWAG8AdABlAGQALAB2AHQALgBJAHMAUwB0AGEAcgB0ACwAdgB0AC4AUABlAHIAaQBvAGQARQBuAGQALAB2AHQALgBQAGUAcgBpAG8AZABTAHQAYQByAHQALAB2AHQALgBBAGQAZABVAHMAZQByAEkARAA=");
            string xtable = TextCodec.DecodeBase64("UwBOAEkAXwBWAG8AdABlACAAdgB0AA==");

            App.Data.SqlCommandContext myPara = this.BuildQueryContext(record);

            return repository.QueryDataSetByKey(xqueryType, xtable, myPara.WhereClause, myPara.Parameters, xpageNum, xpageSize, xpreSort);
        }

        /// <summary>
        /// Each while below ends in break, so each runs at most once and acts as an if. Fragments
        /// are appended in a fixed order: PeriodEnd, PeriodStart, then the user filter. Parameters
        /// are added in the same order, so the array lines up with the clause.
        /// </summary>
        private App.Data.SqlCommandContext BuildQueryContext(Models2.TextBundle t)
        {
            System.Collections.ArrayList myPara = new System.Collections.ArrayList(2);            
            System.Text.StringBuilder strSqlWhere = new System.Text.StringBuilder();

            while (!string.IsNullOrEmpty(t.PeriodEnd))
            {
                // The value stays the bundle's string; SqlClient converts it to DateTime when the
                // command runs, so a malformed date fails there, not here.
                System.Data.SqlClient.SqlParameter paStart
                    = new System.Data.SqlClient.SqlParameter(
                        TextCodec.DecodeBase64("QABQAGUAcgBpAG8AZABFAG4AZAA="), 
                        System.Data.SqlDbType.DateTime, 32);
                paStart.Value = t.PeriodEnd;
                myPara.Add(paStart);
                strSqlWhere.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAGQAYQB0AGUAZABpAGYAZgAoAHMALAB2AHQALgBQAGUAcgBpAG8AZABFAG4AZAAsAEAAUABlAHIAaQBvAGQARQBuAGQAKQA8AD0AMAA="));
                break;
            }

            while (!string.IsNullOrEmpty(t.PeriodStart))
            {
                System.Data.SqlClient.SqlParameter paEnd
                    = new System.Data.SqlClient.SqlParameter(
                        TextCodec.DecodeBase64("QABQAGUAcgBpAG8AZABTAHQAYQByAHQA"), 
                        System.Data.SqlDbType.DateTime, 32);
                paEnd.Value = t.PeriodStart;
                myPara.Add(paEnd);
                strSqlWhere.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAGQAYQB0AGUAZABpAGYAZgAoAHMALAB2AHQALgBQAGUAcgBpAG8AZABTAHQAYQByAHQALABAAFAAZQByAGkAbwBkAFMAdABhAHIAdAApADwAPQAwAA=="));
                break;
            }

            // The user filter is added only when SourceId differs from the decoded constant; it
            // carries the configured user id within the clause text itself, with no parameter.
            while (t.SourceId != TextCodec.DecodeBase64("MQA="))
            {
                string[] userFilter = new string[5];
                userFilter[0] = TextCodec.DecodeBase64("");
                userFilter[1] = this.configuration.UserId;
                userFilter[2] = TextCodec.DecodeBase64("");
                userFilter[3] = this.configuration.UserId;
                userFilter[4] = TextCodec.DecodeBase64("");
                strSqlWhere.Append(string.Concat(userFilter));
                break;
            }

            // Drops the first four characters, or fewer if shorter, which belong to the first
            // fragment appended. An empty builder is left as is, so the clause and the parameter
            // array can both be empty.
            if (strSqlWhere.Length > 1)
                strSqlWhere.Remove(0, System.Math.Min(4, strSqlWhere.Length));

            App.Data.SqlCommandContext strPlus = new App.Data.SqlCommandContext();
            strPlus.WhereClause = strSqlWhere.ToString();
            // ToArray with the element type gives a typed SqlParameter array; with no date filters
            // it is an empty array, not null.
            strPlus.Parameters = ((System.Data.SqlClient.SqlParameter[])(myPara.ToArray(typeof(System.Data.SqlClient.SqlParameter))));
            myPara.Clear();
            myPara.TrimToSize();
            return strPlus;
        }

        public string NormalizeQuery(Models2.TextBundle xscjlinfo)
        {
            DataAccess2.VoteRepository exam17dao = this.repository;
                     
            // The stored vote is found by SourceId; an empty VoteId in the loaded bundle is
            // treated as not found and answered with a decoded message.
            string xvoteId = xscjlinfo.SourceId;
            
            Models2.TextBundle scjlinfo 
                = exam17dao.LoadVote(xvoteId);
            if (string.IsNullOrEmpty(scjlinfo.VoteId))
                return TextCodec.DecodeBase64("oWwJZ35iMFKVYmh5");

            string[] yselect;
            if (!string.IsNullOrEmpty(scjlinfo.VoteResult))
            {
                yselect = scjlinfo.VoteResult.Split(',');
            }
            else
            {
                // With no tally stored yet, one slot is made per piece of the option text split on
                // a decoded separator. Each slot is a decoded constant that int.Parse later reads
                // as a count.
                yselect = new string[scjlinfo.VoteOptions.Split(new string[] { TextCodec.DecodeBase64("DQAKAA==") },
                        StringSplitOptions.None).Length];
                for (int i = 0; i < yselect.Length; i++)
                {
                    yselect[i] = TextCodec.DecodeBase64("MAA=");
                }
            }

            string[] reval = xscjlinfo.VoteResult.Split(',');
            // Each integer entry of the submitted ballot is an option index whose count rises by
            // one; other entries are skipped. Stored counts 2,0,5 and ballot 0,2 give 3,0,6, which
            // are joined back into VoteResult.
            for (int i = 0; i < reval.Length; i++)
            {
                if (!App.Data.WebHelpers.IsInteger(reval[i]))
                    continue;
                int index = int.Parse(reval[i]);
                yselect[index] = (int.Parse(yselect[index]) + 1).ToString();
            }
            xscjlinfo.VoteResult = App.Data.WebHelpers.JoinWithComma(yselect);

            if (string.IsNullOrEmpty(scjlinfo.VotedUsers))
            {
                xscjlinfo.VotedUsers = this.configuration.UserId;
                xscjlinfo.VoteDetails = xscjlinfo.VoteResult;
            }
            else if (string.Concat(TextCodec.DecodeBase64("LAA="), scjlinfo.VotedUsers, TextCodec.DecodeBase64("LAA="))
                        .IndexOf(string.Concat(TextCodec.DecodeBase64("LAA="), this.configuration.UserId, TextCodec.DecodeBase64("LAA="))) == -1)
            {
                xscjlinfo.VotedUsers = string.Concat(scjlinfo.VotedUsers, TextCodec.DecodeBase64("LAA="), this.configuration.UserId);
                // Appends the new cumulative tally after a decoded separator, so VoteDetails grows
                // by one tally for each new voter.
                xscjlinfo.VoteDetails = string.Concat(scjlinfo.VoteDetails, TextCodec.DecodeBase64("fAA="), xscjlinfo.VoteResult);
            }
            else
            {
                // A user already in the list gets empty text back and nothing is saved, so a
                // repeated ballot is not counted twice.
                return "";
            }

            // Saved with the repository's one-argument Update, outside any transaction opened
            // here.
            return exam17dao.Update(xscjlinfo);
        }

        #region The names the pages call these members by
        /// <summary>
        /// Add and Update run ToRecord first, which changes the caller's bundle in place before
        /// validation and saving.
        /// </summary>
        public string Add(Models2.TextBundle record) { return this.TryExecute(ToRecord(record)); }
        public string Update(Models2.TextBundle record) { return this.ExecuteInTransaction(ToRecord(record)); }
        public string Delete(string id) { return this.ResolveName(id); }
        /// <summary>
        /// FromRecord copies the repository's field names back into the page's names on the loaded
        /// bundle.
        /// </summary>
        public Models2.TextBundle GetById(string id) { return FromRecord(this.LoadRequest(id)); }
        /// <summary>The count of votes the search selects: the rows of the search itself, since the count query (VoteRepository.ExecuteText) has no text.</summary>
        public string GetCount(Models2.TextBundle record) { record.SourceId = record.Id; return this.QueryDataSet(record).Tables[0].Rows.Count.ToString(); }
        /// <summary>
        /// Copying Id into SourceId matters because BuildQueryContext compares SourceId with its
        /// constant to decide whether to add the user filter.
        /// </summary>
        public DataSet Search(Models2.TextBundle record, int pageIndex, int pageSize) { record.SourceId = record.Id; return this.QueryDataSet(record, pageIndex, pageSize); }
        /// <summary>
        /// Uses the bundle overload, so the sort move is filtered by the bundle's dates and user
        /// rather than by raw text.
        /// </summary>
        public void Move(string id, int step, Models2.TextBundle record) { this.ExecuteCommand(id, step, record); }
        /// <summary>The page gives the vote's id as Id and the chosen options as Answer; NormalizeQuery reads SourceId and VoteResult,
        /// and the repository's update finds the vote by VoteIDHide.</summary>
        public string SubmitVote(Models2.TextBundle record) { record.SourceId = record.Id; record.VoteIDHide = record.Id; record.VoteResult = record.Answer; return this.NormalizeQuery(record); }
        /// <summary>
        /// BatchRunner.Run gets both a per-id delete that works inside a given transaction and the
        /// repository's UpdateStatusTo; Run decides which one applies to the ids and the state.
        /// </summary>
        public string DeleteOrSetState(string ids, string state) { return BatchRunner.Run(ids, state, (SqlTransaction transaction, string id) => this.repository.Delete(transaction, id), this.repository.UpdateStatusTo); }

        /// <summary>The page's values of the vote (Info/Vote) under the names the repository reads: Id is the id the vote had
        /// (also SourceId, which ExecuteInTransaction compares with the new VoteId).</summary>
        private static Models2.TextBundle ToRecord(Models2.TextBundle record)
        {
            record.VoteTitle = record.Title;
            record.VoteOptions = record.Options;
            record.VoteIDHide = record.Id;
            record.SourceId = record.Id;
            return record;
        }

        /// <summary>The repository's values of the vote under the names the page reads.</summary>
        private static Models2.TextBundle FromRecord(Models2.TextBundle record)
        {
            record.Title = record.VoteTitle;
            record.Options = record.VoteOptions;
            return record;
        }
        #endregion
	}
}
