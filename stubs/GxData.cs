/* Stand-in for the GeneXus runtime's data layer (GeneXus.Data, GeneXus.Data.NTier): the data stores named in
   web.config and the provider that runs a program's cursors on PostgreSQL through Npgsql. */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Text;
using GeneXus.Application;
using Npgsql;

namespace GeneXus.Data
{
   public enum GXType { Int16, Int32, Int64, Number, Decimal, Char, VarChar, LongVarChar, Date, DateTime, Boolean }

   public interface IGxDataStore
   {
      string Id { get; }
      NpgsqlConnection Connection { get; }
   }

   public class GxDataStore : IGxDataStore
   {
      private readonly string connectionString;
      private NpgsqlConnection connection;
      public GxDataStore( string id, string connectionString ) { Id = id; this.connectionString = connectionString; }
      public string Id { get; }
      public NpgsqlConnection Connection
      {
         get
         {
            if ( connection == null )
            {
               connection = new NpgsqlConnection( connectionString );
               connection.Open();
            }
            return connection;
         }
      }
      public void Close( )
      {
         if ( connection != null ) connection.Dispose();
         connection = null;
      }
   }

   public static class DataStoreUtil
   {
      /* Each data store is an appSetting "Connection-<Name>" holding an Npgsql connection string. */
      public static void LoadDataStores( IGxContext context )
      {
         foreach ( string key in ConfigurationManager.AppSettings.AllKeys )
         {
            if ( key.StartsWith( "Connection-" ) )
               context.DataStores.Add( new GxDataStore( key.Substring( 11 ), ConfigurationManager.AppSettings[key] ) );
         }
      }
   }
}

namespace GeneXus.Data.NTier
{
   public static class GxErrorMask { public const int GX_NOMASK = 0; public const int GX_MASKLOOPLOCK = 1; public const int GX_MASKNOTFOUND = 2; }
   public static class GxCacheFrequency { public const int OFF = 0; }

   public class ParDef
   {
      /// <summary>
      /// Size and scale are dropped here, so Npgsql infers each parameter's length from its value;
      /// the GeneXus runtime keeps them as part of the parameter's definition.
      /// </summary>
      public ParDef( string name, GXType type, int size, int scale ) { Name = name; Type = type; }
      public string Name;
      public GXType Type;
      public bool Nullable;
   }

   public class CursorDef
   {
      /// <summary>
      /// Only the name, statement, parameters and dynamic flag are kept, so error mask, hold, block
      /// size and cache frequency have no effect in this stub, while the GeneXus runtime uses them
      /// when it runs the cursor.
      /// </summary>
      public CursorDef( string name, string stmt, bool hasNested, int errMask, bool hold, IDataStoreHelper parent, Object[] parms, int blockSize, int cacheFrequency, bool dynamic, bool hasBlob )
      {
         Name = name; Stmt = stmt; Parms = parms; Dynamic = dynamic;
      }
      public string Name;
      public string Stmt;
      public Object[] Parms;
      public bool Dynamic;
   }

   public interface ICursor { CursorDef Def { get; } }
   public class Cursor : ICursor
   {
      public Cursor( CursorDef def ) { Def = def; }
      public CursorDef Def { get; }
   }
   public class ForEachCursor : Cursor { public ForEachCursor( CursorDef def ) : base( def ) { } }
   public class UpdateCursor : Cursor { public UpdateCursor( CursorDef def ) : base( def ) { } }

   public interface IFieldGetter
   {
      short getShort( int id );
      int getInt( int id );
      long getLong( int id );
      decimal getDecimal( int id );
      string getString( int id, int size );
      string getVarchar( int id );
      DateTime getGXDate( int id );
      DateTime getGXDateTime( int id );
      bool wasNull( int id );
   }

   public interface IDataStoreHelper
   {
      ICursor[] getCursors( );
      void getResults( int cursor, IFieldGetter rslt, Object[] buf );
      Object[] getDynamicStatement( int cursor, IGxContext context, Object[] dynConstraints );
   }

   public abstract class DataStoreHelperBase
   {
      public virtual Object[] getDynamicStatement( int cursor, IGxContext context, Object[] dynConstraints ) { return null; }
      protected void AddWhere( StringBuilder cmd, string cond )
      {
         cmd.Append( cmd.Length == 0 ? " WHERE " : " and " ).Append( cond );
      }
   }

