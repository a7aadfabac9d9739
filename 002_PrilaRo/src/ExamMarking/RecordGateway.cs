using System;
using System.Data;
using System.Data.SqlClient;

namespace ExamMarking
{
    /// <summary>
    /// 「教材目录树」的业务类。
    /// </summary>
	public partial class RecordGateway
	{
		//字段
        private string[] parameters;
        private Models.UserContext userContext;

		//调用SQL类
        private UserDataAccess.SqlDataAccess2 dataAccess = new UserDataAccess.SqlDataAccess2();

        //字段
        private readonly App.Data2.Level level = App.Data2.Level.High;

		// 结点范围。
        public readonly int Marker = 0;  // 0-表示全部结点

        #region 构造函数

		public RecordGateway(string[] parameters)
        {
            this.parameters = parameters;
        }


		public RecordGateway(Models.UserContext userContext)
		{
			this.userContext = userContext;
		}

		public RecordGateway(string[] parameters, Models.UserContext userContext)
        {
            this.parameters = parameters;
            this.userContext = userContext;
        }


        // 空构造函数
        public RecordGateway()
		{
		}
        #endregion 构造函数

        #region 新增

		public string GetNewId()
		{
            return dataAccess.GetConnectionString();
		}

        /// <summary>
        /// 调整教材目录结点的排序号。
        /// </summary>
        public void ChangeSortOrder(string teachListId, int sortNum, string condition)
        {
            if (level == App.Data2.Level.High)
            {
				App.Data2.QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFAAXwBUAGUAYQBjAGgATABpAHMAdAAgAHQAbAA="), StringUtil.FromBase64Text("VABlAGEAYwBoAEwAaQBzAHQASQBEAA=="), teachListId, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), sortNum, condition);
            }
            else
            {
                App.Data2.QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFAAXwBUAGUAYQBjAGgATABpAHMAdAAgAHQAbAA="), StringUtil.FromBase64Text("VABlAGEAYwBoAEwAaQBzAHQASQBEAA=="), teachListId, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -sortNum, condition);
            }
        }


        
        /// <summary>
        /// 调整教材目录结点的排序号。
        /// </summary>
		public void ChangeSortOrder(string teachListId, int sortNum, Models.QueryRequest12 request)
        {
            App.Data2.CommandSpec spec = BuildCommandSpec(request);
            if (level == App.Data2.Level.High)
            {
				App.Data2.QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFAAXwBUAGUAYQBjAGgATABpAHMAdAAgAHQAbAA="), StringUtil.FromBase64Text("VABlAGEAYwBoAEwAaQBzAHQASQBEAA=="), teachListId, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), sortNum, spec.WhereClause, spec.Parameters);
            }
            else
            {
                App.Data2.QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFAAXwBUAGUAYQBjAGgATABpAHMAdAAgAHQAbAA="), StringUtil.FromBase64Text("VABlAGEAYwBoAEwAaQBzAHQASQBEAA=="), teachListId, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -sortNum, spec.WhereClause, spec.Parameters);
            }
        }

        #endregion

        #region Insert


		/// <summary>
		/// 添加新的教材目录结点
		/// </summary>
		/// <param name="request">数据包</param>
		/// <returns>保存结果或错误信息。</returns>
		public string Insert(Models.QueryRequest12 request)
		{
            //检查表名，有错误信息则直接返回
            string tableCheck = dataAccess.ValidateInsert(request);
            if (!string.IsNullOrEmpty(tableCheck))
            {
                return tableCheck;
            }

			if(string.IsNullOrEmpty(request.ItemId)) 
					request.ItemId = dataAccess.GetNextSortNumber();
			if(string.IsNullOrEmpty(request.OwnerCode))
					request.OwnerCode = this.userContext.OwnerCode;

            System.Data.SqlClient.SqlConnection SqlConn = App.Data2.SqlHelper.CreateConnection();
			SqlConn.Open();
            try
            {
                return dataAccess.Insert(SqlConn, request);
                
            }
            catch (System.Exception e)
            {
                return e.Message;
            }
            finally
            {     
                SqlConn.Close();
            }
		}


