using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace ExamMarking
{
	public class UserRepository
	{
		#region Var Member
		private string[] mArgs;
		private Models.UserContext mContext;
		private UserDataAccess.TaskSaver mSaver = new UserDataAccess.TaskSaver();
		private readonly App.Data2.Level mLevel = App.Data2.Level.High;

		public readonly int DefaultFlags = 0;
		#endregion

		#region Constructor /Destructor
		public UserRepository(string[] args)
		{
			this.mArgs = args;
		}

		public UserRepository(Models.UserContext context)
		{
			this.mContext = context;
		}

		public UserRepository(string[] args, Models.UserContext context)
		{
			this.mArgs = args;
			this.mContext = context;
		}

		public UserRepository() {}
        #endregion

        #region Log
        public void ChangeSortOrder(string id, int amount, string condition)
		{
			App.Data2.Level level = mLevel;

			if ( level == App.Data2.Level.High )
            {
				App.Data2.QueryScripts.ApplyTableUpdate( StringUtil.FromBase64Text("UwBOAEwAXwBVAHMAZQByAE4AZQB0AE0AbwBuAGUAeQBMAG8AZwAgAHUAbgBsAA=="), StringUtil.FromBase64Text("VQBzAGUAcgBOAGUAdABNAG8AbgBlAHkATABvAGcASQBEAA=="), id, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), amount, condition );

				return;
			}

			App.Data2.QueryScripts.ApplyTableUpdate( StringUtil.FromBase64Text("UwBOAEwAXwBVAHMAZQByAE4AZQB0AE0AbwBuAGUAeQBMAG8AZwAgAHUAbgBsAA=="), StringUtil.FromBase64Text("VQBzAGUAcgBOAGUAdABNAG8AbgBlAHkATABvAGcASQBEAA=="), id, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -amount, condition );
		}

		public void ChangeSortOrder( string id, int amount, Models.LogEntry entry )
		{
			App.Data2.CommandSpec command = BuildCommand( entry );

			if ( mLevel == App.Data2.Level.High )
            {
				App.Data2.QueryScripts.ApplyTableUpdate( StringUtil.FromBase64Text("UwBOAEwAXwBVAHMAZQByAE4AZQB0AE0AbwBuAGUAeQBMAG8AZwAgAHUAbgBsAA=="), StringUtil.FromBase64Text("VQBzAGUAcgBOAGUAdABNAG8AbgBlAHkATABvAGcASQBEAA=="), id, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), amount
                    , command.WhereClause, command.Parameters );

				return;
			}

			App.Data2.QueryScripts.ApplyTableUpdate( StringUtil.FromBase64Text("UwBOAEwAXwBVAHMAZQByAE4AZQB0AE0AbwBuAGUAeQBMAG8AZwAgAHUAbgBsAA=="), StringUtil.FromBase64Text("VQBzAGUAcgBOAGUAdABNAG8AbgBlAHkATABvAGcASQBEAA=="), id, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -amount, command.WhereClause, command.Parameters );
		}
        #endregion

        #region Save
        public string SaveUser( Models.LogEntry entry )
		{
			entry.UnitCode = mContext.UnitCode;

			if ( string.IsNullOrEmpty( entry.UnitCode ) )
            {
				entry.UnitCode = mContext.UnitCode;
			}

			if ( string.IsNullOrEmpty( entry.UserID ) )
            {
				entry.UserID = mContext.UserID;
			}

			SqlConnection connection = App.Data2.SqlHelper.GetConnection();

			connection.Open();
			SqlTransaction transaction = connection.BeginTransaction();
			SqlTransaction current = transaction;

			try
            {
				String result = mSaver.SaveUser( current, entry );

				if ( string.IsNullOrEmpty( result ) || App.Data2.PasswordHasher.IsNumeric( result ) )
                {
					current.Commit();

					return result;
				}

				current.Rollback();

				return result;
			}
			catch ( Exception ex )
            {
				current.Rollback();

				return ex.Message;
			}
			finally
            {
				connection.Close();
			}
		}

		public string Delete( string id )
		{
			String result = mSaver.DeleteLog( null, id );

			return result;
		}

		public string DeleteOrSetState(string list, string flag)
		{
			if ( string.IsNullOrEmpty( flag ) )
            {
				return "";
			}

			string[] ids = list.Split( new char[] { ',' } );
			int count = ids.Length;

			SqlConnection connection = App.Data2.SqlHelper.GetConnection();

			try
            {
				StringBuilder messages = new StringBuilder();

				connection.Open();
				SqlTransaction transaction = connection.BeginTransaction();

				try
                {
					for ( int i = 0; i < count; i++ )
                    {
						string result;

						if ( flag != StringUtil.FromBase64Text("OQA5AA==") )
                        {
							result = mSaver.UpdateState( transaction, ids[ i ], flag );
						}
						else
                        {
							result = mSaver.DeleteLog( transaction, ids[ i ] );

							if ( !string.IsNullOrEmpty( result ) )
                            {
								transaction.Rollback();

								return result;
							}
						}

						if ( !string.IsNullOrEmpty( result ) )
                        {
							messages.AppendLine( StringUtil.FromBase64Text("cGVuYw==") + ids[ i ] + "" + result );
						}
					}

					transaction.Commit();
				}
				catch ( Exception ex )
                {
					transaction.Rollback();

					return ex.Message;
				}

				if ( messages.Length > 0 )
                {
					messages.Insert( 0, "" );
				}

				return messages.ToString();
			}
			finally
            {
				if ( connection != null )
                {
					( ( IDisposable )connection ).Dispose();
				}
			}
		}

		public Models.LogEntry Load( string id )
		{
			return mSaver.Load( id );
		}
		#endregion

		#region Query
		public string Count( Models.LogEntry entry )
		{
			App.Data2.CommandSpec command = BuildCommand( entry );

			return mSaver.Count( command.WhereClause, command.Parameters );
		}

		public DataSet QueryUsers( Models.LogEntry entry, int pageIndex, int pageSize )
		{
			string fields = StringUtil.FromBase64Text("dQBuAGwALgBVAHMAZQByAE4AZQB0AE0AbwBuAGUAeQBMAG8AZwBJAEQALAB1AG4AbAAuAFUAbgBpAHQAQwBvAGQAZQAsAHUAbgAuAFUAbgBpAHQATgBhAG0AZQAsAHUAbgBsAC4AVQBzAGUAcgBJAEQALAB1AHMALgBVAHMAZQByAE4AYQBtAGUALAB1AHMALgBVAHMAZQByAEMAbwBkAGUALAB1AG4AbAAuAFUAcABkAGEAdABlAFQAaQBtAGUALAB1AG4AbAAuAFUAcABkAGEAdABlAE0AbwBuAGUAeQAsAHUAbgBsAC4AQgBlAGYAbwByAGUATQBvAG4AZQB5ACwAdQBuAGwALgBBAGYAdABlAHIATQBvAG4AZQB5ACwAdQBuAGwALgBPAHAAZQByAGEAdABvAHIAVQBzAGUAcgBOAGEAbQBlACwAdQBuAGwALgBNAGUAbQBvACwAdQBuAGwALgBVAHAAZABhAHQAZQBUAHkAcABlAA==");

			string tables = StringUtil.FromBase64Text("UwBOAEwAXwBVAHMAZQByAE4AZQB0AE0AbwBuAGUAeQBMAG8AZwAgAHUAbgBsACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBTAF8AVQBuAGkAdAAgAHUAbgAgAG8AbgAgAHUAbgBsAC4AVQBuAGkAdABDAG8AZABlAD0AdQBuAC4AVQBuAGkAdABDAG8AZABlACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBTAF8AVQBzAGUAcgAgAHUAcwAgAG8AbgAgAHUAbgBsAC4AVQBzAGUAcgBJAEQAPQB1AHMALgBVAHMAZQByAEkARAA=");
			App.Data2.CommandSpec command = BuildCommand( entry );
			return mSaver.GetPage( fields, tables, command.WhereClause, command.Parameters, pageIndex, pageSize, StringUtil.FromBase64Text("VQBzAGUAcgBOAGUAdABNAG8AbgBlAHkATABvAGcASQBEAA=="), mLevel );
		}

		public DataSet QueryUsersWithMode( Models.LogEntry entry, int pageIndex, int pageSize, string orderBy, App.Data2.Level level )
		{
			String fields = StringUtil.FromBase64Text("dQBuAGwALgBVAHMAZQByAE4AZQB0AE0AbwBuAGUAeQBMAG8AZwBJAEQALAB1AG4AbAAuAFUAbgBpAHQAQwBvAGQAZQAsAHUAbgAuAFUAbgBpAHQATgBhAG0AZQAsAHUAbgBsAC4AVQBzAGUAcgBJAEQALAB1AHMALgBVAHMAZQByAE4AYQBtAGUALAB1AHMALgBVAHMAZQByAEMAbwBkAGUALAB1AG4AbAAuAFUAcABkAGEAdABlAFQAaQBtAGUALAB1AG4AbAAuAFUAcABkAGEAdABlAE0AbwBuAGUAeQAsAHUAbgBsAC4AQgBlAGYAbwByAGUATQBvAG4AZQB5ACwAdQBuAGwALgBBAGYAdABlAHIATQBvAG4AZQB5ACwAdQBuAGwALgBPAHAAZQByAGEAdABvAHIAVQBzAGUAcgBOAGEAbQBlACwAdQBuAGwALgBNAGUAbQBvACwAdQBuAGwALgBVAHAAZABhAHQAZQBUAHkAcABlAA==");

			string tables = StringUtil.FromBase64Text("UwBOAEwAXwBVAHMAZQByAE4AZQB0AE0AbwBuAGUAeQBMAG8AZwAgAHUAbgBsACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBTAF8AVQBuAGkAdAAgAHUAbgAgAG8AbgAgAHUAbgBsAC4AVQBuAGkAdABDAG8AZABlAD0AdQBuAC4AVQBuAGkAdABDAG8AZABlACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBTAF8AVQBzAGUAcgAgAHUAcwAgAG8AbgAgAHUAbgBsAC4AVQBzAGUAcgBJAEQAPQB1AHMALgBVAHMAZQByAEkARAA=");

			return mSaver.GetPage( fields, tables, BuildCommand( entry ).WhereClause, BuildCommand( entry ).Parameters, pageIndex, pageSize, orderBy, level );
		}

		public DataSet QueryAllUsers( Models.LogEntry entry )
		{
			string fields = StringUtil.FromBase64Text("dQBuAGwALgBVAHMAZQByAE4AZQB0AE0AbwBuAGUAeQBMAG8AZwBJAEQALAB1AG4AbAAuAFUAbgBpAHQAQwBvAGQAZQAsAHUAbgAuAFUAbgBpAHQATgBhAG0AZQAsAHUAbgBsAC4AVQBzAGUAcgBJAEQALAB1AHMALgBVAHMAZQByAE4AYQBtAGUALAB1AHMALgBVAHMAZQByAEMAbwBkAGUALAB1AG4AbAAuAFUAcABkAGEAdABlAFQAaQBtAGUALAB1AG4AbAAuAFUAcABkAGEAdABlAE0AbwBuAGUAeQAsAHUAbgBsAC4AQgBlAGYAbwByAGUATQBvAG4AZQB5ACwAdQBuAGwALgBBAGYAdABlAHIATQBvAG4AZQB5ACwAdQBuAGwALgBPAHAAZQByAGEAdABvAHIAVQBzAGUAcgBOAGEAbQBlACwAdQBuAGwALgBNAGUAbQBvACwAdQBuAGwALgBVAHAAZABhAHQAZQBUAHkAcABlAA==");

			string tables = StringUtil.FromBase64Text("UwBOAEwAXwBVAHMAZQByAE4AZQB0AE0AbwBuAGUAeQBMAG8AZwAgAHUAbgBsACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBTAF8AVQBuAGkAdAAgAHUAbgAgAG8AbgAgAHUAbgBsAC4AVQBuAGkAdABDAG8AZABlAD0AdQBuAC4AVQBuAGkAdABDAG8AZABlACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBTAF8AVQBzAGUAcgAgAHUAcwAgAG8AbgAgAHUAbgBsAC4AVQBzAGUAcgBJAEQAPQB1AHMALgBVAHMAZQByAEkARAA=");

			return mSaver.GetList( fields, tables, BuildCommand( entry ).WhereClause, BuildCommand( entry ).Parameters );
		}

		public DataSet QueryUserById( String id )
		{
			string fields = StringUtil.FromBase64Text("dQBuAGwALgBVAHMAZQByAE4AZQB0AE0AbwBuAGUAeQBMAG8AZwBJAEQALAB1AG4AbAAuAFUAbgBpAHQAQwBvAGQAZQAsAHUAbgAuAFUAbgBpAHQATgBhAG0AZQAsAHUAbgBsAC4AVQBzAGUAcgBJAEQALAB1AHMALgBVAHMAZQByAE4AYQBtAGUALAB1AHMALgBVAHMAZQByAEMAbwBkAGUALAB1AG4AbAAuAFUAcABkAGEAdABlAFQAaQBtAGUALAB1AG4AbAAuAFUAcABkAGEAdABlAE0AbwBuAGUAeQAsAHUAbgBsAC4AQgBlAGYAbwByAGUATQBvAG4AZQB5ACwAdQBuAGwALgBBAGYAdABlAHIATQBvAG4AZQB5ACwAdQBuAGwALgBPAHAAZQByAGEAdABvAHIAVQBzAGUAcgBOAGEAbQBlACwAdQBuAGwALgBNAGUAbQBvACwAdQBuAGwALgBVAHAAZABhAHQAZQBUAHkAcABlAA==");

			string tables = StringUtil.FromBase64Text("UwBOAEwAXwBVAHMAZQByAE4AZQB0AE0AbwBuAGUAeQBMAG8AZwAgAHUAbgBsACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBTAF8AVQBuAGkAdAAgAHUAbgAgAG8AbgAgAHUAbgBsAC4AVQBuAGkAdABDAG8AZABlAD0AdQBuAC4AVQBuAGkAdABDAG8AZABlACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBTAF8AVQBzAGUAcgAgAHUAcwAgAG8AbgAgAHUAbgBsAC4AVQBzAGUAcgBJAEQAPQB1AHMALgBVAHMAZQByAEkARAA=");

			return mSaver.GetList( fields, tables, StringUtil.FromBase64Text("dQBuAGwALgBVAHMAZQByAE4AZQB0AE0AbwBuAGUAeQBMAG8AZwBJAEQAIAA9AEAAVQBzAGUAcgBOAGUAdABNAG8AbgBlAHkATABvAGcASQBEAA=="), new SqlParameter[] { new SqlParameter( StringUtil.FromBase64Text("QABVAHMAZQByAE4AZQB0AE0AbwBuAGUAeQBMAG8AZwBJAEQA"), ( object )id ) } );
		}

		public DataSet QueryUsersByName(Models.LogEntry entry,int pageIndex,int pageSize,string name)
		{
			string fields = StringUtil.FromBase64Text("dQBuAGwALgBVAHMAZQByAE4AZQB0AE0AbwBuAGUAeQBMAG8AZwBJAEQALAB1AG4AbAAuAFUAbgBpAHQAQwBvAGQAZQAsAHUAbgAuAFUAbgBpAHQATgBhAG0AZQAsAHUAbgBsAC4AVQBzAGUAcgBJAEQALAB1AHMALgBVAHMAZQByAE4AYQBtAGUALAB1AHMALgBVAHMAZQByAEMAbwBkAGUALAB1AG4AbAAuAFUAcABkAGEAdABlAFQAaQBtAGUALAB1AG4AbAAuAFUAcABkAGEAdABlAE0AbwBuAGUAeQAsAHUAbgBsAC4AQgBlAGYAbwByAGUATQBvAG4AZQB5ACwAdQBuAGwALgBBAGYAdABlAHIATQBvAG4AZQB5ACwAdQBuAGwALgBPAHAAZQByAGEAdABvAHIAVQBzAGUAcgBOAGEAbQBlACwAdQBuAGwALgBNAGUAbQBvACwAdQBuAGwALgBVAHAAZABhAHQAZQBUAHkAcABlAA==");

            string tables = StringUtil.FromBase64Text("UwBOAEwAXwBVAHMAZQByAE4AZQB0AE0AbwBuAGUAeQBMAG8AZwAgAHUAbgBsACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBTAF8AVQBuAGkAdAAgAHUAbgAgAG8AbgAgAHUAbgBsAC4AVQBuAGkAdABDAG8AZABlAD0AdQBuAC4AVQBuAGkAdABDAG8AZABlACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBTAF8AVQBzAGUAcgAgAHUAcwAgAG8AbgAgAHUAbgBsAC4AVQBzAGUAcgBJAEQAPQB1AHMALgBVAHMAZQByAEkARAA=");

            App.Data2.CommandSpec command = BuildCommand(entry);
            string where = command.WhereClause;
            SqlParameter[] parameters = command.Parameters;
            return mSaver.GetPage(fields, tables, where, parameters, pageIndex, pageSize, name);
		}
		#endregion

		#region Helper
		private App.Data2.CommandSpec BuildCommand( Models.LogEntry entry )
		{
			ArrayList parameters = new ArrayList( 6 );
			StringBuilder where = new StringBuilder();

			if ( !string.IsNullOrEmpty( entry.UserCode ) )
            {
				SqlParameter parameter = new SqlParameter( StringUtil.FromBase64Text("QABVAHMAZQByAEMAbwBkAGUA"), SqlDbType.VarChar, 32 );
				parameter.Value = entry.UserCode;

				parameters.Add( parameter );

				where.Append( StringUtil.FromBase64Text("IABhAG4AZAAgAHUAcwAuAFUAcwBlAHIAQwBvAGQAZQAgAD0AIABAAFUAcwBlAHIAQwBvAGQAZQA=") );
			}

			if ( !string.IsNullOrEmpty( entry.UserID ) )
            {
				SqlParameter parameter = new SqlParameter( StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), SqlDbType.Int, 32 );
				parameter.Value = entry.UserID;

				parameters.Add( parameter );

				where.Append( StringUtil.FromBase64Text("IABhAG4AZAAgAHUAbgBsAC4AVQBzAGUAcgBJAEQAIAA9ACAAQABVAHMAZQByAEkARAA=") );
			}

			if ( !string.IsNullOrEmpty( entry.UpdateTime ) )
            {
				SqlParameter parameter = new SqlParameter( StringUtil.FromBase64Text("QABVAHAAZABhAHQAZQBUAGkAbQBlAA=="), SqlDbType.DateTime, 32 );
				parameter.Value = entry.UpdateTime;

				parameters.Add( parameter );

				where.Append( StringUtil.FromBase64Text("IABhAG4AZAAgAGQAYQB0AGUAZABpAGYAZgAoAHMALAB1AG4AbAAuAFUAcABkAGEAdABlAFQAaQBtAGUALABAAFUAcABkAGEAdABlAFQAaQBtAGUAKQA8AD0AMAA=") );
			}

			if ( !string.IsNullOrEmpty( entry.OperatorUserName ) )
            {
				SqlParameter parameter = new SqlParameter( StringUtil.FromBase64Text("QABPAHAAZQByAGEAdABvAHIAVQBzAGUAcgBOAGEAbQBlAA=="), SqlDbType.VarChar, 32 );
				parameter.Value = entry.OperatorUserName;

				parameters.Add( parameter );

				where.Append( StringUtil.FromBase64Text("IABhAG4AZAAgAHUAbgBsAC4ATwBwAGUAcgBhAHQAbwByAFUAcwBlAHIATgBhAG0AZQAgAGwAaQBrAGUAIAAnAA==") + ( mArgs == null ? "" : mArgs[ 12 ] ?? "" ).Replace( "'", "''" ) + StringUtil.FromBase64Text("JwArAEAATwBwAGUAcgBhAHQAbwByAFUAcwBlAHIATgBhAG0AZQArACcAJQAnAA==") );
			}

			if ( !App.Data2.PasswordHasher.IsEmptyOrEqual( entry.UpdateType, StringUtil.FromBase64Text("MAA=") ) )
            {
				SqlParameter parameter = new SqlParameter( StringUtil.FromBase64Text("QABVAHAAZABhAHQAZQBUAHkAcABlAA=="), SqlDbType.Int, 32 );
				parameter.Value = entry.UpdateType;

				parameters.Add( parameter );

				where.Append( StringUtil.FromBase64Text("IABhAG4AZAAgAHUAbgBsAC4AVQBwAGQAYQB0AGUAVAB5AHAAZQAgAD0AIABAAFUAcABkAGEAdABlAFQAeQBwAGUA") );
			}

			if ( where.Length > 1 )
            {
				where.Remove( 0, 4 );
			}

			App.Data2.CommandSpec command = new App.Data2.CommandSpec();
			command.WhereClause = where.ToString();
			command.Parameters = ( SqlParameter[] )parameters.ToArray( typeof( SqlParameter ) );

			parameters.Clear();
			parameters.TrimToSize();

			return command;
		}
		#endregion
	}
}
