/*
 * Manages the records keyed by a type id by handing all SQL work to one RecordDataAccess instance.
 * For the read methods, BuildCondition turns the filter fields of a RequestParts into a
 * parameterized where clause, and that clause goes to the query, count and sort-order calls.
 * Insert and Update each open their own connection and transaction. In each, the record write is
 * chained with replacing the edit-user and view-user lists, and the transaction commits only if
 * every step reports success. Each of these methods returns an error message string, or an empty
 * string on success.
 */
#region Imports

using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Text;

using App.Data;
using DataAccess2;
using Models2;

#endregion

namespace DataAccess
{
	public class TeachTypeManager
	{
		#region 初始化参数
		
		/// <summary>
		/// Only BuildCondition reads this array, and only its element at index 12, for the name
		/// filter. It stays null when the object is built with the ConfigurationRecord or
		/// parameterless constructor, and then an empty string is used in its place.
		/// </summary>
		private string[] m_sArrDBSetting;
		
		private ConfigurationRecord userRightInfo = null;
		#endregion
		
		/// <summary>
		/// Each manager owns one RecordDataAccess instance, and every database call in this class
		/// goes through it.
		/// </summary>
		private RecordDataAccess m_objExamDal = new RecordDataAccess();

		/// <summary>
		/// This field is readonly, starts as Low and is not assigned in any constructor. It decides
		/// the sign of the sort number in both ChangeSortOrder overloads and the level passed by
		/// the first GetPage.
		/// </summary>
		private readonly LevelState m_levelState = LevelState.Low;

		public readonly int Kind = 0;
		
		#region 构造函数

		/// <summary>
		/// 数据访问对象构造函数
		/// </summary>
		public TeachTypeManager(string[] sArrDBSetting)
		{
			m_sArrDBSetting =sArrDBSetting;
		}
		
		public TeachTypeManager(ConfigurationRecord oUser)
		{
			userRightInfo = oUser;
		}

		/// <summary>
		/// 数据访问对象构造函数
		/// </summary>
		public TeachTypeManager(string[] sArrDBSetting, ConfigurationRecord oUser)
		{
			m_sArrDBSetting =sArrDBSetting;
			userRightInfo = oUser;
		}

		/// <summary>
		/// 无参数构造函数
		/// </summary>
		public TeachTypeManager()
		{
		}

		#endregion

		/// <summary>
		/// Returns the next type id from the data layer without reserving it in this class.
		/// </summary>
		public string GetNewId()
		{
			return m_objExamDal.GetNextTypeId();
		}
		
		#region 数据库操作

		/// <summary>
		/// The caller's condition string goes to QueryBuilder unchanged, so it is not
		/// parameterized.
		/// </summary>
		public void ChangeSortOrder(string strTypeId, int iSortNum, string strCondition)
		{
			// With m_levelState fixed at Low, the else branch runs and the sort number is passed
			// negated. For example, an iSortNum of 3 reaches QueryBuilder as -3.
			if (m_levelState == LevelState.High)
			{
				QueryBuilder.ChangeSortOrder(TextCodec.Decode("UwBOAEQAXwBUAGUAYQBjAGgAVAB5AHAAZQAgAHQAdAA="), TextCodec.Decode("VABlAGEAYwBoAFQAeQBwAGUASQBEAA=="), strTypeId, TextCodec.Decode("cwBvAHIAdABOAHUAbQA="), iSortNum, strCondition);
			}
			else
			{
				QueryBuilder.ChangeSortOrder(TextCodec.Decode("UwBOAEQAXwBUAGUAYQBjAGgAVAB5AHAAZQAgAHQAdAA="), TextCodec.Decode("VABlAGEAYwBoAFQAeQBwAGUASQBEAA=="), strTypeId, TextCodec.Decode("cwBvAHIAdABOAHUAbQA="), -iSortNum, strCondition);
			}
		}

