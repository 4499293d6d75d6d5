/*
 * Defines three read-only SQL queries and the code that binds their inputs and copies their rows
 * into caller buffers. Query 0 finds WizardPersona rows by wizard id and RFC, query 1 lists every
 * RazonSocial id and RFC, and query 2 finds WizardPersona rows by wizard id and emitter RFC. The
 * definitions are built once into a static array, then wrapped as cursors by getCursors. The same
 * index selects a query in getCursors, setParameters and getResults, so all three must keep the
 * same order.
 */
using System;
using System.Runtime.CompilerServices;
using GeneXus.Data;
using GeneXus.Data.NTier;

namespace GeneXus.Programs {
   public class test_cfdi__default : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
   {
      /// <summary>
      /// Shared by every instance and filled on first use by cursorDefinitions.
      /// </summary>
      private static GeneXus.Data.NTier.ADO.CursorDef[] def;
      public GeneXus.Data.NTier.ICursor[] getCursors( )
      {
         // The definitions must exist before def is indexed below.
         cursorDefinitions();
         return new GeneXus.Data.NTier.ADO.Cursor[] {
          new GeneXus.Data.NTier.ADO.ForEachCursor(def[0])
         ,new GeneXus.Data.NTier.ADO.ForEachCursor(def[1])
         ,new GeneXus.Data.NTier.ADO.ForEachCursor(def[2])
       };
    }

    private void cursorDefinitions( )
    {
       // Builds the definitions only when none exist yet, so later calls reuse the same array.
       if ( def == null )
       {
          Object[] prmH00073;
          // Each entry gives a parameter's name, SQL type, size and scale, in the order
          // setParameters binds them.
          prmH00073 = new Object[] {
          new Object[] {"@AV6WizardId",System.Data.SqlDbType.Decimal,15,0} ,
          new Object[] {"@AV40WizardPersonaRFC",System.Data.SqlDbType.NVarChar,20,0}
          } ;
          Object[] prmH00074;
          prmH00074 = new Object[] {
          } ;
          Object[] prmH00075;
          prmH00075 = new Object[] {
          new Object[] {"@AV6WizardId",System.Data.SqlDbType.Decimal,15,0} ,
          new Object[] {"@AV43RazonSocialRFC",System.Data.SqlDbType.NVarChar,20,0}
          } ;
          def= new GeneXus.Data.NTier.ADO.CursorDef[] {
              new GeneXus.Data.NTier.ADO.CursorDef("H00073", "SELECT [WizardPersonaRFC], [WizardId], [WizardPersonaId], [WizardPersonaNombre] FROM [WizardPersona] WHERE ([WizardId] = @AV6WizardId) AND ([WizardPersonaRFC] = @AV40WizardPersonaRFC) ORDER BY [WizardId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH00073,100,GxCacheFrequency.OFF,false,false )
             ,new GeneXus.Data.NTier.ADO.CursorDef("H00074", "SELECT [RazonSocialID], [RazonSocialRFC] FROM [RazonSocial] ORDER BY [RazonSocialID] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH00074,100,GxCacheFrequency.OFF,false,false )
             ,new GeneXus.Data.NTier.ADO.CursorDef("H00075", "SELECT [WizardPersonaRFCEmisor], [WizardId], [WizardPersonaId] FROM [WizardPersona] WHERE ([WizardId] = @AV6WizardId) AND ([WizardPersonaRFCEmisor] = @AV43RazonSocialRFC) ORDER BY [WizardId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH00075,100,GxCacheFrequency.OFF,true,false )
          };
       }
    }

    /// <summary>
    /// Values go into buf[k][0] in SELECT-list order, with result columns read from position 1. For
    /// cursor 1, RazonSocialID goes to buf[0][0] as a long and RazonSocialRFC goes to buf[1][0]. An
    /// unknown cursor index writes nothing.
    /// </summary>
    public void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
    {
       switch ( cursor )
       {
             case 0 :
                ((dynamic) buf)[0][0] = rslt.getVarchar(1);
                ((dynamic) buf)[1][0] = rslt.getLong(2);
                ((dynamic) buf)[2][0] = rslt.getLong(3);
                ((dynamic) buf)[3][0] = rslt.getVarchar(4);
                break;
             case 1 :
                ((dynamic) buf)[0][0] = rslt.getLong(1);
                ((dynamic) buf)[1][0] = rslt.getVarchar(2);
                break;
             case 2 :
                ((dynamic) buf)[0][0] = rslt.getVarchar(1);
                ((dynamic) buf)[1][0] = rslt.getLong(2);
                ((dynamic) buf)[2][0] = rslt.getLong(3);
                break;
       }
    }

    /// <summary>
    /// Position 1 gets the wizard id as a long and position 2 gets the RFC string, matching the
    /// parameter lists above.
    /// </summary>
    public void setParameters( int cursor ,
                               IFieldSetter stmt ,
                               Object[] parms )
    {
       switch ( cursor )
       {
             case 0 :
                stmt.SetParameter(1, (long)(parms[0]));
                stmt.SetParameter(2, (string)(parms[1]));
                return;
             case 1 :
                // The RazonSocial query takes no parameters.
                return;
             case 2 :
                stmt.SetParameter(1, (long)(parms[0]));
                stmt.SetParameter(2, (string)(parms[1]));
                return;
       }
    }

 }

}
