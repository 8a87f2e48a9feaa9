#!/usr/bin/env python3
"""Drives the running panel over HTTP (PANEL_URL) as a browser would, on data the tests put in PostgreSQL."""
import datetime, html, http.cookiejar, io, json, os, re, shutil, subprocess, sys, urllib.parse, urllib.request, zipfile

URL = os.environ.get("PANEL_URL", "http://127.0.0.1:8080")
ROOT = os.path.dirname(os.path.dirname(os.path.abspath(__file__)))
TODAY = datetime.date.today()
COLUMNS = "EmpresaId,FEFechaAlta,FECabId,FEIDDocTipoCFE,FEIDDocSerie,FEIDDocNro,FEIDDocFchEmis,FEEMIRUCEmisor,FEEMIRznSoc," \
          "FEEMICdgDGISucur,FERECDocRecep,FERECRznSocRecep,FETOTTpoMoneda,FETOTMntTotal,FETOTMntPagar,FECabEstadoFactura," \
          "SobreId,FEFacturaIdUnico,FEAdenda,FEFacturaEsExterna,FEHash"


def sql(query):
    env = dict(os.environ, PGPASSWORD="cfe")
    return subprocess.run(["psql", "-h", "localhost", "-U", "cfe", "-d", "cfe", "-tAqc", query], env=env,
                          capture_output=True, text=True, check=True).stdout.strip()


def company(empresa, *vouchers):
    """A company with branches 3 "Centro" and 7 "Pocitos" and the given vouchers (dicts over the defaults)."""
    sql(f"DELETE FROM FacturaElectronica WHERE EmpresaId = {empresa}; DELETE FROM Sobre WHERE EmpresaId = {empresa};"
        f"DELETE FROM CFERec WHERE EmpresaId = {empresa}; DELETE FROM Sucursal WHERE EmpresaId = {empresa};"
        f"INSERT INTO Sucursal VALUES ({empresa}, 1, 3, 'Centro'), ({empresa}, 2, 7, 'Pocitos')")
    for v in vouchers:
        voucher(empresa, v)


def voucher(empresa, v):
    row = dict(EmpresaId=empresa, FEFechaAlta="2026-01-02 03:04:05", FEIDDocTipoCFE=111, FEIDDocSerie="A", FEIDDocNro=1,
               FEIDDocFchEmis=TODAY, FEEMIRUCEmisor=210000000012, FEEMIRznSoc="Emisor SA", FEEMICdgDGISucur=3,
               FERECDocRecep="2100", FERECRznSocRecep="Cliente", FETOTTpoMoneda="UYU", FETOTMntTotal=100,
               FETOTMntPagar=100, FECabEstadoFactura="PF", SobreId=None, FEFacturaIdUnico="UNICO", FEAdenda="",
               FEFacturaEsExterna=0, FEHash="hash")
    row.update(v)
    values = ",".join("NULL" if row[c] is None else "'%s'" % row[c] for c in COLUMNS.split(","))
    sql(f"INSERT INTO FacturaElectronica ({COLUMNS}) VALUES ({values})")


class NoRedirect(urllib.request.HTTPRedirectHandler):
    def redirect_request(self, *args):
        return None


class Browser:
    def __init__(self, empresa=None, rol=1):
        self.opener = urllib.request.build_opener(urllib.request.HTTPCookieProcessor(http.cookiejar.CookieJar()), NoRedirect)
        if empresa is not None:
            self.open(f"/login.aspx?EmpresaId={empresa}&RolId={rol}")

    def open(self, path, fields=None):
        data = urllib.parse.urlencode(fields).encode() if fields is not None else None
        try:
            with self.opener.open(URL + path, data) as r:
                return r.status, r.headers, r.read().decode()
        except urllib.error.HTTPError as e:
            return e.code, e.headers, e.read().decode()

    def panel(self, query="", event="", form=None, **filters):
        """The panel's page; with filters or an event, the form posted as the client script posts it."""
        if not filters and not event and form is None:
            return self.open("/wwfacturaelectronicapendientes.aspx" + query)
        fields = dict(form or {})
        fields.update({"v" + k.upper(): v for k, v in filters.items()})
        fields.setdefault("vCOMPROBANTESEXTERNOS", "true" if query == "?true" else "false")
        fields.update(_EventName=event, _EventGridId="115" if re.search(r"\.\d{4}$", event) else "",
                      _EventRowId=event[-4:] if re.search(r"\.\d{4}$", event) else "")
        return self.open("/wwfacturaelectronicapendientes.aspx" + query, fields)


