/*
 * Gathers all of a company's FacturaElectronica rows that have no SobreId and state 'PF' or 'FS'
 * into one newly inserted Sobre row. Cursor 0 walks the matching rows in key order. On the first
 * row, cursor 1 inserts the Sobre and returns its generated SobreId. Cursor 2 then writes that id
 * and state 'PS' onto every row it visits. With no matching rows, nothing is inserted or updated.
 * The cursor numbers passed to pr_default must match the order of getCursors in the helper class,
 * and the buffer groups built in initialize must follow that same order.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class prcgenerartodossobres : GXProcedure
   {
      public prcgenerartodossobres( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( long aP0_EmpresaId )
      {
         this.AV8EmpresaId = aP0_EmpresaId;
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         /* GeneXus formulas */
         /* Output device settings */
         AV9SobreId = 0;
         /* Using cursor P000B2 */
         pr_default.execute(0, new Object[] {AV8EmpresaId});
         // Status 101 on cursor 0 marks the end of the result set. An empty result therefore skips
         // the loop entirely, so no Sobre is created.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A1EmpresaId = P000B2_A1EmpresaId[0];
            A2FEFechaAlta = P000B2_A2FEFechaAlta[0];
            A3FECabId = P000B2_A3FECabId[0];
            // AV9SobreId is 0 only before the first row is handled, because it is reset at the
            // start and set right after the insert. For example, three matching invoices give one
            // insert and three updates that all carry that one SobreId.
            if ( AV9SobreId == 0 )
            {
               // All invoices in the batch share this single timestamp, taken when the first row
               // is read.
               A158SobreFechaAlta = DateTimeUtil.Now( context);
               /* Using cursor P000B3 */
               pr_default.execute(1, new Object[] {AV8EmpresaId, A158SobreFechaAlta});
               // The insert's RETURNING clause yields the new key, which getResults case 1 copies
               // into this buffer.
               AV9SobreId = P000B3_A157SobreId[0];
               pr_default.close(1);
            }
            A157SobreId = AV9SobreId;
            // Clearing the n-flags sends SobreId and the state as real values rather than NULL,
            // since both update parameters are declared Nullable.
            n157SobreId = false;
            A103FECabEstadoFactura = "PS";
            n103FECabEstadoFactura = false;
            /* Using cursor P000B4 */
            pr_default.execute(2, new Object[] {n157SobreId, A157SobreId, n103FECabEstadoFactura, A103FECabEstadoFactura, A1EmpresaId, A2FEFechaAlta, A3FECabId});
            // The update is keyed by the current row's full key (EmpresaId, FEFechaAlta, FECabId),
            // so exactly that invoice is changed before the cursor advances.
            pr_default.readNext(0);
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
         // One-element arrays serve as fetch buffers. The provider is given these same array
         // objects, and getResults fills slot 0 of each on every fetch, so the A-fields are
         // re-read from them inside the loop.
         P000B2_A1EmpresaId = new long[1] ;
         P000B2_A2FEFechaAlta = new DateTime[] {DateTime.MinValue} ;
         P000B2_A3FECabId = new long[1] ;
         P000B3_A157SobreId = new long[1] ;
         A2FEFechaAlta = DateTime.MinValue;
         A158SobreFechaAlta = DateTime.MinValue;
         A103FECabEstadoFactura = "";
         // Buffer groups are indexed like the cursors: group 0 holds the select columns, group 1
         // the returned SobreId, and group 2 is empty for the update.
         pr_default = new DataStoreProvider(context, new prcgenerartodossobres__default(),
            new Object[][] {
                new Object[] {
               P000B2_A1EmpresaId, P000B2_A2FEFechaAlta, P000B2_A3FECabId
               }
               , new Object[] {
               P000B3_A157SobreId
               }
               , new Object[] {
               }
            }
         );
         /* GeneXus formulas. */
      }

      private long AV8EmpresaId ;
      private long AV9SobreId ;
      private long A1EmpresaId ;
      private DateTime A2FEFechaAlta ;
      private long A3FECabId ;
      private DateTime A158SobreFechaAlta ;
      private long A157SobreId ;
      private bool n157SobreId ;
      private string A103FECabEstadoFactura ;
      private bool n103FECabEstadoFactura ;
      private IDataStoreProvider pr_default ;
      private long[] P000B2_A1EmpresaId ;
      private DateTime[] P000B2_A2FEFechaAlta ;
      private long[] P000B2_A3FECabId ;
      private long[] P000B3_A157SobreId ;
   }

   public class prcgenerartodossobres__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         // The position in this array is the cursor number used by pr_default.execute, readNext
         // and close.
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
         ,new UpdateCursor(def[2])
       };
      }

      /// <summary>
      /// Static, so the definitions are built once, on the first getCursors call, and then shared
      /// by every instance of this helper.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP000B2;
            prmP000B2 = new Object[] {
            new ParDef("AV8EmpresaId",GXType.Int64,10,0)
            };
            Object[] prmP000B3;
            prmP000B3 = new Object[] {
            new ParDef("AV8EmpresaId",GXType.Int64,10,0) ,
            new ParDef("SobreFechaAlta",GXType.DateTime,8,5)
            };
            Object[] prmP000B4;
            prmP000B4 = new Object[] {
            new ParDef("SobreId",GXType.Int64,10,0){Nullable=true} ,
            new ParDef("FECabEstadoFactura",GXType.VarChar,2,0){Nullable=true} ,
            new ParDef("EmpresaId",GXType.Int64,10,0) ,
            new ParDef("FEFechaAlta",GXType.DateTime,8,5) ,
            new ParDef("FECabId",GXType.Int64,15,0)
            };
            // The ORDER BY follows the table key, so the invoices of the company are visited by
            // FEFechaAlta and then by FECabId.
            def= new CursorDef[] {
                new CursorDef("P000B2", "SELECT EmpresaId, FEFechaAlta, FECabId FROM FacturaElectronica WHERE (EmpresaId = :AV8EmpresaId) AND (SobreId IS NULL) AND (FECabEstadoFactura = 'PF' or FECabEstadoFactura = 'FS') ORDER BY EmpresaId, FEFechaAlta, FECabId",false, GxErrorMask.GX_NOMASK, false, this,prmP000B2,100, GxCacheFrequency.OFF ,false,false )
               ,new CursorDef("P000B3", "INSERT INTO Sobre(EmpresaId, SobreFechaAlta) VALUES(:AV8EmpresaId, :SobreFechaAlta) RETURNING SobreId",false, GxErrorMask.GX_NOMASK, false, this,prmP000B3,1, GxCacheFrequency.OFF ,false,false )
               ,new CursorDef("P000B4", "UPDATE FacturaElectronica SET SobreId=:SobreId, FECabEstadoFactura=:FECabEstadoFactura WHERE EmpresaId = :EmpresaId AND FEFechaAlta = :FEFechaAlta AND FECabId = :FECabId",false, GxErrorMask.GX_NOMASK, false, this,prmP000B4,1, GxCacheFrequency.OFF ,false,false )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Field numbers are 1-based and follow the SELECT list of P000B2. Each value goes
               // into the buffer group built for cursor 0.
               case 0 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  ((DateTime[]) buf[1])[0] = rslt.getGXDateTime(2);
                  ((long[]) buf[2])[0] = rslt.getLong(3);
                  return;
               // Reads the SobreId returned by the insert. The update cursor returns no columns,
               // so it has no case.
               case 1 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  return;
         }
      }

   }

}