		/// <summary>
		/// This overload is like the one above, except the condition comes from BuildCondition, so
		/// the where text and its SqlParameters are passed together.
		/// </summary>
		public void ChangeSortOrder(string strTypeId, int iSortNum, RequestParts request)
		{
			SqlCommandContext context = BuildCondition(request);

			if (m_levelState == LevelState.High)
			{
				QueryBuilder.ChangeSortOrder(TextCodec.Decode("UwBOAEQAXwBUAGUAYQBjAGgAVAB5AHAAZQAgAHQAdAA="), TextCodec.Decode("VABlAGEAYwBoAFQAeQBwAGUASQBEAA=="), strTypeId, TextCodec.Decode("cwBvAHIAdABOAHUAbQA="), iSortNum, context.WhereClause, context.Parameters);
			}
			else
			{
				QueryBuilder.ChangeSortOrder(TextCodec.Decode("UwBOAEQAXwBUAGUAYQBjAGgAVAB5AHAAZQAgAHQAdAA="), TextCodec.Decode("VABlAGEAYwBoAFQAeQBwAGUASQBEAA=="), strTypeId, TextCodec.Decode("cwBvAHIAdABOAHUAbQA="), -iSortNum, context.WhereClause, context.Parameters);
			}
		}

		/// <summary>
		/// Returns an empty string after a successful commit. Otherwise it returns the validation
		/// message, the first failing step's result or the exception message.
		/// </summary>
		public string Insert(RequestParts request)
		{
			// Returns before any validation or database work when ParentId starts with TypeId. For
			// example, ParentId "0105" with TypeId "01" gives IndexOf 0, and so does an empty
			// TypeId.
			if (request.ParentId.IndexOf(request.TypeId) == 0)
			{
				return TextCodec.Decode("");
			}

			string strError = m_objExamDal.ValidateInsert(request);
			if (!string.IsNullOrEmpty(strError))
			{
				return strError;
			}

			// The sort number is filled in before the transaction opens, so the data layer picks
			// it outside the transaction.
			if (string.IsNullOrEmpty(request.SortNum))
			{
				request.SortNum = m_objExamDal.GetNextSortNum();
			}

			SqlConnection conn = SqlHelper.CreateConnection();
			conn.Open();
			SqlTransaction tran = conn.BeginTransaction();
			try
			{
				string strResult = m_objExamDal.Insert(tran, request);

				// An empty result or an integer result such as "1" counts as success, so the next
				// step runs.
				if (string.IsNullOrEmpty(strResult) || WebHelpers.IsInteger(strResult))
				{
					// Passes a fixed TextCodec value where Update passes OriginalTypeId.
					strResult = m_objExamDal.ReplaceEditUsers(tran, request.TypeId, request.RemovedUserIds, TextCodec.Decode("LQAxAA=="));
				}

				if (string.IsNullOrEmpty(strResult) || WebHelpers.IsInteger(strResult))
				{
					strResult = m_objExamDal.ReplaceViewUsers(tran, request.TypeId, request.UserIds, TextCodec.Decode("LQAxAA=="));
				}

				// Any other text from one of the three steps rolls back all of them and is
				// returned as the error.
				if (!string.IsNullOrEmpty(strResult) && !WebHelpers.IsInteger(strResult))
				{
					tran.Rollback();
					return strResult;
				}

				tran.Commit();
				// Returns an empty string even when the last step returned an integer.
				return "";
			}
			catch (Exception ex)
			{
				tran.Rollback();
				return ex.Message;
			}
			finally
			{
				// The connection is closed on every path, after the return value has been
				// computed.
				conn.Close();
			}
		}