def form_of(page):
    return dict(re.findall(r'name="([^"]+)" value="([^"]*)"', page))


def rows(page):
    """The grid's rows: {cell name without the row suffix: value}."""
    found = {}
    for name, idx, value in re.findall(r'name="([A-Za-z]+)_(\d{4})" value="([^"]*)"', page):
        found.setdefault(idx, {})[name] = value
    return [found[k] for k in sorted(found)]


def ids(page):
    return sorted(int(r["FECABID"]) for r in rows(page))


def messages(page):
    return [html.unescape(m) for m in re.findall(r'class="gx-warning-message">([^<]*)<', page)]


def d(days):
    return (TODAY + datetime.timedelta(days=days)).strftime("%d/%m/%y")


# The signed-in company's pending vouchers of the last 15 days, with the form at its defaults.
def test_open_signed_in():
    company(9101, dict(FECabId=1, FEFacturaIdUnico="ABCDEFGHIJKLMNOPQRSTUVWXYZ", FEHash="h1"),
            dict(FECabId=2, FECabEstadoFactura="AE"), dict(FECabId=3, FEIDDocFchEmis=TODAY - datetime.timedelta(days=16)))
    company(9102, dict(FECabId=4))
    status, _, page = Browser(9101).panel()
    assert status == 200 and ids(page) == [1], ids(page)
    assert re.search(r'<select id="vSUCURSALCODDGISUC"[^>]*><option value="0" selected>Todas</option>'
                     r'<option value="3">Centro</option><option value="7">Pocitos</option></select>', page)
    form = form_of(page)
    assert form["vFEFECHAALTAINI"] == d(-15) and form["vFEFECHAALTAFIN"] == d(0), form
    logs = sql("SELECT ParmValor FROM Parametros WHERE ParmId = 'LOGS'")
    link = "arcomprobantecfe.aspx?9101,20260102,1," + urllib.parse.quote(logs + "fact1.pdf", safe="") + ",h1"
    assert f'<a href="{link}" target="_BLANK">' in page
    assert rows(page)[0]["vSUBFEFACTURAIDUNICO"] == "ABCDEFGHIJKLMNOPQRST"


# Nobody signed in is sent to notauthorized.aspx.
def test_not_signed_in():
    status, headers, _ = Browser().panel()
    assert status == 302 and headers["Location"].endswith("notauthorized.aspx?WWFacturaElectronicaPendientes"), headers


# Every filter, posted, narrows the list; its value comes back in the form.
def test_filters():
    company(9103, dict(FECabId=1, FEIDDocTipoCFE=101, FEEMIRznSoc="Alfa SA", FERECDocRecep="2100", FERECRznSocRecep="Uno SA",
                       FEEMICdgDGISucur=3, FEFacturaIdUnico="U1", FEAdenda="orden 55"),
            dict(FECabId=2, FEIDDocTipoCFE=111, FEEMIRznSoc="Beta SA", FERECDocRecep="2200", FERECRznSocRecep="Dos SA",
                 FEEMICdgDGISucur=7, FEFacturaIdUnico="U2", FEAdenda="pedido 9", FEIDDocFchEmis=TODAY - datetime.timedelta(days=5)))
    browser = Browser(9103)
    dates = dict(FEFechaAltaIni=d(-15), FEFechaAltaFin=d(0))
    for name, value, expected in [("FEIDDocTipoCFE", "111", [2]), ("FEFechaAltaIni", d(-1), [1]), ("FEFechaAltaFin", d(-2), [2]),
                                  ("FEEmiRznSoc", "Alf", [1]), ("FERECDocRecep", "2200", [2]), ("FERecRznSocRecep", "Dos", [2]),
                                  ("SucursalCodDgiSuc", "3", [1]), ("FEFacturaIDUnico", "U2", [2]), ("FEAdenda", "orden", [1]),
                                  ("FECabIdFiltro", "2", [2])]:
        _, _, page = browser.panel(**dict(dates, **{name: value}))
        assert ids(page) == expected, (name, ids(page))
        assert form_of(page).get("v" + name.upper()) == value or f'value="{value}" selected' in page, name


