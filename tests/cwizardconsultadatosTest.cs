/*
 * Checks the newest-wizard lookup for a user with wizards and for a user with none.
 */
using GeneXus.Application;
using GeneXus.Programs.seguridad;
using GeneXus.Programs.servicios;
using Xunit;

namespace GeneXus.Programs.Tests
{
	[Collection( "Database" )]
	public class cwizardconsultadatosTest
	{
		private readonly Database database;

		public cwizardconsultadatosTest( Database database )
		{
			this.database = database;
		}

		[Fact]
		public void ReturnsTheNewestWizardOfTheUserOrZero( )
		{
			// Wizards 11 and 12 belong to user 7 and wizard 13 to user 8, so user 7 expects 12,
			// and user 9, who has none, expects 0.
			database.Insert( "Wizard", 11, 7 );
			database.Insert( "Wizard", 12, 7 );
			database.Insert( "Wizard", 13, 8 );

			new cwizardconsultadatos().execute( new SdtSDTSesion( new GxContext() ) { gxTpr_Usuarioid = 7 }, out long wizardId );
			Assert.Equal( 12L, wizardId );
			new cwizardconsultadatos().execute( new SdtSDTSesion( new GxContext() ) { gxTpr_Usuarioid = 9 }, out wizardId );
			Assert.Equal( 0L, wizardId );
		}
	}
}