		/// <summary>
		/// Runs the same steps as Insert, plus an optional id change, all in one transaction.
		/// Unlike Insert, only an empty result counts as success here, so a numeric result stops
		/// the chain and rolls back.
		/// </summary>
		public string Update(RequestParts request)
		{
			if (request.ParentId.IndexOf(request.TypeId) == 0)
			{
				return TextCodec.Decode("");
			}

			string strError = m_objExamDal.ValidateUpdate(request);
			if (!string.IsNullOrEmpty(strError))
			{
				return strError;
			}

			// A missing EditTime is set to the current local time, formatted with a fixed pattern
			// from TextCodec.
			if (string.IsNullOrEmpty(request.EditTime))
			{
				request.EditTime = DateTime.Now.ToString(TextCodec.Decode("eQB5AHkAeQAtAE0ATQAtAGQAZAAgAEgASAA6AG0AbQA6AHMAcwA="));
			}

			SqlConnection conn = SqlHelper.CreateConnection();
			conn.Open();
			SqlTransaction tran = conn.BeginTransaction();
			try
			{
				string strResult = m_objExamDal.Update(tran, request);

				if (string.IsNullOrEmpty(strResult))
				{
					// Both user-list replacements get the new TypeId and the OriginalTypeId, and
					// they run before ChangeId.
					strResult = m_objExamDal.ReplaceEditUsers(tran, request.TypeId, request.RemovedUserIds, request.OriginalTypeId);
				}

				if (string.IsNullOrEmpty(strResult))
				{
					strResult = m_objExamDal.ReplaceViewUsers(tran, request.TypeId, request.UserIds, request.OriginalTypeId);
				}

				// ChangeId runs last, and only when the id was edited and every earlier step
				// returned empty.
				if (request.TypeId != request.OriginalTypeId && string.IsNullOrEmpty(strResult))
				{
					strResult = m_objExamDal.ChangeId(tran, request.TypeId, request.OriginalTypeId);
				}

				if (string.IsNullOrEmpty(strResult))
				{
					tran.Commit();
				}
				else
				{
					tran.Rollback();
				}
				// The result is empty after a commit and holds the failing step's text after a
				// rollback.
				return strResult;
			}
			catch (Exception ex)
			{
				tran.Rollback();
				return ex.Message;
			}
			finally
			{
				conn.Close();
			}
		}

		/// <summary>
		/// Runs without a transaction of its own. The data layer's message is returned as is.
		/// </summary>
		public string Delete(string strTypeId)
		{
			return m_objExamDal.Delete(strTypeId);
		}

		/// <summary>
		/// Calls the two-argument ReplaceEditUsers overload, outside any transaction opened here,
		/// and returns its result.
		/// </summary>
		public string FindValue(string strTypeId, string strUserIds)
		{
			RequestParts record = m_objExamDal.GetById(strTypeId);
			string strResult = m_objExamDal.ReplaceEditUsers(strTypeId, strUserIds);
			return strResult;
		}

		/// <summary>
		/// Does the same as FindValue, but for the view-user list.
		/// </summary>
		public string FindValueByKey(string strTypeId, string strUserIds)
		{
			RequestParts record = m_objExamDal.GetById(strTypeId);
			string strResult = m_objExamDal.ReplaceViewUsers(strTypeId, strUserIds);
			return strResult;
		}

		public RequestParts Load(string strTypeId)
		{
			return m_objExamDal.GetById(strTypeId);
		}

		/// <summary>
		/// Applies the BuildCondition filters. The count comes back from the data layer as a
		/// string.
		/// </summary>
		public string Count(RequestParts request)
		{
			SqlCommandContext context = BuildCondition(request);
			return m_objExamDal.CountRecords(context.WhereClause, context.Parameters);
		}

