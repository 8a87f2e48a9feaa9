/*
               File: ExportWWFacturaElectronica
        Description: Export WWFacturaElectronica
             Author: GeneXus C# Generator
       Program type: Main program
               Main DBMS: PostgreSQL
*/
using System;
using System.Collections;
using GeneXus.Utils;
using GeneXus.Procedure;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Office;
using GeneXus.Application;
namespace GeneXus.Programs {
   public class exportwwfacturaelectronica : GXProcedure
   {
      public exportwwfacturaelectronica( )
      {
         context = new GxContext(  );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public exportwwfacturaelectronica( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( ref long aP0_empresaID ,
                           ref string aP1_FECabEstadoFactura ,
                           ref string aP2_FEEmiRznSoc ,
                           ref string aP3_FEEstadoEntreEmpresas ,
                           ref string aP4_FEFacturaIDUnico ,
                           ref DateTime aP5_FEFechaAltaFin ,
                           ref DateTime aP6_FEFechaAltaIni ,
                           ref DateTime aP7_FEFechaResumenIni ,
                           ref DateTime aP8_FEFechaResumenFin ,
                           ref int aP9_FEIDDocNro ,
                           ref string aP10_FEIDDocSerie ,
                           ref short aP11_FEIDDocTipoCFE ,
                           ref string aP12_FERECDOCRECEP ,
                           ref string aP13_FERecRznSocRecep ,
                           ref short aP14_SucursalCodDgiSuc ,
                           ref long aP15_FECabIdFiltro ,
                           ref string aP16_SoloConError ,
                           ref short aP17_FERespuestaConfirmada ,
                           ref bool aP18_ComprobantesExternos ,
                           out string aP19_ExcelFilename ,
                           out string aP20_ErrorMessage ,
                           string aP21_OrdenadoPor ,
                           ref long aP22_SobreIdFiltro )
      {
         this.AV8empresaID = aP0_empresaID;
         this.AV9FECabEstadoFactura = aP1_FECabEstadoFactura;
         this.AV10FEEmiRznSoc = aP2_FEEmiRznSoc;
         this.AV11FEEstadoEntreEmpresas = aP3_FEEstadoEntreEmpresas;
         this.AV12FEFacturaIDUnico = aP4_FEFacturaIDUnico;
         this.AV13FEFechaAltaFin = aP5_FEFechaAltaFin;
         this.AV14FEFechaAltaIni = aP6_FEFechaAltaIni;
         this.AV15FEFechaResumenIni = aP7_FEFechaResumenIni;
         this.AV16FEFechaResumenFin = aP8_FEFechaResumenFin;
         this.AV17FEIDDocNro = aP9_FEIDDocNro;
         this.AV18FEIDDocSerie = aP10_FEIDDocSerie;
         this.AV19FEIDDocTipoCFE = aP11_FEIDDocTipoCFE;
         this.AV20FERECDOCRECEP = aP12_FERECDOCRECEP;
         this.AV21FERecRznSocRecep = aP13_FERecRznSocRecep;
         this.AV22SucursalCodDgiSuc = aP14_SucursalCodDgiSuc;
         this.AV23FECabIdFiltro = aP15_FECabIdFiltro;
         this.AV24SoloConError = aP16_SoloConError;
         this.AV25FERespuestaConfirmada = aP17_FERespuestaConfirmada;
         this.AV26ComprobantesExternos = aP18_ComprobantesExternos;
         this.AV27ExcelFilename = "" ;
         this.AV28ErrorMessage = "" ;
         this.AV29OrdenadoPor = aP21_OrdenadoPor;
         this.AV30SobreIdFiltro = aP22_SobreIdFiltro;
         initialize();
         executePrivate();
         aP0_empresaID=this.AV8empresaID;
         aP1_FECabEstadoFactura=this.AV9FECabEstadoFactura;
         aP2_FEEmiRznSoc=this.AV10FEEmiRznSoc;
         aP3_FEEstadoEntreEmpresas=this.AV11FEEstadoEntreEmpresas;
         aP4_FEFacturaIDUnico=this.AV12FEFacturaIDUnico;
         aP5_FEFechaAltaFin=this.AV13FEFechaAltaFin;
         aP6_FEFechaAltaIni=this.AV14FEFechaAltaIni;
         aP7_FEFechaResumenIni=this.AV15FEFechaResumenIni;
         aP8_FEFechaResumenFin=this.AV16FEFechaResumenFin;
         aP9_FEIDDocNro=this.AV17FEIDDocNro;
         aP10_FEIDDocSerie=this.AV18FEIDDocSerie;
         aP11_FEIDDocTipoCFE=this.AV19FEIDDocTipoCFE;
         aP12_FERECDOCRECEP=this.AV20FERECDOCRECEP;
         aP13_FERecRznSocRecep=this.AV21FERecRznSocRecep;
         aP14_SucursalCodDgiSuc=this.AV22SucursalCodDgiSuc;
         aP15_FECabIdFiltro=this.AV23FECabIdFiltro;
         aP16_SoloConError=this.AV24SoloConError;
         aP17_FERespuestaConfirmada=this.AV25FERespuestaConfirmada;
         aP18_ComprobantesExternos=this.AV26ComprobantesExternos;
         aP19_ExcelFilename=this.AV27ExcelFilename;
         aP20_ErrorMessage=this.AV28ErrorMessage;
         aP22_SobreIdFiltro=this.AV30SobreIdFiltro;
      }

      protected void executePrivate( )
      {
         /* GeneXus formulas */
         /* Output device settings */
         AV32CellRow = 1;
         AV33FirstColumn = 1;
         if ( AV26ComprobantesExternos )
         {
            AV34FEFacturaEsExterna = 1;
         }
         else
         {
            AV34FEFacturaEsExterna = 0;
         }
         /* Execute user subroutine: 'OPENDOCUMENT' */
         S111 ();
         if ( returnInSub )
         {
            this.cleanup();
            if (true) return;
         }
         /* Execute user subroutine: 'WRITECOLUMNTITLES' */
         S121 ();
         if ( returnInSub )
         {
            this.cleanup();
            if (true) return;
         }
         /* Execute user subroutine: 'WRITEDATA' */
         S131 ();
         if ( returnInSub )
         {
            this.cleanup();
            if (true) return;
         }
         /* Execute user subroutine: 'CLOSEDOCUMENT' */
         S141 ();
         if ( returnInSub )
         {
            this.cleanup();
            if (true) return;
         }
         this.cleanup();
      }

      protected void S111( )
      {
         /* 'OPENDOCUMENT' Routine */
         returnInSub = false;
         AV27ExcelFilename = "PublicTempStorage/WWFacturaElectronica-" + StringUtil.Trim( StringUtil.Str( (decimal)(DateTime.Now.Ticks), 18, 0)) + ".xlsx";
         AV31ExcelDocument.Open(context.GetPhysicalPath( )+AV27ExcelFilename);
         /* Execute user subroutine: 'CHECKSTATUS' */
         S151 ();
         if ( returnInSub )
         {
            returnInSub = true;
            if (true) return;
         }
      }

      protected void S121( )
      {
         /* 'WRITECOLUMNTITLES' Routine */
         returnInSub = false;
         AV31ExcelDocument.get_Cells(AV32CellRow, AV33FirstColumn+0, 1, 1).Bold = 1;
         AV31ExcelDocument.get_Cells(AV32CellRow, AV33FirstColumn+0, 1, 1).Text = "Empresa";
         AV31ExcelDocument.get_Cells(AV32CellRow, AV33FirstColumn+1, 1, 1).Bold = 1;
         AV31ExcelDocument.get_Cells(AV32CellRow, AV33FirstColumn+1, 1, 1).Text = "Id";
         AV31ExcelDocument.get_Cells(AV32CellRow, AV33FirstColumn+2, 1, 1).Bold = 1;
         AV31ExcelDocument.get_Cells(AV32CellRow, AV33FirstColumn+2, 1, 1).Text = "Tipo CFE";
         AV31ExcelDocument.get_Cells(AV32CellRow, AV33FirstColumn+3, 1, 1).Bold = 1;
         AV31ExcelDocument.get_Cells(AV32CellRow, AV33FirstColumn+3, 1, 1).Text = "Número";
         AV31ExcelDocument.get_Cells(AV32CellRow, AV33FirstColumn+4, 1, 1).Bold = 1;
         AV31ExcelDocument.get_Cells(AV32CellRow, AV33FirstColumn+4, 1, 1).Text = "Serie";
         AV31ExcelDocument.get_Cells(AV32CellRow, AV33FirstColumn+5, 1, 1).Bold = 1;
         AV31ExcelDocument.get_Cells(AV32CellRow, AV33FirstColumn+5, 1, 1).Text = "Fecha emisión";
         AV31ExcelDocument.get_Cells(AV32CellRow, AV33FirstColumn+6, 1, 1).Bold = 1;
         AV31ExcelDocument.get_Cells(AV32CellRow, AV33FirstColumn+6, 1, 1).Text = "RUC emisor";
         AV31ExcelDocument.get_Cells(AV32CellRow, AV33FirstColumn+7, 1, 1).Bold = 1;
         AV31ExcelDocument.get_Cells(AV32CellRow, AV33FirstColumn+7, 1, 1).Text = "Razón social emisor";
         AV31ExcelDocument.get_Cells(AV32CellRow, AV33FirstColumn+8, 1, 1).Bold = 1;
         AV31ExcelDocument.get_Cells(AV32CellRow, AV33FirstColumn+8, 1, 1).Text = "Doc. receptor";
         AV31ExcelDocument.get_Cells(AV32CellRow, AV33FirstColumn+9, 1, 1).Bold = 1;
         AV31ExcelDocument.get_Cells(AV32CellRow, AV33FirstColumn+9, 1, 1).Text = "Razón social receptor";
         AV31ExcelDocument.get_Cells(AV32CellRow, AV33FirstColumn+10, 1, 1).Bold = 1;
         AV31ExcelDocument.get_Cells(AV32CellRow, AV33FirstColumn+10, 1, 1).Text = "Moneda";
         AV31ExcelDocument.get_Cells(AV32CellRow, AV33FirstColumn+11, 1, 1).Bold = 1;
         AV31ExcelDocument.get_Cells(AV32CellRow, AV33FirstColumn+11, 1, 1).Text = "Monto a pagar";
         AV31ExcelDocument.get_Cells(AV32CellRow, AV33FirstColumn+12, 1, 1).Bold = 1;
         AV31ExcelDocument.get_Cells(AV32CellRow, AV33FirstColumn+12, 1, 1).Text = "Estado";
         AV31ExcelDocument.get_Cells(AV32CellRow, AV33FirstColumn+13, 1, 1).Bold = 1;
         AV31ExcelDocument.get_Cells(AV32CellRow, AV33FirstColumn+13, 1, 1).Text = "Sobre";
         AV31ExcelDocument.get_Cells(AV32CellRow, AV33FirstColumn+14, 1, 1).Bold = 1;
         AV31ExcelDocument.get_Cells(AV32CellRow, AV33FirstColumn+14, 1, 1).Text = "Sobre EE";
         AV31ExcelDocument.get_Cells(AV32CellRow, AV33FirstColumn+15, 1, 1).Bold = 1;
         AV31ExcelDocument.get_Cells(AV32CellRow, AV33FirstColumn+15, 1, 1).Text = "ID único";
         AV31ExcelDocument.get_Cells(AV32CellRow, AV33FirstColumn+16, 1, 1).Bold = 1;
         AV31ExcelDocument.get_Cells(AV32CellRow, AV33FirstColumn+16, 1, 1).Text = "Fecha alta";
      }

      protected void S131( )
      {
         /* 'WRITEDATA' Routine */
         returnInSub = false;
         pr_default.dynParam(0, new Object[]{ new Object[]{
                                              AV9FECabEstadoFactura ,
                                              AV14FEFechaAltaIni ,
                                              AV13FEFechaAltaFin ,
                                              AV10FEEmiRznSoc ,
                                              AV12FEFacturaIDUnico ,
                                              AV17FEIDDocNro ,
                                              AV18FEIDDocSerie ,
                                              AV19FEIDDocTipoCFE ,
                                              AV20FERECDOCRECEP ,
                                              AV26ComprobantesExternos ,
                                              AV21FERecRznSocRecep ,
                                              AV22SucursalCodDgiSuc ,
                                              AV23FECabIdFiltro ,
                                              A103FECabEstadoFactura ,
                                              A7FEIDDocFchEmis ,
                                              A15FEEMIRznSoc ,
                                              A321FEFacturaIdUnico ,
                                              A6FEIDDocNro ,
                                              A5FEIDDocSerie ,
                                              A4FEIDDocTipoCFE ,
                                              A27FERECDocRecep ,
                                              A14FEEMIRUCEmisor ,
                                              A28FERECRznSocRecep ,
                                              A21FEEMICdgDGISucur ,
                                              A3FECabId ,
                                              AV8empresaID ,
                                              AV34FEFacturaEsExterna ,
                                              A1EmpresaId ,
                                              A310FEFacturaEsExterna } ,
                                              new int[]{
                                              }
         });
         lV10FEEmiRznSoc = StringUtil.PadR( StringUtil.RTrim( AV10FEEmiRznSoc), 150, "%");
         lV21FERecRznSocRecep = StringUtil.PadR( StringUtil.RTrim( AV21FERecRznSocRecep), 150, "%");
         /* Using cursor P007A2 */
         pr_default.execute(0, new Object[] {AV8empresaID, AV34FEFacturaEsExterna, AV9FECabEstadoFactura, AV14FEFechaAltaIni, AV13FEFechaAltaFin, lV10FEEmiRznSoc, AV12FEFacturaIDUnico, AV17FEIDDocNro, AV18FEIDDocSerie, AV19FEIDDocTipoCFE, AV20FERECDOCRECEP, AV20FERECDOCRECEP, lV21FERecRznSocRecep, AV22SucursalCodDgiSuc, AV23FECabIdFiltro});
         while ( (pr_default.getStatus(0) != 101) )
         {
            A1EmpresaId = P007A2_A1EmpresaId[0];
            A2FEFechaAlta = P007A2_A2FEFechaAlta[0];
            A3FECabId = P007A2_A3FECabId[0];
            A4FEIDDocTipoCFE = P007A2_A4FEIDDocTipoCFE[0];
            n4FEIDDocTipoCFE = P007A2_n4FEIDDocTipoCFE[0];
            A6FEIDDocNro = P007A2_A6FEIDDocNro[0];
            n6FEIDDocNro = P007A2_n6FEIDDocNro[0];
            A5FEIDDocSerie = P007A2_A5FEIDDocSerie[0];
            n5FEIDDocSerie = P007A2_n5FEIDDocSerie[0];
            A7FEIDDocFchEmis = P007A2_A7FEIDDocFchEmis[0];
            n7FEIDDocFchEmis = P007A2_n7FEIDDocFchEmis[0];
            A14FEEMIRUCEmisor = P007A2_A14FEEMIRUCEmisor[0];
            n14FEEMIRUCEmisor = P007A2_n14FEEMIRUCEmisor[0];
            A15FEEMIRznSoc = P007A2_A15FEEMIRznSoc[0];
            n15FEEMIRznSoc = P007A2_n15FEEMIRznSoc[0];
            A27FERECDocRecep = P007A2_A27FERECDocRecep[0];
            n27FERECDocRecep = P007A2_n27FERECDocRecep[0];
            A28FERECRznSocRecep = P007A2_A28FERECRznSocRecep[0];
            n28FERECRznSocRecep = P007A2_n28FERECRznSocRecep[0];
            A34FETOTTpoMoneda = P007A2_A34FETOTTpoMoneda[0];
            n34FETOTTpoMoneda = P007A2_n34FETOTTpoMoneda[0];
            A55FETOTMntPagar = P007A2_A55FETOTMntPagar[0];
            n55FETOTMntPagar = P007A2_n55FETOTMntPagar[0];
            A103FECabEstadoFactura = P007A2_A103FECabEstadoFactura[0];
            n103FECabEstadoFactura = P007A2_n103FECabEstadoFactura[0];
            A157SobreId = P007A2_A157SobreId[0];
            n157SobreId = P007A2_n157SobreId[0];
            A236SobreEEId = P007A2_A236SobreEEId[0];
            n236SobreEEId = P007A2_n236SobreEEId[0];
            A321FEFacturaIdUnico = P007A2_A321FEFacturaIdUnico[0];
            n321FEFacturaIdUnico = P007A2_n321FEFacturaIdUnico[0];
            A21FEEMICdgDGISucur = P007A2_A21FEEMICdgDGISucur[0];
            n21FEEMICdgDGISucur = P007A2_n21FEEMICdgDGISucur[0];
            A310FEFacturaEsExterna = P007A2_A310FEFacturaEsExterna[0];
            n310FEFacturaEsExterna = P007A2_n310FEFacturaEsExterna[0];
            AV32CellRow = (int)(AV32CellRow+1);
            /* Write columns */
            AV31ExcelDocument.get_Cells(AV32CellRow, AV33FirstColumn+0, 1, 1).Number = A1EmpresaId;
            AV31ExcelDocument.get_Cells(AV32CellRow, AV33FirstColumn+1, 1, 1).Number = A3FECabId;
            AV31ExcelDocument.get_Cells(AV32CellRow, AV33FirstColumn+2, 1, 1).Number = A4FEIDDocTipoCFE;
            AV31ExcelDocument.get_Cells(AV32CellRow, AV33FirstColumn+3, 1, 1).Number = A6FEIDDocNro;
            AV31ExcelDocument.get_Cells(AV32CellRow, AV33FirstColumn+4, 1, 1).Text = StringUtil.RTrim( A5FEIDDocSerie);
            AV31ExcelDocument.get_Cells(AV32CellRow, AV33FirstColumn+5, 1, 1).Date = A7FEIDDocFchEmis;
            AV31ExcelDocument.get_Cells(AV32CellRow, AV33FirstColumn+6, 1, 1).Number = A14FEEMIRUCEmisor;
            AV31ExcelDocument.get_Cells(AV32CellRow, AV33FirstColumn+7, 1, 1).Text = StringUtil.RTrim( A15FEEMIRznSoc);
            AV31ExcelDocument.get_Cells(AV32CellRow, AV33FirstColumn+8, 1, 1).Text = StringUtil.RTrim( A27FERECDocRecep);
            AV31ExcelDocument.get_Cells(AV32CellRow, AV33FirstColumn+9, 1, 1).Text = StringUtil.RTrim( A28FERECRznSocRecep);
            AV31ExcelDocument.get_Cells(AV32CellRow, AV33FirstColumn+10, 1, 1).Text = StringUtil.RTrim( A34FETOTTpoMoneda);
            AV31ExcelDocument.get_Cells(AV32CellRow, AV33FirstColumn+11, 1, 1).Number = (double)(A55FETOTMntPagar);
            AV31ExcelDocument.get_Cells(AV32CellRow, AV33FirstColumn+12, 1, 1).Text = StringUtil.RTrim( A103FECabEstadoFactura);
            AV31ExcelDocument.get_Cells(AV32CellRow, AV33FirstColumn+13, 1, 1).Number = A157SobreId;
            AV31ExcelDocument.get_Cells(AV32CellRow, AV33FirstColumn+14, 1, 1).Number = A236SobreEEId;
            AV31ExcelDocument.get_Cells(AV32CellRow, AV33FirstColumn+15, 1, 1).Text = StringUtil.RTrim( A321FEFacturaIdUnico);
            AV31ExcelDocument.get_Cells(AV32CellRow, AV33FirstColumn+16, 1, 1).Date = A2FEFechaAlta;
            pr_default.readNext(0);
         }
         pr_default.close(0);
      }

      protected void S141( )
      {
         /* 'CLOSEDOCUMENT' Routine */
         returnInSub = false;
         AV31ExcelDocument.Save();
         /* Execute user subroutine: 'CHECKSTATUS' */
         S151 ();
         if ( returnInSub )
         {
            returnInSub = true;
            if (true) return;
         }
         AV31ExcelDocument.Close();
      }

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
            if (true) return;
         }
      }

