/*
 * Loads one page of filtered document rows into grid 115 and keeps that grid's paging position.
 * RF8Q2 sets up the grid, builds per-row control names and runs E118Q2. It then binds the filter
 * variables to cursor 1 and walks the result up to the end of the page, copying each row into the
 * A-fields and calling E148Q2 once per row. The paging helpers share GRID_nFirstRecordOnPage,
 * GRID_nRecordCount and GRID_nEOF with RF8Q2. subGrid_Recordcount counts matching rows on cursor 3
 * with the same filters, and the page-move methods shift the first-record offset by
 * subGrid_Recordsperpage.
 */
using GeneXus.Utils;
using GeneXus.Http;
using System.Web;
using System;

namespace GeneXus.Programs {
   public partial class wwfacturaelectronicapendientes : GXDataArea, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Refreshes grid 115 for the current page offset and filters; it reruns the same query from
      /// the first page once if the requested page yields no row.
      /// </summary>
      protected void RF8Q2( )
      {
         /* Grid Control */
         GridContainer.AddObjectProperty("GridName", "Grid");
         // An empty component context and "false" for master page are set before any row work, so
         // the grid container carries them for the whole refresh.
         GridContainer.AddObjectProperty("CmpContext", "");
         // InMasterPage is stored as the text "false", not as a boolean.
         GridContainer.AddObjectProperty("InMasterPage", "false");
         // PageSize takes subGrid_Recordsperpage, so it is the row count when subGrid_Rows is
         // positive and -1 when paging is off.
         GridContainer.PageSize = subGrid_Recordsperpage( );
         // wbStart is set to the grid number 115 here and wbEnd to the same number after the
         // query, around the rows written for this grid.
         wbStart = 115;
         // The row index restarts at 1 for each refresh, so every refresh names its rows from the
         // first one.
         nGXsfl_115_idx = 1;
         // Formats the row index as a four-digit, zero-padded suffix: index 1 gives Str "   1",
         // LTrim "1", PadL "0001".
         sGXsfl_115_idx = StringUtil.PadL( StringUtil.LTrim( StringUtil.Str( (decimal)(nGXsfl_115_idx), 4, 0)), 4, "0");
         // Each control name is its base name plus the row suffix, e.g. "vIMPRIMIR_0001" for row
         // 1, so names stay distinct per grid row.
         edtavImprimir_Internalname = "vIMPRIMIR_"+sGXsfl_115_idx;
         edtavDisplay_Internalname = "vDISPLAY_"+sGXsfl_115_idx;
         edtavEliminar_Internalname = "vELIMINAR_"+sGXsfl_115_idx;
         edtavDownload_Internalname = "vDOWNLOAD_"+sGXsfl_115_idx;
         // Names without a leading "v" belong to table columns (EMPRESAID, FECABID and so on),
         // while "v" names belong to form variables shown in the row.
         edtEmpresaId_Internalname = "EMPRESAID_"+sGXsfl_115_idx;
         edtFECabId_Internalname = "FECABID_"+sGXsfl_115_idx;
         cmbFEIDDocTipoCFE_Internalname = "FEIDDOCTIPOCFE_"+sGXsfl_115_idx;
         edtFEIDDocNro_Internalname = "FEIDDOCNRO_"+sGXsfl_115_idx;
         edtFEIDDocSerie_Internalname = "FEIDDOCSERIE_"+sGXsfl_115_idx;
         edtFEIDDocFchEmis_Internalname = "FEIDDOCFCHEMIS_"+sGXsfl_115_idx;
         edtFEEMIRUCEmisor_Internalname = "FEEMIRUCEMISOR_"+sGXsfl_115_idx;
         edtFEEMIRznSoc_Internalname = "FEEMIRZNSOC_"+sGXsfl_115_idx;
         edtFERECDocRecep_Internalname = "FERECDOCRECEP_"+sGXsfl_115_idx;
         edtFERECRznSocRecep_Internalname = "FERECRZNSOCRECEP_"+sGXsfl_115_idx;
         edtFETOTTpoMoneda_Internalname = "FETOTTPOMONEDA_"+sGXsfl_115_idx;
         edtFETOTMntPagar_Internalname = "FETOTMNTPAGAR_"+sGXsfl_115_idx;
         cmbFECabEstadoFactura_Internalname = "FECABESTADOFACTURA_"+sGXsfl_115_idx;
         edtavCferecestado_Internalname = "vCFERECESTADO_"+sGXsfl_115_idx;
         edtSobreId_Internalname = "SOBREID_"+sGXsfl_115_idx;
         edtSobreEEId_Internalname = "SOBREEEID_"+sGXsfl_115_idx;
         edtFEFacturaIdUnico_Internalname = "FEFACTURAIDUNICO_"+sGXsfl_115_idx;
         edtFEFechaAlta_Internalname = "FEFECHAALTA_"+sGXsfl_115_idx;
         // The full set of row names must be built before E118Q2 runs, so that any row control it
         // touches already has a name for row 1.
         edtavSubfefacturaidunico_Internalname = "vSUBFEFACTURAIDUNICO_"+sGXsfl_115_idx;
         /* Execute user event: E118Q2 */
         E118Q2 ();
         // The query runs only when context.wjLoc is blank and nUserReturn is not 1; if either was
         // set before or during E118Q2, no rows are loaded and WB8Q0 is not called.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( context.wjLoc)) && ( context.nUserReturn != 1 ) )
         {
            // The names are built again from the current suffix after E118Q2, so the rows read
            // below are bound to names that match sGXsfl_115_idx at this point.
            edtavImprimir_Internalname = "vIMPRIMIR_"+sGXsfl_115_idx;
            edtavDisplay_Internalname = "vDISPLAY_"+sGXsfl_115_idx;
            edtavEliminar_Internalname = "vELIMINAR_"+sGXsfl_115_idx;
            edtavDownload_Internalname = "vDOWNLOAD_"+sGXsfl_115_idx;
            edtEmpresaId_Internalname = "EMPRESAID_"+sGXsfl_115_idx;
            edtFECabId_Internalname = "FECABID_"+sGXsfl_115_idx;
            cmbFEIDDocTipoCFE_Internalname = "FEIDDOCTIPOCFE_"+sGXsfl_115_idx;
            edtFEIDDocNro_Internalname = "FEIDDOCNRO_"+sGXsfl_115_idx;
            edtFEIDDocSerie_Internalname = "FEIDDOCSERIE_"+sGXsfl_115_idx;
            edtFEIDDocFchEmis_Internalname = "FEIDDOCFCHEMIS_"+sGXsfl_115_idx;
            edtFEEMIRUCEmisor_Internalname = "FEEMIRUCEMISOR_"+sGXsfl_115_idx;
            edtFEEMIRznSoc_Internalname = "FEEMIRZNSOC_"+sGXsfl_115_idx;
            edtFERECDocRecep_Internalname = "FERECDOCRECEP_"+sGXsfl_115_idx;
            edtFERECRznSocRecep_Internalname = "FERECRZNSOCRECEP_"+sGXsfl_115_idx;
            edtFETOTTpoMoneda_Internalname = "FETOTTPOMONEDA_"+sGXsfl_115_idx;
            edtFETOTMntPagar_Internalname = "FETOTMNTPAGAR_"+sGXsfl_115_idx;
            cmbFECabEstadoFactura_Internalname = "FECABESTADOFACTURA_"+sGXsfl_115_idx;
            edtavCferecestado_Internalname = "vCFERECESTADO_"+sGXsfl_115_idx;
            edtSobreId_Internalname = "SOBREID_"+sGXsfl_115_idx;
            edtSobreEEId_Internalname = "SOBREEEID_"+sGXsfl_115_idx;
            edtFEFacturaIdUnico_Internalname = "FEFACTURAIDUNICO_"+sGXsfl_115_idx;
            edtFEFechaAlta_Internalname = "FEFECHAALTA_"+sGXsfl_115_idx;
            edtavSubfefacturaidunico_Internalname = "vSUBFEFACTURAIDUNICO_"+sGXsfl_115_idx;
            // Binds the filter variables (AV-prefixed) and the column attributes (A-prefixed) to
            // dynamic cursor 1 before it runs; cursors 2 and 3 get the same list so all three
            // apply the same conditions.
            pr_default.dynParam(1, new Object[]{ new Object[]{
                                                 AV48FEIDDocTipoCFE ,
                                                 AV38FECabIdFiltro ,
                                                 AV43FEFacturaIDUnico ,
                                                 AV35FEAdenda ,
                                                 AV41FEEmiRznSoc ,
                                                 AV76SucursalCodDgiSuc ,
                                                 A4FEIDDocTipoCFE ,
                                                 A3FECabId ,
                                                 A321FEFacturaIdUnico ,
                                                 A179FEAdenda ,
                                                 A15FEEMIRznSoc ,
                                                 A21FEEMICdgDGISucur ,
                                                 A103FECabEstadoFactura ,
                                                 A28FERECRznSocRecep ,
                                                 AV50FERecRznSocRecep ,
                                                 AV13ComprobantesExternos ,
                                                 A27FERECDocRecep ,
                                                 AV49FERECDOCRECEP ,
                                                 A14FEEMIRUCEmisor ,
                                                 A310FEFacturaEsExterna ,
                                                 AV26empresaID ,
                                                 AV44FEFechaAltaFin ,
                                                 A1EmpresaId ,
                                                 A7FEIDDocFchEmis ,
                                                 AV45FEFechaAltaIni } ,
                                                 new int[]{
                                                 2, 4, 7, 7, 7, 2, 2, 10, 4, 7, 10, 7, 10, 7, 10, 2, 10, 7, 10, 7, 10, 7, 10, 7, 10, 7, 4, 10, 2, 10, 4, 8, 4, 8, 10, 8
                                                 }
            });
            // Builds the padded copy of the receiver-name filter: right-trim, then pad with "%" to
            // 150 characters, so "Acme" becomes "Acme" followed by 146 "%" characters; the cursor
            // gets both this copy and the raw value.
            lV50FERecRznSocRecep = StringUtil.PadR( StringUtil.RTrim( AV50FERecRznSocRecep), 150, "%");
            // Sends the raw, unpadded filter value back to the client, so the screen never shows
            // the "%" padding.
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV50FERecRznSocRecep", AV50FERecRznSocRecep);
            lV50FERecRznSocRecep = StringUtil.PadR( StringUtil.RTrim( AV50FERecRznSocRecep), 150, "%");
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV50FERecRznSocRecep", AV50FERecRznSocRecep);
            // The adenda filter gets the same treatment with a length of 20000, so a long adenda
            // value keeps all its text before the padding.
            lV35FEAdenda = StringUtil.PadR( StringUtil.RTrim( AV35FEAdenda), 20000, "%");
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV35FEAdenda", AV35FEAdenda);
            // The emitter-name filter is padded to 150 like the receiver name; any new text filter
            // needs its own padded lV copy here and in the two later query blocks.
            lV41FEEmiRznSoc = StringUtil.PadR( StringUtil.RTrim( AV41FEEmiRznSoc), 150, "%");
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV41FEEmiRznSoc", AV41FEEmiRznSoc);
            /* Using cursor H008Q3 */
            pr_default.execute(1, new Object[] {AV26empresaID, AV44FEFechaAltaFin, lV50FERecRznSocRecep, AV13ComprobantesExternos, AV50FERecRznSocRecep, lV50FERecRznSocRecep, AV13ComprobantesExternos, AV50FERecRznSocRecep, AV50FERecRznSocRecep, AV49FERECDOCRECEP, AV13ComprobantesExternos, AV49FERECDOCRECEP, AV49FERECDOCRECEP, AV13ComprobantesExternos, AV49FERECDOCRECEP, AV49FERECDOCRECEP, AV45FEFechaAltaIni, AV48FEIDDocTipoCFE, AV38FECabIdFiltro, AV43FEFacturaIDUnico, lV35FEAdenda, lV41FEEmiRznSoc, AV76SucursalCodDgiSuc});
            // The row index is reset again right before reading, so rows from this cursor start at
            // index 1 whatever E118Q2 did.
            nGXsfl_115_idx = 1;
            // GRID_nEOF stays 0 during the loop and is set only after the loop stops.
            GRID_nEOF = 0;
            // Reads until the cursor reports 101 or the page is full; when subGrid_Rows is 0 every
            // matching row is read, otherwise it reads while GRID_nCurrentRecord is below the
            // first record plus the page size (first 20, size 10: up to record 29).
            while ( ( pr_default.getStatus(1) != 101 ) && ( ( subGrid_Rows == 0 ) || ( GRID_nCurrentRecord < GRID_nFirstRecordOnPage + subGrid_Recordsperpage( ) ) ) )
            {
               // Each value is copied from the first slot of the cursor's buffer arrays, which
               // hold only the current row; each n-prefixed field takes the matching entry from
               // the n-prefixed array of the same row.
               A55FETOTMntPagar = H008Q3_A55FETOTMntPagar[0];
               n55FETOTMntPagar = H008Q3_n55FETOTMntPagar[0];
               A48FETOTMntTotal = H008Q3_A48FETOTMntTotal[0];
               // The total is pushed to the client as text with width 18 and 2 decimals, then
               // left-trimmed, so 1234.5 is sent as "1234.50".
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A48FETOTMntTotal", StringUtil.LTrim( StringUtil.Str( A48FETOTMntTotal, 18, 2)));
               n48FETOTMntTotal = H008Q3_n48FETOTMntTotal[0];
               A14FEEMIRUCEmisor = H008Q3_A14FEEMIRUCEmisor[0];
               n14FEEMIRUCEmisor = H008Q3_n14FEEMIRUCEmisor[0];
               A6FEIDDocNro = H008Q3_A6FEIDDocNro[0];
               n6FEIDDocNro = H008Q3_n6FEIDDocNro[0];
               A5FEIDDocSerie = H008Q3_A5FEIDDocSerie[0];
               n5FEIDDocSerie = H008Q3_n5FEIDDocSerie[0];
               A4FEIDDocTipoCFE = H008Q3_A4FEIDDocTipoCFE[0];
               n4FEIDDocTipoCFE = H008Q3_n4FEIDDocTipoCFE[0];
               A1EmpresaId = H008Q3_A1EmpresaId[0];
               A21FEEMICdgDGISucur = H008Q3_A21FEEMICdgDGISucur[0];
               // The branch code is sent as an integer of up to 4 digits, left-trimmed, e.g. 7
               // becomes "7".
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A21FEEMICdgDGISucur", StringUtil.LTrim( StringUtil.Str( (decimal)(A21FEEMICdgDGISucur), 4, 0)));
               n21FEEMICdgDGISucur = H008Q3_n21FEEMICdgDGISucur[0];
               A179FEAdenda = H008Q3_A179FEAdenda[0];
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A179FEAdenda", A179FEAdenda);
               n179FEAdenda = H008Q3_n179FEAdenda[0];
               A310FEFacturaEsExterna = H008Q3_A310FEFacturaEsExterna[0];
               // The external flag is formatted with width 1 and no decimals, so it is sent as a
               // single digit.
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A310FEFacturaEsExterna", StringUtil.Str( (decimal)(A310FEFacturaEsExterna), 1, 0));
               n310FEFacturaEsExterna = H008Q3_n310FEFacturaEsExterna[0];
               A231FEHash = H008Q3_A231FEHash[0];
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A231FEHash", A231FEHash);
               n231FEHash = H008Q3_n231FEHash[0];
               A2FEFechaAlta = H008Q3_A2FEFechaAlta[0];
               A321FEFacturaIdUnico = H008Q3_A321FEFacturaIdUnico[0];
               n321FEFacturaIdUnico = H008Q3_n321FEFacturaIdUnico[0];
               A236SobreEEId = H008Q3_A236SobreEEId[0];
               n236SobreEEId = H008Q3_n236SobreEEId[0];
               A157SobreId = H008Q3_A157SobreId[0];
               n157SobreId = H008Q3_n157SobreId[0];
               A103FECabEstadoFactura = H008Q3_A103FECabEstadoFactura[0];
               n103FECabEstadoFactura = H008Q3_n103FECabEstadoFactura[0];
               A34FETOTTpoMoneda = H008Q3_A34FETOTTpoMoneda[0];
               n34FETOTTpoMoneda = H008Q3_n34FETOTTpoMoneda[0];
               A28FERECRznSocRecep = H008Q3_A28FERECRznSocRecep[0];
               n28FERECRznSocRecep = H008Q3_n28FERECRznSocRecep[0];
               A27FERECDocRecep = H008Q3_A27FERECDocRecep[0];
               n27FERECDocRecep = H008Q3_n27FERECDocRecep[0];
               A15FEEMIRznSoc = H008Q3_A15FEEMIRznSoc[0];
               n15FEEMIRznSoc = H008Q3_n15FEEMIRznSoc[0];
               A7FEIDDocFchEmis = H008Q3_A7FEIDDocFchEmis[0];
               n7FEIDDocFchEmis = H008Q3_n7FEIDDocFchEmis[0];
               A3FECabId = H008Q3_A3FECabId[0];
               /* Execute user event: E148Q2 */
               E148Q2 ();
               // Moves the cursor to the next row; without this the loop would reread the same
               // buffers until the page limit.
               pr_default.readNext(1);
            }
            // GRID_nEOF becomes 1 only when the loop stopped because the cursor reached the end
            // (status 101), and 0 when it stopped because the page was full; subgrid_nextpage
            // refuses to advance when it is 1.
            GRID_nEOF = (short)(((pr_default.getStatus(1) == 101) ? 1 : 0));
            // Closes cursor 1 before the fallback below may open cursor 2 with the same filters.
            pr_default.close(1);
            // If the page window was positioned after some records but the row index is still 1
            // after the loop, the query is run again from the first page.
            if ( ( GRID_nCurrentRecord > 0 ) && ( GRID_nGridOutOfScope == 0 ) && ( nGXsfl_115_idx == 1 ) )
            {
               GRID_nCurrentRecord = 0;
               // GRID_nGridOutOfScope is set to 1 before the retry, so this branch cannot be
               // entered again while it stays 1.
               GRID_nGridOutOfScope = 1;
               // Moving to the first page resets GRID_nFirstRecordOnPage to 0, so the retry loop
               // reads from the start of the result.
               subgrid_firstpage( ) ;
               // The fallback repeats the binding, padding and execution of the main query on
               // cursor 2, so any change to the filters above must be made here too.
               pr_default.dynParam(2, new Object[]{ new Object[]{
                                                    AV48FEIDDocTipoCFE ,
                                                    AV38FECabIdFiltro ,
                                                    AV43FEFacturaIDUnico ,
                                                    AV35FEAdenda ,
                                                    AV41FEEmiRznSoc ,
                                                    AV76SucursalCodDgiSuc ,
                                                    A4FEIDDocTipoCFE ,
                                                    A3FECabId ,
                                                    A321FEFacturaIdUnico ,
                                                    A179FEAdenda ,
                                                    A15FEEMIRznSoc ,
                                                    A21FEEMICdgDGISucur ,
                                                    A103FECabEstadoFactura ,
                                                    A28FERECRznSocRecep ,
                                                    AV50FERecRznSocRecep ,
                                                    AV13ComprobantesExternos ,
                                                    A27FERECDocRecep ,
                                                    AV49FERECDOCRECEP ,
                                                    A14FEEMIRUCEmisor ,
                                                    A310FEFacturaEsExterna ,
                                                    AV26empresaID ,
                                                    AV44FEFechaAltaFin ,
                                                    A1EmpresaId ,
                                                    A7FEIDDocFchEmis ,
                                                    AV45FEFechaAltaIni } ,
                                                    new int[]{
                                                    2, 4, 7, 7, 7, 2, 2, 10, 4, 7, 10, 7, 10, 7, 10, 2, 10, 7, 10, 7, 10, 7, 10, 7, 10, 7, 4, 10, 2, 10, 4, 8, 4, 8, 10, 8
                                                    }
               });
               lV50FERecRznSocRecep = StringUtil.PadR( StringUtil.RTrim( AV50FERecRznSocRecep), 150, "%");
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV50FERecRznSocRecep", AV50FERecRznSocRecep);
               lV50FERecRznSocRecep = StringUtil.PadR( StringUtil.RTrim( AV50FERecRznSocRecep), 150, "%");
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV50FERecRznSocRecep", AV50FERecRznSocRecep);
               lV35FEAdenda = StringUtil.PadR( StringUtil.RTrim( AV35FEAdenda), 20000, "%");
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV35FEAdenda", AV35FEAdenda);
               lV41FEEmiRznSoc = StringUtil.PadR( StringUtil.RTrim( AV41FEEmiRznSoc), 150, "%");
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV41FEEmiRznSoc", AV41FEEmiRznSoc);
               /* Using cursor H008Q4 */
               pr_default.execute(2, new Object[] {AV26empresaID, AV44FEFechaAltaFin, lV50FERecRznSocRecep, AV13ComprobantesExternos, AV50FERecRznSocRecep, lV50FERecRznSocRecep, AV13ComprobantesExternos, AV50FERecRznSocRecep, AV50FERecRznSocRecep, AV49FERECDOCRECEP, AV13ComprobantesExternos, AV49FERECDOCRECEP, AV49FERECDOCRECEP, AV13ComprobantesExternos, AV49FERECDOCRECEP, AV49FERECDOCRECEP, AV45FEFechaAltaIni, AV48FEIDDocTipoCFE, AV38FECabIdFiltro, AV43FEFacturaIDUnico, lV35FEAdenda, lV41FEEmiRznSoc, AV76SucursalCodDgiSuc});
               // As in the main loop, the row index and GRID_nEOF are reset before rows are read
               // from cursor 2.
               nGXsfl_115_idx = 1;
               GRID_nEOF = 0;
               // Same stop rule as the main loop, now measured from the reset first-record offset
               // of 0.
               while ( ( pr_default.getStatus(2) != 101 ) && ( ( subGrid_Rows == 0 ) || ( GRID_nCurrentRecord < GRID_nFirstRecordOnPage + subGrid_Recordsperpage( ) ) ) )
               {
                  // This copy block matches the one for cursor 1 field for field, with H008Q4
                  // buffers in place of H008Q3; adding a column means adding it to both.
                  A55FETOTMntPagar = H008Q4_A55FETOTMntPagar[0];
                  n55FETOTMntPagar = H008Q4_n55FETOTMntPagar[0];
                  A48FETOTMntTotal = H008Q4_A48FETOTMntTotal[0];
                  context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A48FETOTMntTotal", StringUtil.LTrim( StringUtil.Str( A48FETOTMntTotal, 18, 2)));
                  n48FETOTMntTotal = H008Q4_n48FETOTMntTotal[0];
                  A14FEEMIRUCEmisor = H008Q4_A14FEEMIRUCEmisor[0];
                  n14FEEMIRUCEmisor = H008Q4_n14FEEMIRUCEmisor[0];
                  A6FEIDDocNro = H008Q4_A6FEIDDocNro[0];
                  n6FEIDDocNro = H008Q4_n6FEIDDocNro[0];
                  A5FEIDDocSerie = H008Q4_A5FEIDDocSerie[0];
                  n5FEIDDocSerie = H008Q4_n5FEIDDocSerie[0];
                  A4FEIDDocTipoCFE = H008Q4_A4FEIDDocTipoCFE[0];
                  n4FEIDDocTipoCFE = H008Q4_n4FEIDDocTipoCFE[0];
                  A1EmpresaId = H008Q4_A1EmpresaId[0];
                  A21FEEMICdgDGISucur = H008Q4_A21FEEMICdgDGISucur[0];
                  context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A21FEEMICdgDGISucur", StringUtil.LTrim( StringUtil.Str( (decimal)(A21FEEMICdgDGISucur), 4, 0)));
                  n21FEEMICdgDGISucur = H008Q4_n21FEEMICdgDGISucur[0];
                  A179FEAdenda = H008Q4_A179FEAdenda[0];
                  context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A179FEAdenda", A179FEAdenda);
                  n179FEAdenda = H008Q4_n179FEAdenda[0];
                  A310FEFacturaEsExterna = H008Q4_A310FEFacturaEsExterna[0];
                  context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A310FEFacturaEsExterna", StringUtil.Str( (decimal)(A310FEFacturaEsExterna), 1, 0));
                  n310FEFacturaEsExterna = H008Q4_n310FEFacturaEsExterna[0];
                  A231FEHash = H008Q4_A231FEHash[0];
                  context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A231FEHash", A231FEHash);
                  n231FEHash = H008Q4_n231FEHash[0];
                  A2FEFechaAlta = H008Q4_A2FEFechaAlta[0];
                  A321FEFacturaIdUnico = H008Q4_A321FEFacturaIdUnico[0];
                  n321FEFacturaIdUnico = H008Q4_n321FEFacturaIdUnico[0];
                  A236SobreEEId = H008Q4_A236SobreEEId[0];
                  n236SobreEEId = H008Q4_n236SobreEEId[0];
                  A157SobreId = H008Q4_A157SobreId[0];
                  n157SobreId = H008Q4_n157SobreId[0];
                  A103FECabEstadoFactura = H008Q4_A103FECabEstadoFactura[0];
                  n103FECabEstadoFactura = H008Q4_n103FECabEstadoFactura[0];
                  A34FETOTTpoMoneda = H008Q4_A34FETOTTpoMoneda[0];
                  n34FETOTTpoMoneda = H008Q4_n34FETOTTpoMoneda[0];
                  A28FERECRznSocRecep = H008Q4_A28FERECRznSocRecep[0];
                  n28FERECRznSocRecep = H008Q4_n28FERECRznSocRecep[0];
                  A27FERECDocRecep = H008Q4_A27FERECDocRecep[0];
                  n27FERECDocRecep = H008Q4_n27FERECDocRecep[0];
                  A15FEEMIRznSoc = H008Q4_A15FEEMIRznSoc[0];
                  n15FEEMIRznSoc = H008Q4_n15FEEMIRznSoc[0];
                  A7FEIDDocFchEmis = H008Q4_A7FEIDDocFchEmis[0];
                  n7FEIDDocFchEmis = H008Q4_n7FEIDDocFchEmis[0];
                  A3FECabId = H008Q4_A3FECabId[0];
                  /* Execute user event: E148Q2 */
                  E148Q2 ();
                  pr_default.readNext(2);
               }
               // After the retry, GRID_nEOF reflects cursor 2, replacing the value set by the
               // first loop.
               GRID_nEOF = (short)(((pr_default.getStatus(2) == 101) ? 1 : 0));
               pr_default.close(2);
            }
            // wbEnd is set to 115 before WB8Q0 runs, which happens only when the query block above
            // ran.
            wbEnd = 115;
            WB8Q0( ) ;
         }
      }
      /// <summary>
      /// Page count is the matching-record count divided by the page size, rounded up: 45 records
      /// at 10 per page give Int(4.5) + 1 = 5, and 40 records give exactly 4.
      /// </summary>
      protected int subGrid_Pagecount( )
      {
         // The count is fetched fresh through subGrid_Recordcount, so it reflects the current
         // filters and runs a database query on each call.
         GRID_nRecordCount = subGrid_Recordcount( );
         // A zero remainder means the last page is full, so no extra page is added.
         if ( ((int)((GRID_nRecordCount) % (subGrid_Recordsperpage( )))) == 0 )
         {
            return (int)(NumberUtil.Int( (long)(GRID_nRecordCount/ (decimal)(subGrid_Recordsperpage( ))))) ;
         }
         return (int)(NumberUtil.Int( (long)(GRID_nRecordCount/ (decimal)(subGrid_Recordsperpage( )))))+1 ;
      }
      /// <summary>
      /// Counts the rows matching the current filters on cursor 3, with the same bindings as the
      /// grid query, so the count and the listed rows agree.
      /// </summary>
      protected int subGrid_Recordcount( )
      {
         // The variable and attribute list matches the one bound for cursors 1 and 2; changing one
         // list means changing all three.
         pr_default.dynParam(3, new Object[]{ new Object[]{
                                              AV48FEIDDocTipoCFE ,
                                              AV38FECabIdFiltro ,
                                              AV43FEFacturaIDUnico ,
                                              AV35FEAdenda ,
                                              AV41FEEmiRznSoc ,
                                              AV76SucursalCodDgiSuc ,
                                              A4FEIDDocTipoCFE ,
                                              A3FECabId ,
                                              A321FEFacturaIdUnico ,
                                              A179FEAdenda ,
                                              A15FEEMIRznSoc ,
                                              A21FEEMICdgDGISucur ,
                                              A103FECabEstadoFactura ,
                                              A28FERECRznSocRecep ,
                                              AV50FERecRznSocRecep ,
                                              AV13ComprobantesExternos ,
                                              A27FERECDocRecep ,
                                              AV49FERECDOCRECEP ,
                                              A14FEEMIRUCEmisor ,
                                              A310FEFacturaEsExterna ,
                                              AV26empresaID ,
                                              AV44FEFechaAltaFin ,
                                              A1EmpresaId ,
                                              A7FEIDDocFchEmis ,
                                              AV45FEFechaAltaIni } ,
                                              new int[]{
                                              2, 4, 7, 7, 7, 2, 2, 10, 4, 7, 10, 7, 10, 7, 10, 2, 10, 7, 10, 7, 10, 7, 10, 7, 10, 7, 4, 10, 2, 10, 4, 8, 4, 8, 10, 8
                                              }
         });
         // The padded filter copies are rebuilt here because this method can run without RF8Q2,
         // e.g. from the page-move methods.
         lV50FERecRznSocRecep = StringUtil.PadR( StringUtil.RTrim( AV50FERecRznSocRecep), 150, "%");
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV50FERecRznSocRecep", AV50FERecRznSocRecep);
         lV50FERecRznSocRecep = StringUtil.PadR( StringUtil.RTrim( AV50FERecRznSocRecep), 150, "%");
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV50FERecRznSocRecep", AV50FERecRznSocRecep);
         lV35FEAdenda = StringUtil.PadR( StringUtil.RTrim( AV35FEAdenda), 20000, "%");
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV35FEAdenda", AV35FEAdenda);
         lV41FEEmiRznSoc = StringUtil.PadR( StringUtil.RTrim( AV41FEEmiRznSoc), 150, "%");
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV41FEEmiRznSoc", AV41FEEmiRznSoc);
         /* Using cursor H008Q5 */
         pr_default.execute(3, new Object[] {AV26empresaID, AV44FEFechaAltaFin, lV50FERecRznSocRecep, AV13ComprobantesExternos, AV50FERecRznSocRecep, lV50FERecRznSocRecep, AV13ComprobantesExternos, AV50FERecRznSocRecep, AV50FERecRznSocRecep, AV49FERECDOCRECEP, AV13ComprobantesExternos, AV49FERECDOCRECEP, AV49FERECDOCRECEP, AV13ComprobantesExternos, AV49FERECDOCRECEP, AV49FERECDOCRECEP, AV45FEFechaAltaIni, AV48FEIDDocTipoCFE, AV38FECabIdFiltro, AV43FEFacturaIDUnico, lV35FEAdenda, lV41FEEmiRznSoc, AV76SucursalCodDgiSuc});
         // The count comes from the first buffer slot of cursor 3 and is also stored in
         // GRID_nRecordCount, which the paging methods read afterwards.
         GRID_nRecordCount = H008Q5_AGRID_nRecordCount[0];
         // Cursor 3 is closed right after its one value is read.
         pr_default.close(3);
         return GRID_nRecordCount ;
      }
      /// <summary>
      /// Returns the page size used by all paging math: subGrid_Rows when it is positive, otherwise
      /// -1 to mean the grid is not paged.
      /// </summary>
      protected int subGrid_Recordsperpage( )
      {
         if ( subGrid_Rows > 0 )
         {
            // subGrid_Rows times 1, so one grid line holds one record.
            return subGrid_Rows*1 ;
         }
         else
         {
            // Zero or negative subGrid_Rows gives -1; RF8Q2 does not depend on this value for its
            // stop test, because it checks subGrid_Rows == 0 first.
            return -1 ;
         }
      }
      /// <summary>
      /// Current page is the first-record offset divided by the page size, plus one: offset 20 with
      /// 10 per page gives page 3, offset 0 gives page 1.
      /// </summary>
      protected int subGrid_Currentpage( )
      {
         return (int)(NumberUtil.Int( (long)(GRID_nFirstRecordOnPage/ (decimal)(subGrid_Recordsperpage( )))))+1 ;
      }
      /// <summary>
      /// Moves to the first page by setting the offset to 0; it always returns 0.
      /// </summary>
      protected short subgrid_firstpage( )
      {
         GRID_nFirstRecordOnPage = 0;
         return (short)(0) ;
      }
      /// <summary>
      /// Advances the offset by one page only when there is at least one full page of records and
      /// the last refresh did not reach the end of the cursor.
      /// </summary>
      protected short subgrid_nextpage( )
      {
         // Recounts the matching records first, so the test below uses the current filters.
         GRID_nRecordCount = subGrid_Recordcount( );
         // With 10 per page, 25 records and GRID_nEOF 0, offset 10 becomes 20; if the last refresh
         // hit the end (GRID_nEOF 1), the offset is left unchanged.
         if ( ( GRID_nRecordCount >= subGrid_Recordsperpage( ) ) && ( GRID_nEOF == 0 ) )
         {
            GRID_nFirstRecordOnPage = (long)(GRID_nFirstRecordOnPage+subGrid_Recordsperpage( ));
         }
         else
         {
            // Returns 2 when the offset is left unchanged, and 0 after a move.
            return (short)(2) ;
         }
         return (short)(0) ;
      }
      /// <summary>
      /// Moves back one page when the offset is at least one page in: offset 20 with 10 per page
      /// becomes 10.
      /// </summary>
      protected short subgrid_previouspage( )
      {
         // An offset below one page, e.g. 5 with 10 per page, is left unchanged and 2 is returned
         // instead of going negative.
         if ( GRID_nFirstRecordOnPage >= subGrid_Recordsperpage( ) )
         {
            GRID_nFirstRecordOnPage = (long)(GRID_nFirstRecordOnPage-subGrid_Recordsperpage( ));
         }
         else
         {
            return (short)(2) ;
         }
         return (short)(0) ;
      }
      /// <summary>
      /// Puts the offset at the start of the last page from a fresh count; it always returns 0.
      /// </summary>
      protected short subgrid_lastpage( )
      {
         GRID_nRecordCount = subGrid_Recordcount( );
         // When all records fit on one page, the offset goes to 0.
         if ( GRID_nRecordCount > subGrid_Recordsperpage( ) )
         {
            // A count that is an exact multiple of the page size ends on a full page: 40 records
            // at 10 per page give offset 30.
            if ( ((int)((GRID_nRecordCount) % (subGrid_Recordsperpage( )))) == 0 )
            {
               GRID_nFirstRecordOnPage = (long)(GRID_nRecordCount-subGrid_Recordsperpage( ));
            }
            else
            {
               // Otherwise the offset drops the partial last page's size from the count: 45
               // records at 10 per page give 45 - 5 = 40, leaving 5 rows on the last page.
               GRID_nFirstRecordOnPage = (long)(GRID_nRecordCount-((int)((GRID_nRecordCount) % (subGrid_Recordsperpage( )))));
            }
         }
         else
         {
            // Covers counts up to one full page, e.g. 8 or 10 records with 10 per page.
            GRID_nFirstRecordOnPage = 0;
         }
         return (short)(0) ;
      }
      /// <summary>
      /// Sets the offset for a 1-based page number: page 3 with 10 per page gives offset 20; zero
      /// or negative page numbers go to offset 0.
      /// </summary>
      protected int subgrid_gotopage( int nPageNo )
      {
         // Page numbers are not compared with subGrid_Pagecount here, so a number past the last
         // page gives an offset past the last record; it always returns 0.
         if ( nPageNo > 0 )
         {
            GRID_nFirstRecordOnPage = (long)(subGrid_Recordsperpage( )*(nPageNo-1));
         }
         else
         {
            GRID_nFirstRecordOnPage = 0;
         }
         return 0 ;
      }
   }
}
