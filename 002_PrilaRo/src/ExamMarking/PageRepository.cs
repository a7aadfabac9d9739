using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Text;
using System.Collections.Generic;
using Models;
using UserDataAccess;
using SqlHelper = App.Data2.SqlHelper;
using App.Data2;

namespace ExamMarking
{
	public class PageRepository {
		private string[] sqlFragments;
		private UserContext userContext;
		private PageDataGateway gateway = new PageDataGateway( );
		private readonly Level sortLevel = Level.High;
		public readonly int defaultCount = 0;
		public PageRepository( string[] sqlFragments ){
			this.sqlFragments = sqlFragments;
		}
		public PageRepository( Models.UserContext userContext ){
			this.userContext = userContext;
		}
		public PageRepository( string[] sqlFragments, Models.UserContext userContext ){
			this.sqlFragments = sqlFragments;
			this.userContext = userContext;
		}
		public PageRepository(  ){
			gateway = new PageDataGateway( );
			sortLevel = Level.High;
			defaultCount = 0;
		}
		
		public string GetNewId(  ){
			return gateway.GetNewId( null );
		}
		public void ChangeSortOrder( string id, int sortNum, string condition ){
			if( sortLevel == Level.High ){
				QueryScripts.ApplyTableUpdate( StringUtil.FromBase64Text("UwBOAEwAXwBVAHMAZQByAFYAaQBzAGkAdABQAGEAZwBlACAAbAB1AHYAcAA="), StringUtil.FromBase64Text("VQBzAGUAcgBWAGkAcwBpAHQAUABhAGcAZQBJAEQA"), id, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), sortNum, condition );
			}else{
				QueryScripts.ApplyTableUpdate( StringUtil.FromBase64Text("UwBOAEwAXwBVAHMAZQByAFYAaQBzAGkAdABQAGEAZwBlACAAbAB1AHYAcAA="), StringUtil.FromBase64Text("VQBzAGUAcgBWAGkAcwBpAHQAUABhAGcAZQBJAEQA"), id, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -sortNum, condition );
			}
		}
		public void ChangeSortOrder( string id, int sortNum, Models.PageRequest request ){
			CommandSpec spec = BuildCommand( request );
			
			if( sortLevel == Level.High ){
				QueryScripts.ApplyTableUpdate( StringUtil.FromBase64Text("UwBOAEwAXwBVAHMAZQByAFYAaQBzAGkAdABQAGEAZwBlACAAbAB1AHYAcAA="), StringUtil.FromBase64Text("VQBzAGUAcgBWAGkAcwBpAHQAUABhAGcAZQBJAEQA"), id, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), sortNum, spec.CommandText, spec.Parameters );
			}else{
				QueryScripts.ApplyTableUpdate( StringUtil.FromBase64Text("UwBOAEwAXwBVAHMAZQByAFYAaQBzAGkAdABQAGEAZwBlACAAbAB1AHYAcAA="), StringUtil.FromBase64Text("VQBzAGUAcgBWAGkAcwBpAHQAUABhAGcAZQBJAEQA"), id, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -sortNum, spec.CommandText, spec.Parameters );
			}
		}
		public string UpsertUserPage( Models.PageRequest request ){
			if( request.KeyId != null ){
				SqlParameter[] keyParameters = new SqlParameter[1];
				keyParameters[0] = new SqlParameter( StringUtil.FromBase64Text("QABLAGUAeQBJAEQA"), request.KeyId );
				bool noUserCode = request.UserCode == null;
				//创建连接
				SqlConnection connection = SqlHelper.CreateConnection( );
                connection.Open();
				SqlDataReader reader = null;
				try{
					//取数据
					string sql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIAB0AG8AcAAgADEAIABVAHMAZQByAFYAaQBzAGkAdABQAGEAZwBlAEkARAAsAFAAYQBnAGUASQBuAHQA")+( noUserCode ? StringUtil.FromBase64Text("LABVAHMAZQByAEMAbwBkAGUALABWAGkAcwBpAHQASQBQAA==") : "" )+StringUtil.FromBase64Text("IABmAHIAbwBtACAAUwBOAEwAXwBVAHMAZQByAFYAaQBzAGkAdABQAGEAZwBlACAAdwBoAGUAcgBlACAASwBlAHkASQBEAD0AQABLAGUAeQBJAEQAIABvAHIAZABlAHIAIABiAHkAIABVAHMAZQByAFYAaQBzAGkAdABQAGEAZwBlAEkARAAgAGQAZQBzAGMA");
					reader = SqlHelper.ExecuteReader( connection, CommandType.Text, sql, keyParameters );
					if( reader.Read( ) == true ){
						if( reader.GetInt32( 1 ) == int.Parse( request.UserVisitPageId ) ){
							if( noUserCode ){
								return "";
							}
							string userVisitPageId = reader[0].ToString( );
							reader.Close( );
							//更新刷新时间
							SqlHelper.ExecuteNonQuery( connection, CommandType.Text, StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4ATABfAFUAcwBlAHIAVgBpAHMAaQB0AFAAYQBnAGUAIABzAGUAdAAgAFIAZQBxAHUAZQBzAHQAQwBvAHUAbgB0AD0AUgBlAHEAdQBlAHMAdABDAG8AdQBuAHQAKwAxACwATABhAHMAdABUAGkAbQBlAD0AZwBlAHQAZABhAHQAZQAoACkAIAB3AGgAZQByAGUAIABVAHMAZQByAFYAaQBzAGkAdABQAGEAZwBlAEkARAA9AEAAVQBzAGUAcgBWAGkAcwBpAHQAUABhAGcAZQBJAEQA"), new SqlParameter[1]{ new SqlParameter( StringUtil.FromBase64Text("QABVAHMAZQByAFYAaQBzAGkAdABQAGEAZwBlAEkARAA="), userVisitPageId ) } );
							return "";
						}
						if( noUserCode ){
							request.UserCode = reader.GetString( 2 );
							request.VisitIP = reader.GetString( 3 );
						}
					}else if( noUserCode ){
						return "";
					}
					reader.Close( );
					gateway.Insert( null, connection, request );
					return "";
				}catch( Exception ex ){
					return ex.Message;
				}finally{
					if( reader != null ){
						reader.Close( );
					}
					connection.Close( );
				}
			}
			return "";
		}
		public string SaveWithTransaction( Models.PageRequest request ){
			string message = gateway.ValidateUpdate( null, request );
			if( !string.IsNullOrEmpty( message ) ){
				return message;
			}
			if( string.IsNullOrEmpty( request.UserCode ) && userContext != null ){
				request.UserCode = userContext.UserCode;
			}
			
			SqlConnection connection = SqlHelper.CreateConnection( );
			connection.Open( );
			SqlTransaction transaction = connection.BeginTransaction( );
			try{
				string result = gateway.Update( transaction, null, request );
				if( request.OldSortNum != request.NewSortNum && string.IsNullOrEmpty( result ) ){
					result = gateway.ChangeId( transaction, request.OldSortNum, request.NewSortNum );
				}
				
				if( !string.IsNullOrEmpty( result ) ){
					transaction.Rollback( );
				}else{
					transaction.Commit( );
				}
				return result;
			}catch( Exception ex ){
				transaction.Rollback( );
				return ex.Message;
			}finally{
				connection.Close( );
			}
		}
		public string Delete( string pageId ){
			return gateway.Delete( pageId );
		}
		public Models.PageRequest Load( string pageId ){
			return gateway.Load( null, pageId );
		}
		public string Count( Models.PageRequest request ){
			CommandSpec spec = BuildCommand( request );
			string commandText = spec.CommandText;
			SqlParameter[] parameters = spec.Parameters;
			return gateway.CountVisits( null, commandText, parameters );
		}

		public DataSet QueryPages(Models.PageRequest request, int pageIndex, int pageSize){
			CommandSpec spec = BuildCommand( request );
			return gateway.QueryPages( null, StringUtil.FromBase64Text("bAB1AHYAcAAuAFUAcwBlAHIAVgBpAHMAaQB0AFAAYQBnAGUASQBEACwAbAB1AHYAcAAuAFUAcwBlAHIAQwBvAGQAZQAsAGwAdQB2AHAALgBQAGEAZwBlAE4AYQBtAGUALABsAHUAdgBwAC4ASQBuAFQAaQBtAGUALABsAHUAdgBwAC4ATABhAHMAdABUAGkAbQBlACwAbAB1AHYAcAAuAFIAZQBxAHUAZQBzAHQAQwBvAHUAbgB0ACwAbAB1AHYAcAAuAFYAaQBzAGkAdABJAFAA"), StringUtil.FromBase64Text("UwBOAEwAXwBVAHMAZQByAFYAaQBzAGkAdABQAGEAZwBlACAAbAB1AHYAcAA="), spec.CommandText, spec.Parameters, pageIndex, pageSize, StringUtil.FromBase64Text("VQBzAGUAcgBWAGkAcwBpAHQAUABhAGcAZQBJAEQA"), sortLevel );
		}
		public DataSet QueryPages(Models.PageRequest request, int pageIndex, int pageSize, string orderField, Level level ){
			CommandSpec spec = BuildCommand( request );
			return gateway.QueryPages( null, StringUtil.FromBase64Text("bAB1AHYAcAAuAFUAcwBlAHIAVgBpAHMAaQB0AFAAYQBnAGUASQBEACwAbAB1AHYAcAAuAFUAcwBlAHIAQwBvAGQAZQAsAGwAdQB2AHAALgBQAGEAZwBlAE4AYQBtAGUALABsAHUAdgBwAC4ASQBuAFQAaQBtAGUALABsAHUAdgBwAC4ATABhAHMAdABUAGkAbQBlACwAbAB1AHYAcAAuAFIAZQBxAHUAZQBzAHQAQwBvAHUAbgB0ACwAbAB1AHYAcAAuAFYAaQBzAGkAdABJAFAA"), StringUtil.FromBase64Text("UwBOAEwAXwBVAHMAZQByAFYAaQBzAGkAdABQAGEAZwBlACAAbAB1AHYAcAA="), spec.CommandText, spec.Parameters, pageIndex, pageSize, orderField, level );
		}
		public DataSet QueryPages(Models.PageRequest request ){
			CommandSpec spec = BuildCommand( request );
			return gateway.QueryPages( null, StringUtil.FromBase64Text("bAB1AHYAcAAuAFUAcwBlAHIAVgBpAHMAaQB0AFAAYQBnAGUASQBEACwAbAB1AHYAcAAuAFUAcwBlAHIAQwBvAGQAZQAsAGwAdQB2AHAALgBQAGEAZwBlAE4AYQBtAGUALABsAHUAdgBwAC4ASQBuAFQAaQBtAGUALABsAHUAdgBwAC4ATABhAHMAdABUAGkAbQBlACwAbAB1AHYAcAAuAFIAZQBxAHUAZQBzAHQAQwBvAHUAbgB0ACwAbAB1AHYAcAAuAFYAaQBzAGkAdABJAFAA"), StringUtil.FromBase64Text("UwBOAEwAXwBVAHMAZQByAFYAaQBzAGkAdABQAGEAZwBlACAAbAB1AHYAcAA="), spec.CommandText, spec.Parameters );
		}
		public DataSet QueryPages( Models.PageRequest request, String orderBy ){
			CommandSpec spec = BuildCommand( request );
			return gateway.QueryPages( null, StringUtil.FromBase64Text("bAB1AHYAcAAuAFUAcwBlAHIAVgBpAHMAaQB0AFAAYQBnAGUASQBEACwAbAB1AHYAcAAuAFUAcwBlAHIAQwBvAGQAZQAsAGwAdQB2AHAALgBQAGEAZwBlAE4AYQBtAGUALABsAHUAdgBwAC4ASQBuAFQAaQBtAGUALABsAHUAdgBwAC4ATABhAHMAdABUAGkAbQBlACwAbAB1AHYAcAAuAFIAZQBxAHUAZQBzAHQAQwBvAHUAbgB0ACwAbAB1AHYAcAAuAFYAaQBzAGkAdABJAFAA"), StringUtil.FromBase64Text("UwBOAEwAXwBVAHMAZQByAFYAaQBzAGkAdABQAGEAZwBlACAAbAB1AHYAcAA="), spec.CommandText, spec.Parameters, orderBy );
		}
		public DataSet QueryPages( string sql ){
			return gateway.QueryPages( null, sql, null );
		}
		public DataSet QueryPageByUserId( String userVisitPageId ){
			return gateway.QueryPages( null, StringUtil.FromBase64Text("bAB1AHYAcAAuAFUAcwBlAHIAVgBpAHMAaQB0AFAAYQBnAGUASQBEACwAbAB1AHYAcAAuAFUAcwBlAHIAQwBvAGQAZQAsAGwAdQB2AHAALgBQAGEAZwBlAE4AYQBtAGUALABsAHUAdgBwAC4ASQBuAFQAaQBtAGUALABsAHUAdgBwAC4ATABhAHMAdABUAGkAbQBlACwAbAB1AHYAcAAuAFIAZQBxAHUAZQBzAHQAQwBvAHUAbgB0ACwAbAB1AHYAcAAuAFYAaQBzAGkAdABJAFAA"), StringUtil.FromBase64Text("UwBOAEwAXwBVAHMAZQByAFYAaQBzAGkAdABQAGEAZwBlACAAbAB1AHYAcAA="), StringUtil.FromBase64Text("bAB1AHYAcAAuAFUAcwBlAHIAVgBpAHMAaQB0AFAAYQBnAGUASQBEACAAPQBAAFUAcwBlAHIAVgBpAHMAaQB0AFAAYQBnAGUASQBEAA=="), new SqlParameter[1]{new SqlParameter( StringUtil.FromBase64Text("QABVAHMAZQByAFYAaQBzAGkAdABQAGEAZwBlAEkARAA="), userVisitPageId )});
		}
		public DataSet QueryPagesWithFilter( Models.PageRequest request, int pageIndex, int pageSize, string filter ){
			CommandSpec spec = BuildCommand( request );
			return gateway.QueryPagesWithFilter( null, StringUtil.FromBase64Text("bAB1AHYAcAAuAFUAcwBlAHIAVgBpAHMAaQB0AFAAYQBnAGUASQBEACwAbAB1AHYAcAAuAFUAcwBlAHIAQwBvAGQAZQAsAGwAdQB2AHAALgBQAGEAZwBlAE4AYQBtAGUALABsAHUAdgBwAC4ASQBuAFQAaQBtAGUALABsAHUAdgBwAC4ATABhAHMAdABUAGkAbQBlACwAbAB1AHYAcAAuAFIAZQBxAHUAZQBzAHQAQwBvAHUAbgB0ACwAbAB1AHYAcAAuAFYAaQBzAGkAdABJAFAA"), StringUtil.FromBase64Text("UwBOAEwAXwBVAHMAZQByAFYAaQBzAGkAdABQAGEAZwBlACAAbAB1AHYAcAA="), spec.CommandText, spec.Parameters, pageIndex, pageSize, filter );
		}
		private CommandSpec BuildCommand( PageRequest request ){
			ArrayList parameters = new ArrayList( 9 );
			StringBuilder where = new StringBuilder( );
			SqlParameter parameter;
			if( !string.IsNullOrEmpty( request.Where ) ){
				where.Append( StringUtil.FromBase64Text("IABhAG4AZAAgAA==") + request.Where );
			}

			if( !string.IsNullOrEmpty( request.UserCode ) ){
				parameter = new SqlParameter( StringUtil.FromBase64Text("QABVAHMAZQByAEMAbwBkAGUA"), SqlDbType.VarChar, 32 );
				parameter.Value = request.UserCode;
				parameters.Add( parameter );
				where.Append( StringUtil.FromBase64Text("IABhAG4AZAAgAGwAdQB2AHAALgBVAHMAZQByAEMAbwBkAGUAIABsAGkAawBlACAAJwA=") + sqlFragments[12] + StringUtil.FromBase64Text("") );
			}

			if( !string.IsNullOrEmpty( request.PageName ) ){
				parameter = new SqlParameter( StringUtil.FromBase64Text("QABQAGEAZwBlAE4AYQBtAGUA"), SqlDbType.VarChar, 32 );
				parameter.Value = request.PageName;
				parameters.Add( parameter );
				where.Append( StringUtil.FromBase64Text("") + sqlFragments[12] + StringUtil.FromBase64Text("") );
			}

			if( !string.IsNullOrEmpty( request.InTime ) ){
				parameter = new SqlParameter( StringUtil.FromBase64Text("QABJAG4AVABpAG0AZQA="), SqlDbType.DateTime, 32 );
				parameter.Value = request.InTime;
				parameters.Add( parameter );
				where.Append( StringUtil.FromBase64Text("IABhAG4AZAAgAGQAYQB0AGUAZABpAGYAZgAoAHMALABsAHUAdgBwAC4ASQBuAFQAaQBtAGUALABAAEkAbgBUAGkAbQBlACkAPAA9ADAA") );
			}

			if( !string.IsNullOrEmpty( request.InTimeEnd ) ){
				parameter = new SqlParameter( StringUtil.FromBase64Text("QABJAG4AVABpAG0AZQBFAG4AZAA="), SqlDbType.DateTime, 32 );
				parameter.Value = request.InTimeEnd;
				parameters.Add( parameter );
				where.Append( StringUtil.FromBase64Text("IABhAG4AZAAgAGQAYQB0AGUAZABpAGYAZgAoAHMALABsAHUAdgBwAC4ASQBuAFQAaQBtAGUALABAAEkAbgBUAGkAbQBlAEUAbgBkACkAPgA9ADAA") );
			}

			if( !string.IsNullOrEmpty( request.LastTime ) ){
				parameter = new SqlParameter( StringUtil.FromBase64Text("QABMAGEAcwB0AFQAaQBtAGUA"), SqlDbType.DateTime, 32 );
				parameter.Value = request.LastTime;
				parameters.Add( parameter );
				where.Append( StringUtil.FromBase64Text("IABhAG4AZAAgAGQAYQB0AGUAZABpAGYAZgAoAHMALABsAHUAdgBwAC4ATABhAHMAdABUAGkAbQBlACwAQABMAGEAcwB0AFQAaQBtAGUAKQA8AD0AMAA=") );
			}

			if( !string.IsNullOrEmpty( request.LastTimeEnd ) ){
				parameter = new SqlParameter( StringUtil.FromBase64Text("QABMAGEAcwB0AFQAaQBtAGUARQBuAGQA"), SqlDbType.DateTime, 32 );
				parameter.Value = request.LastTimeEnd;
				parameters.Add( parameter );
				where.Append( StringUtil.FromBase64Text("IABhAG4AZAAgAGQAYQB0AGUAZABpAGYAZgAoAHMALABsAHUAdgBwAC4ATABhAHMAdABUAGkAbQBlACwAQABMAGEAcwB0AFQAaQBtAGUARQBuAGQAKQA+AD0AMAA=") );
			}

			if( !string.IsNullOrEmpty( request.RequestCount ) ){
				parameter = new SqlParameter( StringUtil.FromBase64Text("QABSAGUAcQB1AGUAcwB0AEMAbwB1AG4AdAA="), SqlDbType.Int, 32 );
				parameter.Value = request.RequestCount;
				parameters.Add( parameter );
				where.Append( StringUtil.FromBase64Text("IABhAG4AZAAgAGwAdQB2AHAALgBSAGUAcQB1AGUAcwB0AEMAbwB1AG4AdAA+AD0AIABAAFIAZQBxAHUAZQBzAHQAQwBvAHUAbgB0AA==") );
			}

			if( !string.IsNullOrEmpty( request.RequestCountEnd ) ){
				parameter = new SqlParameter( StringUtil.FromBase64Text("QABSAGUAcQB1AGUAcwB0AEMAbwB1AG4AdABFAG4AZAA="), SqlDbType.Int, 32 );
				parameter.Value = request.RequestCountEnd;
				parameters.Add( parameter );
				where.Append( StringUtil.FromBase64Text("IABhAG4AZAAgAGwAdQB2AHAALgBSAGUAcQB1AGUAcwB0AEMAbwB1AG4AdAAgADwAPQAgAEAAUgBlAHEAdQBlAHMAdABDAG8AdQBuAHQARQBuAGQA") );
			}

			if( !string.IsNullOrEmpty( request.VisitIP ) ){
				parameter = new SqlParameter( StringUtil.FromBase64Text("QABWAGkAcwBpAHQASQBQAA=="), SqlDbType.VarChar, 32 );
				parameter.Value = request.VisitIP;
				parameters.Add( parameter );
				where.Append( StringUtil.FromBase64Text("") + sqlFragments[12] + StringUtil.FromBase64Text("JwArAEAAVgBpAHMAaQB0AEkAUAArACcAJQAnAA==") );
			}

			if( where.Length > 1 ){
				where.Remove( 0, 4 );
			}
			CommandSpec spec = new CommandSpec( );
			spec.CommandText = where.ToString( );
			spec.Parameters = (SqlParameter[])parameters.ToArray( typeof( SqlParameter ) );
			parameters.Clear( );
			parameters.TrimToSize( );

			return spec;
		}
	}
}
