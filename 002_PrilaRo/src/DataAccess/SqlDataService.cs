using System;
using System.Data.SqlClient;
using System.Data;
using System.Text;

namespace DataAccess
{
    public class SqlDataService
    {
        #region Fields

        private Models2.ConfigurationRecord configuration;
        private DataAccess4.UserDataAccess2 userDataAccess = new DataAccess4.UserDataAccess2();
        //存储过程前缀
        private string[] procedurePrefix;
        private readonly App.Data.LevelState levelState = App.Data.LevelState.High;
        public readonly int MaxRows = 0;
        
        #endregion
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SqlDataService"/> class.
        /// </summary>
        public SqlDataService()
        { }

        public SqlDataService(string[] szProcedurePrefix)
        {
            procedurePrefix = szProcedurePrefix;
        }

        public SqlDataService(Models2.ConfigurationRecord t)
        {
            configuration = t;
        }

        public SqlDataService(string[] szProcedurePrefix, Models2.ConfigurationRecord t)
        {
            procedurePrefix = szProcedurePrefix;
            configuration = t;
        }
        #endregion

        public string GetNextSortNumber()
        {
            return userDataAccess.GetNextSortNumber();
        }

        public void ChangeSortOrder(string szValue, int iNumber, string szFilter)
        {
            switch (levelState)
            {
                case App.Data.LevelState.High:
                    App.Data.QueryBuilder.ChangeSortOrder(TextCodec.DecodeBase64("UwBOAFIAZQBsAF8AVQBzAGUAcgBJAG4ARwByAG8AdQBwACAAcgB1AGcA"), TextCodec.DecodeBase64("SQBEAA=="), szValue, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), iNumber, szFilter);
                    break;
                default:
                    App.Data.QueryBuilder.ChangeSortOrder(TextCodec.DecodeBase64("UwBOAFIAZQBsAF8AVQBzAGUAcgBJAG4ARwByAG8AdQBwACAAcgB1AGcA"), TextCodec.DecodeBase64("SQBEAA=="), szValue, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), -iNumber, szFilter);
                    break;
            }
        }

        public void ChangeSortOrder(string szValue, int iNumber, Models2.TokenRequest t)
        {
            App.Data.SqlCommandContext context = BuildCommandContext(t);
            switch (levelState)
            {
                case App.Data.LevelState.High:
                    App.Data.QueryBuilder.ChangeSortOrder(TextCodec.DecodeBase64("UwBOAFIAZQBsAF8AVQBzAGUAcgBJAG4ARwByAG8AdQBwACAAcgB1AGcA"), TextCodec.DecodeBase64("SQBEAA=="), szValue, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), iNumber, context.Condition, context.Parameters);
                    break;
                default:
                    App.Data.QueryBuilder.ChangeSortOrder(TextCodec.DecodeBase64("UwBOAFIAZQBsAF8AVQBzAGUAcgBJAG4ARwByAG8AdQBwACAAcgB1AGcA"), TextCodec.DecodeBase64("SQBEAA=="), szValue, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), -iNumber, context.Condition, context.Parameters);
                    break;
            }
        }

        /// <summary> 
        /// 执行一条SQL语句，返回执行结果
        /// </summary>
        public string Insert(Models2.TokenRequest t)
        {
            string szMessage = userDataAccess.ValidateInsert(t);
            if (!string.IsNullOrEmpty(szMessage))
            {
                return szMessage;
            }
            if (string.IsNullOrEmpty(t.CompanyId))
            {
                t.CompanyId = configuration.CompanyId;
            }
            using (SqlConnection tSqlConnection = App.Data.SqlHelper.CreateConnection())
            {
                tSqlConnection.Open();
                try
                {
                    return userDataAccess.Insert(tSqlConnection, t);
                }
                catch (System.Exception fTmpErr)
                {
                    return (fTmpErr.Message);
                }
                finally
                {
                    tSqlConnection.Close();
                }
            }
        }
        #region Methods
        /// <summary> 
        /// 执行一条SQL语句，返回是否执行成功
        /// </summary>
        public string Update(Models2.TokenRequest t)
        {
            string result = userDataAccess.ValidateUpdate(t);
            bool isValid = string.IsNullOrEmpty(result);
            if (!isValid)
            {
                return result;
            }
            if (string.IsNullOrEmpty(t.CompanyId))
            {
                t.CompanyId = configuration.CompanyId;
            }
            using (SqlConnection connection = App.Data.SqlHelper.CreateConnection())
            {
                connection.Open();

                SqlTransaction transaction = connection.BeginTransaction();

                try
                {
                    result = userDataAccess.Update(transaction, t);
                    if (t.OldCode != t.Code && string.IsNullOrEmpty(result))
                    {
                        result = userDataAccess.UpdateGroupIdReferences(transaction, t.OldCode, t.Code);
                    }
                    if (string.IsNullOrEmpty(result))
                    {
                        transaction.Commit();
                    }
                    else
                    {
                        transaction.Rollback();
                    }
                }
                catch (System.Exception fTmpErr)
                {
                    transaction.Rollback();
                    return (fTmpErr.Message);
                }
                finally
                {
                    connection.Close();
                }
                return result;
            }
        }

        public string Delete(string t)
        {
            return userDataAccess.Delete(t);
        }

        public string DeleteOrSetState(string szRows, string szType)
        {
            string result = string.Empty;
            if (!string.IsNullOrEmpty(szType))
            {
                char[] separators = { ',' };
                string[] nRowsArray = szRows.Split(separators);
                int Row = nRowsArray.Length;
                using (SqlConnection connection = App.Data.SqlHelper.CreateConnection())
                {
                    StringBuilder sBuilder = new StringBuilder();
                    connection.Open();

                    SqlTransaction transaction = connection.BeginTransaction();

                    try
                    {
                        for (int i = 0; i < Row; i++)
                        {
                            if (szType == TextCodec.DecodeBase64("OQA5AA=="))
                            {
                                result = userDataAccess.DeleteUserGroups(transaction, nRowsArray[i]);
                                if (!string.IsNullOrEmpty(result))
                                {
                                    transaction.Rollback();
                                    return result;
                                }
                            }
                            else
                            {
                                result = userDataAccess.UpdateStateValue(transaction, nRowsArray[i], szType);
                            }
                            if (string.IsNullOrEmpty(result))
                            {
                                continue;
                            }
                            else
                            {
                                sBuilder.AppendLine(TextCodec.DecodeBase64("cGVuYw==") + nRowsArray[i] + "行：" + result);
                            }
                        }
                        transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        transaction.Rollback();
                        return ex.Message;
                    }
                    int Return = sBuilder.Length;
                    if (Return != 0)
                    {
                        sBuilder.Insert(0, "");
                    }
                    return sBuilder.ToString();
                }
            }
            else { return result = ""; }
        }

        public Models2.TokenRequest Load(string szId)
        {
            return (userDataAccess.Load(szId));
        }

        public string Count(Models2.TokenRequest t)
        {
            App.Data.SqlCommandContext context = BuildCommandContext(t);
            return (userDataAccess.GetScalarFiltered(context.Condition, context.Parameters));
        }
        public DataSet GetPage(Models2.TokenRequest t, int pageIndex, int pageSize)
        {
            string szCmdText = string.Empty;
            string Title = TextCodec.DecodeBase64("UwBOAFIAZQBsAF8AVQBzAGUAcgBJAG4ARwByAG8AdQBwACAAcgB1AGcA");
            App.Data.SqlCommandContext context = BuildCommandContext(t);
            return (userDataAccess.GetPage(szCmdText, Title, context.Condition, context.Parameters, pageIndex, pageSize, TextCodec.DecodeBase64("SQBEAA=="), this.levelState));
        }
        public DataSet GetPage(Models2.TokenRequest t, int Index, int RecordCount, string FieldList, App.Data.LevelState DBLibraryType)
        {
            string szCmdText = string.Empty;
            string Title = TextCodec.DecodeBase64("UwBOAFIAZQBsAF8AVQBzAGUAcgBJAG4ARwByAG8AdQBwACAAcgB1AGcA");
            App.Data.SqlCommandContext context = BuildCommandContext(t);
            return (userDataAccess.GetPage(szCmdText, Title, context.Condition, context.Parameters, Index, RecordCount, FieldList, DBLibraryType));
        }
        public DataSet GetList(Models2.TokenRequest t)
        {
            string szCmdText = string.Empty;
            string Title = TextCodec.DecodeBase64("UwBOAFIAZQBsAF8AVQBzAGUAcgBJAG4ARwByAG8AdQBwACAAcgB1AGcA");
            App.Data.SqlCommandContext context = BuildCommandContext(t);
            return (userDataAccess.GetList(szCmdText, Title, context.Condition, context.Parameters));
        }
        public DataSet FillDataSetById(string szId)
        {
            string szCmdText = string.Empty;
            string Title = TextCodec.DecodeBase64("UwBOAFIAZQBsAF8AVQBzAGUAcgBJAG4ARwByAG8AdQBwACAAcgB1AGcA");
            return (userDataAccess.GetList(szCmdText, Title, TextCodec.DecodeBase64("cgB1AGcALgBJAEQAIAA9AEAASQBEAA=="), new SqlParameter[] { new SqlParameter(TextCodec.DecodeBase64("QABJAEQA"), (object)szId) }));
        }
        public DataSet FillDataSetWithFilter(Models2.TokenRequest t, int pageIndex, int pageSize, string szFilter)
        {
            string szCmdText = string.Empty;
            string Title = TextCodec.DecodeBase64("UwBOAFIAZQBsAF8AVQBzAGUAcgBJAG4ARwByAG8AdQBwACAAcgB1AGcA");
            App.Data.SqlCommandContext context = BuildCommandContext(t);
            return (userDataAccess.GetPage(szCmdText, Title, context.Condition, context.Parameters, pageIndex, pageSize, szFilter));
        }
        #endregion
        private App.Data.SqlCommandContext BuildCommandContext(Models2.TokenRequest request)
        {
            App.Data.SqlCommandContext context = new App.Data.SqlCommandContext();
            return (context);
        }
    }
}
