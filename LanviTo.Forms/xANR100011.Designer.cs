namespace LanviTo.Forms
{
    partial class xANR100011
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xANR100011));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.FacturasGlobalAnteriorpivotGridField = new DevExpress.XtraPivotGrid.PivotGridField();
            this.TotalGlobalAnteriorpivotGridField = new DevExpress.XtraPivotGrid.PivotGridField();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.VistasPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ShowMonthViewbarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.ShowbarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.HerramientasPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.PrintPreviewbarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.Export2ExcelbarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.aniobarEditItem = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.Año2ButtonEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.LargeImageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.ResultpivotGridControl = new DevExpress.XtraPivotGrid.PivotGridControl();
            this.MespivotGridField = new DevExpress.XtraPivotGrid.PivotGridField();
            this.AniopivotGridField = new DevExpress.XtraPivotGrid.PivotGridField();
            this.OrigenpivotGridField = new DevExpress.XtraPivotGrid.PivotGridField();
            this.TipoComprobantepivotGridField = new DevExpress.XtraPivotGrid.PivotGridField();
            this.AgrupacionpivotGridField = new DevExpress.XtraPivotGrid.PivotGridField();
            this.ComprobantespivotGridField = new DevExpress.XtraPivotGrid.PivotGridField();
            this.SubtotalpivotGridField = new DevExpress.XtraPivotGrid.PivotGridField();
            this.IvapivotGridField = new DevExpress.XtraPivotGrid.PivotGridField();
            this.TotalpivotGridField = new DevExpress.XtraPivotGrid.PivotGridField();
            this.FuentepivotGridField = new DevExpress.XtraPivotGrid.PivotGridField();
            this.FacturasGlobalPosteriorpivotGridField = new DevExpress.XtraPivotGrid.PivotGridField();
            this.TotalGlobalPosteriorpivotGridField = new DevExpress.XtraPivotGrid.PivotGridField();
            this.FacturasGeneralpivotGridField = new DevExpress.XtraPivotGrid.PivotGridField();
            this.TotalGeneralpivotGridField = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField19 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField20 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField21 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField22 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField23 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField24 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField25 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField26 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField27 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField28 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField29 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField30 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField31 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField32 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.OrigenlabelControl = new DevExpress.XtraEditors.LabelControl();
            this.pivotGridField2 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.DescuentopivotGridField = new DevExpress.XtraPivotGrid.PivotGridField();
            this.DescuentoGlobalAnteriorpivotGridField = new DevExpress.XtraPivotGrid.PivotGridField();
            this.DescuentoGlobalPosteriorpivotGridField = new DevExpress.XtraPivotGrid.PivotGridField();
            this.DescuentoGeneralpivotGridField = new DevExpress.XtraPivotGrid.PivotGridField();
            this.IvaGlobalAnteriorpivotGridField = new DevExpress.XtraPivotGrid.PivotGridField();
            this.IvaGlobalPosteriorpivotGridField = new DevExpress.XtraPivotGrid.PivotGridField();
            this.IvaGeneralpivotGridField = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField1 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField3 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField4 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField5 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField6 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField7 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField8 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.SubtotalGlobalAnteriorpivotGridField = new DevExpress.XtraPivotGrid.PivotGridField();
            this.SubtotalGlobalPosteriorpivotGridField = new DevExpress.XtraPivotGrid.PivotGridField();
            this.SubtotalGeneralpivotGridField = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField9 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField10 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField11 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField12 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField13 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField14 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField15 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField16 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField17 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField18 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.mes_conceptopivotGridField = new DevExpress.XtraPivotGrid.PivotGridField();
            this.conceptopivotGridField = new DevExpress.XtraPivotGrid.PivotGridField();
            this.conteo_facturaspivotGridField = new DevExpress.XtraPivotGrid.PivotGridField();
            this.monto_conceptopivotGridField = new DevExpress.XtraPivotGrid.PivotGridField();
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).BeginInit();
            this.ClientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Año2ButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LargeImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResultpivotGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // RibbonControl
            // 
            this.RibbonControl.ApplicationButtonImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("RibbonControl.ApplicationButtonImageOptions.Image")));
            this.RibbonControl.ExpandCollapseItem.Id = 0;
            this.RibbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ShowMonthViewbarButtonItem,
            this.ShowbarButtonItem,
            this.PrintPreviewbarButtonItem,
            this.Export2ExcelbarButtonItem,
            this.aniobarEditItem});
            this.RibbonControl.LargeImages = this.LargeImageCollection;
            this.RibbonControl.MaxItemId = 14;
            this.RibbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.RibbonControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit1});
            this.RibbonControl.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.RibbonControl.SearchEditItem.EditWidth = 150;
            this.RibbonControl.SearchEditItem.Id = -5000;
            this.RibbonControl.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.RibbonControl.Size = new System.Drawing.Size(780, 130);
            this.RibbonControl.Toolbar.ShowCustomizeItem = false;
            // 
            // ClientPanel
            // 
            this.ClientPanel.Controls.Add(this.ResultpivotGridControl);
            this.ClientPanel.Controls.Add(this.panelControl1);
            this.ClientPanel.Location = new System.Drawing.Point(0, 130);
            this.ClientPanel.Size = new System.Drawing.Size(780, 418);
            // 
            // GeneralSmallImageCollection
            // 
            this.GeneralSmallImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("GeneralSmallImageCollection.ImageStream")));
            this.GeneralSmallImageCollection.Images.SetKeyName(0, "exit_24_hot.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(1, "user_32.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(2, "win_32_hot.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(3, "Help.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(4, "1412975925_Revert.png");
            // 
            // FacturasGlobalAnteriorpivotGridField
            // 
            this.FacturasGlobalAnteriorpivotGridField.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.FacturasGlobalAnteriorpivotGridField.AreaIndex = 0;
            this.FacturasGlobalAnteriorpivotGridField.Caption = "Mes anterior";
            this.FacturasGlobalAnteriorpivotGridField.CellFormat.FormatString = "{0:N0}";
            this.FacturasGlobalAnteriorpivotGridField.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.FacturasGlobalAnteriorpivotGridField.FieldName = "FacturasGlobalAnterior";
            this.FacturasGlobalAnteriorpivotGridField.Name = "FacturasGlobalAnteriorpivotGridField";
            this.FacturasGlobalAnteriorpivotGridField.Options.AllowEdit = false;
            this.FacturasGlobalAnteriorpivotGridField.Options.ReadOnly = true;
            this.FacturasGlobalAnteriorpivotGridField.Visible = false;
            // 
            // TotalGlobalAnteriorpivotGridField
            // 
            this.TotalGlobalAnteriorpivotGridField.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.TotalGlobalAnteriorpivotGridField.AreaIndex = 0;
            this.TotalGlobalAnteriorpivotGridField.Caption = "Total mes anterior";
            this.TotalGlobalAnteriorpivotGridField.CellFormat.FormatString = "{0:c2}";
            this.TotalGlobalAnteriorpivotGridField.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TotalGlobalAnteriorpivotGridField.FieldName = "TotalGlobalAnterior";
            this.TotalGlobalAnteriorpivotGridField.Name = "TotalGlobalAnteriorpivotGridField";
            this.TotalGlobalAnteriorpivotGridField.Options.AllowEdit = false;
            this.TotalGlobalAnteriorpivotGridField.Options.ReadOnly = true;
            this.TotalGlobalAnteriorpivotGridField.Visible = false;
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.VistasPageGroup,
            this.HerramientasPageGroup});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Resumen Anual";
            // 
            // VistasPageGroup
            // 
            this.VistasPageGroup.ItemLinks.Add(this.ShowMonthViewbarButtonItem);
            this.VistasPageGroup.ItemLinks.Add(this.ShowbarButtonItem);
            this.VistasPageGroup.Name = "VistasPageGroup";
            this.VistasPageGroup.Text = "Vistas";
            this.VistasPageGroup.Visible = false;
            // 
            // ShowMonthViewbarButtonItem
            // 
            this.ShowMonthViewbarButtonItem.Caption = "Vista Mensual";
            this.ShowMonthViewbarButtonItem.Id = 9;
            this.ShowMonthViewbarButtonItem.ImageOptions.LargeImageIndex = 6;
            this.ShowMonthViewbarButtonItem.Name = "ShowMonthViewbarButtonItem";
            this.ShowMonthViewbarButtonItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ShowMonthViewbarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ShowMonthViewbarButtonItem_ItemClick);
            // 
            // ShowbarButtonItem
            // 
            this.ShowbarButtonItem.Caption = "Mostrar Gráfica";
            this.ShowbarButtonItem.Id = 10;
            this.ShowbarButtonItem.ImageOptions.LargeImageIndex = 5;
            this.ShowbarButtonItem.Name = "ShowbarButtonItem";
            this.ShowbarButtonItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ShowbarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ShowbarButtonItem_ItemClick);
            // 
            // HerramientasPageGroup
            // 
            this.HerramientasPageGroup.ItemLinks.Add(this.PrintPreviewbarButtonItem);
            this.HerramientasPageGroup.ItemLinks.Add(this.Export2ExcelbarButtonItem);
            this.HerramientasPageGroup.Name = "HerramientasPageGroup";
            this.HerramientasPageGroup.Text = "Herramientas";
            // 
            // PrintPreviewbarButtonItem
            // 
            this.PrintPreviewbarButtonItem.Caption = "Vista Previa";
            this.PrintPreviewbarButtonItem.Id = 11;
            this.PrintPreviewbarButtonItem.ImageOptions.LargeImageIndex = 2;
            this.PrintPreviewbarButtonItem.Name = "PrintPreviewbarButtonItem";
            this.PrintPreviewbarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.PrintPreviewbarButtonItem_ItemClick);
            // 
            // Export2ExcelbarButtonItem
            // 
            this.Export2ExcelbarButtonItem.Caption = "Exportar a Excel";
            this.Export2ExcelbarButtonItem.Id = 12;
            this.Export2ExcelbarButtonItem.ImageOptions.LargeImageIndex = 1;
            this.Export2ExcelbarButtonItem.Name = "Export2ExcelbarButtonItem";
            this.Export2ExcelbarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Export2ExcelbarButtonItem_ItemClick);
            // 
            // aniobarEditItem
            // 
            this.aniobarEditItem.Caption = "Año:";
            this.aniobarEditItem.Edit = this.repositoryItemButtonEdit1;
            this.aniobarEditItem.Id = 13;
            this.aniobarEditItem.Name = "aniobarEditItem";
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.AutoHeight = false;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(10, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(23, 13);
            this.labelControl1.TabIndex = 9;
            this.labelControl1.Text = "Año:";
            // 
            // Año2ButtonEdit
            // 
            this.Año2ButtonEdit.Location = new System.Drawing.Point(39, 9);
            this.Año2ButtonEdit.MenuManager = this.RibbonControl;
            this.Año2ButtonEdit.Name = "Año2ButtonEdit";
            editorButtonImageOptions1.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("editorButtonImageOptions1.SvgImage")));
            editorButtonImageOptions1.SvgImageSize = new System.Drawing.Size(16, 16);
            this.Año2ButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.Año2ButtonEdit.Size = new System.Drawing.Size(129, 22);
            this.Año2ButtonEdit.TabIndex = 10;
            this.Año2ButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.Año2ButtonEdit_ButtonClick);
            // 
            // LargeImageCollection
            // 
            this.LargeImageCollection.ImageSize = new System.Drawing.Size(32, 32);
            this.LargeImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("LargeImageCollection.ImageStream")));
            this.LargeImageCollection.Images.SetKeyName(0, "Save.png");
            this.LargeImageCollection.Images.SetKeyName(1, "Excel.png");
            this.LargeImageCollection.Images.SetKeyName(2, "Printer.png");
            this.LargeImageCollection.Images.SetKeyName(3, "Search.png");
            this.LargeImageCollection.Images.SetKeyName(4, "Filter.png");
            this.LargeImageCollection.Images.SetKeyName(5, "1416879282_Mac_Chart-128.png");
            this.LargeImageCollection.Images.SetKeyName(6, "1416982887_Calender_Month.png");
            // 
            // ResultpivotGridControl
            // 
            this.ResultpivotGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ResultpivotGridControl.Fields.AddRange(new DevExpress.XtraPivotGrid.PivotGridField[] {
            this.MespivotGridField,
            this.AniopivotGridField,
            this.OrigenpivotGridField,
            this.TipoComprobantepivotGridField,
            this.AgrupacionpivotGridField,
            this.ComprobantespivotGridField,
            this.SubtotalpivotGridField,
            this.IvapivotGridField,
            this.TotalpivotGridField,
            this.FuentepivotGridField,
            this.FacturasGlobalAnteriorpivotGridField,
            this.TotalGlobalAnteriorpivotGridField,
            this.FacturasGlobalPosteriorpivotGridField,
            this.TotalGlobalPosteriorpivotGridField,
            this.FacturasGeneralpivotGridField,
            this.TotalGeneralpivotGridField,
            this.pivotGridField19,
            this.pivotGridField20,
            this.pivotGridField21,
            this.pivotGridField22,
            this.pivotGridField23,
            this.pivotGridField24,
            this.pivotGridField25,
            this.pivotGridField26,
            this.pivotGridField27,
            this.pivotGridField28,
            this.pivotGridField29,
            this.pivotGridField30,
            this.pivotGridField31,
            this.pivotGridField32});
            this.ResultpivotGridControl.Location = new System.Drawing.Point(0, 36);
            this.ResultpivotGridControl.Name = "ResultpivotGridControl";
            this.ResultpivotGridControl.OptionsView.ShowColumnTotals = false;
            this.ResultpivotGridControl.Size = new System.Drawing.Size(780, 382);
            this.ResultpivotGridControl.TabIndex = 11;
            this.ResultpivotGridControl.CustomDrawCell += new DevExpress.XtraPivotGrid.PivotCustomDrawCellEventHandler(this.ResultpivotGridControl_CustomDrawCell);
            // 
            // MespivotGridField
            // 
            this.MespivotGridField.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.MespivotGridField.AreaIndex = 1;
            this.MespivotGridField.Caption = "Mes";
            this.MespivotGridField.FieldName = "Mes";
            this.MespivotGridField.Name = "MespivotGridField";
            this.MespivotGridField.Options.AllowEdit = false;
            this.MespivotGridField.Options.ReadOnly = true;
            // 
            // AniopivotGridField
            // 
            this.AniopivotGridField.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.AniopivotGridField.AreaIndex = 0;
            this.AniopivotGridField.Caption = "Año";
            this.AniopivotGridField.FieldName = "Anio";
            this.AniopivotGridField.Name = "AniopivotGridField";
            this.AniopivotGridField.Options.AllowEdit = false;
            this.AniopivotGridField.Options.ReadOnly = true;
            // 
            // OrigenpivotGridField
            // 
            this.OrigenpivotGridField.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.OrigenpivotGridField.AreaIndex = 0;
            this.OrigenpivotGridField.Caption = "Origen";
            this.OrigenpivotGridField.FieldName = "Origen";
            this.OrigenpivotGridField.Name = "OrigenpivotGridField";
            this.OrigenpivotGridField.Options.AllowEdit = false;
            this.OrigenpivotGridField.Options.ReadOnly = true;
            this.OrigenpivotGridField.Width = 99;
            // 
            // TipoComprobantepivotGridField
            // 
            this.TipoComprobantepivotGridField.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.TipoComprobantepivotGridField.AreaIndex = 1;
            this.TipoComprobantepivotGridField.Caption = "TipoComprobante";
            this.TipoComprobantepivotGridField.FieldName = "TipoComprobante";
            this.TipoComprobantepivotGridField.Name = "TipoComprobantepivotGridField";
            this.TipoComprobantepivotGridField.Options.AllowEdit = false;
            this.TipoComprobantepivotGridField.Options.ReadOnly = true;
            this.TipoComprobantepivotGridField.Options.ShowCustomTotals = false;
            this.TipoComprobantepivotGridField.Options.ShowGrandTotal = false;
            this.TipoComprobantepivotGridField.Options.ShowTotals = false;
            this.TipoComprobantepivotGridField.TotalsVisibility = DevExpress.XtraPivotGrid.PivotTotalsVisibility.None;
            // 
            // AgrupacionpivotGridField
            // 
            this.AgrupacionpivotGridField.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.AgrupacionpivotGridField.AreaIndex = 2;
            this.AgrupacionpivotGridField.Caption = "Agrupación";
            this.AgrupacionpivotGridField.FieldName = "Agrupacion";
            this.AgrupacionpivotGridField.Name = "AgrupacionpivotGridField";
            this.AgrupacionpivotGridField.Options.AllowEdit = false;
            this.AgrupacionpivotGridField.Options.ReadOnly = true;
            this.AgrupacionpivotGridField.Visible = false;
            // 
            // ComprobantespivotGridField
            // 
            this.ComprobantespivotGridField.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.ComprobantespivotGridField.AreaIndex = 0;
            this.ComprobantespivotGridField.Caption = "Comprobantes";
            this.ComprobantespivotGridField.CellFormat.FormatString = "{0:N0}";
            this.ComprobantespivotGridField.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ComprobantespivotGridField.FieldName = "Facturas";
            this.ComprobantespivotGridField.Name = "ComprobantespivotGridField";
            this.ComprobantespivotGridField.Options.AllowEdit = false;
            this.ComprobantespivotGridField.Options.ReadOnly = true;
            this.ComprobantespivotGridField.Visible = false;
            // 
            // SubtotalpivotGridField
            // 
            this.SubtotalpivotGridField.AreaIndex = 0;
            this.SubtotalpivotGridField.Caption = "SubTotal";
            this.SubtotalpivotGridField.CellFormat.FormatString = "{0:c2}";
            this.SubtotalpivotGridField.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.SubtotalpivotGridField.FieldName = "Subtotal";
            this.SubtotalpivotGridField.Name = "SubtotalpivotGridField";
            this.SubtotalpivotGridField.Visible = false;
            // 
            // IvapivotGridField
            // 
            this.IvapivotGridField.AreaIndex = 1;
            this.IvapivotGridField.Caption = "IVA";
            this.IvapivotGridField.CellFormat.FormatString = "{0:c2}";
            this.IvapivotGridField.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.IvapivotGridField.FieldName = "Iva";
            this.IvapivotGridField.Name = "IvapivotGridField";
            this.IvapivotGridField.Options.AllowEdit = false;
            this.IvapivotGridField.Options.ReadOnly = true;
            this.IvapivotGridField.Visible = false;
            // 
            // TotalpivotGridField
            // 
            this.TotalpivotGridField.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.TotalpivotGridField.AreaIndex = 0;
            this.TotalpivotGridField.Caption = "Total";
            this.TotalpivotGridField.CellFormat.FormatString = "{0:c2}";
            this.TotalpivotGridField.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TotalpivotGridField.FieldName = "Total";
            this.TotalpivotGridField.Name = "TotalpivotGridField";
            this.TotalpivotGridField.Options.AllowEdit = false;
            this.TotalpivotGridField.Options.ReadOnly = true;
            this.TotalpivotGridField.Visible = false;
            // 
            // FuentepivotGridField
            // 
            this.FuentepivotGridField.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.FuentepivotGridField.AreaIndex = 3;
            this.FuentepivotGridField.Caption = "Fuente";
            this.FuentepivotGridField.FieldName = "Fuente";
            this.FuentepivotGridField.Name = "FuentepivotGridField";
            this.FuentepivotGridField.Options.AllowEdit = false;
            this.FuentepivotGridField.Options.ReadOnly = true;
            this.FuentepivotGridField.SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Max;
            // 
            // FacturasGlobalPosteriorpivotGridField
            // 
            this.FacturasGlobalPosteriorpivotGridField.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.FacturasGlobalPosteriorpivotGridField.AreaIndex = 0;
            this.FacturasGlobalPosteriorpivotGridField.Caption = "Mes posterior";
            this.FacturasGlobalPosteriorpivotGridField.CellFormat.FormatString = "{0:N0}";
            this.FacturasGlobalPosteriorpivotGridField.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.FacturasGlobalPosteriorpivotGridField.FieldName = "FacturasGlobalPosterior";
            this.FacturasGlobalPosteriorpivotGridField.Name = "FacturasGlobalPosteriorpivotGridField";
            this.FacturasGlobalPosteriorpivotGridField.Options.AllowEdit = false;
            this.FacturasGlobalPosteriorpivotGridField.Options.ReadOnly = true;
            this.FacturasGlobalPosteriorpivotGridField.Visible = false;
            // 
            // TotalGlobalPosteriorpivotGridField
            // 
            this.TotalGlobalPosteriorpivotGridField.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.TotalGlobalPosteriorpivotGridField.AreaIndex = 0;
            this.TotalGlobalPosteriorpivotGridField.Caption = "Total mes posterior";
            this.TotalGlobalPosteriorpivotGridField.CellFormat.FormatString = "{0:c2}";
            this.TotalGlobalPosteriorpivotGridField.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TotalGlobalPosteriorpivotGridField.FieldName = "TotalGlobalPosterior";
            this.TotalGlobalPosteriorpivotGridField.Name = "TotalGlobalPosteriorpivotGridField";
            this.TotalGlobalPosteriorpivotGridField.Options.AllowEdit = false;
            this.TotalGlobalPosteriorpivotGridField.Options.ReadOnly = true;
            this.TotalGlobalPosteriorpivotGridField.Visible = false;
            // 
            // FacturasGeneralpivotGridField
            // 
            this.FacturasGeneralpivotGridField.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.FacturasGeneralpivotGridField.AreaIndex = 0;
            this.FacturasGeneralpivotGridField.Caption = "Comprobantes general";
            this.FacturasGeneralpivotGridField.CellFormat.FormatString = "{0:N0}";
            this.FacturasGeneralpivotGridField.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.FacturasGeneralpivotGridField.FieldName = "FacturasGeneral";
            this.FacturasGeneralpivotGridField.Name = "FacturasGeneralpivotGridField";
            this.FacturasGeneralpivotGridField.Options.AllowEdit = false;
            this.FacturasGeneralpivotGridField.Options.ReadOnly = true;
            this.FacturasGeneralpivotGridField.Visible = false;
            this.FacturasGeneralpivotGridField.Width = 122;
            // 
            // TotalGeneralpivotGridField
            // 
            this.TotalGeneralpivotGridField.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.TotalGeneralpivotGridField.AreaIndex = 0;
            this.TotalGeneralpivotGridField.Caption = "Total general";
            this.TotalGeneralpivotGridField.CellFormat.FormatString = "{0:c2}";
            this.TotalGeneralpivotGridField.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TotalGeneralpivotGridField.FieldName = "TotalGeneral";
            this.TotalGeneralpivotGridField.Name = "TotalGeneralpivotGridField";
            this.TotalGeneralpivotGridField.Options.AllowEdit = false;
            this.TotalGeneralpivotGridField.Options.ReadOnly = true;
            this.TotalGeneralpivotGridField.Visible = false;
            // 
            // pivotGridField19
            // 
            this.pivotGridField19.AreaIndex = 0;
            this.pivotGridField19.Caption = "Descuento";
            this.pivotGridField19.CellFormat.FormatString = "{0:c2}";
            this.pivotGridField19.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pivotGridField19.FieldName = "Descuento";
            this.pivotGridField19.Name = "pivotGridField19";
            this.pivotGridField19.Visible = false;
            // 
            // pivotGridField20
            // 
            this.pivotGridField20.AreaIndex = 2;
            this.pivotGridField20.Caption = "Descuento anterior";
            this.pivotGridField20.CellFormat.FormatString = "{0:c2}";
            this.pivotGridField20.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pivotGridField20.FieldName = "DescuentoGlobalAnterior";
            this.pivotGridField20.Name = "pivotGridField20";
            this.pivotGridField20.Visible = false;
            // 
            // pivotGridField21
            // 
            this.pivotGridField21.AreaIndex = 3;
            this.pivotGridField21.Caption = "Descuento posterior";
            this.pivotGridField21.CellFormat.FormatString = "{0:c2}";
            this.pivotGridField21.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pivotGridField21.FieldName = "DescuentoGlobalPosterior";
            this.pivotGridField21.Name = "pivotGridField21";
            this.pivotGridField21.Visible = false;
            // 
            // pivotGridField22
            // 
            this.pivotGridField22.AreaIndex = 5;
            this.pivotGridField22.Caption = "Descuento general";
            this.pivotGridField22.CellFormat.FormatString = "{0:c2}";
            this.pivotGridField22.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pivotGridField22.FieldName = "DescuentoGeneral";
            this.pivotGridField22.Name = "pivotGridField22";
            this.pivotGridField22.Visible = false;
            // 
            // pivotGridField23
            // 
            this.pivotGridField23.AreaIndex = 1;
            this.pivotGridField23.Caption = "Iva anterior";
            this.pivotGridField23.CellFormat.FormatString = "{0:c2}";
            this.pivotGridField23.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pivotGridField23.FieldName = "IvaGlobalAnterior";
            this.pivotGridField23.Name = "pivotGridField23";
            this.pivotGridField23.Visible = false;
            // 
            // pivotGridField24
            // 
            this.pivotGridField24.AreaIndex = 3;
            this.pivotGridField24.Caption = "Iva posterior";
            this.pivotGridField24.CellFormat.FormatString = "{0:c2}";
            this.pivotGridField24.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pivotGridField24.FieldName = "IvaGlobalPosterior";
            this.pivotGridField24.Name = "pivotGridField24";
            this.pivotGridField24.Visible = false;
            // 
            // pivotGridField25
            // 
            this.pivotGridField25.AreaIndex = 0;
            this.pivotGridField25.Caption = "IvaGeneral";
            this.pivotGridField25.CellFormat.FormatString = "{0:c2}";
            this.pivotGridField25.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pivotGridField25.FieldName = "IvaGeneral";
            this.pivotGridField25.Name = "pivotGridField25";
            this.pivotGridField25.Visible = false;
            // 
            // pivotGridField26
            // 
            this.pivotGridField26.AreaIndex = 0;
            this.pivotGridField26.Caption = "SubTotal anterior";
            this.pivotGridField26.CellFormat.FormatString = "{0:c2}";
            this.pivotGridField26.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pivotGridField26.FieldName = "SubtotalGlobalAnterior";
            this.pivotGridField26.Name = "pivotGridField26";
            this.pivotGridField26.Visible = false;
            // 
            // pivotGridField27
            // 
            this.pivotGridField27.AreaIndex = 0;
            this.pivotGridField27.Caption = "SubTotal posterior";
            this.pivotGridField27.CellFormat.FormatString = "{0:c2}";
            this.pivotGridField27.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pivotGridField27.FieldName = "SubtotalGlobalPosterior";
            this.pivotGridField27.Name = "pivotGridField27";
            this.pivotGridField27.Visible = false;
            // 
            // pivotGridField28
            // 
            this.pivotGridField28.AreaIndex = 1;
            this.pivotGridField28.Caption = "SubTotal general";
            this.pivotGridField28.CellFormat.FormatString = "{0:c2}";
            this.pivotGridField28.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pivotGridField28.FieldName = "SubtotalGeneral";
            this.pivotGridField28.Name = "pivotGridField28";
            this.pivotGridField28.Visible = false;
            // 
            // pivotGridField29
            // 
            this.pivotGridField29.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.pivotGridField29.AreaIndex = 2;
            this.pivotGridField29.Caption = "Mes concepto";
            this.pivotGridField29.FieldName = "mes_concepto";
            this.pivotGridField29.Name = "pivotGridField29";
            // 
            // pivotGridField30
            // 
            this.pivotGridField30.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.pivotGridField30.AreaIndex = 2;
            this.pivotGridField30.Caption = "Agrupación";
            this.pivotGridField30.FieldName = "concepto";
            this.pivotGridField30.Name = "pivotGridField30";
            // 
            // pivotGridField31
            // 
            this.pivotGridField31.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.pivotGridField31.AreaIndex = 0;
            this.pivotGridField31.Caption = "Comprobantes";
            this.pivotGridField31.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pivotGridField31.FieldName = "conteo_facturas";
            this.pivotGridField31.Name = "pivotGridField31";
            // 
            // pivotGridField32
            // 
            this.pivotGridField32.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.pivotGridField32.AreaIndex = 1;
            this.pivotGridField32.Caption = "Total";
            this.pivotGridField32.CellFormat.FormatString = "{0:c2}";
            this.pivotGridField32.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pivotGridField32.FieldName = "monto_concepto";
            this.pivotGridField32.Name = "pivotGridField32";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.OrigenlabelControl);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.Año2ButtonEdit);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(780, 36);
            this.panelControl1.TabIndex = 12;
            // 
            // OrigenlabelControl
            // 
            this.OrigenlabelControl.Location = new System.Drawing.Point(278, 10);
            this.OrigenlabelControl.Name = "OrigenlabelControl";
            this.OrigenlabelControl.Size = new System.Drawing.Size(0, 13);
            this.OrigenlabelControl.TabIndex = 11;
            this.OrigenlabelControl.Visible = false;
            // 
            // pivotGridField2
            // 
            this.pivotGridField2.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.pivotGridField2.AreaIndex = 2;
            this.pivotGridField2.Caption = "Comprobantes mes anterior";
            this.pivotGridField2.FieldName = "FacturasGlobalAnterior";
            this.pivotGridField2.Name = "pivotGridField2";
            // 
            // DescuentopivotGridField
            // 
            this.DescuentopivotGridField.AreaIndex = 2;
            this.DescuentopivotGridField.Caption = "Descuento";
            this.DescuentopivotGridField.CellFormat.FormatString = "{0:c2}";
            this.DescuentopivotGridField.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.DescuentopivotGridField.FieldName = "Descuento";
            this.DescuentopivotGridField.Name = "DescuentopivotGridField";
            // 
            // DescuentoGlobalAnteriorpivotGridField
            // 
            this.DescuentoGlobalAnteriorpivotGridField.AreaIndex = 3;
            this.DescuentoGlobalAnteriorpivotGridField.Caption = "Descuento anterior";
            this.DescuentoGlobalAnteriorpivotGridField.CellFormat.FormatString = "{0:c2}";
            this.DescuentoGlobalAnteriorpivotGridField.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.DescuentoGlobalAnteriorpivotGridField.FieldName = "DescuentoGlobalAnterior";
            this.DescuentoGlobalAnteriorpivotGridField.Name = "DescuentoGlobalAnteriorpivotGridField";
            // 
            // DescuentoGlobalPosteriorpivotGridField
            // 
            this.DescuentoGlobalPosteriorpivotGridField.AreaIndex = 4;
            this.DescuentoGlobalPosteriorpivotGridField.Caption = "Descuento posterior";
            this.DescuentoGlobalPosteriorpivotGridField.CellFormat.FormatString = "{0:c2}";
            this.DescuentoGlobalPosteriorpivotGridField.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.DescuentoGlobalPosteriorpivotGridField.FieldName = "DescuentoGlobalPosterior";
            this.DescuentoGlobalPosteriorpivotGridField.Name = "DescuentoGlobalPosteriorpivotGridField";
            // 
            // DescuentoGeneralpivotGridField
            // 
            this.DescuentoGeneralpivotGridField.AreaIndex = 5;
            this.DescuentoGeneralpivotGridField.Caption = "Descuento general";
            this.DescuentoGeneralpivotGridField.CellFormat.FormatString = "{0:c2}";
            this.DescuentoGeneralpivotGridField.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.DescuentoGeneralpivotGridField.FieldName = "DescuentoGeneral";
            this.DescuentoGeneralpivotGridField.Name = "DescuentoGeneralpivotGridField";
            // 
            // IvaGlobalAnteriorpivotGridField
            // 
            this.IvaGlobalAnteriorpivotGridField.AreaIndex = 6;
            this.IvaGlobalAnteriorpivotGridField.Caption = "Iva anterior";
            this.IvaGlobalAnteriorpivotGridField.CellFormat.FormatString = "{0:c2}";
            this.IvaGlobalAnteriorpivotGridField.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.IvaGlobalAnteriorpivotGridField.FieldName = "IvaGlobalAnterior";
            this.IvaGlobalAnteriorpivotGridField.Name = "IvaGlobalAnteriorpivotGridField";
            // 
            // IvaGlobalPosteriorpivotGridField
            // 
            this.IvaGlobalPosteriorpivotGridField.AreaIndex = 7;
            this.IvaGlobalPosteriorpivotGridField.Caption = "Iva posterior";
            this.IvaGlobalPosteriorpivotGridField.CellFormat.FormatString = "{0:c2}";
            this.IvaGlobalPosteriorpivotGridField.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.IvaGlobalPosteriorpivotGridField.FieldName = "IvaGlobalPosterior";
            this.IvaGlobalPosteriorpivotGridField.Name = "IvaGlobalPosteriorpivotGridField";
            // 
            // IvaGeneralpivotGridField
            // 
            this.IvaGeneralpivotGridField.AreaIndex = 8;
            this.IvaGeneralpivotGridField.Caption = "IvaGeneral";
            this.IvaGeneralpivotGridField.CellFormat.FormatString = "{0:c2}";
            this.IvaGeneralpivotGridField.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.IvaGeneralpivotGridField.FieldName = "IvaGeneral";
            this.IvaGeneralpivotGridField.Name = "IvaGeneralpivotGridField";
            // 
            // pivotGridField1
            // 
            this.pivotGridField1.AreaIndex = 1;
            this.pivotGridField1.Caption = "Descuento";
            this.pivotGridField1.CellFormat.FormatString = "{0:c2}";
            this.pivotGridField1.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pivotGridField1.FieldName = "Descuento";
            this.pivotGridField1.Name = "pivotGridField1";
            // 
            // pivotGridField3
            // 
            this.pivotGridField3.AreaIndex = 3;
            this.pivotGridField3.Caption = "Descuento anterior";
            this.pivotGridField3.CellFormat.FormatString = "{0:c2}";
            this.pivotGridField3.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pivotGridField3.FieldName = "DescuentoGlobalAnterior";
            this.pivotGridField3.Name = "pivotGridField3";
            // 
            // pivotGridField4
            // 
            this.pivotGridField4.AreaIndex = 5;
            this.pivotGridField4.Caption = "Descuento posterior";
            this.pivotGridField4.CellFormat.FormatString = "{0:c2}";
            this.pivotGridField4.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pivotGridField4.FieldName = "DescuentoGlobalPosterior";
            this.pivotGridField4.Name = "pivotGridField4";
            // 
            // pivotGridField5
            // 
            this.pivotGridField5.AreaIndex = 7;
            this.pivotGridField5.Caption = "Descuento general";
            this.pivotGridField5.CellFormat.FormatString = "{0:c2}";
            this.pivotGridField5.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pivotGridField5.FieldName = "DescuentoGeneral";
            this.pivotGridField5.Name = "pivotGridField5";
            // 
            // pivotGridField6
            // 
            this.pivotGridField6.AreaIndex = 4;
            this.pivotGridField6.Caption = "Iva anterior";
            this.pivotGridField6.CellFormat.FormatString = "{0:c2}";
            this.pivotGridField6.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pivotGridField6.FieldName = "IvaGlobalAnterior";
            this.pivotGridField6.Name = "pivotGridField6";
            // 
            // pivotGridField7
            // 
            this.pivotGridField7.AreaIndex = 6;
            this.pivotGridField7.Caption = "Iva posterior";
            this.pivotGridField7.CellFormat.FormatString = "{0:c2}";
            this.pivotGridField7.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pivotGridField7.FieldName = "IvaGlobalPosterior";
            this.pivotGridField7.Name = "pivotGridField7";
            // 
            // pivotGridField8
            // 
            this.pivotGridField8.AreaIndex = 8;
            this.pivotGridField8.Caption = "IvaGeneral";
            this.pivotGridField8.CellFormat.FormatString = "{0:c2}";
            this.pivotGridField8.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pivotGridField8.FieldName = "IvaGeneral";
            this.pivotGridField8.Name = "pivotGridField8";
            // 
            // SubtotalGlobalAnteriorpivotGridField
            // 
            this.SubtotalGlobalAnteriorpivotGridField.AreaIndex = 9;
            this.SubtotalGlobalAnteriorpivotGridField.Caption = "SubTotal anterior";
            this.SubtotalGlobalAnteriorpivotGridField.CellFormat.FormatString = "{0:c2}";
            this.SubtotalGlobalAnteriorpivotGridField.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.SubtotalGlobalAnteriorpivotGridField.FieldName = "SubtotalGlobalAnterior";
            this.SubtotalGlobalAnteriorpivotGridField.Name = "SubtotalGlobalAnteriorpivotGridField";
            // 
            // SubtotalGlobalPosteriorpivotGridField
            // 
            this.SubtotalGlobalPosteriorpivotGridField.AreaIndex = 10;
            this.SubtotalGlobalPosteriorpivotGridField.Caption = "SubTotal posterior";
            this.SubtotalGlobalPosteriorpivotGridField.CellFormat.FormatString = "{0:c2}";
            this.SubtotalGlobalPosteriorpivotGridField.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.SubtotalGlobalPosteriorpivotGridField.FieldName = "SubtotalGlobalPosterior";
            this.SubtotalGlobalPosteriorpivotGridField.Name = "SubtotalGlobalPosteriorpivotGridField";
            // 
            // SubtotalGeneralpivotGridField
            // 
            this.SubtotalGeneralpivotGridField.AreaIndex = 11;
            this.SubtotalGeneralpivotGridField.Caption = "SubTotal general";
            this.SubtotalGeneralpivotGridField.CellFormat.FormatString = "{0:c2}";
            this.SubtotalGeneralpivotGridField.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.SubtotalGeneralpivotGridField.FieldName = "SubtotalGeneral";
            this.SubtotalGeneralpivotGridField.Name = "SubtotalGeneralpivotGridField";
            // 
            // pivotGridField9
            // 
            this.pivotGridField9.AreaIndex = 1;
            this.pivotGridField9.Caption = "Descuento";
            this.pivotGridField9.CellFormat.FormatString = "{0:c2}";
            this.pivotGridField9.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pivotGridField9.FieldName = "Descuento";
            this.pivotGridField9.Name = "pivotGridField9";
            // 
            // pivotGridField10
            // 
            this.pivotGridField10.AreaIndex = 4;
            this.pivotGridField10.Caption = "Descuento anterior";
            this.pivotGridField10.CellFormat.FormatString = "{0:c2}";
            this.pivotGridField10.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pivotGridField10.FieldName = "DescuentoGlobalAnterior";
            this.pivotGridField10.Name = "pivotGridField10";
            // 
            // pivotGridField11
            // 
            this.pivotGridField11.AreaIndex = 7;
            this.pivotGridField11.Caption = "Descuento posterior";
            this.pivotGridField11.CellFormat.FormatString = "{0:c2}";
            this.pivotGridField11.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pivotGridField11.FieldName = "DescuentoGlobalPosterior";
            this.pivotGridField11.Name = "pivotGridField11";
            // 
            // pivotGridField12
            // 
            this.pivotGridField12.AreaIndex = 10;
            this.pivotGridField12.Caption = "Descuento general";
            this.pivotGridField12.CellFormat.FormatString = "{0:c2}";
            this.pivotGridField12.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pivotGridField12.FieldName = "DescuentoGeneral";
            this.pivotGridField12.Name = "pivotGridField12";
            // 
            // pivotGridField13
            // 
            this.pivotGridField13.AreaIndex = 5;
            this.pivotGridField13.Caption = "Iva anterior";
            this.pivotGridField13.CellFormat.FormatString = "{0:c2}";
            this.pivotGridField13.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pivotGridField13.FieldName = "IvaGlobalAnterior";
            this.pivotGridField13.Name = "pivotGridField13";
            // 
            // pivotGridField14
            // 
            this.pivotGridField14.AreaIndex = 8;
            this.pivotGridField14.Caption = "Iva posterior";
            this.pivotGridField14.CellFormat.FormatString = "{0:c2}";
            this.pivotGridField14.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pivotGridField14.FieldName = "IvaGlobalPosterior";
            this.pivotGridField14.Name = "pivotGridField14";
            // 
            // pivotGridField15
            // 
            this.pivotGridField15.AreaIndex = 11;
            this.pivotGridField15.Caption = "IvaGeneral";
            this.pivotGridField15.CellFormat.FormatString = "{0:c2}";
            this.pivotGridField15.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pivotGridField15.FieldName = "IvaGeneral";
            this.pivotGridField15.Name = "pivotGridField15";
            // 
            // pivotGridField16
            // 
            this.pivotGridField16.AreaIndex = 3;
            this.pivotGridField16.Caption = "SubTotal anterior";
            this.pivotGridField16.CellFormat.FormatString = "{0:c2}";
            this.pivotGridField16.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pivotGridField16.FieldName = "SubtotalGlobalAnterior";
            this.pivotGridField16.Name = "pivotGridField16";
            // 
            // pivotGridField17
            // 
            this.pivotGridField17.AreaIndex = 6;
            this.pivotGridField17.Caption = "SubTotal posterior";
            this.pivotGridField17.CellFormat.FormatString = "{0:c2}";
            this.pivotGridField17.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pivotGridField17.FieldName = "SubtotalGlobalPosterior";
            this.pivotGridField17.Name = "pivotGridField17";
            // 
            // pivotGridField18
            // 
            this.pivotGridField18.AreaIndex = 9;
            this.pivotGridField18.Caption = "SubTotal general";
            this.pivotGridField18.CellFormat.FormatString = "{0:c2}";
            this.pivotGridField18.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pivotGridField18.FieldName = "SubtotalGeneral";
            this.pivotGridField18.Name = "pivotGridField18";
            // 
            // mes_conceptopivotGridField
            // 
            this.mes_conceptopivotGridField.AreaIndex = 1;
            this.mes_conceptopivotGridField.Caption = "Mes concepto";
            this.mes_conceptopivotGridField.FieldName = "mes_concepto";
            this.mes_conceptopivotGridField.Name = "mes_conceptopivotGridField";
            // 
            // conceptopivotGridField
            // 
            this.conceptopivotGridField.AreaIndex = 2;
            this.conceptopivotGridField.Caption = "Agrupación";
            this.conceptopivotGridField.FieldName = "concepto";
            this.conceptopivotGridField.Name = "conceptopivotGridField";
            // 
            // conteo_facturaspivotGridField
            // 
            this.conteo_facturaspivotGridField.AreaIndex = 3;
            this.conteo_facturaspivotGridField.Caption = "Comprobantes";
            this.conteo_facturaspivotGridField.CellFormat.FormatString = "{0:N0}";
            this.conteo_facturaspivotGridField.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.conteo_facturaspivotGridField.Name = "conteo_facturaspivotGridField";
            // 
            // monto_conceptopivotGridField
            // 
            this.monto_conceptopivotGridField.AreaIndex = 4;
            this.monto_conceptopivotGridField.Caption = "Total";
            this.monto_conceptopivotGridField.CellFormat.FormatString = "{0:c2}";
            this.monto_conceptopivotGridField.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.monto_conceptopivotGridField.FieldName = "monto_concepto";
            this.monto_conceptopivotGridField.Name = "monto_conceptopivotGridField";
            // 
            // xANR100011
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(780, 579);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("xANR100011.IconOptions.Icon")));
            this.Name = "xANR100011";
            this.Text = "Resumen anual SAT";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xANR100011_FormClosing);
            this.Load += new System.EventHandler(this.xANR100011_Load);
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).EndInit();
            this.ClientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Año2ButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LargeImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResultpivotGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.BarButtonItem ShowMonthViewbarButtonItem;
        private DevExpress.XtraBars.BarButtonItem ShowbarButtonItem;
        private DevExpress.XtraBars.BarButtonItem PrintPreviewbarButtonItem;
        private DevExpress.XtraBars.BarButtonItem Export2ExcelbarButtonItem;
        private DevExpress.XtraBars.BarEditItem aniobarEditItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup VistasPageGroup;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup HerramientasPageGroup;
        private DevExpress.XtraEditors.ButtonEdit Año2ButtonEdit;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        internal DevExpress.Utils.ImageCollection LargeImageCollection;
        private DevExpress.XtraPivotGrid.PivotGridControl ResultpivotGridControl;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraPivotGrid.PivotGridField AniopivotGridField;
        private DevExpress.XtraPivotGrid.PivotGridField MespivotGridField;
        private DevExpress.XtraPivotGrid.PivotGridField OrigenpivotGridField;
        private DevExpress.XtraPivotGrid.PivotGridField TipoComprobantepivotGridField;
        private DevExpress.XtraPivotGrid.PivotGridField AgrupacionpivotGridField;
        private DevExpress.XtraPivotGrid.PivotGridField ComprobantespivotGridField;
        private DevExpress.XtraPivotGrid.PivotGridField SubtotalpivotGridField;
        private DevExpress.XtraPivotGrid.PivotGridField IvapivotGridField;
        private DevExpress.XtraPivotGrid.PivotGridField TotalpivotGridField;
        private DevExpress.XtraEditors.LabelControl OrigenlabelControl;
        private DevExpress.XtraPivotGrid.PivotGridField FuentepivotGridField;
        private DevExpress.XtraPivotGrid.PivotGridField FacturasGlobalAnteriorpivotGridField;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField2;
        private DevExpress.XtraPivotGrid.PivotGridField TotalGlobalAnteriorpivotGridField;
        private DevExpress.XtraPivotGrid.PivotGridField FacturasGlobalPosteriorpivotGridField;
        private DevExpress.XtraPivotGrid.PivotGridField TotalGlobalPosteriorpivotGridField;
        private DevExpress.XtraPivotGrid.PivotGridField FacturasGeneralpivotGridField;
        private DevExpress.XtraPivotGrid.PivotGridField TotalGeneralpivotGridField;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField19;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField20;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField21;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField22;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField23;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField24;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField25;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField26;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField27;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField28;
        private DevExpress.XtraPivotGrid.PivotGridField DescuentopivotGridField;
        private DevExpress.XtraPivotGrid.PivotGridField DescuentoGlobalAnteriorpivotGridField;
        private DevExpress.XtraPivotGrid.PivotGridField DescuentoGlobalPosteriorpivotGridField;
        private DevExpress.XtraPivotGrid.PivotGridField DescuentoGeneralpivotGridField;
        private DevExpress.XtraPivotGrid.PivotGridField IvaGlobalAnteriorpivotGridField;
        private DevExpress.XtraPivotGrid.PivotGridField IvaGlobalPosteriorpivotGridField;
        private DevExpress.XtraPivotGrid.PivotGridField IvaGeneralpivotGridField;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField1;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField3;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField4;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField5;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField6;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField7;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField8;
        private DevExpress.XtraPivotGrid.PivotGridField SubtotalGlobalAnteriorpivotGridField;
        private DevExpress.XtraPivotGrid.PivotGridField SubtotalGlobalPosteriorpivotGridField;
        private DevExpress.XtraPivotGrid.PivotGridField SubtotalGeneralpivotGridField;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField9;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField10;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField11;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField12;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField13;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField14;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField15;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField16;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField17;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField18;
        private DevExpress.XtraPivotGrid.PivotGridField mes_conceptopivotGridField;
        private DevExpress.XtraPivotGrid.PivotGridField conceptopivotGridField;
        private DevExpress.XtraPivotGrid.PivotGridField conteo_facturaspivotGridField;
        private DevExpress.XtraPivotGrid.PivotGridField monto_conceptopivotGridField;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField29;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField30;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField31;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField32;
    }
}
