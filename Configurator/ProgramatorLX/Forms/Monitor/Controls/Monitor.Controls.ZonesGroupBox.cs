using System.ComponentModel;
using System.Globalization;
using System.Resources;
using System.Threading;
using System.Windows.Forms;


namespace ProgramatorLX.Forms.Monitor.Controls
{
    public partial class ZonesGroupBox : UserControl, IControls
    {
        protected ComponentResourceManager resManager;
        protected CultureInfo currentCul;

        /// <summary>
        /// The culture starts as the thread's UI culture until SetLocale replaces it.
        /// </summary>
        public ZonesGroupBox()
        {
            InitializeComponent();
            // Mono measures a group box by its docked child's bounds plus the caption height, so an
            // AutoSize group box grows by a line on every layout, past this control; there it keeps
            // to the control's size, as its anchors give it on .NET.
            if (System.Type.GetType("Mono.Runtime") != null)
                grpZones.AutoSize = false;
            resManager = new ComponentResourceManager(GetType());
            currentCul = Thread.CurrentThread.CurrentUICulture;
        }

        /// <summary>
        /// Index is 1-based, matching the button captions; any other index returns null.
        /// </summary>
        public Button getButton(int index)
        {
            switch (index)
            {
                case 1:
                    return btnP1;
                case 2:
                    return btnP2;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Resource keys must equal the control names, since each child is looked up by its Name.
        /// </summary>
        public void SetLocale(CultureInfo cul)
        {
            currentCul = cul;
            SuspendLayout();
            resManager.ApplyResources(this, "$this", cul);
            resManager.ApplyResources(grpZones, grpZones.Name, cul);
            foreach (Control c in tlpZones.Controls)
            {
                resManager.ApplyResources(c, c.Name, cul);
            }
            ResumeLayout();
        }
    }
}
