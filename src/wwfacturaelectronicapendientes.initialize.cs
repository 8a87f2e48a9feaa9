/*
 * Holds the setup side of the page class. initialize allocates state, the grid objects, the
 * one-row buffers and the data store provider; initialize_properties assigns control ids,
 * visibility, tooltips and grid styling; cleanup ends the request. webExecute calls initialize
 * only while initialized is 0, and then, through INITWEB, calls initialize_properties on every
 * request. Because initialize_properties always runs after initialize, any field that both methods
 * assign ends up with the value from initialize_properties. initialize also creates Form, whose
 * Internalname init_default_properties later sets, so that order must hold.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.WebControls;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Serialization;

namespace GeneXus.Programs {
	public partial class wwfacturaelectronicapendientes : GXDataArea , System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// Gives each control field the id it has on the client. Filter inputs carry a "v" prefix,
		/// and "vSUCURSALCODDGISUC" is the same id that INITWEB matches in its
		/// "gxajaxCallCrl_vSUCURSALCODDGISUC" keyword. Grid column ids are not assigned here, so
		/// they keep the empty values from initialize.
		/// </summary>
		protected void init_default_properties( )
		{
			lblTitletext_Internalname = "TITLETEXT";
			lblFiltertextfeiddoctipocfe_Internalname = "FILTERTEXTFEIDDOCTIPOCFE";
			cmbavFeiddoctipocfe_Internalname = "vFEIDDOCTIPOCFE";
			lblFiltertextfeiddocnro_Internalname = "FILTERTEXTFEIDDOCNRO";
			edtavFeiddocnro_Internalname = "vFEIDDOCNRO";
			lblFiltertextfeiddocserie_Internalname = "FILTERTEXTFEIDDOCSERIE";
			edtavFeiddocserie_Internalname = "vFEIDDOCSERIE";
			tblTable2_Internalname = "TABLE2";
			lblFiltertextfeiddoctipocfe2_Internalname = "FILTERTEXTFEIDDOCTIPOCFE2";
			edtavFefechaaltaini_Internalname = "vFEFECHAALTAINI";
			edtavFefechaaltafin_Internalname = "vFEFECHAALTAFIN";
			tblTable3_Internalname = "TABLE3";
			lblFiltertextfeiddoctipocfe6_Internalname = "FILTERTEXTFEIDDOCTIPOCFE6";
			edtavFeemirznsoc_Internalname = "vFEEMIRZNSOC";
			lblFiltertextfeiddoctipocfe7_Internalname = "FILTERTEXTFEIDDOCTIPOCFE7";
			edtavFerecdocrecep_Internalname = "vFERECDOCRECEP";
			lblFiltertextfeiddoctipocfe3_Internalname = "FILTERTEXTFEIDDOCTIPOCFE3";
			edtavFerecrznsocrecep_Internalname = "vFERECRZNSOCRECEP";
			lblFiltertextfeiddoctipocfe4_Internalname = "FILTERTEXTFEIDDOCTIPOCFE4";
			dynavSucursalcoddgisuc_Internalname = "vSUCURSALCODDGISUC";
			lblFiltertextfeiddoctipocfe5_Internalname = "FILTERTEXTFEIDDOCTIPOCFE5";
			edtavFefacturaidunico_Internalname = "vFEFACTURAIDUNICO";
			lblFiltertextfeiddoctipocfe8_Internalname = "FILTERTEXTFEIDDOCTIPOCFE8";
			edtavFeadenda_Internalname = "vFEADENDA";
			lblFiltertextfecabestadofactura5_Internalname = "FILTERTEXTFECABESTADOFACTURA5";
			edtavFecabidfiltro_Internalname = "vFECABIDFILTRO";
			imgImage1_Internalname = "IMAGE1";
			bttBtngenerartodossobres_Internalname = "BTNGENERARTODOSSOBRES";
			tblTable1_Internalname = "TABLE1";
			tblTable_Internalname = "TABLE";
			// Form is created in initialize, which webExecute runs before INITWEB calls this
			// method, so on that path Form is not null here.
			Form.Internalname = "FORM";
			subGrid_Internalname = "GRID";
		}

		/// <summary>
		/// Calls init_default_properties first, then resets display state on every request: empty
		/// Jsonclick strings, Visible -1 and Enabled 1 for the listed grid and image columns,
		/// tooltips, grid styling and form appearance.
		/// </summary>
		public override void initialize_properties( )
		{
			init_default_properties( ) ;
			edtavSubfefacturaidunico_Jsonclick = "";
			edtavSubfefacturaidunico_Visible = -1;
			edtFEFechaAlta_Jsonclick = "";
			edtFEFacturaIdUnico_Jsonclick = "";
			edtSobreEEId_Jsonclick = "";
			edtSobreId_Jsonclick = "";
			edtavCferecestado_Jsonclick = "";
			cmbFECabEstadoFactura_Jsonclick = "";
			edtFETOTMntPagar_Jsonclick = "";
			edtFETOTTpoMoneda_Jsonclick = "";
			edtFERECRznSocRecep_Jsonclick = "";
			edtFERECDocRecep_Jsonclick = "";
			edtFEEMIRznSoc_Jsonclick = "";
			edtFEEMIRUCEmisor_Jsonclick = "";
			edtFEIDDocFchEmis_Jsonclick = "";
			edtFEIDDocSerie_Jsonclick = "";
			edtFEIDDocNro_Jsonclick = "";
			cmbFEIDDocTipoCFE_Jsonclick = "";
			edtFECabId_Jsonclick = "";
			edtEmpresaId_Jsonclick = "";
			edtavDownload_Jsonclick = "";
			edtavDownload_Visible = -1;
			edtavDownload_Enabled = 1;
			edtavEliminar_Jsonclick = "";
			edtavEliminar_Visible = -1;
			edtavEliminar_Enabled = 1;
			edtavDisplay_Jsonclick = "";
			edtavDisplay_Visible = -1;
			edtavDisplay_Enabled = 1;
			edtavFeiddocserie_Jsonclick = "";
			edtavFeiddocnro_Jsonclick = "";
			edtavFefechaaltafin_Jsonclick = "";
			edtavFefechaaltaini_Jsonclick = "";
			edtavFecabidfiltro_Jsonclick = "";
			edtavFeadenda_Jsonclick = "";
			edtavFefacturaidunico_Jsonclick = "";
			dynavSucursalcoddgisuc_Jsonclick = "";
			edtavFerecrznsocrecep_Jsonclick = "";
			edtavFerecdocrecep_Jsonclick = "";
			edtavFeemirznsoc_Jsonclick = "";
			cmbavFeiddoctipocfe_Jsonclick = "";
			subGrid_Allowcollapsing = 0;
			subGrid_Allowselection = 0;
			// These Enabled values of 1 replace the 0 that initialize assigns to
			// edtavSubfefacturaidunico_Enabled and edtavCferecestado_Enabled, because this method
			// runs after initialize within webExecute.
			edtavSubfefacturaidunico_Enabled = 1;
			edtavCferecestado_Enabled = 1;
			// Tooltips for the display and download columns; the print column starts with an empty
			// tooltip, link and link target.
			edtavDownload_Tooltiptext = "Descargar XML";
			edtavDisplay_Tooltiptext = "Visualizar";
			edtavImprimir_Tooltiptext = "";
			edtavImprimir_Linktarget = "";
			edtavImprimir_Link = "";
			edtavCferecestado_Visible = -1;
			edtFERECRznSocRecep_Visible = -1;
			edtFERECDocRecep_Visible = -1;
			edtFEEMIRznSoc_Visible = -1;
			edtFEEMIRUCEmisor_Visible = -1;
			// Grid styling: class Grid_WorkWith, Backcolorstyle 3 and Rows 0; Allowselection and
			// Allowcollapsing were set to 0 above.
			subGrid_Class = "Grid_WorkWith";
			subGrid_Backcolorstyle = 3;
			subGrid_Rows = 0;
			// RenderHtmlOpenForm writes Headerrawhtml into the header, checks Background before
			// adding an image and passes Backcolor to context.BuildHTMLColor. With the empty
			// values here, no extra header text and no background image are written.
			Form.Headerrawhtml = "";
			Form.Background = "";
			Form.Backcolor = (int)(0xFFFFFF);
			// Form.Caption becomes the page title written by RenderHtmlOpenForm.
			Form.Caption = "Work With Factura Electronica" ;
			context.GX_msglist.DisplayMode = 1;
		}
		/// <summary>
		/// Flushes the output buffer and runs CloseOpenCursors, which does nothing here.
		/// Connections are closed only when IsMain, that is, for an instance that built its own
		/// context; a page run inside a caller's context leaves them to the caller.
		/// </summary>
		public void cleanup( )
		{
			flushBuffer();
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
		}

		protected void CloseOpenCursors( )
		{
		}

		/// <summary>
		/// Allocates all per-instance state. Strings start as "" and dates as DateTime.MinValue, so
		/// every field set here begins non-null; the buffers, collections, grid objects and message
		/// lists are created fresh.
		/// </summary>
		public override void initialize( )
		{
			gxfirstwebparm = "";
			gxfirstwebparm_bkp = "";
			// AV15Context is loaded here so that it already exists when INITWEB fills it from the
			// vSUCURSALCODDGISUC ajax call.
			AV15Context = new loadcontext(context).executeUdp( );
			AV61Imprimir = "";
			AV17Display = "";
			AV18download = "";
			AV25Eliminar = "";
			sDynURL = "";
			FormProcess = "";
			AV45FEFechaAltaIni = DateTime.MinValue;
			AV44FEFechaAltaFin = DateTime.MinValue;
			AV41FEEmiRznSoc = "";
			AV49FERECDOCRECEP = "";
			AV50FERecRznSocRecep = "";
			AV43FEFacturaIDUnico = "";
			AV35FEAdenda = "";
			A485CFERecEstado = "";
			A231FEHash = "";
			GX_FocusControl = "";
			Form = new GXWebForm();
			sPrefix = "";
			sEvt = "";
			EvtGridId = "";
			EvtRowId = "";
			sEvtType = "";
			edtavImprimir_Internalname = "";
			edtavDisplay_Internalname = "";
			edtavEliminar_Internalname = "";
			edtavDownload_Internalname = "";
			edtEmpresaId_Internalname = "";
			edtFECabId_Internalname = "";
			cmbFEIDDocTipoCFE_Internalname = "";
			edtFEIDDocNro_Internalname = "";
			edtFEIDDocSerie_Internalname = "";
			edtFEIDDocFchEmis_Internalname = "";
			edtFEEMIRUCEmisor_Internalname = "";
			edtFEEMIRznSoc_Internalname = "";
			edtFERECDocRecep_Internalname = "";
			edtFERECRznSocRecep_Internalname = "";
			edtFETOTTpoMoneda_Internalname = "";
			edtFETOTMntPagar_Internalname = "";
			cmbFECabEstadoFactura_Internalname = "";
			edtavCferecestado_Internalname = "";
			edtSobreId_Internalname = "";
			edtSobreEEId_Internalname = "";
			edtFEFacturaIdUnico_Internalname = "";
			edtFEFechaAlta_Internalname = "";
			edtavSubfefacturaidunico_Internalname = "";
			A5FEIDDocSerie = "";
			A7FEIDDocFchEmis = DateTime.MinValue;
			A15FEEMIRznSoc = "";
			A27FERECDocRecep = "";
			A28FERECRznSocRecep = "";
			A34FETOTTpoMoneda = "";
			A103FECabEstadoFactura = "";
			AV11CFERecEstado = "";
			A321FEFacturaIdUnico = "";
			A2FEFechaAlta = DateTime.MinValue;
			AV75SubFEFacturaIDUnico = "";
			GXKey = "";
			GXCCtl = "";
			gxdynajaxctrlcodr = new GxStringCollection();
			gxdynajaxctrldescr = new GxStringCollection();
			gxwrpcisep = "";
			scmdbuf = "";
			// Each buffer array holds a single element, one row's value for its column, and is
			// bound into pr_default below.
			H008Q2_A51SucursalId = new short[1] ;
			H008Q2_A320SucursalCodDgiSuc = new short[1] ;
			H008Q2_A317SucursalNombre = new string[] {""} ;
			H008Q2_A1EmpresaId = new long[1] ;
			// The grid container is created with this request's context.
			GridContainer = new GXWebGrid( context);
			lV50FERecRznSocRecep = "";
			lV35FEAdenda = "";
			lV41FEEmiRznSoc = "";
			A179FEAdenda = "";
			H008Q3_A55FETOTMntPagar = new decimal[1] ;
			// Each n-prefixed buffer starts as false, alongside its A-prefixed partner.
			H008Q3_n55FETOTMntPagar = new bool[] {false} ;
			H008Q3_A48FETOTMntTotal = new decimal[1] ;
			H008Q3_n48FETOTMntTotal = new bool[] {false} ;
			H008Q3_A14FEEMIRUCEmisor = new long[1] ;
			H008Q3_n14FEEMIRUCEmisor = new bool[] {false} ;
			H008Q3_A6FEIDDocNro = new int[1] ;
			H008Q3_n6FEIDDocNro = new bool[] {false} ;
			H008Q3_A5FEIDDocSerie = new string[] {""} ;
			H008Q3_n5FEIDDocSerie = new bool[] {false} ;
			H008Q3_A4FEIDDocTipoCFE = new short[1] ;
			H008Q3_n4FEIDDocTipoCFE = new bool[] {false} ;
			H008Q3_A1EmpresaId = new long[1] ;
			H008Q3_A21FEEMICdgDGISucur = new short[1] ;
			H008Q3_n21FEEMICdgDGISucur = new bool[] {false} ;
			H008Q3_A179FEAdenda = new string[] {""} ;
			H008Q3_n179FEAdenda = new bool[] {false} ;
			H008Q3_A310FEFacturaEsExterna = new short[1] ;
			H008Q3_n310FEFacturaEsExterna = new bool[] {false} ;
			H008Q3_A231FEHash = new string[] {""} ;
			H008Q3_n231FEHash = new bool[] {false} ;
			H008Q3_A2FEFechaAlta = new DateTime[] {DateTime.MinValue} ;
			H008Q3_A321FEFacturaIdUnico = new string[] {""} ;
			H008Q3_n321FEFacturaIdUnico = new bool[] {false} ;
			H008Q3_A236SobreEEId = new long[1] ;
			H008Q3_n236SobreEEId = new bool[] {false} ;
			H008Q3_A157SobreId = new long[1] ;
			H008Q3_n157SobreId = new bool[] {false} ;
			H008Q3_A103FECabEstadoFactura = new string[] {""} ;
			H008Q3_n103FECabEstadoFactura = new bool[] {false} ;
			H008Q3_A34FETOTTpoMoneda = new string[] {""} ;
			H008Q3_n34FETOTTpoMoneda = new bool[] {false} ;
			H008Q3_A28FERECRznSocRecep = new string[] {""} ;
			H008Q3_n28FERECRznSocRecep = new bool[] {false} ;
			H008Q3_A27FERECDocRecep = new string[] {""} ;
			H008Q3_n27FERECDocRecep = new bool[] {false} ;
			H008Q3_A15FEEMIRznSoc = new string[] {""} ;
			H008Q3_n15FEEMIRznSoc = new bool[] {false} ;
			H008Q3_A7FEIDDocFchEmis = new DateTime[] {DateTime.MinValue} ;
			H008Q3_n7FEIDDocFchEmis = new bool[] {false} ;
			H008Q3_A3FECabId = new long[1] ;
			H008Q4_A55FETOTMntPagar = new decimal[1] ;
			H008Q4_n55FETOTMntPagar = new bool[] {false} ;
			H008Q4_A48FETOTMntTotal = new decimal[1] ;
			H008Q4_n48FETOTMntTotal = new bool[] {false} ;
			H008Q4_A14FEEMIRUCEmisor = new long[1] ;
			H008Q4_n14FEEMIRUCEmisor = new bool[] {false} ;
			H008Q4_A6FEIDDocNro = new int[1] ;
			H008Q4_n6FEIDDocNro = new bool[] {false} ;
			H008Q4_A5FEIDDocSerie = new string[] {""} ;
			H008Q4_n5FEIDDocSerie = new bool[] {false} ;
			H008Q4_A4FEIDDocTipoCFE = new short[1] ;
			H008Q4_n4FEIDDocTipoCFE = new bool[] {false} ;
			H008Q4_A1EmpresaId = new long[1] ;
			H008Q4_A21FEEMICdgDGISucur = new short[1] ;
			H008Q4_n21FEEMICdgDGISucur = new bool[] {false} ;
			H008Q4_A179FEAdenda = new string[] {""} ;
			H008Q4_n179FEAdenda = new bool[] {false} ;
			H008Q4_A310FEFacturaEsExterna = new short[1] ;
			H008Q4_n310FEFacturaEsExterna = new bool[] {false} ;
			H008Q4_A231FEHash = new string[] {""} ;
			H008Q4_n231FEHash = new bool[] {false} ;
			H008Q4_A2FEFechaAlta = new DateTime[] {DateTime.MinValue} ;
			H008Q4_A321FEFacturaIdUnico = new string[] {""} ;
			H008Q4_n321FEFacturaIdUnico = new bool[] {false} ;
			H008Q4_A236SobreEEId = new long[1] ;
			H008Q4_n236SobreEEId = new bool[] {false} ;
			H008Q4_A157SobreId = new long[1] ;
			H008Q4_n157SobreId = new bool[] {false} ;
			H008Q4_A103FECabEstadoFactura = new string[] {""} ;
			H008Q4_n103FECabEstadoFactura = new bool[] {false} ;
			H008Q4_A34FETOTTpoMoneda = new string[] {""} ;
			H008Q4_n34FETOTTpoMoneda = new bool[] {false} ;
			H008Q4_A28FERECRznSocRecep = new string[] {""} ;
			H008Q4_n28FERECRznSocRecep = new bool[] {false} ;
			H008Q4_A27FERECDocRecep = new string[] {""} ;
			H008Q4_n27FERECDocRecep = new bool[] {false} ;
			H008Q4_A15FEEMIRznSoc = new string[] {""} ;
			H008Q4_n15FEEMIRznSoc = new bool[] {false} ;
			H008Q4_A7FEIDDocFchEmis = new DateTime[] {DateTime.MinValue} ;
			H008Q4_n7FEIDDocFchEmis = new bool[] {false} ;
			H008Q4_A3FECabId = new long[1] ;
			H008Q5_AGRID_nRecordCount = new int[1] ;
			Gx_date = DateTime.MinValue;
			AV91Pgmname = "";
			AV47FEIDDocSerie = "";
			GXt_dtime1 = DateTime.MinValue;
			AV71sincronizar = "";
			AV93Sincronizar_GXI = "";
			AV94Eliminar_GXI = "";
			AV95Download_GXI = "";
			AV96Display_GXI = "";
			AV97Imprimir_GXI = "";
			AV63nompdf = "";
			GXt_char2 = "";
			H008Q6_A1EmpresaId = new long[1] ;
			H008Q6_A487CFERecTipoCFE = new short[1] ;
			H008Q6_A477CFERecSerie = new string[] {""} ;
			H008Q6_A478CFERecNro = new long[1] ;
			H008Q6_A479CFERecRUCEmisor = new long[1] ;
			H008Q6_A483CFERecMontoTotal = new decimal[1] ;
			H008Q6_A485CFERecEstado = new string[] {""} ;
			A477CFERecSerie = "";
			// The session is captured once here, when initialize runs.
			AV82WebSessionWWFacElec = context.GetSession();
			AV36FECabEstadoFactura = "";
			AV42FEEstadoEntreEmpresas = "";
			AV74SoloConError = "";
			AV86FEFechaResumenIni = DateTime.MinValue;
			AV87FEFechaResumenFin = DateTime.MinValue;
			AV32ExcelFilename = "";
			AV31ErrorMessage = "";
			sStyleString = "";
			ClassString = "";
			StyleString = "";
			lblTitletext_Jsonclick = "";
			lblFiltertextfeiddoctipocfe_Jsonclick = "";
			TempTags = "";
			lblFiltertextfeiddocnro_Jsonclick = "";
			lblFiltertextfeiddoctipocfe2_Jsonclick = "";
			lblFiltertextfeiddoctipocfe6_Jsonclick = "";
			lblFiltertextfeiddoctipocfe7_Jsonclick = "";
			lblFiltertextfeiddoctipocfe3_Jsonclick = "";
			lblFiltertextfeiddoctipocfe4_Jsonclick = "";
			lblFiltertextfeiddoctipocfe5_Jsonclick = "";
			lblFiltertextfeiddoctipocfe8_Jsonclick = "";
			lblFiltertextfecabestadofactura5_Jsonclick = "";
			imgImage1_Jsonclick = "";
			bttBtngenerartodossobres_Jsonclick = "";
			lblFiltertextfeiddocserie_Jsonclick = "";
			subGrid_Linesclass = "";
			GridColumn = new GXWebColumn();
			BackMsgLst = new msglist( );
			LclMsgLst = new msglist( );
			GridRow = new GXWebRow();
			ROClassString = "";
			// The five Object[] groups are handed to DataStoreProvider in the order H008Q2,
			// H008Q3, H008Q4, H008Q5, H008Q6, each with its arrays in a fixed order. Moving a
			// group or an array changes which buffer receives which column. H008Q3 and H008Q4 list
			// the same 41 arrays, while H008Q5 has one and H008Q6 has seven.
			pr_default = new DataStoreProvider(context, new wwfacturaelectronicapendientes__default(),
				new Object[][] {
				new Object[] {
				H008Q2_A51SucursalId, H008Q2_A320SucursalCodDgiSuc, H008Q2_A317SucursalNombre, H008Q2_A1EmpresaId
				}
				, new Object[] {
				H008Q3_A55FETOTMntPagar, H008Q3_n55FETOTMntPagar, H008Q3_A48FETOTMntTotal, H008Q3_n48FETOTMntTotal, H008Q3_A14FEEMIRUCEmisor, H008Q3_n14FEEMIRUCEmisor, H008Q3_A6FEIDDocNro, H008Q3_n6FEIDDocNro, H008Q3_A5FEIDDocSerie, H008Q3_n5FEIDDocSerie,
				H008Q3_A4FEIDDocTipoCFE, H008Q3_n4FEIDDocTipoCFE, H008Q3_A1EmpresaId, H008Q3_A21FEEMICdgDGISucur, H008Q3_n21FEEMICdgDGISucur, H008Q3_A179FEAdenda, H008Q3_n179FEAdenda, H008Q3_A310FEFacturaEsExterna, H008Q3_n310FEFacturaEsExterna, H008Q3_A231FEHash,
				H008Q3_n231FEHash, H008Q3_A2FEFechaAlta, H008Q3_A321FEFacturaIdUnico, H008Q3_n321FEFacturaIdUnico, H008Q3_A236SobreEEId, H008Q3_n236SobreEEId, H008Q3_A157SobreId, H008Q3_n157SobreId, H008Q3_A103FECabEstadoFactura, H008Q3_n103FECabEstadoFactura,
				H008Q3_A34FETOTTpoMoneda, H008Q3_n34FETOTTpoMoneda, H008Q3_A28FERECRznSocRecep, H008Q3_n28FERECRznSocRecep, H008Q3_A27FERECDocRecep, H008Q3_n27FERECDocRecep, H008Q3_A15FEEMIRznSoc, H008Q3_n15FEEMIRznSoc, H008Q3_A7FEIDDocFchEmis, H008Q3_n7FEIDDocFchEmis,
				H008Q3_A3FECabId
				}
				, new Object[] {
				H008Q4_A55FETOTMntPagar, H008Q4_n55FETOTMntPagar, H008Q4_A48FETOTMntTotal, H008Q4_n48FETOTMntTotal, H008Q4_A14FEEMIRUCEmisor, H008Q4_n14FEEMIRUCEmisor, H008Q4_A6FEIDDocNro, H008Q4_n6FEIDDocNro, H008Q4_A5FEIDDocSerie, H008Q4_n5FEIDDocSerie,
				H008Q4_A4FEIDDocTipoCFE, H008Q4_n4FEIDDocTipoCFE, H008Q4_A1EmpresaId, H008Q4_A21FEEMICdgDGISucur, H008Q4_n21FEEMICdgDGISucur, H008Q4_A179FEAdenda, H008Q4_n179FEAdenda, H008Q4_A310FEFacturaEsExterna, H008Q4_n310FEFacturaEsExterna, H008Q4_A231FEHash,
				H008Q4_n231FEHash, H008Q4_A2FEFechaAlta, H008Q4_A321FEFacturaIdUnico, H008Q4_n321FEFacturaIdUnico, H008Q4_A236SobreEEId, H008Q4_n236SobreEEId, H008Q4_A157SobreId, H008Q4_n157SobreId, H008Q4_A103FECabEstadoFactura, H008Q4_n103FECabEstadoFactura,
				H008Q4_A34FETOTTpoMoneda, H008Q4_n34FETOTTpoMoneda, H008Q4_A28FERECRznSocRecep, H008Q4_n28FERECRznSocRecep, H008Q4_A27FERECDocRecep, H008Q4_n27FERECDocRecep, H008Q4_A15FEEMIRznSoc, H008Q4_n15FEEMIRznSoc, H008Q4_A7FEIDDocFchEmis, H008Q4_n7FEIDDocFchEmis,
				H008Q4_A3FECabId
				}
				, new Object[] {
				H008Q5_AGRID_nRecordCount
				}
				, new Object[] {
				H008Q6_A1EmpresaId, H008Q6_A487CFERecTipoCFE, H008Q6_A477CFERecSerie, H008Q6_A478CFERecNro, H008Q6_A479CFERecRUCEmisor, H008Q6_A483CFERecMontoTotal, H008Q6_A485CFERecEstado
				}
			}
			);
			// Gx_date takes today's date from the context and AV91Pgmname gets the fixed program
			// name. Both are assigned again just below with the same values.
			Gx_date = DateTimeUtil.Today( context);
			AV91Pgmname = "WWFacturaElectronicaPendientes";
			/* GeneXus formulas. */
			Gx_date = DateTimeUtil.Today( context);
			AV91Pgmname = "WWFacturaElectronicaPendientes";
			// Clears the context error code once setup is complete.
			context.Gx_err = 0;
			// Both columns start disabled, but initialize_properties, which runs after this method
			// within webExecute, sets them to 1.
			edtavCferecestado_Enabled = 0;
			edtavSubfefacturaidunico_Enabled = 0;
		}
	}
}
