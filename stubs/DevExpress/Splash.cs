// Stand-in for DevExpress.XtraSplashScreen and DevExpress.XtraWaitForm: shows a wait form and hands it the descriptions.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraWaitForm
{
    public class WaitForm : Form
    {
        public WaitForm()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            ControlBox = false;
        }
        public virtual void SetDescription(string description) { }
    }
}

namespace DevExpress.XtraSplashScreen
{
    using DevExpress.XtraWaitForm;

    public class SplashScreenManager
    {
        private readonly Type waitFormType;
        private WaitForm form;
        private string description;

        private SplashScreenManager(Type waitFormType) { this.waitFormType = waitFormType; }

        /// <summary>The manager of the wait form last shown, or null before any.</summary>
        public static SplashScreenManager Default { get; private set; }

        public bool IsSplashFormVisible { get { return form != null && !form.IsDisposed && form.Visible; } }

        public static void ShowForm(Form parentForm, Type splashFormType, bool useFadeIn, bool useFadeOut, bool throwExceptionIfAlreadyOpened)
        {
            if (Default != null && Default.IsSplashFormVisible)
            {
                if (throwExceptionIfAlreadyOpened) throw new InvalidOperationException("Splash form has already been displayed");
                return;
            }
            Default = new SplashScreenManager(splashFormType);
            Default.ShowWaitForm();
        }

        public static void CloseForm()
        {
            Default?.CloseWaitForm();
        }

        public void ShowWaitForm()
        {
            if (IsSplashFormVisible) return;
            // The wait form runs on the caller's thread, kept responsive only by DoEvents, and the
            // parent and fade arguments are ignored; DevExpress shows it on a thread of its own.
            form = (WaitForm)Activator.CreateInstance(waitFormType);
            if (description != null) form.SetDescription(description);
            form.Show();
            Application.DoEvents();
        }

        public void CloseWaitForm()
        {
            if (form != null && !form.IsDisposed) form.Close();
            form = null;
        }

        public void SetWaitFormDescription(string description)
        {
            this.description = description;
            if (form == null) return;
            form.SetDescription(description);
            Application.DoEvents();
        }
    }
}
