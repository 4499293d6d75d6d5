/*
 * Lists the WizardPerDeducc rows of one wizard whose issuer RFC matches. It splits them into
 * earnings (type 'P') and deductions (type 'D') in a fresh result object, and sets Estatus and
 * Mensajes from whether either list got anything. execute resets the outputs and builds the
 * provider in initialize before executePrivate reads the cursor row by row from three one-slot
 * buffers. The helper class holds the SQL, binds the wizard id and the RFC in that order, and
 * copies the three selected columns into the buffers.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Programs.seguridad;
using System;

namespace GeneXus.Programs.servicios
{
	/// <summary>
	/// Worker of ewizardlistadopercepcionesdeducciones: the earnings ('P') and deductions ('D') of
	/// the wizard whose issuer RFC is RazonSocialRFC, by type and key. Estatus 1 when there is any,
	/// else 0 with a message.
	/// </summary>
	public class aewizardlistadopercepcionesdeducciones : GXProcedure
	{
		public aewizardlistadopercepcionesdeducciones( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( SdtSDTSesion aP0_SDTSesion ,
							 long aP1_WizardId ,
							 string aP2_RazonSocialRFC ,
							 out SdtSDTWizardPerDeducc aP3_SDTWizardListadoPercepcionesDeducciones ,
							 out short aP4_Estatus ,
							 out string aP5_Mensajes )
		{
			this.AV8SDTSesion = aP0_SDTSesion;
			this.AV9WizardId = aP1_WizardId;
			this.AV10RazonSocialRFC = aP2_RazonSocialRFC;
			// A fresh result object for each call; its constructor creates both lists, so they are
			// empty rather than null when nothing matches.
			this.AV11SDTWizardListadoPercepcionesDeducciones = new SdtSDTWizardPerDeducc(context) ;
			this.AV12Estatus = 0 ;
			this.AV13Mensajes = "" ;
			initialize();
			executePrivate();
			aP3_SDTWizardListadoPercepcionesDeducciones=this.AV11SDTWizardListadoPercepcionesDeducciones;
			aP4_Estatus=this.AV12Estatus;
			aP5_Mensajes=this.AV13Mensajes;
		}

		void executePrivate( )
		{
			/* Using cursor P00032 */
			pr_default.execute(0, new Object[] {AV9WizardId, AV10RazonSocialRFC});
			while ( pr_default.getStatus(0) != 101 )
			{
				AV14Concepto = new SdtSDTWizardPerDeducc_Concepto(context);
				AV14Concepto.gxTpr_Clave = P00032_A5WizardPerDeduccClave[0];
				AV14Concepto.gxTpr_Descripcion = P00032_A6WizardPerDeduccDescripcion[0];
				// Rows are ordered by type then key, so all 'D' rows arrive before 'P' rows and
				// each list ends up sorted by key. Example: rows P/002, D/001 and P/001 give
				// deductions [001] and earnings [001, 002]. A row whose type is neither P nor D is
				// read and skipped.
				if ( P00032_A4WizardPerDeduccTipo[0] == "P" )
				{
					AV11SDTWizardListadoPercepcionesDeducciones.gxTpr_Percepciones.Add(AV14Concepto);
				}
				else if ( P00032_A4WizardPerDeduccTipo[0] == "D" )
				{
					AV11SDTWizardListadoPercepcionesDeducciones.gxTpr_Deducciones.Add(AV14Concepto);
				}
				pr_default.readNext(0);
			}
			pr_default.close(0);
			// Estatus counts both lists, so only kept rows count: a wizard whose matching rows all
			// have another type still gets Estatus 0 and the message.
			if ( AV11SDTWizardListadoPercepcionesDeducciones.gxTpr_Percepciones.Count + AV11SDTWizardListadoPercepcionesDeducciones.gxTpr_Deducciones.Count > 0 )
			{
				AV12Estatus = 1;
			}
			else
			{
				AV12Estatus = 0;
				AV13Mensajes = "No hay percepciones ni deducciones para el RFC " + AV10RazonSocialRFC;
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
			// The array order must match the SELECT list and getResults: type, key and description
			// at buffer indexes 0, 1 and 2.
			P00032_A4WizardPerDeduccTipo = new string[] {""} ;
			P00032_A5WizardPerDeduccClave = new string[] {""} ;
			P00032_A6WizardPerDeduccDescripcion = new string[] {""} ;
			pr_default = new DataStoreProvider(context, new aewizardlistadopercepcionesdeducciones__default(),
				new Object[][] {
				    new Object[] {
				   P00032_A4WizardPerDeduccTipo, P00032_A5WizardPerDeduccClave, P00032_A6WizardPerDeduccDescripcion
				   }
				}
			);
			context.Gx_err = 0;
		}

		private short AV12Estatus ;
		private long AV9WizardId ;
		private string AV10RazonSocialRFC ;
		private string AV13Mensajes ;
		private SdtSDTSesion AV8SDTSesion ;
		private SdtSDTWizardPerDeducc AV11SDTWizardListadoPercepcionesDeducciones ;
		private SdtSDTWizardPerDeducc_Concepto AV14Concepto ;
		private string[] P00032_A4WizardPerDeduccTipo ;
		private string[] P00032_A5WizardPerDeduccClave ;
		private string[] P00032_A6WizardPerDeduccDescripcion ;
		private DataStoreProvider pr_default ;
	}

	public class aewizardlistadopercepcionesdeducciones__default : DataStoreHelperBase, IDataStoreHelper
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
			// def is static, so the first instance builds the statement and every later helper in
			// the process reuses it.
			if ( def == null )
			{
				Object[] prmP00032;
				prmP00032 = new Object[] {
				new Object[] {"@AV9WizardId",System.Data.SqlDbType.Decimal,15,0} ,
				new Object[] {"@AV10RazonSocialRFC",System.Data.SqlDbType.NVarChar,20,0}
				} ;
				def= new GeneXus.Data.NTier.ADO.CursorDef[] {
				    new GeneXus.Data.NTier.ADO.CursorDef("P00032", "SELECT [WizardPerDeduccTipo], [WizardPerDeduccClave], [WizardPerDeduccDescripcion] FROM [WizardPerDeducc] WHERE ([WizardId] = @AV9WizardId) AND ([WizardPerDeduccRFCEmisor] = @AV10RazonSocialRFC) ORDER BY [WizardPerDeduccTipo], [WizardPerDeduccClave] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00032,100,GxCacheFrequency.OFF,false,false )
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
					((dynamic) buf)[2][0] = rslt.getVarchar(3);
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
					// Bound by position against prmP00032; the wizard id must be a boxed long and
					// the RFC a string, or the casts throw.
					stmt.SetParameter(1, (long)(parms[0]));
					stmt.SetParameter(2, (string)(parms[1]));
					return;
			}
		}

	}

}
