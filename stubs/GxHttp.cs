/* Stand-in for the GeneXus runtime: the web handler bases (GXHttpHandler, GXDataArea, GXMasterPage), the web form
   and GxWebStd, which draws the controls as plain HTML. */
using System;
using System.Reflection;
using System.Web;
using System.Web.SessionState;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.WebControls;

namespace GeneXus.Http
{
   public abstract class GXHttpHandler : IHttpHandler, IRequiresSessionState
   {
      protected IGxContext context;
      protected bool IsMain;
      protected bool isStatic;
      private string[] pars;
      private int parIndex;

      public bool IsReusable { get { return false; } }
      public void ProcessRequest( HttpContext httpContext ) { webExecute(); }
      public abstract void webExecute( );
      protected virtual void createObjects( ) { }
      public virtual void initialize( ) { }
      public virtual void initialize_properties( ) { }
      protected msglist GX_msglist { get { return context.GX_msglist; } }

      /* The parameters of a GeneXus URL are the query string's comma-separated pieces. */
      protected string GetNextPar( )
      {
         if ( pars == null ) pars = ( context.HttpContext.Request.ServerVariables["QUERY_STRING"] ?? "" ).Split( ',' );
         return parIndex < pars.Length ? HttpUtility.UrlDecode( pars[parIndex++] ) : "";
      }
      /// <summary>
      /// The parameter is given back as it came, with no decryption, unlike the GeneXus runtime,
      /// which decrypts encrypted ajax parameters.
      /// </summary>
      protected string DecryptAjaxCall( string par ) { return par; }
      /// <summary>
      /// Every ajax call is accepted in this stub; the GeneXus runtime checks the call's security
      /// token and rejects a call that fails the check.
      /// </summary>
      protected bool IsValidAjaxCall( bool insideAjaxCall ) { return true; }
      protected void setAjaxCallMode( ) { context.AjaxCallMode = true; }
      protected void setAjaxEventMode( ) { context.AjaxEventMode = true; }
      protected bool isAjaxCallMode( ) { return context.AjaxCallMode; }
      protected void dyncall( string method )
      {
         GetType().GetMethod( method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic ).Invoke( this, null );
      }
      protected void ajax_req_read_hidden_sdt( string json, GxUserType sdt ) { sdt.FromJSonString( json ); }
      protected string cgiGet( string name ) { return context.HttpContext.Request.Form[name] ?? ""; }
      protected void AssignAttri( string prefix, bool isCmp, string name, string value ) { context.httpAjaxContext.ajax_rsp_assign_attri( prefix, isCmp, name, value ); }
      protected void AssignProp( string prefix, bool isCmp, string control, string property, string value, bool sendAjax ) { context.httpAjaxContext.ajax_rsp_assign_prop( prefix, isCmp, control, property, value ); }
      protected string formatLink( string link ) { return link; }
      protected string UrlEncode( string s ) { return Uri.EscapeDataString( s ?? "" ); }
      protected void enableOutput( ) { context.OutputEnabled = true; }
      protected void disableOutput( ) { context.OutputEnabled = false; }
      protected void flushBuffer( ) { context.HttpContext.Response.Flush(); }
   }

   public abstract class GXDataArea : GXHttpHandler
   {
      public abstract short ExecuteStartEvent( );
      public abstract void DispatchEvents( );
      public abstract void RenderHtmlHeaders( );
      public abstract void RenderHtmlOpenForm( );
      public abstract void RenderHtmlContent( );
   }

   public abstract class GXMasterPage : GXHttpHandler
   {
      private GXDataArea dataArea;
      public void setDataArea( GXDataArea dataArea, bool isComponent ) { this.dataArea = dataArea; }
      protected GXDataArea getDataAreaObject( ) { return dataArea; }
      public abstract void master_styles( );
   }

   public class GXWebForm
   {
      public string Internalname = "";
      public string Caption = "";
      public string Headerrawhtml = "";
      public string Background = "";
      public int Backcolor;
      public GxStringCollection Meta = new GxStringCollection();
      public GxStringCollection Metaequiv = new GxStringCollection();
   }

   public static class GxWebStd
   {
      static string A( string s ) { return HttpUtility.HtmlAttributeEncode( s ?? "" ); }
      static string Hidden( int visible ) { return visible == 0 ? " style=\"display:none\"" : ""; }
      internal static string OnClick( string evt ) { return string.IsNullOrEmpty( evt ) ? "" : " onclick=\"gx.evt.execEvt(" + evt + ");\""; }