      public override void cleanup( )
      {
         if ( IsMain )
         {
            context.CloseConnections();
         }
         ExitApp();
      }

      public override void initialize( )
      {
         AV27ExcelFilename = "";
         AV28ErrorMessage = "";
         AV31ExcelDocument = new ExcelDocumentI();
         scmdbuf = "";
         lV10FEEmiRznSoc = "";
         lV21FERecRznSocRecep = "";
         A2FEFechaAlta = (DateTime)(DateTime.MinValue);
         A5FEIDDocSerie = "";
         A7FEIDDocFchEmis = DateTime.MinValue;
         A15FEEMIRznSoc = "";
         A27FERECDocRecep = "";
         A28FERECRznSocRecep = "";
         A34FETOTTpoMoneda = "";
         A103FECabEstadoFactura = "";
         A321FEFacturaIdUnico = "";
         P007A2_A1EmpresaId = new long[1] ;
         P007A2_A2FEFechaAlta = new DateTime[] {DateTime.MinValue} ;
         P007A2_A3FECabId = new long[1] ;
         P007A2_A4FEIDDocTipoCFE = new short[1] ;
         P007A2_n4FEIDDocTipoCFE = new bool[] {false} ;
         P007A2_A6FEIDDocNro = new int[1] ;
         P007A2_n6FEIDDocNro = new bool[] {false} ;
         P007A2_A5FEIDDocSerie = new string[] {""} ;
         P007A2_n5FEIDDocSerie = new bool[] {false} ;
         P007A2_A7FEIDDocFchEmis = new DateTime[] {DateTime.MinValue} ;
         P007A2_n7FEIDDocFchEmis = new bool[] {false} ;
         P007A2_A14FEEMIRUCEmisor = new long[1] ;
         P007A2_n14FEEMIRUCEmisor = new bool[] {false} ;
         P007A2_A15FEEMIRznSoc = new string[] {""} ;
         P007A2_n15FEEMIRznSoc = new bool[] {false} ;
         P007A2_A27FERECDocRecep = new string[] {""} ;
         P007A2_n27FERECDocRecep = new bool[] {false} ;
         P007A2_A28FERECRznSocRecep = new string[] {""} ;
         P007A2_n28FERECRznSocRecep = new bool[] {false} ;
         P007A2_A34FETOTTpoMoneda = new string[] {""} ;
         P007A2_n34FETOTTpoMoneda = new bool[] {false} ;
         P007A2_A55FETOTMntPagar = new decimal[1] ;
         P007A2_n55FETOTMntPagar = new bool[] {false} ;
         P007A2_A103FECabEstadoFactura = new string[] {""} ;
         P007A2_n103FECabEstadoFactura = new bool[] {false} ;
         P007A2_A157SobreId = new long[1] ;
         P007A2_n157SobreId = new bool[] {false} ;
         P007A2_A236SobreEEId = new long[1] ;
         P007A2_n236SobreEEId = new bool[] {false} ;
         P007A2_A321FEFacturaIdUnico = new string[] {""} ;
         P007A2_n321FEFacturaIdUnico = new bool[] {false} ;
         P007A2_A21FEEMICdgDGISucur = new short[1] ;
         P007A2_n21FEEMICdgDGISucur = new bool[] {false} ;
         P007A2_A310FEFacturaEsExterna = new short[1] ;
         P007A2_n310FEFacturaEsExterna = new bool[] {false} ;
         pr_default = new DataStoreProvider(context, new exportwwfacturaelectronica__default(),
            new Object[][] {
                new Object[] {
               P007A2_A1EmpresaId, P007A2_A2FEFechaAlta, P007A2_A3FECabId, P007A2_A4FEIDDocTipoCFE, P007A2_n4FEIDDocTipoCFE, P007A2_A6FEIDDocNro, P007A2_n6FEIDDocNro, P007A2_A5FEIDDocSerie, P007A2_n5FEIDDocSerie, P007A2_A7FEIDDocFchEmis,
               P007A2_n7FEIDDocFchEmis, P007A2_A14FEEMIRUCEmisor, P007A2_n14FEEMIRUCEmisor, P007A2_A15FEEMIRznSoc, P007A2_n15FEEMIRznSoc, P007A2_A27FERECDocRecep, P007A2_n27FERECDocRecep, P007A2_A28FERECRznSocRecep, P007A2_n28FERECRznSocRecep, P007A2_A34FETOTTpoMoneda,
               P007A2_n34FETOTTpoMoneda, P007A2_A55FETOTMntPagar, P007A2_n55FETOTMntPagar, P007A2_A103FECabEstadoFactura, P007A2_n103FECabEstadoFactura, P007A2_A157SobreId, P007A2_n157SobreId, P007A2_A236SobreEEId, P007A2_n236SobreEEId, P007A2_A321FEFacturaIdUnico,
               P007A2_n321FEFacturaIdUnico, P007A2_A21FEEMICdgDGISucur, P007A2_n21FEEMICdgDGISucur, P007A2_A310FEFacturaEsExterna, P007A2_n310FEFacturaEsExterna
               }
            }
         );
         /* GeneXus formulas. */
      }

