using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using App.Data;
using Models2;
namespace DataAccess2
{
    public class FileBoxStore
    {
        static FileBoxStore(){}
        
        public FileBoxStore(){}
        
        public string ExecuteDefaultQuery()
        {
            string sql=TextCodec.DecodeBase64("");
            object result=SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(),CommandType.Text,sql);
            return result.ToString();
        }
        
        public string GetNextId()
        {
            string sql=TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgARgBpAGwAZQBCAG8AeABJAEQAKQAsADAAKQArADEAIABmAHIAbwBtACAAUwBOAEUAXwBGAGkAbABlAEIAbwB4ACAAZgBiAA==");
            object result=SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(),CommandType.Text,sql);
            return result.ToString();
        }
        
        public string SaveFileBox(ItemListingRecord record)
        {
            SqlConnection connection=SqlHelper.CreateConnection();
            try
            {
                connection.Open();
                return SaveFileBox(connection,record);
            }
            catch (System.Exception ex)
            {
                return TextCodec.DecodeBase64("")+ex.Message;
            }
            finally
            {
                connection.Close();
            }
        }
        
        public string SaveFileBox(SqlConnection connection,ItemListingRecord record)
        {
            StringBuilder columns=new StringBuilder();
            StringBuilder values=new StringBuilder();
            columns.Append(TextCodec.DecodeBase64("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAEUAXwBGAGkAbABlAEIAbwB4ACgA"));
            values.Append(TextCodec.DecodeBase64(""));
            
            SqlParameter[] parameters=new SqlParameter[7];
            int index=0;
            
            if(!string.IsNullOrEmpty(record.FileBoxId))
            {
                columns.Append(TextCodec.DecodeBase64("RgBpAGwAZQBCAG8AeABJAEQALAA="));
                values.Append(TextCodec.DecodeBase64("QABGAGkAbABlAEIAbwB4AEkARAAsAA=="));
                parameters[index]=new SqlParameter(TextCodec.DecodeBase64("QABGAGkAbABlAEIAbwB4AEkARAA="),(object)record.FileBoxId);
                index=index+1;
            }
            
            if(!string.IsNullOrEmpty(record.UnitCode))
            {
                columns.Append(TextCodec.DecodeBase64(""));
                values.Append(TextCodec.DecodeBase64("QABVAG4AaQB0AEMAbwBkAGUALAA="));
                parameters[index]=new SqlParameter(TextCodec.DecodeBase64("QABVAG4AaQB0AEMAbwBkAGUA"),(object)record.UnitCode);
                index=index+1;
            }
            
            if(!string.IsNullOrEmpty(record.UserId))
            {
                columns.Append(TextCodec.DecodeBase64("VQBzAGUAcgBJAEQALAA="));
                values.Append(TextCodec.DecodeBase64("QABVAHMAZQByAEkARAAsAA=="));
                parameters[index]=new SqlParameter(TextCodec.DecodeBase64("QABVAHMAZQByAEkARAA="),(object)record.UserId);
                index=index+1;
            }
            
            if(!string.IsNullOrEmpty(record.LinkedFileBoxId))
            {
                columns.Append(TextCodec.DecodeBase64("UwBOAEUAXwBGAGkAbABlAEIAbwB4AEkARAAsAA=="));
                values.Append(TextCodec.DecodeBase64(""));
                parameters[index]=new SqlParameter(TextCodec.DecodeBase64(""),(object)record.LinkedFileBoxId);
                index=index+1;
            }
            
            if(!string.IsNullOrEmpty(record.FileBoxName))
            {
                columns.Append(TextCodec.DecodeBase64(""));
                values.Append(TextCodec.DecodeBase64("QABGAGkAbABlAEIAbwB4AE4AYQBtAGUALAA="));
                parameters[index]=new SqlParameter(TextCodec.DecodeBase64("QABGAGkAbABlAEIAbwB4AE4AYQBtAGUA"),(object)record.FileBoxName);
                index=index+1;
            }
            
            if(!string.IsNullOrEmpty(record.FileBoxCode))
            {
                columns.Append(TextCodec.DecodeBase64(""));
                values.Append(TextCodec.DecodeBase64("QABGAGkAbABlAEIAbwB4AEMAbwBkAGUALAA="));
                parameters[index]=new SqlParameter(TextCodec.DecodeBase64("QABGAGkAbABlAEIAbwB4AEMAbwBkAGUA"),(object)record.FileBoxCode);
                index=index+1;
            }
            
            if(!string.IsNullOrEmpty(record.SortNum))
            {
                columns.Append(TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQAsAA=="));
                values.Append(TextCodec.DecodeBase64(""));
                parameters[index]=new SqlParameter(TextCodec.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="),(object)record.SortNum);
                index=index+1;
            }
            
            columns.Remove(columns.Length-1,1);
            values.Remove(values.Length-1,1);
            
            columns.Append(TextCodec.DecodeBase64("KQA="));
            values.Append(TextCodec.DecodeBase64("KQA="));
            
            int rows=SqlHelper.ExecuteNonQuery(connection,CommandType.Text,columns.ToString()+values.ToString(),parameters);
            
            string result=rows.ToString();
            
            if(!WebHelpers.IsNumericAtMost(result,0))
            {
                return result;
            }
            
            return TextCodec.DecodeBase64("");
        }
        
        public string SaveFileBox(SqlTransaction transaction,ItemListingRecord record)
        {
            StringBuilder columns=new StringBuilder();
            StringBuilder values=new StringBuilder();
            columns.Append(TextCodec.DecodeBase64("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAEUAXwBGAGkAbABlAEIAbwB4ACgA"));
            values.Append(TextCodec.DecodeBase64(""));
            
            SqlParameter[] parameters=new SqlParameter[7];
            int index=0;
            
            if(!string.IsNullOrEmpty(record.FileBoxId))
            {
                columns.Append(TextCodec.DecodeBase64("RgBpAGwAZQBCAG8AeABJAEQALAA="));
                values.Append(TextCodec.DecodeBase64("QABGAGkAbABlAEIAbwB4AEkARAAsAA=="));
                parameters[index]=new SqlParameter(TextCodec.DecodeBase64("QABGAGkAbABlAEIAbwB4AEkARAA="),(object)record.FileBoxId);
                index=index+1;
            }
            
            if(!string.IsNullOrEmpty(record.UnitCode))
            {
                columns.Append(TextCodec.DecodeBase64(""));
                values.Append(TextCodec.DecodeBase64("QABVAG4AaQB0AEMAbwBkAGUALAA="));
                parameters[index]=new SqlParameter(TextCodec.DecodeBase64("QABVAG4AaQB0AEMAbwBkAGUA"),(object)record.UnitCode);
                index=index+1;
            }
            
            if(!string.IsNullOrEmpty(record.UserId))
            {
                columns.Append(TextCodec.DecodeBase64("VQBzAGUAcgBJAEQALAA="));
                values.Append(TextCodec.DecodeBase64("QABVAHMAZQByAEkARAAsAA=="));
                parameters[index]=new SqlParameter(TextCodec.DecodeBase64("QABVAHMAZQByAEkARAA="),(object)record.UserId);
                index=index+1;
            }
            
            if(!string.IsNullOrEmpty(record.LinkedFileBoxId))
            {
                columns.Append(TextCodec.DecodeBase64("UwBOAEUAXwBGAGkAbABlAEIAbwB4AEkARAAsAA=="));
                values.Append(TextCodec.DecodeBase64(""));
                parameters[index]=new SqlParameter(TextCodec.DecodeBase64(""),(object)record.LinkedFileBoxId);
                index=index+1;
            }
            
            if(!string.IsNullOrEmpty(record.FileBoxName))
            {
                columns.Append(TextCodec.DecodeBase64(""));
                values.Append(TextCodec.DecodeBase64("QABGAGkAbABlAEIAbwB4AE4AYQBtAGUALAA="));
                parameters[index]=new SqlParameter(TextCodec.DecodeBase64("QABGAGkAbABlAEIAbwB4AE4AYQBtAGUA"),(object)record.FileBoxName);
                index=index+1;
            }
            
            if(!string.IsNullOrEmpty(record.FileBoxCode))
            {
                columns.Append(TextCodec.DecodeBase64(""));
                values.Append(TextCodec.DecodeBase64("QABGAGkAbABlAEIAbwB4AEMAbwBkAGUALAA="));
                parameters[index]=new SqlParameter(TextCodec.DecodeBase64("QABGAGkAbABlAEIAbwB4AEMAbwBkAGUA"),(object)record.FileBoxCode);
                index=index+1;
            }
            
            if(!string.IsNullOrEmpty(record.SortNum))
            {
                columns.Append(TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQAsAA=="));
                values.Append(TextCodec.DecodeBase64(""));
                parameters[index]=new SqlParameter(TextCodec.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="),(object)record.SortNum);
                index=index+1;
            }
            
            columns.Remove(columns.Length-1,1);
            values.Remove(values.Length-1,1);
            
            columns.Append(TextCodec.DecodeBase64("KQA="));
            values.Append(TextCodec.DecodeBase64("KQA="));
            
            int rows=SqlHelper.ExecuteNonQuery(transaction,CommandType.Text,columns.ToString()+values.ToString(),parameters);
            
            string result=rows.ToString();
            
            if(WebHelpers.IsNumericAtMost(result,0))
            {
                return TextCodec.DecodeBase64("");
            }
            
            return result;
        }
        
        public string UpdateFileBox(ItemListingRecord record)
        {
            SqlConnection connection=SqlHelper.CreateConnection();
            try
            {
                connection.Open();
                return UpdateFileBox(connection,record);
            }
            catch (System.Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                connection.Close();
            }
        }
        
        public string UpdateFileBox(SqlConnection connection,ItemListingRecord record)
        {
            StringBuilder sql=new StringBuilder();
            SqlParameter[] parameters=new SqlParameter[8];
            sql.Append(TextCodec.DecodeBase64(""));
            
            int index=0;
            
            if(record.FileBoxId!=null)
            {
                sql.Append(TextCodec.DecodeBase64(""));
                parameters[index]=new SqlParameter(TextCodec.DecodeBase64("QABGAGkAbABlAEIAbwB4AEkARAA="),(object)record.FileBoxId);
                index=index+1;
            }
            
            if(record.UnitCode!=null)
            {
                sql.Append(TextCodec.DecodeBase64("VQBuAGkAdABDAG8AZABlAD0AQABVAG4AaQB0AEMAbwBkAGUALAA="));
                parameters[index]=new SqlParameter(TextCodec.DecodeBase64("QABVAG4AaQB0AEMAbwBkAGUA"),(object)record.UnitCode);
                index=index+1;
            }
            
            if(record.UserId!=null)
            {
                sql.Append(TextCodec.DecodeBase64("VQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACwA"));
                parameters[index]=new SqlParameter(TextCodec.DecodeBase64("QABVAHMAZQByAEkARAA="),(object)record.UserId);
                index=index+1;
            }
            
            if(record.LinkedFileBoxId!=null)
            {
                sql.Append(TextCodec.DecodeBase64("UwBOAEUAXwBGAGkAbABlAEIAbwB4AEkARAA9AEAAUwBOAEUAXwBGAGkAbABlAEIAbwB4AEkARAAsAA=="));
                parameters[index]=new SqlParameter(TextCodec.DecodeBase64(""),(object)record.LinkedFileBoxId);
                index=index+1;
            }
            
            if(record.FileBoxName!=null)
            {
                sql.Append(TextCodec.DecodeBase64("RgBpAGwAZQBCAG8AeABOAGEAbQBlAD0AQABGAGkAbABlAEIAbwB4AE4AYQBtAGUALAA="));
                parameters[index]=new SqlParameter(TextCodec.DecodeBase64("QABGAGkAbABlAEIAbwB4AE4AYQBtAGUA"),(object)record.FileBoxName);
                index=index+1;
            }
            
            if(record.FileBoxCode!=null)
            {
                sql.Append(TextCodec.DecodeBase64("RgBpAGwAZQBCAG8AeABDAG8AZABlAD0AQABGAGkAbABlAEIAbwB4AEMAbwBkAGUALAA="));
                parameters[index]=new SqlParameter(TextCodec.DecodeBase64("QABGAGkAbABlAEIAbwB4AEMAbwBkAGUA"),(object)record.FileBoxCode);
                index=index+1;
            }
            
            if(record.SortNum!=null)
            {
                sql.Append(TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQAsAA=="));
                parameters[index]=new SqlParameter(TextCodec.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="),(object)record.SortNum);
                index=index+1;
            }
            
            sql.Remove(sql.Length-1,1);
            
            sql.Append(TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA="));
            sql.Append(TextCodec.DecodeBase64("IABGAGkAbABlAEIAbwB4AEkARAA9AEAARgBpAGwAZQBCAG8AeABJAEQASABpAGQAZQA="));
            
            parameters[index]=new SqlParameter(TextCodec.DecodeBase64("QABGAGkAbABlAEIAbwB4AEkARABIAGkAZABlAA=="),(object)record.OriginalFileBoxId);
            
            int rows=SqlHelper.ExecuteNonQuery(connection,CommandType.Text,sql.ToString(),parameters);
            
            if(rows==1)
            {
                return "";
            }
            
            return TextCodec.DecodeBase64("");
        }
        
        public string UpdateFileBox(SqlTransaction transaction,ItemListingRecord record)
        {
            StringBuilder sql=new StringBuilder();
            SqlParameter[] parameters=new SqlParameter[8];
            sql.Append(TextCodec.DecodeBase64(""));
            
            int index=0;
            
            if(record.FileBoxId!=null)
            {
                sql.Append(TextCodec.DecodeBase64(""));
                parameters[index]=new SqlParameter(TextCodec.DecodeBase64("QABGAGkAbABlAEIAbwB4AEkARAA="),(object)record.FileBoxId);
                index=index+1;
            }
            
            if(record.UnitCode!=null)
            {
                sql.Append(TextCodec.DecodeBase64("VQBuAGkAdABDAG8AZABlAD0AQABVAG4AaQB0AEMAbwBkAGUALAA="));
                parameters[index]=new SqlParameter(TextCodec.DecodeBase64("QABVAG4AaQB0AEMAbwBkAGUA"),(object)record.UnitCode);
                index=index+1;
            }
            
            if(record.UserId!=null)
            {
                sql.Append(TextCodec.DecodeBase64("VQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACwA"));
                parameters[index]=new SqlParameter(TextCodec.DecodeBase64("QABVAHMAZQByAEkARAA="),(object)record.UserId);
                index=index+1;
            }
            
            if(record.LinkedFileBoxId!=null)
            {
                sql.Append(TextCodec.DecodeBase64("UwBOAEUAXwBGAGkAbABlAEIAbwB4AEkARAA9AEAAUwBOAEUAXwBGAGkAbABlAEIAbwB4AEkARAAsAA=="));
                parameters[index]=new SqlParameter(TextCodec.DecodeBase64(""),(object)record.LinkedFileBoxId);
                index=index+1;
            }
            
            if(record.FileBoxName!=null)
            {
                sql.Append(TextCodec.DecodeBase64("RgBpAGwAZQBCAG8AeABOAGEAbQBlAD0AQABGAGkAbABlAEIAbwB4AE4AYQBtAGUALAA="));
                parameters[index]=new SqlParameter(TextCodec.DecodeBase64("QABGAGkAbABlAEIAbwB4AE4AYQBtAGUA"),(object)record.FileBoxName);
                index=index+1;
            }
            
            if(record.FileBoxCode!=null)
            {
                sql.Append(TextCodec.DecodeBase64("RgBpAGwAZQBCAG8AeABDAG8AZABlAD0AQABGAGkAbABlAEIAbwB4AEMAbwBkAGUALAA="));
                parameters[index]=new SqlParameter(TextCodec.DecodeBase64("QABGAGkAbABlAEIAbwB4AEMAbwBkAGUA"),(object)record.FileBoxCode);
                index=index+1;
            }
            
            if(record.SortNum!=null)
            {
                sql.Append(TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQAsAA=="));
                parameters[index]=new SqlParameter(TextCodec.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="),(object)record.SortNum);
                index=index+1;
            }
            
            sql.Remove(sql.Length-1,1);
            
            sql.Append(TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA="));
            sql.Append(TextCodec.DecodeBase64("IABGAGkAbABlAEIAbwB4AEkARAA9AEAARgBpAGwAZQBCAG8AeABJAEQASABpAGQAZQA="));
            
            parameters[index]=new SqlParameter(TextCodec.DecodeBase64("QABGAGkAbABlAEIAbwB4AEkARABIAGkAZABlAA=="),(object)record.OriginalFileBoxId);
            
            int rows=SqlHelper.ExecuteNonQuery(transaction,CommandType.Text,sql.ToString(),parameters);
            
            if(rows==1)
            {
                return "";
            }
            
            return TextCodec.DecodeBase64("");
        }
        
        public string RenameFileBoxCode(SqlTransaction transaction,string fileBoxId,string oldFileBoxId)
        {
            if(fileBoxId.Length>8)
            {
                return TextCodec.DecodeBase64("");
            }
            
            SqlParameter[] parameters=new SqlParameter[1];
            parameters[0]=new SqlParameter(TextCodec.DecodeBase64(""),(object)oldFileBoxId);
            
            DataSet children=GetDataSet(transaction,TextCodec.DecodeBase64(""),parameters);
            DataTable table=children.Tables[0];
            
            for(int i=0;i<table.Rows.Count;i=i+1)
            {
                string childId=table.Rows[i][0].ToString();
                string newChildId=fileBoxId+childId.Substring(childId.Length-2,2);
                
                string error=RenameFileBoxCode(transaction,newChildId,childId);
                
                if(!string.IsNullOrEmpty(error))
                {
                    return error;
                }
            }
            
            parameters=new SqlParameter[2];
            parameters[0]=new SqlParameter(TextCodec.DecodeBase64("QABGAGkAbABlAEIAbwB4AEkARAA="),(object)fileBoxId);
            parameters[1]=new SqlParameter(TextCodec.DecodeBase64("QABGAGkAbABlAEIAbwB4AEkARABIAGkAZABlAA=="),(object)oldFileBoxId);
            SqlHelper.ExecuteNonQuery(transaction,CommandType.Text,
                TextCodec.DecodeBase64("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBFAF8ARgBpAGwAZQBCAG8AeAAgAHMAZQB0ACAARgBpAGwAZQBCAG8AeABJAEQAPQBAAEYAaQBsAGUAQgBvAHgASQBEACAAdwBoAGUAcgBlACAARgBpAGwAZQBCAG8AeABJAEQAPQBAAEYAaQBsAGUAQgBvAHgASQBEAEgAaQBkAGUA"),
                parameters);
            
            parameters=new SqlParameter[2];
            parameters[0]=new SqlParameter(TextCodec.DecodeBase64(""),(object)fileBoxId);
            parameters[1]=new SqlParameter(TextCodec.DecodeBase64(""),(object)oldFileBoxId);
            SqlHelper.ExecuteNonQuery(transaction,CommandType.Text,
                TextCodec.DecodeBase64("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBFAF8ARgBpAGwAZQBCAG8AeAAgAHMAZQB0ACAAUwBOAEUAXwBGAGkAbABlAEIAbwB4AEkARAA9AEAAUwBOAEUAXwBGAGkAbABlAEIAbwB4AEkARAAgAHcAaABlAHIAZQAgAFMATgBFAF8ARgBpAGwAZQBCAG8AeABJAEQAPQBAAFMATgBFAF8ARgBpAGwAZQBCAG8AeABJAEQASABpAGQAZQA="),
                parameters);
            
            parameters=new SqlParameter[2];
            parameters[0]=new SqlParameter(TextCodec.DecodeBase64("QABGAGkAbABlAEIAbwB4AEkARAA="),(object)fileBoxId);
            parameters[1]=new SqlParameter(TextCodec.DecodeBase64("QABGAGkAbABlAEIAbwB4AEkARABIAGkAZABlAA=="),(object)oldFileBoxId);
            SqlHelper.ExecuteNonQuery(transaction,CommandType.Text,
                TextCodec.DecodeBase64("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBSAGUAbABfAEYAaQBsAGUAQgBvAHgARQBkAGkAdABVAHMAZQByACAAcwBlAHQAIABGAGkAbABlAEIAbwB4AEkARAA9AEAARgBpAGwAZQBCAG8AeABJAEQAIAB3AGgAZQByAGUAIABGAGkAbABlAEIAbwB4AEkARAA9AEAARgBpAGwAZQBCAG8AeABJAEQASABpAGQAZQA="),
                parameters);
            
            parameters=new SqlParameter[2];
            parameters[0]=new SqlParameter(TextCodec.DecodeBase64("QABGAGkAbABlAEIAbwB4AEkARAA="),(object)fileBoxId);
            parameters[1]=new SqlParameter(TextCodec.DecodeBase64("QABGAGkAbABlAEIAbwB4AEkARABIAGkAZABlAA=="),(object)oldFileBoxId);
            SqlHelper.ExecuteNonQuery(transaction,CommandType.Text,
                TextCodec.DecodeBase64("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBSAGUAbABfAEYAaQBsAGUAQgBvAHgAVgBpAGUAdwBVAHMAZQByACAAcwBlAHQAIABGAGkAbABlAEIAbwB4AEkARAA9AEAARgBpAGwAZQBCAG8AeABJAEQAIAB3AGgAZQByAGUAIABGAGkAbABlAEIAbwB4AEkARAA9AEAARgBpAGwAZQBCAG8AeABJAEQASABpAGQAZQA="),
                parameters);
            
            return "";
        }
        
        public string DeleteFileBox(string fileBoxId)
        {
            SqlConnection connection=SqlHelper.CreateConnection();
            SqlTransaction transaction=null;
            try
            {
                connection.Open();
                transaction=connection.BeginTransaction();
                
                string result=DeleteFileBox(transaction,fileBoxId);
                
                if(string.IsNullOrEmpty(result))
                {
                    transaction.Commit();
                }
                else
                {
                    transaction.Rollback();
                }
                
                return result;
            }
            catch (System.Exception ex)
            {
                if(transaction!=null)
                {
                    transaction.Rollback();
                }
                return ex.Message;
            }
            finally
            {
                connection.Close();
            }
        }
        
        public string DeleteFileBox(SqlTransaction transaction,string fileBoxId)
        {
            string error=CheckFileBoxCount(transaction,fileBoxId);
            
            if(!string.IsNullOrEmpty(error))
            {
                return error;
            }
            
            StringBuilder sql=new StringBuilder();
            SqlParameter[] parameters=new SqlParameter[1];
            
            sql.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAEYAaQBsAGUAQgBvAHgASQBEAD0AQABGAGkAbABlAEIAbwB4AEkARAAgAA=="));
            parameters[0]=new SqlParameter(TextCodec.DecodeBase64("QABGAGkAbABlAEIAbwB4AEkARAA="),(object)fileBoxId);
            
            if(sql.Length>1)
            {
                sql.Remove(0,4);
            }
            
            sql.Insert(0,TextCodec.DecodeBase64("ZABlAGwAZQB0AGUAIABTAE4ARQBfAEYAaQBsAGUAQgBvAHgAIAB3AGgAZQByAGUAIAA="));
            
            SqlHelper.ExecuteNonQuery(transaction,CommandType.Text,sql.ToString(),parameters);
            
            return "";
        }
        
        public string AddFileBoxUser(string fileBoxId,string userIds)
        {
            using(SqlConnection connection=SqlHelper.CreateConnection())
            {
                connection.Open();
                
                SqlTransaction transaction=connection.BeginTransaction();
                try
                {
                    string result=AddFileBoxUser(transaction,fileBoxId,userIds,fileBoxId);
                    
                    if(string.IsNullOrEmpty(result))
                    {
                        transaction.Commit();
                    }
                    else
                    {
                        transaction.Rollback();
                    }
                    
                    return result;
                }
                catch (System.Exception ex)
                {
                    transaction.Rollback();
                    return TextCodec.DecodeBase64("")+ex.Message;
                }
                finally
                {
                    connection.Close();
                }
            }
        }
        
        public string ExecuteSqlText(SqlTransaction transaction,string sqlText)
        {
            int rows=SqlHelper.ExecuteNonQuery(transaction,CommandType.Text,TextCodec.DecodeBase64("")+"@FileBoxID",new SqlParameter("@FileBoxID",sqlText));
            return "";
        }
        
        public string AddFileBoxUser(SqlTransaction transaction,string fileBoxId,string userIds,string sqlText)
        {
            string result=ExecuteSqlText(transaction,sqlText);
            
            if(!string.IsNullOrEmpty(result))
            {
                return result;
            }
            
            if(string.IsNullOrEmpty(userIds))
            {
                return "";
            }
            
            string[] users=userIds.Split(new char[]{','});
            string sql=TextCodec.DecodeBase64("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAFIAZQBsAF8ARgBpAGwAZQBCAG8AeABFAGQAaQB0AFUAcwBlAHIAKABVAHMAZQByAEkARAAsAEYAaQBsAGUAQgBvAHgASQBEACkAdgBhAGwAdQBlAHMAKABAAFUAcwBlAHIASQBEACwAQABGAGkAbABlAEIAbwB4AEkARAApAA==");
            
            SqlParameter[] parameters=new SqlParameter[2];
            parameters[0]=new SqlParameter(TextCodec.DecodeBase64("QABVAHMAZQByAEkARAA="),(object)fileBoxId);
            parameters[1]=new SqlParameter(TextCodec.DecodeBase64("QABGAGkAbABlAEIAbwB4AEkARAA="),(object)fileBoxId);
            
            for(int i=0;i<users.Length;i=i+1)
            {
                string userId=users[i];
                
                if(userId.Length!=0)
                {
                    parameters[0].Value=userId;
                    SqlHelper.ExecuteNonQuery(transaction,CommandType.Text,sql,parameters);
                }
            }
            
            return "";
        }
        
        public string ReplaceFileBoxUsers(string fileBoxId,string userIds)
        {
            using(SqlConnection connection=SqlHelper.CreateConnection())
            {
                connection.Open();
                
                SqlTransaction transaction=connection.BeginTransaction();
                try
                {
                    string result=ReplaceFileBoxUsers(transaction,fileBoxId,userIds,fileBoxId);
                    
                    if(string.IsNullOrEmpty(result))
                    {
                        transaction.Commit();
                    }
                    else
                    {
                        transaction.Rollback();
                    }
                    
                    return result;
                }
                catch (System.Exception ex)
                {
                    transaction.Rollback();
                    return TextCodec.DecodeBase64("")+ex.Message;
                }
                finally
                {
                    connection.Close();
                }
            }
        }
        
        public string ExecuteSqlStatement(SqlTransaction transaction,string sqlText)
        {
            int rows=SqlHelper.ExecuteNonQuery(transaction,CommandType.Text,TextCodec.DecodeBase64("")+"@FileBoxID",new SqlParameter("@FileBoxID",sqlText));
            return "";
        }
        
        public string ReplaceFileBoxUsers(SqlTransaction transaction,string fileBoxId,string userIds,string sqlText)
        {
            string result=ExecuteSqlStatement(transaction,sqlText);
            
            if(!string.IsNullOrEmpty(result))
            {
                return result;
            }
            
            if(string.IsNullOrEmpty(userIds))
            {
                return "";
            }
            
            string[] users=userIds.Split(new char[]{','});
            string sql=TextCodec.DecodeBase64("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAFIAZQBsAF8ARgBpAGwAZQBCAG8AeABWAGkAZQB3AFUAcwBlAHIAKABVAHMAZQByAEkARAAsAEYAaQBsAGUAQgBvAHgASQBEACkAdgBhAGwAdQBlAHMAKABAAFUAcwBlAHIASQBEACwAQABGAGkAbABlAEIAbwB4AEkARAApAA==");
            
            SqlParameter[] parameters=new SqlParameter[2];
            parameters[0]=new SqlParameter(TextCodec.DecodeBase64("QABVAHMAZQByAEkARAA="),(object)fileBoxId);
            parameters[1]=new SqlParameter(TextCodec.DecodeBase64("QABGAGkAbABlAEIAbwB4AEkARAA="),(object)fileBoxId);
            
            for(int i=0;i<users.Length;i=i+1)
            {
                string userId=users[i];
                
                if(userId.Length!=0)
                {
                    parameters[0].Value=userId;
                    SqlHelper.ExecuteNonQuery(transaction,CommandType.Text,sql,parameters);
                }
            }
            
            return "";
        }
        
        public string UpdateFileBoxState(SqlTransaction transaction,string fileBoxId,string stateValue)
        {
            StringBuilder sql=new StringBuilder();
            
            int state=int.Parse(stateValue);
            
            sql.Append(string.Concat(
                TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ARQBfAEYAaQBsAGUAQgBvAHgAIABzAGUAdAAgAHMAdABhAHQAZQBpAGQAPQBzAHQAYQB0AGUAaQBkACsAKAA="),
                state.ToString(),
                TextCodec.DecodeBase64("KQAgAHcAaABlAHIAZQAgAA==")));
            
            SqlParameter[] parameters=new SqlParameter[1];
            
            object[] parts=new object[4];
            if(state<0)
            {
                parts[0]=TextCodec.DecodeBase64("IAAoAHMAdABhAHQAZQBpAGQAIAAmACAA");
                parts[1]=-state;
                parts[2]=TextCodec.DecodeBase64("KQA9AA==");
                parts[3]=-state;
            }
            else
            {
                parts[0]=TextCodec.DecodeBase64("KABzAHQAYQB0AGUAaQBkACAAJgAgAA==");
                parts[1]=state;
                parts[2]=TextCodec.DecodeBase64("KQA8AD4A");
                parts[3]=state;
            }
            sql.Append(string.Concat(parts));
            
            sql.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAEYAaQBsAGUAQgBvAHgASQBEAD0AQABGAGkAbABlAEIAbwB4AEkARAA="));
            
            parameters[0]=new SqlParameter(TextCodec.DecodeBase64("QABGAGkAbABlAEIAbwB4AEkARAA="),(object)fileBoxId);
            
            int rows=SqlHelper.ExecuteNonQuery(transaction,CommandType.Text,sql.ToString(),parameters);
            
            return "";
        }
        
        public ItemListingRecord GetFileBox(string fileBoxId)
        {
            string sql=TextCodec.DecodeBase64("");
            
            SqlParameter[] parameters=new SqlParameter[1];
            parameters[0]=new SqlParameter(TextCodec.DecodeBase64("QABGAGkAbABlAEIAbwB4AEkARAA="),(object)fileBoxId);
            
            ItemListingRecord record=new ItemListingRecord();
            SqlDataReader reader=null;
            
            try
            {
                reader=SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(),CommandType.Text,sql,parameters);
                
                if(reader.Read())
                {
                    record.FileBoxId=reader[TextCodec.DecodeBase64("RgBpAGwAZQBCAG8AeABJAEQA")].ToString();
                    record.UnitCode=reader[TextCodec.DecodeBase64("VQBuAGkAdABDAG8AZABlAA==")].ToString();
                    record.UserId=reader[TextCodec.DecodeBase64("VQBzAGUAcgBJAEQA")].ToString();
                    record.LinkedFileBoxId=reader[TextCodec.DecodeBase64("UwBOAEUAXwBGAGkAbABlAEIAbwB4AEkARAA=")].ToString();
                    record.FileBoxName=reader[TextCodec.DecodeBase64("")].ToString();
                    record.FileBoxCode=reader[TextCodec.DecodeBase64("RgBpAGwAZQBCAG8AeABDAG8AZABlAA==")].ToString();
                    record.SortNum=reader[TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQA=")].ToString();
                }
            }
            finally
            {
                if(reader != null)
                    reader.Close();
            }
            
            return record;
        }
        
        public ItemListingRecord GetFileBox(SqlTransaction transaction,string fileBoxId)
        {
            string sql=TextCodec.DecodeBase64("");
            
            SqlParameter[] parameters=new SqlParameter[1];
            parameters[0]=new SqlParameter(TextCodec.DecodeBase64("QABGAGkAbABlAEIAbwB4AEkARAA="),(object)fileBoxId);
            
            SqlDataReader reader=null;
            ItemListingRecord record=new ItemListingRecord();
            
            try
            {
                reader=SqlHelper.ExecuteReader(transaction,CommandType.Text,sql,parameters);
                
                if(reader.Read())
                {
                    record.FileBoxId=reader[TextCodec.DecodeBase64("RgBpAGwAZQBCAG8AeABJAEQA")].ToString();
                    record.UnitCode=reader[TextCodec.DecodeBase64("VQBuAGkAdABDAG8AZABlAA==")].ToString();
                    record.UserId=reader[TextCodec.DecodeBase64("VQBzAGUAcgBJAEQA")].ToString();
                    record.LinkedFileBoxId=reader[TextCodec.DecodeBase64("UwBOAEUAXwBGAGkAbABlAEIAbwB4AEkARAA=")].ToString();
                    record.FileBoxName=reader[TextCodec.DecodeBase64("")].ToString();
                    record.FileBoxCode=reader[TextCodec.DecodeBase64("RgBpAGwAZQBCAG8AeABDAG8AZABlAA==")].ToString();
                    record.SortNum=reader[TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQA=")].ToString();
                }
            }
            finally
            {
                if(reader != null)
                    reader.Close();
            }
            
            return record;
        }
        
        public string Count(string whereClause,SqlParameter[] parameters)
        {
            string connectionString=SqlHelper.GetConnectionString();
            
            string sql=TextCodec.DecodeBase64("");
            string condition="";
            
            if(!string.IsNullOrEmpty(whereClause))
            {
                condition=TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=")+whereClause;
            }
            
            return SqlHelper.ExecuteScalar(connectionString,CommandType.Text,sql+condition,parameters).ToString();
        }
        
        public string Count(SqlTransaction transaction,string whereClause,SqlParameter[] parameters)
        {
            string sql=TextCodec.DecodeBase64("");
            string condition="";
            
            if(!string.IsNullOrEmpty(whereClause))
            {
                condition=TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=")+whereClause;
            }
            
            object result=SqlHelper.ExecuteScalar(transaction,CommandType.Text,sql+condition,parameters);
            return result.ToString();
        }
        
        public string Count(string whereClause)
        {
            string connectionString=SqlHelper.GetConnectionString();
            
            string sql=TextCodec.DecodeBase64("");
            string condition="";
            
            if(!string.IsNullOrEmpty(whereClause))
            {
                condition=TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=")+whereClause;
            }
            
            return SqlHelper.ExecuteScalar(connectionString,CommandType.Text,sql+condition).ToString();
        }
        
        public string Count(SqlTransaction transaction,string whereClause)
        {
            return SqlHelper.ExecuteScalar(transaction, CommandType.Text, TextCodec.DecodeBase64("")
 + (string.IsNullOrEmpty(whereClause) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=")+whereClause)).ToString();
        }
        
        public SqlDataReader ExecuteReaderQuery(string fields, string tableName, string whereClause, SqlParameter[] parameters)
        {
            string connectionString=SqlHelper.GetConnectionString();
            
            string[] parts=new string[5];
            parts[0]=TextCodec.DecodeBase64("");
            parts[1]=fields;
            parts[2]=TextCodec.DecodeBase64("IABmAHIAbwBtACAA");
            parts[3]=tableName;
            parts[4]=string.IsNullOrEmpty(whereClause)?"":
TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=")+whereClause;
            return SqlHelper.ExecuteReader(connectionString, CommandType.Text, string.Concat(parts), parameters);
        }
        
        public SqlDataReader ExecuteReaderQuery(string sql,SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(),CommandType.Text,sql,parameters);
        }
        
        public SqlDataReader ExecuteReaderQuery(string sql)
        {
            return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(),CommandType.Text,sql);
        }
        
        public object ExecuteScalar(string sql,SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(),CommandType.Text,sql,parameters);
        }
        
        public object ExecuteScalar(string sql)
        {
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(),CommandType.Text,sql);
        }
        
        public DataSet GetDataSet(string fields, string tableName, string whereClause, 
SqlParameter[] parameters, 
int pageSize, int pageIndex, string orderBy, 
LevelState state)
        {
            string sql=QueryBuilder.BuildPagedQuery(tableName, fields, whereClause, pageSize, pageIndex, orderBy, state);
            return GetDataSet(sql, parameters);
        }
        
        public DataSet GetDataSet(string fields, string tableName, string whereClause, 
SqlParameter[] parameters, int pageSize, int pageIndex, string orderBy)
        {
            string sql=QueryBuilder.BuildPagedQuery(tableName, fields, whereClause, pageSize, pageIndex, orderBy);
            return GetDataSet(sql, parameters);
        }
        
        public DataSet GetDataSet(string fields, string tableName, string whereClause, 
SqlParameter[] parameters)
        {
            string connectionString=SqlHelper.GetConnectionString();
            
            string[] parts=new string[5];
            parts[0]=TextCodec.DecodeBase64("");
            parts[1]=fields;
            parts[2]=TextCodec.DecodeBase64("IABmAHIAbwBtACAA");
            parts[3]=tableName;
            parts[4]=string.IsNullOrEmpty(whereClause)?"":
TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=")+whereClause;
            return SqlHelper.ExecuteDataSet(connectionString, CommandType.Text, string.Concat(parts),
 parameters);
        }
        
        public DataSet GetDataSet(string sql,SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteDataSet(SqlHelper.GetConnectionString(),CommandType.Text,sql,parameters);
        }
        
        public DataSet GetDataSet(SqlTransaction transaction,
string sql,
SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteDataSet(transaction,CommandType.Text,sql,parameters);
        }
        
        public DataSet GetPagedDataSet(string fields, string tableName, string whereClause, 
SqlParameter[] parameters, 
int pageSize, int pageIndex, string orderBy)
        {
            string sql=QueryBuilder.BuildPagedQueryText(tableName, fields, whereClause, pageSize, pageIndex, orderBy);
            return GetDataSet(sql, parameters);
        }
        
        public string GetFileBoxUserIds(string fileBoxId)
        {
            string sql=TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABVAHMAZQByAEkARAAgAGYAcgBvAG0AIABTAE4AUgBlAGwAXwBGAGkAbABlAEIAbwB4AEUAZABpAHQAVQBzAGUAcgAgAHMAZwAgAHcAaABlAHIAZQAgAEYAaQBsAGUAQgBvAHgASQBEAD0AQABGAGkAbABlAEIAbwB4AEkARAA=");
            
            SqlParameter[] parameters=new SqlParameter[1];
            parameters[0]=new SqlParameter(TextCodec.DecodeBase64("QABGAGkAbABlAEIAbwB4AEkARAA="),(object)fileBoxId);
            
            SqlDataReader reader=null;
            
            try
            {
                reader=SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(),CommandType.Text,sql,parameters);
                
                StringBuilder userIds=new StringBuilder();
                int count=0;
                
                while(reader.Read())
                {
                    if(count!=0)
                    {
                        userIds.Append(TextCodec.DecodeBase64("LAA=")+reader[TextCodec.DecodeBase64("VQBzAGUAcgBJAEQA")].ToString());
                    }
                    else
                    {
                        userIds.Append(reader[TextCodec.DecodeBase64("VQBzAGUAcgBJAEQA")].ToString());
                        count=1;
                    }
                }
                
                return userIds.ToString();
            }
            finally
            {
                if(reader != null)
                    reader.Close();
            }
        }
        
        public string GetFileBoxUserIdList(string fileBoxId)
        {
            string sql=TextCodec.DecodeBase64("");
            
            SqlParameter[] parameters=new SqlParameter[1];
            parameters[0]=new SqlParameter(TextCodec.DecodeBase64("QABGAGkAbABlAEIAbwB4AEkARAA="),(object)fileBoxId);
            
            SqlDataReader reader=null;
            
            try
            {
                reader=SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(),CommandType.Text,sql,parameters);
                
                StringBuilder userIds=new StringBuilder();
                int count=0;
                
                while(reader.Read())
                {
                    if(count!=0)
                    {
                        userIds.Append(TextCodec.DecodeBase64("LAA=")+reader[TextCodec.DecodeBase64("VQBzAGUAcgBJAEQA")].ToString());
                    }
                    else
                    {
                        userIds.Append(reader[TextCodec.DecodeBase64("VQBzAGUAcgBJAEQA")].ToString());
                        count=1;
                    }
                }
                
                return userIds.ToString();
            }
            finally
            {
                if(reader != null)
                    reader.Close();
            }
        }
        
        public string CheckFileBoxCount(SqlTransaction transaction,string fileBoxId)
        {
            string sql=TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEUAXwBGAGkAbABlAEIAbwB4ACAAZgBiACAAdwBoAGUAcgBlACAAUwBOAEUAXwBGAGkAbABlAEIAbwB4AEkARAA9AEAAUwBOAEUAXwBGAGkAbABlAEIAbwB4AEkARAA=");
            
            SqlParameter[] parameters=new SqlParameter[1];
            parameters[0]=new SqlParameter(TextCodec.DecodeBase64(""),(object)fileBoxId);
            
            if(SqlHelper.ExecuteScalar(transaction,CommandType.Text,sql,parameters).ToString()!=TextCodec.DecodeBase64("MAA="))
            {
                return TextCodec.DecodeBase64("5YtjaEho3GdYWyhXUFtjaEho3GcM/w1O/YAgUmSW5YtwZW5j");
            }
            
            parameters=new SqlParameter[1];
            parameters[0]=new SqlParameter(TextCodec.DecodeBase64("QABGAGkAbABlAEIAbwB4AEkARAA="),(object)fileBoxId);
            SqlHelper.ExecuteNonQuery(transaction,CommandType.Text,TextCodec.DecodeBase64(""),parameters);
            
            parameters=new SqlParameter[1];
            parameters[0]=new SqlParameter(TextCodec.DecodeBase64("QABGAGkAbABlAEIAbwB4AEkARAA="),(object)fileBoxId);
            SqlHelper.ExecuteNonQuery(transaction,CommandType.Text,TextCodec.DecodeBase64(""),parameters);
            
            return "";
        }
        
        public string ValidateInsert(ItemListingRecord record)
        {
            string whereClause=TextCodec.DecodeBase64("");
            
            SqlParameter[] parameters=new SqlParameter[1];
            
            SqlParameter parameter=new SqlParameter(TextCodec.DecodeBase64("QABGAGkAbABlAEIAbwB4AEkARAA="), SqlDbType.Int, 32);
            parameter.Value=record.FileBoxId;
            parameters[0]=parameter;
            
            if(Count(whereClause,parameters)!=TextCodec.DecodeBase64("MAA="))
            {
                return TextCodec.DecodeBase64("");
            }
            
            if(string.IsNullOrEmpty(record.SortNum))
            {
                return "";
            }
            
            whereClause=TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQA=");
            
            parameters=new SqlParameter[1];
            
            parameter=new SqlParameter(TextCodec.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="), SqlDbType.Int, 32);
            parameter.Value=record.SortNum;
            parameters[0]=parameter;
            
            if(Count(whereClause,parameters)!=TextCodec.DecodeBase64("MAA="))
            {
                return TextCodec.DecodeBase64("");
            }
            
            return "";
        }
        
        public string ValidateUpdate(ItemListingRecord record)
        {
            string whereClause=TextCodec.DecodeBase64("RgBpAGwAZQBCAG8AeABJAEQAPQBAAEYAaQBsAGUAQgBvAHgASQBEACAAYQBuAGQAIABGAGkAbABlAEIAbwB4AEkARAA8AD4AQABGAGkAbABlAEIAbwB4AEkARABIAGkAZABlAA==");
            
            SqlParameter[] parameters=new SqlParameter[2];
            
            SqlParameter parameter=new SqlParameter(TextCodec.DecodeBase64("QABGAGkAbABlAEIAbwB4AEkARAA="), SqlDbType.Int, 32);
            parameter.Value=record.FileBoxId;
            parameters[0]=parameter;
            
            parameter=new SqlParameter(TextCodec.DecodeBase64("QABGAGkAbABlAEIAbwB4AEkARABIAGkAZABlAA=="), SqlDbType.Int, 32);
            parameter.Value=record.OriginalFileBoxId;
            parameters[1]=parameter;
            
            if(Count(whereClause,parameters)!=TextCodec.DecodeBase64("MAA="))
            {
                return TextCodec.DecodeBase64("");
            }
            
            if(string.IsNullOrEmpty(record.SortNum))
            {
                return "";
            }
            
            whereClause=TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQAgAGEAbgBkACAARgBpAGwAZQBCAG8AeABJAEQAPAA+AEAARgBpAGwAZQBCAG8AeABJAEQASABpAGQAZQA=");
            
            parameters=new SqlParameter[2];
            
            parameter=new SqlParameter(TextCodec.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="), SqlDbType.Int, 32);
            parameter.Value=record.SortNum;
            parameters[0]=parameter;
            
            parameter=new SqlParameter(TextCodec.DecodeBase64("QABGAGkAbABlAEIAbwB4AEkARABIAGkAZABlAA=="), SqlDbType.Int, 32);
            parameter.Value=record.OriginalFileBoxId;
            parameters[1]=parameter;
            
            if(Count(whereClause,parameters)!=TextCodec.DecodeBase64("MAA="))
            {
                return TextCodec.DecodeBase64("");
            }
            
            return "";
        }
    }
}
