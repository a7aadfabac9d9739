using System;
using System.Data;
using System.Data.SqlClient;
using App.Data2;
using Models;
using UserDataAccess;
using SqlHelper = App.Data2.SqlHelper;

namespace ExamMarking
{
    /// <summary>
    /// 数据操作类
    /// </summary>
    public class DataService
    {
        #region 默认执行条件
        //数据库执行条件
        private string[] m_ConnectString;
        private UserContext m_DBConfig;
        private SqlHelper7 m_DB = new SqlHelper7();
        private readonly Level m_ExecType = Level.High;
        public readonly int RetryCount = 0;
        #endregion
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="ConnectString">连接字符串数组</param>
        public DataService(string[] ConnectString)
        {
            m_ConnectString = ConnectString;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="DBConfig">数据库配置类</param>
        public DataService(UserContext DBConfig)
        {
            m_DBConfig = DBConfig;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="ConnectString">连接字符串数组</param>
        /// <param name="DBConfig">数据库配置类</param>
        public DataService(string[] ConnectString, UserContext DBConfig)
        {
            m_DB = new SqlHelper7();
            m_ExecType = Level.Low;
            RetryCount = 0;
            m_ConnectString = ConnectString;
            m_DBConfig = DBConfig;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public DataService()
        {
        }
        #endregion

        #region 数据库操作
        /// <summary>
        /// 取得连接字符串
        /// </summary>
        /// <returns>连接字符串</returns>
        public string GetNewId()
        {
            return m_DB.GetNextSortNumber();
        }

        /// <summary>
        /// 更新数据表
        /// </summary>
        /// <param name="strTableName">数据表名</param>
        /// <param name="value">数值</param>
        /// <param name="sFilter">条件</param>
        public void ChangeSortOrder(string strTableName, int value, string sFilter)
        {
            if (m_ExecType == Level.High)
            {
                QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text(""), StringUtil.FromBase64Text(""), strTableName, StringUtil.FromBase64Text(""), value, sFilter);
            }
            else
            {
                QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text(""), StringUtil.FromBase64Text(""), strTableName, StringUtil.FromBase64Text(""), -value, sFilter);
            }
        }

        /// <summary>
        /// 按查询请求更新数据表
        /// </summary>
        /// <param name="strTableName">数据表名</param>
        /// <param name="value">数值</param>
        /// <param name="request">查询请求</param>
        public void ChangeSortOrder(string strTableName, int value, QueryRequest5 request)
        {
            CommandSpec spec = BuildCommand(request);
            if (m_ExecType == Level.High)
            {
                QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text(""), StringUtil.FromBase64Text(""), strTableName, StringUtil.FromBase64Text(""), value, spec.CommandText, spec.Parameters);
            }
            else
            {
                QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text(""), StringUtil.FromBase64Text(""), strTableName, StringUtil.FromBase64Text(""), -value, spec.CommandText, spec.Parameters);
            }
        }

