using System;
using System.Data.SqlClient;
using DataAccess;
using System.Data;
using App.Data;
using DataAccess2;
using Models2;

namespace DataAccess
{
    /// <summary>
    /// 导入数据表
    /// </summary>
    public class TableImporter
    {

        /// <summary>
        /// 构造方法
        /// </summary>
        public TableImporter()
        {

        }

        /// <summary>
        /// 构造方法
        /// </summary>
        public TableImporter(string[] temp)
        {
            every = temp;
        }

        private string[] every;

        /// <summary>
        /// 构造方法
        /// </summary>
        public TableImporter(ConfigurationRecord temp)
        {
            i = temp;
        }

        private ConfigurationRecord i;

        /// <summary>
        /// 构造方法
        /// </summary>
        public TableImporter(string[] temp, ConfigurationRecord config)
        {
            every = temp;
            i = config;
        }
        /// <summary>
        /// 按表名保存导入的数据表
        /// </summary>
        /// <param name="dataTable"></param>        
        /// <returns></returns>
        public String Import(DataTable dataTable)
        {
            SqlConnection conn = null;
            SqlTransaction trans = null;
            String ret = null;
            try
            {
                conn = SqlHelper.CreateConnection();
                conn.Open();
                //开启事务
                trans = conn.BeginTransaction();
                //选择保存          
                String dsType = dataTable.TableName.ToLower();
                if (dsType == TextCodec.DecodeBase64("cwBuAHMAXwB1AHMAZQByAA=="))
                {
                    ret = MapRecords(dataTable, trans);
                }
                else if (dsType == TextCodec.DecodeBase64("c2luc19yZWxhdGlvbl9xdWVzdGlvbg=="))
                {
                    ret = MapColumns(dataTable, trans);
                }
                else if (dsType == TextCodec.DecodeBase64(""))
                {
                    ret = MapReports(dataTable, trans);
                }
                else
                {
                    ret = TextCodec.DecodeBase64("");
                }
                if (string.IsNullOrEmpty(ret))
                {
                    trans.Commit();
                }
                else
                {
                    trans.Rollback();
                }

                return ret;

            }
            catch (Exception se)
            {
                if (trans != null)
                    trans.Rollback();
                return TextCodec.DecodeBase64("") + se.Message;
            }
            finally
            {
                if (conn != null)
                    conn.Close();
            }

        }
        /// <summary>
        /// 保存用户数据
        /// </summary>
        /// <param name="dataTable"></param>
        /// <param name="trans"></param>
        /// <returns></returns>
        public String MapRecords(DataTable dataTable, SqlTransaction trans)
        {
            SqlBuilder dao = new SqlBuilder();
            int i = 0;
            for (i = 0; i < dataTable.Rows.Count; i++)
            {
                ConfigurationRecord temp = new ConfigurationRecord();
                temp.UserID = dataTable.Rows[i][TextCodec.DecodeBase64("VQBzAGUAcgBJAEQA")].ToString();
                temp.OldUserID = temp.UserID;
                temp.MemberLevelID = dataTable.Rows[i][TextCodec.DecodeBase64("TQBlAG0AYgBlAHIATABlAHYAZQBsAEkARAA=")].ToString();
                temp.PositionID = dataTable.Rows[i][TextCodec.DecodeBase64("UABvAHMAaQB0AGkAbwBuAEkARAA=")].ToString();
                temp.StateID = dataTable.Rows[i][TextCodec.DecodeBase64("UwB0AGEAdABlAEkARAA=")].ToString();
                temp.UserLevelID = dataTable.Rows[i][TextCodec.DecodeBase64("VQBzAGUAcgBMAGUAdgBlAGwASQBEAA==")].ToString();
                temp.UnitCode = dataTable.Rows[i][TextCodec.DecodeBase64("VQBuAGkAdABDAG8AZABlAA==")].ToString();
                temp.OperatorLevelID = dataTable.Rows[i][TextCodec.DecodeBase64("TwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbABJAEQA")].ToString();
                temp.UserCode = dataTable.Rows[i][TextCodec.DecodeBase64("VQBzAGUAcgBDAG8AZABlAA==")].ToString();
                temp.UserName = dataTable.Rows[i][TextCodec.DecodeBase64("VQBzAGUAcgBOAGEAbQBlAA==")].ToString();
                temp.Extra4 = dataTable.Rows[i][TextCodec.DecodeBase64("")].ToString();
                temp.UserPass = dataTable.Rows[i][TextCodec.DecodeBase64("VQBzAGUAcgBQAGEAcwBzAA==")].ToString();
                temp.BirthDay = dataTable.Rows[i][TextCodec.DecodeBase64("QgBpAHIAdABoAEQAYQB5AA==")].ToString();
                temp.PhotoPath = dataTable.Rows[i][TextCodec.DecodeBase64("UABoAG8AdABvAFAAYQB0AGgA")].ToString();
                temp.Extra5 = dataTable.Rows[i][TextCodec.DecodeBase64("")].ToString();
                temp.NetMoneyAll = dataTable.Rows[i][TextCodec.DecodeBase64("TgBlAHQATQBvAG4AZQB5AEEAbABsAA==")].ToString();
                temp.NetMoneyCost = dataTable.Rows[i][TextCodec.DecodeBase64("TgBlAHQATQBvAG4AZQB5AEMAbwBzAHQA")].ToString();
                temp.NetMoney = dataTable.Rows[i][TextCodec.DecodeBase64("TgBlAHQATQBvAG4AZQB5AA==")].ToString();
                temp.Extra6 = dataTable.Rows[i][TextCodec.DecodeBase64("")].ToString();
                temp.Extra7 = dataTable.Rows[i][TextCodec.DecodeBase64("")].ToString();
                temp.Extra8 = dataTable.Rows[i][TextCodec.DecodeBase64("")].ToString();
                temp.Extra9 = dataTable.Rows[i][TextCodec.DecodeBase64("")].ToString();
                temp.InTime = dataTable.Rows[i][TextCodec.DecodeBase64("SQBuAFQAaQBtAGUA")].ToString();
                temp.Extra2 = dataTable.Rows[i][TextCodec.DecodeBase64("")].ToString();
                temp.Extra10 = dataTable.Rows[i][TextCodec.DecodeBase64("")].ToString();
                temp.Extra11 = dataTable.Rows[i][TextCodec.DecodeBase64("")].ToString();
                temp.HandImage = dataTable.Rows[i][TextCodec.DecodeBase64("SABhAG4AZABJAG0AYQBnAGUA")].ToString();
                temp.Extra1 = dataTable.Rows[i][TextCodec.DecodeBase64("")].ToString();
                temp.ForbidIP = dataTable.Rows[i][TextCodec.DecodeBase64("RgBvAHIAYgBpAGQASQBQAA==")].ToString();
                temp.IdenCard = dataTable.Rows[i][TextCodec.DecodeBase64("SQBkAGUAbgBDAGEAcgBkAA==")].ToString();
                temp.Extra12 = dataTable.Rows[i][TextCodec.DecodeBase64("")].ToString();
                if (!string.IsNullOrEmpty(temp.UserID))
                {
                    temp.UserCode = null;
                    string keyValue = dao.Update(trans, temp);
                    if (!string.IsNullOrEmpty(keyValue))
                    {
                        return keyValue;
                    }
                }
                else
                {
                    string keyValue = dao.SaveUserCodeParameter(trans, temp);
                    if (string.IsNullOrEmpty(keyValue))
                    {
                        keyValue = dao.Insert(trans, temp);
                        if (!WebHelpers.IsInteger(keyValue))
                        {
                            return keyValue;
                        }
                    }
                }

            }

            return "";


        }
        /// <summary>
        /// 保存试题数据
        /// </summary>
        /// <param name="dataTable"></param>
        /// <param name="trans"></param>
        /// <returns></returns>
        public String MapColumns(DataTable dataTable, SqlTransaction trans)
        {
            StatementBuilder temp = new StatementBuilder();
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                AccountRecord m1 = new AccountRecord();
                m1.QuestionBankID = dataTable.Rows[i][TextCodec.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAEIAYQBuAGsASQBEAA==")].ToString();
                m1.OldQuestionBankID = m1.QuestionBankID;
                m1.QuestionTypeID = dataTable.Rows[i][TextCodec.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEAA==")].ToString();
                m1.UserID = dataTable.Rows[i][TextCodec.DecodeBase64("VQBzAGUAcgBJAEQA")].ToString();
                m1.StateID = dataTable.Rows[i][TextCodec.DecodeBase64("UwB0AGEAdABlAEkARAA=")].ToString();
                m1.KnowledgeID = dataTable.Rows[i][TextCodec.DecodeBase64("SwBuAG8AdwBsAGUAZABnAGUASQBEAA==")].ToString();
                m1.DifficultyID = dataTable.Rows[i][TextCodec.DecodeBase64("RABpAGYAZgBpAGMAdQBsAHQAeQBJAEQA")].ToString();
                m1.SubjectID = dataTable.Rows[i][TextCodec.DecodeBase64("UwB1AGIAagBlAGMAdABJAEQA")].ToString();
                m1.QuestionPre = dataTable.Rows[i][TextCodec.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAFAAcgBlAA==")].ToString();
                m1.QuestionContent = dataTable.Rows[i][TextCodec.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAEMAbwBuAHQAZQBuAHQA")].ToString();
                m1.AnswerOptions = dataTable.Rows[i][TextCodec.DecodeBase64("QQBuAHMAdwBlAHIATwBwAHQAaQBvAG4AcwA=")].ToString();
                m1.CorrectAnswer = dataTable.Rows[i][TextCodec.DecodeBase64("QwBvAHIAcgBlAGMAdABBAG4AcwB3AGUAcgA=")].ToString();
                m1.AnswerScores = dataTable.Rows[i][TextCodec.DecodeBase64("QQBuAHMAdwBlAHIAUwBjAG8AcgBlAHMA")].ToString();
                m1.OptionOrdered = dataTable.Rows[i][TextCodec.DecodeBase64("TwBwAHQAaQBvAG4ATwByAGQAZQByAGUAZAA=")].ToString();
                m1.AnswerMemo = dataTable.Rows[i][TextCodec.DecodeBase64("QQBuAHMAdwBlAHIATQBlAG0AbwA=")].ToString();
                m1.IsShare = dataTable.Rows[i][TextCodec.DecodeBase64("SQBzAFMAaABhAHIAZQA=")].ToString();
                m1.AttendFile = dataTable.Rows[i][TextCodec.DecodeBase64("QQB0AHQAZQBuAGQARgBpAGwAZQA=")].ToString();
                m1.Extra18 = dataTable.Rows[i][TextCodec.DecodeBase64("")].ToString();
                m1.Extra13 = dataTable.Rows[i][TextCodec.DecodeBase64("")].ToString();
                m1.Extra14 = dataTable.Rows[i][TextCodec.DecodeBase64("")].ToString();
                m1.CorrectCount = dataTable.Rows[i][TextCodec.DecodeBase64("QwBvAHIAcgBlAGMAdABDAG8AdQBuAHQA")].ToString();
                m1.Extra15 = dataTable.Rows[i][TextCodec.DecodeBase64("")].ToString();
                m1.Extra16 = dataTable.Rows[i][TextCodec.DecodeBase64("")].ToString();
                m1.QuestionScore = dataTable.Rows[i][TextCodec.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAFMAYwBvAHIAZQA=")].ToString();
                m1.Extra3 = dataTable.Rows[i][TextCodec.DecodeBase64("")].ToString();
                m1.Extra17 = dataTable.Rows[i][TextCodec.DecodeBase64("")].ToString();

                if (!string.IsNullOrEmpty(m1.QuestionBankID))
                {
                    string storeKeyValue = temp.UpdateQuestion(trans, null, m1);
                    if (!string.IsNullOrEmpty(storeKeyValue))
                    {
                        return storeKeyValue;
                    }
                    if (m1.QuestionTypeID == TextCodec.DecodeBase64("MQAwAA=="))
                    {
                        storeKeyValue = temp.UpdateTotalScore(trans, null, m1.QuestionBankID);
                        if (!string.IsNullOrEmpty(storeKeyValue))
                        {
                            return storeKeyValue;
                        }
                    }
                }
                else
                {
                    String s46 = temp.CheckQuestionBankExists(trans, m1);
                    if (string.IsNullOrEmpty(s46))
                    {
                        String s12 = temp.SaveQuestion(trans, null, m1);
                        if (!WebHelpers.IsInteger(s12))
                        {
                            return s12;
                        }
                        if (m1.Extra17 != TextCodec.DecodeBase64("MAA="))
                        {
                            s12 += temp.UpdateTotalScore(trans, null, m1.Extra17);
                            if (!WebHelpers.IsInteger(s12))
                            {
                                return s12;
                            }
                        }
                    }
                }

            }

            return "";
        }
        /// <summary>
        /// 保存试卷数据
        /// </summary>
        /// <param name="dataTable"></param>
        /// <param name="trans"></param>
        /// <returns></returns>
        public String MapReports(DataTable dataTable, SqlTransaction trans)
        {
            PaperStore temp = new PaperStore();
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                ClientSettings insertTable = new ClientSettings();
                insertTable.PaperListID = dataTable.Rows[i][TextCodec.DecodeBase64("UABhAHAAZQByAEwAaQBzAHQASQBEAA==")].ToString();
                insertTable.OldPaperListID = insertTable.PaperListID;
                insertTable.UserID = dataTable.Rows[i][TextCodec.DecodeBase64("VQBzAGUAcgBJAEQA")].ToString();
                insertTable.DifficultyID = dataTable.Rows[i][TextCodec.DecodeBase64("RABpAGYAZgBpAGMAdQBsAHQAeQBJAEQA")].ToString();
                insertTable.StateID = dataTable.Rows[i][TextCodec.DecodeBase64("UwB0AGEAdABlAEkARAA=")].ToString();
                insertTable.Extra22 = dataTable.Rows[i][TextCodec.DecodeBase64("")].ToString();
                insertTable.LearnTaskID = dataTable.Rows[i][TextCodec.DecodeBase64("TABlAGEAcgBuAFQAYQBzAGsASQBEAA==")].ToString();
                insertTable.SubjectNames = dataTable.Rows[i][TextCodec.DecodeBase64("UwB1AGIAagBlAGMAdABOAGEAbQBlAHMA")].ToString();
                insertTable.PaperName = dataTable.Rows[i][TextCodec.DecodeBase64("UABhAHAAZQByAE4AYQBtAGUA")].ToString();
                insertTable.GetBankMethod = dataTable.Rows[i][TextCodec.DecodeBase64("RwBlAHQAQgBhAG4AawBNAGUAdABoAG8AZAA=")].ToString();
                insertTable.GetOrder = dataTable.Rows[i][TextCodec.DecodeBase64("RwBlAHQATwByAGQAZQByAA==")].ToString();
                insertTable.Subjects = dataTable.Rows[i][TextCodec.DecodeBase64("UwB1AGIAagBlAGMAdABzAA==")].ToString();
                insertTable.Knowledges = dataTable.Rows[i][TextCodec.DecodeBase64("SwBuAG8AdwBsAGUAZABnAGUAcwA=")].ToString();
                insertTable.CustomQuestions = dataTable.Rows[i][TextCodec.DecodeBase64("QwB1AHMAdABvAG0AUQB1AGUAcwB0AGkAbwBuAHMA")].ToString();
                insertTable.Extra20 = dataTable.Rows[i][TextCodec.DecodeBase64("")].ToString();
                insertTable.Extra21 = dataTable.Rows[i][TextCodec.DecodeBase64("")].ToString();
                insertTable.PaperScore = dataTable.Rows[i][TextCodec.DecodeBase64("UABhAHAAZQByAFMAYwBvAHIAZQA=")].ToString();
                insertTable.QuestionTypes = dataTable.Rows[i][TextCodec.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUAcwA=")].ToString();
                insertTable.QuestionNum = dataTable.Rows[i][TextCodec.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAE4AdQBtAA==")].ToString();
                insertTable.TypeScores = dataTable.Rows[i][TextCodec.DecodeBase64("VAB5AHAAZQBTAGMAbwByAGUAcwA=")].ToString();
                insertTable.TypeMemos = dataTable.Rows[i][TextCodec.DecodeBase64("VAB5AHAAZQBNAGUAbQBvAHMA")].ToString();
                insertTable.EnableCustomScores = dataTable.Rows[i][TextCodec.DecodeBase64("RQBuAGEAYgBsAGUAQwB1AHMAdABvAG0AUwBjAG8AcgBlAHMA")].ToString();
                insertTable.Extra3 = dataTable.Rows[i][TextCodec.DecodeBase64("")].ToString();
                insertTable.TimeLength = dataTable.Rows[i][TextCodec.DecodeBase64("VABpAG0AZQBMAGUAbgBnAHQAaAA=")].ToString();
                insertTable.Extra23 = dataTable.Rows[i][TextCodec.DecodeBase64("")].ToString();
                insertTable.PeriodStart = dataTable.Rows[i][TextCodec.DecodeBase64("UABlAHIAaQBvAGQAUwB0AGEAcgB0AA==")].ToString();
                insertTable.PeriodEnd = dataTable.Rows[i][TextCodec.DecodeBase64("UABlAHIAaQBvAGQARQBuAGQA")].ToString();
                insertTable.CheckUserID = dataTable.Rows[i][TextCodec.DecodeBase64("QwBoAGUAYwBrAFUAcwBlAHIASQBEAA==")].ToString();
                insertTable.Extra19 = dataTable.Rows[i][TextCodec.DecodeBase64("")].ToString();
                insertTable.IsChecked = dataTable.Rows[i][TextCodec.DecodeBase64("SQBzAEMAaABlAGMAawBlAGQA")].ToString();
                insertTable.LateRegAdd = dataTable.Rows[i][TextCodec.DecodeBase64("TABhAHQAZQBSAGUAZwBBAGQAZAA=")].ToString();
                insertTable.DisplayMode = dataTable.Rows[i][TextCodec.DecodeBase64("RABpAHMAcABsAGEAeQBNAG8AZABlAA==")].ToString();
                insertTable.GenerateNow = dataTable.Rows[i][TextCodec.DecodeBase64("RwBlAG4AZQByAGEAdABlAE4AbwB3AA==")].ToString();
                insertTable.SortRule = dataTable.Rows[i][TextCodec.DecodeBase64("UwBvAHIAdABSAHUAbABlAA==")].ToString();
                insertTable.ExamUsers = dataTable.Rows[i][TextCodec.DecodeBase64("RQB4AGEAbQBVAHMAZQByAHMA")].ToString();
                insertTable.MaxExamCount = dataTable.Rows[i][TextCodec.DecodeBase64("TQBhAHgARQB4AGEAbQBDAG8AdQBuAHQA")].ToString();
                insertTable.SelectShare = dataTable.Rows[i][TextCodec.DecodeBase64("UwBlAGwAZQBjAHQAUwBoAGEAcgBlAA==")].ToString();
                insertTable.Extra2 = dataTable.Rows[i][TextCodec.DecodeBase64("")].ToString();
                insertTable.InTime = dataTable.Rows[i][TextCodec.DecodeBase64("SQBuAFQAaQBtAGUA")].ToString();
                insertTable.ExamInform = dataTable.Rows[i][TextCodec.DecodeBase64("RQB4AGEAbQBJAG4AZgBvAHIAbQA=")].ToString();
                insertTable.WrongScores = dataTable.Rows[i][TextCodec.DecodeBase64("VwByAG8AbgBnAFMAYwBvAHIAZQBzAA==")].ToString();
                insertTable.EmptyScores = dataTable.Rows[i][TextCodec.DecodeBase64("RQBtAHAAdAB5AFMAYwBvAHIAZQBzAA==")].ToString();
                insertTable.ComputerMarks = dataTable.Rows[i][TextCodec.DecodeBase64("QwBvAG0AcAB1AHQAZQByAE0AYQByAGsAcwA=")].ToString();
                insertTable.ScoreRules = dataTable.Rows[i][TextCodec.DecodeBase64("UwBjAG8AcgBlAFIAdQBsAGUAcwA=")].ToString();
                insertTable.EnableIPRules = dataTable.Rows[i][TextCodec.DecodeBase64("RQBuAGEAYgBsAGUASQBQAFIAdQBsAGUAcwA=")].ToString();
                insertTable.Extra1 = dataTable.Rows[i][TextCodec.DecodeBase64("")].ToString();
                insertTable.ForbidIP = dataTable.Rows[i][TextCodec.DecodeBase64("RgBvAHIAYgBpAGQASQBQAA==")].ToString();
                insertTable.PaperMemoPre = dataTable.Rows[i][TextCodec.DecodeBase64("UABhAHAAZQByAE0AZQBtAG8AUAByAGUA")].ToString();
                insertTable.Extra24 = dataTable.Rows[i][TextCodec.DecodeBase64("")].ToString();

                if (!string.IsNullOrEmpty(insertTable.PaperListID))
                {
                    String sk = temp.SaveRecordSimple(trans, null, insertTable);
                    if (!string.IsNullOrEmpty(sk))
                    {
                        return sk;
                    }
                }
                else
                {
                    String s12 = temp.SavePaperRecord(trans, null, insertTable);
                    if (!WebHelpers.IsInteger(s12))
                    {
                        return s12;
                    }
                }

            }

            return "";
        }
    }
}