        /// <summary>
        /// 在事务中向目录表中添加一个新的结点。
        /// </summary>
        /// <param name="request">目录数据包</param>
        /// <returns>保存结果或错误信息</returns>
		public string Update(Models.QueryRequest12 request)
		{
            //检查表名
			string sheetCheck = dataAccess.ValidateUpdate(request);
			if(!string.IsNullOrEmpty(sheetCheck))
                return sheetCheck;

				if(string.IsNullOrEmpty(request.OwnerCode))//没有该属性则自动填充
					request.OwnerCode = this.userContext.OwnerCode;
            
			System.Data.SqlClient.SqlConnection SqlConn = App.Data2.SqlHelper.CreateConnection();
			SqlConn.Open();
            System.Data.SqlClient.SqlTransaction SqlTran = SqlConn.BeginTransaction();//事务
			try
			{
				string res = dataAccess.Update(SqlTran, request);

                bool skipHeader = request.SourceTable == request.TargetTable || !string.IsNullOrEmpty(res);
                if (!skipHeader)
				{
					//添加数据表头
					res = dataAccess.ChangeId(SqlTran, request.SourceTable, request.TargetTable);
                }
                if (string.IsNullOrEmpty(res))
                    SqlTran.Commit();
				else
                    SqlTran.Rollback();
				return res;
			}
			catch(System.Exception e){
				SqlTran.Rollback();
                return e.Message;
			}
			finally
			{
			    SqlConn.Close();
			}
		}

        /// <summary>
        /// 导入文件中的教材：文件是写成 XML 的 DataSet，每行一条教材，列名同 QueryRequest12 的属性名；
        /// 每行按添加新结点（Insert）保存。返回未保存的行的信息，全部保存时为空。
        /// </summary>
        /// <param name="fileName">文件路径</param>
        public string ImportRecords(string fileName)
        {
            DataSet data = new DataSet();
            try
            {
                data.ReadXml(fileName);
            }
            catch (Exception e)
            {
                return e.Message;
            }
            System.Text.StringBuilder messages = new System.Text.StringBuilder();
            foreach (DataTable table in data.Tables)
            {
                foreach (DataRow row in table.Rows)
                {
                    Models.QueryRequest12 request = new Models.QueryRequest12();
                    foreach (System.Reflection.PropertyInfo property in typeof(Models.QueryRequest12).GetProperties())
                    {
                        if (property.PropertyType == typeof(string) && property.CanWrite && table.Columns.Contains(property.Name))
                            property.SetValue(request, row[property.Name].ToString(), null);
                    }
                    string result = this.Insert(request);
                    if (!string.IsNullOrEmpty(result) && !App.Data2.PasswordHasher.IsInteger(result))
                        messages.AppendLine(result);
                }
            }
            return messages.ToString();
        }

        /// <summary>
        /// 批量操作：在一个事务中，删除状态删除每条记录，其它状态设到每条记录上（同 DataAccess.TeachManager.BatchExecute）。
        /// </summary>
        public string DeleteOrSetState(string ids, string state) { return DataAccess.BatchRunner.Run(ids, state, (System.Data.SqlClient.SqlTransaction transaction, string id) => this.dataAccess.DeleteTeachList(transaction, id), this.dataAccess.UpdateTeachListStatus); }

        #endregion

        #region Query

        /// <summary>
        /// 根据编号查找文本。
        /// </summary>
        /// <param name="id">编号。</param>
        public string Delete(string id)
        {
            return dataAccess.Delete(id);
        }

        /// <summary>
        /// 根据目录的编号，查找目录信息。
        /// </summary>
        /// <param name="id">目录编号。</param>
        /// <returns>目录结点的信息。</returns>
        public Models.QueryRequest12 Load(string id)
        {
            return dataAccess.LoadRecord(id);
        }

        /// <summary>
        /// 按数据包的条件查询单个值。
        /// </summary>
        public string Count(Models.QueryRequest12 request)
        {
            App.Data2.CommandSpec spec = BuildCommandSpec(request);
            return dataAccess.Count(spec.WhereClause, spec.Parameters);
        }

