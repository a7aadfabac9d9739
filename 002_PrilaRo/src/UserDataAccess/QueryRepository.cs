using System;
using System.Collections.Generic;
using System.Web;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using App.Data2;
using Models2;

namespace UserDataAccess
{
    public class QueryRepository
    {
        public QueryRepository()
        {
        }


        public String RunScalarQuery()
        {
            string localSQuery = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgAUwBvAHIAdABOAHUAbQApACwAMAApACsAMQAgAGYAcgBvAG0AIABTAE4ARABfAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlACAAcQB0AA==");
            string localQuery = localSQuery;
            Object vstrOut = null;
            vstrOut = SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, localQuery);
            return vstrOut.ToString();
        }


        public String RunScalarTextQuery()
        {
            String vstrResult;
            string localSQuery = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgAUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEACkALAAwACkAKwAxACAAZgByAG8AbQAgAFMATgBEAF8AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUAIABxAHQA");
            string localQuery = localSQuery;
            Object vstrOut = null;
            vstrOut = SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, localQuery);
            vstrResult = vstrOut.ToString();
            return vstrResult;
        }


        //新建试题题型
        public String SaveQuestionType(DataRequest i_QstTypeEntity)
        {
            SqlConnection vConnHD = SqlHelper.GetNewConnection();
            try
            {
                vConnHD.Open();
                return SaveQuestionType(vConnHD, i_QstTypeEntity);
            }
            catch (Exception vEx)
            {
                return "" + vEx.Message;
            }
            finally
            {
                vConnHD.Close();
            }
        }


        //新建试题题型
        public String SaveQuestionType(SqlConnection i_conn, DataRequest i_QstTypeEntity)
        {

            StringBuilder lstrSQLCom = new StringBuilder();  //获取执行sql语句
            StringBuilder lstrValues = new StringBuilder();

            lstrSQLCom.Append(StringUtil.FromBase64Text("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAEQAXwBRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQAoAA=="));
            lstrValues.Append(" values (");
            SqlParameter[] prams = new SqlParameter[4];
            int index = 0;

            if (!String.IsNullOrEmpty(i_QstTypeEntity.QuestionTypeID))
            {
                lstrSQLCom.Append("QuestionTypeID" + ",");
                lstrValues.Append(StringUtil.FromBase64Text("QABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQALAA="));
                prams[index] = new SqlParameter("@" + "QuestionTypeID", i_QstTypeEntity.QuestionTypeID);
                index++;
            }
            if (!String.IsNullOrEmpty(i_QstTypeEntity.QuestionTypeName))
            {
                lstrSQLCom.Append("QuestionTypeName" + ",");
                lstrValues.Append(StringUtil.FromBase64Text("QABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBOAGEAbQBlACwA"));
                prams[index] = new SqlParameter("@" + "QuestionTypeName", i_QstTypeEntity.QuestionTypeName);
                index++;
            }
            if (!String.IsNullOrEmpty(i_QstTypeEntity.QuestionTypeSufix))
            {
                lstrSQLCom.Append(StringUtil.FromBase64Text("UQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUAUwB1AGYAZgBpAHgALAA="));
                lstrValues.Append(StringUtil.FromBase64Text("QABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBTAHUAZgBmAGkAeAAsAA=="));
                prams[index] = new SqlParameter(StringUtil.FromBase64Text("QABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBTAHUAZgBmAGkAeAA="), i_QstTypeEntity.QuestionTypeSufix);
                index++;
            }
            if (!string.IsNullOrEmpty(i_QstTypeEntity.QuestionTypeMemo))
            {
                lstrSQLCom.Append("QuestionTypeMemo" + ",");
                lstrValues.Append(StringUtil.FromBase64Text("QABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBNAGUAbQBvACwA"));
                prams[index] = new SqlParameter("@" + "QuestionTypeMemo", i_QstTypeEntity.QuestionTypeMemo);
                index++;
            }

            //去掉末尾的","
            lstrSQLCom.Remove(lstrSQLCom.Length - 1, 1);
            lstrValues.Remove(lstrValues.Length - 1, 1);

            lstrSQLCom.Append(")");
            lstrValues.Append(")");

            string lstrSQL = lstrSQLCom.ToString() + lstrValues.ToString();

            int vintTemp = SqlHelper.ExecuteNonQuery(i_conn, CommandType.Text, lstrSQL, prams);
            string vstrTemp = vintTemp.ToString();
            if (PasswordHasher.IsNumberAtMost(vstrTemp, 0))
            {
                return "";
            }

            return vstrTemp;
        }

    
      //新建试题题型--重载1
        public String SaveQuestionType(SqlTransaction i_trans, DataRequest i_QstTypeEntity)
        {
            StringBuilder lstrSQLCom = new StringBuilder();  //获取执行sql语句
            StringBuilder lstrValues = new StringBuilder();

            lstrSQLCom.Append(StringUtil.FromBase64Text("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAEQAXwBRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQAoAA=="));
            lstrValues.Append(" values (");
            SqlParameter[] prams = new SqlParameter[4];
            int index = 0;

            if (!String.IsNullOrEmpty(i_QstTypeEntity.QuestionTypeID))
            {
                lstrSQLCom.Append("QuestionTypeID" + ",");
                lstrValues.Append(StringUtil.FromBase64Text("QABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQALAA="));
                prams[index] = new SqlParameter("@" + "QuestionTypeID", i_QstTypeEntity.QuestionTypeID);
                index++;
            }
            if (!String.IsNullOrEmpty(i_QstTypeEntity.QuestionTypeName))
            {
                lstrSQLCom.Append("QuestionTypeName" + ",");
                lstrValues.Append(StringUtil.FromBase64Text("QABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBOAGEAbQBlACwA"));
                prams[index] = new SqlParameter("@" + "QuestionTypeName", i_QstTypeEntity.QuestionTypeName);
                index++;
            }
            if (!String.IsNullOrEmpty(i_QstTypeEntity.QuestionTypeSufix))
            {
                lstrSQLCom.Append(StringUtil.FromBase64Text("UQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUAUwB1AGYAZgBpAHgALAA="));
                lstrValues.Append(StringUtil.FromBase64Text("QABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBTAHUAZgBmAGkAeAAsAA=="));
                prams[index] = new SqlParameter(StringUtil.FromBase64Text("QABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBTAHUAZgBmAGkAeAA="), i_QstTypeEntity.QuestionTypeSufix);
                index++;
            }
            if (!string.IsNullOrEmpty(i_QstTypeEntity.QuestionTypeMemo))
            {
                lstrSQLCom.Append("QuestionTypeMemo" + ",");
                lstrValues.Append(StringUtil.FromBase64Text("QABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBNAGUAbQBvACwA"));
                prams[index] = new SqlParameter("@" + "QuestionTypeMemo", i_QstTypeEntity.QuestionTypeMemo);
                index++;
            }

            //去掉末尾的","
            lstrSQLCom.Remove(lstrSQLCom.Length - 1, 1);
            lstrValues.Remove(lstrValues.Length - 1, 1);

            lstrSQLCom.Append(")");
            lstrValues.Append(")");

            string lstrSQL = lstrSQLCom.ToString() + lstrValues.ToString();

            int vintTemp = SqlHelper.ExecuteNonQuery(i_trans, CommandType.Text, lstrSQL, prams);
            string vstrTemp = vintTemp.ToString();
            if (PasswordHasher.IsNumberAtMost(vstrTemp, 0))
            {
                return "";
            }

            return vstrTemp;
        }


      //修改试题类型
        public String UpdateQuestionType(DataRequest i_QstTypeEntity)
        {
            SqlConnection vConnHD = SqlHelper.GetNewConnection();
            try
            {
                vConnHD.Open();
                return UpdateQuestionType(vConnHD, i_QstTypeEntity);
            }
            catch (Exception vEx)
            {
                return vEx.Message;
            }
            finally
            {
                vConnHD.Close();
            }
        }


      //修改试题类型
        public String UpdateQuestionType(SqlConnection i_conn, DataRequest i_QstTypeEntity)
        {
            StringBuilder lstrSQLCom = new StringBuilder();
            SqlParameter[] prams = new SqlParameter[4];
            lstrSQLCom.Append(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4ARABfAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlACAAcwBlAHQAIAA="));
            int index = 0;

            if (i_QstTypeEntity.QuestionTypeName != null)
            {
                lstrSQLCom.Append(StringUtil.FromBase64Text("UQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUATgBhAG0AZQA9AEAAUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUATgBhAG0AZQAsAA=="));
                prams[index] = new SqlParameter("@QuestionTypeName", i_QstTypeEntity.QuestionTypeName);
                index++;
            }

            if (i_QstTypeEntity.QuestionTypeSufix != null)
            {
                lstrSQLCom.Append("");
                prams[index] = new SqlParameter(StringUtil.FromBase64Text("QABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBTAHUAZgBmAGkAeAA="), i_QstTypeEntity.QuestionTypeSufix);
                index++;
            }

            if (i_QstTypeEntity.QuestionTypeMemo != null)
            {
                lstrSQLCom.Append(StringUtil.FromBase64Text("UQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUATQBlAG0AbwA9AEAAUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUATQBlAG0AbwAsAA=="));
                prams[index] = new SqlParameter("@QuestionTypeMemo", i_QstTypeEntity.QuestionTypeMemo);
                index++;
            }

            //删除末尾的","
            lstrSQLCom.Remove(lstrSQLCom.Length - 1, 1);
            lstrSQLCom.Append(StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA="));
            lstrSQLCom.Append(StringUtil.FromBase64Text("IABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQAPQBAAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlAEkARABIAGkAZABlAA=="));
            prams[index] = new SqlParameter(StringUtil.FromBase64Text("QABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQASABpAGQAZQA="), i_QstTypeEntity.QuestionTypeIDHide);
            index++;

            int vintReturn = SqlHelper.ExecuteNonQuery(i_conn, CommandType.Text, lstrSQLCom.ToString(), prams);
            if (vintReturn != 1)
            {
                return "";
            }

            return "";
        }

     
      //修改试题类型 --重载1
        public String UpdateQuestionType(SqlTransaction i_trans, DataRequest i_QstTypeEntity)
        {
            StringBuilder lstrSQLCom = new StringBuilder();
            SqlParameter[] prams = new SqlParameter[4];
            lstrSQLCom.Append(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4ARABfAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlACAAcwBlAHQAIAA="));
            int index = 0;

            if (i_QstTypeEntity.QuestionTypeName != null)
            {
                lstrSQLCom.Append(StringUtil.FromBase64Text("UQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUATgBhAG0AZQA9AEAAUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUATgBhAG0AZQAsAA=="));
                prams[index] = new SqlParameter("@QuestionTypeName", i_QstTypeEntity.QuestionTypeName);
                index++;
            }

            if (i_QstTypeEntity.QuestionTypeSufix != null)
            {
                lstrSQLCom.Append("");
                prams[index] = new SqlParameter(StringUtil.FromBase64Text("QABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBTAHUAZgBmAGkAeAA="), i_QstTypeEntity.QuestionTypeSufix);
                index++;
            }

            if (i_QstTypeEntity.QuestionTypeMemo != null)
            {
                lstrSQLCom.Append(StringUtil.FromBase64Text("UQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUATQBlAG0AbwA9AEAAUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUATQBlAG0AbwAsAA=="));
                prams[index] = new SqlParameter("@QuestionTypeMemo", i_QstTypeEntity.QuestionTypeMemo);
                index++;
            }

            //删除末尾的","
            lstrSQLCom.Remove(lstrSQLCom.Length - 1, 1);
            lstrSQLCom.Append(StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA="));
            lstrSQLCom.Append(StringUtil.FromBase64Text("IABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQAPQBAAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlAEkARABIAGkAZABlAA=="));
            prams[index] = new SqlParameter(StringUtil.FromBase64Text("QABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQASABpAGQAZQA="), i_QstTypeEntity.QuestionTypeIDHide);
            index++;

            int vintReturn = SqlHelper.ExecuteNonQuery(i_trans, CommandType.Text, lstrSQLCom.ToString(), prams);
            if (vintReturn != 1)
            {
                return "";
            }

            return "";
        }


        public String UpdateQuestionRules(SqlTransaction i_trans, String i_strTypeID, String i_strTypeIDHide)
        {
            string v_strSql = StringUtil.FromBase64Text("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBFAF8AUQB1AGUAcwB0AGkAbwBuAEIAYQBuAGsAIABzAGUAdAAgAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlAEkARAA9AEAAUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEACAAdwBoAGUAcgBlACAAUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEAD0AQABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQASABpAGQAZQA=");
            SqlParameter[] vSqlParam = new SqlParameter[2];
            vSqlParam[0] = new SqlParameter("@QuestionTypeID", i_strTypeID);
            vSqlParam[1] = new SqlParameter(StringUtil.FromBase64Text("QABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQASABpAGQAZQA="), i_strTypeIDHide);
            SqlHelper.ExecuteNonQuery(i_trans, CommandType.Text, v_strSql, vSqlParam);

            v_strSql = StringUtil.FromBase64Text("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBFAF8AUQB1AGUAcwB0AGkAbwBuAFIAdQBsAGUAcwAgAHMAZQB0ACAAUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEAD0AQABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQAIAB3AGgAZQByAGUAIABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQAPQBAAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlAEkARABIAGkAZABlAA==");
            vSqlParam = new SqlParameter[2];
            vSqlParam[0] = new SqlParameter("@QuestionTypeID", i_strTypeID);
            vSqlParam[1] = new SqlParameter(StringUtil.FromBase64Text("QABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQASABpAGQAZQA="), i_strTypeIDHide);
            SqlHelper.ExecuteNonQuery(i_trans, CommandType.Text, v_strSql, vSqlParam);

            v_strSql = StringUtil.FromBase64Text("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBSAGUAbABfAFUAcwBlAHIATQBhAHIAawBpAG4AZwBRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQAgAHMAZQB0ACAAUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEAD0AQABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQAIAB3AGgAZQByAGUAIABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQAPQBAAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlAEkARABIAGkAZABlAA==");
            vSqlParam = new SqlParameter[2];
            vSqlParam[0] = new SqlParameter("@QuestionTypeID", i_strTypeID);
            vSqlParam[1] = new SqlParameter(StringUtil.FromBase64Text("QABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQASABpAGQAZQA="), i_strTypeIDHide);
            SqlHelper.ExecuteNonQuery(i_trans, CommandType.Text, v_strSql, vSqlParam);

            return "";
        }


      //删除试题类型
        public String DeleteQuestionType(String i_strTypeID)
        {
            SqlConnection vConnShareHD = SqlHelper.GetNewConnection();

            SqlTransaction vtran = null;
            String otErr;

            try
            {
                vConnShareHD.Open();
                SqlConnection vConnHD = vConnShareHD;

                vtran = vConnHD.BeginTransaction();  //开启事务
                otErr = DeleteQuestionType(vtran, i_strTypeID);
                if (String.IsNullOrEmpty(otErr))
                {
                    vtran.Commit();  //提交
                }
                else
                {
                    vtran.Rollback();
                }
                return otErr;

            }
            catch (Exception vEx)
            {
                if (vtran != null)
                    vtran.Rollback();
                return vEx.Message;
            }
            finally
            {
                vConnShareHD.Close();
            }
        }
        
      //删除试题类型 --重载1
        public String DeleteQuestionType(SqlTransaction i_SqlTran, String i_strTypeID)
        {
            //判断该类型是否已被使用
            string v_strResult = CheckQuestionRule(i_SqlTran, i_strTypeID);
            if (!string.IsNullOrEmpty(v_strResult))
            {
                return v_strResult;
            }

            StringBuilder vstrWhere = new StringBuilder();
            SqlParameter[] vSqlParamQtnType = new SqlParameter[1];
            vstrWhere.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlAEkARAA9AEAAUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEACAA"));
            vSqlParamQtnType[0] = new SqlParameter("@QuestionTypeID", i_strTypeID);
            if (vstrWhere.Length > 1)
            {
                vstrWhere.Remove(0, 4);
            }

            //删除类型
            vstrWhere.Insert(0, StringUtil.FromBase64Text("ZABlAGwAZQB0AGUAIABTAE4ARABfAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlACAAdwBoAGUAcgBlACAA"));
            SqlHelper.ExecuteNonQuery(i_SqlTran, CommandType.Text, vstrWhere.ToString(), vSqlParamQtnType);

            v_strResult = "";
            return v_strResult;
        }


        public String UpdateQuestionStatus(SqlTransaction i_trans, String i_strTypeID, String i_strState)
        {
            StringBuilder lstrSQLCom = new StringBuilder();
            lstrSQLCom.Append(string.Concat(
                StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4ARABfAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlACAAcwBlAHQAIABzAHQAYQB0AGUAaQBkAD0AcwB0AGEAdABlAGkAZAArACgA"),
                i_strState,
                StringUtil.FromBase64Text("KQAgAHcAaABlAHIAZQAgAA==")));
            SqlParameter[] prams = new SqlParameter[1];
            int vintState = int.Parse(i_strState);
            object[] vobjWhere;
            if (vintState >= 0)
            {
                vobjWhere = new object[4];
                vobjWhere[0] = StringUtil.FromBase64Text("KABzAHQAYQB0AGUAaQBkACAAJgAgAA==");
                vobjWhere[1] = vintState;
                vobjWhere[2] = StringUtil.FromBase64Text("KQA8AD4A");
                vobjWhere[3] = vintState;
            }
            else
            {
                vobjWhere = new object[4];
                vobjWhere[0] = StringUtil.FromBase64Text("IAAoAHMAdABhAHQAZQBpAGQAIAAmACAA");
                vobjWhere[1] = -vintState;
                vobjWhere[2] = StringUtil.FromBase64Text("KQA9AA==");
                vobjWhere[3] = -vintState;
            }
            lstrSQLCom.Append(string.Concat(vobjWhere));
            lstrSQLCom.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlAEkARAA9AEAAUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEAA=="));
            prams[0] = new SqlParameter("@QuestionTypeID", i_strTypeID);

            SqlHelper.ExecuteNonQuery(i_trans, CommandType.Text, lstrSQLCom.ToString(), prams);
            return "";
        }
    

      //从类型ID获取类型实体
        public DataRequest LoadQuestionType(String i_strTypeID)
        {
            String v_strSql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQALABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBOAGEAbQBlACwAUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUAUwB1AGYAZgBpAHgALABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBNAGUAbQBvACAAZgByAG8AbQAgAFMATgBEAF8AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUAIABxAHQAIAB3AGgAZQByAGUAIABxAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQAPQBAAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlAEkARAA=");
            SqlParameter[] v_SqlParam = new SqlParameter[1];
            v_SqlParam[0] = new SqlParameter("@QuestionTypeID", i_strTypeID);
            DataRequest v_OutTypeEntity = new DataRequest();

            SqlDataReader v_SqlRead = null;
            try
            {
                String lstrConnect = SqlHelper.GetConnectionString();
                v_SqlRead = SqlHelper.ExecuteReader(lstrConnect, CommandType.Text, v_strSql, v_SqlParam);
                if (v_SqlRead.Read())
                {
                    v_OutTypeEntity.QuestionTypeID = v_SqlRead["QuestionTypeID"].ToString();
                    v_OutTypeEntity.QuestionTypeName = v_SqlRead["QuestionTypeName"].ToString();
                    v_OutTypeEntity.QuestionTypeSufix = v_SqlRead["QuestionTypeSufix"].ToString();
                    v_OutTypeEntity.QuestionTypeMemo = v_SqlRead["QuestionTypeMemo"].ToString();
                }
            }
            finally
            {
                if (v_SqlRead != null)
                    v_SqlRead.Close();
            }
            return v_OutTypeEntity;

        }
        //从类型ID获取类型实体
        public DataRequest LoadQuestionType(SqlTransaction i_trans, String i_strTypeID)
        {
            String v_strSql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQALABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBOAGEAbQBlACwAUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUAUwB1AGYAZgBpAHgALABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBNAGUAbQBvACAAZgByAG8AbQAgAFMATgBEAF8AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUAIABxAHQAIAB3AGgAZQByAGUAIABxAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQAPQBAAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlAEkARAA=");
            SqlParameter[] v_SqlParam = new SqlParameter[1];
            v_SqlParam[0] = new SqlParameter("@QuestionTypeID", i_strTypeID);
            DataRequest v_OutTypeEntity = new DataRequest();

            SqlDataReader v_SqlRead = null;
            try
            {
                v_SqlRead = SqlHelper.ExecuteReader(i_trans, CommandType.Text, v_strSql, v_SqlParam);
                if (v_SqlRead.Read())
                {
                    v_OutTypeEntity.QuestionTypeID = v_SqlRead["QuestionTypeID"].ToString();
                    v_OutTypeEntity.QuestionTypeName = v_SqlRead["QuestionTypeName"].ToString();
                    v_OutTypeEntity.QuestionTypeSufix = v_SqlRead["QuestionTypeSufix"].ToString();
                    v_OutTypeEntity.QuestionTypeMemo = v_SqlRead["QuestionTypeMemo"].ToString();
                }
            }
            finally
            {
                if (v_SqlRead != null)
                    v_SqlRead.Close();
            }
            return v_OutTypeEntity;

        }


        public String CountQuestions(String i_strWhere, SqlParameter[] i_SqlParameter)
        {
            String vstrSql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEQAXwBRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQAgAHEAdAA=")
                + (String.IsNullOrEmpty(i_strWhere) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + i_strWhere);
            return (SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, vstrSql, i_SqlParameter) ?? 0).ToString();
        }


        public String CountQuestions(SqlTransaction i_trans, String i_strWhere, SqlParameter[] i_SqlParameter)
        {
            String vstrSql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEQAXwBRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQAgAHEAdAA=")
                + (String.IsNullOrEmpty(i_strWhere) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + i_strWhere);
            return (SqlHelper.ExecuteScalar(i_trans, CommandType.Text, vstrSql, i_SqlParameter) ?? 0).ToString();
        }


        public String CountQuestions(String i_strWhere)
        {
            String vstrSql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEQAXwBRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQAgAHEAdAA=")
                + (String.IsNullOrEmpty(i_strWhere) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + i_strWhere);
            return (SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, vstrSql) ?? 0).ToString();
        }


        public String CountQuestions(SqlTransaction i_trans, String i_strWhere)
        {
            String vstrSql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEQAXwBRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQAgAHEAdAA=")
                + (String.IsNullOrEmpty(i_strWhere) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + i_strWhere);
            return (SqlHelper.ExecuteScalar(i_trans, CommandType.Text, vstrSql) ?? 0).ToString();
        }

    
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="i_strTableFld">查询的字段名,多个的话用","区分,","后面有空格</param>
        /// <param name="i_strTableName">表名</param>
        /// <param name="i_strWhere">where后面条件，不需要写where,默认=""</param>
        /// <param name="i_SqlParameter">参数</param>
        /// <returns>ReSqlDataReader</returns>
        /// 
        public SqlDataReader ReadQuestions(
            String i_strTableFld,
            String i_strTableName,
            String i_strWhere,
            SqlParameter[] i_SqlParameter)
        {
            string lstrDCL = SqlHelper.GetConnectionString();  //数据库连接
            String vstrSql = "";

            #region 合成SQL
            if (!String.IsNullOrEmpty(i_strWhere))
            {
                vstrSql = "select " + i_strTableFld + " from " + i_strTableName
                    + " where " + i_strWhere;
            }
            else
            {
                vstrSql = "select " + i_strTableFld + " from " + i_strTableName;
            }
            #endregion

            return SqlHelper.ExecuteReader(lstrDCL, CommandType.Text, vstrSql, i_SqlParameter);
        }


        //sql语句查询
        public SqlDataReader ReadQuestions(
            String i_strSQL,
          SqlParameter[] i_SqlParameter
          )
        {
            return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, i_strSQL, i_SqlParameter);
        }

        //sql语句查询
        public SqlDataReader ReadQuestions(
         String i_strSQL
          )
        {
            return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, i_strSQL);
        }


        //带参数查询
        public Object QueryScalar(
            String i_strSQL,
          SqlParameter[] i_SqlParameter
          )
        {
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, i_strSQL, i_SqlParameter);
        }


        //sql语句查询
        public Object QueryScalar(
         String i_strSQL
          )
        {
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, i_strSQL);
        }


        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="i_strTableFld">查询的字段名,多个的话用","区分</param>
        /// <param name="i_strTableName">表名</param>
        /// <param name="i_strWhere">where后面条件，不需要写where,默认=""</param>
        /// <param name="i_SqlParameter">参数</param>
        /// <returns>DataSet</returns>
        /// 
        public DataSet FillQuestionDataSet(
          String i_strTableFld,
          String i_strTableName,
          String i_strWhere,
          SqlParameter[] i_SqlParameter,
          int i_intPageSize,
          int i_intCurrentPage,
          String i_strOrderFeild,
          Level i_Level)
        {
            String vstrSql = QueryScripts.BuildSortedPagedQuery(i_strTableName, i_strTableFld, i_strWhere,
                i_intPageSize, i_intCurrentPage, i_strOrderFeild, i_Level);
            return FillQuestionDataSet(vstrSql, i_SqlParameter);
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="i_strTableFld">查询的字段名,多个的话用","区分</param>
        /// <param name="i_strTableName">表名</param>
        /// <param name="i_strWhere">where后面条件，不需要写where,默认=""</param>
        /// <param name="i_SqlParameter">参数</param>
        /// <returns>DataSet</returns>
        /// 
        public DataSet FillQuestionDataSet(
          String i_strTableFld,
          String i_strTableName,
          String i_strWhere,
          SqlParameter[] i_SqlParameter,
          int i_intPageSize,
          int i_intCurrentPage,
          String i_strOrderFeild)
        {
            String vstrSql = QueryScripts.BuildPagedQuery(i_strTableName, i_strTableFld, i_strWhere,
                i_intPageSize, i_intCurrentPage, i_strOrderFeild);
            return FillQuestionDataSet(vstrSql, i_SqlParameter);
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="i_strTableFld">查询的字段名,多个的话用","区分</param>
        /// <param name="i_strTableName">表名</param>
        /// <param name="i_strWhere">where后面条件，不需要写where,默认=""</param>
        /// <param name="i_SqlParameter">参数</param>
        /// <returns>DataSet</returns>
        /// 
        public DataSet FillQuestionDataSet(
          String i_strTableFld,
          String i_strTableName,
          String i_strWhere,
          SqlParameter[] i_SqlParameter)
        {
            string lstrDCL = SqlHelper.GetConnectionString();  //数据库连接
            String vstrSql = "";

            #region 合成SQL
            if (!String.IsNullOrEmpty(i_strWhere))
            {
                vstrSql = "select " + i_strTableFld + " from " + i_strTableName
                    + " where " + i_strWhere;
            }
            else
            {
                vstrSql = "select " + i_strTableFld + " from " + i_strTableName;
            }
            #endregion

            return SqlHelper.ExecuteDataset(lstrDCL, CommandType.Text, vstrSql, i_SqlParameter);
        }


        //带参数查询
        public DataSet FillQuestionDataSet(
            String i_strSQL,
          SqlParameter[] i_SqlParameter
          )
        {
            return SqlHelper.ExecuteDataset(SqlHelper.GetConnectionString(), CommandType.Text, i_strSQL, i_SqlParameter);
        }


        //带参数查询
        public DataSet FillQuestionDataSet(
            SqlTransaction i_trans,
            String i_strSQL,
          SqlParameter[] i_SqlParameter
          )
        {
            return SqlHelper.ExecuteDataset(i_trans, CommandType.Text, i_strSQL, i_SqlParameter);
        }


        public DataSet FillQuestionDataSetPaged(
          String i_strTableFld,
          String i_strTableName,
          String i_strWhere,
          SqlParameter[] i_SqlParameter,
          int i_intPageSize,
          int i_intCurrentPage,
          String i_strOrderFeild)
        {
            String vstrSql = QueryScripts.BuildSearchQuery(i_strTableName, i_strTableFld, i_strWhere,
                i_intPageSize, i_intCurrentPage, i_strOrderFeild);
            return FillQuestionDataSet(vstrSql, i_SqlParameter);
        }


        public String CheckQuestionRule(SqlTransaction i_SqlTran, String i_strTypeID)
        {
            //1.--判断该类型是否已被使用
            SqlParameter[] v_SqlParam = new SqlParameter[1];
            v_SqlParam[0] = new SqlParameter("@QuestionTypeID", i_strTypeID);
            string vstrCount = SqlHelper.ExecuteScalar(i_SqlTran, CommandType.Text,
                StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEUAXwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawAgAHEAYgAgAHcAaABlAHIAZQAgAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlAEkARAA9AEAAUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEAA=="),
                v_SqlParam).ToString();
            if (vstrCount != StringUtil.FromBase64Text("MAA="))
            {
                return StringUtil.FromBase64Text("A4DVi5iYk15YWyhXFV8odQz/DU79gCBSZJbli3BlbmM=");
            }

            v_SqlParam = new SqlParameter[1];
            v_SqlParam[0] = new SqlParameter("@QuestionTypeID", i_strTypeID);
            object vobjOut = SqlHelper.ExecuteScalar(i_SqlTran, CommandType.Text,
                StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEUAXwBRAHUAZQBzAHQAaQBvAG4AUgB1AGwAZQBzACAAcQByACAAdwBoAGUAcgBlACAAUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEAD0AQABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQA"),
                v_SqlParam);
            if (vobjOut.ToString() != StringUtil.FromBase64Text("MAA="))
            {
                return "";
            }

            v_SqlParam = new SqlParameter[1];
            v_SqlParam[0] = new SqlParameter("@QuestionTypeID", i_strTypeID);
            vstrCount = SqlHelper.ExecuteScalar(i_SqlTran, CommandType.Text,
                StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8AVQBzAGUAcgBNAGEAcgBrAGkAbgBnAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlACAAcgB1AHEAIAB3AGgAZQByAGUAIABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQAPQBAAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlAEkARAA="),
                v_SqlParam).ToString();
            if (vstrCount != StringUtil.FromBase64Text("MAA="))
            {
                return StringUtil.FromBase64Text("KHU3Yu9TOWV3U5iYi1dYWyhXFV8odQz/DU79gCBSZJbli3BlbmM=");
            }

            return "";
        }


        public String ValidateQuestionType(DataRequest i_QstTypeEntity)
        {
            return "";
        }


        public String CheckQuestionTypeUse(DataRequest i_QstTypeEntity)
        {
            return "";
        }


    }
}