# A bad number or date gives GeneXus's message and the page still answers.
def test_bad_filter_values():
    company(9104, dict(FECabId=1))
    browser = Browser(9104)
    status, _, page = browser.panel(FEFechaAltaIni=d(-15), FEFechaAltaFin=d(0), FECabIdFiltro="-5")
    assert status == 200 and messages(page) == ["Número no válido"], messages(page)
    status, _, page = browser.panel(FEFechaAltaIni="31/02/26", FEFechaAltaFin=d(0))
    assert status == 200 and messages(page) == ["Fecha u hora no válida en FEFecha Alta Ini"], messages(page)


# External vouchers show the state of the matching received CFE, or NR.
def test_external_vouchers():
    company(9105, dict(FECabId=1, FEFacturaEsExterna=1, FEIDDocNro=10, FETOTMntTotal=50),
            dict(FECabId=2, FEFacturaEsExterna=1, FEIDDocNro=11), dict(FECabId=3))
    sql("INSERT INTO CFERec (EmpresaId, CFERecTipoCFE, CFERecSerie, CFERecNro, CFERecRUCEmisor, CFERecMontoTotal, CFERecEstado)"
        " VALUES (9105, 111, 'A', 10, 210000000012, 50, 'AE'), (9105, 111, 'A', 11, 210000000012, 99, 'BE')")
    browser = Browser(9105)
    _, _, page = browser.panel("?true")
    assert [(r["FECABID"], r["vCFERECESTADO"]) for r in rows(page)] == [("2", "NR"), ("1", "AE")], rows(page)
    assert '<th>Estado recibido</th>' in page
    _, _, page = browser.panel("?false")
    assert ids(page) == [3] and '<th style="display:none">Estado recibido</th>' in page


# The branch list data call answers the company's branches.
def test_branch_data_call():
    company(9106)
    context = urllib.parse.quote(json.dumps({"EmpresaId": 9106, "RolId": 1}), safe="")
    _, _, body = Browser().open("/wwfacturaelectronicapendientes.aspx?gxajaxCallCrl_vSUCURSALCODDGISUC," + context)
    assert body == '(new Array( new Array({c:"0",d:"Todas"},{c:"3",d:"Centro"},{c:"7",d:"Pocitos"})))', body


# The filters in force are in the web session after a refresh.
def test_filters_kept_in_session():
    company(9107)
    browser = Browser(9107)
    browser.panel(FEFechaAltaIni=d(-3), FEFechaAltaFin=d(0), FECabIdFiltro="42", SucursalCodDgiSuc="7")
    assert browser.open("/login.aspx?Session=FECINI")[2] == d(-3)
    assert browser.open("/login.aspx?Session=FECABID")[2].strip() == "42"
    assert browser.open("/login.aspx?Session=CODSUCDGI")[2].strip() == "7"


def click(browser, event, query=""):
    """Clicks the event of the grid's first row, posting the page's form as it stands."""
    _, _, page = browser.panel(query)
    return browser.panel(query, event, form=form_of(page))


# Display redirects with the row's keys and hash.
def test_display():
    company(9108, dict(FECabId=7, FEHash="hash7"))
    status, headers, _ = click(Browser(9108), "EVDISPLAY.CLICK.0001")
    assert status == 302 and headers["Location"].endswith("consultacomprobantesession.aspx?9108,20260102,7,hash7"), headers