		/// <summary>
		/// 分页查询教材
		/// </summary>
		/// <param name="request">数据包</param>
		/// <param name="page">当前页数</param>
		/// <param name="pageSize">每页的数量</param>
		/// <returns>DataSet数据集</returns>
        public System.Data.DataSet Query(Models.QueryRequest12 request, int page, int pageSize)
		{
            string fields = StringUtil.FromBase64Text("dABsAC4AVABlAGEAYwBoAEwAaQBzAHQASQBEACwAdABsAC4AVABlAGEAYwBoAFQAeQBwAGUASQBEACwAdAB0AC4AVABlAGEAYwBoAFQAeQBwAGUATgBhAG0AZQAsAHQAbAAuAFQAZQBhAGMAaABOAGEAbQBlACwAdABsAC4AUABhAGcAZQBDAG8AdQBuAHQALAB0AGwALgBXAG8AcgBkAEMAbwB1AG4AdAAsAHQAbAAuAFYAaQBlAHcAQwBvAHUAbgB0ACwAdABsAC4AUABhAGcAZQBJAG0AYQBnAGUA");
            string from = StringUtil.FromBase64Text("UwBOAFAAXwBUAGUAYQBjAGgATABpAHMAdAAgAHQAbAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAFQAZQBhAGMAaABUAHkAcABlACAAdAB0ACAAbwBuACAAdABsAC4AVABlAGEAYwBoAFQAeQBwAGUASQBEAD0AdAB0AC4AVABlAGEAYwBoAFQAeQBwAGUASQBEAA==");
			App.Data2.CommandSpec spec = BuildCommandSpec(request);//得到SQL语句
            return dataAccess.Query(fields, from, spec.WhereClause, spec.Parameters, page, pageSize, StringUtil.FromBase64Text("dABsAC4AcwBvAHIAdABOAHUAbQA="), level);
		}


		/// <summary>
		/// 分页查询教材
		/// </summary>
		/// <param name="request">数据包</param>
		/// <param name="page">当前页数</param>
		/// <param name="pageSize">每页的数量</param>
		/// <param name="orderBy">排序</param>
		/// <param name="queryLevel">查询级别</param>
		/// <returns>DataSet数据集</returns>
		public System.Data.DataSet Query(Models.QueryRequest12 request, int page, int pageSize, string orderBy, App.Data2.Level queryLevel)
		{
            string fields = StringUtil.FromBase64Text("dABsAC4AVABlAGEAYwBoAEwAaQBzAHQASQBEACwAdABsAC4AVABlAGEAYwBoAFQAeQBwAGUASQBEACwAdAB0AC4AVABlAGEAYwBoAFQAeQBwAGUATgBhAG0AZQAsAHQAbAAuAFQAZQBhAGMAaABOAGEAbQBlACwAdABsAC4AUABhAGcAZQBDAG8AdQBuAHQALAB0AGwALgBXAG8AcgBkAEMAbwB1AG4AdAA=");
            string from = StringUtil.FromBase64Text("UwBOAFAAXwBUAGUAYQBjAGgATABpAHMAdAAgAHQAbAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAFQAZQBhAGMAaABUAHkAcABlACAAdAB0ACAAbwBuACAAdABsAC4AVABlAGEAYwBoAFQAeQBwAGUASQBEAD0AdAB0AC4AVABlAGEAYwBoAFQAeQBwAGUASQBEAA==");

			App.Data2.CommandSpec spec = BuildCommandSpec(request);

            return dataAccess.Query(fields, from, spec.WhereClause, spec.Parameters, page, pageSize, orderBy, queryLevel);
		}

        /// <summary>
        /// 按数据包的条件查询教材。
        /// </summary>
        /// <param name="request">数据包。</param>
        /// <returns>DataSet数据集</returns>
        public System.Data.DataSet Query(Models.QueryRequest12 request)
        {
            string fields = StringUtil.FromBase64Text("dABsAC4AVABlAGEAYwBoAEwAaQBzAHQASQBEACwAdABsAC4AVABlAGEAYwBoAFQAeQBwAGUASQBEACwAdAB0AC4AVABlAGEAYwBoAFQAeQBwAGUATgBhAG0AZQAsAHQAbAAuAFQAZQBhAGMAaABOAGEAbQBlACwAdABsAC4AUABhAGcAZQBDAG8AdQBuAHQALAB0AGwALgBXAG8AcgBkAEMAbwB1AG4AdAA=");
            string from = StringUtil.FromBase64Text("UwBOAFAAXwBUAGUAYQBjAGgATABpAHMAdAAgAHQAbAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAFQAZQBhAGMAaABUAHkAcABlACAAdAB0ACAAbwBuACAAdABsAC4AVABlAGEAYwBoAFQAeQBwAGUASQBEAD0AdAB0AC4AVABlAGEAYwBoAFQAeQBwAGUASQBEAA==");
            App.Data2.CommandSpec spec = BuildCommandSpec(request);
            return dataAccess.Query(fields, from, spec.WhereClause, spec.Parameters);
        }

