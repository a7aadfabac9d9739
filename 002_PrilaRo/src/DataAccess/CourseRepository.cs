/*
 * Wraps a course-list repository (RecordRepository3). It validates and saves records, deletes and
 * loads them by key, passes sort-order changes to QueryBuilder, and runs filtered, paged and
 * per-user queries. Each query method turns the non-empty fields of an OrderDetail into a where
 * clause plus matching SqlParameter objects through BuildCondition. It then passes that pair, an
 * encoded source string and a text picked by index from sqlTexts to the repository. Insert and
 * Update write only after the repository's validation returns an empty message, and they return
 * exceptions thrown while writing as message strings.
 */
namespace DataAccess
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Text;
    using System.Data.SqlClient;
    using App.Data;
    /// <summary>
    /// 数据层类库：课程列表的查询、排序、保存与删除
    /// </summary>
    public class CourseRepository
    {
        /// <summary>
        /// 定义运行环境
        /// </summary>
        private readonly LevelState runMode = LevelState.High;
        /// <summary>
        /// SQL text fragments read by fixed index (12, 33, 34, 36, 48, 50), so a supplied array
        /// needs at least 51 elements for every method to work. Only the constructors that take a
        /// string array set this field; otherwise it stays null.
        /// </summary>
        private string[] sqlTexts;
        public readonly int RetryCount = 0;
        private Models2.ConfigurationRecord configuration;
        /// <summary>
        /// Each instance creates its own repository, and every database call in this class is
        /// delegated to it.
        /// </summary>
        private DataAccess2.RecordRepository3 repository = new DataAccess2.RecordRepository3();
        /// <summary>
        /// 使用指定的字符串数组初始化CourseRepository对象
        /// </summary>
        /// <param name="e_param"></param>
        public CourseRepository(string[] e_param)
        {
            this.sqlTexts = e_param;
        }
        /// <summary>
        /// 使用实体类exam_courseclass的相关参数初始化CourseRepository对象
        /// </summary>
        /// <param name="exam_courseclass"></param>
        public CourseRepository(Models2.ConfigurationRecord exam_courseclass)
        {
            this.configuration = exam_courseclass;
        }
        /// <summary>
        /// 使用字符串数组和实体类exam_courseclass初始化CourseRepository对象
        /// </summary>
        /// <param name="e_param"></param>
        /// <param name="exam_courseclass"></param>
        public CourseRepository(string[] e_param, Models2.ConfigurationRecord exam_courseclass)
        {
            this.sqlTexts = e_param;
            this.configuration = exam_courseclass;
        }
        /// <summary>
        /// Leaves sqlTexts and configuration null. Any method on such an instance that indexes
        /// sqlTexts or reads configuration.UserId throws a NullReferenceException.
        /// </summary>
        public CourseRepository()
        {}

        /// <summary>
        /// Returns the result of repository.GetNextIdScalar unchanged.
        /// </summary>
        public string GetConnectionString()
        {
            return repository.GetNextIdScalar();
        }

        /// <summary>
        /// All arguments except iType go to QueryBuilder.ChangeSortOrder unchanged. iType is passed
        /// as given when runMode is High and negated otherwise, so an iType of 1 becomes -1.
        /// </summary>
        public void ChangeSortOrder(string IID, int iType, string ipName)
        {
            // runMode is a readonly field set to High at declaration, so the branch is fixed for
            // the life of the object.
            if (runMode == LevelState.High)
            {
                QueryBuilder.ChangeSortOrder(TextCodec.DecodeBase64("UwBOAFAAXwBDAG8AdQByAHMAZQBMAGkAcwB0ACAAYwBsAA=="), TextCodec.DecodeBase64("QwBvAHUAcgBzAGUATABpAHMAdABJAEQA"), IID, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), iType, ipName);
            }
            else
            {
                QueryBuilder.ChangeSortOrder(TextCodec.DecodeBase64("UwBOAFAAXwBDAG8AdQByAHMAZQBMAGkAcwB0ACAAYwBsAA=="), TextCodec.DecodeBase64("QwBvAHUAcgBzAGUATABpAHMAdABJAEQA"), IID, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), -iType, ipName);
            }
        }

        public void ChangeSortOrder(string IID, int iType, Models2.OrderDetail p_xUsersPara)
        {
            // The filter is built once before the branch, so both directions use the same where
            // clause and parameters.
            var DBParameters = BuildCondition(p_xUsersPara);
            if (runMode == LevelState.High)
            {
                QueryBuilder.ChangeSortOrder(TextCodec.DecodeBase64("UwBOAFAAXwBDAG8AdQByAHMAZQBMAGkAcwB0ACAAYwBsAA=="), TextCodec.DecodeBase64("QwBvAHUAcgBzAGUATABpAHMAdABJAEQA"), IID, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), iType, DBParameters.WhereClause, DBParameters.Parameters);
            }
            else
            {
                QueryBuilder.ChangeSortOrder(TextCodec.DecodeBase64("UwBOAFAAXwBDAG8AdQByAHMAZQBMAGkAcwB0ACAAYwBsAA=="), TextCodec.DecodeBase64("QwBvAHUAcgBzAGUATABpAHMAdABJAEQA"), IID, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), -iType, DBParameters.WhereClause, DBParameters.Parameters);
            }
        }

        public string Insert(Models2.OrderDetail p_xUsersPara)
        {
            // The validation result doubles as the error message: null or empty means the record
            // may be written.
            string strResult = repository.ValidateInsert(p_xUsersPara);
            // Every path through the loop body returns, so the body runs at most once and acts
            // like an if.
            while (string.IsNullOrEmpty(strResult))
            {
                // Missing keys are filled on the passed object itself, so the caller sees the
                // generated CourseListId and default UserId afterwards.
                if (string.IsNullOrEmpty(p_xUsersPara.CourseListId)) p_xUsersPara.CourseListId = repository.ExecuteTextScalar();
                // This line runs before the try block, so a null configuration raises an exception
                // to the caller instead of returning a message.
                if (string.IsNullOrEmpty(p_xUsersPara.UserId)) p_xUsersPara.UserId = configuration.UserId;
                var objConn = SqlHelper.CreateConnection();
                objConn.Open();

                try
                {
                    strResult = repository.Insert(objConn, p_xUsersPara);
                    return strResult;
                }
                catch (Exception exp)
                {
                    // Exceptions from the insert are turned into the returned string, so callers
                    // must treat any non-empty result as failure.
                    return exp.Message;
                }
                finally
                {
                    // The connection opened above is closed on every exit from the try, including
                    // a returned exception message.
                    objConn.Close();
                }
            }
            return strResult;
        }

        public string Update(Models2.OrderDetail p_xUsersPara)
        {
            // As in Insert, an empty validation result is the only case that reaches the database.
            string strResult = repository.ValidateUpdate(p_xUsersPara);
            while (string.IsNullOrEmpty(strResult))
            {
                if(string.IsNullOrEmpty(p_xUsersPara.UserId)) p_xUsersPara.UserId = configuration.UserId;
                var objConn = SqlHelper.CreateConnection();
                objConn.Open();
                // The record update and the class-link check share one transaction, so they commit
                // or roll back together.
                SqlTransaction objTransaction = objConn.BeginTransaction();

                try
                {
                    strResult = repository.Update(objTransaction, p_xUsersPara);

                    // The link check runs only when the record's class actually changes and the
                    // update itself reported no error. For example, OriginalClassId "A" with
                    // TargetClassId "B" runs it; "A" with "A" skips it.
                    if (p_xUsersPara.OriginalClassId != p_xUsersPara.TargetClassId && string.IsNullOrEmpty(strResult))
                    {
                        strResult = repository.CheckRecordLink(objTransaction, p_xUsersPara.OriginalClassId,
                            p_xUsersPara.TargetClassId);
                    }

                    // 成功则提交事务，否则回退事务
                    if (string.IsNullOrEmpty(strResult)) objTransaction.Commit();
                    else objTransaction.Rollback();
                    return strResult;
                }
                catch (Exception exp)
                {
                    // Any exception rolls back the whole transaction before the message is
                    // returned.
                    objTransaction.Rollback();
                    return exp.Message;
                }
                finally
                {
                    objConn.Close();
                }
            }
            return strResult;
        }

		public string Delete( string key )
		{
			// No validation or transaction here; the repository's result string is returned as is.
			return repository.Delete( key);
		}

        //获取指定CourseClassList绑定的实体类
        public Models2.OrderDetail Load(string key)
        {
            return repository.Load(key);
        }

        /// <summary>
        /// 统计满足条件的记录数
        /// </summary>
        /// <param name="detail"></param>
        /// <returns></returns>
        public string Count(Models2.OrderDetail detail)
        {
            // The filter comes from BuildCondition, the same builder the listing queries use.
            SqlCommandContext MyDBPara = BuildCondition(detail);
            return repository.Count(MyDBPara.WhereClause, MyDBPara.Parameters);
        }

        /// <summary>
        /// Paged query using the repository's default ordering string and this instance's runMode.
        /// startNum and numSum are passed through without checks.
        /// </summary>
        public DataSet QueryDataSet(Models2.OrderDetail detail, int startNum, int numSum)
        {            
            string strWhere = TextCodec.DecodeBase64("UwBOAFAAXwBDAG8AdQByAHMAZQBMAGkAcwB0ACAAYwBsACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzACAAYwBjACAAbwBuACAAYwBsAC4AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAA9AGMAYwAuAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQA");
            string sql = sqlTexts[34];
            SqlCommandContext MyDBPara = BuildCondition(detail);
            return this.repository.QueryDataSet(sql, strWhere, MyDBPara.WhereClause, MyDBPara.Parameters, startNum, numSum, TextCodec.DecodeBase64("YwBsAC4AcwBvAHIAdABOAHUAbQA="), runMode);
        }

        /// <summary>
        /// Same as the overload above, but the caller chooses the order-by text and mode.
        /// </summary>
        public DataSet QueryDataSet(Models2.OrderDetail detail, int startNum, int numSum, string strOrderBy, LevelState mode)
        {
            string strWhere = TextCodec.DecodeBase64("UwBOAFAAXwBDAG8AdQByAHMAZQBMAGkAcwB0ACAAYwBsACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzACAAYwBjACAAbwBuACAAYwBsAC4AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAA9AGMAYwAuAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQA");
			string sql = sqlTexts[34];
			SqlCommandContext MyDBPara = BuildCondition( detail );
			return this.repository.QueryDataSet( sql, strWhere, MyDBPara.WhereClause, MyDBPara.Parameters, startNum, numSum, strOrderBy, mode );
        }

		/// <summary>
		/// Unpaged variant. It uses the text at index 36 instead of 34.
		/// </summary>
		public DataSet QueryDataSet( Models2.OrderDetail detail )
        {
			string t = sqlTexts[36];
			string strFrom = TextCodec.DecodeBase64("UwBOAFAAXwBDAG8AdQByAHMAZQBMAGkAcwB0ACAAYwBsACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzACAAYwBjACAAbwBuACAAYwBsAC4AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAA9AGMAYwAuAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQA");
            SqlCommandContext MyDBPara = BuildCondition(detail);
            return this.repository.QueryDataSet(t, strFrom, MyDBPara.WhereClause, MyDBPara.Parameters);
        } 

		// 根据实体的非空字段构造查询条件和参数
		private SqlCommandContext BuildCondition(Models2.OrderDetail t)
        {
            // Parameters and where fragments are appended in the same order, one pair per
            // non-empty field, so at most five parameters are produced.
            var arrPara = new ArrayList(5);
            var sb = new StringBuilder();

            // The class id is filtered only when IsNotGreaterThan returns false for it against the
            // encoded comparison value.
            if (!WebHelpers.IsNotGreaterThan(t.CourseClassId, TextCodec.DecodeBase64("MAA=")))
            {
                arrPara.Add(new SqlParameter(TextCodec.DecodeBase64("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAA=="), SqlDbType.VarChar, 32) { Value = t.CourseClassId });
                sb.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAGMAbAAuAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQAIABsAGkAawBlACAAQABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEACsAJwAlACcA"));
            }

            if (!string.IsNullOrEmpty(t.CourseName))
            {
                arrPara.Add(new SqlParameter(TextCodec.DecodeBase64("QABDAG8AdQByAHMAZQBOAGEAbQBlAA=="), SqlDbType.VarChar, 32) { Value = t.CourseName });
                // sqlTexts[12] is spliced into the where text. This condition and the KeyWord one
                // need sqlTexts to be set when their field is non-empty.
                sb.Append(string.Concat(TextCodec.DecodeBase64("IABhAG4AZAAgAGMAbAAuAEMAbwB1AHIAcwBlAE4AYQBtAGUAIABsAGkAawBlACAAJwA="), sqlTexts[12], TextCodec.DecodeBase64("")));
            }

            if (!string.IsNullOrEmpty(t.ProvideUnit))
            {
                arrPara.Add(new SqlParameter(TextCodec.DecodeBase64("QABQAHIAbwB2AGkAZABlAFUAbgBpAHQA"), SqlDbType.VarChar, 32) { Value = t.ProvideUnit });
                sb.Append(string.Concat(TextCodec.DecodeBase64("IABhAG4AZAAgAGMAbAAuAFAAcgBvAHYAaQBkAGUAVQBuAGkAdAAgAGwAaQBrAGUAIAAnAA=="), sqlTexts[12], TextCodec.DecodeBase64("JwArAEAAUAByAG8AdgBpAGQAZQBVAG4AaQB0ACsAJwAlACcA")));
            }

            if (!string.IsNullOrEmpty(t.Author))
            {
                arrPara.Add(new SqlParameter(TextCodec.DecodeBase64("QABBAHUAdABoAG8AcgA="), SqlDbType.VarChar, 32) { Value = t.Author });
                sb.Append(string.Concat(TextCodec.DecodeBase64("IABhAG4AZAAgAGMAbAAuAEEAdQB0AGgAbwByACAAbABpAGsAZQAgACcA"), sqlTexts[12], TextCodec.DecodeBase64("JwArAEAAQQB1AHQAaABvAHIAKwAnACUAJwA=")));
            }

            if (!string.IsNullOrEmpty(t.KeyWord))
            {
                arrPara.Add(new SqlParameter(TextCodec.DecodeBase64("QABLAGUAeQBXAG8AcgBkAA=="), SqlDbType.VarChar, 32) { Value = t.KeyWord });
                sb.Append(string.Concat(TextCodec.DecodeBase64("IABhAG4AZAAgAGMAbAAuAEsAZQB5AFcAbwByAGQAIABsAGkAawBlACAAJwA="), sqlTexts[12], TextCodec.DecodeBase64("")));
            }

            // With no filters the builder stays empty, so the where clause is an empty string and
            // the parameter array has length zero.
            if (sb.Length > 1)
                sb.Remove(0, 4);   // 删除开头的 " and"

            var result = new SqlCommandContext();
            result.WhereClause = sb.ToString();
            // ArrayList.ToArray with a type creates a new SqlParameter array, which needs the cast
            // because the method returns Array.
            result.Parameters = (SqlParameter[])arrPara.ToArray(typeof(SqlParameter));

            // The result already holds the copied array, so clearing the list afterwards does not
            // affect the returned parameters.
            arrPara.Clear();
            arrPara.TrimToSize();
            return result;
        }

        /// <summary>
        /// Fetches one record by key through a single parameter, without BuildCondition. It uses
        /// sqlTexts[48] as the query text.
        /// </summary>
        public DataSet QueryById(string courseListId)
        {
            string sql = sqlTexts[48];
            string sqlFrom = TextCodec.DecodeBase64("UwBOAFAAXwBDAG8AdQByAHMAZQBMAGkAcwB0ACAAYwBsACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzACAAYwBjACAAbwBuACAAYwBsAC4AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAA9AGMAYwAuAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQA");

            string sqlWhere = TextCodec.DecodeBase64("YwBsAC4AQwBvAHUAcgBzAGUATABpAHMAdABJAEQAIAA9AEAAQwBvAHUAcgBzAGUATABpAHMAdABJAEQA");
            SqlParameter[] param =
            {
                new SqlParameter(TextCodec.DecodeBase64("QABDAG8AdQByAHMAZQBMAGkAcwB0AEkARAA="), courseListId)
            };
            return this.repository.QueryDataSet(sql, sqlFrom, sqlWhere, param);
        }

        /// <summary>
        /// Like QueryDataSet, but it uses the repository's paged query with a caller-supplied
        /// order-by and no run mode.
        /// </summary>
        public DataSet QueryPage(Models2.OrderDetail detail, int startNum, int numSum, string orderBy)
        {
			string t = sqlTexts[34];
			SqlCommandContext MyDBPara = BuildCondition( detail );
            return this.repository.QueryDataSetPaged(t, TextCodec.DecodeBase64("UwBOAFAAXwBDAG8AdQByAHMAZQBMAGkAcwB0ACAAYwBsACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzACAAYwBjACAAbwBuACAAYwBsAC4AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAA9AGMAYwAuAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQA"), MyDBPara.WhereClause, MyDBPara.Parameters, startNum, numSum, orderBy);
        }

        #region Teacher
        public DataSet QueryDistinct(Models2.OrderDetail detail)
        {
			var sSelect = sqlTexts[36];
			// The middle fragment depends on whether sqlTexts[33] equals an encoded value:
			// sqlTexts[50] is used when it does, an encoded fragment otherwise. The parts are
			// concatenated in array order, and the literal @UserID sits between two encoded
			// pieces.
			var parts = new[]{TextCodec.DecodeBase64("UwBOAFAAXwBDAG8AdQByAHMAZQBMAGkAcwB0ACAAYwBsACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzACAAYwBjACAAbwBuACAAYwBsAC4AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAA9AGMAYwAuAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQA"), sqlTexts[33] == TextCodec.DecodeBase64("MAA=") ? sqlTexts[50] : TextCodec.DecodeBase64("IABpAG4AbgBlAHIAIAA="), TextCodec.DecodeBase64("IABqAG8AaQBuACAAKABzAGUAbABlAGMAdAAgAGQAaQBzAHQAaQBuAGMAdAAgAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAFYAaQBlAHcAVQBzAGUAcgAgAHcAaABlAHIAZQAgACgAVQBzAGUAcgBJAEQAPQA="), "@UserID", TextCodec.DecodeBase64("IABvAHIAIABVAHMAZQByAEkARAA9ADEAKQApACAAYwBjAHYAdQAgAG8AbgAgAGMAYwAuAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQAPQBjAGMAdgB1AC4AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAA=")};
			SqlCommandContext condition = BuildCondition( detail );
			// The per-user parameter is appended after the filter parameters, so its name must not
			// match any name BuildCondition produces.
			var parameters = new List<SqlParameter>(condition.Parameters)
			{
				new SqlParameter("@UserID", (object)configuration.UserId ?? DBNull.Value)
			};
			return this.repository.QueryDataSet( sSelect, string.Concat(parts), condition.WhereClause, parameters.ToArray() );
        }
        #endregion

        #region The names the pages call these members by
        /// <summary>
        /// Hands the id list and state to BatchRunner.Run together with the repository's row-delete
        /// and state-update methods as delegates. What Run does with them is decided there.
        /// </summary>
        public string BatchOperate(string ids, string state) { return BatchRunner.Run(ids, state, this.repository.DeleteCourseRows, this.repository.SetCourseState); }
        #endregion
    }
}