      /// <summary>
      /// Only the doctype, the opening html and head tags and a UTF-8 charset are written, and the
      /// title and meta collections are ignored, whereas the GeneXus runtime also writes the page's
      /// meta tags.
      /// </summary>
      public static void gx_html_headers( IGxContext context, int n, string a, string b, GxStringCollection meta, GxStringCollection metaequiv )
      {
         context.WriteHtmlTextNl( "<!DOCTYPE html>\n<html>\n<head>\n<meta charset=\"utf-8\" />" );
      }
      public static void set_html_headers( IGxContext context, int n, string a, string b ) { context.HttpContext.Response.ContentType = "application/json"; }
      public static void gx_table_start( IGxContext context, string id, string name, string html, string sClass, int border, string align, string valign, int cellpadding, int cellspacing, string style, string rules, int width )
      {
         context.WriteHtmlText( "<table id=\"" + id + "\" class=\"" + sClass + "\" border=\"" + border + "\" style=\"" + style + "\">" );
      }
      public static void gx_label_ctrl( IGxContext context, string id, string caption, string link, string target, string jsonclick, string evt, string style, string sClass, int type, string tooltip, int visible, int enabled, int format, string help )
      {
         context.WriteHtmlText( "<span id=\"" + id + "\" class=\"" + sClass + "\"" + Hidden( visible ) + ">" + HttpUtility.HtmlEncode( caption ) + "</span>" );
      }
      public static void gx_hidden_field( IGxContext context, string name, string value )
      {
         context.WriteHtmlTextNl( "<input type=\"hidden\" name=\"" + name + "\" id=\"" + name + "\" value=\"" + A( value ) + "\" />" );
      }
      public static void gx_single_line_edit( IGxContext context, string id, string value, string formatted, string tags, string evt, string jsonclick, string sClass, int visible, int enabled, string type, int maxlength, string help )
      {
         context.WriteHtmlText( "<input type=\"text\" id=\"" + id + "\" name=\"" + id + "\" value=\"" + A( formatted ) + "\" class=\"" + sClass + "\" maxlength=\"" + maxlength + "\"" + ( enabled == 0 ? " readonly" : "" ) + Hidden( visible ) + tags + " />" );
      }
      public static void gx_combobox_ctrl1( IGxContext context, GXCombobox combo, string id, string value, int visible, string jsonclick, string tags, string sClass, string help )
      {
         context.WriteHtmlText( "<select id=\"" + id + "\" name=\"" + id + "\" class=\"" + sClass + "\"" + Hidden( visible ) + tags + ">" );
         for ( int i = 0; i < combo.ItemCount; i++ )
            context.WriteHtmlText( "<option value=\"" + A( combo.Values[i] ) + "\"" + ( StringUtil.StrCmp( combo.Values[i], value ) == 0 ? " selected" : "" ) + ">" + HttpUtility.HtmlEncode( combo.Descriptions[i] ) + "</option>" );
         context.WriteHtmlText( "</select>" );
      }
      public static void gx_bitmap( IGxContext context, string id, string url, string link, string target, string tooltip, int visible, string evt, string jsonclick, string sClass, string help )
      {
         context.WriteHtmlText( GXWebRow.Bitmap( id, url, link, target, tooltip, visible, evt ) );
      }
      public static void gx_button_ctrl( IGxContext context, string id, string caption, string evt, string jsonclick, string sClass, string help )
      {
         context.WriteHtmlText( "<input type=\"button\" id=\"" + id + "\" name=\"" + id + "\" value=\"" + A( caption ) + "\" class=\"" + sClass + "\"" + OnClick( evt ) + " />" );
      }
      public static void gx_msg_list( IGxContext context, string id, int displayMode, string style, string sClass, string prefix, string inMasterPage )
      {
         context.WriteHtmlText( "<div id=\"gxErrorViewer\">" );
         foreach ( string item in context.GX_msglist.Items ) context.WriteHtmlText( "<span class=\"gx-warning-message\">" + HttpUtility.HtmlEncode( item ) + "</span>" );
         context.WriteHtmlText( "</div>" );
      }
      public static bool gx_redirect( IGxContext context )
      {
         if ( string.IsNullOrEmpty( StringUtil.RTrim( context.wjLoc ) ) ) return false;
         context.Redirect( context.wjLoc );
         return true;
      }
   }
}
