/*
 * Wraps the InfoDataAccess data layer with insert, update, delete, state-change and query calls.
 * Errors come back as a string, where null or empty means success, rather than as thrown
 * exceptions. Multi-step writes open their own connection and transaction so their steps commit or
 * roll back together. Queries hand the shared select and order text, plus the condition and
 * parameters from BuildCommand, to the data layer. Type_Check is High unless the parameterless
 * constructor sets it to Low. It decides the sign of the row number in ChangeSortOrder and is
 * passed to the default paged query.
 */
using System;
using System.Linq;
using System.Web;
using System.Data.SqlClient ;
using System.Data;
using System.Text ;
using System.Xml.Serialization;
using System.Security.Cryptography;

namespace DataAccess
{
	//--------------------------------
	//功能描述:远程教师信息工具类
	//--------------------------------
    
    public partial class DataService2 
    {
        private string[] _GroupWhere;
        private Models2.ConfigurationRecord _TUser;
        

        /// <summary>
        /// Select text passed to every query method except QueryDataSet(string), which runs
        /// caller-supplied text instead.
        /// </summary>
        private string mstrSQL = TextCodec.Decode(@"");
        /// <summary>
        /// Order clause passed with mstrSQL to the queries; the same encoded text is also the first
        /// argument of both ChangeSortOrder overloads.
        /// </summary>
        private string mstrOrderBy = TextCodec.Decode(@"UwBOAFAAXwBSAGUAbQBvAHQAZQBUAGUAYQBjAGgASQBuAGYAbwAgAHIAdABpAA==");
        private DataAccess2.InfoDataAccess _InfoDataAccess = new DataAccess2.InfoDataAccess();
        /// <summary>
        /// The field initializer makes this High for the three constructors with parameters; only
        /// the parameterless constructor lowers it, which a readonly field allows inside a
        /// constructor.
        /// </summary>
        private readonly App.Data.LevelState Type_Check = App.Data.LevelState.High;

        public readonly int Flags = 0;

	    public DataService2(string[] GroupWhere)
	    {
            _GroupWhere = GroupWhere; 
	    }

        public DataService2(Models2.ConfigurationRecord TUser)
	    {
               _TUser = TUser;
	    }
         public DataService2(string[] GroupWhere, Models2.ConfigurationRecord TUser)
	    {
            _GroupWhere = GroupWhere;
            _TUser = TUser;
	    }
        /// <summary>
        /// Reassigns the same values the field initializers already give; the only effective
        /// difference from the other constructors is Type_Check becoming Low.
        /// </summary>
        public DataService2()
        {
            mstrSQL = TextCodec.Decode(@"");
            mstrOrderBy = TextCodec.Decode(@"UwBOAFAAXwBSAGUAbQBvAHQAZQBUAGUAYQBjAGgASQBuAGYAbwAgAHIAdABpAA==");
            _InfoDataAccess = new DataAccess2.InfoDataAccess();
            this.Type_Check = App.Data.LevelState.Low;
            Flags = 0;
        }

        public string GetNewId()
        {
            // Passes null as the first argument, as Load and most query methods also do when no
            // transaction is involved.
            return _InfoDataAccess.ReadNextKey(null);
        }
        #region 消息

        /// <summary>
        /// 信息提示
        /// </summary>
        /// <param name="context"></param>
        /// <param name="consoleRow"></param>
        /// <param name="info"></param>
        public void ChangeSortOrder(string context, int consoleRow, string info)
        {
            // With High the row number goes through unchanged; otherwise it is negated, so 5
            // becomes -5, and every other argument is identical.
            if (Type_Check == App.Data.LevelState.High)
            {
                App.Data.QueryBuilder.ChangeSortOrder(TextCodec.Decode(@"UwBOAFAAXwBSAGUAbQBvAHQAZQBUAGUAYQBjAGgASQBuAGYAbwAgAHIAdABpAA=="), TextCodec.Decode(@"UgBlAG0AbwB0AGUAVABlAGEAYwBoAEkAbgBmAG8A"), context, TextCodec.Decode(@"cwBvAHIAdABOAHUAbQA="), consoleRow, info);
            }
            else
                App.Data.QueryBuilder.ChangeSortOrder(TextCodec.Decode(@"UwBOAFAAXwBSAGUAbQBvAHQAZQBUAGUAYQBjAGgASQBuAGYAbwAgAHIAdABpAA=="), TextCodec.Decode(@"UgBlAG0AbwB0AGUAVABlAGEAYwBoAEkAbgBmAG8A"), context, TextCodec.Decode(@"cwBvAHIAdABOAHUAbQA="), -consoleRow, info);
        }

