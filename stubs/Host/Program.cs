// Stand-in for the host program's start: it does the host's part and no more. It runs the module's check, as the
// host does when it loads the module, then opens the form "Resumen anual SAT". Connection string and user come from
// Host.exe.config.
using System;
using System.Windows.Forms;
using LanviTo.Forms;
using RenneDor.BusinessLayer;

namespace Host
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            new CHKBrarovo().ExecuteAssemblyBookStructure();
            Application.Run(new xANR100011());
        }
    }
}
