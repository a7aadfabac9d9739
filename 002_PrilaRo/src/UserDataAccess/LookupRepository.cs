using System;
using System.Data;
using System.Data.SqlClient;
using Models;
using App.Data2;
namespace UserDataAccess
{
    public class LookupRepository
    {
        public UserContext ActiveContext;
        public LookupRepository()
	    {
		    
	    }

        #region 单元操作
        public String ResolveUnitCode(SqlTransaction sqlTran, String UnitName, String SubjectID)
        {
            String strSQL = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIAB1AG4AaQB0AGMAbwBkAGUAIABmAHIAbwBtACAAcwBuAHMAXwB1AG4AaQB0ACAAdQBzACAAdwBoAGUAcgBlACAAdQBuAGkAdABOAGEAbQBlAD0AQAB1AG4AaQB0AE4AYQBtAGUA");
            SqlParameter[] param ={new SqlParameter(StringUtil.FromBase64Text("QAB1AG4AaQB0AE4AYQBtAGUA"),UnitName)};
            SqlDataReader dr = null;
            try
            {
                if (sqlTran != null)
                    dr = SqlHelper.ExecuteReader(sqlTran, CommandType.Text, strSQL, param);
                else
                    dr = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, strSQL, param);
                if (dr.Read())
                {
                    return dr["UnitCode"].ToString();
                }
                dr.Close();
                ContentQuery oUnit = new ContentQuery();
                RecordStore oExecutor = new RecordStore();
                oUnit.UnitCode = oExecutor.NewUnitCode(sqlTran, SubjectID);
                bool isValid = PasswordHasher.IsValidId(oUnit.UnitCode);
                if (!isValid)
                    return oUnit.UnitCode;
                oUnit.UnitName = UnitName;
                oUnit.UnitLevel = StringUtil.FromBase64Text("MQA=");
                oUnit.SubjectId = SubjectID;
                oUnit.KeyValue = oUnit.UnitCode;
                String strError = oExecutor.Insert(sqlTran, oUnit);
                if (!PasswordHasher.IsSuccess(strError))
                    return strError;
                return oUnit.UnitCode;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                if (dr != null) dr.Close();
            }
        }
        #endregion

        #region 教学类型操作
        /// <summary>
        /// 根据以"/"分隔的完整路径逐级取得教学类型ID
        /// </summary>
        public String ResolvePath(SqlTransaction sqlTran, String TeachTypePath)
        {
            String[] TypeArray = TeachTypePath.Split('/');
            String strTypeID = null;
            for (int i = 0, len = TypeArray.Length; i < len; i++)
            {
                if (i == 0)
                    strTypeID = ResolveTeachTypeId(sqlTran, TypeArray[i].Trim(), StringUtil.FromBase64Text("MAA="));
                else
                    strTypeID = ResolveTeachTypeId(sqlTran, TypeArray[i].Trim(), strTypeID);
                if (!PasswordHasher.IsValidId(strTypeID))
                    return strTypeID;
            }
            return strTypeID;
        }

