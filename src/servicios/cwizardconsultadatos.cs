/*
 * Runs a procedure that is loaded by name at run time and returns the long identifier it produces.
 * With execute, the caller's session is copied in, the error code is reset, the target is invoked
 * through ClassLoader and the identifier is copied back out. With executeSubmit, the same work
 * runs on a thread-pool thread using a fresh instance. Whether cleanup closes connections depends
 * on which constructor built the instance.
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
	public class cwizardconsultadatos : GXProcedure
	{
		public cwizardconsultadatos( )
		{
			// This constructor owns a new context, so it loads the data stores into it before
			// looking each one up by name. IsMain is set to true so that cleanup later closes this
			// context's connections.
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

		public cwizardconsultadatos( IGxContext context )
		{
			// A caller-supplied context is used as it is, with no data-store loading. IsMain stays
			// false, so the caller keeps control of those connections.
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
							 out long aP1_WizardId )
		{
			this.AV2SDTSesion = aP0_SDTSesion;
			// The identifier starts at 0 and stays 0 unless the invoked procedure hands a value
			// back through the argument array.
			this.AV3WizardId = 0L ;
			initialize();
			executePrivate();
			aP1_WizardId=this.AV3WizardId;
		}

		public long executeUdp( SdtSDTSesion aP0_SDTSesion )
		{
			// The out value lands in the private aP1_WizardId field, and the caller gets the
			// identifier as the return value instead.
			execute(aP0_SDTSesion, out aP1_WizardId);
			return AV3WizardId ;
		}

      public void executeSubmit( SdtSDTSesion aP0_SDTSesion ,
                                 out long aP1_WizardId )
      {
         cwizardconsultadatos objcwizardconsultadatos;
         objcwizardconsultadatos = new cwizardconsultadatos();
         objcwizardconsultadatos.AV2SDTSesion = aP0_SDTSesion;
         objcwizardconsultadatos.AV3WizardId = 0L ;
         // The new instance has built its own context, and this call gives it settings from the
         // caller's context before the work is queued.
         objcwizardconsultadatos.context.SetSubmitInitialConfig(context);
         objcwizardconsultadatos.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objcwizardconsultadatos);
         // At this point the work has only been queued, so the identifier is read from this
         // instance's field and does not reflect the background run.
         aP1_WizardId=this.AV3WizardId;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((cwizardconsultadatos)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // A failure on the background thread is written to the event log under "Design" and
            // then rethrown.
            GXUtil.SaveToEventLog("Design", e);
            throw;
         }
      }

		void executePrivate( )
		{
			args = new Object[] {AV2SDTSesion, AV3WizardId} ;
			// The target is resolved from its assembly and class name, constructed with this
			// context, and its execute method is called with args as the parameter array; the
			// identifier is read back from position 1 of that array.
			ClassLoader.Execute("servicios-acwizardconsultadatos","GeneXus.Programs","servicios.acwizardconsultadatos", new Object[] {context }, "execute", args);
			// If the array is null or its length is not 2, AV3WizardId keeps the 0 set by execute.
			// The cast needs a boxed long at position 1, and any other boxed type throws
			// InvalidCastException.
			if ( ( args != null ) && ( args.Length == 2 ) )
			{
				AV3WizardId = (long)(args[1]) ;
			}
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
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
			context.Gx_err = 0;
		}

		private long AV3WizardId ;
		private GeneXus.Data.IGxDataStore dsSPModelo ;
		private GeneXus.Data.IGxDataStore dsTEST ;
		private GeneXus.Data.IGxDataStore dsBovedaFiscal ;
		private GeneXus.Data.IGxDataStore dsDataStore3 ;
		private GeneXus.Data.IGxDataStore dsDataStore2 ;
		private GeneXus.Data.IGxDataStore dsAzureBovedaF ;
		private GeneXus.Data.IGxDataStore dsDatosExternos ;
		private GeneXus.Data.IGxDataStore dsDefault ;
		private Object[] args ;
		private long aP1_WizardId ;
		private SdtSDTSesion AV2SDTSesion ;
	}

}
