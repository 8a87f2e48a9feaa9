/*
 * Builds the controls of a web grid page that lists electronic invoice headers and lets the user
 * filter them by document type and by branch. PA8Q2 runs its setup once per request, guarded by
 * nDonePA. It makes sure a session key cookie exists, fills the filter combo and the per-row
 * combos, and sets the initial focus. The branch list comes from a database cursor filtered by the
 * context's company id. GXDLVvSUCURSALCODDGISUC_data8Q2 loads that list into two parallel lists,
 * which one method writes out as a JavaScript array and another loads into the dropdown.
 * sendrow_1152 and gxnrGrid_newrow emit grid rows; the shared zero-padded row index sGXsfl_115_idx
 * suffixes every per-row control name and is advanced after each row.
 */
using System;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.WebControls;
using GeneXus.Data.NTier;
using GeneXus.Encryption;

namespace GeneXus.Programs {
   public partial class wwfacturaelectronicapendientes : GXDataArea, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Does its work only while nDonePA is 0 and sets it to 1 at the end, so later calls in the
      /// same request leave the combos and the focus untouched.
      /// </summary>
      protected void PA8Q2( )
      {
         if ( nDonePA == 0 )
         {
            // A missing, empty or all-blank GX_SESSION_ID cookie is replaced by the encryption key
            // encrypted with the server key; the cookie is then read back and decrypted into
            // GXKey, so the set has to come before the read.
            if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
            {
               gxcookieaux = context.SetCookie( "GX_SESSION_ID", Crypto.Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", DateTime.MinValue, "", 0);
            }
            GXKey = Crypto.Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( )) ;
            cmbavFeiddoctipocfe.Name = "vFEIDDOCTIPOCFE" ;
            cmbavFeiddoctipocfe.WebTags = "" ;
            cmbavFeiddoctipocfe.addItem(StringUtil.Trim( StringUtil.Str( (decimal)(0), 3, 0)), "(Todos)", 0);
            cmbavFeiddoctipocfe.addItem("101", "Ticket", 0);
            cmbavFeiddoctipocfe.addItem("102", "NC Ticket", 0);
            cmbavFeiddoctipocfe.addItem("103", "ND Ticket", 0);
            cmbavFeiddoctipocfe.addItem("111", "Factura", 0);
            cmbavFeiddoctipocfe.addItem("112", "NC Factura", 0);
            cmbavFeiddoctipocfe.addItem("113", "ND Factura", 0);
            cmbavFeiddoctipocfe.addItem("121", "Factura Exportación", 0);
            cmbavFeiddoctipocfe.addItem("122", "NC Factura Exportación", 0);
            cmbavFeiddoctipocfe.addItem("123", "ND Factura Exportación", 0);
            cmbavFeiddoctipocfe.addItem("124", "Remito Exportación", 0);
            cmbavFeiddoctipocfe.addItem("131", "Ticket CA", 0);
            cmbavFeiddoctipocfe.addItem("132", "NC Ticket CA", 0);
            cmbavFeiddoctipocfe.addItem("133", "ND Ticket CA", 0);
            cmbavFeiddoctipocfe.addItem("141", "E-Factura CA", 0);
            cmbavFeiddoctipocfe.addItem("142", "NC E-Factura CA", 0);
            cmbavFeiddoctipocfe.addItem("143", "ND E-Factura CA", 0);
            cmbavFeiddoctipocfe.addItem("151", "E-Boleta", 0);
            cmbavFeiddoctipocfe.addItem("152", "NC E-Boleta", 0);
            cmbavFeiddoctipocfe.addItem("153", "ND E-Boleta", 0);
            cmbavFeiddoctipocfe.addItem("181", "Remito", 0);
            cmbavFeiddoctipocfe.addItem("182", "Resguardo", 0);
            cmbavFeiddoctipocfe.addItem("201", "Ticket (cont)", 0);
            cmbavFeiddoctipocfe.addItem("202", "NC Ticket (cont)", 0);
            cmbavFeiddoctipocfe.addItem("203", "ND Ticket (cont)", 0);
            cmbavFeiddoctipocfe.addItem("211", "Factura (cont)", 0);
            cmbavFeiddoctipocfe.addItem("212", "NC Factura (cont)", 0);
            cmbavFeiddoctipocfe.addItem("213", "ND Factura (cont)", 0);
            cmbavFeiddoctipocfe.addItem("221", "Factura Exportación (cont)", 0);
            cmbavFeiddoctipocfe.addItem("222", "NC Factura Exportación (cont)", 0);
            cmbavFeiddoctipocfe.addItem("223", "ND Factura Exportación (cont)", 0);
            cmbavFeiddoctipocfe.addItem("224", "Remito Exportación (cont)", 0);
            cmbavFeiddoctipocfe.addItem("231", "Ticke CA (Cont)", 0);
            cmbavFeiddoctipocfe.addItem("232", "NC eTicket CA (Cont)", 0);
            cmbavFeiddoctipocfe.addItem("233", "ND eTicket CA (Cont)", 0);
            cmbavFeiddoctipocfe.addItem("241", "E-Factura CA (Cont)", 0);
            cmbavFeiddoctipocfe.addItem("251", "E-Boleta (Cont)", 0);
            cmbavFeiddoctipocfe.addItem("252", "NC E-Boleta (Cont)", 0);
            cmbavFeiddoctipocfe.addItem("253", "ND E-Boleta (Cont)", 0);
            cmbavFeiddoctipocfe.addItem("281", "Remito (Cont)", 0);
            cmbavFeiddoctipocfe.addItem("282", "Resguardo (Cont)", 0);
            // The current AV48FEIDDocTipoCFE goes out as text and back through getValidValue and
            // Val (111 becomes "111" and then 111 again). The result is then pushed to the client
            // under the name AV48FEIDDocTipoCFE.
            if ( cmbavFeiddoctipocfe.ItemCount > 0 )
            {
               AV48FEIDDocTipoCFE = (short)(NumberUtil.Val( cmbavFeiddoctipocfe.getValidValue(StringUtil.Trim( StringUtil.Str( (decimal)(AV48FEIDDocTipoCFE), 3, 0))), "."));
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV48FEIDDocTipoCFE", StringUtil.LTrim( StringUtil.Str( (decimal)(AV48FEIDDocTipoCFE), 3, 0)));
            }
            // Only the name and tags of the branch dropdown are set here; its items are loaded by
            // GXVvSUCURSALCODDGISUC_html8Q2.
            dynavSucursalcoddgisuc.Name = "vSUCURSALCODDGISUC" ;
            dynavSucursalcoddgisuc.WebTags = "" ;
            GXCCtl = "FEIDDOCTIPOCFE_" + sGXsfl_115_idx ;
            cmbFEIDDocTipoCFE.Name = GXCCtl ;
            cmbFEIDDocTipoCFE.WebTags = "" ;
            cmbFEIDDocTipoCFE.addItem("101", "Ticket", 0);
            cmbFEIDDocTipoCFE.addItem("102", "NC Ticket", 0);
            cmbFEIDDocTipoCFE.addItem("103", "ND Ticket", 0);
            cmbFEIDDocTipoCFE.addItem("111", "Factura", 0);
            cmbFEIDDocTipoCFE.addItem("112", "NC Factura", 0);
            cmbFEIDDocTipoCFE.addItem("113", "ND Factura", 0);
            cmbFEIDDocTipoCFE.addItem("121", "Factura Exportación", 0);
            cmbFEIDDocTipoCFE.addItem("122", "NC Factura Exportación", 0);
            cmbFEIDDocTipoCFE.addItem("123", "ND Factura Exportación", 0);
            cmbFEIDDocTipoCFE.addItem("124", "Remito Exportación", 0);
            cmbFEIDDocTipoCFE.addItem("131", "Ticket CA", 0);
            cmbFEIDDocTipoCFE.addItem("132", "NC Ticket CA", 0);
            cmbFEIDDocTipoCFE.addItem("133", "ND Ticket CA", 0);
            cmbFEIDDocTipoCFE.addItem("141", "E-Factura CA", 0);
            cmbFEIDDocTipoCFE.addItem("142", "NC E-Factura CA", 0);
            cmbFEIDDocTipoCFE.addItem("143", "ND E-Factura CA", 0);
            cmbFEIDDocTipoCFE.addItem("151", "E-Boleta", 0);
            cmbFEIDDocTipoCFE.addItem("152", "NC E-Boleta", 0);
            cmbFEIDDocTipoCFE.addItem("153", "ND E-Boleta", 0);
            cmbFEIDDocTipoCFE.addItem("181", "Remito", 0);
            cmbFEIDDocTipoCFE.addItem("182", "Resguardo", 0);
            cmbFEIDDocTipoCFE.addItem("201", "Ticket (cont)", 0);
            cmbFEIDDocTipoCFE.addItem("202", "NC Ticket (cont)", 0);
            cmbFEIDDocTipoCFE.addItem("203", "ND Ticket (cont)", 0);
            cmbFEIDDocTipoCFE.addItem("211", "Factura (cont)", 0);
            cmbFEIDDocTipoCFE.addItem("212", "NC Factura (cont)", 0);
            cmbFEIDDocTipoCFE.addItem("213", "ND Factura (cont)", 0);
            cmbFEIDDocTipoCFE.addItem("221", "Factura Exportación (cont)", 0);
            cmbFEIDDocTipoCFE.addItem("222", "NC Factura Exportación (cont)", 0);
            cmbFEIDDocTipoCFE.addItem("223", "ND Factura Exportación (cont)", 0);
            cmbFEIDDocTipoCFE.addItem("224", "Remito Exportación (cont)", 0);
            cmbFEIDDocTipoCFE.addItem("231", "Ticke CA (Cont)", 0);
            cmbFEIDDocTipoCFE.addItem("232", "NC eTicket CA (Cont)", 0);
            cmbFEIDDocTipoCFE.addItem("233", "ND eTicket CA (Cont)", 0);
            cmbFEIDDocTipoCFE.addItem("241", "E-Factura CA (Cont)", 0);
            cmbFEIDDocTipoCFE.addItem("251", "E-Boleta (Cont)", 0);
            cmbFEIDDocTipoCFE.addItem("252", "NC E-Boleta (Cont)", 0);
            cmbFEIDDocTipoCFE.addItem("253", "ND E-Boleta (Cont)", 0);
            cmbFEIDDocTipoCFE.addItem("281", "Remito (Cont)", 0);
            cmbFEIDDocTipoCFE.addItem("282", "Resguardo (Cont)", 0);
            if ( cmbFEIDDocTipoCFE.ItemCount > 0 )
            {
               // The row value A4FEIDDocTipoCFE goes through the same 3-digit round trip. Setting
               // n4FEIDDocTipoCFE to false marks the attribute as holding a value rather than
               // null.
               A4FEIDDocTipoCFE = (short)(NumberUtil.Val( cmbFEIDDocTipoCFE.getValidValue(StringUtil.Trim( StringUtil.Str( (decimal)(A4FEIDDocTipoCFE), 3, 0))), "."));
               n4FEIDDocTipoCFE = false ;
            }
            // Status combo for each row, keyed by two-letter codes; the row value
            // A103FECabEstadoFactura is a string, so it goes through getValidValue without any
            // numeric conversion.
            GXCCtl = "FECABESTADOFACTURA_" + sGXsfl_115_idx ;
            cmbFECabEstadoFactura.Name = GXCCtl ;
            cmbFECabEstadoFactura.WebTags = "" ;
            cmbFECabEstadoFactura.addItem("PF", "Pendiente de Firma", 0);
            cmbFECabEstadoFactura.addItem("FS", "Fuera de Sobre", 0);
            cmbFECabEstadoFactura.addItem("PS", "Pendiente en Sobre", 0);
            cmbFECabEstadoFactura.addItem("CT", "Consulta Token", 0);
            cmbFECabEstadoFactura.addItem("AE", "Comprobante Aceptado", 0);
            cmbFECabEstadoFactura.addItem("CE", "Comprobante Observado", 0);
            cmbFECabEstadoFactura.addItem("BE", "Comprobante Rechazado", 0);
            cmbFECabEstadoFactura.addItem("BS", "Sobre Rechazado", 0);
            cmbFECabEstadoFactura.addItem("ER", "Error", 0);
            cmbFECabEstadoFactura.addItem("SL", "Solucionado", 0);
            cmbFECabEstadoFactura.addItem("CA", "Contigencia Anulada", 0);
            if ( cmbFECabEstadoFactura.ItemCount > 0 )
            {
               A103FECabEstadoFactura = cmbFECabEstadoFactura.getValidValue(A103FECabEstadoFactura);
               n103FECabEstadoFactura = false ;
            }
            // The focus goes to the document type filter only on full page loads; ajax requests
            // leave the client's focus alone.
            if ( ! context.isAjaxRequest( ) )
            {
               GX_FocusControl = cmbavFeiddoctipocfe_Internalname ;
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
            }
            nDonePA = 1 ;
         }
      }