        /// <summary>
        /// 执行命令
        /// </summary>
        /// <param name="request">查询请求</param>
        /// <returns>执行结果或错误信息</returns>
        public string Insert(QueryRequest5 request)
        {
            string error = m_DB.ValidateInsert(request);
            if (!string.IsNullOrEmpty(error))
            {
                return error;
            }
            SqlConnection conn = SqlHelper.CreateConnection();
            conn.Open();
            try
            {
                return m_DB.Insert(conn, request);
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

        /// <summary>
        /// 在事务中执行命令，出错时回滚
        /// </summary>
        /// <param name="request">查询请求</param>
        /// <returns>为空表示成功，否则为错误信息</returns>
        public string Update(QueryRequest5 request)
        {
            string error = m_DB.ValidateUpdate(request);
            if (!string.IsNullOrEmpty(error))
            {
                return error;
            }
            string result;
            SqlConnection conn = SqlHelper.CreateConnection();
            conn.Open();
            SqlTransaction tran = conn.BeginTransaction();
            try
            {
                string message = m_DB.Update(tran, request);
                if (request.OldKey != request.NewKey && string.IsNullOrEmpty(message))
                {
                    message = m_DB.ChangeId(tran, request.OldKey, request.NewKey);
                }
                if (string.IsNullOrEmpty(message))
                {
                    tran.Commit();
                }
                else
                {
                    tran.Rollback();
                }
                result = message;
            }
            catch (Exception ex)
            {
                tran.Rollback();
                result = ex.Message;
            }
            finally
            {
                conn.Close();
            }
            return result;
        }

        /// <summary>
        /// 解析名称
        /// </summary>
        public string Delete(string name)
        {
            return m_DB.Delete(name);
        }

        /// <summary>
        /// 解析查询请求
        /// </summary>
        public QueryRequest5 Load(string text)
        {
            return m_DB.Load(text);
        }

        /// <summary>
        /// 执行查询，返回单个值
        /// </summary>
        /// <param name="request">查询请求</param>
        public string Count(QueryRequest5 request)
        {
            CommandSpec spec = BuildCommand(request);
            return m_DB.Count(spec.CommandText, spec.Parameters);
        }

        /// <summary>
        /// 分页读取数据
        /// </summary>
        /// <param name="request">查询请求</param>
        /// <param name="curpage">当前页</param>
        /// <param name="PageSize">页大小</param>
        /// <returns>DataSet：根据SQL语句返回的数据集</returns>
        public DataSet FetchPage(QueryRequest5 request, int curpage, int PageSize)
        {
            string strTableName = StringUtil.FromBase64Text("");
            string strOutputParam = StringUtil.FromBase64Text("");
            CommandSpec spec = BuildCommand(request);
            return m_DB.Fetch(strTableName, strOutputParam, spec.CommandText, spec.Parameters, curpage, PageSize, StringUtil.FromBase64Text(""), m_ExecType);
        }

        /// <summary>
        /// 分页读取数据
        /// </summary>
        /// <param name="request">查询请求</param>
        /// <param name="curpage">当前页</param>
        /// <param name="PageSize">页大小</param>
        /// <param name="orderfield">排序字段</param>
        /// <param name="ExecType">命令执行类型</param>
        /// <returns>DataSet：根据SQL语句返回的数据集</returns>
        public DataSet FetchPage(QueryRequest5 request, int curpage, int PageSize, string orderfield, Level ExecType)
        {
            string strTableName = StringUtil.FromBase64Text("");
            string strOutputParam = StringUtil.FromBase64Text("");
            CommandSpec spec = BuildCommand(request);
            return m_DB.Fetch(strTableName, strOutputParam, spec.CommandText, spec.Parameters, curpage, PageSize, orderfield, ExecType);
        }

        /// <summary>
        /// 读取全部数据
        /// </summary>
        /// <param name="request">查询请求</param>
        /// <returns>DataSet：根据SQL语句返回的数据集</returns>
        public DataSet FetchAll(QueryRequest5 request)
        {
            string strTableName = StringUtil.FromBase64Text("");
            string strOutputParam = StringUtil.FromBase64Text("");
            CommandSpec spec = BuildCommand(request);
            return m_DB.Fetch(strTableName, strOutputParam, spec.CommandText, spec.Parameters);
        }

        /// <summary>
        /// 按主键读取数据
        /// </summary>
        /// <param name="key">主键值</param>
        /// <returns>DataSet：根据SQL语句返回的数据集</returns>
        public DataSet FetchByKey(string key)
        {
            string strTableName = StringUtil.FromBase64Text("");
            string strOutputParam = StringUtil.FromBase64Text("");
            string sFilter = StringUtil.FromBase64Text("");
            SqlParameter[] param = new SqlParameter[1];
            param[0] = new SqlParameter(StringUtil.FromBase64Text(""), key);
            return m_DB.Fetch(strTableName, strOutputParam, sFilter, param);
        }

        /// <summary>
        /// 按命令分页读取数据
        /// </summary>
        /// <param name="request">查询请求</param>
        /// <param name="curpage">当前页</param>
        /// <param name="PageSize">页大小</param>
        /// <param name="sFilter">条件</param>
        /// <returns>DataSet：根据SQL语句返回的数据集</returns>
        public DataSet FetchPageFromCommand(QueryRequest5 request, int curpage, int PageSize, string sFilter)
        {
            string strTableName = StringUtil.FromBase64Text("");
            string strOutputParam = StringUtil.FromBase64Text("");
            CommandSpec spec = BuildCommand(request);
            return m_DB.FetchPage(strTableName, strOutputParam, spec.CommandText, spec.Parameters, curpage, PageSize, sFilter);
        }

        private CommandSpec BuildCommand(QueryRequest5 request)
        {
            CommandSpec spec = new CommandSpec();
            return spec;
        }
        #endregion
    }
}
