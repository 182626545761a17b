using System.Drawing;
using System.Windows.Forms;

namespace Configurator.Forms.Controls
{
    /// <summary>
    /// Cover laid over the parts of a configuration tab that the installer may not see or change:
    /// the tabs make it visible (and bring it to front) in installer view mode.
    /// </summary>
    public class DoesNotHaveAccess : UserControl
    {
        private readonly Label lbl_NoAccess;

        public DoesNotHaveAccess()
        {
            lbl_NoAccess = new Label
            {
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                Text = "No access"
            };
            BackColor = Color.White;
            Controls.Add(lbl_NoAccess);
        }
    }
}