        public String ResolveTeachTypeId(SqlTransaction sqlTran, String TeachTypeName, String ParentID)
        {
            String strSQL = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABUAGUAYQBjAGgAVAB5AHAAZQBJAEQAIABmAHIAbwBtACAAcwBuAEQAXwBUAGUAYQBjAGgAVAB5AHAAZQAgAHUAcwAgAHcAaABlAHIAZQAgAFQAZQBhAGMAaABUAHkAcABlAE4AYQBtAGUAPQBAAFQAZQBhAGMAaABUAHkAcABlAE4AYQBtAGUA");
            SqlParameter[] param ={new SqlParameter(StringUtil.FromBase64Text("QABUAGUAYQBjAGgAVAB5AHAAZQBOAGEAbQBlAA=="),TeachTypeName)};
            SqlDataReader dr = null;
            try
            {
                if (sqlTran != null)
                    dr = SqlHelper.ExecuteReader(sqlTran, CommandType.Text, strSQL, param);
                else
                    dr = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, strSQL, param);
                if (dr.Read())
                {
                    return dr[StringUtil.FromBase64Text("VABlAGEAYwBoAFQAeQBwAGUASQBEAA==")].ToString();
                }
                dr.Close();
                ItemQuery oTeachType = new ItemQuery();
                ItemExecutor oExecutor = new ItemExecutor();
                oTeachType.TeachTypeId = oExecutor.NewTeachTypeId(sqlTran, ParentID);
                if (!PasswordHasher.IsValidId(oTeachType.TeachTypeId))
                    return oTeachType.TeachTypeId;
                oTeachType.TeachTypeName = TeachTypeName;
                oTeachType.ParentId = ParentID;
                oTeachType.KeyValue = oTeachType.TeachTypeId;
                String strError = oExecutor.Insert(sqlTran, oTeachType);
                if (!PasswordHasher.IsSuccess(strError))
                    return strError;
                return oTeachType.TeachTypeId;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                if (dr != null) dr.Close();
            }
        }
        #endregion

        #region 教学内容操作
        /// <summary>
        /// 根据以"/"分隔的完整路径逐级取得教学内容ID
        /// </summary>
        public String ResolveContentPath(SqlTransaction sqlTran, String TeachListID, String ContentPath)
        {
            String[] ContentArray = ContentPath.Split('/');
            if (ContentArray.Length == 1 && ContentArray[0].Trim().Length == 0)
                return StringUtil.FromBase64Text("MAA=");
            String strContentID = null;
            for (int i = 0, len = ContentArray.Length; i < len; i++)
            {
                if (i == 0)
                    strContentID = ResolveContentId(sqlTran, TeachListID, ContentArray[i].Trim(), StringUtil.FromBase64Text("MAA="));
                else
                    strContentID = ResolveContentId(sqlTran, TeachListID, ContentArray[i].Trim(), strContentID);
                if (!PasswordHasher.IsValidId(strContentID))
                    return strContentID;
            }
            return strContentID;
        }

        public String ResolveContentId(SqlTransaction sqlTran, String TeachListID, String ContentName, String ParentID)
        {
            String strSQL = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABUAGUAYQBjAGgAQwBvAG4AdABlAG4AdABJAEQAIABmAHIAbwBtACAAcwBuAHAAXwBUAGUAYQBjAGgAQwBvAG4AdABlAG4AdAAgAHUAcwAgAHcAaABlAHIAZQAgAFMATgBQAF8AVABlAGEAYwBoAEMAbwBuAHQAZQBuAHQASQBEAD0AQABTAE4AUABfAFQAZQBhAGMAaABDAG8AbgB0AGUAbgB0AEkARAAgAGEAbgBkACAAVABlAGEAYwBoAE4AYQBtAGUAPQBAAFQAZQBhAGMAaABOAGEAbQBlACAAYQBuAGQAIABUAGUAYQBjAGgATABpAHMAdABJAEQAPQBAAFQAZQBhAGMAaABMAGkAcwB0AEkARAA=");
            SqlParameter[] param ={new SqlParameter(StringUtil.FromBase64Text(""),ContentName),new SqlParameter(StringUtil.FromBase64Text("QABUAGUAYQBjAGgATABpAHMAdABJAEQA"),TeachListID),new SqlParameter(StringUtil.FromBase64Text("QABTAE4AUABfAFQAZQBhAGMAaABDAG8AbgB0AGUAbgB0AEkARAA="),ParentID)};
            SqlDataReader dr = null;
            try
            {
                if (sqlTran != null)
                    dr = SqlHelper.ExecuteReader(sqlTran, CommandType.Text, strSQL, param);
                else
                    dr = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, strSQL, param);
                if (dr.Read())
                {
                    return dr[StringUtil.FromBase64Text("VABlAGEAYwBoAEMAbwBuAHQAZQBuAHQASQBEAA==")].ToString();
                }
                dr.Close();
                ContactQuery oContent = new ContactQuery();
                ContactExecutor oExecutor = new ContactExecutor();
                oContent.ContentName = ContentName;
                oContent.ParentId = ParentID;
                oContent.TeachListId = TeachListID;
                oContent.UserId = ActiveContext.UserId;
                oContent.KeyValue = oExecutor.GetNextContentSortNumber(sqlTran);
                return oExecutor.Insert(sqlTran, oContent);
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                if (dr != null) dr.Close();
            }
        }
        #endregion

        #region 用户级别操作
        public String ResolveUserLevel(SqlTransaction sqlTran, String UserLevelName)
        {
            UserLevelName = UserLevelName.Replace(StringUtil.FromBase64Text("WWUIXg=="), StringUtil.FromBase64Text("AYAIXg==")).Replace(StringUtil.FromBase64Text("A4AfdQ=="), StringUtil.FromBase64Text(""));
            String strSQL = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABVAHMAZQByAEwAZQB2AGUAbABJAEQAIABmAHIAbwBtACAAUwBOAEQAXwBVAHMAZQByAEwAZQB2AGUAbAAgAHUAcwAgAHcAaABlAHIAZQAgAFUAcwBlAHIATABlAHYAZQBsAE4AYQBtAGUAPQBAAFUAcwBlAHIATABlAHYAZQBsAE4AYQBtAGUA");
            SqlParameter[] param ={new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEwAZQB2AGUAbABOAGEAbQBlAA=="),UserLevelName.Trim())};
            SqlDataReader dr = null;
            try
            {
                if (sqlTran != null)
                    dr = SqlHelper.ExecuteReader(sqlTran, CommandType.Text, strSQL, param);
                else
                    dr = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, strSQL, param);
                if (!dr.Read())
                {
                    return StringUtil.FromBase64Text("oWwJZ35iMFIodTdip34rUjoA") + UserLevelName.Replace(StringUtil.FromBase64Text("LAA="), StringUtil.FromBase64Text("DP8="));
                }
                return dr[StringUtil.FromBase64Text("VQBzAGUAcgBMAGUAdgBlAGwASQBEAA==")].ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                if (dr != null) dr.Close();
            }
        }
        #endregion

        #region 题型操作
        public String GetQuestionTypeId(SqlTransaction sqlTran, String QuestionTypeName)
        {
            String strSQL = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQAIABmAHIAbwBtACAAUwBOAEQAXwBRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQAgAHUAcwAgAHcAaABlAHIAZQAgAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlAE4AYQBtAGUAPQBAAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlAE4AYQBtAGUA");
            SqlParameter[] param ={new SqlParameter(StringUtil.FromBase64Text("QABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBOAGEAbQBlAA=="),QuestionTypeName.Trim())};
            SqlDataReader dr = null;
            try
            {
                if (sqlTran != null)
                    dr = SqlHelper.ExecuteReader(sqlTran, CommandType.Text, strSQL, param);
                else
                    dr = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, strSQL, param);
                if (!dr.Read())
                {
                    return StringUtil.FromBase64Text("");
                }
                return dr[StringUtil.FromBase64Text("UQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEAA==")].ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                if (dr != null) dr.Close();
            }
        }
        #endregion

        #region 名称操作
        public String ResolveDifficultyId(SqlTransaction sqlTran, String Name)
        {
            String strSQL = StringUtil.FromBase64Text("");
            SqlParameter[] param ={new SqlParameter(StringUtil.FromBase64Text(""),Name.Trim())};
            SqlDataReader dr = null;
            try
            {
                if (sqlTran != null)
                    dr = SqlHelper.ExecuteReader(sqlTran, CommandType.Text, strSQL, param);
                else
                    dr = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, strSQL, param);
                if (dr.Read())
                {
                    return dr[StringUtil.FromBase64Text("")].ToString();
                }
                dr.Close();
                NameQuery oName = new NameQuery();
                NameExecutor oExecutor = new NameExecutor();
                oName.Id = oExecutor.GetNewId();
                oName.Name = Name.Trim();
                String strError = oExecutor.Insert(sqlTran, oName);
                if (!PasswordHasher.IsSuccess(strError))
                    return strError;
                return oName.Id;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                if (dr != null) dr.Close();
            }
        }
        #endregion

        #region 科目操作
        public String ResolveSubjectId(SqlTransaction sqlTran, String SubjectName)
        {
            String strSQL = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABTAHUAYgBqAGUAYwB0AEkARAAgAGYAcgBvAG0AIABzAG4AZABfAFMAdQBiAGoAZQBjAHQAIAB1AHMAIAB3AGgAZQByAGUAIABTAHUAYgBqAGUAYwB0AE4AYQBtAGUAPQBAAFMAdQBiAGoAZQBjAHQATgBhAG0AZQA=");
            SqlParameter[] param ={new SqlParameter(StringUtil.FromBase64Text("QABTAHUAYgBqAGUAYwB0AE4AYQBtAGUA"),SubjectName.Trim())};
            SqlDataReader dr = null;
            try
            {
                if (sqlTran != null)
                    dr = SqlHelper.ExecuteReader(sqlTran, CommandType.Text, strSQL, param);
                else
                    dr = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, strSQL, param);
                if (dr.Read())
                {
                    return dr[StringUtil.FromBase64Text("UwB1AGIAagBlAGMAdABpAGQA")].ToString();
                }
                dr.Close();
                SubjectNameQuery oSubject = new SubjectNameQuery();
                SubjectExecutor oExecutor = new SubjectExecutor();
                oSubject.SubjectId = oExecutor.GetNewId();
                oSubject.SubjectName = SubjectName.Trim();
                oSubject.KeyValue = oSubject.SubjectId;
                oSubject.UserId = ActiveContext.UserId;
                String strError = oExecutor.Insert(sqlTran, oSubject);
                if (!PasswordHasher.IsSuccess(strError))
                    return strError;
                SqlHelper.ExecuteNonQuery(sqlTran, CommandType.Text, String.Concat(StringUtil.FromBase64Text("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAFIAZQBsAF8AUwB1AGIAagBlAGMAdABWAGkAZQB3AFUAcwBlAHIAKABVAHMAZQByAEkARAAsAFMAdQBiAGoAZQBjAHQASQBEACkAdgBhAGwAdQBlAHMAKAAxACwA"), oSubject.SubjectId, StringUtil.FromBase64Text("KQA=")));
                SqlHelper.ExecuteNonQuery(sqlTran, CommandType.Text, String.Concat(StringUtil.FromBase64Text("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAFIAZQBsAF8AUwB1AGIAagBlAGMAdABFAGQAaQB0AFUAcwBlAHIAKABVAHMAZQByAEkARAAsAFMAdQBiAGoAZQBjAHQASQBEACkAdgBhAGwAdQBlAHMAKAAxACwA"), oSubject.SubjectId, StringUtil.FromBase64Text("KQA=")));
                return oSubject.SubjectId;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                if (dr != null) dr.Close();
            }
        }
        #endregion

        #region 知识点操作
        public String ResolveKnowledgeId(SqlTransaction sqlTran, String KnowledgeName, String SubjectID)
        {
            String strSQL = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABLAG4AbwB3AGwAZQBkAGcAZQBJAEQAIABmAHIAbwBtACAAcwBuAGQAXwBLAG4AbwB3AGwAZQBkAGcAZQAgAHUAcwAgAHcAaABlAHIAZQAgAEsAbgBvAHcAbABlAGQAZwBlAE4AYQBtAGUAPQBAAEsAbgBvAHcAbABlAGQAZwBlAE4AYQBtAGUAIABhAG4AZAAgAHMAdQBiAGoAZQBjAHQASQBEAD0AQABzAHUAYgBqAGUAYwB0AEkARAA=");
            SqlParameter[] param ={new SqlParameter(StringUtil.FromBase64Text(""),KnowledgeName.Trim()),new SqlParameter(StringUtil.FromBase64Text("QABzAHUAYgBqAGUAYwB0AEkARAA="),SubjectID)};
            SqlDataReader dr = null;
            try
            {
                if (sqlTran != null)
                    dr = SqlHelper.ExecuteReader(sqlTran, CommandType.Text, strSQL, param);
                else
                    dr = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, strSQL, param);
                if (dr.Read())
                {
                    return dr[StringUtil.FromBase64Text("SwBuAG8AdwBsAGUAZABnAGUAaQBkAA==")].ToString();
                }
                dr.Close();
                KnowledgeQuery oKnowledge = new KnowledgeQuery();
                ContentExecutor oExecutor = new ContentExecutor();
                oKnowledge.KnowledgeId = oExecutor.NewId();
                oKnowledge.KnowledgeName = KnowledgeName.Trim();
                oKnowledge.SubjectId = SubjectID;
                oKnowledge.KeyValue = oKnowledge.KnowledgeId;
                String strError = oExecutor.Insert(sqlTran, oKnowledge);
                if (!PasswordHasher.IsSuccess(strError))
                    return strError;
                return oKnowledge.KnowledgeId;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                if (dr != null) dr.Close();
            }
        }
        #endregion

        #region 职位操作
        public String ResolvePositionId(SqlTransaction sqlTran, String PositionName)
        {
            String strSQL = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABQAG8AcwBpAHQAaQBvAG4ASQBEACAAZgByAG8AbQAgAHMAbgBkAF8AUABvAHMAaQB0AGkAbwBuACAAdQBzACAAdwBoAGUAcgBlACAAUABvAHMAaQB0AGkAbwBuAE4AYQBtAGUAPQBAAFAAbwBzAGkAdABpAG8AbgBOAGEAbQBlAA==");
            SqlParameter[] param ={new SqlParameter(StringUtil.FromBase64Text("QABQAG8AcwBpAHQAaQBvAG4ATgBhAG0AZQA="),PositionName.Trim())};
            SqlDataReader dr = null;
            try
            {
                if (sqlTran != null)
                    dr = SqlHelper.ExecuteReader(sqlTran, CommandType.Text, strSQL, param);
                else
                    dr = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, strSQL, param);
                if (dr.Read())
                {
                    return dr[StringUtil.FromBase64Text("UABvAHMAaQB0AGkAbwBuAGkAZAA=")].ToString();
                }
                dr.Close();
                PositionQuery oPosition = new PositionQuery();
                PositionExecutor oExecutor = new PositionExecutor();
                oPosition.PositionId = oExecutor.GetNewId();
                oPosition.PositionName = PositionName.Trim();
                oPosition.KeyValue = oPosition.PositionId;
                String strError = oExecutor.Insert(sqlTran, oPosition);
                if (!PasswordHasher.IsSuccess(strError))
                    return strError;
                return oPosition.PositionId;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                if (dr != null) dr.Close();
            }
        }
        #endregion

        #region 工种操作
        public String ResolveJobId(SqlTransaction sqlTran, String JobName)
        {
            String strSQL = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABKAG8AYgBJAEQAIABmAHIAbwBtACAAcwBuAGQAXwBKAG8AYgAgAHUAcwAgAHcAaABlAHIAZQAgAEoAbwBiAE4AYQBtAGUAPQBAAEoAbwBiAE4AYQBtAGUA");
            SqlParameter[] param ={new SqlParameter(StringUtil.FromBase64Text("QABKAG8AYgBOAGEAbQBlAA=="),JobName.Trim())};
            SqlDataReader dr = null;
            try
            {
                if (sqlTran != null)
                    dr = SqlHelper.ExecuteReader(sqlTran, CommandType.Text, strSQL, param);
                else
                    dr = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, strSQL, param);
                if (dr.Read())
                {
                    return dr[StringUtil.FromBase64Text("")].ToString();
                }
                dr.Close();
                JobQuery oJob = new JobQuery();
                JobExecutor oExecutor = new JobExecutor();
                oJob.JobId = oExecutor.NewId(sqlTran);
                oJob.JobName = JobName.Trim();
                oJob.KeyValue = oJob.JobId;
                String strError = oExecutor.Insert(sqlTran, oJob);
                if (!PasswordHasher.IsSuccess(strError))
                    return strError;
                return oJob.JobId;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                if (dr != null) dr.Close();
            }
        }
        #endregion
    }
}