		/// <summary>
		/// The sort column and level are fixed here; m_levelState supplies the level. The field
		/// list, TextCodec text, is far longer than in the other query methods.
		/// </summary>
		public DataSet GetPage(RequestParts request, int beginNo, int pageSize)
		{
			string strFields = TextCodec.Decode("dAB0AC4AVABlAGEAYwBoAFQAeQBwAGUASQBEACwAdAB0AC4AUwBOAEQAXwBUAGUAYQBjAGgAVAB5AHAAZQBJAEQALAB0AHQALgBUAGUAYQBjAGgAVAB5AHAAZQBOAGEAbQBlACwAaQBzAG4AdQBsAGwAKAB0AHQAcAAuAFQAZQBhAGMAaABUAHkAcABlAE4AYQBtAGUALAAnAHaYp34GUnt8JwApAFMATgBEAF8AVABlAGEAYwBoAFQAeQBwAGUATgBhAG0AZQAgACwAdAB0AC4ARQBkAGkAdABUAGkAbQBlACwAdAB0AC4ASQBuAFQAaQBtAGUADQAKACwAcwBvAHIAdAA9AGkAcwBuAHUAbABsACgAKABzAGUAbABlAGMAdAAgAGMAbwBuAHYAZQByAHQAKABjAGgAYQByACgAOAApACwAUwBvAHIAdABOAHUAbQArADEAMAAwADAAMAAwADAAMAApACAAZgByAG8AbQAgAFMATgBEAF8AVABlAGEAYwBoAFQAeQBwAGUAIAB0ACAAdwBoAGUAcgBlACAAIAB0AC4AVABlAGEAYwBoAFQAeQBwAGUASQBEACAAPQBsAGUAZgB0ACgAdAB0AC4AVABlAGEAYwBoAFQAeQBwAGUASQBEACwAMgApACAAYQBuAGQAIABMAEUATgAoAHQAdAAuAFQAZQBhAGMAaABUAHkAcABlAEkARAApAD4APQAyACkALAAnACcAKQArAA0ACgBpAHMAbgB1AGwAbAAoACgAcwBlAGwAZQBjAHQAIABjAG8AbgB2AGUAcgB0ACgAYwBoAGEAcgAoADgAKQAsAFMAbwByAHQATgB1AG0AKwAxADAAMAAwADAAMAAwADAAKQAgAGYAcgBvAG0AIABTAE4ARABfAFQAZQBhAGMAaABUAHkAcABlACAAdAAgAHcAaABlAHIAZQAgACAAdAAuAFQAZQBhAGMAaABUAHkAcABlAEkARAAgAD0AbABlAGYAdAAoAHQAdAAuAFQAZQBhAGMAaABUAHkAcABlAEkARAAsADQAKQAgAGEAbgBkACAATABFAE4AKAB0AHQALgBUAGUAYQBjAGgAVAB5AHAAZQBJAEQAKQA+AD0ANAApACwAJwAnACkAKwANAAoAaQBzAG4AdQBsAGwAKAAoAHMAZQBsAGUAYwB0ACAAYwBvAG4AdgBlAHIAdAAoAGMAaABhAHIAKAA4ACkALABTAG8AcgB0AE4AdQBtACsAMQAwADAAMAAwADAAMAAwACkAIABmAHIAbwBtACAAUwBOAEQAXwBUAGUAYQBjAGgAVAB5AHAAZQAgAHQAIAB3AGgAZQByAGUAIAAgAHQALgBUAGUAYQBjAGgAVAB5AHAAZQBJAEQAIAA9AGwAZQBmAHQAKAB0AHQALgBUAGUAYQBjAGgAVAB5AHAAZQBJAEQALAA2ACkAIABhAG4AZAAgAEwARQBOACgAdAB0AC4AVABlAGEAYwBoAFQAeQBwAGUASQBEACkAPgA9ADYAKQAsACcAJwApACsADQAKAGkAcwBuAHUAbABsACgAKABzAGUAbABlAGMAdAAgAGMAbwBuAHYAZQByAHQAKABjAGgAYQByACgAOAApACwAUwBvAHIAdABOAHUAbQArADEAMAAwADAAMAAwADAAMAApACAAZgByAG8AbQAgAFMATgBEAF8AVABlAGEAYwBoAFQAeQBwAGUAIAB0ACAAdwBoAGUAcgBlACAAIAB0AC4AVABlAGEAYwBoAFQAeQBwAGUASQBEACAAPQBsAGUAZgB0ACgAdAB0AC4AVABlAGEAYwBoAFQAeQBwAGUASQBEACwAOAApACAAYQBuAGQAIABMAEUATgAoAHQAdAAuAFQAZQBhAGMAaABUAHkAcABlAEkARAApAD4APQA4ACkALAAnACcAKQAgACAADQAKAA==");
			string strFrom = TextCodec.Decode("UwBOAEQAXwBUAGUAYQBjAGgAVAB5AHAAZQAgAHQAdAAgAGwAZQBmAHQAIABqAG8AaQBuACAAUwBOAEQAXwBUAGUAYQBjAGgAVAB5AHAAZQAgAHQAdABwACAAbwBuACAAdAB0AC4AUwBOAEQAXwBUAGUAYQBjAGgAVAB5AHAAZQBJAEQAPQB0AHQAcAAuAFQAZQBhAGMAaABUAHkAcABlAEkARAA=");
			SqlCommandContext context = BuildCondition(request);

			return m_objExamDal.QueryDataSet(strFields, strFrom, context.WhereClause, context.Parameters, beginNo, pageSize, TextCodec.Decode("dAB0AC4AcwBvAHIAdABOAHUAbQA="), m_levelState);
		}

