/* Stand-in for the GeneXus runtime: the context of a request (GxContext), its web session, local formats,
   message list and the answer to the GeneXus AJAX calls. */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;
using GeneXus.Data;
using GeneXus.Http;
using GeneXus.Utils;

namespace GeneXus.Application
{
   public interface IGxContext
   {
      int handle { get; }
      List<IGxDataStore> DataStores { get; }
      HttpContext HttpContext { get; }
      HttpAjaxContext httpAjaxContext { get; }
      GxHttpResponse GX_webresponse { get; }
      LocalUtil localUtil { get; }
      msglist GX_msglist { get; }
      string wjLoc { get; set; }
      int wjLocDisableFrm { get; set; }
      int nUserReturn { get; set; }
      int wbHandled { get; set; }
      int wbGlbDoneStart { get; set; }
      int Gx_err { get; set; }
      bool AjaxCallMode { get; set; }
      bool AjaxEventMode { get; set; }
      bool OutputEnabled { get; set; }
      IGxDataStore GetDataStore( string name );
      void CloseConnections( );
      IGxSession GetSession( );
      string GetPhysicalPath( );
      void SetDefaultTheme( string theme );
      string GetTheme( );
      string GetImagePath( string id, string name, string theme );
      string GetRequestMethod( );
      bool isAjaxRequest( );
      bool isSmartDevice( );
      string GetBuildNumber( int number );
      string convertURL( string url );
      string BuildHTMLColor( int color );
      string GetCookie( string name );
      short SetCookie( string name, string value, string path, DateTime expires, string domain, int secure );
      string GetMessage( string id, object[] args );
      string GetMessage( string id, string lang );
      void WriteHtmlText( string text );
      void WriteHtmlTextNl( string text );
      void SendWebValue( string text );
      void skipLines( int lines );
      void CloseHtmlHeader( );
      void AddJavascriptSource( string file, string query );
      void Redirect( string url );
      string getJSONResponse( );
      void DispatchAjaxCommands( );
   }

   public class GxContext : IGxContext
   {
      public GxContext( ) : this( 0, new List<IGxDataStore>(), HttpContext.Current ) { }
      public GxContext( int handle, List<IGxDataStore> dataStores, HttpContext httpContext )
      {
         this.handle = handle; DataStores = dataStores; HttpContext = httpContext;
         httpAjaxContext = new HttpAjaxContext( this );
         GX_webresponse = new GxHttpResponse( this );
      }
      public int handle { get; }
      public List<IGxDataStore> DataStores { get; }
      public HttpContext HttpContext { get; }
      public HttpAjaxContext httpAjaxContext { get; }
      public GxHttpResponse GX_webresponse { get; }
      public LocalUtil localUtil { get; } = new LocalUtil();
      public msglist GX_msglist { get; } = new msglist();
      public string wjLoc { get; set; } = "";
      public int wjLocDisableFrm { get; set; }
      public int nUserReturn { get; set; }
      public int wbHandled { get; set; }
      public int wbGlbDoneStart { get; set; }
      public int Gx_err { get; set; }
      public bool AjaxCallMode { get; set; }
      public bool AjaxEventMode { get; set; }
      public bool OutputEnabled { get; set; } = true;
      private string Theme = "";

      public IGxDataStore GetDataStore( string name ) { return DataStores.Find( ds => ds.Id == name ); }
      public void CloseConnections( ) { foreach ( IGxDataStore ds in DataStores ) ( (GxDataStore)ds ).Close(); }
      public IGxSession GetSession( ) { return new GxWebSession( HttpContext.Session ); }
      public string GetPhysicalPath( ) { return HttpContext.Request.PhysicalApplicationPath; }
      public void SetDefaultTheme( string theme ) { Theme = theme; }
      public string GetTheme( ) { return Theme; }
      /// <summary>
      /// This stub ignores name and theme and always builds a Resources path from the id, while the
      /// GeneXus runtime resolves the image for the given theme.
      /// </summary>
      public string GetImagePath( string id, string name, string theme ) { return "Resources/" + id + ".gif"; }
      public string GetRequestMethod( ) { return HttpContext.Request.HttpMethod; }
      public bool isAjaxRequest( ) { return AjaxCallMode || AjaxEventMode; }
      /// <summary>
      /// Always false in this stub, whereas the GeneXus runtime reports true for requests from
      /// smart-device clients.
      /// </summary>
      public bool isSmartDevice( ) { return false; }
      public string GetBuildNumber( int number ) { return number.ToString(); }
      public string convertURL( string url ) { return url; }
      public string BuildHTMLColor( int color ) { return "#" + color.ToString( "X6" ); }

      public string GetCookie( string name )
      {
         HttpCookie cookie = HttpContext.Request.Cookies[name];
         return cookie == null ? "" : cookie.Value;
      }
      /// <summary>
      /// Only name and value reach the cookie in this stub. Path, expires, domain and secure are
      /// ignored, whereas the GeneXus runtime applies them to the cookie it sets.
      /// </summary>
      public short SetCookie( string name, string value, string path, DateTime expires, string domain, int secure )
      {
         HttpContext.Response.Cookies.Add( new HttpCookie( name, value ) );
         return 0;
      }

      /// <summary>
      /// This stub knows just two message ids and returns any other id as its own text, while the
      /// GeneXus runtime looks ids up in its localized message resources. The overload below also
      /// ignores the requested language.
      /// </summary>
      public string GetMessage( string id, object[] args )
      {
         string text = id == "GXM_badnum" ? "Número no válido" : id == "GXM_faildate" ? "Fecha u hora no válida en %1" : id;
         for ( int i = 0; i < args.Length; i++ ) text = text.Replace( "%" + ( i + 1 ), Convert.ToString( args[i] ) );
         return text;
      }
      public string GetMessage( string id, string lang ) { return GetMessage( id, new object[0] ); }

