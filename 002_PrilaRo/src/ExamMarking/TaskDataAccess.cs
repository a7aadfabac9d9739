using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Collections;
using App.Data2;
using Models;
using UserDataAccess;
using SqlHelper = App.Data2.SqlHelper;

namespace ExamMarking
{
    /// <summary>
    /// 学习任务用户数据访问
    /// </summary>
    public class TaskDataAccess
    {

        #region 自定义变量
        string[] sp;
        UserContext user = null;
        TaskDal Loader = new TaskDal();
        readonly Level MsgType = Level.High;
        public readonly int Attempts = 0;
        #endregion

        #region 构造函数

        public TaskDataAccess(string[] sysPath)
        {
            sp = sysPath;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="loginUser">当前用户</param>
        public TaskDataAccess(UserContext loginUser)
        {
            Loader = new TaskDal();
            MsgType = Level.High;
            Attempts = 0;
            user = loginUser;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="sysPath">运行路径</param>
        /// <param name="loginUser">当前用户</param>
        public TaskDataAccess(string[] sysPath, UserContext loginUser)
        {
            sp = sysPath;
            user = loginUser;
        }
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public TaskDataAccess()
        {
            Loader = new TaskDal();
            MsgType = Level.High;
            Attempts = 0;
        }
        #endregion

        #region 公共方法
        public string GetConnectionString()
        {
            return Loader.GetSystemDateTime();
        }
        /// <summary>
        /// 调整学习任务用户的排序号
        /// </summary>
        /// <param name="keyValue">学习任务用户编号</param>
        /// <param name="sortNum">排序值</param>
        /// <param name="condition">条件</param>
        public void ChangeSortOrder(string keyValue, int sortNum, string condition)
        {
            bool isHigh = (MsgType == Level.High);
            int value = 0;
            if (isHigh)
            {
                value = sortNum;
            }
            else
            {
                value = -sortNum;
            }
            QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFAAXwBMAGUAYQByAG4AVABhAHMAawBVAHMAZQByACAAbAB0AHUA"), StringUtil.FromBase64Text("TABlAGEAcgBuAFQAYQBzAGsAVQBzAGUAcgBJAEQA"), keyValue, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), value, condition);
        }
        /// <summary>
        /// 按查询条件调整学习任务用户的排序号
        /// </summary>
        /// <param name="keyValue">学习任务用户编号</param>
        /// <param name="sortNum">排序值</param>
        /// <param name="request">查询条件</param>
        public void ChangeSortOrder(string keyValue, int sortNum, CourseInfo2 request)
        {
            CommandSpec spec = BuildCommandSpec(request);
            bool isHigh = (MsgType == Level.High);
            int value = 0;
            if (isHigh)
            {
                value = sortNum;
            }
            else
            {
                value = -sortNum;
            }

            QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFAAXwBMAGUAYQByAG4AVABhAHMAawBVAHMAZQByACAAbAB0AHUA"), StringUtil.FromBase64Text("TABlAGEAcgBuAFQAYQBzAGsAVQBzAGUAcgBJAEQA"), keyValue, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), value, spec.WhereText, spec.Parameters);
        }

        public string Insert(CourseInfo2 request)
        {
            string result = Loader.ValidateInsert(request);
            if (!string.IsNullOrEmpty(result))
                return result;
            if (string.IsNullOrEmpty(request.UserID))
                request.UserID = user.UserID;
            SqlConnection conn = SqlHelper.CreateConnection();
            conn.Open();
            try
            {
                return Loader.Insert(null, conn, request);
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                conn.Close();
            }
        }

        public string Update(CourseInfo2 request)
        {
            string result = Loader.ValidateUpdate(request);
            if (!string.IsNullOrEmpty(result))
                return result;
            if (string.IsNullOrEmpty(request.UserID))
                request.UserID = user.UserID;
            SqlConnection conn = SqlHelper.CreateConnection();
            conn.Open();
            SqlTransaction trans = conn.BeginTransaction();
            try
            {
                result = Loader.Update(trans, null, request);
                bool skipUpdate = true;
                if (request.LearnTaskUserID != request.TaskID)
                    skipUpdate = !string.IsNullOrEmpty(result);
                if (!skipUpdate)
                    result = Loader.ChangeId(trans, request.LearnTaskUserID, request.TaskID);
                if (string.IsNullOrEmpty(result))
                    trans.Commit();
                else
                    trans.Rollback();
                return result;
            }
            catch (Exception ex)
            {
                trans.Rollback();
                return ex.Message;
            }
            finally
            {
                conn.Close();
            }
        }

        public string Delete(string id)
        {
            return Loader.Delete(id);
        }

        public string DeleteOrSetState(string idList, string mode)
        {
            if (string.IsNullOrEmpty(mode))
                return StringUtil.FromBase64Text("");
            string[] ids = idList.Split(new char[] { ',' });
            int count = ids.Length;
            using (SqlConnection conn = SqlHelper.CreateConnection())
            {
                StringBuilder sb = new StringBuilder();
                conn.Open();
                SqlTransaction trans = conn.BeginTransaction();
                try
                {
                    for (int i = 0; i < count; i++)
                    {
                        string msg;
                        if (mode == StringUtil.FromBase64Text("OQA5AA=="))
                        {
                            msg = Loader.RemoveTaskUser(trans, ids[i]);
                            if (!string.IsNullOrEmpty(msg))
                            {
                                trans.Rollback();
                                return msg;
                            }
                        }
                        else
                        {
                            msg = Loader.UpdateState(trans, ids[i], mode);
                            if (!string.IsNullOrEmpty(msg))
                                sb.AppendLine(string.Concat(StringUtil.FromBase64Text("cGVuYw=="), ids[i], StringUtil.FromBase64Text(""), msg));
                        }
                    }
                    trans.Commit();
                }
                catch (Exception ex)
                {
                    trans.Rollback();
                    return ex.Message;
                }
                if (sb.Length != 0)
                    sb.Insert(0, StringUtil.FromBase64Text(""));
                return sb.ToString();
            }
        }

        public CourseInfo2 Load(string id)
        {
            return Loader.Load(null, id);
        }

        public string Count(CourseInfo2 request)
        {
            CommandSpec spec = BuildCommandSpec(request);
            return Loader.Count(spec.WhereText, spec.Parameters);
        }

        public DataSet QueryTaskPage(CourseInfo2 request, int pageIndex, int pageSize)
        {
            string fields = StringUtil.FromBase64Text("YQBiAHMAKABsAHQALgBUAGEAcwBrAEkARAApAFQAYQBzAGsASQBEACwATABlAGEAcgBuAFQAYQBzAGsAVAB5AHAAZQAsAGwAdAB1AC4ATABlAGEAcgBuAFQAYQBzAGsAVQBzAGUAcgBJAEQALABsAHQAdQAuAEwAZQBhAHIAbgBUAGEAcwBrAEkARAAsAGwAdAAuAEwAZQBhAHIAbgBUAGEAcwBrAE4AYQBtAGUALABsAHQAdQAuAFUAcwBlAHIASQBEACwAdQBzAC4AVQBzAGUAcgBOAGEAbQBlACwAdQBzAC4AVQBzAGUAcgBDAG8AZABlACwAbAB0AHUALgBMAGUAYQByAG4AVABhAHMAawBOAGEAbQBlACwAbAB0AHUALgBUAGkAbQBlAEMAbwBzAHQALwA2ADAAIABUAGkAbQBlAEMAbwBzAHQALABDAEEAUwBUACgAIABjAG8AbgB2AGUAcgB0ACgAbgB1AG0AZQByAGkAYwAoADgALAAzACkALABsAHQAdQAuAFQAaQBtAGUAQwBvAHMAdAAvADYAMAApAC8AbAB0AC4AVABpAG0AZQBMAGUAbgBnAHQAaAAqADEAMAAwACAAYQBzACAAZABlAGMAaQBtAGEAbAAoADMAOAAsACAAMgApACkAIABwAHIAbwBnAHIAZQBzAHMALABjAGEAbgBTAHQAYQByAHQAPQBjAGEAcwBlACAAdwBoAGUAbgAgAGcAZQB0AGQAYQB0AGUAKAApACAAYgBlAHQAdwBlAGUAbgAgAGwAdAAuAFAAZQByAGkAbwBkAFMAdABhAHIAdAAgAGEAbgBkACAAbAB0AC4AUABlAHIAaQBvAGQARQBuAGQAIAB0AGgAZQBuACAAJwAnACAAZQBsAHMAZQAgACcADU4oVwlnSGUfZ4VRJwAgAGUAbgBkACwAbAB0AHUALgBMAG8AZwBpAG4ASQBQACwAbAB0AHUALgBMAG8AZwBpAG4AVABpAG0AZQAsAGwAdAB1AC4ATQBpAG4AVQBwAGEAdABlAFQAaQBtAGUALABsAHQALgBUAGkAbQBlAEwAZQBuAGcAdABoACwAbAB0AC4AUABlAHIAaQBvAGQAUwB0AGEAcgB0ACwAbAB0AC4AUABlAHIAaQBvAGQARQBuAGQA");
            string tables = StringUtil.FromBase64Text("UwBOAFAAXwBMAGUAYQByAG4AVABhAHMAawBVAHMAZQByACAAbAB0AHUAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAFAAXwBMAGUAYQByAG4AVABhAHMAawAgAGwAdAAgAG8AbgAgAGwAdAB1AC4ATABlAGEAcgBuAFQAYQBzAGsASQBEAD0AbAB0AC4ATABlAGEAcgBuAFQAYQBzAGsASQBEACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBTAF8AVQBzAGUAcgAgAHUAcwAgAG8AbgAgAGwAdAB1AC4AVQBzAGUAcgBJAEQAPQB1AHMALgBVAHMAZQByAEkARAA=");
            CommandSpec spec = BuildCommandSpec(request);
            return Loader.QueryTaskPage(fields, tables, spec.WhereText, spec.Parameters, pageIndex, pageSize, StringUtil.FromBase64Text("TABlAGEAcgBuAFQAYQBzAGsAVQBzAGUAcgBJAEQA"), MsgType);
        }

        public DataSet QueryTaskPageByMode(CourseInfo2 request, int pageIndex, int pageSize, string orderField, Level level)
        {
            string fields = StringUtil.FromBase64Text("bAB0AHUALgBMAGUAYQByAG4AVABhAHMAawBVAHMAZQByAEkARAAsAGwAdAB1AC4ATABlAGEAcgBuAFQAYQBzAGsASQBEACwAbAB0AC4ATABlAGEAcgBuAFQAYQBzAGsATgBhAG0AZQAsAGwAdAB1AC4AVQBzAGUAcgBJAEQALAB1AHMALgBVAHMAZQByAE4AYQBtAGUALAB1AHMALgBVAHMAZQByAEMAbwBkAGUALABsAHQAdQAuAEwAZQBhAHIAbgBUAGEAcwBrAE4AYQBtAGUALABsAHQAdQAuAFQAaQBtAGUAQwBvAHMAdAAsAGwAdAB1AC4ATABvAGcAaQBuAEkAUAAsAGwAdAB1AC4ATABvAGcAaQBuAFQAaQBtAGUALABsAHQAdQAuAE0AaQBuAFUAcABhAHQAZQBUAGkAbQBlACwAbAB0AC4AVABpAG0AZQBMAGUAbgBnAHQAaAA=");
            string tables = StringUtil.FromBase64Text("UwBOAFAAXwBMAGUAYQByAG4AVABhAHMAawBVAHMAZQByACAAbAB0AHUAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAFAAXwBMAGUAYQByAG4AVABhAHMAawAgAGwAdAAgAG8AbgAgAGwAdAB1AC4ATABlAGEAcgBuAFQAYQBzAGsASQBEAD0AbAB0AC4ATABlAGEAcgBuAFQAYQBzAGsASQBEACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBTAF8AVQBzAGUAcgAgAHUAcwAgAG8AbgAgAGwAdAB1AC4AVQBzAGUAcgBJAEQAPQB1AHMALgBVAHMAZQByAEkARAA=");
            CommandSpec spec = BuildCommandSpec(request);
            return Loader.QueryTaskPage(fields, tables, spec.WhereText, spec.Parameters, pageIndex, pageSize, orderField, level);
        }

        public DataSet QueryTaskSummary(CourseInfo2 request)
        {
            string fields = StringUtil.FromBase64Text("bAB0AHUALgBMAGUAYQByAG4AVABhAHMAawBVAHMAZQByAEkARAAsAGwAdAB1AC4ATABlAGEAcgBuAFQAYQBzAGsASQBEACwAbAB0AC4ATABlAGEAcgBuAFQAYQBzAGsATgBhAG0AZQAsAGwAdAB1AC4AVQBzAGUAcgBJAEQALAB1AHMALgBVAHMAZQByAE4AYQBtAGUALAB1AHMALgBVAHMAZQByAEMAbwBkAGUALABsAHQAdQAuAEwAZQBhAHIAbgBUAGEAcwBrAE4AYQBtAGUALABsAHQAdQAuAFQAaQBtAGUAQwBvAHMAdAAsAGwAdAB1AC4ATABvAGcAaQBuAEkAUAAsAGwAdAB1AC4ATABvAGcAaQBuAFQAaQBtAGUALABsAHQAdQAuAE0AaQBuAFUAcABhAHQAZQBUAGkAbQBlACwAbAB0AC4AVABpAG0AZQBMAGUAbgBnAHQAaAA=");
            string tables = StringUtil.FromBase64Text("UwBOAFAAXwBMAGUAYQByAG4AVABhAHMAawBVAHMAZQByACAAbAB0AHUAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAFAAXwBMAGUAYQByAG4AVABhAHMAawAgAGwAdAAgAG8AbgAgAGwAdAB1AC4ATABlAGEAcgBuAFQAYQBzAGsASQBEAD0AbAB0AC4ATABlAGEAcgBuAFQAYQBzAGsASQBEACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBTAF8AVQBzAGUAcgAgAHUAcwAgAG8AbgAgAGwAdAB1AC4AVQBzAGUAcgBJAEQAPQB1AHMALgBVAHMAZQByAEkARAA=");
            CommandSpec spec = BuildCommandSpec(request);
            return Loader.QueryTaskSummary(fields, tables, spec.WhereText, spec.Parameters);
        }

        public DataSet QueryTaskPageByUser(CourseInfo2 request, int pageIndex, int pageSize, string condition)
        {
            string fields = StringUtil.FromBase64Text("bAB0AHUALgBMAGUAYQByAG4AVABhAHMAawBVAHMAZQByAEkARAAsAGwAdAB1AC4ATABlAGEAcgBuAFQAYQBzAGsASQBEACwAbAB0AC4ATABlAGEAcgBuAFQAYQBzAGsATgBhAG0AZQAsAGwAdAB1AC4AVQBzAGUAcgBJAEQALAB1AHMALgBVAHMAZQByAE4AYQBtAGUALAB1AHMALgBVAHMAZQByAEMAbwBkAGUALABsAHQAdQAuAEwAZQBhAHIAbgBUAGEAcwBrAE4AYQBtAGUALABsAHQAdQAuAFQAaQBtAGUAQwBvAHMAdAAsAGwAdAB1AC4ATABvAGcAaQBuAEkAUAAsAGwAdAB1AC4ATABvAGcAaQBuAFQAaQBtAGUALABsAHQAdQAuAE0AaQBuAFUAcABhAHQAZQBUAGkAbQBlACwAbAB0AC4AVABpAG0AZQBMAGUAbgBnAHQAaAA=");
            string tables = StringUtil.FromBase64Text("UwBOAFAAXwBMAGUAYQByAG4AVABhAHMAawBVAHMAZQByACAAbAB0AHUAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAFAAXwBMAGUAYQByAG4AVABhAHMAawAgAGwAdAAgAG8AbgAgAGwAdAB1AC4ATABlAGEAcgBuAFQAYQBzAGsASQBEAD0AbAB0AC4ATABlAGEAcgBuAFQAYQBzAGsASQBEACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBTAF8AVQBzAGUAcgAgAHUAcwAgAG8AbgAgAGwAdAB1AC4AVQBzAGUAcgBJAEQAPQB1AHMALgBVAHMAZQByAEkARAA=");
            CommandSpec spec = BuildCommandSpec(request);
            return Loader.QueryTaskPageByUser(fields, tables, spec.WhereText, spec.Parameters, pageIndex, pageSize, condition);
        }

        private CommandSpec BuildCommandSpec(CourseInfo2 request)
        {
            ArrayList parms = new ArrayList(4);
            StringBuilder where = new StringBuilder();
            SqlParameter parm;
            if (!string.IsNullOrEmpty(request.UserID))
            {
                parm = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), SqlDbType.VarChar, 32);
                parm.Value = request.UserID;
                parms.Add(parm);
                where.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAHUAcwAuAFUAcwBlAHIASQBEACAAPQAgAEAAVQBzAGUAcgBJAEQA"));
            }
            if (!string.IsNullOrEmpty(request.UserCode))
            {
                parm = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEMAbwBkAGUA"), SqlDbType.VarChar, 32);
                parm.Value = request.UserCode;
                parms.Add(parm);
                where.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAHUAcwAuAFUAcwBlAHIAQwBvAGQAZQAgAD0AIABAAFUAcwBlAHIAQwBvAGQAZQA="));
            }
            if (!string.IsNullOrEmpty(request.LearnTaskName))
            {
                parm = new SqlParameter(StringUtil.FromBase64Text("QABMAGUAYQByAG4AVABhAHMAawBOAGEAbQBlAA=="), SqlDbType.VarChar, 32);
                parm.Value = request.LearnTaskName;
                parms.Add(parm);
                where.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAGwAdAB1AC4ATABlAGEAcgBuAFQAYQBzAGsATgBhAG0AZQAgAGwAaQBrAGUAIAAnAA==") + (sp == null ? "" : sp[12]) + StringUtil.FromBase64Text(""));
            }
            if (!string.IsNullOrEmpty(request.TimeCost))
            {
                parm = new SqlParameter(StringUtil.FromBase64Text("QABUAGkAbQBlAEMAbwBzAHQA"), SqlDbType.Int, 32);
                parm.Value = request.TimeCost;
                parms.Add(parm);
                where.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAGwAdAB1AC4AVABpAG0AZQBDAG8AcwB0AD4APQAgAEAAVABpAG0AZQBDAG8AcwB0AA=="));
            }
            if (!string.IsNullOrEmpty(request.TimeCostEnd))
            {
                parm = new SqlParameter(StringUtil.FromBase64Text("QABUAGkAbQBlAEMAbwBzAHQARQBuAGQA"), SqlDbType.Int, 32);
                parm.Value = request.TimeCostEnd;
                parms.Add(parm);
                where.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAGwAdAB1AC4AVABpAG0AZQBDAG8AcwB0ACAAPAA9ACAAQABUAGkAbQBlAEMAbwBzAHQARQBuAGQA"));
            }
            if (where.Length > 1)
                where.Remove(0, 4);
            CommandSpec spec = new CommandSpec();
            spec.WhereText = where.ToString();
            spec.Parameters = (SqlParameter[])parms.ToArray(typeof(SqlParameter));
            parms.Clear();
            parms.TrimToSize();
            return spec;
        }