		/// <summary>
		/// Like the GetPage above, but the caller chooses the sort and the level, and the field
		/// list and joins are those shared with GetList and LoadPagedData.
		/// </summary>
		public DataSet GetPage(RequestParts request, int beginNo, int pageSize, string sort, LevelState level)
		{
			string strFields = TextCodec.Decode("dAB0AC4AVABlAGEAYwBoAFQAeQBwAGUASQBEACwAdAB0AC4AUwBOAEQAXwBUAGUAYQBjAGgAVAB5AHAAZQBJAEQALAB0AHQALgBUAGUAYQBjAGgAVAB5AHAAZQBOAGEAbQBlACwAdAB0AC4AVABlAGEAYwBoAFQAeQBwAGUATgBhAG0AZQAsAHQAdAAuAEUAZABpAHQAVABpAG0AZQAsAHQAdAAuAEkAbgBUAGkAbQBlAA==");
			string strFrom = TextCodec.Decode("UwBOAEQAXwBUAGUAYQBjAGgAVAB5AHAAZQAgAHQAdAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAFQAZQBhAGMAaABUAHkAcABlACAAdAB0AHAAIABvAG4AIAB0AHQALgBTAE4ARABfAFQAZQBhAGMAaABUAHkAcABlAEkARAA9AHQAdABwAC4AVABlAGEAYwBoAFQAeQBwAGUASQBEAA==");
			SqlCommandContext context = BuildCondition(request);

			return m_objExamDal.QueryDataSet(strFields, strFrom, context.WhereClause, context.Parameters, beginNo, pageSize, sort, level);
		}

		/// <summary>
		/// Returns every row matching the filters, with no paging or sort passed.
		/// </summary>
		public DataSet GetList(RequestParts request)
		{
			string strFields = TextCodec.Decode("dAB0AC4AVABlAGEAYwBoAFQAeQBwAGUASQBEACwAdAB0AC4AUwBOAEQAXwBUAGUAYQBjAGgAVAB5AHAAZQBJAEQALAB0AHQALgBUAGUAYQBjAGgAVAB5AHAAZQBOAGEAbQBlACwAdAB0AC4AVABlAGEAYwBoAFQAeQBwAGUATgBhAG0AZQAsAHQAdAAuAEUAZABpAHQAVABpAG0AZQAsAHQAdAAuAEkAbgBUAGkAbQBlAA==");
			string strFrom = TextCodec.Decode("UwBOAEQAXwBUAGUAYQBjAGgAVAB5AHAAZQAgAHQAdAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAFQAZQBhAGMAaABUAHkAcABlACAAdAB0AHAAIABvAG4AIAB0AHQALgBTAE4ARABfAFQAZQBhAGMAaABUAHkAcABlAEkARAA9AHQAdABwAC4AVABlAGEAYwBoAFQAeQBwAGUASQBEAA==");
			SqlCommandContext context = BuildCondition(request);

			return m_objExamDal.QueryDataSet(strFields, strFrom, context.WhereClause, context.Parameters);
		}

		/// <summary>
		/// Uses QueryPagedDataSet, which takes a sort but no LevelState.
		/// </summary>
		public DataSet LoadPagedData(RequestParts request, int beginNo, int pageSize, string sort)
		{
			string strFields = TextCodec.Decode("dAB0AC4AVABlAGEAYwBoAFQAeQBwAGUASQBEACwAdAB0AC4AUwBOAEQAXwBUAGUAYQBjAGgAVAB5AHAAZQBJAEQALAB0AHQALgBUAGUAYQBjAGgAVAB5AHAAZQBOAGEAbQBlACwAdAB0AC4AVABlAGEAYwBoAFQAeQBwAGUATgBhAG0AZQAsAHQAdAAuAEUAZABpAHQAVABpAG0AZQAsAHQAdAAuAEkAbgBUAGkAbQBlAA==");
			string strFrom = TextCodec.Decode("UwBOAEQAXwBUAGUAYQBjAGgAVAB5AHAAZQAgAHQAdAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAFQAZQBhAGMAaABUAHkAcABlACAAdAB0AHAAIABvAG4AIAB0AHQALgBTAE4ARABfAFQAZQBhAGMAaABUAHkAcABlAEkARAA9AHQAdABwAC4AVABlAGEAYwBoAFQAeQBwAGUASQBEAA==");
			SqlCommandContext context = BuildCondition(request);

			return m_objExamDal.QueryPagedDataSet(strFields, strFrom, context.WhereClause, context.Parameters, beginNo, pageSize, sort);
		}

