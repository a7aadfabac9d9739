/*
 * Business layer over course class records that hands most calls straight to one
 * CourseClassRepository instance. Insert and Update each open their own SqlConnection and
 * SqlTransaction, and chain the record write with the two relation saves so that the first failing
 * step rolls back all of them. DeleteOrSetState runs a comma-separated batch inside one
 * transaction. Count, the paging and list methods, and the second ChangeSortOrder overload all get
 * their filter text and SqlParameter array from GetComModelFromModel. The name filter there reads
 * GUIDKey, so only instances built with a key array can use it.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using App.Data;
using DataAccess2;
using Models2;

namespace DataAccess
{
	/// <summary>
	/// 课程分类的业务逻辑处理类。
	/// </summary>
	public class SqlDataService3
	{
        #region 变量声明.

        /// <summary>
        /// Key array passed in by the first and third constructors and read only by the name filter
        /// in GetComModelFromModel. It stays null after the other two constructors.
        /// </summary>
        string[] GUIDKey;

        /// <summary>
        /// 组件选项信息.
        /// </summary>
        private ConfigurationRecord comOption;

		/// <summary>
		/// One repository per service instance, shared by every method here. Transactional calls
		/// pass it the SqlTransaction opened by this class.
		/// </summary>
		CourseClassRepository dalCourseClass = new CourseClassRepository();
        /// <summary>
        /// No constructor assigns this readonly field, so it is always LevelState.Low.
        /// ChangeSortOrder takes its else branch, and the three-argument GetPage passes Low to the
        /// data layer.
        /// </summary>
        readonly LevelState cs = LevelState.Low;

        /// <summary>
        /// Public readonly constant that no method in this class reads.
        /// </summary>
        public readonly int DefaultValue = 0;

        #endregion

        #region 构造函数
        /// <summary>
		/// 构造函数。
		/// </summary>
		public SqlDataService3(string[] keyGuid)
		{
			// Only the key array is stored here, so comOption stays null.
			GUIDKey=keyGuid;
		}

        /// <summary>
        /// 构造函数.
        /// </summary>
        /// <param name="_comOption">组件选项信息.</param>
        public SqlDataService3(ConfigurationRecord _comOption)
        {
            comOption = _comOption;
        }

        /// <summary>
        /// 构造函数.
        /// </summary>
        /// <param name="keyguid">key.</param>
        /// <param name="_comOption">option.</param>
        public SqlDataService3(string[] keyguid, ConfigurationRecord _comOption)
        {
            // Both the key array and the option record are stored, so this is the constructor that
            // leaves the name filter in GetComModelFromModel usable.
            GUIDKey = keyguid;
            comOption = _comOption;
        }

        /// <summary>
		/// 构造函数。
		/// </summary>
		public SqlDataService3()
        {
            
        }
		#endregion

        static SqlDataService3()
        {
            
        }

		#region 方法和函数.

        /// <summary>
        /// 调用数据层的默认取值方法.
        /// </summary>
        /// <returns>string.</returns>
        public string ExecuteDefaultScalar()
        {
            // Passes the repository's result through unchanged.
            return dalCourseClass.ExecuteDefaultScalar();
        }

        #region 插入新记录

        /// <summary>
        /// 插入新记录.
        /// </summary>
        /// <param name="_courseClassID">课程分类ID.</param>
        /// <param name="flag">标志.</param>
        /// <param name="_sortNum">排序号.</param>
        public void ChangeSortOrder(string _courseClassID, int flag, string _sortNum)
        {
            // Because cs is Low, the else call runs and QueryBuilder receives -flag. For example,
            // a flag of 1 arrives as -1.
            if (cs == LevelState.High)
                QueryBuilder.ChangeSortOrder(TextCodec.Decode("UwBOAEQAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMAIABjAGMA"), TextCodec.Decode(""), _courseClassID, TextCodec.Decode("cwBvAHIAdABOAHUAbQA="), flag, _sortNum);
            else
                QueryBuilder.ChangeSortOrder(TextCodec.Decode("UwBOAEQAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMAIABjAGMA"), TextCodec.Decode(""), _courseClassID, TextCodec.Decode("cwBvAHIAdABOAHUAbQA="), -flag, _sortNum);
        }

        /// <summary>
        /// 插入新记录.
        /// </summary>
        /// <param name="_courseClassID">课程分类ID.</param>
        /// <param name="flag">标志.</param>
        /// <param name="_model">查询条件实体.</param>
        public void ChangeSortOrder(string _courseClassID, int flag, SegmentBundle _model)
        {
            // The filter is built before the branch so that both calls share the same condition
            // text and parameters.
            SqlCommandContext comModel = GetComModelFromModel(_model);
            if (cs == LevelState.High)
                QueryBuilder.ChangeSortOrder(TextCodec.Decode("UwBOAEQAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMAIABjAGMA"), TextCodec.Decode(""), _courseClassID, TextCodec.Decode("cwBvAHIAdABOAHUAbQA="), flag, comModel.csVar, comModel.arVar);
            else
                QueryBuilder.ChangeSortOrder(TextCodec.Decode("UwBOAEQAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMAIABjAGMA"), TextCodec.Decode(""), _courseClassID, TextCodec.Decode("cwBvAHIAdABOAHUAbQA="), -flag, comModel.csVar, comModel.arVar);
        }
        #endregion

        /// <summary>
        /// 在事务中添加记录并保存用户关系.
        /// </summary>
        /// <param name="_model">实体.</param>
        /// <returns>出错信息,成功时为空.</returns>
        public string Insert(SegmentBundle _model)
        {
            // If ParentClassID begins with CourseClassID, the method returns before validation or
            // any database work. An empty CourseClassID also matches, because IndexOf("") is 0.
            string s = _model.ParentClassID;
            string t_s = _model.CourseClassID;
            if (s.IndexOf(t_s) == 0)
                return TextCodec.Decode("");

            // A non-empty message from the repository's validation is returned unchanged, and
            // nothing is written.
            string s_check = dalCourseClass.ValidateInsert(_model);
            if (!string.IsNullOrEmpty(s_check))
                return s_check;

            // A sort number is assigned only when the caller left it empty, and it is written back
            // onto the caller's model.
            if (string.IsNullOrEmpty(_model.SortNum))
                _model.SortNum = dalCourseClass.GetNextSortNumber();
            // The connection and transaction are created here, and the finally block closes the
            // connection on every exit path after Open succeeds.
            SqlConnection sqlConn = SqlHelper.CreateConnection();
            sqlConn.Open();
            SqlTransaction sqlTran = sqlConn.BeginTransaction();
            try
            {
                // Each later step runs only while the previous result counts as success, meaning
                // it is empty or an integer string. A repository call that returns a number
                // therefore does not stop the chain. The relation saves pass a fixed decoded value
                // as their fourth argument, while Update passes OriginalCourseClassID in that
                // position.
                string s1 = dalCourseClass.Insert(sqlTran, _model);
                if (string.IsNullOrEmpty(s1) || WebHelpers.IsInteger(s1))
                    s1 = dalCourseClass.SaveUserCourseClassRelations(sqlTran, _model.CourseClassID, _model.UserIDs, TextCodec.Decode("LQAxAA=="));
                if (string.IsNullOrEmpty(s1) || WebHelpers.IsInteger(s1))
                    s1 = dalCourseClass.SaveViewCourseClassRelations(sqlTran, _model.CourseClassID, _model.ViewUserIDs, TextCodec.Decode("LQAxAA=="));
                // Success returns an empty string. A non-integer message from any step rolls back
                // the record and both relation saves together, and that message is returned.
                if (string.IsNullOrEmpty(s1) || WebHelpers.IsInteger(s1))
                {
                    sqlTran.Commit();
                    return "";
                }
                sqlTran.Rollback();
                return s1;
            }
            catch (Exception ex)
            {
                // An exception from any step is turned into its message after rollback, so callers
                // see failures only as returned text.
                sqlTran.Rollback();
                return ex.Message;
            }
            finally
            {
                sqlConn.Close();
            }
        }

        /// <summary>
        /// 在事务中更改记录并保存用户关系.
        /// </summary>
        /// <param name="_model">实体.</param>
        /// <returns>出错信息,成功时为空.</returns>
        public string Update(SegmentBundle _model)
        {
            string s = _model.ParentClassID;
            string t_s = _model.CourseClassID;
            // Same early-return rule as Insert: a ParentClassID that starts with CourseClassID
            // ends the call with no validation or write.
            if (s.IndexOf(t_s) == 0)
                return TextCodec.Decode("");

            string s_check = dalCourseClass.ValidateUpdate(_model);
            if (!string.IsNullOrEmpty(s_check))
                return s_check;

            // EditTime is filled from the local clock only when it is empty, using the decoded
            // format string, and it is written back onto the model.
            if (string.IsNullOrEmpty(_model.EditTime))
                _model.EditTime = DateTime.Now.ToString(TextCodec.Decode("eQB5AHkAeQAtAE0ATQAtAGQAZAAgAEgASAA6AG0AbQA6AHMAcwA="));

            SqlConnection sqlConn = SqlHelper.CreateConnection();
            sqlConn.Open();
            SqlTransaction sqlTran = sqlConn.BeginTransaction();
            try
            {
                // Unlike Insert, only an empty result counts as success here. An integer string
                // returned by Update stops the chain and is rolled back.
                string s1 = dalCourseClass.Update(sqlTran, _model);
                if (string.IsNullOrEmpty(s1))
                    s1 = dalCourseClass.SaveUserCourseClassRelations(sqlTran, _model.CourseClassID, _model.UserIDs, _model.OriginalCourseClassID);
                if (string.IsNullOrEmpty(s1))
                    s1 = dalCourseClass.SaveViewCourseClassRelations(sqlTran, _model.CourseClassID, _model.ViewUserIDs, _model.OriginalCourseClassID);
                // ChangeId runs last and only when the ID differs from OriginalCourseClassID. The
                // record and relations are therefore saved under CourseClassID, with
                // OriginalCourseClassID passed alongside, before the ID change itself.
                if (_model.CourseClassID != _model.OriginalCourseClassID && string.IsNullOrEmpty(s1))
                    s1 = dalCourseClass.ChangeId(sqlTran, _model.CourseClassID, _model.OriginalCourseClassID);
                if (string.IsNullOrEmpty(s1))
                {
                    sqlTran.Commit();
                }
                else
                {
                    sqlTran.Rollback();
                }
                // The same s1 is returned after either commit or rollback, so an empty string
                // means everything was committed.
                return s1;
            }
            catch (Exception ex)
            {
                sqlTran.Rollback();
                return ex.Message;
            }
            finally
            {
                sqlConn.Close();
            }
        }

        /// <summary>
        /// 通过课程分类ID调用数据层处理.
        /// </summary>
        /// <param name="_courseclassid">课程分类ID.</param>
        /// <returns>返回值.</returns>
        public string Delete(string _courseclassid)
        {
            // Returns the repository's result as is.
            return dalCourseClass.Delete(_courseclassid);
        }

        /// <summary>
        /// 保存课程分类与用户的关系.
        /// </summary>
        /// <param name="_courseclassid">课程分类ID.</param>
        /// <param name="_otherfatherid">用户ID串.</param>
        /// <returns>返回值.</returns>
        public string SaveUserCourseClassRelations(string _courseclassid, string _otherfatherid)
        {
            // Reads the record by ID, then passes the ID and ID string to the repository's
            // overload that takes no transaction argument.
            SegmentBundle m_model = dalCourseClass.GetCourseClass(_courseclassid);
            return dalCourseClass.SaveUserCourseClassRelations(_courseclassid, _otherfatherid);
        }

        /// <summary>
        /// 保存课程分类与查看用户的关系.
        /// </summary>
        /// <param name="_courseclassid">课程分类ID.</param>
        /// <param name="_otherfatherid">用户ID串.</param>
        /// <returns>返回值.</returns>
        public string SaveViewCourseClassRelations(string _courseclassid, string _otherfatherid)
        {
            // Same steps as SaveUserCourseClassRelations, but for the view-user relation.
            SegmentBundle m_model = dalCourseClass.GetCourseClass(_courseclassid);
            return dalCourseClass.SaveViewCourseClassRelations(_courseclassid, _otherfatherid);
        }

        /// <summary>
        /// 对逗号分隔的多个课程分类批量设置状态.
        /// </summary>
        /// <param name="fatherid">逗号分隔的ID串.</param>
        /// <param name="id">状态.</param>
        /// <returns>返回值.</returns>
        public string DeleteOrSetState(string fatherid, string id)
        {
            // An empty or null state value returns an empty string at once, without opening a
            // connection.
            if (string.IsNullOrEmpty(id))
                return "";
            string[] m_ary;
            // Each comma-separated piece is processed separately. For example, "3,5,7" gives three
            // iterations, and an empty fatherid gives one iteration with an empty ID.
            m_ary = fatherid.Split(new char[] { ',' });
            int m_length = m_ary.Length;
            // The using block disposes the connection on every return, including the early returns
            // inside the loop.
            using (SqlConnection conn = SqlHelper.CreateConnection())
            {
                StringBuilder sb = new StringBuilder();
                conn.Open();
                SqlTransaction sqlTran = conn.BeginTransaction();
                try
                {
                    for (int i = 0; i < m_length; i++)
                    {
                        string _fatherstr;
                        // The value of id chooses the mode. Any value other than the decoded
                        // constant sets that state on each item, and the decoded constant deletes
                        // each item instead.
                        if (id != TextCodec.Decode("OQA5AA=="))
                        {
                            // In state mode a failed item does not stop the batch. Its message is
                            // added as one line, and the remaining items still run and are
                            // committed.
                            _fatherstr = dalCourseClass.SetCourseClassState(sqlTran, m_ary[i], id);
                            if (!string.IsNullOrEmpty(_fatherstr))
                                sb.AppendLine(TextCodec.Decode("cGVuYw==") + m_ary[i] + TextCodec.Decode("") + _fatherstr);
                        }
                        else
                        {
                            // In delete mode the first failure rolls back every earlier deletion
                            // in the batch and returns that failure's message.
                            _fatherstr = dalCourseClass.DeleteCourseClass(sqlTran, m_ary[i]);
                            if (!string.IsNullOrEmpty(_fatherstr))
                            {
                                sqlTran.Rollback();
                                return _fatherstr;
                            }
                        }
                    }
                    // Reached only when no delete failed and nothing threw. Any state messages
                    // collected so far are returned after the commit.
                    sqlTran.Commit();
                }
                catch (Exception ex)
                {
                    // An exception from any item undoes the whole batch, and its message replaces
                    // any collected lines.
                    sqlTran.Rollback();
                    return ex.Message;
                }
                if (sb.Length != 0)
                    sb.Insert(0, "");
                // The result is empty when every item succeeded, and otherwise holds one line per
                // failed state change.
                string s = sb.ToString();
                return s;
            }
        }

        /// <summary>
        /// 获得课程分类通过ID.
        /// </summary>
        /// <param name="_courseclassid">课程分类ID.</param>
        /// <returns>实体.</returns>
        public SegmentBundle Load(string _courseclassid)
        {
            // Returns whatever the repository yields for this ID.
            return dalCourseClass.GetCourseClass(_courseclassid);
        }

        /// <summary>
        /// 按条件统计课程分类.
        /// </summary>
        /// <param name="_model">查询条件实体.</param>
        /// <returns>返回值.</returns>
        public string Count(SegmentBundle _model)
        {
            // Count uses the same filter builder as the list methods, so all of them apply
            // identical conditions to the same model.
            SqlCommandContext comModel = GetComModelFromModel(_model);
            return dalCourseClass.CountCourseClasses(comModel.csVar, comModel.arVar);
        }
       

        /// <summary>
        /// 分页获取要显示的数据表。.
        /// </summary>
        /// <param name="_tItem">查询条件实体.</param>
        /// <param name="_pageSize">每页记录数.</param>
        /// <param name="_pageIndex">页索引.</param>
        /// <returns>DataSet.</returns>
        public DataSet GetPage(SegmentBundle _tItem, int _pageSize, int _pageIndex)
        {
            // The column and table text passed to the repository is decoded from fixed strings.
            // Only the filter depends on _tItem.
            string t_columns = TextCodec.Decode("YwBjAC4AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAAsAGMAYwAuAFMATgBEAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAAsAGQAYgBvAC4ARwBlAHQAQwBsAGEAcwBzAEQAZQBwAHQAaABTAHQAcgAoAGMAYwAuAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQALAAyACkAKwBjAGMALgBDAG8AdQByAHMAZQBDAGwAYQBzAHMATgBhAG0AZQAgAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBOAGEAbQBlACwAaQBzAG4AdQBsAGwAKABjAGMAcAAuAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBOAGEAbQBlACwAJwB2mKd+BlJ7fCcAKQAgAFMATgBEAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAE4AYQBtAGUALABjAGMALgBFAGQAaQB0AFQAaQBtAGUALABjAGMALgBJAG4AVABpAG0AZQANAAoALABzAG8AcgB0AD0AaQBzAG4AdQBsAGwAKAAoAHMAZQBsAGUAYwB0ACAAYwBvAG4AdgBlAHIAdAAoAGMAaABhAHIAKAA4ACkALABTAG8AcgB0AE4AdQBtACsAMQAwADAAMAAwADAAMAAwACkAIABmAHIAbwBtACAAUwBOAEQAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMAIAB0ACAAdwBoAGUAcgBlACAAIAB0AC4AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAAgAD0AbABlAGYAdAAoAGMAYwAuAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQALAAyACkAIABhAG4AZAAgAEwARQBOACgAYwBjAC4AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAApAD4APQAyACkALAAnACcAKQArAA0ACgBpAHMAbgB1AGwAbAAoACgAcwBlAGwAZQBjAHQAIABjAG8AbgB2AGUAcgB0ACgAYwBoAGEAcgAoADgAKQAsAFMAbwByAHQATgB1AG0AKwAxADAAMAAwADAAMAAwADAAKQAgAGYAcgBvAG0AIABTAE4ARABfAEMAbwB1AHIAcwBlAEMAbABhAHMAcwAgAHQAIAB3AGgAZQByAGUAIAAgAHQALgBDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEACAAPQBsAGUAZgB0ACgAYwBjAC4AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAAsADQAKQAgAGEAbgBkACAATABFAE4AKABjAGMALgBDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEACkAPgA9ADQAKQAsACcAJwApACsADQAKAGkAcwBuAHUAbABsACgAKABzAGUAbABlAGMAdAAgAGMAbwBuAHYAZQByAHQAKABjAGgAYQByACgAOAApACwAUwBvAHIAdABOAHUAbQArADEAMAAwADAAMAAwADAAMAApACAAZgByAG8AbQAgAFMATgBEAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzACAAdAAgAHcAaABlAHIAZQAgACAAdAAuAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQAIAA9AGwAZQBmAHQAKABjAGMALgBDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEACwANgApACAAYQBuAGQAIABMAEUATgAoAGMAYwAuAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQAKQA+AD0ANgApACwAJwAnACkAKwANAAoAaQBzAG4AdQBsAGwAKAAoAHMAZQBsAGUAYwB0ACAAYwBvAG4AdgBlAHIAdAAoAGMAaABhAHIAKAA4ACkALABTAG8AcgB0AE4AdQBtACsAMQAwADAAMAAwADAAMAAwACkAIABmAHIAbwBtACAAUwBOAEQAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMAIAB0ACAAdwBoAGUAcgBlACAAIAB0AC4AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAAgAD0AbABlAGYAdAAoAGMAYwAuAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQALAA4ACkAIABhAG4AZAAgAEwARQBOACgAYwBjAC4AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAApAD4APQA4ACkALAAnACcAKQAgACAADQAKAA==");
            string t_tables = TextCodec.Decode("UwBOAEQAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMAIABjAGMAIABsAGUAZgB0ACAAagBvAGkAbgAgAFMATgBEAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzACAAYwBjAHAAIABvAG4AIABjAGMALgBTAE4ARABfAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQAPQBjAGMAcAAuAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQA");
            SqlCommandContext comModel = GetComModelFromModel(_tItem);
            // This overload fixes the sort argument to a decoded constant and passes the cs field.
            // The next overload lets the caller supply both.
            return dalCourseClass.LoadCourseClassDataSet(t_columns, t_tables, comModel.csVar, comModel.arVar, _pageSize, _pageIndex, TextCodec.Decode("cwBvAHIAdAA="), this.cs);
        }
        /// <summary>
        /// 分页获取要显示的数据表。.
        /// </summary>
        /// <param name="_tItem">查询条件实体.</param>
        /// <param name="_pageSize">每页记录数.</param>
        /// <param name="_pageIndex">页索引.</param>
        /// <param name="_condition">排序条件.</param>
        /// <param name="_connection">状态.</param>
        /// <returns>DataSet.</returns>
        public DataSet GetPage(SegmentBundle _tItem, int _pageSize, int _pageIndex, string _condition, LevelState _connection)
        {
            // Builds the same kind of call as the first overload, using different decoded column
            // and table text and the caller's sort condition and LevelState.
            string t_columns = TextCodec.Decode("YwBjAC4AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAAsAGMAYwAuAFMATgBEAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAAsAGMAYwAuAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBOAGEAbQBlACwAYwBjAC4AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAE4AYQBtAGUALABjAGMALgBFAGQAaQB0AFQAaQBtAGUALABjAGMALgBJAG4AVABpAG0AZQA=");
            string t_tables = TextCodec.Decode("UwBOAEQAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMAIABjAGMAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAEQAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMAIABjAGMAcAAgAG8AbgAgAGMAYwAuAFMATgBEAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAA9AGMAYwBwAC4AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAA=");
            SqlCommandContext comModel = GetComModelFromModel(_tItem);
            return dalCourseClass.LoadCourseClassDataSet(t_columns, t_tables, comModel.csVar, comModel.arVar, _pageSize, _pageIndex, _condition, _connection);
        }

        /// <summary>
        /// 获取要显示的数据表.
        /// </summary>
        /// <param name="_tItem">查询条件实体.</param>
        /// <returns>DataSet.</returns>
        public DataSet GetList(SegmentBundle _tItem)
        {
            string t_columns = TextCodec.Decode("YwBjAC4AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAAsAGMAYwAuAFMATgBEAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAAsAGMAYwAuAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBOAGEAbQBlACwAYwBjAC4AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAE4AYQBtAGUALABjAGMALgBFAGQAaQB0AFQAaQBtAGUALABjAGMALgBJAG4AVABpAG0AZQA=");
            string t_tables = TextCodec.Decode("UwBOAEQAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMAIABjAGMAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAEQAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMAIABjAGMAcAAgAG8AbgAgAGMAYwAuAFMATgBEAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAA9AGMAYwBwAC4AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAA=");
            SqlCommandContext comModel = GetComModelFromModel(_tItem);
            // No paging arguments are passed, so this uses the repository's four-argument
            // LoadCourseClassDataSet overload.
            return  dalCourseClass.LoadCourseClassDataSet(t_columns, t_tables, comModel.csVar, comModel.arVar);
        }
        /// <summary>
        /// 分页获取要显示的数据表.
        /// </summary>
        /// <param name="_tItem">查询条件实体.</param>
        /// <param name="_pageSize">每页记录数.</param>
        /// <param name="_pageIndex">页索引.</param>
        /// <param name="_condition">排序条件.</param>
        /// <returns>DataSet.</returns>
        public DataSet FillDataSetByCommand(SegmentBundle _tItem, int _pageSize, int _pageIndex, string _condition)
        {
            string t_columns = TextCodec.Decode("YwBjAC4AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAAsAGMAYwAuAFMATgBEAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAAsAGMAYwAuAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBOAGEAbQBlACwAYwBjAC4AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAE4AYQBtAGUALABjAGMALgBFAGQAaQB0AFQAaQBtAGUALABjAGMALgBJAG4AVABpAG0AZQA=");
            string t_tables = TextCodec.Decode("UwBOAEQAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMAIABjAGMAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAEQAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMAIABjAGMAcAAgAG8AbgAgAGMAYwAuAFMATgBEAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAA9AGMAYwBwAC4AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAA=");
            SqlCommandContext comModel = GetComModelFromModel(_tItem);
            // Sends the same filter to LoadPagedDataSet instead of LoadCourseClassDataSet,
            // together with the caller's page size, page index and condition.
            return  dalCourseClass.LoadPagedDataSet(t_columns, t_tables, comModel.csVar, comModel.arVar, _pageSize, _pageIndex, _condition);
        }

        /// <summary>
        /// 获得课程分类的用户ID串.
        /// </summary>
        /// <param name="_childid">课程分类ID.</param>
        /// <returns>string.</returns>
        public string GetUserIdsByCourseClass(string _childid)
        {
            // Returns the repository's ID string for this course class unchanged.
            return dalCourseClass.GetUserIdsByCourseClass(_childid);
        }
        /// <summary>
        /// 获得课程分类的查看用户ID串.
        /// </summary>
        /// <param name="_childid">课程分类ID.</param>
        /// <returns>string.</returns>
        public string GetViewUserIdsByCourseClass(string _childid)
        {
            // Same as GetUserIdsByCourseClass, but returns the view-user ID string.
            return dalCourseClass.GetViewUserIdsByCourseClass(_childid);
        }
        #endregion

        #region 私有函数
        /// <summary>
        /// 获得语句条件和参数.
        /// </summary>
        /// <param name="_model">查询条件实体.</param>
        /// <returns>返回值.</returns>
        private SqlCommandContext GetComModelFromModel(SegmentBundle _model)
        {
            // The capacity of three matches the three optional filters below. Each filter adds one
            // parameter and one fragment of condition text.
            ArrayList alParameters = new ArrayList(3);
            StringBuilder csVar = new StringBuilder();

            // The parent filter is added only when WebHelpers.IsNotGreaterThan returns false for
            // ParentClassID against "0". It is sent as an Int parameter of size 32.
            if (!WebHelpers.IsNotGreaterThan(_model.ParentClassID, "0"))
            {
                SqlParameter tempall = new SqlParameter(TextCodec.Decode("QABTAE4ARABfAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQA"), SqlDbType.Int, 32);
                tempall.Value = _model.ParentClassID;
                alParameters.Add(tempall);
                csVar.Append(TextCodec.Decode("IABhAG4AZAAgAGMAYwAuAFMATgBEAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAAgAD0AIABAAFMATgBEAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAA="));
            }

            // Only a non-empty name adds this filter. The appended text uses GUIDKey[12], so this
            // path needs GUIDKey to be set with at least 13 entries.
            if (!string.IsNullOrEmpty(_model.CourseClassName))
            {
                SqlParameter tempall = new SqlParameter(TextCodec.Decode("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMATgBhAG0AZQA="), SqlDbType.VarChar, 32);
                tempall.Value = _model.CourseClassName;
                alParameters.Add(tempall);
                csVar.Append(TextCodec.Decode("IABhAG4AZAAgAGMAYwAuAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBOAGEAbQBlACAAbABpAGsAZQAgACcA") + GUIDKey[12] + TextCodec.Decode(""));
            }

            // The equality filter is added when WebHelpers.IsNumericAtMost returns false for
            // ParentClassIDEquals and 0. Like the parent filter, it is an Int parameter.
            if (!WebHelpers.IsNumericAtMost(_model.ParentClassIDEquals, 0))
            {
                SqlParameter tempall = new SqlParameter(TextCodec.Decode("QABTAE4ARABfAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQARQBxAHUAYQBsAHMA"), SqlDbType.Int, 32);
                tempall.Value = _model.ParentClassIDEquals;
                alParameters.Add(tempall);
                csVar.Append(TextCodec.Decode("IABhAG4AZAAgAGMAYwAuAFMATgBEAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAAgAD0AIABAAFMATgBEAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARABFAHEAdQBhAGwAcwA="));
            }

            // Once any fragment has been added, the first four characters of the combined text are
            // removed. With no filters the text stays empty and the parameter array has length
            // zero.
            if (csVar.Length > 1)
                csVar.Remove(0, 4);

            SqlCommandContext comModel = new SqlCommandContext();
            comModel.csVar = csVar.ToString();
            // ArrayList.ToArray(Type) copies the items into a new SqlParameter array, so clearing
            // the list afterwards leaves the returned array intact.
            comModel.arVar = (SqlParameter[])alParameters.ToArray(typeof(SqlParameter));
            alParameters.Clear();
            alParameters.TrimToSize();
            return comModel;
        }
        #endregion

    }
}
