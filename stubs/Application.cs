// Stand-in for the generator's .NET runtime: the context and the procedure base class, with only
// the members that the procedures call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using GeneXus.Data;

namespace GeneXus.Application
{
	public interface IGxContext
	{
		IGxDataStore GetDataStore( string name );
		void SetSubmitInitialConfig( IGxContext context );
		void CloseConnections( );
		short Gx_err { get; set; }
	}

	/// <summary>
	/// Holds the data stores that DataStoreUtil.LoadDataStores found, each with its own connection.
	/// </summary>
	public class GxContext : IGxContext
	{
		internal readonly Dictionary<string, GxDataStore> dataStores = new Dictionary<string, GxDataStore>( StringComparer.OrdinalIgnoreCase );

		public short Gx_err { get; set; }

		public IGxDataStore GetDataStore( string name )
		{
			return dataStores.TryGetValue( name, out GxDataStore dataStore ) ? dataStore : null;
		}

		/// <summary>
		/// Takes the caller's data-store settings; the connections stay this context's own.
		/// </summary>
		public void SetSubmitInitialConfig( IGxContext context )
		{
			foreach ( GxDataStore dataStore in ((GxContext)context).dataStores.Values )
			{
				dataStores[dataStore.Name] = new GxDataStore( dataStore.Name, dataStore.DataSource );
			}
		}

		public void CloseConnections( )
		{
			foreach ( GxDataStore dataStore in dataStores.Values )
			{
				dataStore.Close();
			}
		}
	}

	public abstract class GXProcedure
	{
		protected IGxContext context;
		protected bool IsMain;

		public abstract void initialize( );

		public abstract void cleanup( );

		/// <summary>
		/// Wraps the callback so that it runs under the culture of the thread that queues it.
		/// </summary>
		protected WaitCallback PropagateCulture( WaitCallback callback )
		{
			CultureInfo culture = CultureInfo.CurrentCulture;
			return state =>
			{
				CultureInfo.CurrentCulture = culture;
				callback( state );
			};
		}
	}
}
