/*
 * Builds raw SQL text against a book's voucher header and detail tables and runs it.
 * UpdateNumPedimento reads a version 3.3 or 3.2 Comprobante XML file and writes the
 * NumeroPedimento of each concept's InformacionAduanera entries into the matching detail rows.
 * GetYear and GetComprobante list a book's years and the vouchers of a year or month. Table names
 * are resolved at each call from BookName through CLS_MAESTRA, so BookName must be set first.
 * Every string value placed in a quoted literal goes through EscapeSqlValue.
 */
using NASA.CONSOFT.CoreFoundation.eBOOK.DataLayer;
using NASA.CONSOFT.Satelites.Guardata.Core.EntityObjects;
using NASA.PROCNASA.DataAccess;
using NASA.PROCNASA.GLOBAL;
using System;
using System.Data;
using System.Text;
using NASA.CONSOFT.Satelites.Guardata.Core.EntityObjects.cfdv3_2;
using NASA.CONSOFT.Satelites.Guardata.Core.EntityObjects.cfdv3_3;

namespace RenneDor.DataLayer
{
    public class CLS_UpdateNumPedimentoDAL
    {
        public string ConnectionString { get; set; }
        public string BookName { get; set; }
        CLS_MAESTRA MaestraDal;
        /// <summary>
        /// Shared by GetYear and GetComprobante; each overwrites it before use.
        /// </summary>
        string HeaderTableName = String.Empty;
        /// <summary>
        /// ConnectionString and MaestraDal are set only when the system connection string is
        /// non-empty. Otherwise MaestraDal stays null, and each method fails inside its try block
        /// and reports through its catch.
        /// </summary>
        public CLS_UpdateNumPedimentoDAL()
        {
            if (!String.IsNullOrEmpty(CONFIG.SystemConnectionString))
            {
                this.ConnectionString = CONFIG.SystemConnectionString;
                this.MaestraDal = new CLS_MAESTRA { ConnectionString = ConnectionString };
            }
        }

        /// <summary>
        /// Doubles single quotes so the value can sit between quotes in the SQL text; e.g. O'Neil
        /// becomes O''Neil. Null stays null, which String.Format writes as an empty string.
        /// </summary>
        private static string EscapeSqlValue(object value)
        {
            return value == null ? null : value.ToString().Replace("'", "''");
        }

        public int UpdateNumPedimento(string XMLFile, string _Version, string UUID, ref string mssg)
        {
            try
            {
                // BookName "GMAESTRA" selects the gComprobanteENC tables and the UUID column. Any
                // other value, including null, selects gComprobanteSATENC and UUIDSAT.
                var HeaderName = this.MaestraDal.GetHeaderTableName(this.BookName == "GMAESTRA" ? "gComprobanteENC" : "gComprobanteSATENC");
                var DetailName = this.MaestraDal.GetDetailTableName(this.BookName == "GMAESTRA" ? "gComprobanteENC" : "gComprobanteSATENC");
                var uuidName = this.BookName == "GMAESTRA" ? "UUID" : "UUIDSAT";
                NASA.CONSOFT.Satelites.Guardata.Core.EntityObjects.cfdv3_3.Comprobante cfdComprobanteType33 = new NASA.CONSOFT.Satelites.Guardata.Core.EntityObjects.cfdv3_3.Comprobante();
                NASA.CONSOFT.Satelites.Guardata.Core.EntityObjects.cfdv3_2.Comprobante cfdComprobanteType32 = new NASA.CONSOFT.Satelites.Guardata.Core.EntityObjects.cfdv3_2.Comprobante();


                // Only the exact string "3.3" uses the 3.3 reader; any other version is loaded as
                // 3.2.
                if (_Version == "3.3")
                {
                    cfdComprobanteType33 = NASA.CONSOFT.Satelites.Guardata.Core.EntityObjects.cfdv3_3.Comprobante.LoadFromFile(XMLFile);
                }
                else
                {
                    cfdComprobanteType32 = NASA.CONSOFT.Satelites.Guardata.Core.EntityObjects.cfdv3_2.Comprobante.LoadFromFile(XMLFile);
                }

                StringBuilder bld = new StringBuilder();


                bld.AppendLine("declare @IdComprobante numeric(9,0) ");
                // Finds the header NUM_DOC for the UUID. If no row matches, @IdComprobante stays
                // NULL and the UPDATEs below change nothing. If several rows match, T-SQL keeps
                // the value from the last row read.
                bld.AppendLine(String.Format("SELECT @IdComprobante = NUM_DOC FROM {0} WHERE  NUM_DOC > 0 AND {1} = '{2}'",
                     HeaderName, uuidName, EscapeSqlValue(UUID)));

                // The 3.3 object is tested first, so the 3.2 branch runs only when the 3.3 object
                // has no concepts.
                if (cfdComprobanteType33.Conceptos.Count > 0)
                {
                    foreach (NASA.CONSOFT.Satelites.Guardata.Core.EntityObjects.cfdv3_3.ComprobanteConcepto _Concepto in cfdComprobanteType33.Conceptos)
                    {
                        // One UPDATE per customs entry. A concept with two entries yields two
                        // UPDATEs on the same detail rows, so the second number is the one that
                        // remains.
                        foreach (ComprobanteConceptoInformacionAduanera _Aduana in _Concepto.InformacionAduanera)
                        {
                            bld.AppendLine(String.Format("UPDATE {0} Set {1}='{2}' ", DetailName, "NumeroPedimento", EscapeSqlValue(_Aduana.NumeroPedimento)));
                            // Detail rows are matched by the header's NUM_DOC and the concept's
                            // noIdentificacion. Every detail row of that voucher with the same
                            // code gets the same number.
                            bld.AppendLine(String.Format("WHERE NUM_DOC > 0 AND {0}= @IdComprobante AND {1}='{2}'",
                               "NUM_DOC", "noIdentificacion", EscapeSqlValue(_Concepto.NoIdentificacion)));
                        }
                    }
                }
                else if (cfdComprobanteType32.Conceptos.Count > 0)
                {
                    foreach (NASA.CONSOFT.Satelites.Guardata.Core.EntityObjects.cfdv3_2.ComprobanteConcepto _Concepto in cfdComprobanteType32.Conceptos)
                    {
                        foreach (t_InformacionAduanera _Aduana in _Concepto.Items)
                        {
                            bld.AppendLine(String.Format("UPDATE {0} Set {1}='{2}' ", DetailName, "NumeroPedimento", EscapeSqlValue(_Aduana.numero)));
                            bld.AppendLine(String.Format("WHERE NUM_DOC > 0 AND {0}= @IdComprobante AND {1}='{2}'",
                               "NUM_DOC", "noIdentificacion", EscapeSqlValue(_Concepto.noIdentificacion)));
                        }
                    }
                }
                // All statements run as one batch so that @IdComprobante stays in scope for every
                // UPDATE. A file with no concepts sends only the declare and the select.
                SqlHelper.ExecuteNonQuery(bld.ToString(), ConnectionString, 999);

            }
            catch (Exception ex)
            {
                // mssg is a by-reference parameter, so the caller sees this text, and 0 tells it
                // that the update failed.
                mssg = String.Format("DataUpdate:{0}", ex.Message);
                return 0;
            }
            return 1;
        }

