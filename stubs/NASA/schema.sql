-- Stand-in for the host database's schema (PostgreSQL): the books catalogue and every table and column that the
-- module's SQL and the host's stand-ins name.
CREATE TABLE eBooks (BookName varchar(60) PRIMARY KEY, HeaderTableName varchar(60), DetailTableName varchar(60));
INSERT INTO eBooks VALUES
  ('GMAESTRA', 'gMaestra', NULL),
  ('gComprobanteSATENC', 'gComprobanteSATENC', 'gComprobanteSATDET'),
  ('gComprobanteENC', 'gComprobanteENC', 'gComprobanteDET'),
  ('gRecibosSAT', 'gRecibosSAT', NULL),
  ('EstadoDeCuentaCombustible', 'EstadoDeCuentaCombustible', NULL),
  ('EstadoDeCuentaCombustibleSAT', 'EstadoDeCuentaCombustibleSAT', NULL);

CREATE TABLE gMaestra (
  NUM_DOC serial PRIMARY KEY, AgrupacionId int, Año int, Mes varchar(20), Cancelado boolean, CanceladoContabilizado boolean,
  ClaveNomina varchar(50), FechaFacturacion timestamp, FechaGeneracionPoliza timestamp, FechaPago timestamp, FechaTimbrado timestamp,
  Folio varchar(50), FolioSAT varchar(50), IdPDF int, Informacion varchar(500), IsValid boolean, Iva numeric(18,2), Moneda varchar(10),
  Origen varchar(50), PeriodicidadPago varchar(50), PolizaGenerada boolean, RazonSocialEmisor varchar(250), RazonSocialReceptor varchar(250),
  RFCEmisor varchar(20), RFCReceptor varchar(20), Serie varchar(50), Sucursal varchar(50), Subtotal numeric(18,2), TipoComprobante varchar(20),
  TipoDeCambio numeric(18,4), TipoNomina varchar(50), Total numeric(18,2), UUID varchar(40), XML text, AcuseCancelado varchar(500),
  Descuento numeric(18,2), ISHPorcentaje numeric(18,2), ISHImporte numeric(18,2), VersionCFDI varchar(10), FormaDePago varchar(50),
  MetodoDePago varchar(50), MontoPago numeric(18,2), LugarExpedicion varchar(50), Observaciones1 varchar(250), Observaciones2 varchar(250),
  Observaciones3 varchar(250), Observaciones4 varchar(250), Observaciones5 varchar(250));

-- The SAT invoice header keeps its own columns under names of its own, so the month queries that join it may name
-- gMaestra's Año, Mes and Origen unqualified.
CREATE TABLE gComprobanteSATENC (
  NUM_DOC serial PRIMARY KEY, IdgMaestraSAT int, UUIDSAT varchar(40), AnioSAT int, MesSAT int, OrigenSAT varchar(50),
  TipoComprobanteSAT varchar(20), SubtotalSAT numeric(18,2), DescuentoSAT numeric(18,2), IvaSAT numeric(18,2), TotalSAT numeric(18,2));
CREATE TABLE gComprobanteSATDET (iddet serial PRIMARY KEY, NUM_DOC int, noIdentificacion varchar(100), NumeroPedimento varchar(50));
CREATE TABLE gComprobanteENC (NUM_DOC serial PRIMARY KEY, UUID varchar(40));
CREATE TABLE gComprobanteDET (iddet serial PRIMARY KEY, NUM_DOC int, noIdentificacion varchar(100), NumeroPedimento varchar(50));
CREATE TABLE gRecibosSAT (NUM_DOC serial PRIMARY KEY, UUIDSAT varchar(40));
CREATE TABLE EstadoDeCuentaCombustible (Id serial PRIMARY KEY, UUID varchar(40), TIPOOPERACION varchar(50), NUMERODECUENTA varchar(50), SUBTOTAL numeric(18,2), TOTAL numeric(18,2));
CREATE TABLE EstadoDeCuentaCombustibleSAT (Id serial PRIMARY KEY, UUID varchar(40), TIPOOPERACION varchar(50), NUMERODECUENTA varchar(50), SUBTOTAL numeric(18,2), TOTAL numeric(18,2));

CREATE TABLE dbconf_bloq (cve_bloq serial PRIMARY KEY, des_bloq varchar(50), Estatus char(1));
CREATE TABLE Aud_UserSerie (num_doc serial PRIMARY KEY, AsignadoAUsuario varchar(20), Serie varchar(50));
CREATE TABLE Aud_UserSucursal (num_doc serial PRIMARY KEY, AsignadoAUsuario varchar(20), Sucursal varchar(50));
CREATE TABLE Aud_UserPermisos (AsignadoAUsuario varchar(20) PRIMARY KEY, Clientes boolean, Proveedores boolean, RecibosNomina boolean);

CREATE TABLE Reports (Id serial PRIMARY KEY, Name varchar(100) UNIQUE, Description varchar(500), ReportType int, SQLStatement text, ActualizarPorChk boolean DEFAULT true);
CREATE TABLE ReportFilters (Id serial PRIMARY KEY, ReportId int REFERENCES Reports (Id), FilterName varchar(50), FilterPrompt varchar(100),
  FieldType varchar(20), CompareOperator varchar(10), Obligatorio boolean);
CREATE TABLE StoredProcedures (Name varchar(128) PRIMARY KEY, Body text);