      private short AV19FEIDDocTipoCFE ;
      private short AV22SucursalCodDgiSuc ;
      private short AV25FERespuestaConfirmada ;
      private short AV34FEFacturaEsExterna ;
      private short A4FEIDDocTipoCFE ;
      private short A21FEEMICdgDGISucur ;
      private short A310FEFacturaEsExterna ;
      private int AV17FEIDDocNro ;
      private int AV32CellRow ;
      private int AV33FirstColumn ;
      private int A6FEIDDocNro ;
      private long AV8empresaID ;
      private long AV23FECabIdFiltro ;
      private long AV30SobreIdFiltro ;
      private long A1EmpresaId ;
      private long A3FECabId ;
      private long A14FEEMIRUCEmisor ;
      private long A157SobreId ;
      private long A236SobreEEId ;
      private decimal A55FETOTMntPagar ;
      private string AV9FECabEstadoFactura ;
      private string AV11FEEstadoEntreEmpresas ;
      private string AV24SoloConError ;
      private string AV29OrdenadoPor ;
      private string scmdbuf ;
      private string A103FECabEstadoFactura ;
      private string A34FETOTTpoMoneda ;
      private DateTime AV13FEFechaAltaFin ;
      private DateTime AV14FEFechaAltaIni ;
      private DateTime AV15FEFechaResumenIni ;
      private DateTime AV16FEFechaResumenFin ;
      private DateTime A2FEFechaAlta ;
      private DateTime A7FEIDDocFchEmis ;
      private bool AV26ComprobantesExternos ;
      private bool returnInSub ;
      private bool n4FEIDDocTipoCFE ;
      private bool n6FEIDDocNro ;
      private bool n5FEIDDocSerie ;
      private bool n7FEIDDocFchEmis ;
      private bool n14FEEMIRUCEmisor ;
      private bool n15FEEMIRznSoc ;
      private bool n27FERECDocRecep ;
      private bool n28FERECRznSocRecep ;
      private bool n34FETOTTpoMoneda ;
      private bool n55FETOTMntPagar ;
      private bool n103FECabEstadoFactura ;
      private bool n157SobreId ;
      private bool n236SobreEEId ;
      private bool n321FEFacturaIdUnico ;
      private bool n21FEEMICdgDGISucur ;
      private bool n310FEFacturaEsExterna ;
      private string AV10FEEmiRznSoc ;
      private string AV12FEFacturaIDUnico ;
      private string AV18FEIDDocSerie ;
      private string AV20FERECDOCRECEP ;
      private string AV21FERecRznSocRecep ;
      private string AV27ExcelFilename ;
      private string AV28ErrorMessage ;
      private string lV10FEEmiRznSoc ;
      private string lV21FERecRznSocRecep ;
      private string A5FEIDDocSerie ;
      private string A15FEEMIRznSoc ;
      private string A27FERECDocRecep ;
      private string A28FERECRznSocRecep ;
      private string A321FEFacturaIdUnico ;
      private ExcelDocumentI AV31ExcelDocument ;
      private IDataStoreProvider pr_default ;
      private long[] P007A2_A1EmpresaId ;
      private DateTime[] P007A2_A2FEFechaAlta ;
      private long[] P007A2_A3FECabId ;
      private short[] P007A2_A4FEIDDocTipoCFE ;
      private bool[] P007A2_n4FEIDDocTipoCFE ;
      private int[] P007A2_A6FEIDDocNro ;
      private bool[] P007A2_n6FEIDDocNro ;
      private string[] P007A2_A5FEIDDocSerie ;
      private bool[] P007A2_n5FEIDDocSerie ;
      private DateTime[] P007A2_A7FEIDDocFchEmis ;
      private bool[] P007A2_n7FEIDDocFchEmis ;
      private long[] P007A2_A14FEEMIRUCEmisor ;
      private bool[] P007A2_n14FEEMIRUCEmisor ;
      private string[] P007A2_A15FEEMIRznSoc ;
      private bool[] P007A2_n15FEEMIRznSoc ;
      private string[] P007A2_A27FERECDocRecep ;
      private bool[] P007A2_n27FERECDocRecep ;
      private string[] P007A2_A28FERECRznSocRecep ;
      private bool[] P007A2_n28FERECRznSocRecep ;
      private string[] P007A2_A34FETOTTpoMoneda ;
      private bool[] P007A2_n34FETOTTpoMoneda ;
      private decimal[] P007A2_A55FETOTMntPagar ;
      private bool[] P007A2_n55FETOTMntPagar ;
      private string[] P007A2_A103FECabEstadoFactura ;
      private bool[] P007A2_n103FECabEstadoFactura ;
      private long[] P007A2_A157SobreId ;
      private bool[] P007A2_n157SobreId ;
      private long[] P007A2_A236SobreEEId ;
      private bool[] P007A2_n236SobreEEId ;
      private string[] P007A2_A321FEFacturaIdUnico ;
      private bool[] P007A2_n321FEFacturaIdUnico ;
      private short[] P007A2_A21FEEMICdgDGISucur ;
      private bool[] P007A2_n21FEEMICdgDGISucur ;
      private short[] P007A2_A310FEFacturaEsExterna ;
      private bool[] P007A2_n310FEFacturaEsExterna ;
   }