# The administrator downloads the XML; another role gets the message.
def test_download_xml():
    company(9109, dict(FECabId=8))
    status, headers, _ = click(Browser(9109), "E'DESCARGARTODOSXMLS'.0001")
    assert status == 302 and headers["Location"].endswith("adownloadcfe.aspx?9109,20260102,8"), headers
    status, _, page = click(Browser(9109, rol=2), "E'DESCARGARTODOSXMLS'.0001")
    assert status == 200 and messages(page) == ["No tiene permisos para ejecutar esta acción"]


# One new envelope holds every PF/FS voucher of the company not yet in one; other roles get the message.
def test_generate_envelopes():
    company(9110, dict(FECabId=1), dict(FECabId=2, FECabEstadoFactura="FS"), dict(FECabId=3, FECabEstadoFactura="AE"))
    company(9111, dict(FECabId=4))
    old = sql("INSERT INTO Sobre (EmpresaId, SobreFechaAlta) VALUES (9110, now()) RETURNING SobreId")
    voucher(9110, dict(FECabId=5, SobreId=old))
    _, _, page = click(Browser(9110, rol=2), "E'GENERARTODOSSOBRES'.")
    assert messages(page) == ["No tiene permisos para ejecutar esta acción"] and sql("SELECT count(*) FROM Sobre WHERE EmpresaId = 9110") == "1"
    _, _, page = click(Browser(9110), "E'GENERARTODOSSOBRES'.")
    new = sql(f"SELECT SobreId FROM Sobre WHERE EmpresaId = 9110 AND SobreId <> {old}")
    assert len(new.split()) == 1, new
    states = sql("SELECT FECabId, FECabEstadoFactura, coalesce(SobreId, 0) FROM FacturaElectronica WHERE EmpresaId IN (9110, 9111) ORDER BY 1")
    assert states.split() == [f"1|PS|{new}", f"2|PS|{new}", "3|AE|0", "4|PF|0", f"5|PF|{old}"], states
    assert ids(page) == [5], ids(page)


# Mark pending takes the voucher out of its envelope, PF again.
def test_mark_pending():
    company(9112)
    voucher(9112, dict(FECabId=1, SobreId=sql("INSERT INTO Sobre (EmpresaId, SobreFechaAlta) VALUES (9112, now()) RETURNING SobreId")))
    click(Browser(9112), "E'DOMARCARPENDIENTE'.0001")
    assert sql("SELECT FECabEstadoFactura, coalesce(SobreId, 0) FROM FacturaElectronica WHERE EmpresaId = 9112") == "PF|0"


def xlsx_rows(data):
    """The workbook's rows, each a list of its cells' text."""
    with zipfile.ZipFile(io.BytesIO(data)) as book:
        sheet = book.read("xl/worksheets/sheet1.xml").decode()
    return [re.findall(r"<(?:x:)?[tv](?: [^>]*)?>([^<]*)<", row) for row in re.findall(r"<(?:x:)?row.*?</(?:x:)?row>", sheet)]


# The export writes the vouchers that match the filters and sends the browser to the workbook.
def test_export_to_excel():
    company(9113, dict(FECabId=1, FERECRznSocRecep="Uno SA"), dict(FECabId=2, FERECRznSocRecep="Dos SA"))
    browser = Browser(9113)
    status, headers, _ = browser.panel(event="E'DOEXPORTTOEXCEL'.", FEFechaAltaIni=d(-15), FEFechaAltaFin=d(0), FERecRznSocRecep="Dos")
    assert status == 302 and "PublicTempStorage/" in headers["Location"] and headers["Location"].endswith(".xlsx"), headers
    with urllib.request.urlopen(URL + urllib.parse.urlparse(headers["Location"]).path) as r:
        book = xlsx_rows(r.read())
    assert len(book) == 2 and "Dos SA" in book[1] and "Uno SA" not in str(book), book
    folder = os.path.join(ROOT, "PublicTempStorage")
    shutil.move(folder, folder + ".bak")
    try:
        open(folder, "w").close()
        status, _, page = browser.panel(event="E'DOEXPORTTOEXCEL'.", FEFechaAltaIni=d(-15), FEFechaAltaFin=d(0))
        assert status == 200 and len(messages(page)) == 1 and "PublicTempStorage" in messages(page)[0], messages(page)
    finally:
        os.remove(folder)
        shutil.move(folder + ".bak", folder)


