/*
 * Asks a procedure that is loaded by name at run time for a listing, given a session, a wizard
 * identifier and a value named RazonSocialRFC. It returns one SdtSDTWizardPerDeducc object, a
 * short status and a message string. execute copies the inputs into fields, initialize builds an
 * empty result object, and executePrivate sends all six values through an object array and copies
 * positions 3 to 5 back. executeSubmit instead prepares a new instance and queues executePrivate
 * on the thread pool.
 */
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Data.NTier;
using GeneXus.Programs.seguridad;
using System;
using System.Xml.Serialization;

namespace GeneXus.Programs.servicios
{
	public class ewizardlistadopercepcionesdeducciones : GXProcedure
	{
		public ewizardlistadopercepcionesdeducciones( )
		{
			// Data stores are loaded into this newly created context before each one is looked up.
			// IsMain is set so that cleanup closes these connections.
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsSPModelo = (GeneXus.Data.IGxDataStore)context.GetDataStore("SPModelo");
			dsTEST = (GeneXus.Data.IGxDataStore)context.GetDataStore("TEST");
			dsBovedaFiscal = (GeneXus.Data.IGxDataStore)context.GetDataStore("BovedaFiscal");
			dsDataStore3 = (GeneXus.Data.IGxDataStore)context.GetDataStore("DataStore3");
			dsDataStore2 = (GeneXus.Data.IGxDataStore)context.GetDataStore("DataStore2");
			dsAzureBovedaF = (GeneXus.Data.IGxDataStore)context.GetDataStore("AzureBovedaF");
			dsDatosExternos = (GeneXus.Data.IGxDataStore)context.GetDataStore("DatosExternos");
			dsDefault = (GeneXus.Data.IGxDataStore)context.GetDataStore("Default");
			IsMain = true;
		}

		public ewizardlistadopercepcionesdeducciones( IGxContext context )
		{
			// An existing context is shared with the caller, so IsMain is false and nothing is
			// loaded or closed here.
			this.context = context;
			IsMain = false;
			dsSPModelo = (GeneXus.Data.IGxDataStore)(context.GetDataStore("SPModelo"));
			dsTEST = (GeneXus.Data.IGxDataStore)(context.GetDataStore("TEST"));
			dsBovedaFiscal = (GeneXus.Data.IGxDataStore)(context.GetDataStore("BovedaFiscal"));
			dsDataStore3 = (GeneXus.Data.IGxDataStore)(context.GetDataStore("DataStore3"));
			dsDataStore2 = (GeneXus.Data.IGxDataStore)(context.GetDataStore("DataStore2"));
			dsAzureBovedaF = (GeneXus.Data.IGxDataStore)(context.GetDataStore("AzureBovedaF"));
			dsDatosExternos = (GeneXus.Data.IGxDataStore)(context.GetDataStore("DatosExternos"));
			dsDefault = (GeneXus.Data.IGxDataStore)(context.GetDataStore("Default"));
		}

		public void release( )
		{
		}

		public void execute( SdtSDTSesion aP0_SDTSesion ,
							 long aP1_WizardId ,
							 string aP2_RazonSocialRFC ,
							 out SdtSDTWizardPerDeducc aP3_SDTWizardListadoPercepcionesDeducciones ,
							 out short aP4_Estatus ,
							 out string aP5_Mensajes )
		{
			this.AV2SDTSesion = aP0_SDTSesion;
			this.AV3WizardId = aP1_WizardId;
			this.AV4RazonSocialRFC = aP2_RazonSocialRFC;
			// This result object is replaced by initialize on the next step, so a new empty
			// SdtSDTWizardPerDeducc is what the target receives at position 3.
			this.AV5SDTWizardListadoPercepcionesDeducciones = new SdtSDTWizardPerDeducc(context) ;
			this.AV6Estatus = 0 ;
			this.AV7Mensajes = "" ;
			initialize();
			executePrivate();
			aP3_SDTWizardListadoPercepcionesDeducciones=this.AV5SDTWizardListadoPercepcionesDeducciones;
			aP4_Estatus=this.AV6Estatus;
			aP5_Mensajes=this.AV7Mensajes;
		}

		public string executeUdp( SdtSDTSesion aP0_SDTSesion ,
								  long aP1_WizardId ,
								  string aP2_RazonSocialRFC ,
								  out SdtSDTWizardPerDeducc aP3_SDTWizardListadoPercepcionesDeducciones ,
								  out short aP4_Estatus )
		{
			// The message string becomes the return value, and the last out parameter goes into
			// the private aP5_Mensajes field.
			execute(aP0_SDTSesion, aP1_WizardId, aP2_RazonSocialRFC, out aP3_SDTWizardListadoPercepcionesDeducciones, out aP4_Estatus, out aP5_Mensajes);
			return AV7Mensajes ;
		}