   public class exportwwfacturaelectronica__default : DataStoreHelperBase, IDataStoreHelper
   {
      protected Object[] conditional_P007A2( IGxContext context ,
                                             string AV9FECabEstadoFactura ,
                                             DateTime AV14FEFechaAltaIni ,
                                             DateTime AV13FEFechaAltaFin ,
                                             string AV10FEEmiRznSoc ,
                                             string AV12FEFacturaIDUnico ,
                                             int AV17FEIDDocNro ,
                                             string AV18FEIDDocSerie ,
                                             short AV19FEIDDocTipoCFE ,
                                             string AV20FERECDOCRECEP ,
                                             bool AV26ComprobantesExternos ,
                                             string AV21FERecRznSocRecep ,
                                             short AV22SucursalCodDgiSuc ,
                                             long AV23FECabIdFiltro ,
                                             string A103FECabEstadoFactura ,
                                             DateTime A7FEIDDocFchEmis ,
                                             string A15FEEMIRznSoc ,
                                             string A321FEFacturaIdUnico ,
                                             int A6FEIDDocNro ,
                                             string A5FEIDDocSerie ,
                                             short A4FEIDDocTipoCFE ,
                                             string A27FERECDocRecep ,
                                             long A14FEEMIRUCEmisor ,
                                             string A28FERECRznSocRecep ,
                                             short A21FEEMICdgDGISucur ,
                                             long A3FECabId ,
                                             long AV8empresaID ,
                                             short AV34FEFacturaEsExterna ,
                                             long A1EmpresaId ,
                                             short A310FEFacturaEsExterna )
      {
         System.Text.StringBuilder sWhereString = new System.Text.StringBuilder();
         string scmdbuf;
         short[] GXv_int1 = new short[15];
         Object[] GXv_Object2 = new Object[2];
         scmdbuf = "SELECT EmpresaId, FEFechaAlta, FECabId, FEIDDocTipoCFE, FEIDDocNro, FEIDDocSerie, FEIDDocFchEmis, FEEMIRUCEmisor, FEEMIRznSoc, FERECDocRecep, FERECRznSocRecep, FETOTTpoMoneda, FETOTMntPagar, FECabEstadoFactura, SobreId, SobreEEId, FEFacturaIdUnico, FEEMICdgDGISucur, FEFacturaEsExterna FROM FacturaElectronica";
         AddWhere(sWhereString, "(EmpresaId = :AV8empresaID)");
         AddWhere(sWhereString, "(FEFacturaEsExterna = :AV34FEFacturaEsExterna)");
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9FECabEstadoFactura)) )
         {
            AddWhere(sWhereString, "(FECabEstadoFactura = :AV9FECabEstadoFactura)");
         }
         else
         {
            GXv_int1[2] = 1;
         }
         if ( ! (DateTime.MinValue==AV14FEFechaAltaIni) )
         {
            AddWhere(sWhereString, "(FEIDDocFchEmis >= :AV14FEFechaAltaIni)");
         }
         else
         {
            GXv_int1[3] = 1;
         }
         if ( ! (DateTime.MinValue==AV13FEFechaAltaFin) )
         {
            AddWhere(sWhereString, "(FEIDDocFchEmis <= :AV13FEFechaAltaFin)");
         }
         else
         {
            GXv_int1[4] = 1;
         }
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV10FEEmiRznSoc)) )
         {
            AddWhere(sWhereString, "(FEEMIRznSoc like :lV10FEEmiRznSoc)");
         }
         else
         {
            GXv_int1[5] = 1;
         }
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV12FEFacturaIDUnico)) )
         {
            AddWhere(sWhereString, "(FEFacturaIdUnico = :AV12FEFacturaIDUnico)");
         }
         else
         {
            GXv_int1[6] = 1;
         }
         if ( ! (0==AV17FEIDDocNro) )
         {
            AddWhere(sWhereString, "(FEIDDocNro = :AV17FEIDDocNro)");
         }
         else
         {
            GXv_int1[7] = 1;
         }
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV18FEIDDocSerie)) )
         {
            AddWhere(sWhereString, "(FEIDDocSerie = :AV18FEIDDocSerie)");
         }
         else
         {
            GXv_int1[8] = 1;
         }
         if ( ! (0==AV19FEIDDocTipoCFE) )
         {
            AddWhere(sWhereString, "(FEIDDocTipoCFE = :AV19FEIDDocTipoCFE)");
         }
         else
         {
            GXv_int1[9] = 1;
         }
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV20FERECDOCRECEP)) && ! AV26ComprobantesExternos )
         {
            AddWhere(sWhereString, "(FERECDocRecep = :AV20FERECDOCRECEP)");
         }
         else
         {
            GXv_int1[10] = 1;
         }
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV20FERECDOCRECEP)) && AV26ComprobantesExternos )
         {
            AddWhere(sWhereString, "(CAST(FEEMIRUCEmisor AS VARCHAR(20)) = :AV20FERECDOCRECEP1)");
         }
         else
         {
            GXv_int1[11] = 1;
         }
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV21FERecRznSocRecep)) )
         {
            AddWhere(sWhereString, "(FERECRznSocRecep like :lV21FERecRznSocRecep)");
         }
         else
         {
            GXv_int1[12] = 1;
         }
         if ( ! (0==AV22SucursalCodDgiSuc) )
         {
            AddWhere(sWhereString, "(FEEMICdgDGISucur = :AV22SucursalCodDgiSuc)");
         }
         else
         {
            GXv_int1[13] = 1;
         }
         if ( ! (0==AV23FECabIdFiltro) )
         {
            AddWhere(sWhereString, "(FECabId = :AV23FECabIdFiltro)");
         }
         else
         {
            GXv_int1[14] = 1;
         }
         scmdbuf += sWhereString;
         scmdbuf += " ORDER BY EmpresaId, FEFechaAlta, FECabId";
         GXv_Object2[0] = scmdbuf;
         GXv_Object2[1] = GXv_int1;
         return GXv_Object2 ;
      }

      public override Object [] getDynamicStatement( int cursor ,
                                                     IGxContext context ,
                                                     Object [] dynConstraints )
      {
         switch ( cursor )
         {
               case 0 :
                     return conditional_P007A2(context, (string)dynConstraints[0] , (DateTime)dynConstraints[1] , (DateTime)dynConstraints[2] , (string)dynConstraints[3] , (string)dynConstraints[4] , (int)dynConstraints[5] , (string)dynConstraints[6] , (short)dynConstraints[7] , (string)dynConstraints[8] , (bool)dynConstraints[9] , (string)dynConstraints[10] , (short)dynConstraints[11] , (long)dynConstraints[12] , (string)dynConstraints[13] , (DateTime)dynConstraints[14] , (string)dynConstraints[15] , (string)dynConstraints[16] , (int)dynConstraints[17] , (string)dynConstraints[18] , (short)dynConstraints[19] , (string)dynConstraints[20] , (long)dynConstraints[21] , (string)dynConstraints[22] , (short)dynConstraints[23] , (long)dynConstraints[24] , (long)dynConstraints[25] , (short)dynConstraints[26] , (long)dynConstraints[27] , (short)dynConstraints[28] );
         }
         return base.getDynamicStatement(cursor, context, dynConstraints);
      }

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
            prmP007A2 = new Object[] {
            new ParDef("AV8empresaID",GXType.Int64,10,0) ,
            new ParDef("AV34FEFacturaEsExterna",GXType.Int16,1,0) ,
            new ParDef("AV9FECabEstadoFactura",GXType.VarChar,2,0) ,
            new ParDef("AV14FEFechaAltaIni",GXType.Date,8,0) ,
            new ParDef("AV13FEFechaAltaFin",GXType.Date,8,0) ,
            new ParDef("lV10FEEmiRznSoc",GXType.VarChar,150,0) ,
            new ParDef("AV12FEFacturaIDUnico",GXType.VarChar,40,0) ,
            new ParDef("AV17FEIDDocNro",GXType.Int32,9,0) ,
            new ParDef("AV18FEIDDocSerie",GXType.VarChar,10,0) ,
            new ParDef("AV19FEIDDocTipoCFE",GXType.Int16,3,0) ,
            new ParDef("AV20FERECDOCRECEP",GXType.VarChar,20,0) ,
            new ParDef("AV20FERECDOCRECEP1",GXType.VarChar,20,0) ,
            new ParDef("lV21FERecRznSocRecep",GXType.VarChar,150,0) ,
            new ParDef("AV22SucursalCodDgiSuc",GXType.Int16,4,0) ,
            new ParDef("AV23FECabIdFiltro",GXType.Int64,10,0)
            };
            def= new CursorDef[] {
                new CursorDef("P007A2", "scmdbuf",false, GxErrorMask.GX_NOMASK, false, this,prmP007A2,100, GxCacheFrequency.OFF ,true,false )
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
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  ((DateTime[]) buf[1])[0] = rslt.getGXDateTime(2);
                  ((long[]) buf[2])[0] = rslt.getLong(3);
                  ((short[]) buf[3])[0] = rslt.getShort(4);
                  ((bool[]) buf[4])[0] = rslt.wasNull(4);
                  ((int[]) buf[5])[0] = rslt.getInt(5);
                  ((bool[]) buf[6])[0] = rslt.wasNull(5);
                  ((string[]) buf[7])[0] = rslt.getVarchar(6);
                  ((bool[]) buf[8])[0] = rslt.wasNull(6);
                  ((DateTime[]) buf[9])[0] = rslt.getGXDate(7);
                  ((bool[]) buf[10])[0] = rslt.wasNull(7);
                  ((long[]) buf[11])[0] = rslt.getLong(8);
                  ((bool[]) buf[12])[0] = rslt.wasNull(8);
                  ((string[]) buf[13])[0] = rslt.getVarchar(9);
                  ((bool[]) buf[14])[0] = rslt.wasNull(9);
                  ((string[]) buf[15])[0] = rslt.getVarchar(10);
                  ((bool[]) buf[16])[0] = rslt.wasNull(10);
                  ((string[]) buf[17])[0] = rslt.getVarchar(11);
                  ((bool[]) buf[18])[0] = rslt.wasNull(11);
                  ((string[]) buf[19])[0] = rslt.getVarchar(12);
                  ((bool[]) buf[20])[0] = rslt.wasNull(12);
                  ((decimal[]) buf[21])[0] = rslt.getDecimal(13);
                  ((bool[]) buf[22])[0] = rslt.wasNull(13);
                  ((string[]) buf[23])[0] = rslt.getVarchar(14);
                  ((bool[]) buf[24])[0] = rslt.wasNull(14);
                  ((long[]) buf[25])[0] = rslt.getLong(15);
                  ((bool[]) buf[26])[0] = rslt.wasNull(15);
                  ((long[]) buf[27])[0] = rslt.getLong(16);
                  ((bool[]) buf[28])[0] = rslt.wasNull(16);
                  ((string[]) buf[29])[0] = rslt.getVarchar(17);
                  ((bool[]) buf[30])[0] = rslt.wasNull(17);
                  ((short[]) buf[31])[0] = rslt.getShort(18);
                  ((bool[]) buf[32])[0] = rslt.wasNull(18);
                  ((short[]) buf[33])[0] = rslt.getShort(19);
                  ((bool[]) buf[34])[0] = rslt.wasNull(19);
                  return;
         }
      }

   }

}