        public string ValidateAndStartTask(CourseInfo2 request)
        {
            CourseInfo2 taskUser = Loader.Load(null, request.LearnTaskUserID);
            SqlDataLayer2 taskLayer = new SqlDataLayer2();
            LearnTaskInfo task = taskLayer.LoadTask(taskUser.LearnTaskID);
            if (string.IsNullOrEmpty(task.LearnTaskID))
                return StringUtil.FromBase64Text("");
            DateTime now = DateTime.Now;
            bool inPeriod = now >= DateTime.Parse(task.PeriodStart) && now <= DateTime.Parse(task.PeriodEnd);
            if (!inPeriod)
                return StringUtil.FromBase64Text("");
            if (user.UserID != taskUser.UserID)
                return StringUtil.FromBase64Text("");
            if (Math.Abs(int.Parse(request.TaskID)) != Math.Abs(int.Parse(task.TaskID)))
                return StringUtil.FromBase64Text("");

            SqlParameter[] parms = new SqlParameter[1];
            parms[0] = new SqlParameter(StringUtil.FromBase64Text("QABMAGUAYQByAG4AVABhAHMAawBVAHMAZQByAEkARAA="), request.LearnTaskUserID);
            SqlHelper.ExecuteNonQuery(SqlHelper.GetConnString(), CommandType.Text, StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4AUABfAEwAZQBhAHIAbgBUAGEAcwBrAFUAcwBlAHIAIABzAGUAdAAgAEwAbwBnAGkAbgBUAGkAbQBlAD0AZwBlAHQAZABhAHQAZQAoACkAIAB3AGgAZQByAGUAIABMAGUAYQByAG4AVABhAHMAawBVAHMAZQByAEkARAA9AEAATABlAGEAcgBuAFQAYQBzAGsAVQBzAGUAcgBJAEQA"), parms);
            request.Description = taskUser.Description;
            request.TimeCost = taskUser.TimeCost;
            request.TimeCostEnd = task.TimeLength;

            SqlConnection conn = null;
            SqlTransaction trans = null;
            try
            {
                conn = SqlHelper.CreateConnection();
                conn.Open();
                trans = conn.BeginTransaction();
                TaskSaver saver = new TaskSaver();
                saver.SysPath = sp;
                LogEntry log = new LogEntry();
                log.UserID = user.UserID;
                log.OperatorID = user.UserID;
                log.UserName = user.UserName;
                log.UserOrg = user.OrgName;
                log.CreditValue = task.CreditValue;
                log.ChangeType = StringUtil.FromBase64Text("LQA2AA==");
                log.RelatedID = taskUser.LearnTaskID;
                string msg = saver.Save(trans, log);
                if (PasswordHasher.IsSuccessCode(msg) || string.IsNullOrEmpty(msg))
                {
                    trans.Commit();
                }
                else
                {
                    trans.Rollback();
                    return msg;
                }
            }
            catch (Exception ex)
            {
                if (trans != null)
                    trans.Rollback();
                return ex.Message;
            }
            finally
            {
                if (conn != null)
                    conn.Close();
            }
            return "";
        }

        public string CheckTaskStatus(CourseInfo2 request)
        {
            try
            {
                SqlParameter[] parms = new SqlParameter[3];
                parms[0] = new SqlParameter(StringUtil.FromBase64Text("QABMAGUAYQByAG4AVABhAHMAawBVAHMAZQByAEkARAA="), request.LearnTaskUserID);
                parms[1] = new SqlParameter(StringUtil.FromBase64Text("QABUAGkAbQBlAEMAbwBzAHQA"), request.TimeCost);
                parms[2] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), user.UserID);
                int rows = SqlHelper.ExecuteNonQuery(SqlHelper.GetConnString(), CommandType.Text, StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4AUABfAEwAZQBhAHIAbgBUAGEAcwBrAFUAcwBlAHIAIABzAGUAdAAgAEwAbwBnAGkAbgBUAGkAbQBlAD0AZwBlAHQAZABhAHQAZQAoACkALABUAGkAbQBlAEMAbwBzAHQAPQBUAGkAbQBlAEMAbwBzAHQAKwBAAFQAaQBtAGUAQwBvAHMAdAAgAHcAaABlAHIAZQAgAHUAcwBlAHIAaQBkAD0AQABVAHMAZQByAEkARAAgAGEAbgBkACAATABlAGEAcgBuAFQAYQBzAGsAVQBzAGUAcgBJAEQAPQBAAEwAZQBhAHIAbgBUAGEAcwBrAFUAcwBlAHIASQBEAA=="), parms);
                if (rows == 0)
                    return StringUtil.FromBase64Text("");

                SqlParameter[] queryParms = new SqlParameter[1];
                queryParms[0] = new SqlParameter(StringUtil.FromBase64Text("QABMAGUAYQByAG4AVABhAHMAawBVAHMAZQByAEkARAA="), request.LearnTaskUserID);
                DataTable table = SqlHelper.ExecuteDataset(SqlHelper.GetConnString(), CommandType.Text, string.Concat(StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABhAC4AVABpAG0AZQBDAG8AcwB0ACwAYgAuAFQAaQBtAGUATABlAG4AZwB0AGgALABiAC4AQwByAGUAZABpAHQARwBlAHQALABhAC4ATABlAGEAcgBuAFQAYQBzAGsASQBEACwAYQAuAHUAcwBlAHIASQBEACAAZgByAG8AbQAgAFMATgBQAF8ATABlAGEAcgBuAFQAYQBzAGsAVQBzAGUAcgAgAGEAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAFAAXwBMAGUAYQByAG4AVABhAHMAawAgAGIAIABvAG4AIABhAC4ATABlAGEAcgBuAFQAYQBzAGsASQBEAD0AYgAuAEwAZQBhAHIAbgBUAGEAcwBrAEkARAAgAHcAaABlAHIAZQAgAGEALgBMAGUAYQByAG4AVABhAHMAawBVAHMAZQByAEkARAA9AA=="), "@LearnTaskUserID"), queryParms).Tables[0];
                if (table.Rows.Count == 1)
                {
                    int timeCost = int.Parse(table.Rows[0][StringUtil.FromBase64Text("VABpAG0AZQBDAG8AcwB0AA==")].ToString());
                    if (timeCost < int.Parse(table.Rows[0][StringUtil.FromBase64Text("VABpAG0AZQBMAGUAbgBnAHQAaAA=")].ToString()))
                        return "";
                    TaskRepository repository = new TaskRepository();
                    string userId = table.Rows[0][StringUtil.FromBase64Text("dQBzAGUAcgBJAEQA")].ToString();
                    string learnTaskId = table.Rows[0][StringUtil.FromBase64Text("TABlAGEAcgBuAFQAYQBzAGsASQBEAA==")].ToString();
                    string credit = table.Rows[0][StringUtil.FromBase64Text("")].ToString();
                    return repository.AddCredit(null, null, userId, learnTaskId, credit, 2, "");
                }
                return StringUtil.FromBase64Text("");
            }
            catch (Exception ex)
            {
                return string.Concat(StringUtil.FromBase64Text(""), ex.Message);
            }
        }

        #endregion
    }
}
