/*
 * Asks a procedure that is loaded by name at run time for person records, given a session, a
 * wizard identifier and a link value. It returns a collection of SDTPersonaDato items, a short
 * status and a message string. execute stores the inputs and resets the outputs, then passes all
 * six values through one object array to the target, and copies positions 3 to 5 back into the
 * fields behind the out parameters. executeSubmit queues the same work on a thread-pool thread
 * with a new instance. cleanup closes connections only for an instance that created its own
 * context.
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
	public class cwizardpersonavinculos : GXProcedure
	{
		public cwizardpersonavinculos( )
		{
			// This constructor creates and owns its context, so the data stores must be loaded
			// before each lookup by name. IsMain marks the context for closing in cleanup.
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

		public cwizardpersonavinculos( IGxContext context )
		{
			// The caller's context is reused without loading data stores, and IsMain stays false
			// so that cleanup leaves its connections open.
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
							 string aP2_Vinculo ,
							 out GXBaseCollection<SdtSDTPersonaDato> aP3_Col_DatosEmpleados ,
							 out short aP4_Status ,
							 out string aP5_Mensajes )
		{
			this.AV2SDTSesion = aP0_SDTSesion;
			this.AV3WizardId = aP1_WizardId;
			this.AV4Vinculo = aP2_Vinculo;
			// The collection is tagged with the "SDTPersonaDato" type name and the
			// "PredictiveSetup" namespace. initialize replaces it straight away with an equal
			// empty collection, so the output never starts with leftover items.
			this.AV5Col_DatosEmpleados = new GXBaseCollection<SdtSDTPersonaDato>( context, "SDTPersonaDato", "PredictiveSetup") ;
			this.AV6Status = 0 ;
			this.AV7Mensajes = "" ;
			initialize();
			executePrivate();
			aP3_Col_DatosEmpleados=this.AV5Col_DatosEmpleados;
			aP4_Status=this.AV6Status;
			aP5_Mensajes=this.AV7Mensajes;
		}

		public string executeUdp( SdtSDTSesion aP0_SDTSesion ,
								  long aP1_WizardId ,
								  string aP2_Vinculo ,
								  out GXBaseCollection<SdtSDTPersonaDato> aP3_Col_DatosEmpleados ,
								  out short aP4_Status )
		{
			// Messages are returned as the result, while the sixth out parameter is parked in the
			// private aP5_Mensajes field.
			execute(aP0_SDTSesion, aP1_WizardId, aP2_Vinculo, out aP3_Col_DatosEmpleados, out aP4_Status, out aP5_Mensajes);
			return AV7Mensajes ;
		}

      public void executeSubmit( SdtSDTSesion aP0_SDTSesion ,
                                 long aP1_WizardId ,
                                 string aP2_Vinculo ,
                                 out GXBaseCollection<SdtSDTPersonaDato> aP3_Col_DatosEmpleados ,
                                 out short aP4_Status ,
                                 out string aP5_Mensajes )
      {
         cwizardpersonavinculos objcwizardpersonavinculos;
         objcwizardpersonavinculos = new cwizardpersonavinculos();
         objcwizardpersonavinculos.AV2SDTSesion = aP0_SDTSesion;
         objcwizardpersonavinculos.AV3WizardId = aP1_WizardId;
         objcwizardpersonavinculos.AV4Vinculo = aP2_Vinculo;
         objcwizardpersonavinculos.AV5Col_DatosEmpleados = new GXBaseCollection<SdtSDTPersonaDato>( context, "SDTPersonaDato", "PredictiveSetup") ;
         objcwizardpersonavinculos.AV6Status = 0 ;
         objcwizardpersonavinculos.AV7Mensajes = "" ;
         objcwizardpersonavinculos.context.SetSubmitInitialConfig(context);
         objcwizardpersonavinculos.initialize();
         // The new instance is passed as the state, so the background run fills that instance's
         // fields, not this one's.
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objcwizardpersonavinculos);
         // These values are read from this instance right after queuing. They hold this instance's
         // own fields, not anything the background run produces.
         aP3_Col_DatosEmpleados=this.AV5Col_DatosEmpleados;
         aP4_Status=this.AV6Status;
         aP5_Mensajes=this.AV7Mensajes;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((cwizardpersonavinculos)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // An exception on the worker thread is logged under "Design" and then rethrown.
            GXUtil.SaveToEventLog("Design", e);
            throw;
         }
      }

		void executePrivate( )
		{
			// Inputs sit at positions 0 to 2 and outputs at positions 3 to 5. The target sees only
			// this array, so the order must match its execute parameters.
			args = new Object[] {AV2SDTSesion, AV3WizardId, AV4Vinculo, AV5Col_DatosEmpleados, AV6Status, AV7Mensajes} ;
			ClassLoader.Execute("servicios-acwizardpersonavinculos","GeneXus.Programs","servicios.acwizardpersonavinculos", new Object[] {context }, "execute", args);
			// If the array is null or its length is not 6, the outputs keep their initialize
			// values: an empty collection, status 0 and an empty message. Each cast needs the
			// exact boxed type, so a status boxed as int instead of short would throw
			// InvalidCastException.
			if ( ( args != null ) && ( args.Length == 6 ) )
			{
				AV5Col_DatosEmpleados = (GXBaseCollection<SdtSDTPersonaDato>)(args[3]) ;
				AV6Status = (short)(args[4]) ;
				AV7Mensajes = (string)(args[5]) ;
			}
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			// Only an instance built by the parameterless constructor owns its context, so only
			// that instance closes the connections here.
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
			// The output collection and message are reset on every run, so a reused instance does
			// not carry results from an earlier call.
			AV5Col_DatosEmpleados = new GXBaseCollection<SdtSDTPersonaDato>( context, "SDTPersonaDato", "PredictiveSetup");
			AV7Mensajes = "";
			context.Gx_err = 0;
		}

		private short AV6Status ;
		private long AV3WizardId ;
		private string AV4Vinculo ;
		private string AV7Mensajes ;
		private GeneXus.Data.IGxDataStore dsSPModelo ;
		private GeneXus.Data.IGxDataStore dsTEST ;
		private GeneXus.Data.IGxDataStore dsBovedaFiscal ;
		private GeneXus.Data.IGxDataStore dsDataStore3 ;
		private GeneXus.Data.IGxDataStore dsDataStore2 ;
		private GeneXus.Data.IGxDataStore dsAzureBovedaF ;
		private GeneXus.Data.IGxDataStore dsDatosExternos ;
		private GeneXus.Data.IGxDataStore dsDefault ;
		private Object[] args ;
		private GXBaseCollection<SdtSDTPersonaDato> aP3_Col_DatosEmpleados ;
		private short aP4_Status ;
		private string aP5_Mensajes ;
		private GXBaseCollection<SdtSDTPersonaDato> AV5Col_DatosEmpleados ;
		private SdtSDTSesion AV2SDTSesion ;

	}

}