      public void executeSubmit( SdtSDTSesion aP0_SDTSesion ,
                                 long aP1_WizardId ,
                                 string aP2_RazonSocialRFC ,
                                 out SdtSDTWizardPerDeducc aP3_SDTWizardListadoPercepcionesDeducciones ,
                                 out short aP4_Estatus ,
                                 out string aP5_Mensajes )
      {
         ewizardlistadopercepcionesdeducciones objewizardlistadopercepcionesdeducciones;
         objewizardlistadopercepcionesdeducciones = new ewizardlistadopercepcionesdeducciones();
         objewizardlistadopercepcionesdeducciones.AV2SDTSesion = aP0_SDTSesion;
         objewizardlistadopercepcionesdeducciones.AV3WizardId = aP1_WizardId;
         objewizardlistadopercepcionesdeducciones.AV4RazonSocialRFC = aP2_RazonSocialRFC;
         objewizardlistadopercepcionesdeducciones.AV5SDTWizardListadoPercepcionesDeducciones = new SdtSDTWizardPerDeducc(context) ;
         objewizardlistadopercepcionesdeducciones.AV6Estatus = 0 ;
         objewizardlistadopercepcionesdeducciones.AV7Mensajes = "" ;
         objewizardlistadopercepcionesdeducciones.context.SetSubmitInitialConfig(context);
         objewizardlistadopercepcionesdeducciones.initialize();
         // The queued call runs on the new instance passed as state, and this method returns
         // without waiting for it.
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objewizardlistadopercepcionesdeducciones);
         // The outputs come from this instance's fields at queue time, not from the background
         // result.
         aP3_SDTWizardListadoPercepcionesDeducciones=this.AV5SDTWizardListadoPercepcionesDeducciones;
         aP4_Estatus=this.AV6Estatus;
         aP5_Mensajes=this.AV7Mensajes;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((ewizardlistadopercepcionesdeducciones)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // Worker-thread failures are logged under "Design" before the exception is rethrown.
            GXUtil.SaveToEventLog("Design", e);
            throw;
         }
      }

		void executePrivate( )
		{
			// Position order must match the target's execute signature. For example, the status at
			// position 4 goes in as a boxed short 0 and is expected to come back as a short.
			args = new Object[] {AV2SDTSesion, AV3WizardId, AV4RazonSocialRFC, AV5SDTWizardListadoPercepcionesDeducciones, AV6Estatus, AV7Mensajes} ;
			ClassLoader.Execute("servicios-aewizardlistadopercepcionesdeducciones","GeneXus.Programs","servicios.aewizardlistadopercepcionesdeducciones", new Object[] {context }, "execute", args);
			// If the array is not 6 long or is null, the outputs stay at their initialize values:
			// an empty result object, status 0 and an empty message. A position holding a
			// different boxed type makes its cast throw InvalidCastException.
			if ( ( args != null ) && ( args.Length == 6 ) )
			{
				AV5SDTWizardListadoPercepcionesDeducciones = (SdtSDTWizardPerDeducc)(args[3]) ;
				AV6Estatus = (short)(args[4]) ;
				AV7Mensajes = (string)(args[5]) ;
			}
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			// Connections close only when this instance created the context. A caller-supplied
			// context stays open for further use.
			if ( IsMain )
			{
				context.CloseConnections();
			}
		}

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			// A new result object is built on every run, so results from an earlier call never
			// reach the target or the caller.
			AV5SDTWizardListadoPercepcionesDeducciones = new SdtSDTWizardPerDeducc(context);
			AV7Mensajes = "";
			// The context error code is cleared before the target runs.
			context.Gx_err = 0;
		}

		private short AV6Estatus ;
		private long AV3WizardId ;
		private string AV7Mensajes ;
		private string AV4RazonSocialRFC ;
		private GeneXus.Data.IGxDataStore dsSPModelo ;
		private GeneXus.Data.IGxDataStore dsTEST ;
		private GeneXus.Data.IGxDataStore dsBovedaFiscal ;
		private GeneXus.Data.IGxDataStore dsDataStore3 ;
		private GeneXus.Data.IGxDataStore dsDataStore2 ;
		private GeneXus.Data.IGxDataStore dsAzureBovedaF ;
		private GeneXus.Data.IGxDataStore dsDatosExternos ;
		private GeneXus.Data.IGxDataStore dsDefault ;
		private Object[] args ;
		private SdtSDTWizardPerDeducc aP3_SDTWizardListadoPercepcionesDeducciones ;
		private short aP4_Estatus ;
		private string aP5_Mensajes ;
		private SdtSDTSesion AV2SDTSesion ;
		private SdtSDTWizardPerDeducc AV5SDTWizardListadoPercepcionesDeducciones ;

	}

}
