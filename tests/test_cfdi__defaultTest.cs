/*
 * Runs the three cursors of test_cfdi__default directly through a DataStoreProvider, with one set
 * of buffers per cursor, given in column order. Cursor 0 is expected to find a person by wizard
 * and RFC. Cursor 1 is expected to return companies 41 then 42, though they were inserted the
 * other way round. Cursor 2 is expected to match a wizard and issuer RFC pair, and to find no row
 * for the other RFC.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using Xunit;

namespace GeneXus.Programs.Tests
{
	[Collection( "Database" )]
	public class test_cfdi__defaultTest
	{
		private readonly Database database;

		public test_cfdi__defaultTest( Database database )
		{
			this.database = database;
		}

		[Fact]
		public void CursorsFindPersonsAndCompanies( )
		{
			database.Insert( "WizardPersona", 40, 1, "PERA800101AAA", "Ana Perez", "EMPA010101AAA" );
			database.Insert( "WizardPersona", 41, 1, "PERA800101AAA", "Ana Perez en otro", "EMPB010101BBB" );
			database.Insert( "RazonSocial", 42, "EMPB010101BBB" );
			database.Insert( "RazonSocial", 41, "EMPA010101AAA" );
			IGxContext context = new GxContext();
			// The provider looks up the Default data store on each execute, so the store must be
			// loaded from the variable the fixture set before the first call.
			DataStoreUtil.LoadDataStores( context );
			string[] rfc = new string[1], nombre = new string[1];
			long[] wizardId = new long[1], personaId = new long[1], razonSocialId = new long[1];
			// rfc and wizardId are shared by several cursors, so a value stays until another
			// cursor's read overwrites it; the check after cursor 2 reads what that cursor wrote.
			DataStoreProvider provider = new DataStoreProvider( context, new test_cfdi__default(), new Object[][] {
				new Object[] { rfc, wizardId, personaId, nombre },
				new Object[] { razonSocialId, rfc },
				new Object[] { rfc, wizardId, personaId } } );

			provider.execute( 0, new Object[] { 40L, "PERA800101AAA" } );
			Assert.Equal( (40L, 1L, "Ana Perez"), (wizardId[0], personaId[0], nombre[0]) );
			provider.readNext( 0 );
			Assert.Equal( 101, provider.getStatus( 0 ) );
			provider.close( 0 );

			provider.execute( 1, new Object[] { } );
			Assert.Equal( (41L, "EMPA010101AAA"), (razonSocialId[0], rfc[0]) );
			provider.readNext( 1 );
			Assert.Equal( (42L, "EMPB010101BBB"), (razonSocialId[0], rfc[0]) );
			provider.close( 1 );

			provider.execute( 2, new Object[] { 40L, "EMPA010101AAA" } );
			Assert.Equal( (0, "EMPA010101AAA", 40L), (provider.getStatus( 2 ), rfc[0], wizardId[0]) );
			provider.close( 2 );
			provider.execute( 2, new Object[] { 40L, "EMPB010101BBB" } );
			Assert.Equal( 101, provider.getStatus( 2 ) );
			provider.close( 2 );
			context.CloseConnections();
		}
	}
}
