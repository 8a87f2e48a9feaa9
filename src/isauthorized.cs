/*
 * Reports a caller as authorized exactly when the context that loadcontext reads from the web
 * session carries a nonzero Empresaid. execute stores its inputs, prepares a fresh context, runs
 * the check and copies the flag out.
 */
using System;
using GeneXus.Application;
using GeneXus.Procedure;
namespace GeneXus.Programs {
   public class isauthorized : GXProcedure
   {
      public isauthorized( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_PgmName ,
                           out bool aP1_IsAuthorized )
      {
         this.AV8PgmName = aP0_PgmName;
         // The flag starts false, so the out value is defined before executePrivate sets it.
         this.AV9IsAuthorized = false ;
         initialize();
         executePrivate();
         aP1_IsAuthorized=this.AV9IsAuthorized;
      }

      void executePrivate( )
      {
         /* GeneXus formulas */
         /* Output device settings */
         new loadcontext(context ).execute( out  AV10Context) ;
         AV9IsAuthorized = (bool)((AV10Context.gxTpr_Empresaid!=0));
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
         AV10Context = new SdtContext();
         /* GeneXus formulas. */
      }

      private string AV8PgmName ;
      private bool AV9IsAuthorized ;
      private SdtContext AV10Context ;
   }

}
