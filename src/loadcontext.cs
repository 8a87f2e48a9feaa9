/*
 * Rebuilds an SdtContext from the JSON text kept under the "Context" key of the web session.
 * initialize must run before executePrivate because it fetches the session that executePrivate
 * reads. execute makes a new context object on each call, and executeUdp hands the same result
 * back as a return value.
 */
using System;
using GeneXus.Application;
using GeneXus.Http;
using GeneXus.Procedure;
namespace GeneXus.Programs {
   public class loadcontext : GXProcedure
   {
      public loadcontext( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( out SdtContext aP0_Context )
      {
         this.AV8Context = new SdtContext() ;
         initialize();
         executePrivate();
         aP0_Context=this.AV8Context;
      }

      public SdtContext executeUdp( )
      {
         // The result is kept in a field before being returned, so the last loaded context stays
         // on the instance.
         execute(out aP0_Context);
         return aP0_Context ;
      }

      void executePrivate( )
      {
         /* GeneXus formulas */
         /* Output device settings */
         AV8Context.FromJSonString(AV9WebSession.Get("Context"));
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
         AV9WebSession = context.GetSession();
         /* GeneXus formulas. */
      }

      private IGxSession AV9WebSession ;
      private SdtContext aP0_Context ;
      private SdtContext AV8Context ;
   }

}
