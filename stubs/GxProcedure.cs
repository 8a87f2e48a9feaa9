/* Stand-in for the GeneXus runtime: the bases of the project's own procedures (GXProcedure) and structured
   data types (GxUserType, whose JSON members are its gxTpr_ properties). */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Web.Script.Serialization;
using GeneXus.Application;

namespace GeneXus.Procedure
{
   public abstract class GXProcedure
   {
      protected IGxContext context;
      protected bool IsMain;
      public virtual void initialize( ) { }
      public virtual void cleanup( ) { }
      protected void ExitApp( ) { }
   }
}

namespace GeneXus.Utils
{
   public abstract class GxUserType
   {
      public string ToJSonString( )
      {
         Dictionary<string, object> members = new Dictionary<string, object>();
         foreach ( PropertyInfo p in GetType().GetProperties() )
            if ( p.Name.StartsWith( "gxTpr_" ) ) members[p.Name.Substring( 6 )] = p.GetValue( this );
         return new JavaScriptSerializer().Serialize( members );
      }

      public void FromJSonString( string json )
      {
         if ( string.IsNullOrEmpty( json ) ) return;
         Dictionary<string, object> members = new JavaScriptSerializer().Deserialize<Dictionary<string, object>>( json );
         foreach ( PropertyInfo p in GetType().GetProperties() )
         {
            foreach ( KeyValuePair<string, object> m in members )
               if ( p.Name.StartsWith( "gxTpr_" ) && string.Equals( p.Name.Substring( 6 ), m.Key, StringComparison.OrdinalIgnoreCase ) )
                  p.SetValue( this, Convert.ChangeType( m.Value, p.PropertyType ) );
         }
      }
   }
}
