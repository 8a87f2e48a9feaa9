-- Schema of the tables the panel and its procedures read and write (PostgreSQL).
CREATE TABLE Parametros (
   ParmId             varchar(40)  NOT NULL PRIMARY KEY,
   ParmValor          varchar(256) NOT NULL
);
INSERT INTO Parametros (ParmId, ParmValor) VALUES ('LOGS', '/var/lib/cfe/logs/');

CREATE TABLE Sucursal (
   EmpresaId          bigint       NOT NULL,
   SucursalId         smallint     NOT NULL,
   SucursalCodDgiSuc  smallint     NOT NULL,
   SucursalNombre     varchar(100) NOT NULL,
   PRIMARY KEY (EmpresaId, SucursalId)
);

CREATE TABLE Sobre (
   SobreId            bigserial    NOT NULL PRIMARY KEY,
   EmpresaId          bigint       NOT NULL,
   SobreFechaAlta     timestamp    NOT NULL
);

CREATE TABLE FacturaElectronica (
   EmpresaId          bigint        NOT NULL,
   FEFechaAlta        timestamp     NOT NULL,
   FECabId            bigint        NOT NULL,
   FEIDDocTipoCFE     smallint,
   FEIDDocSerie       varchar(10),
   FEIDDocNro         integer,
   FEIDDocFchEmis     date,
   FEEMIRUCEmisor     bigint,
   FEEMIRznSoc        varchar(150),
   FEEMICdgDGISucur   smallint,
   FERECDocRecep      varchar(20),
   FERECRznSocRecep   varchar(150),
   FETOTTpoMoneda     varchar(3),
   FETOTMntTotal      numeric(18,2),
   FETOTMntPagar      numeric(18,2),
   FECabEstadoFactura varchar(2),
   SobreId            bigint REFERENCES Sobre (SobreId),
   SobreEEId          bigint,
   FEFacturaIdUnico   varchar(40),
   FEAdenda           text,
   FEFacturaEsExterna smallint,
   FEHash             varchar(100),
   PRIMARY KEY (EmpresaId, FEFechaAlta, FECabId)
);

CREATE TABLE CFERec (
   EmpresaId          bigint        NOT NULL,
   CFERecId           bigserial     NOT NULL,
   CFERecTipoCFE      smallint      NOT NULL,
   CFERecSerie        varchar(10)   NOT NULL,
   CFERecNro          bigint        NOT NULL,
   CFERecRUCEmisor    bigint        NOT NULL,
   CFERecMontoTotal   numeric(18,2) NOT NULL,
   CFERecEstado       varchar(2)    NOT NULL,
   PRIMARY KEY (EmpresaId, CFERecId)
);