      protected void dynload_actions( )
      {
      }

      /// <summary>
      /// Answers an ajax request for the branch list with a JavaScript literal of the form (new
      /// Array( new Array({c:"0",d:"Todas"},{c:"...",d:"..."})...)). The Cache-Control header is
      /// added only when the request is not ajax.
      /// </summary>
      protected void GXDLVvSUCURSALCODDGISUC8Q2( SdtContext AV15Context )
      {
         if ( ! context.isAjaxRequest( ) )
         {
            context.GX_webresponse.AppendHeader("Cache-Control", "max-age=0");
         }
         context.GX_webresponse.AddString("(new Array( new Array(");
         // Fills gxdynajaxctrlcodr and gxdynajaxctrldescr, which are read below by a 1-based index
         // running up to Count inclusive.
         GXDLVvSUCURSALCODDGISUC_data8Q2( AV15Context) ;
         gxdynajaxindex = 1 ;
         while ( gxdynajaxindex <= gxdynajaxctrlcodr.Count )
         {
            // EncodeJSConstant escapes the code and description so they fit inside the
            // double-quoted c and d strings. gxwrpcisep is written before each entry and becomes
            // "," after the first one, so the entries after the first are comma-separated.
            context.GX_webresponse.AddString(gxwrpcisep+"{c:\""+GXUtil.EncodeJSConstant( gxdynajaxctrlcodr.Item(gxdynajaxindex))+"\",d:\""+GXUtil.EncodeJSConstant( gxdynajaxctrldescr.Item(gxdynajaxindex))+"\"}");
            gxdynajaxindex = (int)(gxdynajaxindex+1);
            gxwrpcisep = ",";
         }
         context.GX_webresponse.AddString(")");
         if ( gxdynajaxctrlcodr.Count == 0 )
         {
            context.GX_webresponse.AddString(",101");
         }
         context.GX_webresponse.AddString("))");
      }

