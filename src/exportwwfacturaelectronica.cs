/*
 * Exports one company's FacturaElectronica rows to a new .xlsx file and gives back the file's
 * relative name or an error message. execute copies the filters into fields, then executePrivate
 * runs the routines in order: open the document, write a bold title row, write one row per query
 * result, save and close. After the open and after the save, S151 closes the document, clears the
 * name and sets the message when the Excel object reports an error; a failed open ends the run at
 * once. The helper class builds the query per call, leaving out each filter that holds no value.
 */
using System;
using GeneXus.Utils;
using GeneXus.Procedure;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Office;
using GeneXus.Application;
namespace GeneXus.Programs {
   public class exportwwfacturaelectronica : GXProcedure
   {
      /// <summary>
      /// IsMain is false, so cleanup leaves the context's connections open for the caller.
      /// </summary>
      public exportwwfacturaelectronica( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// Copies the filters into the fields the routines read, runs the export, then hands back the
      /// file name and message; after a failed open or save the name is empty and the message holds
      /// the Excel object's error.
      /// </summary>
      public void execute( ref long aP0_empresaID , ref string aP1_FECabEstadoFactura , ref string aP2_FEEmiRznSoc ,
                           ref string aP3_FEEstadoEntreEmpresas , ref string aP4_FEFacturaIDUnico , ref DateTime aP5_FEFechaAltaFin ,
                           ref DateTime aP6_FEFechaAltaIni , ref DateTime aP7_FEFechaResumenIni , ref DateTime aP8_FEFechaResumenFin ,
                           ref int aP9_FEIDDocNro , ref string aP10_FEIDDocSerie , ref short aP11_FEIDDocTipoCFE , ref string aP12_FERECDOCRECEP ,
                           ref string aP13_FERecRznSocRecep , ref short aP14_SucursalCodDgiSuc , ref long aP15_FECabIdFiltro ,
                           ref string aP16_SoloConError , ref short aP17_FERespuestaConfirmada , ref bool aP18_ComprobantesExternos ,
                           out string aP19_ExcelFilename , out string aP20_ErrorMessage , string aP21_OrdenadoPor , ref long aP22_SobreIdFiltro )
      {
         this.AV8empresaID = aP0_empresaID;
         this.AV9FECabEstadoFactura = aP1_FECabEstadoFactura;
         this.AV10FEEmiRznSoc = aP2_FEEmiRznSoc;
         this.AV12FEFacturaIDUnico = aP4_FEFacturaIDUnico;
         this.AV13FEFechaAltaFin = aP5_FEFechaAltaFin;
         this.AV14FEFechaAltaIni = aP6_FEFechaAltaIni;
         this.AV17FEIDDocNro = aP9_FEIDDocNro;
         this.AV18FEIDDocSerie = aP10_FEIDDocSerie;
         this.AV19FEIDDocTipoCFE = aP11_FEIDDocTipoCFE;
         this.AV20FERECDOCRECEP = aP12_FERECDOCRECEP;
         this.AV21FERecRznSocRecep = aP13_FERecRznSocRecep;
         this.AV22SucursalCodDgiSuc = aP14_SucursalCodDgiSuc;
         this.AV23FECabIdFiltro = aP15_FECabIdFiltro;
         this.AV26ComprobantesExternos = aP18_ComprobantesExternos;
         initialize();
         executePrivate();
         aP19_ExcelFilename=this.AV27ExcelFilename;
         aP20_ErrorMessage=this.AV28ErrorMessage;
      }

      protected void executePrivate( )
      {
         // AV32CellRow is shared by the routines: S121 writes row 1 and S131 advances it before
         // each data row, so data starts on row 2.
         AV32CellRow = 1;
         // The query compares FEFacturaEsExterna with a number, so the flag becomes a short: true
         // gives 1, false gives 0.
         AV34FEFacturaEsExterna = (short)(AV26ComprobantesExternos ? 1 : 0);
         S111 ();
         // When the open failed, S151 has already closed the document and set both outputs, so
         // nothing else runs.
         if ( returnInSub )
         {
            this.cleanup();
            if (true) return;
         }
         S121 ();
         S131 ();
         S141 ();
         this.cleanup();
      }

      /// <summary>
      /// The tick count is written 18 wide with no decimals and trimmed, giving for example
      /// PublicTempStorage/WWFacturaElectronica-638000000000000000.xlsx.
      /// </summary>
      protected void S111( )
      {
         /* 'OPENDOCUMENT' Routine */
         AV27ExcelFilename = "PublicTempStorage/WWFacturaElectronica-" + StringUtil.Trim( StringUtil.Str( (decimal)(DateTime.Now.Ticks), 18, 0)) + ".xlsx";
         // The physical path is prepended only for opening, so the caller receives the relative
         // name.
         AV31ExcelDocument.Open(context.GetPhysicalPath( )+AV27ExcelFilename);
         S151 ();
      }

      protected void S121( )
      {
         /* 'WRITECOLUMNTITLES' Routine */
         AV35Titles = new string[] {"Id", "Tipo CFE", "Número", "Serie", "Fecha emisión", "Doc. receptor", "Razón social receptor", "Moneda", "Monto a pagar", "Estado", "ID único"};
         AV36Column = 0;
         // Titles are indexed from 0 but cells from 1, hence AV36Column+1; the 11 titles match the
         // 11 columns S131 writes.
         while ( AV36Column < AV35Titles.Length )
         {
            AV31ExcelDocument.get_Cells(AV32CellRow, AV36Column+1, 1, 1).Bold = 1;
            AV31ExcelDocument.get_Cells(AV32CellRow, AV36Column+1, 1, 1).Text = AV35Titles[AV36Column];
            AV36Column = (int)(AV36Column+1);
         }
      }

      /// <summary>
      /// dynParam must run before execute, because opening cursor 0 uses the statement built from
      /// these constraints; their order must match the helper's condition list.
      /// </summary>
      protected void S131( )
      {
         /* 'WRITEDATA' Routine */
         /* Receptor's document: FERECDocRecep (own vouchers) or the issuer's RUC (external ones) */
         pr_default.dynParam(0, new Object[]{ new Object[]{ AV9FECabEstadoFactura, AV14FEFechaAltaIni, AV13FEFechaAltaFin, AV10FEEmiRznSoc, AV12FEFacturaIDUnico, AV17FEIDDocNro,
                                              AV18FEIDDocSerie, AV19FEIDDocTipoCFE, (AV26ComprobantesExternos ? "" : AV20FERECDOCRECEP), (AV26ComprobantesExternos ? AV20FERECDOCRECEP : ""),
                                              AV21FERecRznSocRecep, AV22SucursalCodDgiSuc, AV23FECabIdFiltro } });
         // For the LIKE filters, trailing spaces are trimmed and the value is padded with % to 150
         // characters, so "ACME" matches any name starting with ACME; the unpadded value in the
         // constraints decides whether the filter applies.
         lV10FEEmiRznSoc = StringUtil.PadR( StringUtil.RTrim( AV10FEEmiRznSoc), 150, "%");
         lV21FERecRznSocRecep = StringUtil.PadR( StringUtil.RTrim( AV21FERecRznSocRecep), 150, "%");
         /* Using cursor P007A2 */
         pr_default.execute(0, new Object[] {AV8empresaID, AV34FEFacturaEsExterna, AV9FECabEstadoFactura, AV14FEFechaAltaIni, AV13FEFechaAltaFin, lV10FEEmiRznSoc, AV12FEFacturaIDUnico, AV17FEIDDocNro, AV18FEIDDocSerie, AV19FEIDDocTipoCFE, AV20FERECDOCRECEP, AV20FERECDOCRECEP, lV21FERecRznSocRecep, AV22SucursalCodDgiSuc, AV23FECabIdFiltro});
         // Status 101 means no row is left; each readNext overwrites the one-element P007A2
         // arrays, so [0] holds the current row.
         while ( (pr_default.getStatus(0) != 101) )
         {
            AV32CellRow = (int)(AV32CellRow+1);
            AV31ExcelDocument.get_Cells(AV32CellRow, 1, 1, 1).Number = P007A2_A3FECabId[0];
            AV31ExcelDocument.get_Cells(AV32CellRow, 2, 1, 1).Number = P007A2_A4FEIDDocTipoCFE[0];
            AV31ExcelDocument.get_Cells(AV32CellRow, 3, 1, 1).Number = P007A2_A6FEIDDocNro[0];
            AV31ExcelDocument.get_Cells(AV32CellRow, 4, 1, 1).Text = StringUtil.RTrim( P007A2_A5FEIDDocSerie[0]);
            AV31ExcelDocument.get_Cells(AV32CellRow, 5, 1, 1).Date = P007A2_A7FEIDDocFchEmis[0];
            AV31ExcelDocument.get_Cells(AV32CellRow, 6, 1, 1).Text = StringUtil.RTrim( P007A2_A27FERECDocRecep[0]);
            AV31ExcelDocument.get_Cells(AV32CellRow, 7, 1, 1).Text = StringUtil.RTrim( P007A2_A28FERECRznSocRecep[0]);
            AV31ExcelDocument.get_Cells(AV32CellRow, 8, 1, 1).Text = StringUtil.RTrim( P007A2_A34FETOTTpoMoneda[0]);
            AV31ExcelDocument.get_Cells(AV32CellRow, 9, 1, 1).Number = (double)(P007A2_A55FETOTMntPagar[0]);
            AV31ExcelDocument.get_Cells(AV32CellRow, 10, 1, 1).Text = StringUtil.RTrim( P007A2_A103FECabEstadoFactura[0]);
            AV31ExcelDocument.get_Cells(AV32CellRow, 11, 1, 1).Text = StringUtil.RTrim( P007A2_A321FEFacturaIdUnico[0]);
            pr_default.readNext(0);
         }
         pr_default.close(0);
      }

      protected void S141( )
      {
         /* 'CLOSEDOCUMENT' Routine */
         AV31ExcelDocument.Save();
         // When the save fails, S151 has already closed the document, so Close runs only after a
         // successful save.
         S151 ();
         if ( ! returnInSub )
         {
            AV31ExcelDocument.Close();
         }
      }

      /// <summary>
      /// Resets returnInSub on every call so an earlier result does not carry over; on an error it
      /// empties the file name and puts ErrDescription after the Spanish prefix in the message.
      /// </summary>
      protected void S151( )
      {
         /* 'CHECKSTATUS' Routine */
         returnInSub = false;
         if ( AV31ExcelDocument.ErrCode != 0 )
         {
            AV27ExcelFilename = "";
            AV28ErrorMessage = "No se pudo generar la planilla: " + AV31ExcelDocument.ErrDescription;
            AV31ExcelDocument.Close();
            returnInSub = true;
         }
      }

      /// <summary>
      /// Connections are closed only when this runs as the main program, which the constructor sets
      /// to false.
      /// </summary>
      public override void cleanup( )
      {
         if ( IsMain )
         {
            context.CloseConnections();
         }
         ExitApp();
      }

      /// <summary>
      /// The eleven one-element arrays are both the fields S131 reads and the buffer getResults
      /// fills; their order must match getResults' buf indexes and the SELECT's columns.
      /// </summary>
      public override void initialize( )
      {
         AV28ErrorMessage = "";
         AV31ExcelDocument = new ExcelDocumentI();
         pr_default = new DataStoreProvider(context, new exportwwfacturaelectronica__default(),
            new Object[][] {
                new Object[] {
               P007A2_A3FECabId = new long[1] , P007A2_A4FEIDDocTipoCFE = new short[1] , P007A2_A6FEIDDocNro = new int[1] ,
               P007A2_A5FEIDDocSerie = new string[1] , P007A2_A7FEIDDocFchEmis = new DateTime[1] ,
               P007A2_A27FERECDocRecep = new string[1] , P007A2_A28FERECRznSocRecep = new string[1] , P007A2_A34FETOTTpoMoneda = new string[1] ,
               P007A2_A55FETOTMntPagar = new decimal[1] , P007A2_A103FECabEstadoFactura = new string[1] , P007A2_A321FEFacturaIdUnico = new string[1]
               }
            }
         );
      }

      private short AV19FEIDDocTipoCFE , AV22SucursalCodDgiSuc , AV34FEFacturaEsExterna ;
      private int AV17FEIDDocNro , AV32CellRow , AV36Column ;
      private long AV8empresaID , AV23FECabIdFiltro ;
      private string AV9FECabEstadoFactura , AV10FEEmiRznSoc , AV12FEFacturaIDUnico , AV18FEIDDocSerie , AV20FERECDOCRECEP , AV21FERecRznSocRecep ,
                     AV27ExcelFilename , AV28ErrorMessage , lV10FEEmiRznSoc , lV21FERecRznSocRecep ;
      private DateTime AV13FEFechaAltaFin , AV14FEFechaAltaIni ;
      private bool AV26ComprobantesExternos , returnInSub ;
      private string[] AV35Titles ;
      private string[] P007A2_A5FEIDDocSerie , P007A2_A27FERECDocRecep , P007A2_A28FERECRznSocRecep , P007A2_A34FETOTTpoMoneda ,
                       P007A2_A103FECabEstadoFactura , P007A2_A321FEFacturaIdUnico ;
      private ExcelDocumentI AV31ExcelDocument ;
      private IDataStoreProvider pr_default ;
      private long[] P007A2_A3FECabId ;
      private short[] P007A2_A4FEIDDocTipoCFE ;
      private int[] P007A2_A6FEIDDocNro ;
      private DateTime[] P007A2_A7FEIDDocFchEmis ;
      private decimal[] P007A2_A55FETOTMntPagar ;
   }

