/*
 * Checks that persons are filtered by wizard and issuer RFC and returned in person-id order with
 * Status 1. It also checks that an unmatched RFC yields an empty list, Status 0 and a message
 * naming that RFC.
 */
using System.Linq;
using GeneXus.Application;
using GeneXus.Programs.seguridad;
using GeneXus.Programs.servicios;
using GeneXus.Utils;
using Xunit;

namespace GeneXus.Programs.Tests
{
	[Collection( "Database" )]
	public class cwizardpersonavinculosTest
	{
		private readonly Database database;

		public cwizardpersonavinculosTest( Database database )
		{
			this.database = database;
		}

		[Fact]
		public void ReturnsThePersonsOfTheIssuerInIdOrderOrAMessage( )
		{
			// Persons are inserted out of id order, and two decoys differ only in issuer RFC or
			// only in wizard, so the expected pair tests both filters and the sorting.
			database.Insert( "WizardPersona", 20, 2, "LOPB900202BBB", "Beto Lopez", "EMPA010101AAA" );
			database.Insert( "WizardPersona", 20, 1, "PERA800101AAA", "Ana Perez", "EMPA010101AAA" );
			database.Insert( "WizardPersona", 20, 3, "RUIC700303CCC", "Carla Ruiz", "EMPB010101BBB" );
			database.Insert( "WizardPersona", 21, 1, "DIAD600404DDD", "Dora Diaz", "EMPA010101AAA" );
			SdtSDTSesion sesion = new SdtSDTSesion( new GxContext() );

			new cwizardpersonavinculos().execute( sesion, 20, "EMPA010101AAA", out GXBaseCollection<SdtSDTPersonaDato> empleados, out short status, out string mensajes );
			Assert.Equal( new[] { "PERA800101AAA Ana Perez", "LOPB900202BBB Beto Lopez" }, empleados.Select( e => e.gxTpr_Rfc + " " + e.gxTpr_Nombre ) );
			Assert.Equal( (1, ""), (status, mensajes) );

			// The same session is reused; only the RFC changes.
			new cwizardpersonavinculos().execute( sesion, 20, "EMPZ010101ZZZ", out empleados, out status, out mensajes );
			Assert.Empty( empleados );
			Assert.Equal( 0, status );
			Assert.Contains( "EMPZ010101ZZZ", mensajes );
		}
	}
}