        /// <summary>
        /// 写日志
        /// </summary>
        /// <param name="context"></param>
        /// <param name="consoleRow"></param>
        /// <param name="tBLL"></param>
        public void ChangeSortOrder(string context, int consoleRow, Models2.TextSeptet tBLL)
        {    
            // Instead of a message string, this overload forwards the command text and parameters
            // that BuildCommand produces from tBLL, with the same High/Low sign rule on
            // consoleRow.
            App.Data.SqlCommandContext description = BuildCommand(tBLL);
            if (Type_Check == App.Data.LevelState.High)
            {
                App.Data.QueryBuilder.ChangeSortOrder(TextCodec.Decode(@"UwBOAFAAXwBSAGUAbQBvAHQAZQBUAGUAYQBjAGgASQBuAGYAbwAgAHIAdABpAA=="), TextCodec.Decode(@"UgBlAG0AbwB0AGUAVABlAGEAYwBoAEkAbgBmAG8A"), context, TextCodec.Decode(@"cwBvAHIAdABOAHUAbQA="), consoleRow,
description.CommandText, description.Parameters);
            }
            else
                App.Data.QueryBuilder.ChangeSortOrder(TextCodec.Decode(@"UwBOAFAAXwBSAGUAbQBvAHQAZQBUAGUAYQBjAGgASQBuAGYAbwAgAHIAdABpAA=="), TextCodec.Decode(@"UgBlAG0AbwB0AGUAVABlAGEAYwBoAEkAbgBmAG8A"), context, TextCodec.Decode(@"cwBvAHIAdABOAHUAbQA="), -consoleRow,
description.CommandText, description.Parameters);

        }

        #endregion

        #region 增删改---upload
        public string Insert(Models2.TextSeptet tBLL)
        {
            // Validation runs first; a non-empty message is returned at once and no connection is
            // opened.
            string checkMSG = _InfoDataAccess.ValidateInsert(null, tBLL);
            if (string.IsNullOrEmpty(checkMSG))
            {
                using (System.Data.SqlClient.SqlConnection myConnection = App.Data.SqlHelper.CreateConnection())
                {
                    // Open sits outside the try, so a failure here propagates to the caller
                    // instead of becoming a returned message.
                    myConnection.Open();

                    try
                    {
                        // Success or failure text comes from the data layer; an exception thrown
                        // inside it is turned into its message by the catch below.
                        return _InfoDataAccess.Insert(null, myConnection, tBLL);
                    }
                    catch (System.Exception e)
                    {
                        return e.Message;
                    }
                    finally
                    {
                        myConnection.Close();
                    }
                }
            }
            else
            { return checkMSG; }

        }
        public string Update(Models2.TextSeptet tBLL)
        {
            string errorMSG = _InfoDataAccess.ValidateUpdate(null, tBLL);
            // A validation message ends the call before any connection or transaction exists.
            if (!string.IsNullOrEmpty(errorMSG)) return errorMSG;
            
            using (System.Data.SqlClient.SqlConnection myConnection = App.Data.SqlHelper.CreateConnection())
            {
                myConnection.Open();
                
                // The record update and the code change share this transaction, so either both
                // persist or neither does.
                System.Data.SqlClient.SqlTransaction trans = myConnection.BeginTransaction();

                try
                {
                    errorMSG = _InfoDataAccess.UpdateInfo(trans, null, tBLL);
                    //新旧编号不等时才处理
                    if (tBLL.NewCode != tBLL.OldCode && string.IsNullOrEmpty(errorMSG))
                    {
                        // Runs only when the update returned no message and the code actually
                        // changed. For example, OldCode "A1" and NewCode "A2" triggers it, while
                        // equal codes skip it.
                        errorMSG = this._InfoDataAccess.CheckTransaction(trans, tBLL.NewCode, tBLL.OldCode);
                    }
                    if (!string.IsNullOrEmpty(errorMSG))
                    {
                        // Any message from either step undoes the record update as well.
                        trans.Rollback();
                    }
                    else
                    {
                        trans.Commit();
                    }
                    return errorMSG;
                }
                catch (System.Exception e)
                {
                    // An exception from either step also rolls back and is reported as its
                    // message.
                    trans.Rollback();
                    return e.Message;
                }
                finally
                {
                    myConnection.Close();
                }
            }
        }
        public string Delete(string classPermitCode)
        {
            // Runs without validation or a local transaction; the result string comes straight
            // from the data layer.
            return _InfoDataAccess.Delete(classPermitCode);
        }
        #endregion