   /// <summary>
   /// Describes cursor P007A2 for the data store provider: its parameters, how its statement is
   /// built from the filters and how each row is copied into the buffers.
   /// </summary>
   public class exportwwfacturaelectronica__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Returns the SQL text and a 15-entry skip array indexed like the cursor's parameters:
      /// entries 0 and 1 (company and external flag) are always bound, and constraint GXi maps to
      /// parameter GXi+2. Example: with only FEIDDocNro = 57 given, the WHERE holds the two fixed
      /// conditions and FEIDDocNro = :AV17FEIDDocNro, and every other entry from 2 to 14 is 1.
      /// </summary>
      protected Object[] conditional_P007A2( IGxContext context ,
                                             Object[] dynConstraints )
      {
         System.Text.StringBuilder sWhereString = new System.Text.StringBuilder();
         string scmdbuf;
         short[] GXv_int1 = new short[15];
         Object[] GXv_Object2 = new Object[2];
         /* Filters of parameters 2 to 14, each only when its constraint is given (not blank, 0 nor the empty date) */
         /* The FEFechaAlta range is the panel's "Fecha emisión" filter: it bounds FEIDDocFchEmis, as the panel's list does */
         string[] GXv_char3 = new string[] {"FECabEstadoFactura = :AV9FECabEstadoFactura", "FEIDDocFchEmis >= :AV14FEFechaAltaIni", "FEIDDocFchEmis <= :AV13FEFechaAltaFin",
            "FEEMIRznSoc like :lV10FEEmiRznSoc", "FEFacturaIdUnico = :AV12FEFacturaIDUnico", "FEIDDocNro = :AV17FEIDDocNro", "FEIDDocSerie = :AV18FEIDDocSerie",
            "FEIDDocTipoCFE = :AV19FEIDDocTipoCFE", "FERECDocRecep = :AV20FERECDOCRECEP", "CAST(FEEMIRUCEmisor AS VARCHAR(20)) = :AV20FERECDOCRECEP1",
            "FERECRznSocRecep like :lV21FERecRznSocRecep", "FEEMICdgDGISucur = :AV22SucursalCodDgiSuc", "FECabId = :AV23FECabIdFiltro"};
         scmdbuf = "SELECT FECabId, FEIDDocTipoCFE, FEIDDocNro, FEIDDocSerie, FEIDDocFchEmis, FERECDocRecep, FERECRznSocRecep, FETOTTpoMoneda, FETOTMntPagar, FECabEstadoFactura, FEFacturaIdUnico FROM FacturaElectronica";
         AddWhere(sWhereString, "(EmpresaId = :AV8empresaID)");
         AddWhere(sWhereString, "(FEFacturaEsExterna = :AV34FEFacturaEsExterna)");
         for ( int GXi = 0 ; GXi < GXv_char3.Length ; GXi++ )
         {
            Object GXv_val = dynConstraints[GXi];
            // A value counts as given when a string is not blank after trimming, a date is not
            // DateTime.MinValue, or anything else converts to a nonzero decimal; so document
            // number 0 or branch 0 never filters.
            if ( GXv_val is string ? StringUtil.RTrim( (string)GXv_val) != "" : ( GXv_val is DateTime ? (DateTime)GXv_val != DateTime.MinValue : Convert.ToDecimal( GXv_val) != 0 ) )
            {
               AddWhere(sWhereString, "("+GXv_char3[GXi]+")");
            }
            else
            {
               // S131 puts the receptor document in only one of constraints 8 and 9, so when it is
               // given exactly one of parameters 10 and 11 stays bound: 10 for own vouchers, 11
               // for external ones.
               GXv_int1[GXi+2] = 1;
            }
         }
         scmdbuf += sWhereString;
         // Sheet rows follow FEFechaAlta and then FECabId within the company.
         scmdbuf += " ORDER BY EmpresaId, FEFechaAlta, FECabId";
         GXv_Object2[0] = scmdbuf;
         GXv_Object2[1] = GXv_int1;
         return GXv_Object2 ;
      }

