// Stand-in for the generator's .NET runtime: data stores, cursors and the provider that runs them.
// The SQL of a cursor goes unchanged to SQLite, in place of SQL Server.
using System;
using System.Collections;
using GeneXus.Application;
using GeneXus.Data.NTier.ADO;
using Microsoft.Data.Sqlite;

namespace GeneXus.Data
{
	public interface IGxDataStore
	{
		SqliteConnection Connection { get; }
	}

	/// <summary>
	/// A data store whose database file is DataSource; the connection opens on first use.
	/// </summary>
	internal class GxDataStore : IGxDataStore
	{
		internal readonly string Name;
		internal readonly string DataSource;
		private SqliteConnection connection;

		internal GxDataStore( string name, string dataSource )
		{
			Name = name;
			DataSource = dataSource;
		}

		public SqliteConnection Connection
		{
			get
			{
				if ( connection == null )
				{
					connection = new SqliteConnection( new SqliteConnectionStringBuilder { DataSource = DataSource }.ToString() );
					connection.Open();
				}
				return connection;
			}
		}

		internal void Close( )
		{
			connection?.Dispose();
			connection = null;
		}
	}

	public static class GxErrorMask
	{
		public const int GX_NOMASK = 1;
		public const int GX_MASKLOOPLOCK = 2;
	}

	public static class GxCacheFrequency
	{
		public const int OFF = 0;
	}
}

namespace GeneXus.Data.NTier
{
	public static class DataStoreUtil
	{
		/// <summary>
		/// Loads every data store NAME that has a database file in GX_CONNECTION_NAME_DATASOURCE.
		/// </summary>
		public static void LoadDataStores( IGxContext context )
		{
			const string prefix = "GX_CONNECTION_", suffix = "_DATASOURCE";
			foreach ( DictionaryEntry variable in Environment.GetEnvironmentVariables() )
			{
				string key = (string)variable.Key, value = (string)variable.Value;
				if ( key.StartsWith( prefix ) && key.EndsWith( suffix ) && key.Length > prefix.Length + suffix.Length && value.Length > 0 )
				{
					string name = key.Substring( prefix.Length, key.Length - prefix.Length - suffix.Length );
					((GxContext)context).dataStores[name] = new GxDataStore( name, value );
				}
			}
		}
	}

	public interface IDataStoreHelper
	{
		ICursor[] getCursors( );
		void getResults( int cursor, IFieldGetter rslt, Object[] buf );
		void setParameters( int cursor, IFieldSetter stmt, Object[] parms );
	}

	public abstract class DataStoreHelperBase
	{
	}

	public interface ICursor
	{
	}

	/// <summary>Reads the current row; i is 1-based.</summary>
	public interface IFieldGetter
	{
		string getVarchar( int i );
		long getLong( int i );
	}

	public interface IFieldSetter
	{
		void SetParameter( int position, Object value );
	}

	/// <summary>
	/// Runs a helper's cursors on the Default data store. buffers holds, for each cursor, one
	/// one-slot array per column, which getResults fills from the current row.
	/// </summary>
	public class DataStoreProvider
	{
		private readonly IGxContext context;
		private readonly IDataStoreHelper helper;
		private readonly Object[] buffers;
		private readonly ICursor[] cursors;

		public DataStoreProvider( IGxContext context, IDataStoreHelper helper, Object[] buffers )
		{
			this.context = context;
			this.helper = helper;
			this.buffers = buffers;
			cursors = helper.getCursors();
		}

		public void execute( int cursor, Object[] parms )
		{
			Cursor current = (Cursor)cursors[cursor];
			IGxDataStore dataStore = context.GetDataStore( "Default" )
				?? throw new InvalidOperationException( "Data store Default has no database: set GX_CONNECTION_DEFAULT_DATASOURCE" );
			current.command = dataStore.Connection.CreateCommand();
			current.command.CommandText = current.def.Statement;
			helper.setParameters( cursor, current, parms );
			current.reader = current.command.ExecuteReader();
			readNext( cursor );
		}

		/// <summary>101 when no row is current, 0 otherwise.</summary>
		public int getStatus( int cursor )
		{
			return ((Cursor)cursors[cursor]).hasRow ? 0 : 101;
		}

		public void readNext( int cursor )
		{
			Cursor current = (Cursor)cursors[cursor];
			current.hasRow = current.reader.Read();
			if ( current.hasRow )
			{
				helper.getResults( cursor, current, (Object[])buffers[cursor] );
			}
		}

		public void close( int cursor )
		{
			Cursor current = (Cursor)cursors[cursor];
			current.reader?.Dispose();
			current.command?.Dispose();
			current.reader = null;
			current.command = null;
			current.hasRow = false;
		}
	}
}

namespace GeneXus.Data.NTier.ADO
{
	/// <summary>
	/// A cursor's SQL and parameter definitions ({name, type, size, scale} each, in binding order).
	/// The other settings are accepted and not used here.
	/// </summary>
	public class CursorDef
	{
		internal readonly string Statement;
		internal readonly Object[] ParameterDefinitions;

		public CursorDef( string name, string statement, bool setting3, int errorMask, bool setting5, IDataStoreHelper helper, Object[] parameterDefinitions, int blockSize, int cacheFrequency, bool setting10, bool setting11 )
		{
			Statement = statement;
			ParameterDefinitions = parameterDefinitions;
		}
	}

	public class Cursor : ICursor, IFieldGetter, IFieldSetter
	{
		internal readonly CursorDef def;
		internal SqliteCommand command;
		internal SqliteDataReader reader;
		internal bool hasRow;

		public Cursor( CursorDef def )
		{
			this.def = def;
		}

		public string getVarchar( int i )
		{
			return reader.GetString( i - 1 );
		}

		public long getLong( int i )
		{
			return reader.GetInt64( i - 1 );
		}

		/// <summary>Binds value to the name of the position-th parameter definition.</summary>
		public void SetParameter( int position, Object value )
		{
			command.Parameters.AddWithValue( (string)((Object[])def.ParameterDefinitions[position - 1])[0], value );
		}
	}

	public class ForEachCursor : Cursor
	{
		public ForEachCursor( CursorDef def ) : base( def )
		{
		}
	}
}