      /// <summary>
      /// Rebuilds the branch dropdown on the server from the same data lists. Each code is parsed
      /// to a short and rewritten with Str(..., 4, 0) and Trim, so "12" becomes 12 and then "12"
      /// again. removeAllItems runs first so that repeated calls do not add items twice.
      /// </summary>
      protected void GXVvSUCURSALCODDGISUC_html8Q2( SdtContext AV15Context )
      {
         short gxdynajaxvalue ;
         GXDLVvSUCURSALCODDGISUC_data8Q2( AV15Context) ;
         gxdynajaxindex = 1 ;
         dynavSucursalcoddgisuc.removeAllItems();
         while ( gxdynajaxindex <= gxdynajaxctrlcodr.Count )
         {
            // The gxdynajaxvalue local holds only the current item's numeric code; the description
            // is taken unchanged from the matching index of gxdynajaxctrldescr.
            gxdynajaxvalue = (short)(NumberUtil.Val( gxdynajaxctrlcodr.Item(gxdynajaxindex), "."));
            dynavSucursalcoddgisuc.addItem(StringUtil.Trim( StringUtil.Str( (decimal)(gxdynajaxvalue), 4, 0)), gxdynajaxctrldescr.Item(gxdynajaxindex), 0);
            gxdynajaxindex = (int)(gxdynajaxindex+1);
         }
         // After loading, AV76SucursalCodDgiSuc is normalized through getValidValue with 4-digit
         // formatting and sent to the client under its own name.
         if ( dynavSucursalcoddgisuc.ItemCount > 0 )
         {
            AV76SucursalCodDgiSuc = (short)(NumberUtil.Val( dynavSucursalcoddgisuc.getValidValue(StringUtil.Trim( StringUtil.Str( (decimal)(AV76SucursalCodDgiSuc), 4, 0))), "."));
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV76SucursalCodDgiSuc", StringUtil.LTrim( StringUtil.Str( (decimal)(AV76SucursalCodDgiSuc), 4, 0)));
         }
      }

