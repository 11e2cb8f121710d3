// Stand-in for the host's Windows Forms framework: the ribbon form, the loading splash, the background callback,
// the Excel export and the user's permissions over the origins.
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPivotGrid;
using NASA.CONSOFT.CoreFoundation.gSecurity.DataLayer;
using NASA.CONSOFT.CoreFoundation.gSecurity.Security;
using NASA.PROCNASA.Classes;
using NASA.PROCNASA.DataAccess;
using NASA.PROCNASA.GLOBAL;

namespace NASA.CONSOFT.WinForms
{
    /// <summary>A ribbon form: the ribbon on top, ClientPanel under it, and a status bar with the form's name and the program's message.</summary>
    public class eBookGeneralRibbonForm : Form
    {
        private readonly ToolStripStatusLabel formName = new ToolStripStatusLabel();
        private readonly ToolStripStatusLabel message = new ToolStripStatusLabel { Spring = true, TextAlign = ContentAlignment.MiddleLeft };

        public eBookGeneralRibbonForm()
        {
            IconOptions = new FormIconOptions(this);
            FormNameBarStaticItem.CaptionChanged += (s, e) => formName.Text = FormNameBarStaticItem.Caption;
            var status = new StatusStrip { Dock = DockStyle.Bottom };
            status.Items.AddRange(new ToolStripItem[] { formName, message });
            ClientPanel.Dock = DockStyle.Fill;
            Controls.Add(ClientPanel);
            Controls.Add(RibbonControl);
            Controls.Add(status);
        }

        public RibbonControl RibbonControl { get; } = new RibbonControl();
        public PanelControl ClientPanel { get; } = new PanelControl();
        public ImageCollection GeneralSmallImageCollection { get; } = new ImageCollection();
        public RepositoryItemProgressBar RepositoryItemProgressBar1 { get; } = new RepositoryItemProgressBar();
        public BarStaticItem FormNameBarStaticItem { get; } = new BarStaticItem();
        public FormIconOptions IconOptions { get; }

        /// <summary>Shows the message in the status bar.</summary>
        public void SetProgramMessage(string text) { message.Text = text; }
    }
}

namespace NASA.PROCNASA.Controls
{
    /// <summary>A panel over the form with a general and a detailed text.</summary>
    public class CTRL_LoadingSplash : Panel
    {
        private readonly Form owner;
        private readonly Label general = new Label { Dock = DockStyle.Top, Height = 30, TextAlign = ContentAlignment.MiddleCenter, Font = new Font(FontFamily.GenericSansSerif, 11, FontStyle.Bold) };
        private readonly Label detail = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };

        public CTRL_LoadingSplash(Form form)
        {
            owner = form;
            Size = new Size(300, 80);
            BorderStyle = BorderStyle.FixedSingle;
            BackColor = SystemColors.Info;
            Controls.Add(detail);
            Controls.Add(general);
        }

        public void Show(string general, string detail)
        {
            this.general.Text = general;
            this.detail.Text = detail;
            owner.Controls.Add(this);
            Location = new Point((owner.ClientSize.Width - Width) / 2, (owner.ClientSize.Height - Height) / 2);
            BringToFront();
        }

        public new void Hide() { owner.Controls.Remove(this); }
    }
}

namespace NASA.PROCNASA.BackgroundTask
{
    public class CLS_BackgroundResponseInfo
    {
        public string StepCustom { get; set; }
        public string MssgGral { get; set; }
        public string MssgDet { get; set; }
        public bool BoolValue { get; set; }
        public System.Data.DataTable TableValue { get; set; }
    }

    public class CLS_BackgroundResponse : EventArgs
    {
        public CLS_BackgroundResponseInfo Response { get; set; }
    }

    /// <summary>Runs work on a thread and raises GralCallBack, in order, on the thread that made the callback.</summary>
    public class CLS_BackgroundCallBack
    {
        private readonly SynchronizationContext context = SynchronizationContext.Current;

        public event EventHandler<CLS_BackgroundResponse> GralCallBack;

        public void RunMethod(Thread thread)
        {
            thread.IsBackground = true;
            thread.Start();
        }

        public void FireEvent(CLS_BackgroundResponseInfo info)
        {
            var response = new CLS_BackgroundResponse { Response = info };
            if (context == null) GralCallBack?.Invoke(this, response);
            else context.Post(state => GralCallBack?.Invoke(this, response), null);
        }
    }
}

namespace NASA.CONSOFT.WinForms.Common.Classes
{
    public static class CLS_Excel
    {
        /// <summary>Writes the pivot's shown table to an Excel (XML Spreadsheet 2003) file in the temp folder and opens it.</summary>
        public static void ExportAndOpenExcelFile(PivotGridControl pivot)
        {
            string file = Path.Combine(Path.GetTempPath(), string.Format("{0}_{1:yyyyMMddHHmmssfff}.xls", pivot.Name, DateTime.Now));
            pivot.ExportToXls(file);
            Process.Start(new ProcessStartInfo("xdg-open", "\"" + file + "\"") { UseShellExecute = false });
        }
    }
}

namespace NASA.PROCNASA.Classes
{
    /// <summary>The user's permissions over the origins: 0 Clientes, 1 Proveedores, 2 Recibos de Nómina.</summary>
    public class CLS_PERMISOS
    {
        private readonly bool[] permisos;
        public CLS_PERMISOS(params bool[] permisos) { this.permisos = permisos; }
        public bool this[int index] { get { return permisos[index]; } }
    }
}

namespace NASA.CONSOFT.CoreFoundation.gSecurity.DataLayer
{
    public class CLS_PermissionDAL
    {
        /// <summary>The user's row of Aud_UserPermisos, or null when there is none.</summary>
        public CLS_PERMISOS GetUserPermissions(string user)
        {
            var table = SqlHelper.ExecuteDatatable("SELECT Clientes, Proveedores, RecibosNomina FROM Aud_UserPermisos WHERE AsignadoAUsuario = @user",
                CONFIG.SystemConnectionString, 30, new Hashtable { { "@user", user } });
            if (table.Rows.Count == 0) return null;
            var row = table.Rows[0];
            return new CLS_PERMISOS((bool)row["Clientes"], (bool)row["Proveedores"], (bool)row["RecibosNomina"]);
        }
    }
}

namespace NASA.CONSOFT.Satelites.Com.Common
{
    public class CLS_PermissionBAL
    {
        /// <summary>The signed-in user's permissions over the origins, or null when the user has none.</summary>
        public CLS_PERMISOS GetUserPermissionsOverAuditaNet() { return new CLS_PermissionDAL().GetUserPermissions(gUsuario.Iniciales); }
    }
}