# An event posted as gxajaxEvt answers JSON, and gxajaxNewRow_Grid the rows' JSON.
def test_ajax_call_forms():
    company(9114, dict(FECabId=3, FEHash="h3"))
    browser = Browser(9114)
    _, _, page = browser.panel()
    form = dict(form_of(page), _EventName="EVDISPLAY.CLICK.0001", _EventGridId="115", _EventRowId="0001")
    answer = json.loads(browser.open("/wwfacturaelectronicapendientes.aspx?gxajaxEvt", form)[2])
    assert answer["gxRedirect"].endswith("consultacomprobantesession.aspx?9114,20260102,3,h3"), answer
    form["_EventName"] = "E'GENERARTODOSSOBRES'."
    answer = json.loads(Browser(9114, rol=2).open("/wwfacturaelectronicapendientes.aspx?gxajaxEvt", form)[2])
    assert answer["gxMessages"] == ["No tiene permisos para ejecutar esta acción"] and "gxRedirect" not in answer
    grid = json.loads(browser.open("/wwfacturaelectronicapendientes.aspx?gxajaxNewRow_Grid,2,1,0001,i.gif,Ver,d.gif,Bajar,b.gif,e.gif,Imprimir")[2])
    assert [r[0]["Name"] for r in grid["Rows"]] == ["vIMPRIMIR_0001", "vIMPRIMIR_0002"] and grid["Rows"][0][1]["Value"] == "d.gif"


# The rules of the list: each dynamic condition only when its filter is set, LIKE by prefix, own and external apart.
def test_list_rules():
    company(9115, dict(FECabId=1, FEEMIRznSoc="Gamma SA", FEAdenda="ref 1", FERECRznSocRecep="Zeta SA"),
            dict(FECabId=2, FEEMIRznSoc="SA Gamma", FEAdenda="x ref", FERECRznSocRecep="SA Zeta"),
            dict(FECabId=3, FEFacturaEsExterna=1, FEEMIRUCEmisor=219999990019, FERECDocRecep="2100"))
    browser = Browser(9115)
    dates = dict(FEFechaAltaIni=d(-15), FEFechaAltaFin=d(0))
    assert ids(browser.panel(**dates)[2]) == [1, 2]
    assert ids(browser.panel(**dates, FEEmiRznSoc="Gamma")[2]) == [1]
    assert ids(browser.panel(**dates, FEAdenda="ref")[2]) == [1]
    assert ids(browser.panel(**dates, FERecRznSocRecep="Zeta")[2]) == [1]
    assert ids(browser.panel(**dates, FEIDDocTipoCFE="0", SucursalCodDgiSuc="0", FECabIdFiltro="0")[2]) == [1, 2]
    assert ids(browser.panel("?true", **dates)[2]) == [3]
    assert ids(browser.panel("?true", **dates, FERECDocRecep="219999990019")[2]) == [3]
    assert ids(browser.panel("?true", **dates, FERECDocRecep="2100")[2]) == []


if __name__ == "__main__":
    passed = failed = 0
    for name, test in [(n, t) for n, t in list(globals().items()) if n.startswith("test_")]:
        try:
            test()
            passed += 1
            print("PASS", name)
        except Exception as e:
            failed += 1
            print("FAIL", name, repr(e))
    sql("DELETE FROM FacturaElectronica WHERE EmpresaId BETWEEN 9100 AND 9199; DELETE FROM Sobre WHERE EmpresaId BETWEEN 9100 AND 9199;"
        "DELETE FROM CFERec WHERE EmpresaId BETWEEN 9100 AND 9199; DELETE FROM Sucursal WHERE EmpresaId BETWEEN 9100 AND 9199")
    print(f"{passed} passed, {failed} failed")
    sys.exit(1 if failed else 0)