      /// <summary>
      /// Clears both lists and then adds "0"/"Todas" first, so index 1 always holds the
      /// all-branches entry and the branches follow from index 2. The two lists stay aligned by
      /// index: code i pairs with description i.
      /// </summary>
      protected void GXDLVvSUCURSALCODDGISUC_data8Q2( SdtContext AV15Context )
      {
         gxdynajaxctrlcodr.Clear();
         gxdynajaxctrldescr.Clear();
         gxdynajaxctrlcodr.Add(StringUtil.Str( (decimal)(0), 1, 0));
         gxdynajaxctrldescr.Add("Todas");
         /* Using cursor H008Q2 */
         pr_default.execute(0, new Object[] {AV15Context.gxTpr_Empresaid});
         // Reads rows until getStatus(0) returns 101. Each row adds its branch code, formatted
         // with NToC to 4 digits and left-trimmed, and its branch name with trailing blanks
         // removed. readNext moves to the next row, and close releases the cursor after the loop.
         while ( (pr_default.getStatus(0) != 101) )
         {
            gxdynajaxctrlcodr.Add(StringUtil.LTrim( StringUtil.NToC( (decimal)(H008Q2_A320SucursalCodDgiSuc[0]), 4, 0, ".", "")));
            gxdynajaxctrldescr.Add(StringUtil.RTrim( H008Q2_A317SucursalNombre[0]));
            pr_default.readNext(0);
         }
         pr_default.close(0);
      }

