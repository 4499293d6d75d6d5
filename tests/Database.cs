using System;
using System.IO;
using System.Linq;
using Microsoft.Data.Sqlite;
using Xunit;

namespace GeneXus.Programs.Tests
{
	/// <summary>
	/// One database for all tests, made from src/schema.sql in a temporary file, and named in
	/// GX_CONNECTION_DEFAULT_DATASOURCE as a deployment would name it.
	/// </summary>
	public class Database : IDisposable
	{
		private readonly string file = Path.GetTempFileName();

		public Database( )
		{
			Execute( File.ReadAllText( Path.Combine( AppContext.BaseDirectory, "schema.sql" ) ) );
			Environment.SetEnvironmentVariable( "GX_CONNECTION_DEFAULT_DATASOURCE", file );
		}

		/// <summary>Inserts one row; the values go in as parameters, in the table's column order.</summary>
		public void Insert( string table, params object[] values )
		{
			Execute( "INSERT INTO [" + table + "] VALUES (" + string.Join( ", ", values.Select( ( value, i ) => "@p" + i ) ) + ")", values );
		}

		private void Execute( string sql, params object[] values )
		{
			using SqliteConnection connection = new SqliteConnection( "Data Source=" + file );
			connection.Open();
			using SqliteCommand command = connection.CreateCommand();
			command.CommandText = sql;
			for ( int i = 0; i < values.Length; i++ )
			{
				command.Parameters.AddWithValue( "@p" + i, values[i] );
			}
			command.ExecuteNonQuery();
		}

		public void Dispose( )
		{
			SqliteConnection.ClearAllPools();
			File.Delete( file );
		}
	}

	[CollectionDefinition( "Database" )]
	public class DatabaseCollection : ICollectionFixture<Database>
	{
	}
}