		public string JoinUserIds(string strTypeId)
		{
			return m_objExamDal.JoinUserIds(strTypeId);
		}

		public string GetUserIdList(string strTypeId)
		{
			return m_objExamDal.GetUserIdList(strTypeId);
		}

		/// <summary>
		/// Builds the where text and its parameters from up to three optional filters. Each filter
		/// appends a fragment and adds one SqlParameter, so the list capacity of 3 covers the
		/// maximum. With no filters, both the clause and the parameter array are empty.
		/// </summary>
		private SqlCommandContext BuildCondition(RequestParts request)
		{
			ArrayList paramList = new ArrayList(3);
			StringBuilder sbWhere = new StringBuilder();
			SqlParameter param;

			// ParentId becomes an Int parameter only when WebHelpers.IsNotGreaterThan returns
			// false for it against the TextCodec threshold.
			if (!WebHelpers.IsNotGreaterThan(request.ParentId, TextCodec.Decode("MAA=")))
			{
				param = new SqlParameter(TextCodec.Decode("QABTAE4ARABfAFQAZQBhAGMAaABUAHkAcABlAEkARAA="), SqlDbType.Int, 32);
				param.Value = request.ParentId;
				paramList.Add(param);
				sbWhere.Append(TextCodec.Decode("IABhAG4AZAAgAHQAdAAuAFMATgBEAF8AVABlAGEAYwBoAFQAeQBwAGUASQBEACAAPQAgAEAAUwBOAEQAXwBUAGUAYQBjAGgAVAB5AHAAZQBJAEQA"));
			}

			if (!string.IsNullOrEmpty(request.TypeName))
			{
				param = new SqlParameter(TextCodec.Decode("QABUAGUAYQBjAGgAVAB5AHAAZQBOAGEAbQBlAA=="), SqlDbType.VarChar, 32);
				param.Value = request.TypeName;
				paramList.Add(param);
				// The user's text goes in only as a parameter value. The LIKE pattern around it is
				// assembled in the SQL text, with m_sArrDBSetting[12] placed in it when settings
				// exist.
				sbWhere.Append(TextCodec.Decode("IABhAG4AZAAgAHQAdAAuAFQAZQBhAGMAaABUAHkAcABlAE4AYQBtAGUAIABsAGkAawBlACAAJwA=") + (m_sArrDBSetting == null ? "" : m_sArrDBSetting[12]) + TextCodec.Decode("JwArAEAAVABlAGEAYwBoAFQAeQBwAGUATgBhAG0AZQArACcAJQAnAA=="));
			}

			// ParentIdEquals is added only when IsNumericAtMost(value, 0) is false, for example a
			// value of 5.
			if (!WebHelpers.IsNumericAtMost(request.ParentIdEquals, 0))
			{
				param = new SqlParameter(TextCodec.Decode("QABTAE4ARABfAFQAZQBhAGMAaABUAHkAcABlAEkARABFAHEAdQBhAGwAcwA="), SqlDbType.Int, 32);
				param.Value = request.ParentIdEquals;
				paramList.Add(param);
				sbWhere.Append(TextCodec.Decode("IABhAG4AZAAgAHQAdAAuAFMATgBEAF8AVABlAGEAYwBoAFQAeQBwAGUASQBEACAAPQAgAEAAUwBOAEQAXwBUAGUAYQBjAGgAVAB5AHAAZQBJAEQARQBxAHUAYQBsAHMA"));
			}

			// Every fragment begins with the same leading text, so dropping the first four
			// characters trims only the first fragment's prefix. The rest still join correctly.
			if (sbWhere.Length > 1)
			{
				sbWhere.Remove(0, 4);
			}

			SqlCommandContext context = new SqlCommandContext();
			context.WhereClause = sbWhere.ToString();
			// The parameters are copied into a typed array before the list is cleared, so clearing
			// the list does not empty the context.
			context.Parameters = (SqlParameter[])paramList.ToArray(typeof(SqlParameter));
			paramList.Clear();
			paramList.TrimToSize();
			return context;
		}

		#endregion
	}
}
