/*
 * Looks up the highest WizardId among the Wizard rows of the session's user and returns it, or 0
 * when the user has none. execute stores the inputs, builds the data-store provider in initialize,
 * then runs the query in executePrivate and copies the result out. The provider and its one-slot
 * result buffer are fields that initialize creates, so initialize must run before executePrivate.
 * The __default helper builds the SQL once per process in a static array and maps the one
 * parameter and the one column between the provider and that buffer.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Programs.seguridad;
using System;

namespace GeneXus.Programs.servicios
{
	/// <summary>
	/// Worker of cwizardconsultadatos: the newest wizard of the session's user, 0 when none.
	/// </summary>
	public class acwizardconsultadatos : GXProcedure
	{
		public acwizardconsultadatos( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( SdtSDTSesion aP0_SDTSesion ,
							 out long aP1_WizardId )
		{
			this.AV8SDTSesion = aP0_SDTSesion;
			// Preset to 0 so that a user with no wizard gets 0, since executePrivate only
			// overwrites it when a row comes back.
			this.AV9WizardId = 0L ;
			initialize();
			executePrivate();
			aP1_WizardId=this.AV9WizardId;
		}

		void executePrivate( )
		{
			/* Using cursor P00012, newest first */
			pr_default.execute(0, new Object[] {AV8SDTSesion.gxTpr_Usuarioid});
			// Status 101 means the cursor has no current row. The order is descending, so the
			// first row, if any, is the newest, and no further rows are read.
			if ( pr_default.getStatus(0) != 101 )
			{
				AV9WizardId = P00012_A1WizardId[0];
			}
			pr_default.close(0);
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
			P00012_A1WizardId = new long[1] ;
			pr_default = new DataStoreProvider(context, new acwizardconsultadatos__default(),
				new Object[][] {
				    new Object[] {
				   P00012_A1WizardId
				   }
				}
			);
			context.Gx_err = 0;
		}

		private long AV9WizardId ;
		private SdtSDTSesion AV8SDTSesion ;
		private long[] P00012_A1WizardId ;
		private DataStoreProvider pr_default ;
	}

	public class acwizardconsultadatos__default : DataStoreHelperBase, IDataStoreHelper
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
				Object[] prmP00012;
				prmP00012 = new Object[] {
				new Object[] {"@AV8SDTSesion__Usuarioid",System.Data.SqlDbType.Decimal,15,0}
				} ;
				def= new GeneXus.Data.NTier.ADO.CursorDef[] {
				    new GeneXus.Data.NTier.ADO.CursorDef("P00012", "SELECT [WizardId] FROM [Wizard] WHERE [UsuarioId] = @AV8SDTSesion__Usuarioid ORDER BY [WizardId] DESC ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00012,1,GxCacheFrequency.OFF,false,true )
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
					((dynamic) buf)[0][0] = rslt.getLong(1);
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
					stmt.SetParameter(1, (long)(parms[0]));
					return;
			}
		}

	}

}
