/*
 * Supplies the SQL and the column readers for listing FacturaElectronica rows of a company in
 * state 'PF'. Cursors 1 and 2 fetch the rows and cursor 3 counts them. All three get their
 * statement from conditional_H008Q3, which shares one WHERE clause among them: fixed conditions
 * plus optional filters that are added only when their value is set. Cursor 0 lists the company's
 * Sucursal rows by name. Cursor 4 looks up a matching CFERec row. getResults copies each fetched
 * column into the provider's buffers, and for nullable columns it also stores a null flag.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class wwfacturaelectronicapendientes__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Returns a two-element array: slot 0 holds the full SQL text (select part, FROM, WHERE and
      /// order), and slot 1 holds a short[] with one entry per parameter of prmH008Q3. An entry of
      /// 1 marks a parameter whose clause was not added, so it has no placeholder in the text.
      /// </summary>
      protected Object[] conditional_H008Q3( IGxContext context ,
                                             short AV48FEIDDocTipoCFE ,
                                             long AV38FECabIdFiltro ,
                                             string AV43FEFacturaIDUnico ,
                                             string AV35FEAdenda ,
                                             string AV41FEEmiRznSoc ,
                                             short AV76SucursalCodDgiSuc ,
                                             bool AV13ComprobantesExternos ,
                                             string sSelectString ,
                                             string sOrderString )
      {
         System.Text.StringBuilder sWhereString = new System.Text.StringBuilder();
         string scmdbuf;
         // 23 entries, one for each ParDef in prmH008Q3 and at the same positions. Entries 0 to 16
         // stay 0 because their clauses are always added. Entries 17 to 22 belong to the six
         // optional filters below.
         short[] GXv_int1 = new short[23];
         Object[] GXv_Object2 = new Object[2];
         scmdbuf = sSelectString + " FROM FacturaElectronica";
         // These six conditions are always present: the company, both ends of the issue-date
         // range, the two text filters and the 'PF' state.
         AddWhere(sWhereString, "(EmpresaId = :AV26empresaID)");
         AddWhere(sWhereString, "(FEIDDocFchEmis <= :AV44FEFechaAltaFin)");
         // An empty receptor-name filter makes the last alternative true, so the filter has no
         // effect. For example, with AV50 = '' the clause passes every row. When the filter is
         // non-empty, one of the first two branches must match, chosen by the external flag.
         AddWhere(sWhereString, "(( FERECRznSocRecep like :lV50FERecRznSocRecep and Not :AV13ComprobantesExternos and :AV50FERecRznSocRecep <> '') or ( FERECRznSocRecep like :lV50FERecRznSocRecep1 and :AV13ComprobantesExternos1 and :AV50FERecRznSocRecep1 <> '') or :AV50FERecRznSocRecep2 = '')");
         // Same pattern for the document filter. For non-external invoices the value is compared
         // with FERECDocRecep. For external ones it is compared with FEEMIRUCEmisor cast to
         // varchar. An empty value disables the filter.
         AddWhere(sWhereString, "(( FERECDocRecep = :AV49FERECDOCRECEP and Not :AV13ComprobantesExternos2 and :AV49FERECDOCRECEP1 <> '') or ( CAST(FEEMIRUCEmisor AS varchar) = :AV49FERECDOCRECEP2 and :AV13ComprobantesExternos3 and :AV49FERECDOCRECEP3 <> '') or :AV49FERECDOCRECEP4 = '')");
         // Together with the earlier upper bound, this keeps FEIDDocFchEmis within the range, both
         // ends included.
         AddWhere(sWhereString, "(FEIDDocFchEmis >= :AV45FEFechaAltaIni)");
         AddWhere(sWhereString, "(FECabEstadoFactura = 'PF')");
         // The external flag always adds exactly one of these two conditions, so internal and
         // external invoices are never listed together.
         if ( ! AV13ComprobantesExternos )
         {
            AddWhere(sWhereString, "(FEFacturaEsExterna = 0)");
         }
         else
         {
            AddWhere(sWhereString, "(FEFacturaEsExterna = 1)");
         }
         // For the numeric filters, 0 means no filter. For example, a type of 0 with FECabId 15
         // adds only the FECabId clause; entry 17 becomes 1 and entry 18 stays 0.
         if ( ! (0==AV48FEIDDocTipoCFE) )
         {
            AddWhere(sWhereString, "(FEIDDocTipoCFE = :AV48FEIDDocTipoCFE)");
         }
         else
         {
            GXv_int1[17] = 1;
         }
         if ( ! (0==AV38FECabIdFiltro) )
         {
            AddWhere(sWhereString, "(FECabId = :AV38FECabIdFiltro)");
         }
         else
         {
            GXv_int1[18] = 1;
         }
         // For the text filters, a value that is blank after trimming trailing spaces counts as
         // unset, and its parameter is marked as skipped.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV43FEFacturaIDUnico)) )
         {
            AddWhere(sWhereString, "(FEFacturaIdUnico = :AV43FEFacturaIDUnico)");
         }
         else
         {
            GXv_int1[19] = 1;
         }
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV35FEAdenda)) )
         {
            AddWhere(sWhereString, "(FEAdenda like :lV35FEAdenda)");
         }
         else
         {
            GXv_int1[20] = 1;
         }
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV41FEEmiRznSoc)) )
         {
            AddWhere(sWhereString, "(FEEMIRznSoc like :lV41FEEmiRznSoc)");
         }
         else
         {
            GXv_int1[21] = 1;
         }
         if ( ! (0==AV76SucursalCodDgiSuc) )
         {
            AddWhere(sWhereString, "(FEEMICdgDGISucur = :AV76SucursalCodDgiSuc)");
         }
         else
         {
            GXv_int1[22] = 1;
         }
         // The order string goes after the WHERE part. The count cursor passes "" because a count
         // needs no ordering.
         scmdbuf += sWhereString + sOrderString;
         GXv_Object2[0] = scmdbuf;
         GXv_Object2[1] = GXv_int1;
         return GXv_Object2 ;
      }

      /// <summary>
      /// Builds the SQL for cursors 1 to 3 only. Cursors 0 and 4 have fixed SQL in their
      /// definitions and are passed on to the base class.
      /// </summary>
      public override Object [] getDynamicStatement( int cursor ,
                                                     IGxContext context ,
                                                     Object [] dynConstraints )
      {
         switch ( cursor )
         {
               case 1 :
               case 2 :
                     // The filter values come from positions 0 to 5 and 15 of dynConstraints.
                     // Cursors 1 and 2 get the same column list and are both ordered newest first
                     // by FEFechaAlta and then FECabId.
                     return conditional_H008Q3(context, (short)dynConstraints[0] , (long)dynConstraints[1] , (string)dynConstraints[2] , (string)dynConstraints[3] , (string)dynConstraints[4] , (short)dynConstraints[5] , (bool)dynConstraints[15] , "SELECT FETOTMntPagar, FETOTMntTotal, FEEMIRUCEmisor, FEIDDocNro, FEIDDocSerie, FEIDDocTipoCFE, EmpresaId, FEEMICdgDGISucur, FEAdenda, FEFacturaEsExterna, FEHash, FEFechaAlta, FEFacturaIdUnico, SobreEEId, SobreId, FECabEstadoFactura, FETOTTpoMoneda, FERECRznSocRecep, FERECDocRecep, FEEMIRznSoc, FEIDDocFchEmis, FECabId" , " ORDER BY FEFechaAlta DESC, FECabId DESC" );
               case 3 :
                     // The same WHERE clause as the list, so the count always agrees with the rows
                     // the list can show.
                     return conditional_H008Q3(context, (short)dynConstraints[0] , (long)dynConstraints[1] , (string)dynConstraints[2] , (string)dynConstraints[3] , (string)dynConstraints[4] , (short)dynConstraints[5] , (bool)dynConstraints[15] , "SELECT COUNT(*)" , "" );
         }
         return base.getDynamicStatement(cursor, context, dynConstraints);
      }

      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
         ,new ForEachCursor(def[2])
         ,new ForEachCursor(def[3])
         ,new ForEachCursor(def[4])
       };
      }

      /// <summary>
      /// Built once, on the first getCursors call, and then shared by every instance of this
      /// helper.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmH008Q2;
            prmH008Q2 = new Object[] {
            new ParDef("AV15Context__Empresaid",GXType.Int64,10,0)
            };
            Object[] prmH008Q6;
            prmH008Q6 = new Object[] {
            new ParDef("EmpresaId",GXType.Int64,10,0) ,
            new ParDef("FEIDDocTipoCFE",GXType.Int16,3,0){Nullable=true} ,
            new ParDef("FEIDDocSerie",GXType.VarChar,10,0){Nullable=true} ,
            new ParDef("FEIDDocNro",GXType.Int32,7,0){Nullable=true} ,
            new ParDef("FEEMIRUCEmisor",GXType.Int64,12,0){Nullable=true} ,
            new ParDef("FETOTMntTotal",GXType.Number,18,2){Nullable=true} ,
            new ParDef("FETOTMntPagar",GXType.Number,18,2){Nullable=true}
            };
            Object[] prmH008Q3;
            prmH008Q3 = new Object[] {
            new ParDef("AV26empresaID",GXType.Int64,10,0) ,
            new ParDef("AV44FEFechaAltaFin",GXType.Date,8,0) ,
            new ParDef("lV50FERecRznSocRecep",GXType.VarChar,150,0) ,
            new ParDef("AV13ComprobantesExternos",GXType.Boolean,4,0) ,
            new ParDef("AV50FERecRznSocRecep",GXType.VarChar,150,0) ,
            new ParDef("lV50FERecRznSocRecep1",GXType.VarChar,150,0) ,
            new ParDef("AV13ComprobantesExternos1",GXType.Boolean,4,0) ,
            new ParDef("AV50FERecRznSocRecep1",GXType.VarChar,150,0) ,
            new ParDef("AV50FERecRznSocRecep2",GXType.VarChar,150,0) ,
            new ParDef("AV49FERECDOCRECEP",GXType.VarChar,20,0) ,
            new ParDef("AV13ComprobantesExternos2",GXType.Boolean,4,0) ,
            new ParDef("AV49FERECDOCRECEP1",GXType.VarChar,20,0) ,
            new ParDef("AV49FERECDOCRECEP2",GXType.VarChar,20,0) ,
            new ParDef("AV13ComprobantesExternos3",GXType.Boolean,4,0) ,
            new ParDef("AV49FERECDOCRECEP3",GXType.VarChar,20,0) ,
            new ParDef("AV49FERECDOCRECEP4",GXType.VarChar,20,0) ,
            new ParDef("AV45FEFechaAltaIni",GXType.Date,8,0) ,
            new ParDef("AV48FEIDDocTipoCFE",GXType.Int16,3,0) ,
            new ParDef("AV38FECabIdFiltro",GXType.Int64,15,0) ,
            new ParDef("AV43FEFacturaIDUnico",GXType.VarChar,40,0) ,
            new ParDef("lV35FEAdenda",GXType.LongVarChar,20000,0) ,
            new ParDef("lV41FEEmiRznSoc",GXType.VarChar,150,0) ,
            new ParDef("AV76SucursalCodDgiSuc",GXType.Int16,4,0)
            };
            // Cursors 1 to 3 carry no SQL of their own; their text comes from getDynamicStatement.
            // They share the prmH008Q3 parameter list, whose skip flags come from
            // conditional_H008Q3. The CFERec lookup requires every key field to be equal and
            // accepts a total equal to either FETOTMntTotal or FETOTMntPagar. Under standard SQL,
            // a null bound value matches no row.
            def= new CursorDef[] {
                new CursorDef("H008Q2", "SELECT SucursalId, SucursalCodDgiSuc, SucursalNombre, EmpresaId FROM Sucursal WHERE EmpresaId = :AV15Context__Empresaid ORDER BY SucursalNombre ",false, GxErrorMask.GX_NOMASK, false, this,prmH008Q2,0, GxCacheFrequency.OFF ,false,false )
               ,new CursorDef("H008Q3", "scmdbuf",false, GxErrorMask.GX_NOMASK, false, this,prmH008Q3,11, GxCacheFrequency.OFF ,true,false )
               ,new CursorDef("H008Q4", "scmdbuf",false, GxErrorMask.GX_NOMASK, false, this,prmH008Q3,11, GxCacheFrequency.OFF ,true,false )
               ,new CursorDef("H008Q5", "scmdbuf",false, GxErrorMask.GX_NOMASK, false, this,prmH008Q3,1, GxCacheFrequency.OFF ,true,false )
               ,new CursorDef("H008Q6", "SELECT EmpresaId, CFERecTipoCFE, CFERecSerie, CFERecNro, CFERecRUCEmisor, CFERecMontoTotal, CFERecEstado FROM CFERec WHERE (EmpresaId = :EmpresaId) AND (CFERecTipoCFE = :FEIDDocTipoCFE) AND (CFERecSerie = :FEIDDocSerie) AND (CFERecNro = :FEIDDocNro) AND (CFERecRUCEmisor = :FEEMIRUCEmisor) AND (CFERecMontoTotal = :FETOTMntTotal or CFERecMontoTotal = :FETOTMntPagar) ORDER BY EmpresaId LIMIT 1",false, GxErrorMask.GX_NOMASK, false, this,prmH008Q6,1, GxCacheFrequency.OFF ,false,false )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
                  ((short[]) buf[0])[0] = rslt.getShort(1);
                  ((short[]) buf[1])[0] = rslt.getShort(2);
                  ((string[]) buf[2])[0] = rslt.getVarchar(3);
                  ((long[]) buf[3])[0] = rslt.getLong(4);
                  return;
               // Each nullable column is followed by its wasNull flag. For example, column 1 goes
               // to buf[0] and its flag to buf[1]. EmpresaId, FEFechaAlta and FECabId (columns 7,
               // 12 and 22) have no flag, which shifts the later buffer indexes.
               case 1 :
               case 2 :
                  ((decimal[]) buf[0])[0] = rslt.getDecimal(1);
                  ((bool[]) buf[1])[0] = rslt.wasNull(1);
                  ((decimal[]) buf[2])[0] = rslt.getDecimal(2);
                  ((bool[]) buf[3])[0] = rslt.wasNull(2);
                  ((long[]) buf[4])[0] = rslt.getLong(3);
                  ((bool[]) buf[5])[0] = rslt.wasNull(3);
                  ((int[]) buf[6])[0] = rslt.getInt(4);
                  ((bool[]) buf[7])[0] = rslt.wasNull(4);
                  ((string[]) buf[8])[0] = rslt.getVarchar(5);
                  ((bool[]) buf[9])[0] = rslt.wasNull(5);
                  ((short[]) buf[10])[0] = rslt.getShort(6);
                  ((bool[]) buf[11])[0] = rslt.wasNull(6);
                  ((long[]) buf[12])[0] = rslt.getLong(7);
                  ((short[]) buf[13])[0] = rslt.getShort(8);
                  ((bool[]) buf[14])[0] = rslt.wasNull(8);
                  ((string[]) buf[15])[0] = rslt.getVarchar(9);
                  ((bool[]) buf[16])[0] = rslt.wasNull(9);
                  ((short[]) buf[17])[0] = rslt.getShort(10);
                  ((bool[]) buf[18])[0] = rslt.wasNull(10);
                  ((string[]) buf[19])[0] = rslt.getVarchar(11);
                  ((bool[]) buf[20])[0] = rslt.wasNull(11);
                  ((DateTime[]) buf[21])[0] = rslt.getGXDateTime(12);
                  ((string[]) buf[22])[0] = rslt.getVarchar(13);
                  ((bool[]) buf[23])[0] = rslt.wasNull(13);
                  ((long[]) buf[24])[0] = rslt.getLong(14);
                  ((bool[]) buf[25])[0] = rslt.wasNull(14);
                  ((long[]) buf[26])[0] = rslt.getLong(15);
                  ((bool[]) buf[27])[0] = rslt.wasNull(15);
                  ((string[]) buf[28])[0] = rslt.getString(16, 2);
                  ((bool[]) buf[29])[0] = rslt.wasNull(16);
                  ((string[]) buf[30])[0] = rslt.getString(17, 3);
                  ((bool[]) buf[31])[0] = rslt.wasNull(17);
                  ((string[]) buf[32])[0] = rslt.getVarchar(18);
                  ((bool[]) buf[33])[0] = rslt.wasNull(18);
                  ((string[]) buf[34])[0] = rslt.getVarchar(19);
                  ((bool[]) buf[35])[0] = rslt.wasNull(19);
                  ((string[]) buf[36])[0] = rslt.getVarchar(20);
                  ((bool[]) buf[37])[0] = rslt.wasNull(20);
                  ((DateTime[]) buf[38])[0] = rslt.getGXDate(21);
                  ((bool[]) buf[39])[0] = rslt.wasNull(21);
                  ((long[]) buf[40])[0] = rslt.getLong(22);
                  return;
               // The COUNT(*) result is read as an int.
               case 3 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  return;
               // Reads the CFERec row found by H008Q6. Its state column is read as a fixed
               // two-character string.
               case 4 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  ((short[]) buf[1])[0] = rslt.getShort(2);
                  ((string[]) buf[2])[0] = rslt.getVarchar(3);
                  ((long[]) buf[3])[0] = rslt.getLong(4);
                  ((long[]) buf[4])[0] = rslt.getLong(5);
                  ((decimal[]) buf[5])[0] = rslt.getDecimal(6);
                  ((string[]) buf[6])[0] = rslt.getString(7, 2);
                  return;
         }
      }

   }

}
