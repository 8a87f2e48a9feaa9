/*
 * Puts one FacturaElectronica row, chosen by its full key of EmpresaId, FEFechaAlta and FECabId,
 * back into state 'PF' and clears its SobreId with a single UPDATE. That leaves the row matching
 * the filter prcgenerartodossobres uses to choose invoices, so a later run can place it in a new
 * Sobre. No row is read back and nothing is returned to the caller.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
namespace GeneXus.Programs {
   public class prcmarcarpendiente : GXProcedure
   {
      public prcmarcarpendiente( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( long aP0_EmpresaId ,
                           DateTime aP1_FEFechaAlta ,
                           long aP2_FECabId )
      {
         this.AV8EmpresaId = aP0_EmpresaId;
         this.AV9FEFechaAlta = aP1_FEFechaAlta;
         this.AV10FECabId = aP2_FECabId;
         initialize();
         executePrivate();
      }

      /// <summary>
      /// Runs the single update cursor with the three key values stored by execute. The statement
      /// is issued once, whether or not a row matches.
      /// </summary>
      void executePrivate( )
      {
         /* GeneXus formulas */
         /* Output device settings */
         /* Optimized UPDATE. */
         /* Using cursor P000C2 */
         pr_default.execute(0, new Object[] {AV8EmpresaId, AV9FEFechaAlta, AV10FECabId});
         /* End optimized UPDATE. */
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
         // The update returns no columns, so its buffer group is empty.
         pr_default = new DataStoreProvider(context, new prcmarcarpendiente__default(),
            new Object[][] {
                new Object[] {
               }
            }
         );
         /* GeneXus formulas. */
      }

      private long AV8EmpresaId ;
      private DateTime AV9FEFechaAlta ;
      private long AV10FECabId ;
      private IDataStoreProvider pr_default ;
   }

   public class prcmarcarpendiente__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new UpdateCursor(def[0])
       };
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP000C2;
            prmP000C2 = new Object[] {
            new ParDef("AV8EmpresaId",GXType.Int64,10,0) ,
            new ParDef("AV9FEFechaAlta",GXType.DateTime,8,5) ,
            new ParDef("AV10FECabId",GXType.Int64,15,0)
            };
            // Unlike the other cursor definitions shown, this one adds GX_MASKNOTFOUND to its
            // error mask. That flag covers the case where the key matches no invoice row.
            def= new CursorDef[] {
                new CursorDef("P000C2", "UPDATE FacturaElectronica SET FECabEstadoFactura='PF', SobreId=NULL WHERE EmpresaId = :AV8EmpresaId and FEFechaAlta = :AV9FEFechaAlta and FECabId = :AV10FECabId",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKNOTFOUND, false, this,prmP000C2,1, GxCacheFrequency.OFF ,false,false )
            };
         }
      }

      /// <summary>
      /// Left empty because the only cursor is an update and has no result columns to copy.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
      }

   }

}