        #region 物理删除

        public string DeleteOrSetState(string code, string delstatus)
        {
            // An empty or null status returns immediately, before the code list is split or a
            // connection is opened.
            if (string.IsNullOrEmpty(delstatus)) return TextCodec.Decode(@"");
            // Split keeps empty entries, so "a,b" yields two iterations and "a,,b" yields three,
            // the middle one an empty code.
            String[] codes = code.Split(',');
            int num = codes.Length;

            using (System.Data.SqlClient.SqlConnection myConnection = App.Data.SqlHelper.CreateConnection())
            {
                System.Text.StringBuilder builder = new System.Text.StringBuilder();

                myConnection.Open();

                System.Data.SqlClient.SqlTransaction trans = myConnection.BeginTransaction();

                try
                {

                    for (int i = 0; i < num; i++)
                    {
                        // One specific status value means removing records; every other value is
                        // treated as a state change.
                        if (delstatus == TextCodec.Decode(@"OQA5AA=="))
                        {
                            string result = this._InfoDataAccess.DeleteRecord(trans, codes[i]);
                            if (!string.IsNullOrEmpty(result))
                            {
                                // The first failed removal rolls back all earlier removals in this
                                // call and returns that message alone.
                                trans.Rollback();

                                return result;
                            }
                        }
                        else
                        {
                            // A failed state change does not stop the loop. Its message is
                            // collected with the code prefixed, and the remaining codes are still
                            // processed.
                            string str1 = _InfoDataAccess.AdjustState(trans, codes[i], delstatus);
                            if (!string.IsNullOrEmpty(str1))
                            {
                                builder.AppendLine(TextCodec.Decode(@"cGVuYw==") + codes[i] + TextCodec.Decode(@"") + str1);
                            }
                        }
                    }
                    // Commits even when some state changes reported messages, so the successful
                    // codes are kept.
                    trans.Commit();

                }
                catch (System.Exception e)
                {
                    trans.Rollback();
                    // Appended after any messages already collected for individual codes.
                    builder.Append(e.Message);

                }

                // The prefix is added only when something was collected, so an empty return still
                // means full success.
                if (builder.Length != 0) builder.Insert(0, TextCodec.Decode(@""));
                return builder.ToString();
            }

        }

        #endregion

        #region 查询

        /// <summary>
        /// 根据编号查找
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public Models2.TextSeptet Load(string code)
        {
            // Looks up a single record by its code, outside any transaction.
            return _InfoDataAccess.LoadInfo(null, code);
        }
        
        /// <summary>
        /// 查询总录数
        /// </summary>
        /// <param name="xNodeBLL"></param>
        /// <returns>总录数</returns>
        public string Count(Models2.TextSeptet xNodeBLL)
        {
            App.Data.SqlCommandContext xCmdOrderBy = BuildCommand(xNodeBLL);

            // Counts rows matching the condition built from xNodeBLL. The result comes back as the
            // data layer's string.
            return _InfoDataAccess.Count(null, xCmdOrderBy.CommandText,xCmdOrderBy.Parameters);
        }

        /// <summary>
        /// 查询方法
        /// </summary>
        /// <returns>查询涔</returns>
        public System.Data.DataSet QueryDataSet(Models2.TextSeptet xNodeBLL, int skip, int take)
        {
            App.Data.SqlCommandContext xCmdOrderBy = BuildCommand(xNodeBLL);

            // Pages from skip to take using the fixed table text and this instance's Type_Check.
            // The overload below lets the caller choose both.
            return _InfoDataAccess.FetchPagedDataSet(null, mstrSQL, mstrOrderBy, xCmdOrderBy.CommandText, xCmdOrderBy.Parameters, skip, take, TextCodec.Decode(@"UgBlAG0AbwB0AGUAVABlAGEAYwBoAEkAbgBmAG8A"), Type_Check);
        }