        public DataTable GetYear(CLS_gMaestraInfo.FieldNames FieldsMaestra)
        {
            try
            {
                // The method returns null when the book has no header table name.
                HeaderTableName = this.MaestraDal.GetHeaderTableName(this.BookName);
                if (!String.IsNullOrWhiteSpace(HeaderTableName))
                {
                    var bld = new StringBuilder();
                    // The year column name comes from FieldsMaestra.Año. Each year appears once,
                    // newest first.
                    bld.AppendLine(String.Format("SELECT DISTINCT {1} AS Anio FROM {0} WHERE NUM_DOC>0 ORDER BY {1} DESC",
                        HeaderTableName, FieldsMaestra.Año));

                    return SqlHelper.ExecuteDatatable(bld.ToString(), this.ConnectionString);
                }
                return null;
            }
            catch (Exception ex)
            {

                throw new System.Exception(String.Format("GetYear:{0}", ex.Message));
            }
        }

        public DataTable GetComprobante(CLS_gMaestraInfo.FieldNames FieldsMaestra, string Year, string Month, bool IsYear)
        {
            try
            {
                HeaderTableName = this.MaestraDal.GetHeaderTableName(this.BookName);
                if (!String.IsNullOrWhiteSpace(HeaderTableName))
                {
                    var bld = new StringBuilder();
                    // When IsYear is true, only the year is filtered; when false, the month is
                    // filtered as well. Both values go into the SQL as quoted literals.
                    if (IsYear)
                    {
                        // Every row gets an empty-string Resultado column. The ID, type, origin,
                        // UUID and receiver columns are aliased to fixed names, with the newest Id
                        // first.
                        bld.AppendLine(String.Format("SELECT {1} AS Id,{2} AS TipoComprobante,{3} as Origen,{4}  AS UUID,{5}  AS RFCReceptor,{6} AS RazonSocialReceptor,'' as Resultado FROM {0} WHERE NUM_DOC>0 AND {7}='{8}'  ORDER BY {1} DESC",
                      HeaderTableName, FieldsMaestra.ID, FieldsMaestra.TipoComprobante,
                      FieldsMaestra.Origen, FieldsMaestra.uuid, FieldsMaestra.RFCReceptor,
                        FieldsMaestra.RazonSocialReceptor, FieldsMaestra.Año, EscapeSqlValue(Year)));
                    }
                    else
                    {
                        bld.AppendLine(String.Format("SELECT {1} AS Id,{2} AS TipoComprobante,{3} as Origen,{4}  AS UUID,{5}  AS RFCReceptor,{6} AS RazonSocialReceptor,'' as Resultado FROM {0} WHERE NUM_DOC>0 AND {7}='{8}'AND {9}='{10}'  ORDER BY {1} DESC",
                      HeaderTableName, FieldsMaestra.ID, FieldsMaestra.TipoComprobante,
                      FieldsMaestra.Origen, FieldsMaestra.uuid, FieldsMaestra.RFCReceptor,
                        FieldsMaestra.RazonSocialReceptor, FieldsMaestra.Año, EscapeSqlValue(Year), FieldsMaestra.Mes, EscapeSqlValue(Month)));
                    }
                    return SqlHelper.ExecuteDatatable(bld.ToString(), ConnectionString, 9999);
                }
                return null;
            }
            catch (Exception ex)
            {

                throw new System.Exception(String.Format("GetComprobante:{0}", ex.Message));
            }
        }
    }
}
