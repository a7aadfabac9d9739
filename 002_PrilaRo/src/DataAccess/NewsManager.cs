/*
 * Wraps a news service to save, update, delete, load, count and page records held in Shipment
 * objects. Count, the three listing methods and the Shipment overload of ChangeSortOrder all pass
 * the Shipment through BuildCondition, which turns its non-empty title and id into SqlParameters
 * plus a WHERE text. Insert and Update open their own connection and return a string in which null
 * or empty means success and anything else is a validation or exception message. The fragments and
 * config set by the constructors feed both BuildCondition and the fixed-column GetPage.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using Models2;
using DataAccess2;
using App.Data;
using System.Collections;

namespace DataAccess {
	public class NewsManager
	{
		#region 性能
		public readonly int DefaultOffset = 0;
		#endregion

		#region 字段
		/// <summary>
		/// Optional array. Only indices 12 and 46 are read, and a null array counts as empty
		/// strings at both positions. A non-null array with fewer than 47 elements makes those
		/// reads throw IndexOutOfRangeException.
		/// </summary>
		private string[] fragments;
		/// <summary>
		/// Only set by the constructors that take it. The fixed-column GetPage and BuildCondition
		/// read its members, so instances built without a config can throw NullReferenceException
		/// on those paths.
		/// </summary>
		private ConfigurationRecord config;
		private NewsService newsService = new NewsService();
        /// <summary>
        /// Set to High here and changed by no constructor, so ChangeSortOrder always passes step
        /// unchanged and the fixed-column GetPage always sends High to the service.
        /// </summary>
        private readonly LevelState levelState = LevelState.High;
		#endregion

		#region 构造函数
		public NewsManager(string[] fragments)
		{
			this.fragments = fragments;
		}

		public NewsManager(ConfigurationRecord config)
		{
			this.config = config;
		}

		public NewsManager(string[] fragments, ConfigurationRecord config)
		{
			this.fragments = fragments;
			this.config = config;
		}

		public NewsManager() { }
		#endregion

		public string ExecuteBlankQuery()
		{
			return newsService.ExecuteBlankQuery();
		}

		public void ChangeSortOrder(string id, int step, string condition)
        {
            // When the state is not High the step is negated, reversing the move, so a step of 2
            // would be sent as -2.
            if (this.levelState != LevelState.High)
            {
                QueryBuilder.ChangeSortOrder(TextCodec.DecodeBase64("UwBOAEkAXwBOAGUAdwBzACAAbgBzAA=="), TextCodec.DecodeBase64(""), id, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), -step, condition);
            }
            else
            {
                QueryBuilder.ChangeSortOrder(TextCodec.DecodeBase64("UwBOAEkAXwBOAGUAdwBzACAAbgBzAA=="), TextCodec.DecodeBase64(""), id, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), step, condition);
            }
		}

        /// <summary>
        /// Works like the string overload, but the filter comes from BuildCondition, so the title
        /// and id values travel as SqlParameters alongside the WHERE text.
        /// </summary>
        public void ChangeSortOrder(string id, int step, Shipment news)
        {
            Shipment t = news;
            SqlCommandContext context = BuildCondition(t);

            if (this.levelState != LevelState.High)
            {
                QueryBuilder.ChangeSortOrder(TextCodec.DecodeBase64("UwBOAEkAXwBOAGUAdwBzACAAbgBzAA=="), TextCodec.DecodeBase64(""), id, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), -step, context.WhereClause, context.Parameters);
            }
            else
            {
                QueryBuilder.ChangeSortOrder(TextCodec.DecodeBase64("UwBOAEkAXwBOAGUAdwBzACAAbgBzAA=="), TextCodec.DecodeBase64(""), id, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), step, context.WhereClause, context.Parameters);
            }
        }

		public string Insert(Shipment news)
		{
			// Validation runs before any connection is opened, so a rejected record costs no
			// database work and nothing is saved.
			string message = newsService.ValidateInsert(news);
			if (!System.String.IsNullOrEmpty(message)) return message;

			// A null or empty SortNum gets the service's next number so the new record has a sort
			// position. A value the caller supplies is kept as it is.
			if (System.String.IsNullOrEmpty(news.SortNum))
			{
				news.SortNum = newsService.GetNextSortNum();
			}
			// Open is outside the try, so a failure to connect propagates as an exception instead
			// of being returned as a message.
			SqlConnection cn = SqlHelper.CreateConnection();
			cn.Open();
			try
			{
				return newsService.SaveNews(cn, news);
			}
			catch (Exception ex)
			{
				// A save exception becomes the return value, so callers must treat any non-empty
				// string as failure.
				return ex.Message;
			}
			finally
			{
				cn.Close();
			}
		}

		public string Update(Shipment news)
		{
			string message = newsService.ValidateUpdate(news);
			if (!String.IsNullOrEmpty(message)) return message;

			SqlConnection cn = SqlHelper.CreateConnection();
			cn.Open();
			// One transaction covers both the update and the reply move, so they are committed or
			// rolled back together.
			SqlTransaction tr = cn.BeginTransaction();
			try
			{
				string info = newsService.UpdateNews(tr, news);
				// MoveReplies runs only when the update reported no error and the ids differ. For
				// example, NewsId "5" with TargetId "9" calls MoveReplies with "5" then "9", while
				// equal ids skip the move.
				if (String.IsNullOrEmpty(info) && news.NewsId != news.TargetId)
				{
					info = newsService.MoveReplies(tr, news.NewsId, news.TargetId);
				}
				// A non-empty message from either step undoes both steps before the message is
				// returned.
				if (!String.IsNullOrEmpty(info))
					tr.Rollback();
				else
					tr.Commit();
				return info;
			}
			catch (Exception ex)
			{
				tr.Rollback();
				return ex.Message;
			}
			finally
			{
				cn.Close();
			}
		}

		public string Delete(string newsId)
		{
			return newsService.DeleteNews(newsId);
		}

		public Shipment Load(string newsId)
		{
			return newsService.GetNews(newsId);
		}

		public string Count(Shipment news)
		{
            SqlCommandContext context = BuildCondition(news);
            return newsService.Count(context.WhereClause, context.Parameters);
		}

		/// <summary>
        /// 分页。固定5个参数，用于列出记录。
		/// </summary>
		/// <returns>返回查询的记录集。</returns>
		public DataSet GetPage(Shipment news, int pageIndex, int pageSize)
        {
            // The select list is joined from five parts in order: a decoded prefix, fragments[46]
            // (empty when fragments is null), a decoded part, config.UserId and a decoded suffix.
            // The user id therefore enters the query as text, not as a SqlParameter.
            string[] dof=new string[5];
            dof[0]=TextCodec.DecodeBase64("bgBzAC4ATgBlAHcAcwBJAEQALABuAHMALgBOAGUAdwBzAFQAaQB0AGwAZQAsAGkAcwB0AG8AcAA9AGMAYQBzAGUAIABuAHMALgBpAHMAdABvAHAAIAB3AGgAZQBuACAAMQAgAHQAaABlAG4AIAAnAG5/dpgnACAAZQBsAHMAZQAgACcAbmYakCcAZQBuAGQALAB1AHMALgB1AHMAZQByAG4AYQBtAGUALABjAGEAbgBWAGkAZQB3AD0AYwBhAHMAZQAgAHcAaABlAG4AIAAoACcA");
            dof[1]=fragments == null ? "" : fragments[46];
            dof[2]=TextCodec.DecodeBase64("");
            dof[3]=config.UserId;
            dof[4]=TextCodec.DecodeBase64("");
            
			// BuildCondition runs twice, once for the text and once for the parameters. Each call
			// builds fresh SqlParameter objects from the same Shipment, so the two results agree
			// as long as news is not changed in between.
			return newsService.FillNewsDataSet(
			    System.String.Concat(dof),
                TextCodec.DecodeBase64("UwBOAEkAXwBOAGUAdwBzACAAbgBzACAAbABlAGYAdAAgAGoAbwBpAG4AIABzAG4AcwBfAHUAcwBlAHIAIAB1AHMAIABvAG4AIABuAHMALgBBAGQAZABVAHMAZQByAEkARAA9AHUAcwAuAHUAcwBlAHIAaQBkAA=="),
                BuildCondition(news).WhereClause,
                BuildCondition(news).Parameters,
                pageIndex,
                pageSize,
                TextCodec.DecodeBase64("bgBzAC4AcwBvAHIAdABOAHUAbQA="),
                levelState);
        }

		/// <summary>
        /// 分页。
		/// </summary>
		/// <returns>返回查询的记录集。</returns>
		public DataSet GetPage(Shipment news, int pageIndex, int pageSize, string orderBy, LevelState state)
		{
            // Unlike the fixed-column overload, the caller supplies the ordering and the state
            // that the service receives.
            return newsService.FillNewsDataSet(
                TextCodec.DecodeBase64(""),
                TextCodec.DecodeBase64("UwBOAEkAXwBOAGUAdwBzACAAbgBzAA=="),
                BuildCondition(news).WhereClause,
                BuildCondition(news).Parameters,
                pageIndex,
                pageSize,
                orderBy,
                state);
		}

		/// <summary>
        /// 用于列出记录。
		/// </summary>
		/// <returns>返回查询的记录集。</returns>
		public DataSet GetList(Shipment news)
        {
            // Same filter as the paging methods but without page arguments, so the service
            // receives only the columns, the source and the condition.
            return newsService.FillNewsDataSet(
                TextCodec.DecodeBase64("bgBzAC4ATgBlAHcAcwBJAEQALABuAHMALgBOAGUAdwBzAFQAaQB0AGwAZQAsAGkAcwB0AG8AcAA9AGMAYQBzAGUAIABuAHMALgBpAHMAdABvAHAAIAB3AGgAZQBuACAAMQAgAHQAaABlAG4AIAAnAG5/dpgnACAAZQBsAHMAZQAgACcAbmYakCcAZQBuAGQALAB1AHMALgB1AHMAZQByAG4AYQBtAGUALABjAG8AbgB2AGUAcgB0ACgAdgBhAHIAYwBoAGEAcgAoADEAOAApACwAbgBzAC4AaQBuAHQAaQBtAGUALAAxADIAMAApAGkAbgB0AGkAbQBlACwAbgBlAHcAcwBjAG8AbgB0AGUAbgB0ACwAbgBzAC4AQQBsAGwAbwB3AEMAbwBtAG0AZQBuAHQAcwA="),
                TextCodec.DecodeBase64("UwBOAEkAXwBOAGUAdwBzACAAbgBzACAAbABlAGYAdAAgAGoAbwBpAG4AIABzAG4AcwBfAHUAcwBlAHIAIAB1AHMAIABvAG4AIABuAHMALgBBAGQAZABVAHMAZQByAEkARAA9AHUAcwAuAHUAcwBlAHIAaQBkAA=="),
                BuildCondition(news).WhereClause,
                BuildCondition(news).Parameters);
		}

		public DataSet GetPagedDataSet(Shipment news, int pageIndex, int pageSize, string orderBy)
        {
            // Uses FillPagedNews, which is given no state, and the caller chooses the ordering.
            return newsService.FillPagedNews(
                TextCodec.DecodeBase64(""),
                TextCodec.DecodeBase64("UwBOAEkAXwBOAGUAdwBzACAAbgBzAA=="),
                BuildCondition(news).WhereClause,
                BuildCondition(news).Parameters,
                pageIndex,
                pageSize,
                orderBy);
		}

		public DataSet GetReplyUsers(string newsId)
		{
			return newsService.GetReplyUsers(newsId);
		}



        private SqlCommandContext BuildCondition(Shipment t)
        {
            // The capacity of 2 matches the most parameters this method can add: one for the title
            // and one for the id.
            ArrayList parameters = new ArrayList(2);
            StringBuilder where = new StringBuilder();

            //参数
            if (!String.IsNullOrEmpty(t.NewsTitle))
            {
                SqlParameter titleParam = new SqlParameter(TextCodec.DecodeBase64("QABOAGUAdwBzAFQAaQB0AGwAZQA="), SqlDbType.VarChar, 32);
                titleParam.Value = t.NewsTitle;
                parameters.Add(titleParam);

                where.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAG4AcwAuAE4AZQB3AHMAVABpAHQAbABlACAAbABpAGsAZQAgACcA") + (fragments == null ? "" : fragments[12]) + TextCodec.DecodeBase64(""));
            }
            if (!String.IsNullOrEmpty(t.NewsId))
            {
                SqlParameter idParam = new SqlParameter(TextCodec.DecodeBase64("QABOAGUAdwBzAEkARAA="), SqlDbType.VarChar, 32);
                idParam.Value = t.NewsId;
                parameters.Add(idParam);

                where.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAG4AcwAuAE4AZQB3AHMASQBEACAAPQBAAE4AZQB3AHMASQBEAA=="));
            }
            // The extra clause is appended only when every test holds: fragments[46] differs from
            // one decoded value, UserLevel differs from another, and each Permissions.IndexOf
            // returns a negative result.
            if ((fragments == null ? "" : fragments[46]) != TextCodec.DecodeBase64("MAA=")
                && this.config.UserLevel != TextCodec.DecodeBase64("OQA5ADkA")
                && config.Permissions.IndexOf(TextCodec.DecodeBase64("")) < 0
                && config.Permissions.IndexOf(TextCodec.DecodeBase64("")) < 0
                && config.Permissions.IndexOf(TextCodec.DecodeBase64("")) < 0
                && config.Permissions.IndexOf(TextCodec.DecodeBase64("")) < 0
                && config.Permissions.IndexOf(TextCodec.DecodeBase64("")) < 0)
            {
                where.Append(TextCodec.DecodeBase64("") + config.UserId + TextCodec.DecodeBase64(""));
            }
            // When more than one character was appended, the first four characters are removed.
            // With nothing appended, the WHERE text stays empty.
            if (where.Length > 1)
                where.Remove(0, 4);

            //生成返回值
            SqlCommandContext context = new SqlCommandContext();
            context.WhereClause = where.ToString();
            // The typed copy keeps insertion order, so the title parameter comes before the id
            // parameter when both are present.
            context.Parameters = (SqlParameter[])parameters.ToArray(typeof(SqlParameter));
            // Clearing the list after the copy leaves the returned array untouched.
            parameters.Clear();
            parameters.TrimToSize();
            return context;
        }
	}
}