      public void WriteHtmlText( string text )
      {
         if ( OutputEnabled ) HttpContext.Response.Write( text );
      }
      public void WriteHtmlTextNl( string text ) { WriteHtmlText( text + "\n" ); }
      public void SendWebValue( string text ) { WriteHtmlText( HttpUtility.HtmlEncode( text ) ); }
      public void skipLines( int lines ) { WriteHtmlText( "\n" ); }
      public void CloseHtmlHeader( ) { WriteHtmlTextNl( "</head>" ); }
      public void AddJavascriptSource( string file, string query ) { WriteHtmlTextNl( "<script type=\"text/javascript\" src=\"" + file + query + "\"></script>" ); }

      /* A redirect is an HTTP redirect for a page, and a command of the JSON answer for an AJAX request. */
      public void Redirect( string url )
      {
         if ( isAjaxRequest() ) httpAjaxContext.RedirectUrl = url;
         else HttpContext.Response.Redirect( url, false );
      }
      public string getJSONResponse( ) { return httpAjaxContext.ToJSonString(); }
      public void DispatchAjaxCommands( ) { HttpContext.Response.Write( getJSONResponse() ); }
   }

   public class LocalUtil
   {
      /* Dates are day/month/2-digit year ("99/99/99"). */
      public string Format( DateTime d, string picture ) { return d == DateTime.MinValue ? "" : d.ToString( "dd/MM/yy" ); }
      public string DToC( DateTime d, int dateFormat, string sep ) { return d == DateTime.MinValue ? "" : d.ToString( "dd" + sep + "MM" + sep + "yy" ); }
      public int VCDate( string s, int dateFormat ) { DateTime d; return NumberUtil.Trimmed( s ) == "" || TryDate( s, out d ) ? 1 : 0; }
      public DateTime CToD( string s, int dateFormat ) { DateTime d; return TryDate( s, out d ) ? d : DateTime.MinValue; }
      bool TryDate( string s, out DateTime d )
      {
         return DateTime.TryParseExact( NumberUtil.Trimmed( s ), new[] { "d/M/yy", "d/M/yyyy" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out d );
      }
      public string TToC( DateTime d, int dateDigits, int timeDigits, int ampm, int dateFormat, string dateSep, string timeSep, string sep ) { return d == DateTime.MinValue ? "" : d.ToString( "dd" + dateSep + "MM" + dateSep + "yyyy" + sep + "HH" + timeSep + "mm" + timeSep + "ss" ); }
      public DateTime CToT( string s, int dateFormat )
      {
         DateTime d;
         return DateTime.TryParseExact( NumberUtil.Trimmed( s ), "d/M/yyyy H:m:s", CultureInfo.InvariantCulture, DateTimeStyles.None, out d ) ? d : DateTime.MinValue;
      }
      public decimal CToN( string s, string decSep, string thousandSep ) { return NumberUtil.Val( NumberUtil.Trimmed( s ).Replace( thousandSep, "" ), decSep ); }
   }
}

namespace GeneXus.Utils
{
   public class msglist
   {
      public int DisplayMode;
      public List<string> Items = new List<string>();
      public void addItem( string text ) { Items.Add( text ); }
      public void addItem( string text, int type, string att ) { Items.Add( text ); }
   }
}

namespace GeneXus.Http
{
   public interface IGxSession
   {
      string Get( string key );
      void Set( string key, string value );
   }

   public class GxWebSession : IGxSession
   {
      private readonly System.Web.SessionState.HttpSessionState session;
      public GxWebSession( System.Web.SessionState.HttpSessionState session ) { this.session = session; }
      public string Get( string key ) { return session == null ? "" : (string)session[key] ?? ""; }
      public void Set( string key, string value ) { session[key] = value; }
   }

   public class GxHttpResponse
   {
      private readonly GeneXus.Application.IGxContext context;
      public GxHttpResponse( GeneXus.Application.IGxContext context ) { this.context = context; }
      public void AddString( string s ) { context.HttpContext.Response.Write( s ); }
      public void AppendHeader( string name, string value ) { context.HttpContext.Response.AppendHeader( name, value ); }
   }

   /* The values, properties and messages that an AJAX event answers, and its redirect. */
   public class HttpAjaxContext
   {
      private readonly GeneXus.Application.IGxContext context;
      private readonly Dictionary<string, object> values = new Dictionary<string, object>();
      private readonly List<object> props = new List<object>();
      public string RedirectUrl;
      public HttpAjaxContext( GeneXus.Application.IGxContext context ) { this.context = context; }
      public void ajax_rsp_assign_attri( string prefix, bool isCmp, string name, object value ) { values[name] = value; }
      public void ajax_rsp_assign_sdt_attri( string prefix, bool isCmp, string name, GxUserType value ) { values[name] = value.ToJSonString(); }
      public void ajax_rsp_assign_prop( string prefix, bool isCmp, string control, string property, string value ) { props.Add( new Dictionary<string, string> { { "control", control }, { "property", property }, { "value", value } } ); }
      public string ToJSonString( )
      {
         Dictionary<string, object> rsp = new Dictionary<string, object> { { "gxValues", values }, { "gxProps", props }, { "gxMessages", context.GX_msglist.Items } };
         if ( !string.IsNullOrEmpty( RedirectUrl ) ) rsp["gxRedirect"] = RedirectUrl;
         return new JavaScriptSerializer().Serialize( rsp );
      }
   }
}