      /// <summary>
      /// Renders grid rows for an ajax request, from row nGXsfl_115_idx through nRC_Grid. In this
      /// method the parameters nGXsfl_115_idx, sGXsfl_115_idx and the four image strings hide the
      /// class fields of the same names. sendrow_1152 reads and advances the fields, not these
      /// parameters.
      /// </summary>
      protected void gxnrGrid_newrow( short nRC_Grid ,
                                      short nGXsfl_115_idx ,
                                      string sGXsfl_115_idx ,
                                      string AV61Imprimir ,
                                      string AV17Display ,
                                      string AV18download ,
                                      string AV25Eliminar )
      {
         GxWebStd.set_html_headers( context, 0, "", "");
         // The control names are built from the parameter suffix. The same block is repeated
         // inside the loop after each advance of the index.
         edtavImprimir_Internalname = "vIMPRIMIR_" + sGXsfl_115_idx ;
         edtavDisplay_Internalname = "vDISPLAY_" + sGXsfl_115_idx ;
         edtavEliminar_Internalname = "vELIMINAR_" + sGXsfl_115_idx ;
         edtavDownload_Internalname = "vDOWNLOAD_" + sGXsfl_115_idx ;
         edtEmpresaId_Internalname = "EMPRESAID_" + sGXsfl_115_idx ;
         edtFECabId_Internalname = "FECABID_" + sGXsfl_115_idx ;
         cmbFEIDDocTipoCFE_Internalname = "FEIDDOCTIPOCFE_" + sGXsfl_115_idx ;
         edtFEIDDocNro_Internalname = "FEIDDOCNRO_" + sGXsfl_115_idx ;
         edtFEIDDocSerie_Internalname = "FEIDDOCSERIE_" + sGXsfl_115_idx ;
         edtFEIDDocFchEmis_Internalname = "FEIDDOCFCHEMIS_" + sGXsfl_115_idx ;
         edtFEEMIRUCEmisor_Internalname = "FEEMIRUCEMISOR_" + sGXsfl_115_idx ;
         edtFEEMIRznSoc_Internalname = "FEEMIRZNSOC_" + sGXsfl_115_idx ;
         edtFERECDocRecep_Internalname = "FERECDOCRECEP_" + sGXsfl_115_idx ;
         edtFERECRznSocRecep_Internalname = "FERECRZNSOCRECEP_" + sGXsfl_115_idx ;
         edtFETOTTpoMoneda_Internalname = "FETOTTPOMONEDA_" + sGXsfl_115_idx ;
         edtFETOTMntPagar_Internalname = "FETOTMNTPAGAR_" + sGXsfl_115_idx ;
         cmbFECabEstadoFactura_Internalname = "FECABESTADOFACTURA_" + sGXsfl_115_idx ;
         edtavCferecestado_Internalname = "vCFERECESTADO_" + sGXsfl_115_idx ;
         edtSobreId_Internalname = "SOBREID_" + sGXsfl_115_idx ;
         edtSobreEEId_Internalname = "SOBREEEID_" + sGXsfl_115_idx ;
         edtFEFacturaIdUnico_Internalname = "FEFACTURAIDUNICO_" + sGXsfl_115_idx ;
         edtFEFechaAlta_Internalname = "FEFECHAALTA_" + sGXsfl_115_idx ;
         edtavSubfefacturaidunico_Internalname = "vSUBFEFACTURAIDUNICO_" + sGXsfl_115_idx ;
         // Each pass emits one row and then moves the parameter index on, so the loop runs once
         // for each index from the starting value up to nRC_Grid.
         while ( nGXsfl_115_idx <= nRC_Grid )
         {
            sendrow_1152( ) ;
            // On the last page, an index that would pass the page size wraps to 1 (with 10 records
            // per page, 10 becomes 1); otherwise it goes up by one. The suffix is the index
            // left-padded with zeros to 4 characters, so 3 becomes "0003".
            nGXsfl_115_idx = (short)((subGrid_Islastpage==1&&(nGXsfl_115_idx+1>subGrid_Recordsperpage( )) ? 1 : nGXsfl_115_idx+1));
            sGXsfl_115_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_115_idx), 4, 0), 4, "0");
            edtavImprimir_Internalname = "vIMPRIMIR_" + sGXsfl_115_idx ;
            edtavDisplay_Internalname = "vDISPLAY_" + sGXsfl_115_idx ;
            edtavEliminar_Internalname = "vELIMINAR_" + sGXsfl_115_idx ;
            edtavDownload_Internalname = "vDOWNLOAD_" + sGXsfl_115_idx ;
            edtEmpresaId_Internalname = "EMPRESAID_" + sGXsfl_115_idx ;
            edtFECabId_Internalname = "FECABID_" + sGXsfl_115_idx ;
            cmbFEIDDocTipoCFE_Internalname = "FEIDDOCTIPOCFE_" + sGXsfl_115_idx ;
            edtFEIDDocNro_Internalname = "FEIDDOCNRO_" + sGXsfl_115_idx ;
            edtFEIDDocSerie_Internalname = "FEIDDOCSERIE_" + sGXsfl_115_idx ;
            edtFEIDDocFchEmis_Internalname = "FEIDDOCFCHEMIS_" + sGXsfl_115_idx ;
            edtFEEMIRUCEmisor_Internalname = "FEEMIRUCEMISOR_" + sGXsfl_115_idx ;
            edtFEEMIRznSoc_Internalname = "FEEMIRZNSOC_" + sGXsfl_115_idx ;
            edtFERECDocRecep_Internalname = "FERECDOCRECEP_" + sGXsfl_115_idx ;
            edtFERECRznSocRecep_Internalname = "FERECRZNSOCRECEP_" + sGXsfl_115_idx ;
            edtFETOTTpoMoneda_Internalname = "FETOTTPOMONEDA_" + sGXsfl_115_idx ;
            edtFETOTMntPagar_Internalname = "FETOTMNTPAGAR_" + sGXsfl_115_idx ;
            cmbFECabEstadoFactura_Internalname = "FECABESTADOFACTURA_" + sGXsfl_115_idx ;
            edtavCferecestado_Internalname = "vCFERECESTADO_" + sGXsfl_115_idx ;
            edtSobreId_Internalname = "SOBREID_" + sGXsfl_115_idx ;
            edtSobreEEId_Internalname = "SOBREEEID_" + sGXsfl_115_idx ;
            edtFEFacturaIdUnico_Internalname = "FEFACTURAIDUNICO_" + sGXsfl_115_idx ;
            edtFEFechaAlta_Internalname = "FEFECHAALTA_" + sGXsfl_115_idx ;
            edtavSubfefacturaidunico_Internalname = "vSUBFEFACTURAIDUNICO_" + sGXsfl_115_idx ;
         }
         // After the rows are added, the whole grid container is serialized as JavaScript source
         // into the response.
         context.GX_webresponse.AddString(GridContainer.ToJavascriptSource());
      }

      /// <summary>
      /// Recomputes every per-row control name from the field sGXsfl_115_idx, for example
      /// "FECABID_0002". It has to run after each change of the index so that the next row's
      /// controls get their own names.
      /// </summary>
      protected void SubsflControlProps_1152( )
      {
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
      }

      /// <summary>
      /// Adds one row to GridContainer from the current attribute and variable values. Four image
      /// columns come first, then the edit and combo columns in the order below, then a hidden
      /// hash. After the row is added, the field index and the control names move on to the next
      /// row.
      /// </summary>
      protected void sendrow_1152( )
      {
         GridRow = GXWebRow.GetNew(context,GridContainer);
         /* Active Bitmap Variable */
         GridRow.AddColumnProperties("bitmap", 1, isAjaxCallMode( ), new Object[] {(string)edtavImprimir_Internalname,context.convertURL( AV61Imprimir),(string)edtavImprimir_Link,(string)edtavImprimir_Linktarget,(string)edtavImprimir_Tooltiptext,(short)1,(string)""});
         // Each clickable image carries an event string ending in the row suffix, for example
         // 'EVDISPLAY.CLICK.0001'. The \\' in the C# source gives \' in the output so the quote
         // survives inside the single-quoted script text.
         GridRow.AddColumnProperties("bitmap", 1, isAjaxCallMode( ), new Object[] {(string)edtavDisplay_Internalname,context.convertURL( AV17Display),(string)"",(string)"",(string)edtavDisplay_Tooltiptext,edtavDisplay_Visible,"'"+""+"'"+",false,"+"'"+"EVDISPLAY.CLICK."+sGXsfl_115_idx+"'"});
         // The Eliminar image has the fixed tooltip "Marcar pendiente" and raises the
         // 'DOMARCARPENDIENTE' event for its row. The Download image raises 'DESCARGARTODOSXMLS'.
         GridRow.AddColumnProperties("bitmap", 1, isAjaxCallMode( ), new Object[] {(string)edtavEliminar_Internalname,context.convertURL( AV25Eliminar),(string)"",(string)"",(string)"Marcar pendiente",edtavEliminar_Visible,"'"+""+"'"+",false,"+"'"+"E\\'DOMARCARPENDIENTE\\'."+sGXsfl_115_idx+"'"});
         GridRow.AddColumnProperties("bitmap", 1, isAjaxCallMode( ), new Object[] {(string)edtavDownload_Internalname,context.convertURL( AV18download),(string)"",(string)"",(string)edtavDownload_Tooltiptext,edtavDownload_Visible,"'"+""+"'"+",false,"+"'"+"E\\'DESCARGARTODOSXMLS\\'."+sGXsfl_115_idx+"'"});
         /* Single line edit */
         GridRow.AddColumnProperties("edit", 2, isAjaxCallMode( ), new Object[] {(string)edtEmpresaId_Internalname,StringUtil.LTrim( StringUtil.NToC( (decimal)(A1EmpresaId), 10, 0, ",", "")),StringUtil.LTrim( StringUtil.NToC( (decimal)(A1EmpresaId), 10, 0, ",", "")),(short)0});
         GridRow.AddColumnProperties("edit", 2, isAjaxCallMode( ), new Object[] {(string)edtFECabId_Internalname,StringUtil.LTrim( StringUtil.NToC( (decimal)(A3FECabId), 15, 0, ",", "")),StringUtil.LTrim( StringUtil.NToC( (decimal)(A3FECabId), 15, 0, ",", "")),(short)1});
         GridRow.AddColumnProperties("combobox", 2, isAjaxCallMode( ), new Object[] {(GXCombobox)cmbFEIDDocTipoCFE,(string)cmbFEIDDocTipoCFE_Internalname,StringUtil.Trim( StringUtil.Str( (decimal)(A4FEIDDocTipoCFE), 3, 0)),(short)1});
         GridRow.AddColumnProperties("edit", 2, isAjaxCallMode( ), new Object[] {(string)edtFEIDDocNro_Internalname,StringUtil.LTrim( StringUtil.NToC( (decimal)(A6FEIDDocNro), 7, 0, ",", "")),StringUtil.LTrim( StringUtil.NToC( (decimal)(A6FEIDDocNro), 7, 0, ",", "")),(short)1});
         GridRow.AddColumnProperties("edit", 2, isAjaxCallMode( ), new Object[] {(string)edtFEIDDocSerie_Internalname,StringUtil.RTrim( A5FEIDDocSerie),StringUtil.RTrim( A5FEIDDocSerie),(short)1});
         // The issue date uses the "99/99/99" picture. FEFechaAlta below is written with TToC
         // using a 10-character date and an 8-character time, separated by "/", ":" and a space.
         GridRow.AddColumnProperties("edit", 2, isAjaxCallMode( ), new Object[] {(string)edtFEIDDocFchEmis_Internalname,context.localUtil.Format(A7FEIDDocFchEmis, "99/99/99"),context.localUtil.Format(A7FEIDDocFchEmis, "99/99/99"),(short)1});
         GridRow.AddColumnProperties("edit", 2, isAjaxCallMode( ), new Object[] {(string)edtFEEMIRUCEmisor_Internalname,StringUtil.LTrim( StringUtil.NToC( (decimal)(A14FEEMIRUCEmisor), 12, 0, ",", "")),StringUtil.LTrim( StringUtil.NToC( (decimal)(A14FEEMIRUCEmisor), 12, 0, ",", "")),edtFEEMIRUCEmisor_Visible});
         GridRow.AddColumnProperties("edit", 2, isAjaxCallMode( ), new Object[] {(string)edtFEEMIRznSoc_Internalname,A15FEEMIRznSoc,A15FEEMIRznSoc,edtFEEMIRznSoc_Visible});
         GridRow.AddColumnProperties("edit", 2, isAjaxCallMode( ), new Object[] {(string)edtFERECDocRecep_Internalname,A27FERECDocRecep,A27FERECDocRecep,edtFERECDocRecep_Visible});
         GridRow.AddColumnProperties("edit", 2, isAjaxCallMode( ), new Object[] {(string)edtFERECRznSocRecep_Internalname,A28FERECRznSocRecep,A28FERECRznSocRecep,edtFERECRznSocRecep_Visible});
         GridRow.AddColumnProperties("edit", 2, isAjaxCallMode( ), new Object[] {(string)edtFETOTTpoMoneda_Internalname,A34FETOTTpoMoneda,A34FETOTTpoMoneda,(short)1});
         // The amount to pay uses width 18 with 2 decimals and "," as the decimal separator, so
         // 1234.5 is written as "1234,50".
         GridRow.AddColumnProperties("edit", 2, isAjaxCallMode( ), new Object[] {(string)edtFETOTMntPagar_Internalname,StringUtil.LTrim( StringUtil.NToC( A55FETOTMntPagar, 18, 2, ",", "")),StringUtil.LTrim( StringUtil.NToC( A55FETOTMntPagar, 18, 2, ",", "")),(short)1});
         // The status combo is rendered with the row's two-letter code, with trailing blanks
         // removed, as the selected value.
         GridRow.AddColumnProperties("combobox", 2, isAjaxCallMode( ), new Object[] {(GXCombobox)cmbFECabEstadoFactura,(string)cmbFECabEstadoFactura_Internalname,StringUtil.RTrim( A103FECabEstadoFactura),(short)1});
         GridRow.AddColumnProperties("edit", 2, isAjaxCallMode( ), new Object[] {(string)edtavCferecestado_Internalname,AV11CFERecEstado,AV11CFERecEstado,edtavCferecestado_Visible});
         GridRow.AddColumnProperties("edit", 2, isAjaxCallMode( ), new Object[] {(string)edtSobreId_Internalname,StringUtil.LTrim( StringUtil.NToC( (decimal)(A157SobreId), 10, 0, ",", "")),StringUtil.LTrim( StringUtil.NToC( (decimal)(A157SobreId), 10, 0, ",", "")),(short)1});
         GridRow.AddColumnProperties("edit", 2, isAjaxCallMode( ), new Object[] {(string)edtSobreEEId_Internalname,StringUtil.LTrim( StringUtil.NToC( (decimal)(A236SobreEEId), 10, 0, ",", "")),StringUtil.LTrim( StringUtil.NToC( (decimal)(A236SobreEEId), 10, 0, ",", "")),(short)1});
         GridRow.AddColumnProperties("edit", 2, isAjaxCallMode( ), new Object[] {(string)edtFEFacturaIdUnico_Internalname,A321FEFacturaIdUnico,A321FEFacturaIdUnico,(short)0});
         GridRow.AddColumnProperties("edit", 2, isAjaxCallMode( ), new Object[] {(string)edtFEFechaAlta_Internalname,context.localUtil.TToC( A2FEFechaAlta, 10, 8, 0, 3, "/", ":", " "),context.localUtil.TToC( A2FEFechaAlta, 10, 8, 0, 3, "/", ":", " "),(short)0});
         GridRow.AddColumnProperties("edit", 2, isAjaxCallMode( ), new Object[] {(string)edtavSubfefacturaidunico_Internalname,AV75SubFEFacturaIDUnico,AV75SubFEFacturaIDUnico,edtavSubfefacturaidunico_Visible});
         // FEHASH is sent as a hidden per-row value named with the row suffix, with trailing
         // blanks removed.
         GridRow.AddHidden("FEHASH_"+sGXsfl_115_idx, StringUtil.RTrim( A231FEHash));
         GridContainer.AddRow(GridRow);
         // Same advance rule as in gxnrGrid_newrow, applied to the field index.
         // SubsflControlProps_1152 then renames the controls for the next row.
         nGXsfl_115_idx = (short)(((subGrid_Islastpage==1)&&(nGXsfl_115_idx+1>subGrid_Recordsperpage( )) ? 1 : nGXsfl_115_idx+1));
         sGXsfl_115_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_115_idx), 4, 0), 4, "0");
         SubsflControlProps_1152( ) ;
      }

      /// <summary>
      /// Redraws the grid by delegating to RF8Q2.
      /// </summary>
      protected void Refresh( )
      {
         RF8Q2( ) ;
      }

   }

}
