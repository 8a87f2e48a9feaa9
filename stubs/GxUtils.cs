/* Stand-in for the GeneXus runtime: its string, number, date, boolean, JavaScript and encryption helpers, the
   string collection of dynamic combos and the class loader. */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;

namespace GeneXus.Utils
{
   public static class StringUtil
   {
      public static string Str( decimal value, int length, int decimals )
      {
         string s = Math.Round( value, decimals ).ToString( "F" + decimals, CultureInfo.InvariantCulture );
         return s.Length > length ? new string( '*', length ) : s.PadLeft( length );
      }
      public static string LTrimStr( decimal value, int length, int decimals ) { return LTrim( Str( value, length, decimals ) ); }
      public static string NToC( decimal value, int length, int decimals, string decSep, string thousandSep ) { return Str( value, length, decimals ).Replace( ".", decSep ); }
      public static string LTrim( string s ) { return ( s ?? "" ).TrimStart( ' ' ); }
      public static string RTrim( string s ) { return ( s ?? "" ).TrimEnd( ' ' ); }
      public static string Trim( string s ) { return ( s ?? "" ).Trim( ' ' ); }
      public static string PadL( string s, int length, string fill ) { return s.Length >= length ? s.Substring( s.Length - length ) : s.PadLeft( length, fill[0] ); }
      public static string PadR( string s, int length, string fill ) { return s.Length >= length ? s.Substring( 0, length ) : s.PadRight( length, fill[0] ); }
      public static int StrCmp( string a, string b ) { return string.CompareOrdinal( RTrim( a ), RTrim( b ) ); }
      public static int Len( string s ) { return ( s ?? "" ).Length; }
      public static string Left( string s, int length ) { return s.Length <= length ? s : s.Substring( 0, Math.Max( length, 0 ) ); }
      public static string Right( string s, int length ) { return s.Length <= length ? s : s.Substring( s.Length - Math.Max( length, 0 ) ); }
      public static string Substring( string s, int start, int length )
      {
         s = s ?? "";
         if ( start > s.Length ) return "";
         return s.Substring( start - 1, Math.Min( length, s.Length - start + 1 ) );
      }
      public static string BoolToStr( bool value ) { return value ? "true" : "false"; }
      public static bool StrToBool( string s ) { return BooleanUtil.Val( s ); }
   }

   public static class NumberUtil
   {
      public static decimal Val( string s, string decSep )
      {
         decimal value;
         return decimal.TryParse( Trimmed( s ).Replace( decSep, "." ), NumberStyles.Number, CultureInfo.InvariantCulture, out value ) ? value : 0;
      }
      public static decimal Int( long value ) { return value; }
      internal static string Trimmed( string s ) { return ( s ?? "" ).Trim(); }
   }

   public static class BooleanUtil
   {
      public static bool Val( string s ) { s = NumberUtil.Trimmed( s ).ToLower(); return s == "true" || s == "1"; }
   }

   public static class DateTimeUtil
   {
      public static DateTime Today( GeneXus.Application.IGxContext context ) { return DateTime.Today; }
      public static DateTime Now( GeneXus.Application.IGxContext context ) { return DateTime.Now; }
      public static DateTime ResetTime( DateTime d ) { return d.Date; }
      public static DateTime TAdd( DateTime d, int seconds ) { return d.AddSeconds( seconds ); }
      public static string FormatDateParm( DateTime d ) { return d == DateTime.MinValue ? "" : d.ToString( "yyyyMMdd" ); }
   }

   public static class GXUtil
   {
      public static string EncodeJSConstant( string s )
      {
         return ( s ?? "" ).Replace( "\\", "\\\\" ).Replace( "\"", "\\\"" ).Replace( "'", "\\'" ).Replace( "\n", "\\n" ).Replace( "\r", "\\r" );
      }
   }

   public static class GXDbFile
   {
      public static string PathToUrl( string path ) { return path; }
   }

   public class GxStringCollection
   {
      private readonly List<string> items = new List<string>();
      public void Add( string s ) { items.Add( s ); }
      public void Clear( ) { items.Clear(); }
      public int Count { get { return items.Count; } }
      public string Item( int i ) { return items[i - 1]; }
   }
}

namespace GeneXus.Encryption
{
   /* AES under a key derived from the key string; values travel in Base64. */
   public static class Crypto
   {
      public static string GetEncryptionKey( ) { return Guid.NewGuid().ToString( "N" ); }
      public static string GetServerKey( ) { return System.Configuration.ConfigurationManager.AppSettings["ServerKey"] ?? "GXServerKey"; }
      static Aes Cipher( string key )
      {
         Aes aes = Aes.Create();
         aes.Key = SHA256.Create().ComputeHash( Encoding.UTF8.GetBytes( key ) );
         aes.IV = new byte[16];
         return aes;
      }
      public static string Encrypt64( string value, string key )
      {
         byte[] plain = Encoding.UTF8.GetBytes( value );
         using ( Aes aes = Cipher( key ) )
            return Convert.ToBase64String( aes.CreateEncryptor().TransformFinalBlock( plain, 0, plain.Length ) );
      }
      public static string Decrypt64( string value, string key )
      {
         try
         {
            byte[] data = Convert.FromBase64String( value ?? "" );
            using ( Aes aes = Cipher( key ) )
               return Encoding.UTF8.GetString( aes.CreateDecryptor().TransformFinalBlock( data, 0, data.Length ) );
         }
         catch ( Exception ) { return ""; }
      }
   }
}

namespace GeneXus.Metadata
{
   public static class ClassLoader
   {
      public static object GetInstance( string assemblyName, string className, object[] args )
      {
         // assemblyName is ignored in this stub, which looks the class up by its full name only in
         // the stub's own assembly and throws TypeLoadException when that assembly has no such
         // type; a class loader given an assembly name loads the type from that named assembly
         // instead.
         return Activator.CreateInstance( typeof( ClassLoader ).Assembly.GetType( className, true ), args );
      }
   }
}