   public interface IDataStoreProvider
   {
      void execute( int cursor, Object[] parms );
      void readNext( int cursor );
      int getStatus( int cursor );
      void close( int cursor );
      void dynParam( int cursor, Object[] dynConstraints );
   }

   /* A cursor's rows are read whole when it opens, so that another cursor can run on the connection inside its loop. */
   class FieldGetter : IFieldGetter
   {
      internal List<object[]> Rows = new List<object[]>();
      internal int Current = -1;
      object V( int id ) { object v = Rows[Current][id - 1]; return v is DBNull ? null : v; }
      public short getShort( int id ) { return Convert.ToInt16( V( id ) ?? 0 ); }
      public int getInt( int id ) { return Convert.ToInt32( V( id ) ?? 0 ); }
      public long getLong( int id ) { return Convert.ToInt64( V( id ) ?? 0 ); }
      public decimal getDecimal( int id ) { return Convert.ToDecimal( V( id ) ?? 0 ); }
      public string getString( int id, int size ) { return ( (string)V( id ) ?? "" ).PadRight( size ); }
      public string getVarchar( int id ) { return (string)V( id ) ?? ""; }
      public DateTime getGXDate( int id ) { return ( (DateTime?)V( id ) ?? DateTime.MinValue ).Date; }
      public DateTime getGXDateTime( int id ) { return (DateTime?)V( id ) ?? DateTime.MinValue; }
      public bool wasNull( int id ) { return V( id ) == null; }
   }

   public class DataStoreProvider : IDataStoreProvider
   {
      private readonly IGxContext context;
      private readonly IDataStoreHelper helper;
      private readonly Object[][] buffers;
      private readonly ICursor[] cursors;
      private readonly Dictionary<int, Object[]> dynStatements = new Dictionary<int, Object[]>();
      private readonly Dictionary<int, FieldGetter> open = new Dictionary<int, FieldGetter>();
      private readonly Dictionary<int, int> status = new Dictionary<int, int>();

      public DataStoreProvider( IGxContext context, IDataStoreHelper helper, Object[][] buffers )
      {
         this.context = context; this.helper = helper; this.buffers = buffers;
         cursors = helper.getCursors();
      }

      /* The helper builds the statement from the constraints' values (the first element); it answers the SQL and,
         for each parameter, 1 when that parameter is left out. */
      public void dynParam( int cursor, Object[] dynConstraints )
      {
         dynStatements[cursor] = helper.getDynamicStatement( cursor, context, (Object[])dynConstraints[0] );
      }

      public void execute( int cursor, Object[] parms )
      {
         close( cursor );
         CursorDef def = cursors[cursor].Def;
         string stmt = def.Stmt;
         short[] skip = null;
         if ( def.Dynamic )
         {
            stmt = (string)dynStatements[cursor][0];
            skip = (short[])dynStatements[cursor][1];
         }
         NpgsqlCommand cmd = new NpgsqlCommand( stmt, context.GetDataStore( "Default" ).Connection );
         int k = 0;
         for ( int i = 0; i < def.Parms.Length; i++ )
         {
            ParDef par = (ParDef)def.Parms[i];
            bool isNull = par.Nullable && (bool)parms[k++];
            object value = parms[k++];
            if ( skip != null && skip[i] == 1 ) continue;
            if ( par.Type == GXType.Date && (DateTime)value == DateTime.MinValue ) isNull = true;
            cmd.Parameters.AddWithValue( par.Name, isNull ? DBNull.Value : value );
         }
         if ( cursors[cursor] is UpdateCursor )
         {
            using ( cmd ) cmd.ExecuteNonQuery();
            status[cursor] = 0;
            return;
         }
         FieldGetter rs = new FieldGetter();
         using ( cmd )
         using ( NpgsqlDataReader reader = cmd.ExecuteReader() )
         {
            while ( reader.Read() )
            {
               object[] row = new object[reader.FieldCount];
               reader.GetValues( row );
               rs.Rows.Add( row );
            }
         }
         open[cursor] = rs;
         readNext( cursor );
      }

      public void readNext( int cursor )
      {
         FieldGetter rs = open[cursor];
         if ( ++rs.Current < rs.Rows.Count )
         {
            helper.getResults( cursor, rs, buffers[cursor] );
            status[cursor] = 0;
         }
         else
         {
            status[cursor] = 101;
         }
      }

      public int getStatus( int cursor )
      {
         return status.TryGetValue( cursor, out int s ) ? s : 101;
      }

      public void close( int cursor )
      {
         open.Remove( cursor );
      }
   }
}
