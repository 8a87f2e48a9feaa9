/* Stand-in for the application's sign-in page (login.aspx?EmpresaId=N&RolId=N): signs the user in as that company
   and role by putting the user's Context, as JSON, in the web session key that loadcontext reads, then sends the
   browser to the panel. RolId 1 is the administrator. login.aspx?Session=KEY answers that session value, as the
   application's other pages read the values the panel keeps there. */
using System.Web;
using System.Web.SessionState;
using GeneXus.Programs;
using GeneXus.Utils;

namespace GeneXus.Stubs
{
   public class login : IHttpHandler, IRequiresSessionState
   {
      public bool IsReusable { get { return false; } }
      public void ProcessRequest( HttpContext context )
      {
         if ( context.Request.QueryString["Session"] != null )
         {
            context.Response.Write( (string)context.Session[context.Request.QueryString["Session"]] );
            return;
         }
         SdtContext user = new SdtContext();
         user.gxTpr_Empresaid = (long)NumberUtil.Val( context.Request.QueryString["EmpresaId"], "." );
         user.gxTpr_Rolid = (short)NumberUtil.Val( context.Request.QueryString["RolId"], "." );
         context.Session["Context"] = user.ToJSonString();
         context.Response.Redirect( "wwfacturaelectronicapendientes.aspx", false );
      }
   }
}
