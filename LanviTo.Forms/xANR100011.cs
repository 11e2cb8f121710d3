/*
 * Shows a yearly summary in a pivot grid for the year typed in the year editor. The Load handler
 * creates the callback, splash and business object that every later step uses, so it has to run
 * first. Pressing the year editor's button reads the year on the form and passes LoadData, wrapped
 * in a new Thread, to CallBack.RunMethod. LoadData never touches controls itself: it fires named
 * steps that EventCallBackGral carries out on the splash, the controls and the grid's data source.
 * Negative money cells are drawn red, and the grid layout is saved when the form closes.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using NASA.CONSOFT.WinForms;
using NASA.PROCNASA.Classes;
using NASA.PROCNASA.Controls;
using NASA.PROCNASA.Responsiveness;
using DevExpress.XtraPivotGrid;
using NASA.CONSOFT.Satelites.Com.Common;
using NASA.CONSOFT.Satelites.Guardata.Core.BusinessLayer;
using NASA.PROCNASA.BackgroundTask;
using NASA.CONSOFT.WinForms.Common.Classes;
using RenneDor.BusinessLayer;
using RenneDor.InfraestructureLayer;
using CLS_gMaestraBAL = RenneDor.BusinessLayer.CLS_gMaestraBAL;

namespace LanviTo.Forms
{
    public partial class xANR100011 : eBookGeneralRibbonForm
    {
        public xANR100011()
        {
            this.InitializeComponent();
        }

        #region [---Declaración de variables globales---]
        /// <summary>
        /// Business object that supplies the summary table; it is null until the Load handler
        /// creates it.
        /// </summary>
        CLS_gMaestraBAL MaestraBAL;
        /// <summary>
        /// Carries the named steps from LoadData to EventCallBackGral; it is null until the Load
        /// handler creates it.
        /// </summary>
        CLS_BackgroundCallBack CallBack = null;
        /// <summary>
        /// Splash tied to this form, shown and hidden only through the SHOWSPLASH and HIDESPLASH
        /// steps.
        /// </summary>
        CTRL_LoadingSplash LoadingSplash = null;
        #endregion
        #region [---Eventos del control DevExpress---]

        private void ShowMonthViewbarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            
        }

        private void ShowbarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            
        }

        #endregion

        #region [---Eventos del formulario---]

        private void xANR100011_Load(object sender, EventArgs e)
        {
            try
            {
                this.CallBack = new CLS_BackgroundCallBack();
                // The handler must be attached before any step is fired, or LoadData's steps would
                // reach no handler.
                this.CallBack.GralCallBack += new EventHandler<CLS_BackgroundResponse>(this.EventCallBackGral);
                this.LoadingSplash = new CTRL_LoadingSplash(this);

                // Starts the editor at the current calendar year, so the first button press loads
                // that year.
                Año2ButtonEdit.EditValue = DateTime.Now.Year;

                FormNameBarStaticItem.Caption = this.Name;
                this.MaestraBAL = new CLS_gMaestraBAL();

                // Runs last, after the callback and business object exist. A failure here is
                // reported in its own message box.
                this.LoadUserPermissions();
            }
            catch (Exception ex)
            {
                // Shows the stack trace as well, because setup failures leave the form half built.
                MessageBox.Show(ex.Message + Environment.NewLine + ex.StackTrace, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void Año2ButtonEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            int year;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                Application.DoEvents();
                // Read here, on the form's thread, so the worker only gets the captured int.
                // Non-numeric text throws, and the error is shown by the catch below. A null
                // EditValue converts to 0.
                year = Convert.ToInt32(Año2ButtonEdit.EditValue);

                this.CallBack.RunMethod(new System.Threading.Thread(() =>
                {
                    this.LoadData(year);
                }));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                // Resets the cursor as soon as the work is handed off, not when loading ends.
                // During the load the splash and disabled controls show the wait instead.
                this.Cursor = Cursors.Default;
            }
        }

        #endregion

        #region [---Eventos de elementos Render---]
        private void PrintPreviewbarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.ResultpivotGridControl.ShowPrintPreview();
        }

        private void Export2ExcelbarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CLS_Excel.ExportAndOpenExcelFile(ResultpivotGridControl);
        }

        private void ResultpivotGridControl_CustomDrawCell(object sender, PivotCustomDrawCellEventArgs e)
        {
            if (e != null)
            {
                // Total, Iva and SubTotal are matched by caption and ignore case, so the "IVA"
                // caption matches. The anterior, posterior and general amounts are matched by
                // FieldName, because several fields share captions such as "Total".
                if (string.Compare(e.DataField.Caption, "Total", true) == 0
                    || string.Compare(e.DataField.Caption, "Iva", true) == 0
                    || string.Compare(e.DataField.Caption, "SubTotal", true) == 0

                    || string.Compare(e.DataField.FieldName, "TotalGlobalAnterior", true) == 0
                    || string.Compare(e.DataField.FieldName, "IvaGlobalAnterior", true) == 0
                    || string.Compare(e.DataField.FieldName, "SubtotalGlobalAnterior", true) == 0

                    || string.Compare(e.DataField.FieldName, "TotalGlobalPosterior", true) == 0
                    || string.Compare(e.DataField.FieldName, "IvaGlobalPosterior", true) == 0
                    || string.Compare(e.DataField.FieldName, "SubtotalGlobalPosterior", true) == 0

                    || string.Compare(e.DataField.FieldName, "TotalGeneral", true) == 0
                    || string.Compare(e.DataField.FieldName, "IvaGeneral", true) == 0
                    || string.Compare(e.DataField.FieldName, "SubtotalGeneral", true) == 0)
                {
                    try
                    {
                        // For example, a Total of -150.00 is drawn in red, while 0 and positive
                        // values keep the default color. Values that cannot be converted to
                        // decimal fall into the empty catch and are drawn normally.
                        if (e.Value != null && e.Value != DBNull.Value && Convert.ToDecimal(e.Value) < 0)
                        {
                            e.Appearance.ForeColor = Color.Red;
                        }
                    }
                    catch
                    {

                    }
                }
            }
        }
        #endregion

        private void xANR100011_FormClosing(object sender, FormClosingEventArgs e)
        {
            CLS_xtraPivotGridControl Layout = new CLS_xtraPivotGridControl();
            // Stores the grid layout under the form's name, which is "xANR100011".
            Layout.SaveDevexpressLayout(this.Name, null, ResultpivotGridControl);
        }

        #region "Funciones de soporte Multi-Hilos"

        /// <summary>
        /// Habilitar/Deshabilitar los controles del formulario
        /// </summary>
        /// <param name="value">Habilitado/Deshabilitado(True/False)</param>
        public void EnabledCtrls(bool value)
        {
            // Disables the ribbon, the year editor and the grid together, so the user cannot start
            // a second load while one is running.
            this.RibbonControl.Enabled = value;
            this.Año2ButtonEdit.Enabled = value;
            this.ResultpivotGridControl.Enabled = value;
        }

        /// <summary>
        /// Carga el grid con la información de los documentos
        /// </summary>
        public void LoadData(int year)
        {
            try
            {
                // Controls are disabled before the splash appears and before the query starts. The
                // finally block always hides the splash and re-enables the controls, even after a
                // SHOWMSSG error, so the form is never left locked.
                this.CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "ENABLECTRLS", BoolValue = false });
                this.CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "SHOWSPLASH", MssgGral = "Por favor espere...", MssgDet = "Generando resumen..." });
                DataTable dtResumen = this.MaestraBAL.GetResumenAnualDetalle(year);
                // The table is handed over as a step instead of being bound here, so the grid is
                // changed only inside EventCallBackGral.
                this.CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "LOAD_DATA", TableValue = dtResumen });
            }
            catch (Exception ex)
            {
                this.CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "SHOWMSSG", MssgGral = ex.Message });
            }
            finally
            {
                this.CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "HIDESPLASH" });
                this.CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "ENABLECTRLS", BoolValue = true });
            }
        }

        /// <summary>
        /// Evento general que recibe la solicitud de ejecutar una serie de pasos
        /// como respuesta del CallBack
        /// </summary>
        /// <param name="sender">Objeto que envia la solicitud</param>
        /// <param name="e">Argumento con los parámetros de ejecución de la solicitud</param>
        private void EventCallBackGral(object sender, CLS_BackgroundResponse e)
        {
            try
            {
                // Step names must match exactly. An unknown step does nothing, and an exception
                // while handling a step is shown in a plain message box.
                switch (e.Response.StepCustom)
                {
                    case "SHOWMSSG":
                        MessageBox.Show(e.Response.MssgGral, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    case "SHOWSPLASH":
                        this.LoadingSplash.Show(e.Response.MssgGral, e.Response.MssgDet);
                        break;
                    case "HIDESPLASH":
                        this.LoadingSplash.Hide();
                        break;
                    case "ENABLECTRLS":
                        this.EnabledCtrls(e.Response.BoolValue);
                        break;
                    case "LOAD_DATA":
                        // Binding a new table replaces the previous year's data. Pivot fields pick
                        // their columns by FieldName, such as Anio, Mes and Origen.
                        this.ResultpivotGridControl.DataSource = e.Response.TableValue;
                        break;
                    case "PROGRAMMESSAGE":
                        this.SetProgramMessage(e.Response.MssgGral);
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region [---Permisos de Usuario---]
        /// <summary>
        /// Builds a comma-separated list of quoted origin names in the hidden label. For example,
        /// if all three flags are true, the text becomes 'Clientes','Proveedores','Recibos de
        /// Nómina'. If only flag 1 is true, it is just 'Proveedores'.
        /// </summary>
        private void LoadUserPermissions()
        {
            try
            {     
                CLS_PERMISOS Permisos = new CLS_PermissionBAL().GetUserPermissionsOverAuditaNet();
                // If there are no permissions, the label keeps its empty text.
                if (Permisos != null)
                {
                    if (Permisos[0] == true)
                    {
                        // A comma is added only after an earlier name, so the list never starts
                        // with a comma.
                        this.OrigenlabelControl.Text += this.OrigenlabelControl.Text != string.Empty ? ",'Clientes'" : "'Clientes'";
                    }
                    if (Permisos[1] == true)
                    {
                        this.OrigenlabelControl.Text += this.OrigenlabelControl.Text != string.Empty ? ",'Proveedores'" : "'Proveedores'";
                    }               
                    if (Permisos[2] == true)
                    {
                        this.OrigenlabelControl.Text += this.OrigenlabelControl.Text != string.Empty ? ",'Recibos de Nómina'" : "'Recibos de Nómina'";
                    }
                }
            }
            catch (Exception ex) 
            {                          
                MessageBox.Show(string.Format("LoadUserPermissions: {0}", ex.Message));
            }
        }
        #endregion

    }
}
