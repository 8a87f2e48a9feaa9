/*
 * Looks up the ParmValor stored in Parametros for a given ParmId and returns it through an out
 * string. The value is "" when no row has that id. The query is limited to one row, and
 * executePrivate reads at most that first row before closing the cursor.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
namespace GeneXus.Programs {
   public class prcgetparm : GXProcedure
   {
      public prcgetparm( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_ParmId ,
                           out string aP1_ParmValor )
      {
         this.AV8ParmId = aP0_ParmId;
         // Starting from "" is what the caller receives when the cursor finds no row.
         this.AV9ParmValor = "" ;
         initialize();
         executePrivate();
         aP1_ParmValor=this.AV9ParmValor;
      }

      void executePrivate( )
      {
         /* GeneXus formulas */
         /* Output device settings */
         /* Using cursor P000A2 */
         pr_default.execute(0, new Object[] {AV8ParmId});
         // For First pattern: status 101 means no matching row, so the body never runs; otherwise
         // the first row is copied and the unconditional break leaves the loop after one read.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A88ParmId = P000A2_A88ParmId[0];
            A89ParmValor = P000A2_A89ParmValor[0];
            AV9ParmValor = A89ParmValor;
            /* Exiting from a For First loop. */
            if (true) break;
         }
         pr_default.close(0);
         this.cleanup();
      }

      public override void cleanup( )
      {
         if ( IsMain )
         {
            context.CloseConnections();
         }
         ExitApp();
      }

      public override void initialize( )
      {
         // The arrays are the fetch buffers handed to the provider below; getResults writes slot 0
         // of each, in the order of the SELECT list.
         P000A2_A88ParmId = new string[] {""} ;
         P000A2_A89ParmValor = new string[] {""} ;
         A88ParmId = "";
         A89ParmValor = "";
         pr_default = new DataStoreProvider(context, new prcgetparm__default(),
            new Object[][] {
                new Object[] {
               P000A2_A88ParmId, P000A2_A89ParmValor
               }
            }
         );
         /* GeneXus formulas. */
      }

      private string AV8ParmId ;
      private string AV9ParmValor ;
      private string A88ParmId ;
      private string A89ParmValor ;
      private IDataStoreProvider pr_default ;
      private string[] P000A2_A88ParmId ;
      private string[] P000A2_A89ParmValor ;
   }

   public class prcgetparm__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
       };
      }

      /// <summary>
      /// Built once, on the first getCursors call, and then shared by every instance of this
      /// helper.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP000A2;
            prmP000A2 = new Object[] {
            new ParDef("AV8ParmId",GXType.VarChar,40,0)
            };
            // ParmId is compared for equality and bound as a VarChar of up to 40 characters. LIMIT
            // 1 matches the single read done in executePrivate.
            def= new CursorDef[] {
                new CursorDef("P000A2", "SELECT ParmId, ParmValor FROM Parametros WHERE ParmId = :AV8ParmId ORDER BY ParmId LIMIT 1",false, GxErrorMask.GX_NOMASK, false, this,prmP000A2,1, GxCacheFrequency.OFF ,false,false )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Column 1 is ParmId and column 2 is ParmValor, both read as varchar.
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getVarchar(1);
                  ((string[]) buf[1])[0] = rslt.getVarchar(2);
                  return;
         }
      }

   }

}
