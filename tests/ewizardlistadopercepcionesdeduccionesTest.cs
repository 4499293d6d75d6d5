/*
 * Checks that one company's rows split into earnings and deductions, each ordered by key, with
 * Estatus 1. It also checks that an unknown RFC leaves both lists empty with Estatus 0 and a
 * message.
 */
using System.Linq;
using GeneXus.Application;
using GeneXus.Programs.seguridad;
using GeneXus.Programs.servicios;
using Xunit;

namespace GeneXus.Programs.Tests
{
	[Collection( "Database" )]
	public class ewizardlistadopercepcionesdeduccionesTest
	{
		private readonly Database database;

		public ewizardlistadopercepcionesdeduccionesTest( Database database )
		{
			this.database = database;
		}

		[Fact]
		public void SplitsTheCompanysRowsIntoEarningsAndDeductionsOrGivesAMessage( )
		{
			// Sueldo (P/001) is inserted after Aguinaldo (P/002) yet must come first, and the
			// Vales row of another RFC in the same wizard must be left out.
			database.Insert( "WizardPerDeducc", 30, 1, "EMPA010101AAA", "P", "002", "Aguinaldo" );
			database.Insert( "WizardPerDeducc", 30, 2, "EMPA010101AAA", "D", "001", "ISR" );
			database.Insert( "WizardPerDeducc", 30, 3, "EMPA010101AAA", "P", "001", "Sueldo" );
			database.Insert( "WizardPerDeducc", 30, 4, "EMPB010101BBB", "P", "003", "Vales" );
			SdtSDTSesion sesion = new SdtSDTSesion( new GxContext() );

			new ewizardlistadopercepcionesdeducciones().execute( sesion, 30, "EMPA010101AAA", out SdtSDTWizardPerDeducc listado, out short estatus, out string mensajes );
			Assert.Equal( new[] { "001 Sueldo", "002 Aguinaldo" }, listado.gxTpr_Percepciones.Select( c => c.gxTpr_Clave + " " + c.gxTpr_Descripcion ) );
			Assert.Equal( new[] { "001 ISR" }, listado.gxTpr_Deducciones.Select( c => c.gxTpr_Clave + " " + c.gxTpr_Descripcion ) );
			Assert.Equal( (1, ""), (estatus, mensajes) );

			// The lists are checked as empty collections, so the result must carry both lists even
			// when nothing matches.
			new ewizardlistadopercepcionesdeducciones().execute( sesion, 30, "EMPZ010101ZZZ", out listado, out estatus, out mensajes );
			Assert.Empty( listado.gxTpr_Percepciones );
			Assert.Empty( listado.gxTpr_Deducciones );
			Assert.Equal( 0, estatus );
			Assert.Contains( "EMPZ010101ZZZ", mensajes );
		}
	}
}
