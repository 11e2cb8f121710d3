// Stand-in for DevExpress.XtraPivotGrid: pivots a DataTable into a grid, raises CustomDrawCell per data cell,
// previews, exports (Excel's XML Spreadsheet 2003) and saves its layout.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Data.PivotGrid;
using DevExpress.Utils;

namespace DevExpress.XtraPivotGrid
{
    public enum PivotArea { RowArea, ColumnArea, FilterArea, DataArea }
    public enum PivotTotalsVisibility { AutomaticTotals, CustomTotals, None }

    public class PivotGridFieldOptions
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool ShowCustomTotals { get; set; } = true;
        public bool ShowGrandTotal { get; set; } = true;
        public bool ShowTotals { get; set; } = true;
    }

    public class PivotGridField : Component
    {
        public PivotArea Area { get; set; } = PivotArea.FilterArea;
        public int AreaIndex { get; set; }
        public string Caption { get; set; } = "";
        public string FieldName { get; set; } = "";
        public string Name { get; set; }
        public bool Visible { get; set; } = true;
        public int Width { get; set; } = 100;
        public FormatInfo CellFormat { get; } = new FormatInfo();
        public PivotGridFieldOptions Options { get; } = new PivotGridFieldOptions();
        public PivotSummaryType SummaryType { get; set; }
        public PivotTotalsVisibility TotalsVisibility { get; set; }
    }

    public class PivotGridOptionsView { public bool ShowColumnTotals { get; set; } = true; }

    public class PivotCustomDrawCellEventArgs : EventArgs
    {
        public PivotCustomDrawCellEventArgs(PivotGridField dataField, object value)
        {
            DataField = dataField;
            Value = value;
        }
        public PivotGridField DataField { get; }
        public object Value { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public delegate void PivotCustomDrawCellEventHandler(object sender, PivotCustomDrawCellEventArgs e);

    public class PivotGridControl : UserControl, ISupportInitialize
    {
        private readonly DataGridView grid = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false
        };
        private object dataSource;

        public PivotGridControl() { Controls.Add(grid); }

        public List<PivotGridField> Fields { get; } = new List<PivotGridField>();
        public PivotGridOptionsView OptionsView { get; } = new PivotGridOptionsView();
        public event PivotCustomDrawCellEventHandler CustomDrawCell;

        public object DataSource
        {
            get { return dataSource; }
            // Each set rebuilds the grid at once, and only then: fields added or moved afterwards
            // show only when DataSource is set again, whereas DevExpress refreshes the pivot on
            // field changes.
            set { dataSource = value; RefreshData(); }
        }

        public void BeginInit() { }
        public void EndInit() { }

        private List<PivotGridField> Area(PivotArea area, DataTable table)
        {
            return Fields.Where(f => f.Visible && f.Area == area && table.Columns.Contains(f.FieldName)).OrderBy(f => f.AreaIndex).ToList();
        }

        private static object[] Key(DataRow row, List<PivotGridField> fields)
        {
            return fields.Select(f => row[f.FieldName]).ToArray();
        }

        private static int CompareKeys(object[] a, object[] b)
        {
            for (int i = 0; i < a.Length; i++)
            {
                int c = a[i] is IComparable x && b[i] != null && a[i].GetType() == b[i].GetType()
                    ? x.CompareTo(b[i]) : string.CompareOrdinal(Convert.ToString(a[i]), Convert.ToString(b[i]));
                if (c != 0) return c;
            }
            return 0;
        }

        private static List<object[]> Distinct(IEnumerable<object[]> keys)
        {
            var list = new List<object[]>();
            foreach (var key in keys)
                if (!list.Any(k => CompareKeys(k, key) == 0)) list.Add(key);
            list.Sort(CompareKeys);
            return list;
        }

        /// <summary>Row-area fields as row headers, column-area fields as column headers, data-area fields summed into the cells.</summary>
        private void RefreshData()
        {
            grid.Rows.Clear();
            grid.Columns.Clear();
            var table = dataSource as DataTable;
            // Only a DataTable is pivoted here; any other source leaves an empty grid, though the
            // DevExpress pivot also binds lists and data views.
            if (table == null) return;
            var rows = Area(PivotArea.RowArea, table);
            var columns = Area(PivotArea.ColumnArea, table);
            var data = Area(PivotArea.DataArea, table);
            var rowKeys = Distinct(table.Rows.Cast<DataRow>().Select(r => Key(r, rows)));
            var columnKeys = Distinct(table.Rows.Cast<DataRow>().Select(r => Key(r, columns)));

            foreach (var field in rows) grid.Columns.Add(field.Name, field.Caption);
            foreach (var columnKey in columnKeys)
                foreach (var field in data)
                    grid.Columns.Add(null, string.Join(" | ", columnKey.Select(Convert.ToString).Concat(new[] { field.Caption })));

            // No total or grand total rows or columns are built and filter-area fields are
            // ignored; DevExpress shows totals unless its options turn them off.
            foreach (var rowKey in rowKeys)
            {
                var cells = new List<object>(rowKey.Select(Convert.ToString));
                var colors = new List<Color>();
                foreach (var columnKey in columnKeys)
                {
                    var source = table.Rows.Cast<DataRow>().Where(r => CompareKeys(Key(r, rows), rowKey) == 0 && CompareKeys(Key(r, columns), columnKey) == 0).ToList();
                    foreach (var field in data)
                    {
                        var values = source.Select(r => r[field.FieldName]).Where(v => v != DBNull.Value).ToList();
                        // Every data field is summed whatever its SummaryType, while DevExpress
                        // computes Count, Min, Max or Average as the field sets.
                        object value = values.Count == 0 ? null : (object)values.Sum(v => Convert.ToDecimal(v));
                        var e = new PivotCustomDrawCellEventArgs(field, value);
                        CustomDrawCell?.Invoke(this, e);
                        cells.Add(field.CellFormat.Format(value));
                        colors.Add(e.Appearance.ForeColor);
                    }
                }
                int index = grid.Rows.Add(cells.ToArray());
                for (int i = 0; i < colors.Count; i++)
                    if (!colors[i].IsEmpty) grid.Rows[index].Cells[rows.Count + i].Style.ForeColor = colors[i];
            }
        }

        /// <summary>The shown table: the header line, then each row's cells as shown.</summary>
        private IEnumerable<string[]> ShownLines()
        {
            yield return grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).ToArray();
            foreach (DataGridViewRow row in grid.Rows)
                yield return row.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray();
        }

        /// <summary>Opens a print preview of the shown table.</summary>
        public void ShowPrintPreview()
        {
            var document = new PrintDocument { DocumentName = Name };
            document.PrintPage += (s, e) =>
            {
                // Everything is drawn on one page with HasMorePages never set, so lines past the
                // bottom margin are not printed; DevExpress paginates the pivot.
                float y = e.MarginBounds.Top;
                using (var font = new Font(FontFamily.GenericSansSerif, 8))
                    foreach (var line in ShownLines())
                    {
                        e.Graphics.DrawString(string.Join("    ", line), font, Brushes.Black, e.MarginBounds.Left, y);
                        y += font.GetHeight(e.Graphics);
                    }
            };
            new PrintPreviewDialog { Document = document, Text = "Vista Previa", Size = new Size(800, 600) }.Show(FindForm());
        }

        /// <summary>Writes the shown table as an Excel XML Spreadsheet 2003 file.</summary>
        public void ExportToXls(string filePath)
        {
            // Writes XML Spreadsheet 2003 text rather than the binary XLS that DevExpress
            // produces.
            XNamespace ss = "urn:schemas-microsoft-com:office:spreadsheet";
            var rows = ShownLines().Select(line => new XElement(ss + "Row",
                line.Select(cell => new XElement(ss + "Cell", new XElement(ss + "Data", new XAttribute(ss + "Type", "String"), cell)))));
            new XDocument(new XProcessingInstruction("mso-application", "progid=\"Excel.Sheet\""),
                new XElement(ss + "Workbook", new XAttribute(XNamespace.Xmlns + "ss", ss.NamespaceName),
                    new XElement(ss + "Worksheet", new XAttribute(ss + "Name", string.IsNullOrEmpty(Name) ? "Pivot" : Name),
                        new XElement(ss + "Table", rows)))).Save(filePath);
        }

        /// <summary>Saves each field's place and look as XML.</summary>
        public void SaveLayoutToXml(string xmlFile)
        {
            new XDocument(new XElement("PivotGridLayout", Fields.Select(f => new XElement("Field",
                new XAttribute("Name", f.Name ?? ""), new XAttribute("FieldName", f.FieldName), new XAttribute("Area", f.Area),
                new XAttribute("AreaIndex", f.AreaIndex), new XAttribute("Visible", f.Visible), new XAttribute("Width", f.Width))))).Save(xmlFile);
        }
    }
}
