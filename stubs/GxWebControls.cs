/* Stand-in for the GeneXus runtime: the combo boxes and the grid. The grid is drawn as a plain HTML table on the
   server (every cell keeps its value in a hidden input, so that a row's event posts it back); ToJavascriptSource
   gives its rows as JSON. */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;
using GeneXus.Application;
using GeneXus.Utils;

namespace GeneXus.WebControls
{
   public class GXWebListControl
   {
      public string Name = "";
      public string WebTags = "";
      public string CurrentValue = "";
      public List<string> Values = new List<string>();
      public List<string> Descriptions = new List<string>();
      public int ItemCount { get { return Values.Count; } }
      public void addItem( string value, string description, int index )
      {
         Values.Add( value );
         Descriptions.Add( description );
      }
      public void removeAllItems( ) { Values.Clear(); Descriptions.Clear(); }
      int IndexOf( string value ) { return Values.FindIndex( v => StringUtil.StrCmp( v, value ) == 0 ); }
      public string getValidValue( string value )
      {
         int i = IndexOf( value );
         return i >= 0 ? Values[i] : ( ItemCount > 0 ? Values[0] : "" );
      }
      public string getItemText( string value )
      {
         int i = IndexOf( value );
         return i >= 0 ? Descriptions[i] : value;
      }
   }

   public class GXCombobox : GXWebListControl { }

   public class GXWebColumn
   {
      public Dictionary<string, object> Properties = new Dictionary<string, object>();
      public static GXWebColumn GetNew( bool isAjaxCallMode ) { return new GXWebColumn(); }
      public void AddObjectProperty( string name, object value ) { Properties[name] = value; }
   }

   public class GXWebRow
   {
      public List<Dictionary<string, object>> Cells = new List<Dictionary<string, object>>();
      public static GXWebRow GetNew( IGxContext context, GXWebGrid grid ) { return new GXWebRow(); }

      /* edit: name, value, formatted value, visible; bitmap: name, url, link, target, tooltip, visible, event;
         combobox: combo, name, value, visible. */
      public void AddColumnProperties( string type, int align, bool isAjaxCallMode, Object[] props )
      {
         Dictionary<string, object> cell = new Dictionary<string, object> { { "Type", type } };
         if ( type == "combobox" )
         {
            cell["Name"] = props[1]; cell["Value"] = props[2]; cell["Text"] = ( (GXWebListControl)props[0] ).getItemText( (string)props[2] ); cell["Visible"] = Convert.ToInt32( props[3] );
         }
         else if ( type == "bitmap" )
         {
            cell["Name"] = props[0]; cell["Value"] = props[1]; cell["Link"] = props[2]; cell["Target"] = props[3]; cell["Tooltip"] = props[4]; cell["Visible"] = Convert.ToInt32( props[5] ); cell["Event"] = props[6];
         }
         else
         {
            cell["Name"] = props[0]; cell["Value"] = props[1]; cell["Text"] = props[2]; cell["Visible"] = Convert.ToInt32( props[3] );
         }
         Cells.Add( cell );
      }
      public void AddHidden( string name, string value ) { Cells.Add( new Dictionary<string, object> { { "Type", "hidden" }, { "Name", name }, { "Value", value } } ); }

      internal static string Bitmap( string id, string url, string link, string target, string tooltip, int visible, string evt )
      {
         string img = "<img id=\"" + id + "\" src=\"" + HttpUtility.HtmlAttributeEncode( url ) + "\" title=\"" + HttpUtility.HtmlAttributeEncode( tooltip ) + "\""
            + ( visible == 0 ? " style=\"display:none\"" : "" ) + GeneXus.Http.GxWebStd.OnClick( evt ) + " />";
         return string.IsNullOrEmpty( link ) ? img : "<a href=\"" + HttpUtility.HtmlAttributeEncode( link ) + "\" target=\"" + target + "\">" + img + "</a>";
      }

      internal string ToHtml( )
      {
         StringBuilder html = new StringBuilder( "<tr>" );
         foreach ( Dictionary<string, object> c in Cells )
         {
            string name = (string)c["Name"], value = Convert.ToString( c["Value"] );
            string input = "<input type=\"hidden\" name=\"" + name + "\" value=\"" + HttpUtility.HtmlAttributeEncode( value ) + "\" />";
            if ( (string)c["Type"] == "hidden" ) { html.Append( input ); continue; }
            html.Append( (int)c["Visible"] == 0 ? "<td style=\"display:none\">" : "<td>" );
            if ( (string)c["Type"] == "bitmap" )
               html.Append( Bitmap( name, value, (string)c["Link"], (string)c["Target"], (string)c["Tooltip"], 1, (string)c["Event"] ) );
            else
               html.Append( "<span id=\"span_" + name + "\">" + HttpUtility.HtmlEncode( Convert.ToString( c["Text"] ) ) + "</span>" + input );
            html.Append( "</td>" );
         }
         return html.Append( "</tr>" ).ToString();
      }
   }

   public class GXWebGrid
   {
      public Dictionary<string, object> Properties = new Dictionary<string, object>();
      public List<GXWebColumn> Columns = new List<GXWebColumn>();
      public List<GXWebRow> Rows = new List<GXWebRow>();
      public int PageSize;
      public GXWebGrid( IGxContext context ) { }
      public void AddObjectProperty( string name, object value ) { Properties[name] = value; }
      public void AddColumnProperties( GXWebColumn column ) { Columns.Add( column ); }
      public void AddRow( GXWebRow row ) { Rows.Add( row ); }
      public string ToJavascriptSource( )
      {
         List<object> rows = Rows.ConvertAll<object>( r => r.Cells );
         List<object> columns = Columns.ConvertAll<object>( c => c.Properties );
         return new JavaScriptSerializer().Serialize( new Dictionary<string, object> { { "Properties", Properties }, { "Columns", columns }, { "Rows", rows } } );
      }
      public string ToHtml( string id )
      {
         StringBuilder html = new StringBuilder( "<table id=\"" + id + "\" class=\"" + Properties["Class"] + "\"><thead><tr>" );
         foreach ( GXWebColumn c in Columns )
         {
            object visible;
            html.Append( c.Properties.TryGetValue( "Visible", out visible ) && Convert.ToString( visible ) == "0" ? "<th style=\"display:none\">" : "<th>" );
            html.Append( HttpUtility.HtmlEncode( Convert.ToString( c.Properties.ContainsKey( "Title" ) ? c.Properties["Title"] : "" ) ) ).Append( "</th>" );
         }
         html.Append( "</tr></thead><tbody>" );
         foreach ( GXWebRow r in Rows ) html.Append( r.ToHtml() );
         return html.Append( "</tbody></table>" ).ToString();
      }
   }
}
