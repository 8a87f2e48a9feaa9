/*
 * Serves a web page listing electronic fiscal receipts still pending signature, with filter
 * fields, a paged grid, row actions and toolbar actions. START8Q2 clears per-request flags and
 * calls STRUP8Q0, which runs the start routine E128Q2 (authorization, context, default filters).
 * On POST, STRUP8Q0 then reads and validates every filter and rewinds paging when a filter
 * changed. EVT8Q2 decodes the posted event name and calls the matching handler, which may redirect
 * by setting context.wjLoc. Rendering passes through WE8Q2 and WB8Q0 into a chain of nested table
 * writers, and RenderHtmlCloseForm8Q2 emits the hidden fields that the next POST reads back.
 */
using System;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.Storage;
using GeneXus.Utils;
using GeneXus.Reports;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Http.Client;
using GeneXus.Resources;
using GeneXus.Mail;
using GeneXus.XML;
using GeneXus.Search;
using GeneXus.Security;
using Jayrock.Json;
using GeneXus.WebControls;
using GeneXus.Encryption;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace GeneXus.Programs {
   public partial class wwfacturaelectronicapendientes : GXDataArea, IRequiresSessionState
   {
      /// <summary>
      /// The start routine and the branch combo fill run before anything reads the request, so a
      /// GET shows the defaults. On POST, each filter is then overwritten by its posted value. A
      /// numeric or date filter that fails validation adds a message, moves focus to its field,
      /// sets wbErr and stores 0 or DateTime.MinValue. While wbErr is set, EVT8Q2 runs no event for
      /// this request.
      /// </summary>
      protected void STRUP8Q0( )
      {
         /* Date/Time Cloning initialization */
         Gx_date = DateTimeUtil.Today( context) ;
         // E128Q2 passes this name to notauthorized.aspx when access is denied, so it must be
         // assigned before E128Q2 runs.
         AV91Pgmname = "WWFacturaElectronicaPendientes";
         context.Gx_err = 0;
         // Both fields are disabled before any row is produced, so they render read-only in every
         // grid row.
         edtavCferecestado_Enabled = 0;
         edtavSubfefacturaidunico_Enabled = 0;
         context.wbGlbDoneStart = 0;
         // Sets the defaults: a date range ending today, type 0 and branch 0. On a POST, the
         // branch below replaces them with the posted values.
         E128Q2 ();
         context.wbGlbDoneStart = 1;
         // Fills the branch combo from AV15Context, which E128Q2 loads just above, so this call
         // has to stay after the start routine.
         GXVvSUCURSALCODDGISUC_html8Q2( AV15Context) ;
         if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
         {
            /* Read var values. */
            cmbavFeiddoctipocfe.Name = cmbavFeiddoctipocfe_Internalname;
            cmbavFeiddoctipocfe.CurrentValue = cgiGet( cmbavFeiddoctipocfe_Internalname);
            // Val parses the selected option with "." as decimal separator and narrows it to
            // short; for example, a posted "111" gives 111.
            AV48FEIDDocTipoCFE = (short)(NumberUtil.Val( cgiGet( cmbavFeiddoctipocfe_Internalname), "."));
            AssignAttri("", false, "AV48FEIDDocTipoCFE", StringUtil.LTrimStr( (decimal)(AV48FEIDDocTipoCFE), 3, 0));
            // Accepts 0 through 9999999, the seven digits the number field shows in
            // wb_table3_18_8Q2. For example, "12345678" is rejected and the filter falls back to
            // 0.
            if ( context.localUtil.CToN( cgiGet( edtavFeiddocnro_Internalname), ",", ".") < Convert.ToDecimal( 0 ) || context.localUtil.CToN( cgiGet( edtavFeiddocnro_Internalname), ",", ".") > Convert.ToDecimal( 9999999 ) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "vFEIDDOCNRO");
               GX_FocusControl = edtavFeiddocnro_Internalname;
               AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
               wbErr = true;
               // The rejected text is not kept; the filter becomes 0 and that value is pushed to
               // the client.
               AV46FEIDDocNro = 0;
               AssignAttri("", false, "AV46FEIDDocNro", StringUtil.LTrimStr( (decimal)(AV46FEIDDocNro), 7, 0));
            }
            else
            {
               // The cast to int drops any fraction. With "," as decimal separator, "12,7" becomes
               // 12.
               AV46FEIDDocNro = (int)(context.localUtil.CToN( cgiGet( edtavFeiddocnro_Internalname), ",", "."));
               AssignAttri("", false, "AV46FEIDDocNro", StringUtil.LTrimStr( (decimal)(AV46FEIDDocNro), 7, 0));
            }
            AV47FEIDDocSerie = cgiGet( edtavFeiddocserie_Internalname);
            AssignAttri("", false, "AV47FEIDDocSerie", AV47FEIDDocSerie);
            // VCDate returning 0 means the text is not a valid date in format 2, the same format
            // CToD uses below.
            if ( context.localUtil.VCDate( cgiGet( edtavFefechaaltaini_Internalname), 2) == 0 )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_faildate", new   object[]  {"FEFecha Alta Ini"}), 1, "vFEFECHAALTAINI");
               GX_FocusControl = edtavFefechaaltaini_Internalname;
               AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
               wbErr = true;
               // An invalid start date becomes DateTime.MinValue, and wbErr blocks event dispatch
               // for this POST.
               AV45FEFechaAltaIni = DateTime.MinValue;
               AssignAttri("", false, "AV45FEFechaAltaIni", context.localUtil.Format(AV45FEFechaAltaIni, "99/99/99"));
            }
            else
            {
               AV45FEFechaAltaIni = context.localUtil.CToD( cgiGet( edtavFefechaaltaini_Internalname), 2);
               AssignAttri("", false, "AV45FEFechaAltaIni", context.localUtil.Format(AV45FEFechaAltaIni, "99/99/99"));
            }
            // The end date follows the same check and fallback as the start date, using its own
            // field for focus and message.
            if ( context.localUtil.VCDate( cgiGet( edtavFefechaaltafin_Internalname), 2) == 0 )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_faildate", new   object[]  {"FEFecha Alta Fin"}), 1, "vFEFECHAALTAFIN");
               GX_FocusControl = edtavFefechaaltafin_Internalname;
               AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
               wbErr = true;
               AV44FEFechaAltaFin = DateTime.MinValue;
               AssignAttri("", false, "AV44FEFechaAltaFin", context.localUtil.Format(AV44FEFechaAltaFin, "99/99/99"));
            }
            else
            {
               AV44FEFechaAltaFin = context.localUtil.CToD( cgiGet( edtavFefechaaltafin_Internalname), 2);
               AssignAttri("", false, "AV44FEFechaAltaFin", context.localUtil.Format(AV44FEFechaAltaFin, "99/99/99"));
            }
            AV41FEEmiRznSoc = cgiGet( edtavFeemirznsoc_Internalname);
            AssignAttri("", false, "AV41FEEmiRznSoc", AV41FEEmiRznSoc);
            AV49FERECDOCRECEP = cgiGet( edtavFerecdocrecep_Internalname);
            AssignAttri("", false, "AV49FERECDOCRECEP", AV49FERECDOCRECEP);
            AV50FERecRznSocRecep = cgiGet( edtavFerecrznsocrecep_Internalname);
            AssignAttri("", false, "AV50FERecRznSocRecep", AV50FERecRznSocRecep);
            dynavSucursalcoddgisuc.Name = dynavSucursalcoddgisuc_Internalname;
            dynavSucursalcoddgisuc.CurrentValue = cgiGet( dynavSucursalcoddgisuc_Internalname);
            // The value "0" is the "* Todas" item that E128Q2 adds to this combo.
            AV76SucursalCodDgiSuc = (short)(NumberUtil.Val( cgiGet( dynavSucursalcoddgisuc_Internalname), "."));
            AssignAttri("", false, "AV76SucursalCodDgiSuc", StringUtil.LTrimStr( (decimal)(AV76SucursalCodDgiSuc), 4, 0));
            AV43FEFacturaIDUnico = cgiGet( edtavFefacturaidunico_Internalname);
            AssignAttri("", false, "AV43FEFacturaIDUnico", AV43FEFacturaIDUnico);
            AV35FEAdenda = cgiGet( edtavFeadenda_Internalname);
            AssignAttri("", false, "AV35FEAdenda", AV35FEAdenda);
            // Accepts 0 through 999999999999999, fifteen digits, matching the Id field width and
            // the long cast below.
            if ( context.localUtil.CToN( cgiGet( edtavFecabidfiltro_Internalname), ",", ".") < Convert.ToDecimal( 0 ) || context.localUtil.CToN( cgiGet( edtavFecabidfiltro_Internalname), ",", ".") > Convert.ToDecimal( 999999999999999L ) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "vFECABIDFILTRO");
               GX_FocusControl = edtavFecabidfiltro_Internalname;
               AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
               wbErr = true;
               AV38FECabIdFiltro = 0;
               AssignAttri("", false, "AV38FECabIdFiltro", StringUtil.LTrimStr( (decimal)(AV38FECabIdFiltro), 15, 0));
            }
            else
            {
               AV38FECabIdFiltro = (long)(context.localUtil.CToN( cgiGet( edtavFecabidfiltro_Internalname), ",", "."));
               AssignAttri("", false, "AV38FECabIdFiltro", StringUtil.LTrimStr( (decimal)(AV38FECabIdFiltro), 15, 0));
            }
            /* Read saved values. */
            nRC_Grid = (short)(context.localUtil.CToN( cgiGet( "nRC_Grid"), ",", "."));
            // Written as a boolean string by RenderHtmlCloseForm8Q2 on the previous render and
            // parsed back with StrToBool.
            AV13ComprobantesExternos = StringUtil.StrToBool( cgiGet( "vCOMPROBANTESEXTERNOS"));
            // Paging position, end-of-data flag and page size come back from the hidden fields
            // written by RenderHtmlCloseForm8Q2.
            GRID_nFirstRecordOnPage = (int)(context.localUtil.CToN( cgiGet( "GRID_nFirstRecordOnPage"), ",", "."));
            GRID_nEOF = (short)(context.localUtil.CToN( cgiGet( "GRID_nEOF"), ",", "."));
            subGrid_Rows = (short)(context.localUtil.CToN( cgiGet( "GRID_Rows"), ",", "."));
            // The session key is the GX_SESSION_ID cookie decrypted with the server key.
            GXKey = Crypto.Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
            // Each GXH_ field carries a filter value from the previous render. Any difference
            // sends the grid back to its first record. For example, a grid at record 20 whose type
            // filter changes from 0 to 111 restarts at record 0, so a narrowed result never opens
            // on a page beyond its end.
            if ( context.localUtil.CToN( cgiGet( "GXH_vFEIDDOCTIPOCFE"), ",", ".") != Convert.ToDecimal( AV48FEIDDocTipoCFE ) )
            {
               GRID_nFirstRecordOnPage = 0;
            }
            // Both sides are parsed with CToD format 2 before comparing, so the comparison is
            // between date values, not raw text.
            if ( context.localUtil.CToD( cgiGet( "GXH_vFEFECHAALTAINI"), 2) != AV45FEFechaAltaIni )
            {
               GRID_nFirstRecordOnPage = 0;
            }
            if ( context.localUtil.CToD( cgiGet( "GXH_vFEFECHAALTAFIN"), 2) != AV44FEFechaAltaFin )
            {
               GRID_nFirstRecordOnPage = 0;
            }
            // Text filters are compared exactly with StrCmp, so any edit to the emitter name
            // counts as a change.
            if ( StringUtil.StrCmp(cgiGet( "GXH_vFEEMIRZNSOC"), AV41FEEmiRznSoc) != 0 )
            {
               GRID_nFirstRecordOnPage = 0;
            }
            if ( StringUtil.StrCmp(cgiGet( "GXH_vFERECDOCRECEP"), AV49FERECDOCRECEP) != 0 )
            {
               GRID_nFirstRecordOnPage = 0;
            }
            if ( StringUtil.StrCmp(cgiGet( "GXH_vFERECRZNSOCRECEP"), AV50FERecRznSocRecep) != 0 )
            {
               GRID_nFirstRecordOnPage = 0;
            }
            // The branch code is compared numerically, like the type filter above.
            if ( context.localUtil.CToN( cgiGet( "GXH_vSUCURSALCODDGISUC"), ",", ".") != Convert.ToDecimal( AV76SucursalCodDgiSuc ) )
            {
               GRID_nFirstRecordOnPage = 0;
            }
            if ( StringUtil.StrCmp(cgiGet( "GXH_vFEFACTURAIDUNICO"), AV43FEFacturaIDUnico) != 0 )
            {
               GRID_nFirstRecordOnPage = 0;
            }
            if ( StringUtil.StrCmp(cgiGet( "GXH_vFEADENDA"), AV35FEAdenda) != 0 )
            {
               GRID_nFirstRecordOnPage = 0;
            }
            // The Id filter follows the same rule; a change from 0 to 42 rewinds to the first
            // record.
            if ( context.localUtil.CToN( cgiGet( "GXH_vFECABIDFILTRO"), ",", ".") != Convert.ToDecimal( AV38FECabIdFiltro ) )
            {
               GRID_nFirstRecordOnPage = 0;
            }
         }
         else
         {
            /* Read saved values. */
            /* Read variables values. */
            dynload_actions( ) ;
         }
      }

      /// <summary>
      /// Clears the render flags, the pending redirect, the user-return flag and wbErr before
      /// STRUP8Q0 runs. Without this, a leftover wjLoc or error flag would make EVT8Q2 skip the
      /// posted event.
      /// </summary>
      protected void START8Q2( )
      {
         wbLoad = false;
         wbEnd = 0;
         wbStart = 0;
         context.wjLoc = "";
         context.nUserReturn = 0;
         context.wbHandled = 0;
         wbErr = false;
         STRUP8Q0( ) ;
      }

      public override void DispatchEvents( )
      {
         // Events are handled only through EVT8Q2.
         EVT8Q2( ) ;
      }

      protected void EVT8Q2( )
      {
         // Only a POST can carry an event; other methods fall through with no handler run.
         if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
         {
            // Dispatch is skipped when a redirect is already pending (for example, E128Q2 denied
            // access), when nUserReturn is 1, or when STRUP8Q0 flagged a validation error.
            if ( String.IsNullOrEmpty(StringUtil.RTrim( context.wjLoc)) && ( context.nUserReturn != 1 ) && ! wbErr )
            {
               /* Read Web Panel buttons. */
               sEvt = cgiGet( "_EventName");
               EvtGridId = cgiGet( "_EventGridId");
               EvtRowId = cgiGet( "_EventRowId");
               if ( StringUtil.Len( sEvt) > 0 )
               {
                  // The first character is the event kind; only "E" events are routed below.
                  sEvtType = StringUtil.Left( sEvt, 1);
                  sEvt = StringUtil.Right( sEvt, (short)(StringUtil.Len( sEvt)-1));
                  if ( StringUtil.StrCmp(sEvtType, "E") == 0 )
                  {
                     // A name ending in "." is a toolbar event. For example, "E'DOEXPORTTOEXCEL'."
                     // loses its "E", then its dot, and leaves "'DOEXPORTTOEXCEL'", which goes to
                     // E178Q2.
                     sEvtType = StringUtil.Right( sEvt, 1);
                     if ( StringUtil.StrCmp(sEvtType, ".") == 0 )
                     {
                        sEvt = StringUtil.Left( sEvt, (short)(StringUtil.Len( sEvt)-1));
                        if ( StringUtil.StrCmp(sEvt, "'GENERARTODOSSOBRES'") == 0 )
                        {
                           context.wbHandled = 1;
                           /* Execute user event: E158Q2 */
                           E158Q2 ();
                        }
                        else if ( StringUtil.StrCmp(sEvt, "'DOEXPORTTOEXCEL'") == 0 )
                        {
                           context.wbHandled = 1;
                           /* Execute user event: E178Q2 */
                           E178Q2 ();
                        }
                     }
                     else
                     {
                        // A grid event ends with a four-digit row number. For example,
                        // "VDISPLAY.CLICK.0003" splits into type "0003" and "VDISPLAY.CLICK.",
                        // which matches the list below.
                        sEvtType = StringUtil.Right( sEvt, 4);
                        sEvt = StringUtil.Left( sEvt, (short)(StringUtil.Len( sEvt)-4));
                        if ( ( StringUtil.StrCmp(sEvt, "VDISPLAY.CLICK.") == 0 ) || ( StringUtil.StrCmp(sEvt, "'DESCARGARTODOSXMLS'.") == 0 ) || ( StringUtil.StrCmp(sEvt, "'DOMARCARPENDIENTE'.") == 0 ) )
                        {
                           // The row index is taken from the four digits and re-padded the same
                           // way. For example, 3 becomes "0003", which suffixes that row's control
                           // names.
                           nGXsfl_115_idx = (short)(NumberUtil.Val( sEvtType, "."));
                           sGXsfl_115_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_115_idx), 4, 0), 4, "0");
                           // Runs after the row suffix is set and before the row's controls are
                           // read, so the reads below use the clicked row.
                           SubsflControlProps_1152( ) ;
                           // The row key is loaded from the posted row before dispatch. E138Q2,
                           // E168Q2 and E188Q2 all build their calls from these fields.
                           A1EmpresaId = (long)(context.localUtil.CToN( cgiGet( edtEmpresaId_Internalname), ",", "."));
                           A3FECabId = (long)(context.localUtil.CToN( cgiGet( edtFECabId_Internalname), ",", "."));
                           A2FEFechaAlta = context.localUtil.CToT( cgiGet( edtFEFechaAlta_Internalname), 0);
                           // The hash comes from a per-row hidden field, for example "FEHASH_0003"
                           // for row 3.
                           A231FEHash = cgiGet( "FEHASH_"+sGXsfl_115_idx);
                           // Drops the trailing dot kept for matching above, so "VDISPLAY.CLICK."
                           // compares as "VDISPLAY.CLICK".
                           sEvt = StringUtil.Left( sEvt, (short)(StringUtil.Len( sEvt)-1));
                           if ( StringUtil.StrCmp(sEvt, "VDISPLAY.CLICK") == 0 )
                           {
                              context.wbHandled = 1;
                              /* Execute user event: E138Q2 */
                              E138Q2 ();
                           }
                           else if ( StringUtil.StrCmp(sEvt, "'DESCARGARTODOSXMLS'") == 0 )
                           {
                              context.wbHandled = 1;
                              /* Execute user event: E168Q2 */
                              E168Q2 ();
                           }
                           else if ( StringUtil.StrCmp(sEvt, "'DOMARCARPENDIENTE'") == 0 )
                           {
                              context.wbHandled = 1;
                              /* Execute user event: E188Q2 */
                              E188Q2 ();
                           }
                        }
                     }
                  }
               }
            }
         }
      }

      public override void RenderHtmlContent( )
      {
         // Page output goes through WE8Q2.
         WE8Q2( ) ;
      }

      /// <summary>
      /// No output is written when a redirect is set. Refresh can also set one, so the check
      /// repeats before the form is closed.
      /// </summary>
      protected void WE8Q2( )
      {
         if ( ! GxWebStd.gx_redirect( context) )
         {
            // Rfr0gs is raised just before Refresh runs.
            Rfr0gs = true;
            Refresh( ) ;
            if ( ! GxWebStd.gx_redirect( context) )
            {
               RenderHtmlCloseForm8Q2( ) ;
            }
         }
      }

      /// <summary>
      /// Writes the hidden values that STRUP8Q0 reads on the next POST. Numbers are written with
      /// "," as decimal separator and no thousands separator, which the CToN(",", ".") reads
      /// accept. For example, a first record of 20 is written as "20".
      /// </summary>
      protected void RenderHtmlCloseForm8Q2( )
      {
         /* Send saved values. */
         GxWebStd.gx_hidden_field( context, "nRC_Grid", StringUtil.LTrim( StringUtil.NToC( (decimal)(nRC_Grid), 8, 0, ",", "")));
         // BoolToStr here pairs with StrToBool in STRUP8Q0.
         GxWebStd.gx_hidden_field( context, "vCOMPROBANTESEXTERNOS", StringUtil.BoolToStr( AV13ComprobantesExternos));
         GxWebStd.gx_hidden_field( context, "GRID_nFirstRecordOnPage", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRID_nFirstRecordOnPage), 15, 0, ",", "")));
         GxWebStd.gx_hidden_field( context, "GRID_nEOF", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRID_nEOF), 1, 0, ",", "")));
         GxWebStd.gx_hidden_field( context, "GRID_Rows", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGrid_Rows), 6, 0, ",", "")));
         // Keeps the focus target chosen during validation, such as the field that failed.
         GxWebStd.gx_hidden_field( context, "GX_FocusControl", GX_FocusControl);
         // Closes the form, body and html elements opened before the tables were written.
         context.WriteHtmlTextNl( "</form>") ;
         context.WriteHtmlText( "</body>") ;
         context.WriteHtmlTextNl( "</html>") ;
      }

      protected void define_styles( )
      {
         // Gives every cell of tables with class Grid_WorkWith a light border and padding.
         context.WriteHtmlTextNl( "<style>table.Grid_WorkWith td, table.Grid_WorkWith th { border: 1px solid #ccc; padding: 2px 4px; }</style>") ;
      }

      protected void GXStart( )
      {
         // Runs the same start routine as STRUP8Q0, then returns early when returnInSub is set.
         E128Q2 ();
         if (returnInSub) return;
      }

      /// <summary>
      /// A denied authorization sets the redirect to notauthorized.aspx, and the remaining defaults
      /// are still assigned. The non-empty wjLoc is what later stops event dispatch in EVT8Q2.
      /// </summary>
      protected void E128Q2( )
      {
         /* Start Routine */
         new isauthorized(context ).execute(  "WWFacturacionElectronica", out  AV62IsAuthorized) ;
         if ( ! AV62IsAuthorized )
         {
            context.wjLoc = formatLink("notauthorized.aspx") + "?" + UrlEncode(StringUtil.RTrim(AV91Pgmname));
            context.wjLocDisableFrm = 1;
         }
         // The loaded context supplies the company id used by E168Q2 and the export, and the role
         // id checked by E158Q2 and E168Q2.
         new loadcontext(context ).execute( out  AV15Context) ;
         AV26empresaID = AV15Context.gxTpr_Empresaid;
         // The start date is today with its time reset, moved by TAdd with -1296000, then reset
         // again, so both bounds of the range are whole dates. The end date is today.
         GXt_dtime1 = DateTimeUtil.ResetTime( Gx_date ) ;
         AV45FEFechaAltaIni = DateTimeUtil.ResetTime( DateTimeUtil.TAdd( GXt_dtime1, -1296000));
         AssignAttri("", false, "AV45FEFechaAltaIni", context.localUtil.Format(AV45FEFechaAltaIni, "99/99/99"));
         AV44FEFechaAltaFin = Gx_date;
         AssignAttri("", false, "AV44FEFechaAltaFin", context.localUtil.Format(AV44FEFechaAltaFin, "99/99/99"));
         edtavImprimir_Tooltiptext = "Imprimir";
         // Page size comes from AV53filasX. E118Q2 reapplies AV52filas on every grid load, and
         // S11179 saves it to the session.
         subGrid_Rows = AV53filasX;
         AV52filas = AV53filasX;
         // Each icon is kept twice: as the theme image path and as the URL form produced by
         // PathToUrl.
         AV71sincronizar = context.GetImagePath( "051d8fda-83eb-4fd6-aa91-d1fd973772f7", "", context.GetTheme( ));
         AV93Sincronizar_GXI = GXDbFile.PathToUrl( context.GetImagePath( "051d8fda-83eb-4fd6-aa91-d1fd973772f7", "", context.GetTheme( )));
         AV25Eliminar = context.GetImagePath( "7695fe89-52c9-4b7e-871e-0e11548f823e", "", context.GetTheme( ));
         AV94Eliminar_GXI = GXDbFile.PathToUrl( context.GetImagePath( "7695fe89-52c9-4b7e-871e-0e11548f823e", "", context.GetTheme( )));
         AV18download = context.GetImagePath( "d2edc97d-28a1-42b1-bc49-da6d6495f3d7", "", context.GetTheme( ));
         AV95Download_GXI = GXDbFile.PathToUrl( context.GetImagePath( "d2edc97d-28a1-42b1-bc49-da6d6495f3d7", "", context.GetTheme( )));
         edtavDownload_Tooltiptext = "Descargar XML del comprobante";
         AV17Display = context.GetImagePath( "f11923b6-6acd-4a79-bfc0-0cfc6f3bced5", "", context.GetTheme( ));
         AV96Display_GXI = GXDbFile.PathToUrl( context.GetImagePath( "f11923b6-6acd-4a79-bfc0-0cfc6f3bced5", "", context.GetTheme( )));
         edtavDisplay_Tooltiptext = "Visualizar";
         AV61Imprimir = context.GetImagePath( "3bb1812a-d93f-4650-86cc-ec2a360ed29c", "", context.GetTheme( ));
         AV97Imprimir_GXI = GXDbFile.PathToUrl( context.GetImagePath( "3bb1812a-d93f-4650-86cc-ec2a360ed29c", "", context.GetTheme( )));
         edtavImprimir_Tooltiptext = "Imprimir Comprobante";
         AV48FEIDDocTipoCFE = 0;
         AssignAttri("", false, "AV48FEIDDocTipoCFE", StringUtil.LTrimStr( (decimal)(AV48FEIDDocTipoCFE), 3, 0));
         ((GXWebListControl)dynavSucursalcoddgisuc).addItem("0", "* Todas", 0);
         AV76SucursalCodDgiSuc = 0;
         AssignAttri("", false, "AV76SucursalCodDgiSuc", StringUtil.LTrimStr( (decimal)(AV76SucursalCodDgiSuc), 4, 0));
         // AssignProp sends the new caption to the client, so it also applies on ajax responses.
         Form.Caption = "Comprobante Fiscales Pendientes de Firma";
         AssignProp("", false, "FORM", "Caption", Form.Caption, true);
      }

      /// <summary>
      /// Runs on each grid load. It restores the page size, hides the emitter RUC and name columns,
      /// shows both receiver columns, and saves the filters to the session. The visibility flags
      /// feed the column definitions in wb_table2_8_8Q2e.
      /// </summary>
      protected void E118Q2( )
      {
         /* Grid_Load Routine */
         subGrid_Rows = AV52filas;
         edtFEEMIRUCEmisor_Visible = 0;
         edtFEEMIRznSoc_Visible = 0;
         edtFERECDocRecep_Visible = 1;
         edtFERECRznSocRecep_Visible = 1;
         /* Execute user subroutine: 'GUARDARFILTROS' */
         S11179 ();
      }

      /// <summary>
      /// Opens the receipt view with the clicked row's company, emission date, id and hash. They
      /// are comma-separated, each URL-encoded, with the date formatted by FormatDateParm.
      /// </summary>
      protected void E138Q2( )
      {
         /* E141 */
         context.wjLoc = formatLink("consultacomprobantesession.aspx") + "?" + UrlEncode("" +A1EmpresaId) + "," + UrlEncode(DateTimeUtil.FormatDateParm(A2FEFechaAlta)) + "," + UrlEncode("" +A3FECabId) + "," + UrlEncode(StringUtil.RTrim(A231FEHash));
         context.wjLocDisableFrm = 1;
      }

      /// <summary>
      /// Runs once per row read. It builds the print link, resolves the received-state column, and
      /// sends the row only when it falls inside the current page. The record counter advances for
      /// every row, so the page test stays aligned.
      /// </summary>
      private void E148Q2( )
      {
         // Substring is 1-based, so this keeps the first 20 characters of the unique id.
         AV75SubFEFacturaIDUnico = StringUtil.Substring( A321FEFacturaIdUnico, 1, 20);
         /* Load Control Params */
         /* Object Property */
         edtavImprimir_Linktarget = "_BLANK";
         // The parameter is read through a temporary because execute writes it through an out
         // argument.
         GXt_char2 = AV63nompdf;
         new prcgetparm(context ).execute(  "LOGS", out  GXt_char2) ;
         // The PDF name is the trimmed LOGS parameter, then "fact", the id and ".pdf". For
         // example, a parameter "/out/" and id 42 give "/out/fact42.pdf". Trim removes the padding
         // Str adds at width 15.
         AV63nompdf = StringUtil.Trim( GXt_char2) + "fact" + StringUtil.Trim( StringUtil.Str( (decimal)(A3FECabId), 15, 0)) + ".pdf";
         // The print link carries company, date, id, PDF name and hash, in that order, each
         // URL-encoded.
         edtavImprimir_Link = formatLink("arcomprobantecfe.aspx") + "?" + UrlEncode("" +A1EmpresaId) + "," + UrlEncode(DateTimeUtil.FormatDateParm(A2FEFechaAlta)) + "," + UrlEncode("" +A3FECabId) + "," + UrlEncode(StringUtil.RTrim(AV63nompdf)) + "," + UrlEncode(StringUtil.RTrim(A231FEHash));
         // In external-receipts mode, the received document is looked up by company, type, series,
         // number, emitter RUC and both totals. Each n-prefixed flag travels beside its nullable
         // value.
         if ( AV13ComprobantesExternos )
         {
            AV11CFERecEstado = "";
            edtavCferecestado_Visible = 1;
            // Records whether the cursor returned any row; stays 0 when nothing matched.
            AV98GXLvl126 = 0;
            /* Using cursor H008Q6 */
            pr_default.execute(4, new Object[] {A1EmpresaId, n4FEIDDocTipoCFE, A4FEIDDocTipoCFE, n5FEIDDocSerie, A5FEIDDocSerie, n6FEIDDocNro, A6FEIDDocNro, n14FEEMIRUCEmisor, A14FEEMIRUCEmisor, n48FETOTMntTotal, A48FETOTMntTotal, n55FETOTMntPagar, A55FETOTMntPagar});
            // Status 101 ends the loop. The body breaks after its first row, so only the first
            // match's state is used.
            while ( (pr_default.getStatus(4) != 101) )
            {
               A487CFERecTipoCFE = H008Q6_A487CFERecTipoCFE[0];
               AssignAttri("", false, "A487CFERecTipoCFE", StringUtil.LTrimStr( (decimal)(A487CFERecTipoCFE), 4, 0));
               A477CFERecSerie = H008Q6_A477CFERecSerie[0];
               AssignAttri("", false, "A477CFERecSerie", A477CFERecSerie);
               A478CFERecNro = H008Q6_A478CFERecNro[0];
               AssignAttri("", false, "A478CFERecNro", StringUtil.LTrimStr( (decimal)(A478CFERecNro), 18, 0));
               A479CFERecRUCEmisor = H008Q6_A479CFERecRUCEmisor[0];
               AssignAttri("", false, "A479CFERecRUCEmisor", StringUtil.LTrimStr( (decimal)(A479CFERecRUCEmisor), 12, 0));
               A483CFERecMontoTotal = H008Q6_A483CFERecMontoTotal[0];
               AssignAttri("", false, "A483CFERecMontoTotal", StringUtil.LTrimStr( A483CFERecMontoTotal, 18, 2));
               A485CFERecEstado = H008Q6_A485CFERecEstado[0];
               AssignAttri("", false, "A485CFERecEstado", A485CFERecEstado);
               AV98GXLvl126 = 1;
               AV11CFERecEstado = A485CFERecEstado;
               /* Exit For each command. Update data (if necessary), close cursors & exit. */
               if (true) break;
               /* Exiting from a For First loop. */
            }
            // The cursor is closed whether or not a row was found.
            pr_default.close(4);
            if ( AV98GXLvl126 == 0 )
            {
               // A row with no matching received document shows "NR".
               AV11CFERecEstado = "NR";
            }
         }
         else
         {
            // Outside external-receipts mode, the state is empty and its column hidden.
            AV11CFERecEstado = "";
            edtavCferecestado_Visible = 0;
         }
         // A row is sent on the last page, when paging is off (rows 0), or when the counter lies
         // in the page window. For example, first record 20 and 10 per page send records 20 to 29.
         if ( ( subGrid_Islastpage == 1 ) || ( subGrid_Rows == 0 ) || ( ( GRID_nCurrentRecord >= GRID_nFirstRecordOnPage ) && ( GRID_nCurrentRecord < GRID_nFirstRecordOnPage + subGrid_Recordsperpage( ) ) ) )
         {
            sendrow_1152( ) ;
         }
         // Counts every record read, sent or skipped.
         GRID_nCurrentRecord = (int)(GRID_nCurrentRecord+1);
      }

      /// <summary>
      /// Only role id 1 may generate all envelopes, for the context's company. Other roles get a
      /// message and nothing runs.
      /// </summary>
      protected void E158Q2( )
      {
         /* 'GenerarTodosSobres' Routine */
         if ( AV15Context.gxTpr_Rolid == 1 )
         {
            new prcgenerartodossobres(context ).execute(  AV15Context.gxTpr_Empresaid) ;
            // Sends the context back in the ajax response after the procedure runs.
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV15Context", AV15Context);
         }
         else
         {
            GX_msglist.addItem("No tiene permisos para ejecutar esta acción");
         }
      }

      /// <summary>
      /// Also limited to role id 1. The download link uses the company from the context, not the
      /// row, plus the clicked row's date and id. It leaves wjLocDisableFrm at 0, unlike the view
      /// redirect.
      /// </summary>
      protected void E168Q2( )
      {
         /* 'DescargarTodosXMLs' Routine */
         if ( AV15Context.gxTpr_Rolid == 1 )
         {
            context.wjLoc = formatLink("adownloadcfe.aspx") + "?" + UrlEncode("" +AV26empresaID) + "," + UrlEncode(DateTimeUtil.FormatDateParm(A2FEFechaAlta)) + "," + UrlEncode("" +A3FECabId);
            context.wjLocDisableFrm = 0;
         }
         else
         {
            GX_msglist.addItem("No tiene permisos para ejecutar esta acción");
         }
      }

      /// <summary>
      /// Saves each filter to the web session under fixed keys; E118Q2 runs this on every grid
      /// load. Dates use DToC format 2 with "/". Numbers use Str, which right-aligns to the given
      /// width; for example, 10 rows at width 3 is stored as " 10".
      /// </summary>
      protected void S11179( )
      {
         /* 'GUARDARFILTROS' Routine */
         AV82WebSessionWWFacElec.Set("FECINI", context.localUtil.DToC( AV45FEFechaAltaIni, 2, "/"));
         AV82WebSessionWWFacElec.Set("FECFIN", context.localUtil.DToC( AV44FEFechaAltaFin, 2, "/"));
         AV82WebSessionWWFacElec.Set("FECABID", StringUtil.Str( (decimal)(AV38FECabIdFiltro), 15, 0));
         // The boolean is stored as "1" or "0".
         if ( AV13ComprobantesExternos )
         {
            AV82WebSessionWWFacElec.Set("COMPEXT", "1");
         }
         else
         {
            AV82WebSessionWWFacElec.Set("COMPEXT", "0");
         }
         AV82WebSessionWWFacElec.Set("ESTADO", AV36FECabEstadoFactura);
         AV82WebSessionWWFacElec.Set("ESTADOEE", AV42FEEstadoEntreEmpresas);
         AV82WebSessionWWFacElec.Set("TIPOCFE", StringUtil.Str( (decimal)(AV48FEIDDocTipoCFE), 3, 0));
         AV82WebSessionWWFacElec.Set("IDDOCNRO", StringUtil.Str( (decimal)(AV46FEIDDocNro), 7, 0));
         AV82WebSessionWWFacElec.Set("IDDOCSERIE", AV47FEIDDocSerie);
         AV82WebSessionWWFacElec.Set("RESPCONFIRMADA", StringUtil.Str( (decimal)(AV51FERespuestaConfirmada), 1, 0));
         AV82WebSessionWWFacElec.Set("CODSUCDGI", StringUtil.Str( (decimal)(AV76SucursalCodDgiSuc), 4, 0));
         AV82WebSessionWWFacElec.Set("SOLOCONERROR", AV74SoloConError);
         AV82WebSessionWWFacElec.Set("FILAS", StringUtil.Str( (decimal)(AV52filas), 3, 0));
      }

      /// <summary>
      /// Passes every filter by reference and gets a file name and an error text back. A non-empty
      /// name redirects to the file; an empty one shows the error.
      /// </summary>
      protected void E178Q2( )
      {
         /* 'DoExportToExcel' Routine */
         GXt_int3 = 0;
         new exportwwfacturaelectronica(context ).execute( ref  AV26empresaID, ref  AV36FECabEstadoFactura, ref  AV41FEEmiRznSoc, ref  AV42FEEstadoEntreEmpresas, ref  AV43FEFacturaIDUnico, ref  AV44FEFechaAltaFin, ref  AV45FEFechaAltaIni, ref  AV86FEFechaResumenIni, ref  AV87FEFechaResumenFin, ref  AV46FEIDDocNro, ref  AV47FEIDDocSerie, ref  AV48FEIDDocTipoCFE, ref  AV49FERECDOCRECEP, ref  AV50FERecRznSocRecep, ref  AV76SucursalCodDgiSuc, ref  AV38FECabIdFiltro, ref  AV74SoloConError, ref  AV51FERespuestaConfirmada, ref  AV13ComprobantesExternos, out  AV32ExcelFilename, out  AV31ErrorMessage, "", ref  GXt_int3) ;
         if ( StringUtil.StrCmp(AV32ExcelFilename, "") != 0 )
         {
            context.wjLoc = formatLink(AV32ExcelFilename) ;
            context.wjLocDisableFrm = 0;
         }
         else
         {
            GX_msglist.addItem(AV31ErrorMessage);
         }
      }

      /// <summary>
      /// Marks the clicked row as pending using the company, date and id read in EVT8Q2. No
      /// redirect or message is produced here.
      /// </summary>
      protected void E188Q2( )
      {
         /* 'DoMarcarPendiente' Routine */
         new prcmarcarpendiente(context ).execute(  A1EmpresaId,  A2FEFechaAlta,  A3FECabId) ;
      }

      /// <summary>
      /// With wbgen true, this writes the title row and opens the cell that holds the filter table.
      /// With false, it walks the same call chain without writing. The open tbody, row and cell are
      /// closed in wb_table2_8_8Q2e.
      /// </summary>
      protected void wb_table1_2_8Q2( bool wbgen )
      {
         if ( wbgen )
         {
            sStyleString = "";
            GxWebStd.gx_table_start( context, tblTable_Internalname, tblTable_Internalname, "", "ViewTable", 0, "", "", 0, 0, sStyleString, "", 0);
            context.WriteHtmlText( "<tbody>") ;
            context.WriteHtmlText( "<tr>") ;
            context.WriteHtmlText( "<td class=\"SubTitle\" >") ;
            ClassString = "";
            StyleString = "";
            GxWebStd.gx_label_ctrl( context, lblTitletext_Internalname, "Comprobante Fiscales Sin Firma (Pendientes)", "", "", lblTitletext_Jsonclick, "", StyleString, ClassString, 0, "", 1, 1, 0, "HLP_WWFacturaElectronicaPendientes.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "</tr>") ;
            context.WriteHtmlText( "<tr>") ;
            context.WriteHtmlText( "<td>") ;
            context.WriteHtmlText( "&nbsp;&nbsp; ") ;
            wb_table2_8_8Q2( true) ;
         }
         else
         {
            wb_table2_8_8Q2( false) ;
         }
      }

      /// <summary>
      /// Ajax requests disable output. The first call writes headers, the opening form, the message
      /// list and the tables; later calls pass false. wbLoad is set afterwards, so the page body is
      /// written at most once per request.
      /// </summary>
      protected void WB8Q0( )
      {
         if ( context.isAjaxRequest( ) )
         {
            disableOutput();
         }
         if ( ! wbLoad )
         {
            RenderHtmlHeaders( ) ;
            RenderHtmlOpenForm( ) ;
            GxWebStd.gx_msg_list( context, "", context.GX_msglist.DisplayMode, "", "", "", "false");
            wb_table1_2_8Q2( true) ;
         }
         else
         {
            wb_table1_2_8Q2( false) ;
         }
         wbLoad = true;
      }

      /// <summary>
      /// Opens tblTable1, writes the type and number label rows, and leaves a cell open for
      /// wb_table3_18_8Q2.
      /// </summary>
      protected void wb_table2_8_8Q2( bool wbgen )
      {
         if ( wbgen )
         {
            /* Table start */
            sStyleString = "";
            GxWebStd.gx_table_start( context, tblTable1_Internalname, tblTable1_Internalname, "", "Table", 0, "", "", 1, 2, sStyleString, "", 0);
            context.WriteHtmlText( "<tbody>") ;
            context.WriteHtmlText( "<tr>") ;
            context.WriteHtmlText( "<td>") ;
            GxWebStd.gx_label_ctrl( context, lblFiltertextfeiddoctipocfe_Internalname, "Tipo CFE", "", "", lblFiltertextfeiddoctipocfe_Jsonclick, "", StyleString, "TextBlock", 0, "", 1, 1, 0, "HLP_WWFacturaElectronicaPendientes.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "<td>") ;
            // The onchange handler set here is reused by every edit written later in
            // wb_table3_18_8Q2, wb_table4_33_8Q2 and wb_table4_33_8Q2e, so this method must run
            // first.
            TempTags = " onchange=\""+"gx.evt.onchange(this, event)\"";
            // The selected option is the trimmed type value; for example, 5 selects "5".
            GxWebStd.gx_combobox_ctrl1( context, cmbavFeiddoctipocfe, cmbavFeiddoctipocfe_Internalname, StringUtil.Trim( StringUtil.Str( (decimal)(AV48FEIDDocTipoCFE), 3, 0)), 1, cmbavFeiddoctipocfe_Jsonclick, TempTags, "Attribute", "HLP_WWFacturaElectronicaPendientes.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "</tr>") ;
            context.WriteHtmlText( "<tr>") ;
            context.WriteHtmlText( "<td>") ;
            GxWebStd.gx_label_ctrl( context, lblFiltertextfeiddocnro_Internalname, "Número", "", "", lblFiltertextfeiddocnro_Jsonclick, "", StyleString, "TextBlock", 0, "", 1, 1, 0, "HLP_WWFacturaElectronicaPendientes.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "<td>") ;
            wb_table3_18_8Q2( true) ;
         }
         else
         {
            wb_table3_18_8Q2( false) ;
         }
      }

      /// <summary>
      /// Writes a nested table holding the number and series edits, closes it, and hands on to
      /// wb_table3_18_8Q2e.
      /// </summary>
      protected void wb_table3_18_8Q2( bool wbgen )
      {
         if ( wbgen )
         {
            /* Table start */
            sStyleString = "";
            GxWebStd.gx_table_start( context, tblTable2_Internalname, tblTable2_Internalname, "", "Table", 0, "", "", 0, 0, sStyleString, "", 0);
            context.WriteHtmlText( "<tbody>") ;
            context.WriteHtmlText( "<tr>") ;
            context.WriteHtmlText( "<td>") ;
            // The number is shown without thousands separator in seven positions, the same range
            // STRUP8Q0 validates.
            GxWebStd.gx_single_line_edit( context, edtavFeiddocnro_Internalname, StringUtil.LTrim( StringUtil.NToC( (decimal)(AV46FEIDDocNro), 7, 0, ",", "")), StringUtil.LTrim( StringUtil.NToC( (decimal)(AV46FEIDDocNro), 7, 0, ",", "")), TempTags, "", edtavFeiddocnro_Jsonclick, "Attribute", 1, 1, "number", 7, "HLP_WWFacturaElectronicaPendientes.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "<td>") ;
            GxWebStd.gx_label_ctrl( context, lblFiltertextfeiddocserie_Internalname, "Serie", "", "", lblFiltertextfeiddocserie_Jsonclick, "", StyleString, "TextBlock", 0, "", 1, 1, 0, "HLP_WWFacturaElectronicaPendientes.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "<td>") ;
            // The series edit is limited to 2 characters.
            GxWebStd.gx_single_line_edit( context, edtavFeiddocserie_Internalname, AV47FEIDDocSerie, AV47FEIDDocSerie, TempTags, "", edtavFeiddocserie_Jsonclick, "Attribute", 1, 1, "text", 2, "HLP_WWFacturaElectronicaPendientes.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "</tr>") ;
            context.WriteHtmlText( "</tbody>") ;
            /* End of table */
            context.WriteHtmlText( "</table>") ;
            wb_table3_18_8Q2e( true) ;
         }
         else
         {
            wb_table3_18_8Q2e( false) ;
         }
      }

      /// <summary>
      /// Closes the cell holding the number table and starts the emission-date row.
      /// </summary>
      protected void wb_table3_18_8Q2e( bool wbgen )
      {
         if ( wbgen )
         {
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "</tr>") ;
            context.WriteHtmlText( "<tr>") ;
            context.WriteHtmlText( "<td>") ;
            GxWebStd.gx_label_ctrl( context, lblFiltertextfeiddoctipocfe2_Internalname, "Fecha emisión", "", "", lblFiltertextfeiddoctipocfe2_Jsonclick, "", StyleString, "TextBlock", 0, "", 1, 1, 0, "HLP_WWFacturaElectronicaPendientes.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "<td>") ;
            wb_table4_33_8Q2( true) ;
         }
         else
         {
            wb_table4_33_8Q2( false) ;
         }
      }

      /// <summary>
      /// Writes the date range as two edits in a nested table.
      /// </summary>
      protected void wb_table4_33_8Q2( bool wbgen )
      {
         if ( wbgen )
         {
            /* Table start */
            sStyleString = "";
            GxWebStd.gx_table_start( context, tblTable3_Internalname, tblTable3_Internalname, "", "Table", 0, "", "", 0, 0, sStyleString, "", 0);
            context.WriteHtmlText( "<tbody>") ;
            context.WriteHtmlText( "<tr>") ;
            context.WriteHtmlText( "<td>") ;
            // Dates are shown with the "99/99/99" picture, the same one AssignAttri uses, and read
            // back by CToD format 2.
            GxWebStd.gx_single_line_edit( context, edtavFefechaaltaini_Internalname, context.localUtil.Format(AV45FEFechaAltaIni, "99/99/99"), context.localUtil.Format(AV45FEFechaAltaIni, "99/99/99"), TempTags, "", edtavFefechaaltaini_Jsonclick, "Attribute", 1, 1, "text", 8, "HLP_WWFacturaElectronicaPendientes.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "<td>") ;
            GxWebStd.gx_single_line_edit( context, edtavFefechaaltafin_Internalname, context.localUtil.Format(AV44FEFechaAltaFin, "99/99/99"), context.localUtil.Format(AV44FEFechaAltaFin, "99/99/99"), TempTags, "", edtavFefechaaltafin_Jsonclick, "Attribute", 1, 1, "text", 8, "HLP_WWFacturaElectronicaPendientes.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "</tr>") ;
            context.WriteHtmlText( "</tbody>") ;
            /* End of table */
            context.WriteHtmlText( "</table>") ;
            wb_table4_33_8Q2e( true) ;
         }
         else
         {
            wb_table4_33_8Q2e( false) ;
         }
      }

      /// <summary>
      /// Writes the remaining filter rows, the export image and the envelope button, then closes
      /// tblTable1.
      /// </summary>
      protected void wb_table4_33_8Q2e( bool wbgen )
      {
         if ( wbgen )
         {
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "</tr>") ;
            context.WriteHtmlText( "<tr>") ;
            context.WriteHtmlText( "<td>") ;
            GxWebStd.gx_label_ctrl( context, lblFiltertextfeiddoctipocfe6_Internalname, "Razón social emisor", "", "", lblFiltertextfeiddoctipocfe6_Jsonclick, "", StyleString, "TextBlock", 0, "", 1, 1, 0, "HLP_WWFacturaElectronicaPendientes.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "<td>") ;
            GxWebStd.gx_single_line_edit( context, edtavFeemirznsoc_Internalname, AV41FEEmiRznSoc, AV41FEEmiRznSoc, TempTags, "", edtavFeemirznsoc_Jsonclick, "Attribute", 1, 1, "text", 150, "HLP_WWFacturaElectronicaPendientes.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "</tr>") ;
            context.WriteHtmlText( "<tr>") ;
            context.WriteHtmlText( "<td>") ;
            GxWebStd.gx_label_ctrl( context, lblFiltertextfeiddoctipocfe7_Internalname, "Documento receptor", "", "", lblFiltertextfeiddoctipocfe7_Jsonclick, "", StyleString, "TextBlock", 0, "", 1, 1, 0, "HLP_WWFacturaElectronicaPendientes.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "<td>") ;
            GxWebStd.gx_single_line_edit( context, edtavFerecdocrecep_Internalname, AV49FERECDOCRECEP, AV49FERECDOCRECEP, TempTags, "", edtavFerecdocrecep_Jsonclick, "Attribute", 1, 1, "text", 20, "HLP_WWFacturaElectronicaPendientes.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "</tr>") ;
            context.WriteHtmlText( "<tr>") ;
            context.WriteHtmlText( "<td>") ;
            GxWebStd.gx_label_ctrl( context, lblFiltertextfeiddoctipocfe3_Internalname, "Razón social receptor", "", "", lblFiltertextfeiddoctipocfe3_Jsonclick, "", StyleString, "TextBlock", 0, "", 1, 1, 0, "HLP_WWFacturaElectronicaPendientes.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "<td>") ;
            GxWebStd.gx_single_line_edit( context, edtavFerecrznsocrecep_Internalname, AV50FERecRznSocRecep, AV50FERecRznSocRecep, TempTags, "", edtavFerecrznsocrecep_Jsonclick, "Attribute", 1, 1, "text", 150, "HLP_WWFacturaElectronicaPendientes.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "</tr>") ;
            context.WriteHtmlText( "<tr>") ;
            context.WriteHtmlText( "<td>") ;
            GxWebStd.gx_label_ctrl( context, lblFiltertextfeiddoctipocfe4_Internalname, "Sucursal", "", "", lblFiltertextfeiddoctipocfe4_Jsonclick, "", StyleString, "TextBlock", 0, "", 1, 1, 0, "HLP_WWFacturaElectronicaPendientes.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "<td>") ;
            GxWebStd.gx_combobox_ctrl1( context, dynavSucursalcoddgisuc, dynavSucursalcoddgisuc_Internalname, StringUtil.Trim( StringUtil.Str( (decimal)(AV76SucursalCodDgiSuc), 4, 0)), 1, dynavSucursalcoddgisuc_Jsonclick, TempTags, "Attribute", "HLP_WWFacturaElectronicaPendientes.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "</tr>") ;
            context.WriteHtmlText( "<tr>") ;
            context.WriteHtmlText( "<td>") ;
            GxWebStd.gx_label_ctrl( context, lblFiltertextfeiddoctipocfe5_Internalname, "ID único", "", "", lblFiltertextfeiddoctipocfe5_Jsonclick, "", StyleString, "TextBlock", 0, "", 1, 1, 0, "HLP_WWFacturaElectronicaPendientes.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "<td>") ;
            GxWebStd.gx_single_line_edit( context, edtavFefacturaidunico_Internalname, AV43FEFacturaIDUnico, AV43FEFacturaIDUnico, TempTags, "", edtavFefacturaidunico_Jsonclick, "Attribute", 1, 1, "text", 40, "HLP_WWFacturaElectronicaPendientes.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "</tr>") ;
            context.WriteHtmlText( "<tr>") ;
            context.WriteHtmlText( "<td>") ;
            GxWebStd.gx_label_ctrl( context, lblFiltertextfeiddoctipocfe8_Internalname, "Adenda", "", "", lblFiltertextfeiddoctipocfe8_Jsonclick, "", StyleString, "TextBlock", 0, "", 1, 1, 0, "HLP_WWFacturaElectronicaPendientes.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "<td>") ;
            // The addenda edit accepts up to 20000 characters.
            GxWebStd.gx_single_line_edit( context, edtavFeadenda_Internalname, AV35FEAdenda, AV35FEAdenda, TempTags, "", edtavFeadenda_Jsonclick, "Attribute", 1, 1, "text", 20000, "HLP_WWFacturaElectronicaPendientes.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "</tr>") ;
            context.WriteHtmlText( "<tr>") ;
            context.WriteHtmlText( "<td>") ;
            GxWebStd.gx_label_ctrl( context, lblFiltertextfecabestadofactura5_Internalname, "Id", "", "", lblFiltertextfecabestadofactura5_Jsonclick, "", StyleString, "TextBlock", 0, "", 1, 1, 0, "HLP_WWFacturaElectronicaPendientes.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "<td>") ;
            GxWebStd.gx_single_line_edit( context, edtavFecabidfiltro_Internalname, StringUtil.LTrim( StringUtil.NToC( (decimal)(AV38FECabIdFiltro), 15, 0, ",", "")), StringUtil.LTrim( StringUtil.NToC( (decimal)(AV38FECabIdFiltro), 15, 0, ",", "")), TempTags, "", edtavFecabidfiltro_Jsonclick, "Attribute", 1, 1, "number", 15, "HLP_WWFacturaElectronicaPendientes.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "</tr>") ;
            context.WriteHtmlText( "<tr>") ;
            context.WriteHtmlText( "<td>") ;
            /* Static images/pictures */
            GxWebStd.gx_bitmap( context, imgImage1_Internalname, context.GetImagePath( "d2edc97d-28a1-42b1-bc49-da6d6495f3d7", "", context.GetTheme( )), "", "", "Exportar a Excel", 1, "'"+""+"'"+",false,"+"'"+"E\\'DOEXPORTTOEXCEL\\'."+"'", imgImage1_Jsonclick, "Image", "HLP_WWFacturaElectronicaPendientes.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "<td>") ;
            // The button posts "E'GENERARTODOSSOBRES'.", which EVT8Q2 routes to E158Q2.
            GxWebStd.gx_button_ctrl( context, bttBtngenerartodossobres_Internalname, "Generar todos los sobres", "'"+""+"'"+",false,"+"'"+"E\\'GENERARTODOSSOBRES\\'."+"'", bttBtngenerartodossobres_Jsonclick, "BtnDefault", "HLP_WWFacturaElectronicaPendientes.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "</tr>") ;
            context.WriteHtmlText( "</tbody>") ;
            /* End of table */
            context.WriteHtmlText( "</table>") ;
            wb_table2_8_8Q2e( true) ;
         }
         else
         {
            wb_table2_8_8Q2e( false) ;
         }
      }

      /// <summary>
      /// Closes the filter cell and defines the grid columns. Visibility comes from flags set in
      /// E118Q2 and E148Q2, so those must run before this method.
      /// </summary>
      protected void wb_table2_8_8Q2e( bool wbgen )
      {
         if ( wbgen )
         {
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "</tr>") ;
            context.WriteHtmlText( "<tr>") ;
            context.WriteHtmlText( "<td>") ;
            /*  Grid Control  */
            GridContainer.AddObjectProperty("Class", subGrid_Class);
            GridContainer.AddObjectProperty("Rows", subGrid_Rows);
            GridColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
            GridColumn.AddObjectProperty("Title", "");
            GridContainer.AddColumnProperties(GridColumn);
            GridColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
            GridColumn.AddObjectProperty("Title", "");
            GridContainer.AddColumnProperties(GridColumn);
            GridColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
            GridColumn.AddObjectProperty("Title", "");
            GridContainer.AddColumnProperties(GridColumn);
            GridColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
            GridColumn.AddObjectProperty("Title", "");
            GridContainer.AddColumnProperties(GridColumn);
            GridColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
            GridColumn.AddObjectProperty("Title", "Empresa");
            // The company column is always hidden; so are the first unique id column and the
            // registration date column.
            GridColumn.AddObjectProperty("Visible", "0");
            GridContainer.AddColumnProperties(GridColumn);
            GridColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
            GridColumn.AddObjectProperty("Title", "Id");
            GridContainer.AddColumnProperties(GridColumn);
            GridColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
            GridColumn.AddObjectProperty("Title", "Tipo CFE");
            GridContainer.AddColumnProperties(GridColumn);
            GridColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
            GridColumn.AddObjectProperty("Title", "Número");
            GridContainer.AddColumnProperties(GridColumn);
            GridColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
            GridColumn.AddObjectProperty("Title", "Serie");
            GridContainer.AddColumnProperties(GridColumn);
            GridColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
            GridColumn.AddObjectProperty("Title", "Fecha emisión");
            GridContainer.AddColumnProperties(GridColumn);
            GridColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
            GridColumn.AddObjectProperty("Title", "RUC emisor");
            // Visibility flags are written as text, "0" hidden and "1" shown.
            GridColumn.AddObjectProperty("Visible", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtFEEMIRUCEmisor_Visible), 5, 0, ".", "")));
            GridContainer.AddColumnProperties(GridColumn);
            GridColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
            GridColumn.AddObjectProperty("Title", "Razón social emisor");
            GridColumn.AddObjectProperty("Visible", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtFEEMIRznSoc_Visible), 5, 0, ".", "")));
            GridContainer.AddColumnProperties(GridColumn);
            GridColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
            GridColumn.AddObjectProperty("Title", "Documento receptor");
            GridColumn.AddObjectProperty("Visible", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtFERECDocRecep_Visible), 5, 0, ".", "")));
            GridContainer.AddColumnProperties(GridColumn);
            GridColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
            GridColumn.AddObjectProperty("Title", "Razón social receptor");
            GridColumn.AddObjectProperty("Visible", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtFERECRznSocRecep_Visible), 5, 0, ".", "")));
            GridContainer.AddColumnProperties(GridColumn);
            GridColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
            GridColumn.AddObjectProperty("Title", "Moneda");
            GridContainer.AddColumnProperties(GridColumn);
            GridColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
            GridColumn.AddObjectProperty("Title", "Monto a pagar");
            GridContainer.AddColumnProperties(GridColumn);
            GridColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
            GridColumn.AddObjectProperty("Title", "Estado");
            GridContainer.AddColumnProperties(GridColumn);
            GridColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
            GridColumn.AddObjectProperty("Title", "Estado recibido");
            GridColumn.AddObjectProperty("Visible", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtavCferecestado_Visible), 5, 0, ".", "")));
            GridContainer.AddColumnProperties(GridColumn);
            GridColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
            GridColumn.AddObjectProperty("Title", "Sobre");
            GridContainer.AddColumnProperties(GridColumn);
            GridColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
            GridColumn.AddObjectProperty("Title", "Sobre EE");
            GridContainer.AddColumnProperties(GridColumn);
            GridColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
            GridColumn.AddObjectProperty("Title", "ID único");
            GridColumn.AddObjectProperty("Visible", "0");
            GridContainer.AddColumnProperties(GridColumn);
            GridColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
            GridColumn.AddObjectProperty("Title", "Fecha alta");
            GridColumn.AddObjectProperty("Visible", "0");
            GridContainer.AddColumnProperties(GridColumn);
            GridColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
            GridColumn.AddObjectProperty("Title", "ID único");
            GridColumn.AddObjectProperty("Visible", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtavSubfefacturaidunico_Visible), 5, 0, ".", "")));
            GridContainer.AddColumnProperties(GridColumn);
            // The grid HTML is written only when wbEnd equals 115, the id also set in
            // data-gxgridid. Resetting wbEnd keeps it from being written twice.
            if ( wbEnd == 115 )
            {
               wbEnd = 0;
               // The row count is one less than the current row index; for example, index 11 gives
               // 10. It round-trips through the nRC_Grid hidden field.
               nRC_Grid = (short)(nGXsfl_115_idx-1);
               context.WriteHtmlText( "<div id=\""+"GridContainer"+"Div\" data-gxgridid=\"115\">"+GridContainer.ToHtml( subGrid_Internalname)+"</div>") ;
            }
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "</tr>") ;
            context.WriteHtmlText( "</tbody>") ;
            /* End of table */
            context.WriteHtmlText( "</table>") ;
         }
      }
   }
}
