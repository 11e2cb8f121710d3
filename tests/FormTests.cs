/*
 * Runs the form xANR100011 against seeded rows. The constructor adds a permission row and three
 * SAT vouchers, then runs the module's check. WithForm opens a new form, runs one test body on it
 * and closes it. The helpers find the shown grid and press the year button or a ribbon button by
 * its caption. The tests then check the grid, the status bar, message boxes, colours and the files
 * that the form writes.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraEditors;
using LanviTo.Forms;
using NASA.PROCNASA.Controls;
using RenneDor.BusinessLayer;
using Xunit;

namespace Brarovo.Tests
{
    /// <summary>The form "Resumen anual SAT" as the host opens it, after the module's check.</summary>
    public class FormTests
    {
        public FormTests()
        {
            Db.Reset();
            // The flags true, false, true give the origins that the load test expects in the
            // label: Clientes and Recibos de Nómina, without Proveedores.
            Db.Exec("INSERT INTO Aud_UserPermisos VALUES ('ANA', true, false, true)");
            // There are two Clientes vouchers in month 1, totalling 116 + 220.4 = 336.40, and one
            // Proveedores voucher in month 2 of -58. The grid, colour and export tests check these
            // numbers.
            Db.Exec("INSERT INTO gComprobanteSATENC (AnioSAT, MesSAT, OrigenSAT, TipoComprobanteSAT, SubtotalSAT, DescuentoSAT, IvaSAT, TotalSAT) VALUES " +
                "(2025, 1, 'Clientes', 'I', 100, 0, 16, 116), (2025, 1, 'Clientes', 'I', 200, 10, 30.4, 220.4), (2025, 2, 'Proveedores', 'E', -50, 0, -8, -58)");
            Ui.Run(() => new CHKBrarovo().ExecuteAssemblyBookStructure());
        }

        /// <summary>
        /// Application.DoEvents lets queued messages run before the test body. The closing
        /// afterwards is what the layout test relies on.
        /// </summary>
        private static void WithForm(Action<xANR100011> test)
        {
            Ui.Run(() =>
            {
                var form = new xANR100011();
                form.Show();
                Application.DoEvents();
                test(form);
                form.Close();
            });
        }

        private static DataGridView Grid(Form form) { return Ui.All(form).OfType<DataGridView>().Single(); }

        private static string[] Cells(DataGridViewRow row) { return row.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray(); }

        /// <summary>
        /// Nothing is awaited here, so callers that need the outcome wait themselves, as LoadYear
        /// and PressYearForMessage do.
        /// </summary>
        private static void PressYear(xANR100011 form, string year)
        {
            var edit = Ui.Field<ButtonEdit>(form, "Año2ButtonEdit");
            edit.Text = year;
            Ui.All(edit).OfType<Button>().Single().PerformClick();
        }

        private static void LoadYear(xANR100011 form, string year)
        {
            PressYear(form, year);
            // It waits for both rows and an enabled ribbon, so later steps see a finished load
            // with the controls given back.
            Ui.PumpUntil(() => Grid(form).Rows.Count > 0 && form.RibbonControl.Enabled);
        }

        private static void Click(xANR100011 form, string caption)
        {
            Ui.All(form.RibbonControl).OfType<Button>().Single(b => b.Text == caption).PerformClick();
        }

        [Fact]
        public void LoadShowsTheCurrentYearTheUsersOriginsAndTheFormName()
        {
            WithForm(form =>
            {
                // The year box starts on the current year, held as an int.
                Assert.Equal(DateTime.Now.Year, Ui.Field<ButtonEdit>(form, "Año2ButtonEdit").EditValue);
                Assert.Equal("'Clientes','Recibos de Nómina'", Ui.Field<LabelControl>(form, "OrigenlabelControl").Text);
                // The first status item is the form-name label, which FormNameBarStaticItem's
                // caption fills.
                Assert.Equal("xANR100011", Ui.All(form).OfType<StatusStrip>().Single().Items[0].Text);
                Assert.Equal(new[] { "Vista Previa", "Exportar a Excel" }, Ui.All(form.RibbonControl).OfType<Button>().Select(b => b.Text));
            });
        }

        [Fact]
        public void YearButtonLoadsTheSummaryIntoThePivotAndGivesTheControlsBack()
        {
            WithForm(form =>
            {
                LoadYear(form, "2025");

                var grid = Grid(form);
                Assert.Equal(new[] { "Origen", "TipoComprobante", "Agrupación", "2025 | 1 | Comprobantes", "2025 | 1 | Total", "2025 | 2 | Comprobantes", "2025 | 2 | Total" },
                    grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                Assert.Equal(8, grid.Rows.Count);
                var total = grid.Rows.Cast<DataGridViewRow>().Select(Cells).Single(c => c[0] == "Clientes" && c[2] == "Total");
                // In the Clientes Total row, column 3 holds the 2 vouchers of month 1 and column 4
                // holds 116 + 220.4 = 336.40. Contains allows for however the value is formatted.
                Assert.Equal("2", total[3]);
                Assert.Contains("336.40", total[4]);
                Assert.True(Ui.Field<ButtonEdit>(form, "Año2ButtonEdit").Enabled && Grid(form).Parent.Enabled);
                Assert.Empty(form.Controls.OfType<CTRL_LoadingSplash>());
            });
        }

        /// <summary>Presses the year button and closes the message box that it shows; returns that box.</summary>
        private static Form PressYearForMessage(xANR100011 form, string year, Func<bool> done)
        {
            Form message = null;
            // The timer starts before the press. Its ticks also run while a shown box keeps its
            // own message loop, so they find the box by its title and close it. The first box
            // found is kept.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                message = message ?? Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form && f.Text == "Información");
                message?.Close();
            };
            timer.Start();
            PressYear(form, year);
            // done lets a caller also wait for the form's state after the box, such as the
            // controls being given back.
            Ui.PumpUntil(() => message != null && done());
            timer.Stop();
            return message;
        }

        [Fact]
        public void NonNumericYearShowsAMessageAndLoadsNothing()
        {
            WithForm(form =>
            {
                // Nothing has to follow the box for a year that is not a number, so done is just
                // true.
                Assert.NotNull(PressYearForMessage(form, "dos mil", () => true));
                Assert.Empty(Grid(form).Rows.Cast<DataGridViewRow>());
            });
        }

        [Fact]
        public void FailingLoadShowsItsMessageAndGivesTheControlsBack()
        {
            // This runs after the constructor, so it empties the procedure bodies stored so far.
            // Any lookup through GetTableFromStoredProcedure then throws.
            Db.Exec("DELETE FROM StoredProcedures");
            WithForm(form =>
            {
                PressYearForMessage(form, "2025", () => form.RibbonControl.Enabled && !form.Controls.OfType<CTRL_LoadingSplash>().Any());

                Assert.Empty(Grid(form).Rows.Cast<DataGridViewRow>());
                Assert.True(Ui.Field<ButtonEdit>(form, "Año2ButtonEdit").Enabled);
            });
        }

        [Fact]
        public void NegativeTotalsAreDrawnRed()
        {
            WithForm(form =>
            {
                LoadYear(form, "2025");

                var rows = Grid(form).Rows.Cast<DataGridViewRow>();
                var suppliers = rows.Single(r => Cells(r)[0] == "Proveedores" && Cells(r)[2] == "Total");
                var clients = rows.Single(r => Cells(r)[0] == "Clientes" && Cells(r)[2] == "Total");
                // Column 6 is 2025 | 2 | Total, where Proveedores has -58. Column 5 is that
                // month's voucher count and column 4 is the Clientes total of 336.40; neither of
                // these is red.
                Assert.Equal(Color.Red, suppliers.Cells[6].Style.ForeColor);
                Assert.NotEqual(Color.Red, suppliers.Cells[5].Style.ForeColor);
                Assert.NotEqual(Color.Red, clients.Cells[4].Style.ForeColor);
            });
        }

        [Fact]
        public void PrintPreviewOpensOnTheShownTable()
        {
            WithForm(form =>
            {
                LoadYear(form, "2025");
                Click(form, "Vista Previa");

                var preview = Application.OpenForms.OfType<PrintPreviewDialog>().Single();
                Assert.True(preview.Visible);
                // The preview's document carries the pivot control's name.
                Assert.Equal("ResultpivotGridControl", preview.Document.DocumentName);
                preview.Close();
            });
        }

        [Fact]
        public void ExportWritesTheShownCellsToAnExcelFileAndOpensIt()
        {
            string bin = Path.Combine(Path.GetTempPath(), "brarovo-open"), opened = Path.Combine(bin, "opened");
            Directory.CreateDirectory(bin);
            // The file is deleted first, so a file from an earlier run cannot satisfy the wait
            // below.
            File.Delete(opened);
            // The script writes its first argument, the exported file's path, into opened.
            File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" > " + opened + "\n");
            Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            // CLS_Excel starts xdg-open without the shell, so it is found through PATH. Putting
            // bin first runs the script instead, and PATH is restored in finally.
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            try
            {
                WithForm(form =>
                {
                    LoadYear(form, "2025");
                    Click(form, "Exportar a Excel");
                    // It waits for non-empty text, since the file can exist before echo has
                    // written the path.
                    Ui.PumpUntil(() => File.Exists(opened) && File.ReadAllText(opened).Trim().Length > 0);
                });
            }
            finally { Environment.SetEnvironmentVariable("PATH", path); }

            XNamespace ss = "urn:schemas-microsoft-com:office:spreadsheet";
            var rows = XDocument.Load(File.ReadAllText(opened).Trim()).Descendants(ss + "Row").Select(r => r.Elements().Select(c => c.Value).ToArray()).ToList();
            // The nine rows are the header row with the column captions, as rows[0][6] shows, and
            // the eight grid rows.
            Assert.Equal(9, rows.Count);
            Assert.Equal("2025 | 2 | Total", rows[0][6]);
            Assert.Contains(rows, r => r[0] == "Clientes" && r[2] == "Total" && r[3] == "2" && r[4].Contains("336.40"));
        }

        [Fact]
        public void ClosingSavesThePivotLayoutUnderTheFormsName()
        {
            string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "RenneDor", "Layouts", "xANR100011.xml");
            // The file is deleted so that the assertion reads the layout written when this run
            // closes the form.
            File.Delete(file);

            // An empty body still opens and closes the form, and the close is what writes the
            // layout.
            WithForm(form => { });

            var field = XDocument.Load(file).Descendants("Field").Single(f => (string)f.Attribute("Name") == "pivotGridField32");
            Assert.Equal("monto_concepto", (string)field.Attribute("FieldName"));
            Assert.Equal("DataArea", (string)field.Attribute("Area"));
        }
    }
}
