/*
 * Carries a company id (long) and a role id (short) as a serializable user type, each read and
 * written through a plain property over its own protected field.
 */
using System;
using GeneXus.Utils;
namespace GeneXus.Programs {
   [Serializable]
   public class SdtContext : GxUserType
   {
      public SdtContext( )
      {
         /* Constructor for serialization */
      }

      public long gxTpr_Empresaid
      {
         get {
            return gxTv_SdtContext_Empresaid ;
         }

         set {
            gxTv_SdtContext_Empresaid = value;
         }

      }

      public short gxTpr_Rolid
      {
         get {
            return gxTv_SdtContext_Rolid ;
         }

         set {
            gxTv_SdtContext_Rolid = value;
         }

      }

      protected long gxTv_SdtContext_Empresaid ;
      protected short gxTv_SdtContext_Rolid ;
   }

}
