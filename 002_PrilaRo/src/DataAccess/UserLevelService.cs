/*
 * Wraps a UserLevelRepository to read, page, count, insert, update, reorder and delete user level
 * records, and most write methods return a string that is empty on success and holds a message
 * otherwise. Insert, update and batch methods call a repository method first, or check the level
 * id, and open a SqlConnection from SqlHelper only when that step passes. Steps that must succeed
 * together share one SqlTransaction. Read methods pass fixed column and table strings, plus a
 * where clause and parameters from BuildCommandContext, to the repository. Sort-order changes go
 * through QueryBuilder.UpdateSortOrder, and the offset's sign depends on the level state.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Models2;
using DataAccess2;
using App.Data;
namespace DataAccess
{
	public class UserLevelService
	{
		private string[] _fields;
		private ConfigurationRecord _config;
		/// <summary>
		/// Each service instance creates and keeps its own repository, and every method here uses
		/// it.
		/// </summary>
		private UserLevelRepository _repository = new UserLevelRepository();
		/// <summary>
		/// No constructor sets this readonly field, so every instance compares against High and
		/// passes High to the paged load below.
		/// </summary>
		private readonly LevelState _levelState = LevelState.High;
		public readonly int BaseLevel = 0;

		public UserLevelService(string[] fields)
		{
			_fields = fields;
		}

		public UserLevelService(ConfigurationRecord config)
		{
			_config = config;
		}

		public UserLevelService(string[] fields, ConfigurationRecord config)
		{
			_fields = fields;
			_config = config;
		}

		public UserLevelService()
		{
		}
	
		#region 分离

		public string GetDefaultName()
		{
			return _repository.GetNextLevelId();
		}
    
		public void UpdateUserLevel(string id, int offset, string where)
		{
		    // With state High an offset of 2 is passed as 2; any other state would pass -2.
		    if( _levelState == LevelState.High)
		    {
	            QueryBuilder.UpdateSortOrder(TextCodec.Decode("UwBOAEQAXwBVAHMAZQByAEwAZQB2AGUAbAAgAHUAcwBsAA=="), TextCodec.Decode("VQBzAGUAcgBMAGUAdgBlAGwASQBEAA=="), id, TextCodec.Decode("cwBvAHIAdABOAHUAbQA="), offset, where);
		    }
		    else
		    {
			    QueryBuilder.UpdateSortOrder(TextCodec.Decode("UwBOAEQAXwBVAHMAZQByAEwAZQB2AGUAbAAgAHUAcwBsAA=="), TextCodec.Decode("VQBzAGUAcgBMAGUAdgBlAGwASQBEAA=="), id, TextCodec.Decode("cwBvAHIAdABOAHUAbQA="), -offset, where);
	        }
		}
		
		public void UpdateUserLevel(string id, int offset, UserAccount account)
		{
		    // The where clause and its parameters come from the context built for the account, and
		    // are passed on as they are.
		    SqlCommandContext pars = BuildCommandContext(account);
		    if(_levelState == LevelState.High)
		    {
		        QueryBuilder.UpdateSortOrder( TextCodec.Decode("UwBOAEQAXwBVAHMAZQByAEwAZQB2AGUAbAAgAHUAcwBsAA==")
		            , TextCodec.Decode("VQBzAGUAcgBMAGUAdgBlAGwASQBEAA=="), id, TextCodec.Decode("cwBvAHIAdABOAHUAbQA=")
		            , offset, pars.WhereClause, pars.Parameters);
	        }
	        else
	        {
		       QueryBuilder.UpdateSortOrder( TextCodec.Decode("UwBOAEQAXwBVAHMAZQByAEwAZQB2AGUAbAAgAHUAcwBsAA==")
		            , TextCodec.Decode("VQBzAGUAcgBMAGUAdgBlAGwASQBEAA=="), id, TextCodec.Decode("cwBvAHIAdABOAHUAbQA=")
		            , -offset, pars.WhereClause, pars.Parameters);
	        }
		}

		public string RunUserLevelQuery(UserAccount account)
		{
		    // A non-empty result from this call is returned at once and nothing is saved.
		    string r = _repository.InsertUserLevel(account);
		    if(string.IsNullOrEmpty(r))
		    {
		        if(string.IsNullOrEmpty(account.UserLevelId))
		        {
		            // A missing UserLevelId is filled with the repository default before the save,
		            // so the account object passed in is changed.
		            account.UserLevelId = _repository.GetDefaultLevelValue();
		        }
		        SqlConnection conn = SqlHelper.CreateConnection();
		        conn.Open();
                // Open is called before the try, so a failure to open escapes as an exception,
                // while a failure during the save becomes the returned message.
                try
                {
                    r = _repository.SaveUserLevel(conn, account);
                }
                catch(Exception ee)
                {
                    r = ee.Message;
                }
                finally
                {
                    conn.Close();
	            }
		    }
			return r; 
		}

        public string RunInTransaction(UserAccount account)
        {
		    // As in the insert path, a non-empty result skips the database work and is returned.
		    string r = _repository.UpdateUserLevel(account);
		    if(string.IsNullOrEmpty(r))
		    {
                SqlConnection conn = SqlHelper.CreateConnection();
		        conn.Open();
                // Hiding the level and renaming its code share this transaction, so either both
                // are kept or neither is.
                SqlTransaction sqlTrans = conn.BeginTransaction();
                try
                {
                    r = _repository.HideUserLevel(sqlTrans, account);
                    // The rename runs only when the code changed and the hide succeeded, for
                    // example from original code A to code B, giving UpdateLevelId(A, B).
                    if(account.OriginalLevelCode != account.LevelCode && string.IsNullOrEmpty(r))
                    {
                        r = _repository.UpdateLevelId(sqlTrans, account.OriginalLevelCode, account.LevelCode);
                    }
                    if( string.IsNullOrEmpty(r))
                    {
                        sqlTrans.Commit();
                    }
                    else
                    {
                        sqlTrans.Rollback();
                    }
                }
                catch(Exception ee)
                {
                    // An exception in any step undoes the whole transaction, and its message
                    // becomes the result.
                    sqlTrans.Rollback();
                    r = ee.Message;
		        }
                finally
                {
                    conn.Close();
                }
		    }
			return r; 
        }

		public string ResolveLevelName(string id)
		{
		    string r = _repository.SaveLevelChain(id);
		    return r;
		}

		public string BuildLevelList(string ids, string levelId)
		{
			// An empty levelId returns early without opening a connection.
			if(string.IsNullOrEmpty(levelId))
			{
				return TextCodec.Decode("");
			}
			// Ids are split on commas, so "3,7" gives two ids that are handled in order in one
			// transaction, and "3,,7" also passes an empty id.
			string[] idList = ids.Split(',');
			int num = idList.Length;
			using( SqlConnection sqlCon = SqlHelper.CreateConnection())
			{
				StringBuilder sbErr = new StringBuilder();
				SqlConnection conn = sqlCon;
				conn.Open();
				SqlTransaction transaction = sqlCon.BeginTransaction();
				try
				{
					for (int i=0; i<num; i++)
					{
						// When levelId matches this fixed value, each id is removed instead of
						// updated, and the first error rolls everything back and is returned
						// alone.
						if (levelId == TextCodec.Decode("OQA5AA=="))
						{
							string err = _repository.RemoveUserLevel(transaction, idList[i]);
							if( !string.IsNullOrEmpty(err) )
							{
								transaction.Rollback();
								return err;
							}
						}
						else
						{
							// In the update branch a failure is recorded with its id and the loop
							// goes on, so the other updates still commit.
							string r = _repository.UpdateLevelState(transaction, idList[i], levelId);
	                        if (!string.IsNullOrEmpty(r))
	                        {
	                            sbErr.AppendLine(TextCodec.Decode("cGVuYw==") + idList[i] + TextCodec.Decode("") + r);
	                        }
						}
					}
					// This commit also runs when some updates failed, keeping the ones that
					// succeeded.
					transaction.Commit();
				}
				catch (Exception ex)
				{
					transaction.Rollback();
					return ex.Message;
				}
				finally
				{
                    // The connection is closed here, and the using block disposes it afterwards.
                    conn.Close();
                }
				// The prefix is added only when errors were collected, so an empty result means no
				// update reported an error.
				if (sbErr.Length != 0)
				{
					sbErr.Insert(0, TextCodec.Decode(""));
				}
				return sbErr.ToString();
            }
        }

		/// <summary>
		/// 根据userlevelid获得用户权限数据对象,依id查找
		/// </summary>
		/// <param name="userlevelid"></param>
		/// <returns></returns>
        public UserAccount FindUserLevel(string userlevelid)
        {
		    return _repository.GetUserLevel(userlevelid);
		}

		public string GetLevelValue(UserAccount account)
		{
		    SqlCommandContext p = BuildCommandContext(account);
		    // The count comes back from the repository as a string, not a number.
		    return _repository.CountUserLevels(p.WhereClause, p.Parameters);
		}

		/// <summary>
		/// 得到指定的用邹权限数据集
		/// </summary>
		/// <param name="pagenum">页码编号</param>
		/// <param name="pagesize">页面容量</param>
		/// <returns></returns>
		public DataSet LoadLevelDataSet(UserAccount account, int pagenum, int pagesize)
		{
		    // This column list and table are repeated in each load method, so a column change must
		    // be made in every one of them.
		    string fields = TextCodec.Decode("dQBzAGwALgBVAHMAZQByAEwAZQB2AGUAbABJAEQALAB1AHMAbAAuAFUAcwBlAHIATABlAHYAZQBsAEMAbwBkAGUALAB1AHMAbAAuAFUAcwBlAHIATABlAHYAZQBsAE4AYQBtAGUA");
		    string table = TextCodec.Decode("UwBOAEQAXwBVAHMAZQByAEwAZQB2AGUAbAAgAHUAcwBsAA==");
		    SqlCommandContext p = BuildCommandContext(account);
			// This overload fixes the sort text and always passes the instance's level state.
			return _repository.GetLevelDataSet(fields, table, p.WhereClause, p.Parameters, pagenum, pagesize, TextCodec.Decode(""), _levelState);
		}

		public DataSet LoadLevelDataSet(UserAccount account, int pageIndex, int pageSize, string sort, LevelState state)
		{
		    string fields = TextCodec.Decode("dQBzAGwALgBVAHMAZQByAEwAZQB2AGUAbABJAEQALAB1AHMAbAAuAFUAcwBlAHIATABlAHYAZQBsAEMAbwBkAGUALAB1AHMAbAAuAFUAcwBlAHIATABlAHYAZQBsAE4AYQBtAGUA");
		    string table = TextCodec.Decode("UwBOAEQAXwBVAHMAZQByAEwAZQB2AGUAbAAgAHUAcwBsAA==");
		    SqlCommandContext p = BuildCommandContext(account);
		    // The caller chooses the sort and the state instead of the instance defaults.
		    return _repository.GetLevelDataSet(fields, table, p.WhereClause, p.Parameters, pageIndex, pageSize, sort, state);
		}

		/// <summary>
		/// 得到指定的用邹权限数据集
		/// </summary>
		/// <returns></returns>
		public DataSet LoadLevelDataSet(UserAccount account)
		{
		    string fields = TextCodec.Decode("dQBzAGwALgBVAHMAZQByAEwAZQB2AGUAbABJAEQALAB1AHMAbAAuAFUAcwBlAHIATABlAHYAZQBsAEMAbwBkAGUALAB1AHMAbAAuAFUAcwBlAHIATABlAHYAZQBsAE4AYQBtAGUA");
		    string table = TextCodec.Decode("UwBOAEQAXwBVAHMAZQByAEwAZQB2AGUAbAAgAHUAcwBsAA==");
		    SqlCommandContext p = BuildCommandContext(account);
		    // No paging values are passed, so the repository decides how many rows to return.
		    return _repository.GetLevelDataSet(fields, table, p.WhereClause, p.Parameters);
		}

		public DataSet LoadLevelsByUser(string userLevelId)
		{
			string fields = TextCodec.Decode("dQBzAGwALgBVAHMAZQByAEwAZQB2AGUAbABJAEQALAB1AHMAbAAuAFUAcwBlAHIATABlAHYAZQBsAEMAbwBkAGUALAB1AHMAbAAuAFUAcwBlAHIATABlAHYAZQBsAE4AYQBtAGUA");
		    string table = TextCodec.Decode("UwBOAEQAXwBVAHMAZQByAEwAZQB2AGUAbAAgAHUAcwBsAA==");
		    // The id is matched through a named parameter, not by joining it into the SQL text.
		    string where = TextCodec.Decode("dQBzAGwALgBVAHMAZQByAEwAZQB2AGUAbABJAEQAIAA9AEAAVQBzAGUAcgBMAGUAdgBlAGwASQBEAA==");
		    SqlParameter[] pars = new SqlParameter[1];
		    // This parameter name must match the placeholder in the where string above.
		    pars[0] = new SqlParameter(TextCodec.Decode("QABVAHMAZQByAEwAZQB2AGUAbABJAEQA"), userLevelId);
		    return _repository.GetLevelDataSet(fields, table, where, pars);
		}

		/// <summary>
		/// 得到指定的用邹权限数据集
		/// </summary>
		/// <param name="pagenum">页码编号</param>
		/// <param name="pagesize">页面容量</param>
		/// <returns></returns>
		public DataSet LoadLevelPage(UserAccount account, int pagenum, int pagesize, string sort)
		{
			string fields = TextCodec.Decode("dQBzAGwALgBVAHMAZQByAEwAZQB2AGUAbABJAEQALAB1AHMAbAAuAFUAcwBlAHIATABlAHYAZQBsAEMAbwBkAGUALAB1AHMAbAAuAFUAcwBlAHIATABlAHYAZQBsAE4AYQBtAGUA");
			string table = TextCodec.Decode("UwBOAEQAXwBVAHMAZQByAEwAZQB2AGUAbAAgAHUAcwBsAA==");
			SqlCommandContext p = BuildCommandContext(account);
			// The sorted repository call takes no level state.
			return _repository.GetLevelDataSetSorted(fields, table, p.WhereClause, p.Parameters, pagenum, pagesize, sort);
		}

		/// <summary>
		/// The account is not read, so callers get a new SqlCommandContext with whatever
		/// WhereClause and Parameters its constructor sets.
		/// </summary>
		private SqlCommandContext BuildCommandContext(UserAccount account)
		{
			SqlCommandContext context = new SqlCommandContext();
			return context;
		}

		#endregion
	}
}
