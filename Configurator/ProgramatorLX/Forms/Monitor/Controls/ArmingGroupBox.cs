using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;

namespace ProgramatorLX.Forms.Monitor.Controls
{
    public partial class ArmingGroupBox : UserControl, IControls
    {
        protected ComponentResourceManager resManager;
        protected CultureInfo currentCul;

        /// <summary>
        /// Last raw value passed to changeArming, kept so SetLocale can redraw both buttons in the
        /// new language.
        /// </summary>
        private uint currentArmingValue;

        public ArmingGroupBox()
        {
            InitializeComponent();
            // Mono measures a group box by its docked child's bounds plus the caption height, so an
            // AutoSize group box grows by a line on every layout, past this control; there it keeps
            // to the control's size, as its anchors give it on .NET.
            if (System.Type.GetType("Mono.Runtime") != null)
                grpArming.AutoSize = false;

            resManager = new ComponentResourceManager(GetType());
            currentCul = Thread.CurrentThread.CurrentUICulture;

            currentArmingValue = 0;
        }

        /// <summary>
        /// Values other than 0, 1 or 2 leave the button's text and colour unchanged.
        /// </summary>
        private void changeButton(Button btn, uint value)
        {
            switch (value)
            {
                case 0:
                    btn.Text = resManager.GetString("disarmed", currentCul);
                    btn.BackColor = Color.LawnGreen;
                    break;

                case 1:
                    btn.Text = resManager.GetString("peripheralArmed", currentCul);
                    btn.BackColor = Color.Orange;
                    break;

                case 2:
                    btn.Text = resManager.GetString("fullArmed", currentCul);
                    btn.BackColor = Color.Red;
                    break;
            }
        }

        public void changeArming(uint value)
        {
            // Low nibble is partition 1, high nibble partition 2; bits above 0xFF are ignored.
            // Example: 0x21 gives partition 1 = 1 (perimeter), partition 2 = 2 (full).
            uint part1 = value & 0x0Fu;
            uint part2 = (value & 0xF0u) >> 4;

            changeButton(btnPartition1, part1);
            changeButton(btnPartition2, part2);

            currentArmingValue = value;
        }

        public void SetLocale(CultureInfo cul)
        {
            currentCul = cul;

            SuspendLayout();

            resManager.ApplyResources(this, "$this", cul);

            resManager.ApplyResources(grpArming, grpArming.Name, cul);
            foreach (Control c in tlpArming.Controls)
            {
                resManager.ApplyResources(c, c.Name, cul);
            }

            // Button texts come from resManager at the culture current when they were set, so
            // re-running changeArming re-reads them after the switch.
            changeArming(currentArmingValue);                       // wymuszenie zmiany wartości

            ResumeLayout();
        }
    }
}
