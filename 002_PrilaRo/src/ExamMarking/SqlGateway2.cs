using System;
using System.Collections.Generic;
using ExamMarking;
using Models;
using System.Data;
using System.Data.SqlClient;
using App.Data2;

namespace ExamMarking
{
	public class SqlGateway2
	{
		string[] mFields;
		Models.UserContext mUser;
		private UserDataAccess.SqlHelper3 mHelper = new UserDataAccess.SqlHelper3();
		
		private readonly Level mLevel = Level.High;
		public readonly int RetryCount = 0;
		public SqlGateway2(string[] fields)
		{
			mFields = fields;
		}

        public SqlGateway2(Models.UserContext user)
        {
            mUser = user;
        }

		public SqlGateway2(string[] fields,Models.UserContext user)
		{
			mFields = fields;
			mUser = user;
		}

        public SqlGateway2()
        {
        
        }

        #region 属性=================

        public string GetNewId()
        {
            return mHelper.GetHelperVersion();
        }

        #endregion

        #region 删除=================


        /// <summary>
        /// 删除当前创建的试卷
        /// </summary>
        public void ChangeSortOrder(string id,int sortNum,string condition)
        {
            if (mLevel != Level.High)
            {
                QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AVABlAGEAYwBoAFQAeQBwAGUARQBkAGkAdABVAHMAZQByACAAcgB0AGUA"), StringUtil.FromBase64Text("SQBEAA=="), id
                    , StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -sortNum, condition);
            }
            else
            {
                QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AVABlAGEAYwBoAFQAeQBwAGUARQBkAGkAdABVAHMAZQByACAAcgB0AGUA"), StringUtil.FromBase64Text("SQBEAA=="), id
                    , StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), sortNum, condition);
            }
        }

        /// <summary>
        /// 删除当前创建的试卷
        /// </summary>
        public void ChangeSortOrder(string id,int sortNum,DataRequest6 request)
        {
            CommandSpec t = CreateSpec(request);

            if (mLevel != Level.High)
            {
                QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AVABlAGEAYwBoAFQAeQBwAGUARQBkAGkAdABVAHMAZQByACAAcgB0AGUA"), StringUtil.FromBase64Text("SQBEAA=="), id
                    , StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -sortNum, t.WhereClause, t.Parameters);
            }
            else
            {
                QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AVABlAGEAYwBoAFQAeQBwAGUARQBkAGkAdABVAHMAZQByACAAcgB0AGUA"), StringUtil.FromBase64Text("SQBEAA=="), id
                    , StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), sortNum, t.WhereClause, t.Parameters);
            }
        }

        #endregion

        #region 单元新加或修改========================================

        /// <summary>
        /// 单元新加或修改
        /// </summary>
        /// <param name="request">试卷参数对象</param>
        /// <returns>返回错误消息(成功就返回"")</returns>
        public string Insert(DataRequest6 request)
        {
            //1.取单元 
            string iCourse = mHelper.ValidateInsert(request);
            if (!string.IsNullOrEmpty(iCourse))
            {
                return iCourse;
            }//取课程 
            if (string.IsNullOrEmpty(request.CourseId))
            {
                request.CourseId = mUser.CourseId;
            }
            using (SqlConnection tempConnection = SqlHelper.CreateConnection())
            {
                tempConnection.Open();
                try
                {
                    return mHelper.Insert(tempConnection, request);
                }
                catch (Exception ex)
                {
                    return ex.Message;
                }
                finally
                {
                    tempConnection.Close();
                }
            }
        } 
        /// <summary>
        ///  单元新加或修改
        /// </summary>
        /// <param name="request">试卷对象</param>
        /// <returns>返回错误消息(成功就返回"")</returns>
        public string Update(DataRequest6 request)
        {
            //1.取单元 
            string iCheck = mHelper.ValidateUpdate(request);
            if (!string.IsNullOrEmpty(iCheck))
            {
                return iCheck;
            }

            if (string.IsNullOrEmpty(request.CourseId))
            {
                request.CourseId = mUser.CourseId;
            }
            using (SqlConnection tempConnection = SqlHelper.CreateConnection())
            {
                tempConnection.Open();
                using (SqlTransaction trans = tempConnection.BeginTransaction())
                {
                    try
                    {
                        //4.新加或更新单元 
                        string iResult=mHelper.Update(trans, request);
                        //2.保存是否存在排序
                        if (request.SortNum != request.OldSortNum && string.IsNullOrEmpty(iResult)) 
                            iResult=mHelper.ChangeId(trans, request.SortNum, request.OldSortNum);
                        if (string.IsNullOrEmpty(iResult))
                           
                            trans.Commit();
                        else
                            trans.Rollback();
                        return iResult;

                    }
                    catch (Exception ex)
                    {
                        trans.Rollback();
                        return ex.Message;
                    }
                    finally
                    {
                        tempConnection.Close();
                    }
                }

            }
        }


        #endregion

        #region 取讨论列表属性（根据单元ID）========================================
        /// <summary>
        /// 取单元信息（根据单元ID）
        /// </summary>
        /// <param name="id">单元ID</param>
        public string Delete(string id)
        {
            return mHelper.Delete(id);
        }
        #endregion

        #region 取讨论列表属性（根据单元ID）老方法========================================
        /// <summary>
        /// 取讨论列表属性--CreatorChn（因为系统升级，原来没有记录中文，创建人的教师姓名不能显示）（根据试卷ID）
        /// </summary>
        /// <param name="id">试卷ID</param>
        public DataRequest6 Load(string id)
        {
            return mHelper.Load(id);
        }
        #endregion

        #region 取试卷列表属性（根据课程名称）========================================
        /// <summary>
        /// 取讨论列表属性（根据课程名称）
        /// </summary>
        /// <param name="request">搜索条件参数</param>
        public string Count(DataRequest6 request)
        {
            CommandSpec iParam = CreateSpec(request);
            return mHelper.Count(iParam.WhereClause,iParam.Parameters);
        }
        #endregion
        #region 查询ForumList（学生）========================================

        /// <summary>
        /// 查询ForumList
        /// </summary>
        /// <param name="request">搜索条件参数</param>
        /// <param name="pageIndex">页号</param>
        /// <param name="pageSize">每页的记录数量</param>
        /// <returns>Returns ForumList DataSet</returns>
        public DataSet FetchDataSet(DataRequest6 request, int pageIndex, int pageSize)
        {
            CommandSpec iParam = CreateSpec(request);
            return mHelper.FetchDataSet(StringUtil.FromBase64Text(""), StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AVABlAGEAYwBoAFQAeQBwAGUARQBkAGkAdABVAHMAZQByACAAcgB0AGUA"), iParam.WhereClause, iParam.Parameters, pageIndex, pageSize, StringUtil.FromBase64Text("SQBEAA=="),mLevel);
        }

        #endregion

        #region 查询ForumList（学生）========================================

        /// <summary>
        /// 查询ForumList
        /// </summary>
        /// <param name="request">搜索条件参数</param>
        /// <param name="pageIndex">页号</param>
        /// <param name="pageSize">每页的记录数量</param>
        /// <param name="field">对list指定用那个字段进行精简返回查询结果 </param>
        /// <param name="level">查询级别</param>
        /// <returns>Returns List DataSet</returns>
        public DataSet FetchDataSet(DataRequest6 request, int pageIndex, int pageSize, string field, Level level)
        {
            string t = "";
            string Db= StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AVABlAGEAYwBoAFQAeQBwAGUARQBkAGkAdABVAHMAZQByACAAcgB0AGUA");
            CommandSpec iParam = CreateSpec(request);
            return  mHelper.FetchDataSet(t, Db, iParam.WhereClause, iParam.Parameters, pageIndex, pageSize, field, level);
        }

        #endregion

        #region 查询ForumList（学生）========================================
        /// <summary>
        /// 查询ForumList（学生）
        /// </summary>
        /// <param name="request">搜索条件参数</param>
        public DataSet FetchDataSet(DataRequest6 request)
        {
            CommandSpec iParam = CreateSpec(request);
            return mHelper.FetchDataSet(StringUtil.FromBase64Text(""), StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AVABlAGEAYwBoAFQAeQBwAGUARQBkAGkAdABVAHMAZQByACAAcgB0AGUA"), iParam.WhereClause, iParam.Parameters);
        }
        #endregion

        #region 权限后台查询用户范围内的试卷解答信息========================================

        /// <summary>
        /// 查询ResList
        /// </summary>
        /// <param name="id">试卷ID</param>
        /// <returns>Returns ForumList DataSet</returns>
        public DataSet FetchById(string id)
        {
            return mHelper.FetchDataSet(StringUtil.FromBase64Text(""), StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AVABlAGEAYwBoAFQAeQBwAGUARQBkAGkAdABVAHMAZQByACAAcgB0AGUA"),
                StringUtil.FromBase64Text("cgB0AGUALgBJAEQAIAA9AEAASQBEAA=="),
                 new SqlParameter[] { new SqlParameter(StringUtil.FromBase64Text("QABJAEQA"), (object)id) });
        }
        #endregion
        #region 查询与父节点相同的第一个节点可以添加上一知识点的试题的总数========================================

        /// <summary>
        /// 查询与父节点相同的第一个节点可以添加上一知识点的试题的总数
        /// </summary>
        /// <param name="request">搜索条件参数</param>
        /// <param name="pageIndex">页号</param>
        /// <param name="pageSize">每页的记录数量</param>
        /// <returns>Returns ForumList DataSet</returns>
        public DataSet FetchPage(DataRequest6 request, int pageIndex
            , int pageSize, string sortField)
        {
            return mHelper.FetchPage("", StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AVABlAGEAYwBoAFQAeQBwAGUARQBkAGkAdABVAHMAZQByACAAcgB0AGUA"), CreateSpec(request).WhereClause,
                CreateSpec(request).Parameters, pageIndex, pageSize, sortField);
        }
        #endregion

        /// <summary>
        /// 创建参数对象
        /// </summary>
        private CommandSpec CreateSpec(DataRequest6 t)
        {
            CommandSpec iParam = new CommandSpec();
            return iParam;
        }
    }
}