      public override Object [] getDynamicStatement( int cursor , IGxContext context , Object [] dynConstraints )
      {
         switch ( cursor )
         {
               case 0 :
                     return conditional_P007A2(context, dynConstraints);
         }
         return base.getDynamicStatement(cursor, context, dynConstraints);
      }

      /// <summary>
      /// Builds the definitions on first use; position 0 of the array is the cursor number S131
      /// passes to execute and readNext.
      /// </summary>
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
       };
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP007A2;
            // Order and names match the :name markers in the conditions and the 15 values S131
            // passes; the receptor document has two entries, one per alternative condition.
            prmP007A2 = new Object[] {
            new ParDef("AV8empresaID",GXType.Int64,10,0) , new ParDef("AV34FEFacturaEsExterna",GXType.Int16,1,0) , new ParDef("AV9FECabEstadoFactura",GXType.VarChar,2,0) ,
            new ParDef("AV14FEFechaAltaIni",GXType.Date,8,0) , new ParDef("AV13FEFechaAltaFin",GXType.Date,8,0) , new ParDef("lV10FEEmiRznSoc",GXType.VarChar,150,0) ,
            new ParDef("AV12FEFacturaIDUnico",GXType.VarChar,40,0) , new ParDef("AV17FEIDDocNro",GXType.Int32,9,0) , new ParDef("AV18FEIDDocSerie",GXType.VarChar,10,0) ,
            new ParDef("AV19FEIDDocTipoCFE",GXType.Int16,3,0) , new ParDef("AV20FERECDOCRECEP",GXType.VarChar,20,0) , new ParDef("AV20FERECDOCRECEP1",GXType.VarChar,20,0) ,
            new ParDef("lV21FERecRznSocRecep",GXType.VarChar,150,0) , new ParDef("AV22SucursalCodDgiSuc",GXType.Int16,4,0) , new ParDef("AV23FECabIdFiltro",GXType.Int64,10,0)
            };
            // The statement text is a placeholder: the dynamic flag (true) makes the provider use
            // the text built by getDynamicStatement instead.
            def= new CursorDef[] {
                new CursorDef("P007A2", "scmdbuf",false, GxErrorMask.GX_NOMASK, false, this,prmP007A2,100, GxCacheFrequency.OFF ,true,false )
            };
         }
      }

      /// <summary>
      /// SELECT column n (counted from 1) goes into buf[n-1][0], replacing the previous row's
      /// value.
      /// </summary>
      public void getResults( int cursor , IFieldGetter rslt , Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  ((short[]) buf[1])[0] = rslt.getShort(2);
                  ((int[]) buf[2])[0] = rslt.getInt(3);
                  ((string[]) buf[3])[0] = rslt.getVarchar(4);
                  ((DateTime[]) buf[4])[0] = rslt.getGXDate(5);
                  ((string[]) buf[5])[0] = rslt.getVarchar(6);
                  ((string[]) buf[6])[0] = rslt.getVarchar(7);
                  ((string[]) buf[7])[0] = rslt.getVarchar(8);
                  ((decimal[]) buf[8])[0] = rslt.getDecimal(9);
                  ((string[]) buf[9])[0] = rslt.getVarchar(10);
                  ((string[]) buf[10])[0] = rslt.getVarchar(11);
                  return;
         }
      }

   }

}
