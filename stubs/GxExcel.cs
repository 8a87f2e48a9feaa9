/* Stand-in for the GeneXus runtime's Excel document API (GeneXus.Office.ExcelDocumentI and its cells): a new
   .xlsx workbook of one sheet, written with DocumentFormat.OpenXml; only the members the project's procedures call. */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace GeneXus.Office
{
   public class ExcelCells
   {
      internal object Value;
      internal bool IsBold;
      public string Text { get { return Convert.ToString( Value, CultureInfo.InvariantCulture ) ?? ""; } set { Value = value ?? ""; } }
      public double Number { get { return Value is double d ? d : 0; } set { Value = value; } }
      public DateTime Date { get { return Value is DateTime d ? d : DateTime.MinValue; } set { Value = value; } }
      public int Bold { get { return IsBold ? 1 : 0; } set { IsBold = value != 0; } }
   }

   public class ExcelDocumentI
   {
      private FileStream stream;
      private readonly SortedDictionary<int, SortedDictionary<int, ExcelCells>> rows = new SortedDictionary<int, SortedDictionary<int, ExcelCells>>();
      public short ErrCode { get; private set; }
      public string ErrDescription { get; private set; } = "";

      /* Creates the file (and its folder) at once, so that a place that cannot be written shows in ErrCode. */
      public short Open( string fileName )
      {
         Close();
         rows.Clear();
         return Try( () => {
            string dir = Path.GetDirectoryName( Path.GetFullPath( fileName ) );
            if ( !string.IsNullOrEmpty( dir ) ) Directory.CreateDirectory( dir );
            stream = new FileStream( fileName, FileMode.Create, FileAccess.ReadWrite );
         } );
      }

      /* A range of cells is answered as its first cell: the procedures write one cell at a time. */
      public ExcelCells get_Cells( int row, int col, int height, int width )
      {
         if ( !rows.TryGetValue( row, out SortedDictionary<int, ExcelCells> cells ) ) rows[row] = cells = new SortedDictionary<int, ExcelCells>();
         if ( !cells.TryGetValue( col, out ExcelCells cell ) ) cells[col] = cell = new ExcelCells();
         return cell;
      }

      public short Save( )
      {
         if ( stream == null ) return SetError( 1, "The document is not open" );
         return Try( () => {
            stream.SetLength( 0 );
            using ( SpreadsheetDocument doc = SpreadsheetDocument.Create( stream, SpreadsheetDocumentType.Workbook ) )
            {
               WorkbookPart wb = doc.AddWorkbookPart();
               wb.Workbook = new Workbook( new Sheets() );
               WorkbookStylesPart styles = wb.AddNewPart<WorkbookStylesPart>();
               styles.Stylesheet = new Stylesheet(
                  new Fonts( new Font(), new Font( new Bold() ) ),
                  new Fills( new Fill( new PatternFill { PatternType = PatternValues.None } ), new Fill( new PatternFill { PatternType = PatternValues.Gray125 } ) ),
                  new Borders( new Border() ),
                  new CellFormats( Format( 0, 0 ), Format( 1, 0 ), Format( 0, 14 ), Format( 0, 22 ) ) );
               SheetData data = new SheetData();
               foreach ( KeyValuePair<int, SortedDictionary<int, ExcelCells>> r in rows )
               {
                  Row row = new Row { RowIndex = (uint)r.Key };
                  foreach ( KeyValuePair<int, ExcelCells> c in r.Value ) row.Append( MakeCell( r.Key, c.Key, c.Value ) );
                  data.Append( row );
               }
               WorksheetPart ws = wb.AddNewPart<WorksheetPart>();
               ws.Worksheet = new Worksheet( data );
               wb.Workbook.Sheets.Append( new Sheet { Id = wb.GetIdOfPart( ws ), SheetId = 1, Name = "Sheet1" } );
            }
            stream.Flush();
         } );
      }

      public short Close( )
      {
         if ( stream != null ) stream.Dispose();
         stream = null;
         return 0;
      }

      private static CellFormat Format( uint font, uint numFmt )
      {
         return new CellFormat { FontId = font, NumberFormatId = numFmt, ApplyFont = font != 0, ApplyNumberFormat = numFmt != 0 };
      }

      private static Cell MakeCell( int row, int col, ExcelCells c )
      {
         string name = "";
         for ( int n = col; n > 0; n = ( n - 1 ) / 26 ) name = (char)( 'A' + ( n - 1 ) % 26 ) + name;
         Cell cell = new Cell { CellReference = name + row, StyleIndex = (uint)( c.IsBold ? 1 : 0 ) };
         if ( c.Value is double d )
            cell.CellValue = new CellValue( d.ToString( "R", CultureInfo.InvariantCulture ) );
         else if ( c.Value is DateTime t )
         {
            if ( t != DateTime.MinValue ) cell.CellValue = new CellValue( t.ToOADate().ToString( "R", CultureInfo.InvariantCulture ) );
            cell.StyleIndex = (uint)( t.TimeOfDay == TimeSpan.Zero ? 2 : 3 );
         }
         else
         {
            cell.DataType = CellValues.InlineString;
            cell.InlineString = new InlineString( new Text( c.Text ) { Space = SpaceProcessingModeValues.Preserve } );
         }
         return cell;
      }

      private short Try( Action action )
      {
         try
         {
            action();
            return SetError( 0, "" );
         }
         catch ( Exception e )
         {
            return SetError( 1, e.Message );
         }
      }

      private short SetError( short code, string description )
      {
         ErrCode = code;
         ErrDescription = description;
         return code;
      }
   }
}
