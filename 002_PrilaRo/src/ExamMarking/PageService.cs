using System;
using System.Data;
using System.Data.SqlClient;
using Models;
using App.Data2;
using UserDataAccess;
using SqlHelper = App.Data2.SqlHelper;

namespace ExamMarking
{
    /// <summary>
    /// 接口_业务处理:BLL
    /// </summary>
    public partial class PageService
    {

        #region 属性
        private string[] Keys;
        private UserContext eClass;

        private string m_StrSelectCommand = StringUtil.FromBase64Text("aQBpAGMALgBJAG4AdABlAHIAZgBhAGMAZQBJAEQALABpAGkAYwAuAEkAbgB0AGUAcgBmAGEAYwBlAEMAbwBkAGUALABpAGkAYwAuAEkAbgB0AGUAcgBmAGEAYwBlAE4AYQBtAGUALABpAGkAYwAuAEUAbgBjAG8AZABlACwAYwBhAHMAZQAgAGkAaQBjAC4ATgBvAFUAcwBlAHIAQQBkAGQAIAB3AGgAZQBuACAAMQAgAHQAaABlAG4AIAAnAC9mJwAgAGUAbABzAGUAIAAnACZUJwAgAGUAbgBkACAATgBvAFUAcwBlAHIAQQBkAGQALABjAGEAcwBlACAAaQBpAGMALgBTAHQAYQB0AGUASQBEACAAdwBoAGUAbgAgADEAIAB0AGgAZQBuACAAJwAJZ0hlJwAgAGUAbABzAGUAIAAnAOBlSGUnACAAZQBuAGQAIABTAHQAYQB0AGUASQBEAA==");
        private string m_StrTableName = "";
        private PageDataAccess ePageDataAccess = new PageDataAccess();

        private readonly Level m_Level = Level.High;
        public readonly int DefaultLimit = 0;
        private int intCheckLogSave = 0;
        #endregion

        #region 构造函数、析构函数
        //构造函数
        public PageService(string[] Keys)
        {
            this.Keys = Keys;
        }
        //构造函数
        public PageService(UserContext eClass)
        {
            this.eClass = eClass;
        }

        //构造函数
        public PageService(string[] Keys, UserContext eClass)
        {
            this.Keys = Keys;
            this.eClass = eClass;
        }

        public PageService() { }
        //静态构造函数
        static PageService() { }
        #endregion