        /// <summary>
        /// 按数据包的条件查找教材，带教材列表显示的列（封面、名称、编制单位、作者、页数、字数、编号）。
        /// </summary>
        public System.Data.DataSet Search(Models.QueryRequest12 request)
        {
            string from = StringUtil.FromBase64Text("UwBOAFAAXwBUAGUAYQBjAGgATABpAHMAdAAgAHQAbAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAFQAZQBhAGMAaABUAHkAcABlACAAdAB0ACAAbwBuACAAdABsAC4AVABlAGEAYwBoAFQAeQBwAGUASQBEAD0AdAB0AC4AVABlAGEAYwBoAFQAeQBwAGUASQBEAA==");
            App.Data2.CommandSpec spec = BuildCommandSpec(request);
            return dataAccess.Query("tl.PageImage,tl.TeachName,tl.PreparedUnit,tl.Author,tl.PageCount,tl.WordCount,tl.TeachListID", from, spec.WhereClause, spec.Parameters);
        }

        /// <summary>
        /// 教材内容结点的内容（TeachContentID 为 0 时是教材本身的内容，按 TeachListID）及其名称路径，作为 JSON 应答。
        /// </summary>
        public string GetContent(Models.ContactQuery query)
        {
            DataTable table;
            if (query.TeachContentID == StringUtil.FromBase64Text("MAA="))
            {
                table = App.Data2.SqlHelper.ExecuteDataset(App.Data2.SqlHelper.GetConnectionString(), CommandType.Text,
                    "select TeachName, Content from SNP_TeachList where TeachListID=@TeachListID",
                    new SqlParameter("@TeachListID", query.TeachListID)).Tables[0];
            }
            else
            {
                table = App.Data2.SqlHelper.ExecuteDataset(App.Data2.SqlHelper.GetConnectionString(), CommandType.Text,
                    "select TeachName, Content from SNP_TeachContent where TeachContentID=@TeachContentID",
                    new SqlParameter("@TeachContentID", query.TeachContentID)).Tables[0];
            }
            table.Columns.Add("Path");
            foreach (DataRow row in table.Rows)
            {
                row["Path"] = BuildPath(query.TeachContentID);
            }
            return App.Data2.DataTableJson.SerializeTable(table);
        }
        #endregion

        /// <summary>
        /// 根据教材编号查询教材
        /// </summary>	
        public System.Data.DataSet QueryById(string teachListId)
        {
            string fields = StringUtil.FromBase64Text("dABsAC4AVABlAGEAYwBoAEwAaQBzAHQASQBEACwAdABsAC4AVABlAGEAYwBoAFQAeQBwAGUASQBEACwAdAB0AC4AVABlAGEAYwBoAFQAeQBwAGUATgBhAG0AZQAsAHQAbAAuAFQAZQBhAGMAaABOAGEAbQBlACwAdABsAC4AUABhAGcAZQBDAG8AdQBuAHQALAB0AGwALgBXAG8AcgBkAEMAbwB1AG4AdAA=");
            string from = StringUtil.FromBase64Text("UwBOAFAAXwBUAGUAYQBjAGgATABpAHMAdAAgAHQAbAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAFQAZQBhAGMAaABUAHkAcABlACAAdAB0ACAAbwBuACAAdABsAC4AVABlAGEAYwBoAFQAeQBwAGUASQBEAD0AdAB0AC4AVABlAGEAYwBoAFQAeQBwAGUASQBEAA==");
            string where = StringUtil.FromBase64Text("dABsAC4AVABlAGEAYwBoAEwAaQBzAHQASQBEACAAPQBAAFQAZQBhAGMAaABMAGkAcwB0AEkARAA=");
            SqlParameter[] sqlParameters = new SqlParameter[1];
            sqlParameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABUAGUAYQBjAGgATABpAHMAdABJAEQA"), (object)teachListId);
            return dataAccess.Query(fields, from, where, sqlParameters);
        }