        /// <summary>
        /// 查询方法
        /// </summary>
        /// <returns>查询涔</returns>
        public System.Data.DataSet QueryDataSet(Models2.TextSeptet xNodeBLL, int skip, int take, string from, App.Data.LevelState Type)
        {
            App.Data.SqlCommandContext xCmdOrderBy = BuildCommand(xNodeBLL);

            // Same paging as above, except that the from text and the LevelState are supplied by
            // the caller instead of being fixed by this instance.
            return _InfoDataAccess.FetchPagedDataSet(null, mstrSQL, mstrOrderBy, xCmdOrderBy.CommandText, xCmdOrderBy.Parameters, skip, take, from, Type);
        }

        /// <summary>
        /// 查询方法
        /// </summary>
        /// <returns>查询涔</returns>
        public System.Data.DataSet QueryDataSet(Models2.TextSeptet xNodeBLL)
        {
            App.Data.SqlCommandContext xCmdOrderBy = BuildCommand(xNodeBLL);

            // Returns every matching row without paging, ordered by mstrOrderBy.
            return _InfoDataAccess.FetchDataSetFiltered(null, mstrSQL, mstrOrderBy, xCmdOrderBy.CommandText, xCmdOrderBy.Parameters);
        }

        /// <summary>
        /// 查询方法
        /// </summary>
        /// <returns>查询涔</returns>
        public System.Data.DataSet QueryDataSet(Models2.TextSeptet xNodeBLL, string style)
        {
            App.Data.SqlCommandContext xCmdOrderBy = BuildCommand(xNodeBLL);

            // style is forwarded with the order clause; how it changes ordering is decided by the
            // data layer.
            return _InfoDataAccess.FetchDataSetWithOrder(null, mstrSQL, mstrOrderBy, xCmdOrderBy.CommandText, xCmdOrderBy.Parameters, style);
        }
        /// <summary>
        /// 查询方法
        /// </summary>
        /// <returns>查询涔</returns>
        public System.Data.DataSet QueryDataSet(string strSQL)
        {
            // Executes the caller's text as given, without mstrSQL, mstrOrderBy or any parameters.
            return _InfoDataAccess.FetchDataSet(null, strSQL, null);
        }
        /// <summary>
        /// 查询方法
        /// </summary>
        /// <returns>查询涔</returns>
        public System.Data.DataSet QueryByParameter(string code)
        {

            // The fixed condition refers to a parameter by name; the SqlParameter binds code under
            // that same name, so the two encoded names must stay in step.
            return _InfoDataAccess.FetchDataSetFiltered(null, mstrSQL, mstrOrderBy, TextCodec.Decode(@"cgB0AGkALgBSAGUAbQBvAHQAZQBUAGUAYQBjAGgASQBuAGYAbwAgAD0AQABSAGUAbQBvAHQAZQBUAGUAYQBjAGgASQBuAGYAbwA="), new System.Data.SqlClient.SqlParameter[] { new System.Data.SqlClient.SqlParameter(TextCodec.Decode(@"QABSAGUAbQBvAHQAZQBUAGUAYQBjAGgASQBuAGYAbwA="), code) });
        }
        /// <summary>
        /// 查询方法
        /// </summary>
        /// <returns>查询涔</returns>
        public System.Data.DataSet QueryPaged(Models2.TextSeptet xNodeBLL, int skip, int take, string encryptfield)
        {
            App.Data.SqlCommandContext xCmdOrderBy = BuildCommand(xNodeBLL);
            // encryptfield is forwarded unchanged to the paged fetch, alongside the usual select,
            // order and condition.
            return _InfoDataAccess.FetchDataSetPaged(null, mstrSQL, mstrOrderBy, xCmdOrderBy.CommandText, xCmdOrderBy.Parameters, skip, take, encryptfield);
        }
        #endregion
        /// <summary>
        /// The condition and parameters the queries add to their own: none is built here (the tables the
        /// queries name give their columns aliases of their own), so every row is selected, as in the services
        /// whose builder is reserved.
        /// </summary>
        private App.Data.SqlCommandContext BuildCommand(Models2.TextSeptet info)
        {
            // A fresh context is returned on each call, so callers never share command text or
            // parameter collections.
            return new App.Data.SqlCommandContext();
        }
    }
}
