using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraWaitForm;

namespace RenneDor
{
    /// <summary>
    /// Wait form of the module: shows the description it is given while the structure check runs.
    /// </summary>
    public class WaitForm1 : WaitForm
    {
        private readonly Label DescriptionLabel = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Text = "Cargando..." };

        public WaitForm1()
        {
            this.Text = "Por favor espere";
            this.ClientSize = new Size(300, 70);
            this.Controls.Add(this.DescriptionLabel);
        }

        public override void SetDescription(string description)
        {
            this.DescriptionLabel.Text = description;
        }
    }
}
