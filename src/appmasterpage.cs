/*
 * A master page whose webExecute runs the content page's start event and, only when that returns
 * 0, dispatches its events and renders its HTML; it adds no styles.
 */
using System;
using GeneXus.Application;
using GeneXus.Http;
namespace GeneXus.Programs {
   public class appmasterpage : GXMasterPage
   {
      public appmasterpage( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public override void webExecute( )
      {
         if ( getDataAreaObject().ExecuteStartEvent() == 0 )
         {
            getDataAreaObject().DispatchEvents();
            getDataAreaObject().RenderHtmlContent();
         }
      }

      public override void master_styles( )
      {
      }

   }

}
