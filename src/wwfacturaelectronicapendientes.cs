/*
 * Serves a web page, built on the GeneXus web classes, that shows a grid with filter controls and
 * takes one boolean parameter, AV13ComprobantesExternos. Each request enters through webExecute.
 * While initialized is 0, webExecute creates the combo controls and buffers; it then calls
 * INITWEB, which decrypts the first parameter and routes dyncall, vSUCURSALCODDGISUC, grid new-row
 * and event calls, while a plain page request reads that parameter as the boolean. Outside ajax
 * call mode the master page is loaded and run with this instance as its data area. Ajax requests
 * get a JSON response or a redirect, and cleanup ends the request. The boolean is written back
 * into the form action so that a post-back carries it again.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Application;
using GeneXus.Programs;
using GeneXus.WebControls;
using GeneXus.Utils;
using GeneXus.DataAccess;
using GeneXus.Procedure;
using GeneXus.Http;
using GeneXus.Metadata;
using System.Xml.Serialization;
using System.ServiceModel;
namespace GeneXus.Programs {
   [XmlSerializerFormat]
   public partial class wwfacturaelectronicapendientes : GXDataArea, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Standalone entry: builds its own GxContext, loads the data stores into it and keeps the
      /// "CouldAPP" and "Default" stores. IsMain is true, so cleanup closes this context's
      /// connections when the request ends.
      /// </summary>
      public wwfacturaelectronicapendientes( )
      {
         context = new GxContext(  );
         DataStoreUtil.LoadDataStores( context);
         this.dsCouldAPP = (IGxDataStore) context.GetDataStore("CouldAPP");
         this.dsDefault = (IGxDataStore) context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Classic");
      }

      /// <summary>
      /// Nested entry: reuses the caller's context and takes the same two data stores from it.
      /// IsMain is false, so cleanup leaves the caller's connections open. Unlike the other
      /// constructor, this one neither loads data stores nor sets the theme.
      /// </summary>
      public wwfacturaelectronicapendientes( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         this.dsCouldAPP = (IGxDataStore) context.GetDataStore("CouldAPP");
         this.dsDefault = (IGxDataStore) context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      /// <summary>
      /// Copies the flag into AV13ComprobantesExternos, runs the page and copies the field back.
      /// The caller therefore sees any value that INITWEB parsed from the request parameters during
      /// the run.
      /// </summary>
      public void execute( ref bool aP0_ComprobantesExternos )
      {
         this.AV13ComprobantesExternos = aP0_ComprobantesExternos;
         executePrivate();
         aP0_ComprobantesExternos=this.AV13ComprobantesExternos;
      }

      /// <summary>
      /// Runs the page as a non-static instance through the same webExecute path that web requests
      /// use.
      /// </summary>
      private void executePrivate( )
      {
         isStatic = false;
         webExecute();
      }

      /// <summary>
      /// webExecute calls this only while initialized is 0, just before initialize.
      /// </summary>
      protected override void createObjects( )
      {
         this.cmbavFeiddoctipocfe = new GXCombobox();
         this.dynavSucursalcoddgisuc = new GXCombobox();
         this.cmbFEIDDocTipoCFE = new GXCombobox();
         this.cmbFECabEstadoFactura = new GXCombobox();
      }

      /// <summary>
      /// Request parameters are parsed only when nGotPars is 0. The first parameter is decrypted
      /// and compared with four keywords. Each ajax branch checks IsValidAjaxCall, and on failure
      /// sets GxWebError to 1 and returns. That value later stops ExecuteStartEvent from calling
      /// START8Q2 and stops webExecute from writing the JSON response.
      /// </summary>
      protected void INITWEB( )
      {
         context.SetDefaultTheme("Classic");
         // initialize_properties runs on every request and after initialize, so wherever both
         // assign a field, its value is the one left when INITWEB returns.
         initialize_properties( ) ;
         if ( nGotPars == 0 )
         {
            entryPointCalled = false;
            gxfirstwebparm = GetNextPar( );
            // The raw value is kept because the fallback branch restores it. A plain page
            // parameter is therefore parsed as it arrived, not in its decrypted form.
            gxfirstwebparm_bkp = gxfirstwebparm;
            gxfirstwebparm = DecryptAjaxCall( gxfirstwebparm);
            if ( StringUtil.StrCmp(gxfirstwebparm, "dyncall") == 0 )
            {
               setAjaxCallMode();
               if ( ! IsValidAjaxCall( true) )
               {
                  GxWebError = 1;
                  return  ;
               }
               dyncall( GetNextPar( ));
            }
            else if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxCallCrl_vSUCURSALCODDGISUC") == 0 )
            {
               // The hidden context data is read into AV15Context before the call is validated. It
               // is then handed to GXDLVvSUCURSALCODDGISUC8Q2 for the vSUCURSALCODDGISUC control.
               ajax_req_read_hidden_sdt(GetNextPar( ), AV15Context);
               setAjaxCallMode();
               if ( ! IsValidAjaxCall( true) )
               {
                  GxWebError = 1;
                  return  ;
               }
               GXDLVvSUCURSALCODDGISUC8Q2( AV15Context) ;
            }
            else
            {
               // An event call is validated and then advances to the next parameter, so the
               // boolean parsed below comes from the parameter after "gxajaxEvt".
               if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxEvt") == 0 )
               {
                  setAjaxEventMode();
                  if ( ! IsValidAjaxCall( true) )
                  {
                     GxWebError = 1;
                     return  ;
                  }
                  gxfirstwebparm = GetNextPar( );
               }
               else if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxNewRow_Grid") == 0 )
               {
                  // Parameters are read by position: the record count, the row index as a number
                  // and again as text, then image values and tooltips in this exact order.
                  // Reordering them misassigns every later value. For example, a request carrying
                  // 3, 2 and "0002" gives nRC_Grid 3, nGXsfl_115_idx 2 and sGXsfl_115_idx "0002".
                  nRC_Grid = (short)(NumberUtil.Val( GetNextPar( ), "."));
                  nGXsfl_115_idx = (short)(NumberUtil.Val( GetNextPar( ), "."));
                  sGXsfl_115_idx = GetNextPar( );
                  AV61Imprimir = GetNextPar( );
                  edtavDisplay_Tooltiptext = GetNextPar( );
                  AV17Display = GetNextPar( );
                  edtavDownload_Tooltiptext = GetNextPar( );
                  AV18download = GetNextPar( );
                  AV25Eliminar = GetNextPar( );
                  // The three tooltips are stored in fields; gxnrGrid_newrow receives only the
                  // counters and the four image values.
                  edtavImprimir_Tooltiptext = GetNextPar( );
                  setAjaxCallMode();
                  if ( ! IsValidAjaxCall( true) )
                  {
                     GxWebError = 1;
                     return  ;
                  }
                  gxnrGrid_newrow( nRC_Grid, nGXsfl_115_idx, sGXsfl_115_idx, AV61Imprimir, AV17Display, AV18download, AV25Eliminar) ;
                  // Returning here means a new-row request never reaches the boolean parsing
                  // below.
                  return  ;
               }
               else
               {
                  // Any other first parameter is treated as a plain page request and validated
                  // with IsValidAjaxCall(false).
                  if ( ! IsValidAjaxCall( false) )
                  {
                     GxWebError = 1;
                     return  ;
                  }
                  gxfirstwebparm = gxfirstwebparm_bkp;
               }
               // entryPointCalled was reset to false when parsing began; while it is still false,
               // the current parameter is read as the page flag. A request to
               // wwfacturaelectronicapendientes.aspx?true sets AV13ComprobantesExternos from
               // "true", and the new value is also pushed to the client through the ajax response.
               if ( ! entryPointCalled )
               {
                  this.AV13ComprobantesExternos = BooleanUtil.Val( gxfirstwebparm) ;
                  context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV13ComprobantesExternos", StringUtil.BoolToStr( AV13ComprobantesExternos));
               }
            }
         }
      }

      /// <summary>
      /// Order matters: objects and buffers are created before INITWEB reads parameters into them,
      /// and the master page runs only after parsing, so it sees the parsed flag and any
      /// GxWebError.
      /// </summary>
      public override void webExecute( )
      {
         if ( ( initialized == 0 ) )
         {
            createObjects();
            initialize();
         }
         INITWEB( ) ;
         if ( ! isAjaxCallMode( ) )
         {
            // The master page gets a new GxContext that shares this request's handle, data stores
            // and HttpContext. setDataArea registers this instance before the master page runs.
            // RenderHtmlOpenForm later asks MasterPageObj for its styles, so that object must
            // already be set when the form is rendered.
            this.MasterPageObj = ((GeneXus.Http.GXMasterPage)ClassLoader.GetInstance("appmasterpage", "GeneXus.Programs.appmasterpage", new Object[] {new GxContext( context.handle, context.DataStores, context.HttpContext)}));
            MasterPageObj.setDataArea(this,false);
            ((GeneXus.Http.GXHttpHandler)MasterPageObj).webExecute();
            // For an ajax request without errors, the response body is JSON when wjLoc is blank.
            // When wjLoc is set, headers are rendered instead, the response redirects there and
            // the queued ajax commands are dispatched.
            if ( ( GxWebError == 0 ) && context.isAjaxRequest( ) )
            {
               enableOutput();
               if ( ! context.isAjaxRequest( ) )
               {
                  context.GX_webresponse.AppendHeader("Cache-Control", "max-age=0");
               }
               if ( string.IsNullOrEmpty(StringUtil.RTrim( context.wjLoc)) )
               {
                  context.GX_webresponse.AddString(context.getJSONResponse( ));
               }
               else
               {
                  if ( context.isAjaxRequest( ) )
                  {
                     disableOutput();
                  }
                  RenderHtmlHeaders( ) ;
                  context.Redirect( context.wjLoc );
                  context.DispatchAjaxCommands( );
               }
            }
         }
         // Reached on every path through webExecute that does not throw, including after
         // GxWebError has been set.
         cleanup();
      }

      /// <summary>
      /// Returns 1 in ajax call mode and 0 otherwise. PA8Q2 always runs first; START8Q2 runs only
      /// for a non-ajax request whose GxWebError is still 0.
      /// </summary>
      public override short ExecuteStartEvent( )
      {
         PA8Q2( ) ;
         gxajaxcallmode = (short)(isAjaxCallMode( ) ? 1 : 0);
         if ( ( gxajaxcallmode == 0 ) && ( GxWebError == 0 ) )
         {
            START8Q2( ) ;
         }
         return gxajaxcallmode ;
      }

      public override void RenderHtmlHeaders( )
      {
         GxWebStd.gx_html_headers( context, 0, "", "", Form.Meta, Form.Metaequiv);
      }

      /// <summary>
      /// Writes the title, an optional BASE tag, the styles and the script references, then opens
      /// the body and the MAINFORM form with its hidden event fields.
      /// </summary>
      public override void RenderHtmlOpenForm( )
      {
         context.WriteHtmlText( "<title>") ;
         context.SendWebValue( Form.Caption) ;
         context.WriteHtmlTextNl( "</title>") ;
         // A BASE tag is written only when sDynURL is non-empty.
         if ( StringUtil.Len( sDynURL) > 0 )
         {
            context.WriteHtmlText( "<BASE href=\""+sDynURL+"\" />") ;
         }
         define_styles( ) ;
         // Master styles are skipped only when nGXWrapped is 1; in every other case MasterPageObj
         // must already have been set by webExecute.
         if ( ! ( nGXWrapped == 1 ) )
         {
            MasterPageObj.master_styles();
         }
         // Smart devices get the SD script set in place of gxgral.js. Each script URL carries a
         // build-number query suffix, so the URL changes along with the build number.
         if ( ! context.isSmartDevice( ) )
         {
            context.AddJavascriptSource("gxtimezone.js", "?"+context.GetBuildNumber( 80183));
            context.AddJavascriptSource("gxgral.js", "?"+context.GetBuildNumber( 80183));
            context.AddJavascriptSource("gxcfg.js", "?2022691104851");
         }
         else
         {
            context.AddJavascriptSource("gxtimezone.js", "?"+context.GetBuildNumber( 80183));
            context.AddJavascriptSource("gxapiSD.js", "?"+context.GetBuildNumber( 80183));
            context.AddJavascriptSource("gxfxSD.js", "?"+context.GetBuildNumber( 80183));
            context.AddJavascriptSource("gxhtmlSD.js", "?"+context.GetBuildNumber( 80183));
            context.AddJavascriptSource("gxtypesSD.js", "?"+context.GetBuildNumber( 80183));
            context.AddJavascriptSource("gxpopupSD.js", "?"+context.GetBuildNumber( 80183));
            context.AddJavascriptSource("gxfrmutlSD.js", "?"+context.GetBuildNumber( 80183));
            context.AddJavascriptSource("gxgridSD.js", "?"+context.GetBuildNumber( 80183));
            context.AddJavascriptSource("JavaScripTableSD.js", "?"+context.GetBuildNumber( 80183));
            context.AddJavascriptSource("rijndaelSD.js", "?"+context.GetBuildNumber( 80183));
            context.AddJavascriptSource("gxgralSD.js", "?"+context.GetBuildNumber( 80183));
            context.AddJavascriptSource("gxcfg.js", "?"+context.GetBuildNumber( 80183));
         }
         // The calendar scripts are added for both kinds of device.
         context.AddJavascriptSource("calendar.js", "?"+context.GetBuildNumber( 80183));
         context.AddJavascriptSource("calendar-setup.js", "?"+context.GetBuildNumber( 80183));
         context.AddJavascriptSource("calendar-es.js", "?"+context.GetBuildNumber( 80183));
         context.WriteHtmlText( Form.Headerrawhtml) ;
         context.CloseHtmlHeader( ) ;
         // FormProcess routes keyup, keypress and keydown events on the body to the client-side
         // gx.evt handlers.
         FormProcess = " onkeyup=\"gx.evt.onkeyup(event)\" onkeypress=\"gx.evt.onkeypress(event,false,false)\" onkeydown=\"gx.evt.onkeypress(null,false,false)\"";
         context.WriteHtmlText( "<body") ;
         // The background color comes from Form.Backcolor, set in initialize_properties. A
         // background image is added only when Form.Background is not blank after trimming.
         context.WriteHtmlText( " class=\"Form\""+"  style=\""+"-moz-opacity:0;opacity:0;background-color:"+context.BuildHTMLColor( Form.Backcolor)+";")  ;
         if ( !String.IsNullOrEmpty(StringUtil.RTrim( Form.Background)) )
         {
            context.WriteHtmlText( " background-image:url(" + context.convertURL( Form.Background) + ")") ;
         }
         context.WriteHtmlText( "\""+FormProcess+">") ;
         context.skipLines(1);
         // The form posts back to this same page, with the BoolToStr text of
         // AV13ComprobantesExternos as the whole query string. INITWEB parses that parameter again
         // on the next request.
         context.WriteHtmlTextNl( "<form id=\"MAINFORM\" onsubmit=\"try{return gx.csv.validForm()}catch(e){return true;}\" name=\"MAINFORM\" method=\"post\" class=\"Form\" novalidate action=\"" + formatLink("wwfacturaelectronicapendientes.aspx") +"?"+ UrlEncode(StringUtil.BoolToStr(AV13ComprobantesExternos)) + "\">") ;
         // The three event hidden fields are written with empty values.
         GxWebStd.gx_hidden_field( context, "_EventName", "");
         GxWebStd.gx_hidden_field( context, "_EventGridId", "");
         GxWebStd.gx_hidden_field( context, "_EventRowId", "");
      }

      /// <summary>
      /// When nonzero, INITWEB skips all parsing of request parameters.
      /// </summary>
      private short nGotPars ;
      /// <summary>
      /// Set to 1 when an ajax call fails validation; both ExecuteStartEvent and webExecute check
      /// it for 0.
      /// </summary>
      private short GxWebError ;
      private short nRC_Grid ;
      /// <summary>
      /// webExecute runs createObjects and initialize only while this is 0.
      /// </summary>
      private short initialized ;
      /// <summary>
      /// Computed by ExecuteStartEvent: 1 in ajax call mode, 0 otherwise.
      /// </summary>
      private short gxajaxcallmode ;
      private short AV48FEIDDocTipoCFE ;
      private short AV76SucursalCodDgiSuc ;
      private short GRID_nEOF ;
      private short AV52filas ;
      private short subGrid_Rows ;
      private short wbEnd ;
      private short wbStart ;
      private short A4FEIDDocTipoCFE ;
      private short nDonePA ;
      private short gxcookieaux ;
      private short A21FEEMICdgDGISucur ;
      private short A310FEFacturaEsExterna ;
      private short AV53filasX ;
      private short AV98GXLvl126 ;
      private short A487CFERecTipoCFE ;
      private short AV51FERespuestaConfirmada ;
      private short subGrid_Backcolorstyle ;
      private short subGrid_Titlebackstyle ;
      private short subGrid_Allowselection ;
      private short subGrid_Allowhovering ;
      private short subGrid_Allowcollapsing ;
      private short subGrid_Collapsed ;
      private short nGXWrapped ;
      private short subGrid_Backstyle ;
      private long GRID_nFirstRecordOnPage ;
      private int A6FEIDDocNro ;
      private int gxdynajaxindex ;
      private int subGrid_Islastpage ;
      private int GRID_nCurrentRecord ;
      private int GRID_nGridOutOfScope ;
      private int GRID_nRecordCount ;
      private int edtavCferecestado_Enabled ;
      private int edtavSubfefacturaidunico_Enabled ;
      private int AV46FEIDDocNro ;
      private int edtFEEMIRUCEmisor_Visible ;
      private int edtFEEMIRznSoc_Visible ;
      private int edtFERECDocRecep_Visible ;
      private int edtFERECRznSocRecep_Visible ;
      private int edtavCferecestado_Visible ;
      private int subGrid_Titlebackcolor ;
      private int subGrid_Allbackcolor ;
      private int subGrid_Selectioncolor ;
      private int subGrid_Hoveringcolor ;
      private int idxLst ;
      private int subGrid_Backcolor ;
      private int edtavDisplay_Enabled ;
      private int edtavDisplay_Visible ;
      private int edtavEliminar_Enabled ;
      private int edtavEliminar_Visible ;
      private int edtavDownload_Enabled ;
      private int edtavDownload_Visible ;
      private int edtavSubfefacturaidunico_Visible ;
      private long AV38FECabIdFiltro ;
      private long AV26empresaID ;
      private long A1EmpresaId ;
      private long A3FECabId ;
      private long A14FEEMIRUCEmisor ;
      private long A157SobreId ;
      private long A236SobreEEId ;
      private long A478CFERecNro ;
      private long A479CFERecRUCEmisor ;
      private long GXt_int3 ;
      private decimal A55FETOTMntPagar ;
      private decimal A48FETOTMntTotal ;
      private decimal A483CFERecMontoTotal ;
      private string gxfirstwebparm ;
      private string gxfirstwebparm_bkp ;
      private string edtavDisplay_Tooltiptext ;
      private string edtavDownload_Tooltiptext ;
      private string edtavImprimir_Tooltiptext ;
      /// <summary>
      /// Written as the BASE href only when non-empty.
      /// </summary>
      private string sDynURL ;
      /// <summary>
      /// Body event attributes, assigned in RenderHtmlOpenForm just before the body tag is written.
      /// </summary>
      private string FormProcess ;
      private string GX_FocusControl ;
      private string sPrefix ;
      private string sEvt ;
      private string EvtGridId ;
      private string EvtRowId ;
      private string sEvtType ;
      private string edtavImprimir_Internalname ;
      private string edtavDisplay_Internalname ;
      private string edtavEliminar_Internalname ;
      private string edtavDownload_Internalname ;
      private string edtEmpresaId_Internalname ;
      private string edtFECabId_Internalname ;
      private string cmbFEIDDocTipoCFE_Internalname ;
      private string edtFEIDDocNro_Internalname ;
      private string edtFEIDDocSerie_Internalname ;
      private string edtFEIDDocFchEmis_Internalname ;
      private string edtFEEMIRUCEmisor_Internalname ;
      private string edtFEEMIRznSoc_Internalname ;
      private string edtFERECDocRecep_Internalname ;
      private string edtFERECRznSocRecep_Internalname ;
      private string edtFETOTTpoMoneda_Internalname ;
      private string edtFETOTMntPagar_Internalname ;
      private string cmbFECabEstadoFactura_Internalname ;
      private string edtavCferecestado_Internalname ;
      private string edtSobreId_Internalname ;
      private string edtSobreEEId_Internalname ;
      private string edtFEFacturaIdUnico_Internalname ;
      private string edtFEFechaAlta_Internalname ;
      private string edtavSubfefacturaidunico_Internalname ;
      private string A103FECabEstadoFactura ;
      private string GXKey ;
      private string GXCCtl ;
      private string cmbavFeiddoctipocfe_Internalname ;
      private string gxwrpcisep ;
      private string scmdbuf ;
      private string AV91Pgmname ;
      private string edtavFeiddocnro_Internalname ;
      private string edtavFeiddocserie_Internalname ;
      private string edtavFefechaaltaini_Internalname ;
      private string edtavFefechaaltafin_Internalname ;
      private string edtavFeemirznsoc_Internalname ;
      private string edtavFerecdocrecep_Internalname ;
      private string edtavFerecrznsocrecep_Internalname ;
      private string dynavSucursalcoddgisuc_Internalname ;
      private string edtavFefacturaidunico_Internalname ;
      private string edtavFeadenda_Internalname ;
      private string edtavFecabidfiltro_Internalname ;
      private string edtavImprimir_Linktarget ;
      private string AV63nompdf ;
      private string GXt_char2 ;
      private string edtavImprimir_Link ;
      private string AV36FECabEstadoFactura ;
      private string AV42FEEstadoEntreEmpresas ;
      private string AV74SoloConError ;
      private string sStyleString ;
      private string tblTable_Internalname ;
      private string ClassString ;
      private string StyleString ;
      private string lblTitletext_Internalname ;
      private string lblTitletext_Jsonclick ;
      private string subGrid_Internalname ;
      private string subGrid_Class ;
      private string subGrid_Linesclass ;
      private string tblTable1_Internalname ;
      private string lblFiltertextfeiddoctipocfe_Internalname ;
      private string lblFiltertextfeiddoctipocfe_Jsonclick ;
      private string TempTags ;
      private string cmbavFeiddoctipocfe_Jsonclick ;
      private string lblFiltertextfeiddocnro_Internalname ;
      private string lblFiltertextfeiddocnro_Jsonclick ;
      private string lblFiltertextfeiddoctipocfe2_Internalname ;
      private string lblFiltertextfeiddoctipocfe2_Jsonclick ;
      private string lblFiltertextfeiddoctipocfe6_Internalname ;
      private string lblFiltertextfeiddoctipocfe6_Jsonclick ;
      private string edtavFeemirznsoc_Jsonclick ;
      private string lblFiltertextfeiddoctipocfe7_Internalname ;
      private string lblFiltertextfeiddoctipocfe7_Jsonclick ;
      private string edtavFerecdocrecep_Jsonclick ;
      private string lblFiltertextfeiddoctipocfe3_Internalname ;
      private string lblFiltertextfeiddoctipocfe3_Jsonclick ;
      private string edtavFerecrznsocrecep_Jsonclick ;
      private string lblFiltertextfeiddoctipocfe4_Internalname ;
      private string lblFiltertextfeiddoctipocfe4_Jsonclick ;
      private string dynavSucursalcoddgisuc_Jsonclick ;
      private string lblFiltertextfeiddoctipocfe5_Internalname ;
      private string lblFiltertextfeiddoctipocfe5_Jsonclick ;
      private string edtavFefacturaidunico_Jsonclick ;
      private string lblFiltertextfeiddoctipocfe8_Internalname ;
      private string lblFiltertextfeiddoctipocfe8_Jsonclick ;
      private string edtavFeadenda_Jsonclick ;
      private string lblFiltertextfecabestadofactura5_Internalname ;
      private string lblFiltertextfecabestadofactura5_Jsonclick ;
      private string edtavFecabidfiltro_Jsonclick ;
      private string imgImage1_Internalname ;
      private string imgImage1_Jsonclick ;
      private string bttBtngenerartodossobres_Internalname ;
      private string bttBtngenerartodossobres_Jsonclick ;
      private string tblTable3_Internalname ;
      private string edtavFefechaaltaini_Jsonclick ;
      private string edtavFefechaaltafin_Jsonclick ;
      private string tblTable2_Internalname ;
      private string edtavFeiddocnro_Jsonclick ;
      private string lblFiltertextfeiddocserie_Internalname ;
      private string lblFiltertextfeiddocserie_Jsonclick ;
      private string edtavFeiddocserie_Jsonclick ;
      private string edtavDisplay_Jsonclick ;
      private string edtavEliminar_Jsonclick ;
      private string edtavDownload_Jsonclick ;
      private string ROClassString ;
      private string edtEmpresaId_Jsonclick ;
      private string edtFECabId_Jsonclick ;
      private string cmbFEIDDocTipoCFE_Jsonclick ;
      private string edtFEIDDocNro_Jsonclick ;
      private string edtFEIDDocSerie_Jsonclick ;
      private string edtFEIDDocFchEmis_Jsonclick ;
      private string edtFEEMIRUCEmisor_Jsonclick ;
      private string edtFEEMIRznSoc_Jsonclick ;
      private string edtFERECDocRecep_Jsonclick ;
      private string edtFERECRznSocRecep_Jsonclick ;
      private string edtFETOTTpoMoneda_Jsonclick ;
      private string edtFETOTMntPagar_Jsonclick ;
      private string cmbFECabEstadoFactura_Jsonclick ;
      private string edtavCferecestado_Jsonclick ;
      private string edtSobreId_Jsonclick ;
      private string edtSobreEEId_Jsonclick ;
      private string edtFEFacturaIdUnico_Jsonclick ;
      private string edtFEFechaAlta_Jsonclick ;
      private string edtavSubfefacturaidunico_Jsonclick ;
      private DateTime GXt_dtime1 ;
      private DateTime AV45FEFechaAltaIni ;
      private DateTime AV44FEFechaAltaFin ;
      private DateTime A7FEIDDocFchEmis ;
      private DateTime A2FEFechaAlta ;
      private DateTime Gx_date ;
      private DateTime AV86FEFechaResumenIni ;
      private DateTime AV87FEFechaResumenFin ;
      /// <summary>
      /// The page flag: set by execute or parsed from the first request parameter, and echoed into
      /// the form action.
      /// </summary>
      private bool AV13ComprobantesExternos ;
      private bool wcpOAV13ComprobantesExternos ;
      private bool entryPointCalled ;
      private bool wbLoad ;
      private bool Rfr0gs ;
      private bool wbErr ;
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
      private bool n48FETOTMntTotal ;
      private bool n21FEEMICdgDGISucur ;
      private bool n179FEAdenda ;
      private bool n310FEFacturaEsExterna ;
      private bool n231FEHash ;
      private bool returnInSub ;
      private bool AV62IsAuthorized ;
      private bool AV61Imprimir_IsBlob ;
      private bool AV17Display_IsBlob ;
      private bool AV25Eliminar_IsBlob ;
      private bool AV18download_IsBlob ;
      private string AV41FEEmiRznSoc ;
      private string AV49FERECDOCRECEP ;
      private string AV50FERecRznSocRecep ;
      private string AV43FEFacturaIDUnico ;
      private string AV35FEAdenda ;
      private string A485CFERecEstado ;
      private string A231FEHash ;
      private string A5FEIDDocSerie ;
      private string A15FEEMIRznSoc ;
      private string A27FERECDocRecep ;
      private string A28FERECRznSocRecep ;
      private string A34FETOTTpoMoneda ;
      private string AV11CFERecEstado ;
      private string A321FEFacturaIdUnico ;
      private string AV75SubFEFacturaIDUnico ;
      private string lV50FERecRznSocRecep ;
      private string lV35FEAdenda ;
      private string lV41FEEmiRznSoc ;
      private string A179FEAdenda ;
      private string AV47FEIDDocSerie ;
      private string AV93Sincronizar_GXI ;
      private string AV94Eliminar_GXI ;
      private string AV95Download_GXI ;
      private string AV96Display_GXI ;
      private string AV97Imprimir_GXI ;
      private string A477CFERecSerie ;
      private string AV32ExcelFilename ;
      private string AV31ErrorMessage ;
      private string AV61Imprimir ;
      private string AV17Display ;
      private string AV18download ;
      private string AV25Eliminar ;
      private string AV71sincronizar ;
      private GxStringCollection gxdynajaxctrlcodr ;
      private GxStringCollection gxdynajaxctrldescr ;
      /// <summary>
      /// Set in webExecute outside ajax call mode; RenderHtmlOpenForm uses it unless nGXWrapped is
      /// 1.
      /// </summary>
      private GXMasterPage MasterPageObj ;
      private GXWebGrid GridContainer ;
      private GXWebRow GridRow ;
      private GXWebColumn GridColumn ;
      /// <summary>
      /// The "CouldAPP" data store, taken from the context by both constructors.
      /// </summary>
      private IGxDataStore dsCouldAPP ;
      private IGxDataStore dsDefault ;
      private bool aP0_ComprobantesExternos ;
      private GXCombobox cmbavFeiddoctipocfe ;
      private GXCombobox dynavSucursalcoddgisuc ;
      private GXCombobox cmbFEIDDocTipoCFE ;
      private GXCombobox cmbFECabEstadoFactura ;
      /// <summary>
      /// Built in initialize over a wwfacturaelectronicapendientes__default instance, with the
      /// H008Q2 to H008Q6 arrays as its buffers.
      /// </summary>
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// Each buffer array is allocated with one element in initialize and joins its group's
      /// binding in pr_default.
      /// </summary>
      private short[] H008Q2_A51SucursalId ;
      private short[] H008Q2_A320SucursalCodDgiSuc ;
      private string[] H008Q2_A317SucursalNombre ;
      private long[] H008Q2_A1EmpresaId ;
      /// <summary>
      /// The H008Q3 and H008Q4 buffers carry the same columns in the same order; each n-prefixed
      /// array sits next to its A-prefixed partner in the binding.
      /// </summary>
      private decimal[] H008Q3_A55FETOTMntPagar ;
      private bool[] H008Q3_n55FETOTMntPagar ;
      private decimal[] H008Q3_A48FETOTMntTotal ;
      private bool[] H008Q3_n48FETOTMntTotal ;
      private long[] H008Q3_A14FEEMIRUCEmisor ;
      private bool[] H008Q3_n14FEEMIRUCEmisor ;
      private int[] H008Q3_A6FEIDDocNro ;
      private bool[] H008Q3_n6FEIDDocNro ;
      private string[] H008Q3_A5FEIDDocSerie ;
      private bool[] H008Q3_n5FEIDDocSerie ;
      private short[] H008Q3_A4FEIDDocTipoCFE ;
      private bool[] H008Q3_n4FEIDDocTipoCFE ;
      private long[] H008Q3_A1EmpresaId ;
      private short[] H008Q3_A21FEEMICdgDGISucur ;
      private bool[] H008Q3_n21FEEMICdgDGISucur ;
      private string[] H008Q3_A179FEAdenda ;
      private bool[] H008Q3_n179FEAdenda ;
      private short[] H008Q3_A310FEFacturaEsExterna ;
      private bool[] H008Q3_n310FEFacturaEsExterna ;
      private string[] H008Q3_A231FEHash ;
      private bool[] H008Q3_n231FEHash ;
      private DateTime[] H008Q3_A2FEFechaAlta ;
      private string[] H008Q3_A321FEFacturaIdUnico ;
      private bool[] H008Q3_n321FEFacturaIdUnico ;
      private long[] H008Q3_A236SobreEEId ;
      private bool[] H008Q3_n236SobreEEId ;
      private long[] H008Q3_A157SobreId ;
      private bool[] H008Q3_n157SobreId ;
      private string[] H008Q3_A103FECabEstadoFactura ;
      private bool[] H008Q3_n103FECabEstadoFactura ;
      private string[] H008Q3_A34FETOTTpoMoneda ;
      private bool[] H008Q3_n34FETOTTpoMoneda ;
      private string[] H008Q3_A28FERECRznSocRecep ;
      private bool[] H008Q3_n28FERECRznSocRecep ;
      private string[] H008Q3_A27FERECDocRecep ;
      private bool[] H008Q3_n27FERECDocRecep ;
      private string[] H008Q3_A15FEEMIRznSoc ;
      private bool[] H008Q3_n15FEEMIRznSoc ;
      private DateTime[] H008Q3_A7FEIDDocFchEmis ;
      private bool[] H008Q3_n7FEIDDocFchEmis ;
      private long[] H008Q3_A3FECabId ;
      private decimal[] H008Q4_A55FETOTMntPagar ;
      private bool[] H008Q4_n55FETOTMntPagar ;
      private decimal[] H008Q4_A48FETOTMntTotal ;
      private bool[] H008Q4_n48FETOTMntTotal ;
      private long[] H008Q4_A14FEEMIRUCEmisor ;
      private bool[] H008Q4_n14FEEMIRUCEmisor ;
      private int[] H008Q4_A6FEIDDocNro ;
      private bool[] H008Q4_n6FEIDDocNro ;
      private string[] H008Q4_A5FEIDDocSerie ;
      private bool[] H008Q4_n5FEIDDocSerie ;
      private short[] H008Q4_A4FEIDDocTipoCFE ;
      private bool[] H008Q4_n4FEIDDocTipoCFE ;
      private long[] H008Q4_A1EmpresaId ;
      private short[] H008Q4_A21FEEMICdgDGISucur ;
      private bool[] H008Q4_n21FEEMICdgDGISucur ;
      private string[] H008Q4_A179FEAdenda ;
      private bool[] H008Q4_n179FEAdenda ;
      private short[] H008Q4_A310FEFacturaEsExterna ;
      private bool[] H008Q4_n310FEFacturaEsExterna ;
      private string[] H008Q4_A231FEHash ;
      private bool[] H008Q4_n231FEHash ;
      private DateTime[] H008Q4_A2FEFechaAlta ;
      private string[] H008Q4_A321FEFacturaIdUnico ;
      private bool[] H008Q4_n321FEFacturaIdUnico ;
      private long[] H008Q4_A236SobreEEId ;
      private bool[] H008Q4_n236SobreEEId ;
      private long[] H008Q4_A157SobreId ;
      private bool[] H008Q4_n157SobreId ;
      private string[] H008Q4_A103FECabEstadoFactura ;
      private bool[] H008Q4_n103FECabEstadoFactura ;
      private string[] H008Q4_A34FETOTTpoMoneda ;
      private bool[] H008Q4_n34FETOTTpoMoneda ;
      private string[] H008Q4_A28FERECRznSocRecep ;
      private bool[] H008Q4_n28FERECRznSocRecep ;
      private string[] H008Q4_A27FERECDocRecep ;
      private bool[] H008Q4_n27FERECDocRecep ;
      private string[] H008Q4_A15FEEMIRznSoc ;
      private bool[] H008Q4_n15FEEMIRznSoc ;
      private DateTime[] H008Q4_A7FEIDDocFchEmis ;
      private bool[] H008Q4_n7FEIDDocFchEmis ;
      private long[] H008Q4_A3FECabId ;
      /// <summary>
      /// The one-element int buffer that makes up the whole H008Q5 group.
      /// </summary>
      private int[] H008Q5_AGRID_nRecordCount ;
      private long[] H008Q6_A1EmpresaId ;
      private short[] H008Q6_A487CFERecTipoCFE ;
      private string[] H008Q6_A477CFERecSerie ;
      private long[] H008Q6_A478CFERecNro ;
      private long[] H008Q6_A479CFERecRUCEmisor ;
      private decimal[] H008Q6_A483CFERecMontoTotal ;
      private string[] H008Q6_A485CFERecEstado ;
      private msglist BackMsgLst ;
      private msglist LclMsgLst ;
      /// <summary>
      /// The request session, taken from context.GetSession in initialize.
      /// </summary>
      private IGxSession AV82WebSessionWWFacElec ;
      private GXWebForm Form ;
      /// <summary>
      /// Loaded through loadcontext in initialize; the vSUCURSALCODDGISUC ajax branch overwrites it
      /// from hidden request data and passes it on.
      /// </summary>
      private SdtContext AV15Context ;
      /// <summary>
      /// The grid row index is kept in two forms that move together: the number 1 matches the
      /// four-digit text "0001". Both are overwritten by a new-row request.
      /// </summary>
      private short nGXsfl_115_idx=1 ;
      private string sGXsfl_115_idx="0001" ;
   }
}