        /// <summary>
		/// 分页查询教材。
		/// </summary>
		/// <param name="request">数据包</param>
		/// <param name="page">当前页数</param>
		/// <param name="pageSize">每页的数量</param>
		/// <param name="orderBy">排序</param>
		/// <returns>DataSet数据集</returns>
        public System.Data.DataSet QueryPaged(Models.QueryRequest12 request, int page, int pageSize,string orderBy)
		{
            string fields = StringUtil.FromBase64Text("dABsAC4AVABlAGEAYwBoAEwAaQBzAHQASQBEACwAdABsAC4AVABlAGEAYwBoAFQAeQBwAGUASQBEACwAdAB0AC4AVABlAGEAYwBoAFQAeQBwAGUATgBhAG0AZQAsAHQAbAAuAFQAZQBhAGMAaABOAGEAbQBlACwAdABsAC4AUABhAGcAZQBDAG8AdQBuAHQALAB0AGwALgBXAG8AcgBkAEMAbwB1AG4AdAA=");
            string from = StringUtil.FromBase64Text("UwBOAFAAXwBUAGUAYQBjAGgATABpAHMAdAAgAHQAbAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAFQAZQBhAGMAaABUAHkAcABlACAAdAB0ACAAbwBuACAAdABsAC4AVABlAGEAYwBoAFQAeQBwAGUASQBEAD0AdAB0AC4AVABlAGEAYwBoAFQAeQBwAGUASQBEAA==");

			App.Data2.CommandSpec spec = BuildCommandSpec(request);

            System.Data.DataSet ds = dataAccess.QueryPaged(fields, from, spec.WhereClause, spec.Parameters, page, pageSize, orderBy);

            return ds;
		}


        /// <summary>
        /// 根据内容编号递归拼出所属结点的名称路径。
        /// </summary>
        /// <param name="contentId">内容编号。</param>
        /// <returns>名称路径。</returns>
        private string BuildPath(string contentId)
		{
            long parsedId;
            if (!long.TryParse(contentId, out parsedId))
                return "";

            System.Data.SqlClient.SqlDataReader dr = null;
			
			try
			{
                string connectionString = App.Data2.SqlHelper.GetConnectionString();//连接语句
                int commandType = 1;//语句类型
                string SqlStr = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIAB0AGMALgBTAE4AUABfAFQAZQBhAGMAaABDAG8AbgB0AGUAbgB0AEkARAAsAHQAYwAuAFQAZQBhAGMAaABOAGEAbQBlACAAZgByAG8AbQAgAFMATgBQAF8AVABlAGEAYwBoAEMAbwBuAHQAZQBuAHQAIAB0AGMAIAB3AGgAZQByAGUAIAAgAHQAYwAuAFQAZQBhAGMAaABDAG8AbgB0AGUAbgB0AEkARAAgAD0AIAA=") + parsedId.ToString();
				dr = App.Data2.SqlHelper.ExecuteReader(connectionString, (CommandType)commandType, SqlStr);

				if(dr.Read())
				{
                    if (dr["SNP_TeachContentID"].ToString() == StringUtil.FromBase64Text("MAA="))
                    {
                        return dr[StringUtil.FromBase64Text("VABlAGEAYwBoAE4AYQBtAGUA")].ToString();
                    }
					string f2 = BuildPath(dr[""].ToString());
                    string f3 = StringUtil.FromBase64Text("JgBuAGIAcwBwADsAPgA+ACYAbgBiAHMAcAA7AA==");
                    return f2 + f3 + dr[StringUtil.FromBase64Text("VABlAGEAYwBoAE4AYQBtAGUA")].ToString();
				}
			}
			catch(System.Exception){
			}
			finally
			{
				if(dr!=null) dr.Close();
			}
            return "";
		}

        /// <summary>
        /// The condition and parameters the queries add to their own: none is built here, so every row is
        /// selected, as in its twin DataAccess.TeachManager.
        /// </summary>
        private App.Data2.CommandSpec BuildCommandSpec(Models.QueryRequest12 request)
        {
            return new App.Data2.CommandSpec();
        }
    }//end class
}
