/*
 * Builds and runs the SQL that lists a book's header records for one month and year, and maps each
 * result row to a CLS_gMaestraInfo. Each query method resolves table names through CLS_MAESTRA on
 * the system connection. It then checks two permission blocks to decide whether to narrow rows to
 * the current user's series or branches. Next it sends one batch that fills three temporary tables
 * with the first import number per complement, selects the header columns joined to it, and drops
 * the tables. Every value placed inside quotes passes through SqlText, and the origin list passes
 * through SqlTextList first. A separate method reads the yearly summary from a stored procedure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using RenneDor.EntityObjects;
using NASA.CONSOFT.CoreFoundation.eBOOK.DataLayer;
using NASA.CONSOFT.CoreFoundation.eBOOK.EntityObjects;
using NASA.CONSOFT.CoreFoundation.eBOOK.Service;
using NASA.CONSOFT.CoreFoundation.gSecurity.DataLayer;
using NASA.CONSOFT.CoreFoundation.gSecurity.EntityObjects;
using NASA.CONSOFT.CoreFoundation.gSecurity.Security;
using NASA.CONSOFT.Guardata.Core.DataLayer;
using NASA.CONSOFT.Guardata.Core.EntityObjects;
using NASA.CONSOFT.Satelites.Guardata.Core.DataLayer;
using NASA.CONSOFT.Satelites.Guardata.Core.Utilidades;
using NASA.LABORATORIOS.PROCNASA.EntityObjects;
using NASA.PROCNASA.DataAccess;
using NASA.PROCNASA.GLOBAL;

namespace RenneDor.DataLayer
{
    /// <summary>
    /// Column names come from a CLS_gMaestraInfo.FieldNames passed by the caller, so the same
    /// queries serve header tables whose columns are named differently; table names come from
    /// CLS_MAESTRA lookups.
    /// </summary>
    public class CLS_gMaestraDAL : NASA.CONSOFT.Satelites.Guardata.Core.DataLayer.CLS_gMaestraDAL
    {
        public string bdName { get; set; }
        /// <summary>
        /// Holds the header table resolved by the latest call to either query method on this
        /// instance. Each call overwrites it, and an empty value makes that call return an empty
        /// list.
        /// </summary>
        private string HeaderTableName = String.Empty;

        #region Constructors

        public CLS_gMaestraDAL()
        {
        }

        /// <summary>
        /// Doubles each single quote so the value can sit between quotes in a SQL literal; for
        /// example it's becomes it''s. Null is returned as null, and string.Format writes a null
        /// argument as nothing.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Parses a comma-separated list whose items may be bare or wrapped in single quotes, and
        /// rebuilds it as escaped SQL literals for an IN clause. Trace: "'Clientes', Proveedores"
        /// yields the items Clientes and Proveedores and returns 'Clientes','Proveedores'. Null,
        /// empty or whitespace-only input is returned unchanged and lands in the IN list as it is.
        /// </summary>
        private static string SqlTextList(string values)
        {
            if (string.IsNullOrWhiteSpace(values))
                return values;
            var items = new List<string>();
            // current collects the item being built. spaces holds whitespace seen after a bare
            // character until a later bare character shows that the whitespace was inside the
            // name; whitespace never followed by one is dropped.
            var current = new StringBuilder();
            // Whitespace inside an unquoted name (Recibos de Nómina) is kept; around it, dropped.
            var spaces = new StringBuilder();
            // True between an opening and a closing quote; commas and whitespace inside that span
            // become part of the item.
            bool quoted = false;
            for (int i = 0; i < values.Length; i++)
            {
                char c = values[i];
                if (c == '\'')
                {
                    // Inside quotes, two quotes in a row stand for one literal quote, and the
                    // second is skipped. Any other quote opens or closes the quoted part of the
                    // item.
                    if (quoted && i + 1 < values.Length && values[i + 1] == '\'') { current.Append('\''); i++; }
                    else quoted = !quoted;
                }
                else if (c == ',' && !quoted) { items.Add(current.ToString()); current.Clear(); spaces.Clear(); }
                else if (quoted || !char.IsWhiteSpace(c)) { current.Append(spaces).Append(c); spaces.Clear(); }
                else if (current.Length > 0) spaces.Append(c);
            }
            // The last item has no comma after it, so it is added once the loop ends.
            items.Add(current.ToString());
            // Each item is escaped again by SqlText and wrapped in quotes, so a doubled quote read
            // above comes out doubled. The default Origen comes out unchanged.
            return string.Join(",", items.Select(v => "'" + SqlText(v) + "'"));
        }

        /// <summary>
        /// Returns the header rows of the given month and year, one CLS_gMaestraInfo per row. Each
        /// row carries the first import number of a linked complement and the matching
        /// fuel-statement columns. When Satellite is not blank, it replaces BookName as the book
        /// whose header table is read. Returns an empty list when no header table is found or
        /// nothing matches, and rethrows any failure as a plain Exception.
        /// </summary>
        public List<CLS_gMaestraInfo> GetEntityObjectsbyMesAño2Brarovo(string Mes, int Anio, bool IncludeXML,
            CLS_gMaestraInfo.FieldNames FieldName,
            string Origen = "'Clientes','Proveedores','Recibos de Nómina'", string Satellite = "")
        {
            try
            {
                // Table-name lookups and the permission checks below use the system connection,
                // not this instance's ConnectionString.
                CLS_MAESTRA _CLS_MAESTRA = new CLS_MAESTRA { ConnectionString = CONFIG.SystemConnectionString };
                // An empty result here skips the whole query and leads to the empty list at the
                // end.
                HeaderTableName = _CLS_MAESTRA.GetHeaderTableName(string.IsNullOrWhiteSpace(Satellite) ? BookName : Satellite);
                var tablecomplementos = _CLS_MAESTRA.GetHeaderTableName("gComprobanteSATENC");
                var tablecomplementosDet = _CLS_MAESTRA.GetDetailTableName("gComprobanteSATENC");
                _CLS_MAESTRA.GetHeaderTableName("gRecibosSAT");
                // Normalised before use, since Origen is written without further quoting inside IN
                // (...) in both WHERE clauses.
                Origen = SqlTextList(Origen);
                var estadocombustible = "";
                // The fuel-statement table to join depends on the resolved header table: gMaestra
                // uses the plain variant, and any other table uses the SAT variant.
                if (HeaderTableName == "gMaestra")
                {
                    estadocombustible = _CLS_MAESTRA.GetHeaderTableName("EstadoDeCuentaCombustible");
                }
                else
                {
                    estadocombustible = _CLS_MAESTRA.GetHeaderTableName("EstadoDeCuentaCombustibleSAT");
                }

                var sqlquery = new StringBuilder();
                if (!string.IsNullOrEmpty(HeaderTableName))
                {
                    // These two conditions are ORed into queryOrigen and ANDed with the Origen
                    // list. As a result, rows whose origin is not Clientes, Proveedores or Recibos
                    // de Nómina are excluded whatever Origen holds.
                    var queryOrigenClientesNomina = string.Format("Maestra.{0} IN ('Clientes','Recibos de Nómina')", FieldName.Origen);
                    var queryOrigenProveedores = string.Format("Maestra.{0} = 'Proveedores'", FieldName.Origen);

                    // The batch selects 1 only when the aud_userserie block is active and the
                    // current user has at least one assigned series with a positive num_doc, and 0
                    // otherwise; the int cast relies on that.
                    if ((int) SqlHelper.ExecuteScalar(
                        $"if exists(select cve_bloq from dbconf_bloq where des_bloq = 'aud_userserie' and Estatus = 'A') and exists(select num_doc from Aud_UserSerie where AsignadoAUsuario = '{SqlText(gUsuario.Iniciales)}' and num_doc > 0) select 1; else select 0;",
                        CONFIG.SystemConnectionString) > 0)
                    {
                        // Restricts clients and payroll receipts to the series assigned to the
                        // user's initials; suppliers are not touched by this filter.
                        queryOrigenClientesNomina += String.Format(
                            " and Maestra.{0} in (select UserSerie.Serie from Aud_UserSerie UserSerie where UserSerie.AsignadoAusuario = '{1}' and UserSerie.num_doc > 0)",
                            FieldName.Serie, SqlText(gUsuario.Iniciales));


                    }


                    // The branch filter is skipped when the folio column is named FolioSAT,
                    // compared case-insensitively. Otherwise the filter mirrors the series check,
                    // using the aud_usersucursal block.
                    if (string.Compare(FieldName.Folio, "FolioSAT", true) != 0)
                    {
                        if ((int) SqlHelper.ExecuteScalar(
                            $"if exists(select cve_bloq from dbconf_bloq where des_bloq = 'aud_usersucursal' and Estatus = 'A') and exists(select num_doc from Aud_UserSucursal where AsignadoAUsuario = '{SqlText(gUsuario.Iniciales)}' and num_doc > 0) select 1; else select 0;",
                            CONFIG.SystemConnectionString) > 0)
                        {
                            // Restricts suppliers to the user's assigned branches.
                            queryOrigenProveedores += String.Format(
                                " and Maestra.{0} in (select UserSucursal.Sucursal from Aud_UserSucursal UserSucursal where UserSucursal.AsignadoAusuario = '{1}' and UserSucursal.num_doc > 0)",
                                FieldName.Sucursal, SqlText(gUsuario.Iniciales));
                        }
                    }



                    // Example: with neither block active this yields AND ((Maestra.X =
                    // 'Proveedores') or (Maestra.X IN ('Clientes','Recibos de Nómina'))), where X
                    // is FieldName.Origen.
                    string queryOrigen = string.Format(" AND (({0}) or ({1}))", queryOrigenProveedores, queryOrigenClientesNomina);




                    // First temp table: the complement header ids linked to every header row of
                    // the month. The LEFT JOIN keeps headers that have no complement, with null
                    // ids.
                    sqlquery.AppendLine(string.Format("SELECT enc.num_doc, enc.IdgMaestraSAT into #tempenc from {0} maestra ", HeaderTableName));
                    sqlquery.AppendLine(string.Format("LEFT JOIN {0} as enc on maestra.num_doc = enc.idgmaestrasat ", tablecomplementos));
                    // Placeholder {4} is the year column, compared with Anio written inside
                    // quotes, and {3} is the month column, compared with the escaped Mes. The
                    // column names in this WHERE carry no table prefix.
                    sqlquery.AppendLine(

                        string.Format(
                        "WHERE (MAESTRA.NUM_DOC > 0) AND ({4} = '{2}') AND ({3} = '{1}') AND ({5} IN ({6})){7} ",
                        HeaderTableName, SqlText(Mes), Anio, FieldName.Mes, FieldName.Año, FieldName.Origen, Origen, queryOrigen));



                    // Second temp table: the lowest detail id per complement header. The WHERE on
                    // det.NUM_DOC discards the null rows the LEFT JOIN adds, so complements
                    // without a positive detail, and the null ids of headers without a complement,
                    // drop out here.
                    sqlquery.AppendLine(string.Format("SELECT enc.num_doc,enc.IdgMaestraSAT,MIN(det.iddet) iddet into #temp from #tempenc as enc "));
                    sqlquery.AppendLine(string.Format("LEFT JOIN {0} as det on enc.NUM_DOC = det.NUM_DOC  where det.NUM_DOC > 0  group by enc.num_doc, enc.IdgMaestraSAT ", tablecomplementosDet));

                    // Third temp table: the import number read from that lowest detail row, linked
                    // back to the header through IdgMaestraSAT.
                    sqlquery.AppendLine(string.Format("select enc.num_doc,enc.IdgMaestraSAT,enc.iddet,det.NumeroPedimento  into #temp2 from #temp as enc "));
                    sqlquery.AppendLine(string.Format("LEFT JOIN {0} as det on enc.iddet = det.iddet  where det.NUM_DOC > 0 ", tablecomplementosDet));


                    // Every column that GetEntityObjects reads without a Contains check must
                    // appear in this list, or the mapping throws on the first row.
                    sqlquery.AppendLine(string.Format("SELECT MAESTRA.{0}, MAESTRA.{1}, MAESTRA.{2}, MAESTRA.{3}, MAESTRA.{4},",
                                                      FieldName.ID,
                                                      FieldName.AgrupacionId,
                                                      FieldName.Año,
                                                      FieldName.Cancelado,
                                                      FieldName.CanceladoContabilizado));
                    sqlquery.AppendLine(string.Format("MAESTRA.{0}, MAESTRA.{1}, MAESTRA.{2}, MAESTRA.{3},",
                                                      FieldName.ClaveNomina,
                                                      FieldName.FechaFacturacion,
                                                      FieldName.FechaGeneracionPoliza,
                                                      FieldName.FechaPago));
                    sqlquery.AppendLine(string.Format("MAESTRA.{0}, MAESTRA.{1}, MAESTRA.{2}, MAESTRA.{3}, MAESTRA.{4},",
                                                      FieldName.FechaTimbrado,
                                                      FieldName.Folio,
                                                      FieldName.IdPDF,
                                                      FieldName.Informacion,
                                                      FieldName.IsValid));
                    sqlquery.AppendLine(string.Format("MAESTRA.{0}, MAESTRA.{1}, MAESTRA.{2}, MAESTRA.{3}, MAESTRA.{4},",
                                                      FieldName.Iva,
                                                      FieldName.Mes,
                                                      FieldName.Moneda,
                                                      FieldName.Origen,
                                                      FieldName.PeriodicidadPago));
                    sqlquery.AppendLine(string.Format("MAESTRA.{0}, MAESTRA.{1}, MAESTRA.{2}, MAESTRA.{3}, MAESTRA.{4},",
                                                      FieldName.PolizaGenerada,
                                                      FieldName.RazonSocialEmisor,
                                                      FieldName.RazonSocialReceptor,
                                                      FieldName.RFCEmisor,
                                                      FieldName.RFCReceptor));
                    // TipoComprobante is lowercased and aliased back to its own name, so
                    // GetEntityObjects still finds the column.
                    sqlquery.AppendLine(string.Format("MAESTRA.{0}, MAESTRA.{1}, LOWER(MAESTRA.{2}) AS {2}, MAESTRA.{3}, MAESTRA.{4},",
                                                      FieldName.Serie,
                                                      FieldName.Subtotal,
                                                      FieldName.TipoComprobante,
                                                      FieldName.TipoDeCambio,
                                                      FieldName.TipoNomina));
                    sqlquery.AppendLine(string.Format("MAESTRA.{0}, MAESTRA.{1},", FieldName.Total, FieldName.uuid));
                    sqlquery.AppendLine(string.Format("MAESTRA.{0},", FieldName.AcuseCancelado));
                    sqlquery.AppendLine(string.Format("MAESTRA.{0},", FieldName.Descuento));
                    sqlquery.AppendLine(string.Format("MAESTRA.{0},MAESTRA.{1},", FieldName.ISHPorcentaje, FieldName.ISHImporte));
                    sqlquery.AppendLine(string.Format("MAESTRA.{0},", FieldName.VersionCFDI));
                    sqlquery.AppendLine(string.Format("MAESTRA.{0},", FieldName.FormaDePago));
                    sqlquery.AppendLine(string.Format("MAESTRA.{0},", FieldName.MetodoDePago));
                    sqlquery.AppendLine(string.Format("MAESTRA.{0},", FieldName.MontoPago));
                    // Null for headers without a row in #temp2, since that join is a LEFT JOIN.
                    // GetEntityObjects reads this column by the literal name NumeroPedimento.
                    sqlquery.AppendLine(string.Format("DET.NumeroPedimento,"));
                    // When IncludeXML is true, this line follows the trailing comma of the previous
                    // line and ends with its own, so the fuel-statement columns still follow a comma.
                    if (IncludeXML)
                    {
                        sqlquery.AppendLine(string.Format("MAESTRA.{0},", FieldName.XML));
                    }

                    // These are the last columns of the list, so this line has no trailing comma.
                    // The ECC-suffixed aliases name the fuel-statement values in the result table.
                    sqlquery.AppendLine(String.Format("ECCombustible.UUID as UUIDECC ,ECCombustible.TIPOOPERACION as TIPOOPERACIONECC,ECCombustible.NUMERODECUENTA as NUMERODECUENTAECC ,ECCombustible.SUBTOTAL as SUBTOTALECC,ECCombustible.TOTAL as TOTALECC"));
                    // A header matched by several complement headers appears once per complement,
                    // because #temp2 holds one row for each. Headers without a fuel statement
                    // whose UUID matches keep null ECC columns. The WHERE repeats the filter of
                    // the #tempenc step.
                    sqlquery.AppendLine(string.Format(@"FROM {0} Maestra
                        LEFT JOIN  #temp2 DET on DET.IdgMaestraSAT=Maestra.num_doc
                        LEFT OUTER JOIN {8} ECCombustible ON ECCombustible.UUID=Maestra.{9}
                        WHERE (MAESTRA.NUM_DOC > 0) AND ({4} = '{2}') AND ({3} = '{1}') AND ({5} IN ({6})){7} ",
                        HeaderTableName,
                        SqlText(Mes),
                        Anio.ToString(),
                        FieldName.Mes,
                        FieldName.Año,
                        FieldName.Origen,
                        Origen,
                        queryOrigen,
                        estadocombustible,
                        FieldName.uuid));
                    // The temp tables exist only in this session, so creating, reading and
                    // dropping them are sent as one batch through a single ExecuteDatatable call.
                    sqlquery.AppendLine(string.Format("DROP TABLE  #tempenc "));
                    sqlquery.AppendLine(string.Format("DROP TABLE  #temp "));
                    sqlquery.AppendLine(string.Format("DROP TABLE  #temp2 "));
                    // The batch runs on the instance ConnectionString, while the lookups and
                    // permission checks above used CONFIG.SystemConnectionString.
                    var dt = SqlHelper.ExecuteDatatable(sqlquery.ToString(), ConnectionString, 900);
                    // A null table or zero rows falls through to the empty list, so callers get a
                    // list rather than null.
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        var List = new List<CLS_gMaestraInfo>();
                        foreach (DataRow row in dt.Rows)
                            List.Add(GetEntityObjects(row, FieldName));
                        return List;
                    }
                }
            }
            catch (Exception ex)
            {
                // Rethrows with the message only; the original exception type, inner exception and
                // stack trace are not carried over.
                throw new Exception(ex.Message);
            }

            return new List<CLS_gMaestraInfo>();
        }

        /// <summary>
        /// Same month query as GetEntityObjectsbyMesAño2Brarovo, but without the fuel-statement
        /// join. Outside the ID and the import number, columns are left unprefixed, so a name that
        /// exists in both Maestra and #temp2 would be ambiguous.
        /// </summary>
        public List<CLS_gMaestraInfo> GetEntityObjectsbyMesAñoBrarovo(string Mes, int Anio, bool IncludeXML,
            CLS_gMaestraInfo.FieldNames FieldName,
            string Origen = "'Clientes','Proveedores','Recibos de Nómina'", string Satellite = "")
        {
            try
            {
                CLS_MAESTRA _CLS_MAESTRA = new CLS_MAESTRA { ConnectionString = CONFIG.SystemConnectionString };
                // Same lookups as GetEntityObjectsbyMesAño2Brarovo, except that no fuel-statement
                // table is resolved.
                HeaderTableName = _CLS_MAESTRA.GetHeaderTableName(string.IsNullOrWhiteSpace(Satellite) ? BookName : Satellite);
                var tablecomplementos = _CLS_MAESTRA.GetHeaderTableName("gComprobanteSATENC");
                var tablecomplementosDet = _CLS_MAESTRA.GetDetailTableName("gComprobanteSATENC");
                _CLS_MAESTRA.GetHeaderTableName("gRecibosSAT");
                Origen = SqlTextList(Origen);
                var sqlquery = new StringBuilder();
                if (!string.IsNullOrEmpty(HeaderTableName))
                {
                    var queryOrigenClientesNomina = string.Format("Maestra.{0} IN ('Clientes','Recibos de Nómina')", FieldName.Origen);
                    var queryOrigenProveedores = string.Format("Maestra.{0} = 'Proveedores'", FieldName.Origen);

                    // Same series check as the other month query: the batch selects 1 only when
                    // the block is active and the user has assigned series.
                    if ((int) SqlHelper.ExecuteScalar(
                        $"if exists(select cve_bloq from dbconf_bloq where des_bloq = 'aud_userserie' and Estatus = 'A') and exists(select num_doc from Aud_UserSerie where AsignadoAUsuario = '{SqlText(gUsuario.Iniciales)}' and num_doc > 0) select 1; else select 0;",
                        CONFIG.SystemConnectionString) > 0)
                    {
                        queryOrigenClientesNomina += String.Format(
                            " and Maestra.{0} in (select UserSerie.Serie from Aud_UserSerie UserSerie where UserSerie.AsignadoAusuario = '{1}' and UserSerie.num_doc > 0)",
                            FieldName.Serie, SqlText(gUsuario.Iniciales));


                    }

                    // Same FolioSAT exception and branch check as the other month query.
                    if (string.Compare(FieldName.Folio, "FolioSAT", true) != 0)
                    {
                        if ((int) SqlHelper.ExecuteScalar(
                            $"if exists(select cve_bloq from dbconf_bloq where des_bloq = 'aud_usersucursal' and Estatus = 'A') and exists(select num_doc from Aud_UserSucursal where AsignadoAUsuario = '{SqlText(gUsuario.Iniciales)}' and num_doc > 0) select 1; else select 0;",
                            CONFIG.SystemConnectionString) > 0)
                        {
                            queryOrigenProveedores += String.Format(
                                " and Maestra.{0} in (select UserSucursal.Sucursal from Aud_UserSucursal UserSucursal where UserSucursal.AsignadoAusuario = '{1}' and UserSucursal.num_doc > 0)",
                                FieldName.Sucursal, SqlText(gUsuario.Iniciales));
                        }
                    }

                    string queryOrigen = string.Format(" AND (({0}) or ({1}))", queryOrigenProveedores,
                                                        queryOrigenClientesNomina);




                    sqlquery.AppendLine(string.Format("SELECT enc.num_doc, enc.IdgMaestraSAT into #tempenc from {0} maestra ", HeaderTableName));
                    sqlquery.AppendLine(string.Format("LEFT JOIN {0} as enc on maestra.num_doc = enc.idgmaestrasat ", tablecomplementos));

                    // Same filter as the #tempenc step of the other month query; the leading space
                    // only separates it from the line AppendLine already ended.
                    sqlquery.AppendLine(
                        string.Format(
                        " WHERE (MAESTRA.NUM_DOC > 0) AND ({4} = '{2}') AND ({3} = '{1}') AND ({5} IN ({6})){7} ",
                        HeaderTableName, SqlText(Mes), Anio, FieldName.Mes, FieldName.Año, FieldName.Origen, Origen, queryOrigen));



                    // Keeps the lowest detail id per complement header; complements without a
                    // positive detail drop out, as in the other month query.
                    sqlquery.AppendLine(string.Format("select enc.num_doc,enc.IdgMaestraSAT,min(det.iddet) iddet  into #temp from #tempenc as enc "));
                    sqlquery.AppendLine(string.Format("LEFT JOIN {0} as det on enc.NUM_DOC = det.NUM_DOC  where det.NUM_DOC > 0  group by enc.num_doc, enc.IdgMaestraSAT ", tablecomplementosDet));

                    sqlquery.AppendLine(string.Format("select enc.num_doc,enc.IdgMaestraSAT,enc.iddet,det.NumeroPedimento  into #temp2 from #temp as enc "));
                    sqlquery.AppendLine(string.Format("LEFT JOIN {0} as det on enc.iddet = det.iddet  where det.NUM_DOC > 0 ", tablecomplementosDet));


                    // Only the ID carries the Maestra prefix. SQL Server resolves the other names
                    // across Maestra and DET, and here DET exposes num_doc, IdgMaestraSAT, iddet
                    // and NumeroPedimento.
                    sqlquery.AppendLine(string.Format("SELECT Maestra.{0}, {1}, {2}, {3}, {4},",
                                                      FieldName.ID,
                                                      FieldName.AgrupacionId,
                                                      FieldName.Año,
                                                      FieldName.Cancelado,
                                                      FieldName.CanceladoContabilizado));
                    sqlquery.AppendLine(string.Format("{0}, {1}, {2}, {3},",
                                                      FieldName.ClaveNomina,
                                                      FieldName.FechaFacturacion,
                                                      FieldName.FechaGeneracionPoliza,
                                                      FieldName.FechaPago));
                    sqlquery.AppendLine(string.Format("{0}, {1}, {2}, {3}, {4},",
                                                      FieldName.FechaTimbrado,
                                                      FieldName.Folio,
                                                      FieldName.IdPDF,
                                                      FieldName.Informacion,
                                                      FieldName.IsValid));
                    sqlquery.AppendLine(string.Format("{0}, {1}, {2}, {3}, {4},",
                                                      FieldName.Iva,
                                                      FieldName.Mes,
                                                      FieldName.Moneda,
                                                      FieldName.Origen,
                                                      FieldName.PeriodicidadPago));
                    sqlquery.AppendLine(string.Format("{0}, {1}, {2}, {3}, {4},",
                                                      FieldName.PolizaGenerada,
                                                      FieldName.RazonSocialEmisor,
                                                      FieldName.RazonSocialReceptor,
                                                      FieldName.RFCEmisor,
                                                      FieldName.RFCReceptor));
                    sqlquery.AppendLine(string.Format("{0}, {1}, LOWER({2}) AS {2}, {3}, {4},",
                                                      FieldName.Serie,
                                                      FieldName.Subtotal,
                                                      FieldName.TipoComprobante,
                                                      FieldName.TipoDeCambio,
                                                      FieldName.TipoNomina));
                    sqlquery.AppendLine(string.Format("{0}, {1},", FieldName.Total, FieldName.uuid));
                    sqlquery.AppendLine(string.Format("{0},", FieldName.AcuseCancelado));
                    sqlquery.AppendLine(string.Format("{0},", FieldName.Descuento));
                    sqlquery.AppendLine(string.Format("{0},{1},", FieldName.ISHPorcentaje, FieldName.ISHImporte));
                    sqlquery.AppendLine(string.Format("{0},", FieldName.VersionCFDI));
                    sqlquery.AppendLine(string.Format("{0},", FieldName.FormaDePago));
                    sqlquery.AppendLine(string.Format("{0},", FieldName.MetodoDePago));
                    sqlquery.AppendLine(string.Format("{0},", FieldName.MontoPago));
                    // No trailing comma here, because this can be the last column when IncludeXML
                    // is false.
                    sqlquery.AppendLine(string.Format("DET.NumeroPedimento"));

                    if (IncludeXML)
                    {
                        // The comma leads the XML column for that reason, so the list stays valid
                        // with or without it.
                        sqlquery.AppendLine(string.Format(",{0}", FieldName.XML));
                    }

                    // Same month, year and origin filter as the temp-table step, with no
                    // fuel-statement join.
                    sqlquery.AppendLine(string.Format(
                        "FROM {0}  Maestra  LEFT JOIN  #temp2 DET on DET.IdgMaestraSAT=Maestra.num_doc WHERE (Maestra.NUM_DOC > 0) AND ({4} = '{2}') AND ({3} = '{1}') AND ({5} IN ({6})){7} ",
                        HeaderTableName, SqlText(Mes), Anio.ToString(), FieldName.Mes, FieldName.Año,
                        FieldName.Origen, Origen, queryOrigen));
                    sqlquery.AppendLine(string.Format("DROP TABLE  #tempenc "));
                    sqlquery.AppendLine(string.Format("DROP TABLE  #temp "));
                    sqlquery.AppendLine(string.Format("DROP TABLE  #temp2 "));
                    // Runs the batch on the instance ConnectionString; the temp tables are
                    // created, read and dropped within it.
                    var dt = SqlHelper.ExecuteDatatable(sqlquery.ToString(), ConnectionString, 900);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        var List = new List<CLS_gMaestraInfo>();
                        foreach (DataRow row in dt.Rows)
                            List.Add(GetEntityObjects(row, FieldName));
                        return List;
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

            return new List<CLS_gMaestraInfo>();
        }




        /// <summary>
        /// Maps one result row onto a new CLS_gMaestraInfo, using the caller's FieldNames to find
        /// each column. Null columns are skipped, which leaves the property at its default. Most
        /// values go through ToString before Convert, so numbers and dates are parsed with the
        /// current culture, and booleans parsed from text accept only True or False. A column read
        /// without a Columns.Contains check must be in the row, or the indexer throws and the
        /// failure is rethrown as a plain Exception.
        /// </summary>
        public CLS_gMaestraInfo GetEntityObjects(DataRow Row, CLS_gMaestraInfo.FieldNames fieldName)
        {
            try
            {
                var myInfo = new CLS_gMaestraInfo();
                if (Row[fieldName.FechaTimbrado] != DBNull.Value)
                    myInfo.FechaTimbrado = Convert.ToDateTime(Row[fieldName.FechaTimbrado].ToString());
                if (Row[fieldName.ID] != DBNull.Value)
                    myInfo.ID = Convert.ToInt32(Row[fieldName.ID].ToString());
                if (Row[fieldName.Folio] != DBNull.Value)
                    myInfo.Folio = Row[fieldName.Folio].ToString();
                if (Row[fieldName.Iva] != DBNull.Value)
                    myInfo.Iva = Convert.ToDouble(Row[fieldName.Iva].ToString());
                if (Row[fieldName.Origen] != DBNull.Value)
                    myInfo.Origen = Row[fieldName.Origen].ToString();
                if (Row[fieldName.RazonSocialEmisor] != DBNull.Value)
                    myInfo.RazonSocialEmisor = Row[fieldName.RazonSocialEmisor].ToString();
                if (Row[fieldName.RazonSocialReceptor] != DBNull.Value)
                    myInfo.RazonSocialReceptor = Row[fieldName.RazonSocialReceptor].ToString();
                if (Row[fieldName.RFCEmisor] != DBNull.Value)
                    myInfo.RFCEmisor = Row[fieldName.RFCEmisor].ToString();
                if (Row[fieldName.RFCReceptor] != DBNull.Value)
                    myInfo.RFCReceptor = Row[fieldName.RFCReceptor].ToString();
                if (Row[fieldName.Serie] != DBNull.Value)
                    myInfo.Serie = Row[fieldName.Serie].ToString();
                if (Row[fieldName.Subtotal] != DBNull.Value)
                    myInfo.Subtotal = Convert.ToDouble(Row[fieldName.Subtotal].ToString());
                if (Row[fieldName.Total] != DBNull.Value)
                    myInfo.Total = Convert.ToDouble(Row[fieldName.Total].ToString());
                if (Row[fieldName.uuid] != DBNull.Value)
                    myInfo.uuid = Row[fieldName.uuid].ToString();
                // XML is selected only when IncludeXML is true, hence the column check before
                // reading it.
                if (Row.Table.Columns.Contains(fieldName.XML) && Row[fieldName.XML] != DBNull.Value)
                    myInfo.XML = Row[fieldName.XML].ToString();
                if (Row[fieldName.IdPDF] != DBNull.Value)
                    myInfo.IdPDF = Convert.ToInt32(Row[fieldName.IdPDF].ToString());
                if (Row[fieldName.TipoComprobante] != DBNull.Value)
                    myInfo.TipoComprobante = Row[fieldName.TipoComprobante].ToString();
                if (Row[fieldName.AgrupacionId] != DBNull.Value)
                    myInfo.AgrupacionId = Convert.ToInt32(Row[fieldName.AgrupacionId].ToString());
                if (Row[fieldName.Año] != DBNull.Value)
                    myInfo.Año = Convert.ToInt32(Row[fieldName.Año].ToString());
                if (Row[fieldName.Mes] != DBNull.Value)
                    myInfo.Mes = Row[fieldName.Mes].ToString();
                // Cancelado and IsValid are converted from the raw value, so a bit column arrives
                // as bool without a text round trip.
                if (Row[fieldName.Cancelado] != DBNull.Value)
                    myInfo.Cancelado = Convert.ToBoolean(Row[fieldName.Cancelado]);
                if (Row[fieldName.Moneda] != DBNull.Value)
                    myInfo.Moneda = Row[fieldName.Moneda].ToString();
                if (Row[fieldName.TipoDeCambio] != DBNull.Value)
                    myInfo.TipoDeCambio = Convert.ToDouble(Row[fieldName.TipoDeCambio].ToString());
                if (Row[fieldName.Informacion] != DBNull.Value)
                    myInfo.Informacion = Row[fieldName.Informacion].ToString();
                if (Row[fieldName.IsValid] != DBNull.Value)
                    myInfo.IsValid = Convert.ToBoolean(Row[fieldName.IsValid]);
                if (Row[fieldName.ClaveNomina] != DBNull.Value)
                    myInfo.ClaveNomina = Row[fieldName.ClaveNomina].ToString();
                if (Row[fieldName.TipoNomina] != DBNull.Value)
                    myInfo.TipoNomina = Row[fieldName.TipoNomina].ToString();
                if (Row[fieldName.PeriodicidadPago] != DBNull.Value)
                    myInfo.PeriodicidadPago = Row[fieldName.PeriodicidadPago].ToString();
                if (Row[fieldName.FechaPago] != DBNull.Value)
                    myInfo.FechaPago = Convert.ToDateTime(Row[fieldName.FechaPago].ToString());
                if (Row[fieldName.PolizaGenerada] != DBNull.Value)
                    myInfo.PolizaGenerada = Convert.ToBoolean(Row[fieldName.PolizaGenerada].ToString());
                if (Row[fieldName.FechaGeneracionPoliza] != DBNull.Value)
                    myInfo.FechaGeneracionPoliza = Convert.ToDateTime(Row[fieldName.FechaGeneracionPoliza].ToString());
                if (Row[fieldName.FechaFacturacion] != DBNull.Value)
                    myInfo.FechaFacturacion = Convert.ToDateTime(Row[fieldName.FechaFacturacion].ToString());
                if (Row[fieldName.CanceladoContabilizado] != DBNull.Value)
                    myInfo.CanceladoContabilizado = Convert.ToBoolean(Row[fieldName.CanceladoContabilizado].ToString());
                if (Row[fieldName.ISHPorcentaje] != DBNull.Value)
                    myInfo.ISHPorcentaje = Convert.ToDouble(Row[fieldName.ISHPorcentaje].ToString());
                if (Row[fieldName.ISHImporte] != DBNull.Value)
                    myInfo.ISHImporte = Convert.ToDouble(Row[fieldName.ISHImporte].ToString());
                if (Row[fieldName.VersionCFDI] != DBNull.Value)
                    myInfo.VersionCFDI = Row[fieldName.VersionCFDI].ToString();
                if (Row[fieldName.FormaDePago] != DBNull.Value)
                    myInfo.FormaDePago = Row[fieldName.FormaDePago].ToString();
                if (Row[fieldName.MetodoDePago] != DBNull.Value)
                    myInfo.MetodoDePago = Row[fieldName.MetodoDePago].ToString();
                // Neither query in this class selects LugarExpedicion or Observaciones1 to 5, so
                // these guards leave them unset for rows from those queries.
                if (Row.Table.Columns.Contains(fieldName.LugarExpedicion) && Row[fieldName.LugarExpedicion] != DBNull.Value)
                    myInfo.LugarExpedicion = Row[fieldName.LugarExpedicion].ToString();
                if (Row.Table.Columns.Contains(fieldName.Observaciones1) && Row[fieldName.Observaciones1] != DBNull.Value)
                    myInfo.Observaciones1 = Row[fieldName.Observaciones1].ToString();
                if (Row.Table.Columns.Contains(fieldName.Observaciones2) && Row[fieldName.Observaciones2] != DBNull.Value)
                    myInfo.Observaciones2 = Row[fieldName.Observaciones2].ToString();
                if (Row.Table.Columns.Contains(fieldName.Observaciones3) && Row[fieldName.Observaciones3] != DBNull.Value)
                    myInfo.Observaciones3 = Row[fieldName.Observaciones3].ToString();
                if (Row.Table.Columns.Contains(fieldName.Observaciones4) && Row[fieldName.Observaciones4] != DBNull.Value)
                    myInfo.Observaciones4 = Row[fieldName.Observaciones4].ToString();
                if (Row.Table.Columns.Contains(fieldName.Observaciones5) && Row[fieldName.Observaciones5] != DBNull.Value)
                    myInfo.Observaciones5 = Row[fieldName.Observaciones5].ToString();
                // Read by literal name, not through FieldNames; both queries select it as
                // DET.NumeroPedimento.
                if (Row["NumeroPedimento"] != DBNull.Value)
                    myInfo.NumeroPedimento = Row["NumeroPedimento"].ToString();

                return myInfo;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

        }

        #endregion

        #region Resumen Anual

        /// <summary>
        /// Obtiene el Detalle del Resumen anual split en meses.
        /// Parametros: Año
        /// </summary>
        public DataTable GetResumenAnualDetalle(int Anio)
        {
            // The stored procedure takes the year as its only parameter and runs on the system
            // connection rather than the instance ConnectionString.
            var parametros = new System.Collections.Hashtable();
            parametros.Add("@Anio", Anio);
            return SqlHelper.GetTableFromStoredProcedure("usp_RPT_AuditaNet_ResumenAnual_Detalle", parametros, CONFIG.SystemConnectionString, 900);
        }

        #endregion


    }
}