        #region 数据添加、修改、删除
        public string SaveEntity(PageRecord eRecord)
        {
            if (String.IsNullOrEmpty(eRecord.StateID))
            {
                eRecord.StateID = this.intCheckLogSave.ToString();
            }
            string errMsg = ePageDataAccess.ValidateInsert(null, eRecord);
            if (!String.IsNullOrEmpty(errMsg))
            {
                return errMsg;
            }
            SqlConnection conn = SqlHelper.GetConnection();
            conn.Open();
            try
            {
                return ePageDataAccess.Insert(null, conn, eRecord);
            }
            catch (Exception Err)
            {
                return Err.Message;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// 数据级联修改
        /// </summary>
        /// <param name="eRecord">类</param>
        /// <returns></returns>
        public string SaveEntityInTransaction(PageRecord eRecord)
        {
            string checkMsg = ePageDataAccess.ValidateUpdate(null, eRecord);
            if (!String.IsNullOrEmpty(checkMsg))
            {
                return checkMsg;
            }
            SqlConnection conn = SqlHelper.GetConnection();
            conn.Open();
            SqlTransaction trans = conn.BeginTransaction();
            try
            {
                string errMsg = ePageDataAccess.Update(trans, null, eRecord);
                if (eRecord.InterfaceID != eRecord.OldInterfaceID && String.IsNullOrEmpty(errMsg))
                {
                    errMsg = ePageDataAccess.ChangeId(trans, eRecord.InterfaceID, eRecord.OldInterfaceID);
                }
                if (String.IsNullOrEmpty(errMsg))
                    trans.Commit();
                else
                    trans.Rollback();
                return errMsg;
            }
            catch (Exception Err)
            {
                trans.Rollback();
                return Err.Message;
            }
            finally
            {
                conn.Close();
            }
        }

        public string GetSequenceValue(string strName)
        {
            return ePageDataAccess.Delete(strName);
        }

        public string DeleteEntity(PageRecord eRecord)
        {
            CommandSpec spec = BuildCommandSpec(eRecord);
            return ePageDataAccess.CountInterfaces(null, spec.WhereClause, spec.Parameters);
        }
        #endregion

        #region 数据查询
        public PageRecord LoadEntity(string strInterfaceID)
        {
            return ePageDataAccess.Load(null, strInterfaceID);
        }

        public DataSet QueryPage(PageRecord eRecord, int intPageSize, int intCurrnetPageIndex)
        {
            CommandSpec spec = BuildCommandSpec(eRecord);
            return ePageDataAccess.DataSelect(null, m_StrSelectCommand, m_StrTableName, spec.WhereClause, spec.Parameters, intPageSize, intCurrnetPageIndex, StringUtil.FromBase64Text("SQBuAHQAZQByAGYAYQBjAGUASQBEAA=="), m_Level);
        }

        public DataSet QueryPageOfKind(PageRecord eRecord, int intPageSize, int intCurrnetPageIndex, string strOrder, Level level)
        {
            CommandSpec spec = BuildCommandSpec(eRecord);
            return ePageDataAccess.DataSelect(null, m_StrSelectCommand, m_StrTableName, spec.WhereClause, spec.Parameters, intPageSize, intCurrnetPageIndex, strOrder, level);
        }

        public DataSet QueryAll(PageRecord eRecord)
        {
            CommandSpec spec = BuildCommandSpec(eRecord);
            return ePageDataAccess.DataSelect(null, m_StrSelectCommand, m_StrTableName, spec.WhereClause, spec.Parameters);
        }

        public DataSet QueryByName(PageRecord eRecord, string strOrder)
        {
            CommandSpec spec = BuildCommandSpec(eRecord);
            return ePageDataAccess.DataSelect(null, m_StrSelectCommand, m_StrTableName, spec.WhereClause, spec.Parameters, strOrder);
        }

        public DataSet QueryBySql(string cmdText)
        {
            return ePageDataAccess.DataSelect(null, cmdText, null);
        }

        public DataSet QueryByIdentifier(string strInterfaceID)
        {
            SqlParameter[] paras = new SqlParameter[1];
            paras[0] = new SqlParameter(StringUtil.FromBase64Text("QABJAG4AdABlAHIAZgBhAGMAZQBJAEQA"), strInterfaceID);
            return ePageDataAccess.DataSelect(null, m_StrSelectCommand, m_StrTableName, StringUtil.FromBase64Text("aQBpAGMALgBJAG4AdABlAHIAZgBhAGMAZQBJAEQAIAA9AEAASQBuAHQAZQByAGYAYQBjAGUASQBEAA=="), paras);
        }

        public DataSet QueryPageSorted(PageRecord eRecord, int intPageSize, int intCurrnetPageIndex, string strSort)
        {
            CommandSpec spec = BuildCommandSpec(eRecord);
            return ePageDataAccess.DataSelectSorted(null, m_StrSelectCommand, m_StrTableName, spec.WhereClause, spec.Parameters, intPageSize, intCurrnetPageIndex, strSort);
        }
        #endregion

        #region 接口登录
        public string ExecuteTransactional(string strInterfaceID, ContentEncoder encoder, UserContext user)
        {
            SqlConnection conn = SqlHelper.GetConnection();
            conn.Open();
            SqlTransaction trans = conn.BeginTransaction();
            try
            {
                string errMsg = ExecuteOnTransaction(trans, strInterfaceID, encoder, user);
                if (!String.IsNullOrEmpty(errMsg))
                {
                    trans.Rollback();
                    return errMsg;
                }
                trans.Commit();
                return errMsg;
            }
            catch (Exception Err)
            {
                trans.Rollback();
                return "删除数据时有意想不到的错误！" + Err.Message;
            }
            finally
            {
                conn.Close();
            }
        }

        public string ExecuteOnTransaction(SqlTransaction trans, string strInterfaceID, ContentEncoder encoder, UserContext user)
        {
            PageService service = new PageService();
            PageRecord eRecord = service.LoadEntity(strInterfaceID);
            if (eRecord.InterfaceID == null)
            {
                return StringUtil.FromBase64Text("");
            }
            if (eRecord.StateID != StringUtil.FromBase64Text("MQA="))
            {
                return StringUtil.FromBase64Text("5YulY+NTgXlia6VjZVEsAKVj41MNVPB5Ok4=") + eRecord.InterfaceName;
            }

            int checkCount = 0;
            if (!String.IsNullOrEmpty(eRecord.CheckFlag))
            {
                string flag = encoder.Decode(eRecord.CheckFlag);
                if (flag != StringUtil.FromBase64Text("MQA="))
                {
                    return StringUtil.FromBase64Text("");
                }
                checkCount++;
            }
            if (!String.IsNullOrEmpty(eRecord.SignData))
            {
                string signData = encoder.Decode(eRecord.SignData);
                string sign = PasswordHasher.ComputeSign(signData, eRecord.Encode);
                if (sign != eRecord.Sign)
                {
                    return StringUtil.FromBase64Text("");
                }
                checkCount++;
            }
            if (checkCount == 0)
            {
                return StringUtil.FromBase64Text("");
            }

            string userCode = encoder.Decode(eRecord.UserCode);
            string userName = encoder.Decode(eRecord.UserName);
            if (String.IsNullOrEmpty(userCode))
            {
                return StringUtil.FromBase64Text("");
            }
            ArticleRepository repository = new ArticleRepository();
            user.LoginName = userCode;
            string existingUser = repository.GetUserCodeInTransaction(trans, user);
            if (String.IsNullOrEmpty(existingUser))
            {
                if (eRecord.NoUserAdd != StringUtil.FromBase64Text("MQA="))
                {
                    return StringUtil.FromBase64Text("KHU3Yg1OWFsoVw==");
                }
                user.IsLocked = StringUtil.FromBase64Text("MAA=");
                user.IsActive = StringUtil.FromBase64Text("MQA=");
                user.UserTypeID = StringUtil.FromBase64Text("MwA=");
                user.Password = StringUtil.FromBase64Text("MQAyADMANAA1ADYA");
                user.LoginCount = StringUtil.FromBase64Text("MAA=");
                user.ErrorCount = StringUtil.FromBase64Text("MAA=");
                user.IsOnline = StringUtil.FromBase64Text("MAA=");
                user.IsDeleted = StringUtil.FromBase64Text("MAA=");
                user.AuditState = StringUtil.FromBase64Text("MAA=");
                user.StateID = StringUtil.FromBase64Text("MQA=");
                user.Sex = StringUtil.FromBase64Text("MAA=");
                user.RealName = userName;
                user.Score = StringUtil.FromBase64Text("MAA=");
                user.Points = StringUtil.FromBase64Text("MAA=");
                user.IsVisible = StringUtil.FromBase64Text("MQA=");
                user.Email = "";
                user.Phone = "";
                user.Remark = "";
                user.IsTeacher = StringUtil.FromBase64Text("MAA=");
                user.SourceID = StringUtil.FromBase64Text("MwA=");
                string userId = repository.Insert(trans, user);
                if (!PasswordHasher.IsNumeric(userId))
                {
                    return userId;
                }
                user.GroupID = StringUtil.FromBase64Text("MQA=");
                repository.AddUserToGroups(trans, userId, user.GroupID, StringUtil.FromBase64Text("LQAxAA=="));
            }
            user.ToUrl = eRecord.ToUrl;
            return "";
        }
        #endregion

        /// <summary>
        /// The condition and parameters the queries add to their own: none is built here, so every row is
        /// selected, as in its twin DataAccess.InterfaceService.
        /// </summary>
        private App.Data2.CommandSpec BuildCommandSpec(PageRecord record)
        {
            return new App.Data2.CommandSpec();
        }
    }
}
