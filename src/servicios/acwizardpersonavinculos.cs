/*
 * Collects the WizardPersona rows of one wizard whose issuer RFC equals the given link, as
 * RFC-and-name items ordered by person id, and reports whether any were found. execute resets the
 * outputs and initialize creates the provider over the two one-slot column buffers. executePrivate
 * then walks the cursor, copying each row out of those buffers before readNext overwrites them.
 * When nothing matches, Status is 0 and Mensajes names the link; otherwise Status is 1 and
 * Mensajes stays empty.
 */
using GeneXus.Utils;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Programs.seguridad;
using System;

namespace GeneXus.Programs.servicios
{
	/// <summary>
	/// Worker of cwizardpersonavinculos: the persons of the wizard whose issuer RFC is the link
	/// (Vinculo), by id. Status 1 when there is any, else 0 with a message.
	/// </summary>
	public class acwizardpersonavinculos : GXProcedure
	{
		public acwizardpersonavinculos( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( SdtSDTSesion aP0_SDTSesion ,
							 long aP1_WizardId ,
							 string aP2_Vinculo ,
							 out GXBaseCollection<SdtSDTPersonaDato> aP3_Col_DatosEmpleados ,
							 out short aP4_Status ,
							 out string aP5_Mensajes )
		{
			this.AV8SDTSesion = aP0_SDTSesion;
			this.AV9WizardId = aP1_WizardId;
			this.AV10Vinculo = aP2_Vinculo;
			// The collection is created before the query, so this method hands back an empty list,
			// not null, when no row matches.
			this.AV11Col_DatosEmpleados = new GXBaseCollection<SdtSDTPersonaDato>( context, "SDTPersonaDato", "PredictiveSetup") ;
			this.AV12Status = 0 ;
			this.AV13Mensajes = "" ;
			initialize();
			executePrivate();
			aP3_Col_DatosEmpleados=this.AV11Col_DatosEmpleados;
			aP4_Status=this.AV12Status;
			aP5_Mensajes=this.AV13Mensajes;
		}

		void executePrivate( )
		{
			/* Using cursor P00022 */
			pr_default.execute(0, new Object[] {AV9WizardId, AV10Vinculo});
			while ( pr_default.getStatus(0) != 101 )
			{
				// A new item per row is needed: reusing one object would put the same reference in
				// the list several times, all holding the last row's values.
				AV14SDTPersonaDato = new SdtSDTPersonaDato(context);
				AV14SDTPersonaDato.gxTpr_Rfc = P00022_A3WizardPersonaRFC[0];
				AV14SDTPersonaDato.gxTpr_Nombre = P00022_A4WizardPersonaNombre[0];
				AV11Col_DatosEmpleados.Add(AV14SDTPersonaDato);
				pr_default.readNext(0);
			}
			pr_default.close(0);
			// Example: wizard 20 with link EMPA010101AAA matching two persons gives Status 1 and
			// an empty message; a link with no persons gives Status 0 and text naming it.
			if ( AV11Col_DatosEmpleados.Count > 0 )
			{
				AV12Status = 1;
			}
			else
			{
				AV12Status = 0;
				AV13Mensajes = "No hay empleados vinculados a " + AV10Vinculo;
			}
			cleanup();
		}

		public override void cleanup( )
		{
			if ( IsMain )
			{
				context.CloseConnections();
			}
		}

		public override void initialize( )
		{
			// The provider keeps references to these arrays, so they must not be replaced after it
			// is built; column 1 of the SELECT lands in the first, column 2 in the second.
			P00022_A3WizardPersonaRFC = new string[] {""} ;
			P00022_A4WizardPersonaNombre = new string[] {""} ;
			pr_default = new DataStoreProvider(context, new acwizardpersonavinculos__default(),
				new Object[][] {
				    new Object[] {
				   P00022_A3WizardPersonaRFC, P00022_A4WizardPersonaNombre
				   }
				}
			);
			context.Gx_err = 0;
		}

		private short AV12Status ;
		private long AV9WizardId ;
		private string AV10Vinculo ;
		private string AV13Mensajes ;
		private SdtSDTSesion AV8SDTSesion ;
		private GXBaseCollection<SdtSDTPersonaDato> AV11Col_DatosEmpleados ;
		private SdtSDTPersonaDato AV14SDTPersonaDato ;
		private string[] P00022_A3WizardPersonaRFC ;
		private string[] P00022_A4WizardPersonaNombre ;
		private DataStoreProvider pr_default ;
	}

	public class acwizardpersonavinculos__default : DataStoreHelperBase, IDataStoreHelper
	{
		private static GeneXus.Data.NTier.ADO.CursorDef[] def;
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new GeneXus.Data.NTier.ADO.Cursor[] {
			 new GeneXus.Data.NTier.ADO.ForEachCursor(def[0])
			};
		}

		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				Object[] prmP00022;
				prmP00022 = new Object[] {
				new Object[] {"@AV9WizardId",System.Data.SqlDbType.Decimal,15,0} ,
				new Object[] {"@AV10Vinculo",System.Data.SqlDbType.NVarChar,20,0}
				} ;
				def= new GeneXus.Data.NTier.ADO.CursorDef[] {
				    new GeneXus.Data.NTier.ADO.CursorDef("P00022", "SELECT [WizardPersonaRFC], [WizardPersonaNombre] FROM [WizardPersona] WHERE ([WizardId] = @AV9WizardId) AND ([WizardPersonaRFCEmisor] = @AV10Vinculo) ORDER BY [WizardId], [WizardPersonaId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00022,100,GxCacheFrequency.OFF,false,false )
				};
			}
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
				case 0 :
					((dynamic) buf)[0][0] = rslt.getVarchar(1);
					((dynamic) buf)[1][0] = rslt.getVarchar(2);
					break;
			}
		}

		public void setParameters( int cursor ,
								   IFieldSetter stmt ,
								   Object[] parms )
		{
			switch ( cursor )
			{
				case 0 :
					// Positions follow the order of prmP00022, whose names the statement uses;
					// parms[0] must be a boxed long, since unboxing an int here throws
					// InvalidCastException.
					stmt.SetParameter(1, (long)(parms[0]));
					stmt.SetParameter(2, (string)(parms[1]));
					return;
			}
		}

	}

}
