/*
 * Exercises the Brarovo module against a PostgreSQL test database. It covers the check that
 * installs a yearly-summary report and its stored procedure, the report lookup and refresh, and
 * the monthly record queries with their series, branch and origin filters. It also covers the
 * update that copies import numbers from a cfdi XML file into detail lines. Each test starts with
 * Db.Reset, so rows and generated NUM_DOC values begin afresh, and then adds only the rows it
 * needs. Calls that may open windows go through Ui.Run, which runs them on the shared STA thread
 * and rethrows their errors.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using NASA.CONSOFT.Satelites.Guardata.Core.EntityObjects;
using NASA.PROCNASA.DataAccess;
using NASA.PROCNASA.GLOBAL;
using RenneDor.BusinessLayer;
using Xunit;

namespace Brarovo.Tests
{
    public class CheckTests
    {
        [Fact]
        public void CheckInstallsTheReportAndItsProcedureAndCommits()
        {
            Db.Reset();
            int result = 0;
            // The check runs on the Ui thread because it may show windows; the lambda copies its
            // return value out, since Ui.Run takes an Action.
            Ui.Run(() => result = new CHKBrarovo().ExecuteAssemblyBookStructure());

            // A result of 1 marks a completed run; the report row and the procedure body are then
            // read straight from the tables to show the work was committed.
            Assert.Equal(1, result);
            Assert.Equal("AuditaNet_ResumenAnual_Detalle", Db.Exec("SELECT Name FROM Reports"));
            Assert.StartsWith("SELECT AnioSAT AS Anio", (string)Db.Exec("SELECT Body FROM StoredProcedures WHERE Name = 'usp_rpt_auditanet_resumenanual_detalle'"));
            // CHKConnections is expected to be cleared once the check ends.
            Assert.Null(SqlHelper.CHKConnections);
            var check = new CHKBrarovo();
            Assert.Equal("Brarovo", check.GetAssemblyName());
            Assert.NotEmpty(check.GetAssemblyDescription());
            // The test expects the module to declare an empty default book structure.
            Assert.Empty(check.GetDefaultBookStruct());
        }

        [Fact]
        public void CheckRollsBackAndRethrowsWhenAStepFails()
        {
            Db.Reset();
            // Dropping the table makes the procedure step fail after the report step, so the test
            // can see whether the report insert is undone.
            Db.Exec("DROP TABLE StoredProcedures");

            // Ui.Run wraps the failure in a plain Exception with the same message, which is why
            // Assert.Throws names Exception exactly.
            var error = Assert.Throws<Exception>(() => Ui.Run(() => new CHKBrarovo().ExecuteAssemblyBookStructure()));

            // The check prefixes its own method name to the error it rethrows.
            Assert.StartsWith("ExecuteAssemblyBookStructure: ", error.Message);
            // No report row remains, so the earlier insert was rolled back.
            Assert.Equal(0L, Db.Exec("SELECT count(*) FROM Reports"));
            Assert.Null(SqlHelper.CHKConnections);
        }

        [Fact]
        public void CheckIsSkippedWithNoConnection()
        {
            Db.Reset();
            // Reset sets the connection string first; blanking it afterwards leaves the database
            // ready but the check without a connection.
            CONFIG.SystemConnectionString = "";

            // With no connection the check returns 0 and writes nothing.
            Assert.Equal(0, new CHKBrarovo().ExecuteAssemblyBookStructure());
            Assert.Equal(0L, Db.Exec("SELECT count(*) FROM Reports"));
        }
    }

    public class ReportTests
    {
        [Fact]
        public void ReportIsCreatedThenRefreshed()
        {
            Db.Reset();
            var bal = new CLS_gMaestraBAL();
            int id = bal.GetOrCreateResumenAnualDetalle();
            // Changing the stored statement lets the second call show whether it refreshes a
            // report it already has.
            Db.Exec("UPDATE Reports SET SQLStatement = 'old'");

            Assert.True(id > 0);
            // The second call finds the same row rather than adding one, and puts the current
            // statement back.
            Assert.Equal(id, bal.GetOrCreateResumenAnualDetalle());
            Assert.Contains("FROM gComprobanteSATENC WHERE", (string)Db.Exec("SELECT SQLStatement FROM Reports"));
            // string_agg over the mandatory numeric filters yields just "@ANIO", so there is
            // exactly one such filter.
            Assert.Equal("@ANIO", Db.Exec("SELECT string_agg(FilterName, ',') FROM ReportFilters WHERE Obligatorio AND FieldType = 'NUMERO'"));
        }

        [Fact]
        public void StoredReportNotToBeUpdatedByTheCheckIsLeftUnchanged()
        {
            Db.Reset();
            var bal = new CLS_gMaestraBAL();
            int id = bal.GetOrCreateResumenAnualDetalle();
            // ActualizarPorChk = false marks the report as one the refresh must leave as it is.
            Db.Exec("UPDATE Reports SET SQLStatement = 'old', ActualizarPorChk = false");

            Assert.Equal(id, bal.GetOrCreateResumenAnualDetalle());
            Assert.Equal("old", Db.Exec("SELECT SQLStatement FROM Reports"));
        }

        [Fact]
        public void YearlySummaryCountsAndSumsEachConcept()
        {
            Db.Reset();
            // Two 2026 invoices and one of 2025, so only the first two count: Total 116 + 220.4 =
            // 336.40 and IVA 16 + 30.4 = 46.40, across 2 invoices.
            Db.Exec("INSERT INTO gComprobanteSATENC (AnioSAT, MesSAT, OrigenSAT, TipoComprobanteSAT, SubtotalSAT, DescuentoSAT, IvaSAT, TotalSAT) VALUES " +
                "(2026, 1, 'Clientes', 'I', 100, 0, 16, 116), (2026, 1, 'Clientes', 'I', 200, 10, 30.4, 220.4), (2025, 1, 'Clientes', 'I', 1, 0, 0, 1)");
            // The check must install the summary's stored procedure before the query runs.
            Ui.Run(() => new CHKBrarovo().ExecuteAssemblyBookStructure());

            DataTable table = new CLS_gMaestraBAL().GetResumenAnualDetalle(2026);

            // The test expects one row per concept, each carrying the invoice count, the concept's
            // amount and the origin.
            Assert.Equal(new[] { "Descuento", "IVA", "Subtotal", "Total" }, table.Rows.Cast<DataRow>().Select(r => (string)r["concepto"]).OrderBy(c => c));
            DataRow total = table.Select("concepto = 'Total'").Single();
            Assert.Equal(2L, Convert.ToInt64(total["conteo_facturas"]));
            Assert.Equal(336.40m, total["monto_concepto"]);
            Assert.Equal(46.40m, table.Select("concepto = 'IVA'").Single()["monto_concepto"]);
            Assert.Equal("Clientes", total["Origen"]);
        }
    }

    public class MonthTests
    {
        private readonly CLS_gMaestraBAL bal = new CLS_gMaestraBAL();
        /// <summary>
        /// xUnit builds a new instance per test, so a test that sets fields.Folio does not affect
        /// the others.
        /// </summary>
        private readonly CLS_gMaestraInfo.FieldNames fields = new CLS_gMaestraInfo.FieldNames();

        /// <summary>January 2026: clients of series A (with two import numbers) and B, a payroll receipt, suppliers of
        /// branches CEN and NTE; and a client in February.</summary>
        public MonthTests()
        {
            Db.Reset();
            // Five January records follow (two clients, a payroll receipt, two suppliers); the
            // February client is a sixth and must not appear in month 01 queries.
            int client = Db.Maestra("Clientes", uuid: "U1");
            Db.Maestra("Clientes", serie: "B");
            Db.Maestra("Recibos de Nómina");
            Db.Maestra("Proveedores");
            Db.Maestra("Proveedores", sucursal: "NTE");
            int february = Db.Maestra("Clientes", mes: "02");
            // February's SAT header is laid first, so the client's header has another NUM_DOC than its record.
            int other = (int)Db.Exec("INSERT INTO gComprobanteSATENC (IdgMaestraSAT) VALUES (@p0) RETURNING NUM_DOC", february);
            int header = (int)Db.Exec("INSERT INTO gComprobanteSATENC (IdgMaestraSAT) VALUES (@p0) RETURNING NUM_DOC", client);
            // The client's header gets the import number first and then '99'. The February
            // header's '88' sits under the same NUM_DOC as the client record, so a join by that
            // number would pick '88' instead of going through IdgMaestraSAT.
            Db.Exec("INSERT INTO gComprobanteSATDET (NUM_DOC, NumeroPedimento) VALUES (@p0, '21 47 3807 1000001'), (@p0, '99'), (@p1, '88')", header, other);
        }

        [Fact]
        public void MonthWithFuelStatementCarriesImportNumberAndXml()
        {
            // Two fuel statement rows share UUID U1, so the U1 record comes back twice: 5 January
            // records become 6.
            Db.Exec("INSERT INTO EstadoDeCuentaCombustible (UUID, TOTAL) VALUES ('U1', 10), ('U1', 20)");

            var list = bal.GetEntityObjectsbyMesAño2Brarovo("01", 2026, true, fields);

            Assert.Equal(6, list.Count);
            Assert.All(list.Where(r => r.uuid == "U1"), r => Assert.Equal("21 47 3807 1000001", r.NumeroPedimento));
            Assert.Equal(2, list.Count(r => r.uuid == "U1"));
            // Only U1's header has detail lines; the other records get null.
            Assert.All(list.Where(r => r.uuid != "U1"), r => Assert.Null(r.NumeroPedimento));
            Assert.All(list, r => Assert.Equal("<xml/>", r.XML));
            // The type stored as 'I' is expected back in lowercase.
            Assert.Equal("i", list[0].TipoComprobante);
        }

        [Fact]
        public void MonthWithoutFuelStatementCarriesImportNumber()
        {
            // Without the fuel statement each January record appears once, giving 5 rows.
            var list = bal.GetEntityObjectsbyMesAñoBrarovo("01", 2026, false, fields);

            Assert.Equal(5, list.Count);
            Assert.Equal("21 47 3807 1000001", list.Single(r => r.uuid == "U1").NumeroPedimento);
            Assert.All(list, r => Assert.Null(r.XML));
            // The XML column comes back filled only when the flag argument is true.
            Assert.Equal("<xml/>", bal.GetEntityObjectsbyMesAñoBrarovo("01", 2026, true, fields)[0].XML);
        }

        [Fact]
        public void SeriesFilterLimitsClientsOnlyWhenActiveAndAssigned()
        {
            // An assigned series alone changes nothing while the aud_userserie block is not
            // active, so the count is still 5.
            Db.Exec("INSERT INTO Aud_UserSerie (AsignadoAUsuario, Serie) VALUES ('ANA', 'A')");
            Assert.Equal(5, bal.GetEntityObjectsbyMesAñoBrarovo("01", 2026, false, fields).Count);

            // With the block active, user ANA sees only clients of series A. The series B client
            // drops out, leaving U1, the payroll receipt and both suppliers, all created with
            // series A.
            Db.Exec("INSERT INTO dbconf_bloq (des_bloq, Estatus) VALUES ('aud_userserie', 'A')");
            var list = bal.GetEntityObjectsbyMesAño2Brarovo("01", 2026, false, fields);

            Assert.Equal(new[] { "A", "A", "A", "A" }, list.Select(r => r.Serie));
            Assert.Equal(2, list.Count(r => r.Origen == "Proveedores"));
        }

        [Fact]
        public void BranchFilterLimitsSuppliersUnlessFolioIsFolioSAT()
        {
            Db.Exec("INSERT INTO dbconf_bloq (des_bloq, Estatus) VALUES ('aud_usersucursal', 'A')");
            Db.Exec("INSERT INTO Aud_UserSucursal (AsignadoAUsuario, Sucursal) VALUES ('ANA', 'CEN')");

            // With the branch block active and ANA assigned CEN, the NTE supplier drops out: 4 of
            // 5.
            Assert.Equal(4, bal.GetEntityObjectsbyMesAñoBrarovo("01", 2026, false, fields).Count);
            // Naming FolioSAT as the folio field lifts the branch limit, and Folio comes back as
            // the FolioSAT value 'S1'.
            fields.Folio = "FolioSAT";
            var list = bal.GetEntityObjectsbyMesAñoBrarovo("01", 2026, false, fields);
            Assert.Equal(5, list.Count);
            Assert.All(list, r => Assert.Equal("S1", r.Folio));
        }

        [Fact]
        public void OriginListTakesQuotedAndPlainNames()
        {
            // The origin list may mix quoted and bare names: two suppliers plus one payroll
            // receipt give 3.
            Assert.Equal(3, bal.GetEntityObjectsbyMesAñoBrarovo("01", 2026, false, fields, "'Proveedores', Recibos de Nómina").Count);
            // Quoted Clientes alone leaves the two January clients.
            Assert.Equal(new[] { "Clientes", "Clientes" }, bal.GetEntityObjectsbyMesAño2Brarovo("01", 2026, false, fields, "'Clientes'").Select(r => r.Origen));
        }
    }

    public class NumPedimentoTests
    {
        /// <summary>
        /// Writes a minimal cfdi Comprobante holding the given concept elements to a temp file and
        /// returns its path.
        /// </summary>
        private static string Cfdi(string conceptos)
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "<cfdi:Comprobante xmlns:cfdi=\"http://www.sat.gob.mx/cfd/3\"><cfdi:Conceptos>" + conceptos + "</cfdi:Conceptos></cfdi:Comprobante>");
            return file;
        }

        [Fact]
        public void Cfdi33WritesItsNumberOntoTheSatDetailLinesOfTheProduct()
        {
            Db.Reset();
            int header = (int)Db.Exec("INSERT INTO gComprobanteSATENC (UUIDSAT) VALUES ('U1') RETURNING NUM_DOC");
            // These are lines of header 1 with products P1 and P2, plus a P1 line under another
            // header; only the first should be touched.
            Db.Exec("INSERT INTO gComprobanteSATDET (NUM_DOC, noIdentificacion) VALUES (@p0, 'P1'), (@p0, 'P2'), (@p0 + 1, 'P1')", header);
            string mssg = "";

            // The version 3.3 file carries the NoIdentificacion and NumeroPedimento attributes.
            int result = new CLS_UpdateNumPedimentoBAL { BookName = "gComprobanteSATENC" }.DataUpdate(
                Cfdi("<cfdi:Concepto NoIdentificacion=\"P1\"><cfdi:InformacionAduanera NumeroPedimento=\"21 47 3807 1000001\"/></cfdi:Concepto>"), "3.3", "U1", ref mssg);

            Assert.Equal(1, result);
            Assert.Equal("", mssg);
            // Ordered by iddet, only the first line gets the number; the empty entries stand for
            // nulls.
            Assert.Equal("21 47 3807 1000001,,", Db.Exec("SELECT string_agg(coalesce(NumeroPedimento, ''), ',' ORDER BY iddet) FROM gComprobanteSATDET"));
        }

        [Fact]
        public void Cfdi32OnTheMasterBookWritesOntoGComprobanteEnc()
        {
            Db.Reset();
            int header = (int)Db.Exec("INSERT INTO gComprobanteENC (UUID) VALUES ('U2') RETURNING NUM_DOC");
            Db.Exec("INSERT INTO gComprobanteDET (NUM_DOC, noIdentificacion) VALUES (@p0, 'P1')", header);
            // The SAT detail sits under NUM_DOC 1, the number the fresh schema gives the first SAT
            // header.
            Db.Exec("INSERT INTO gComprobanteSATENC (UUIDSAT) VALUES ('U2'); INSERT INTO gComprobanteSATDET (NUM_DOC, noIdentificacion) VALUES (1, 'P1')");
            string mssg = "";

            // On the GMAESTRA book, the version 3.2 file uses the lower-case noIdentificacion and
            // numero attributes.
            new CLS_UpdateNumPedimentoBAL { BookName = "GMAESTRA" }.DataUpdate(
                Cfdi("<cfdi:Concepto noIdentificacion=\"P1\"><cfdi:InformacionAduanera numero=\"16 47 3807 6000002\"/></cfdi:Concepto>"), "3.2", "U2", ref mssg);

            Assert.Equal("16 47 3807 6000002", Db.Exec("SELECT NumeroPedimento FROM gComprobanteDET"));
            // The SAT detail with the same UUID and product is left null.
            Assert.Equal(DBNull.Value, Db.Exec("SELECT NumeroPedimento FROM gComprobanteSATDET"));
        }

        [Fact]
        public void FailingUpdateHandsItsErrorToTheCaller()
        {
            Db.Reset();
            string mssg = "";

            // A missing file returns 0, and the error comes back through mssg rather than as an
            // exception.
            Assert.Equal(0, new CLS_UpdateNumPedimentoBAL { BookName = "gComprobanteSATENC" }.DataUpdate("/nonexistent/cfdi.xml", "3.3", "U1", ref mssg));
            Assert.StartsWith("DataUpdate:", mssg);
        }

        [Fact]
        public void YearsOfABookAreDistinctNewestFirst()
        {
            Db.Reset();
            Db.Maestra("Clientes");
            Db.Maestra("Proveedores");
            // A bare 2024 row adds a second year beside the two 2026 records.
            Db.Exec("INSERT INTO gMaestra (Año) VALUES (2024)");

            DataTable years = new CLS_UpdateNumPedimentoBAL { BookName = "GMAESTRA" }.GetYear(new CLS_gMaestraInfo.FieldNames());

            // Duplicates collapse and the newest year comes first.
            Assert.Equal(new[] { 2026, 2024 }, years.Rows.Cast<DataRow>().Select(r => (int)r["Anio"]));
        }

        [Fact]
        public void InvoicesOfAYearOrOfAMonth()
        {
            Db.Reset();
            Db.Maestra("Clientes");
            int february = Db.Maestra("Proveedores", uuid: "U2", mes: "02");
            // This 2024 February row checks that the month filter keeps the year as well.
            Db.Exec("INSERT INTO gMaestra (Año, Mes) VALUES (2024, '02')");
            var bal = new CLS_UpdateNumPedimentoBAL { BookName = "GMAESTRA" };
            var fields = new CLS_gMaestraInfo.FieldNames();

            // With no month, both 2026 records count and the 2024 row does not.
            Assert.Equal(2, bal.GetComprobante(fields, "2026", null, true).Rows.Count);
            DataRow row = bal.GetComprobante(fields, "2026", "02", false).Rows.Cast<DataRow>().Single();
            Assert.Equal(february, row["Id"]);
            Assert.Equal("U2", row["UUID"]);
            // The test expects Resultado to start as an empty string.
            Assert.Equal("", row["Resultado"]);
        }
    }
}
