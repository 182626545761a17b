using System.Windows.Forms;
using Configurator.Forms;
using Memory;
using Configurator.Model.ActiveTrackBP;
using Configurator.Resources;
using Configurator.Localization;
using System.Globalization;

namespace Configurator.Tabs.ActiveTrackBP
{
    /// <summary>
    /// Koszula dla okna transmisji.
    /// </summary>
    public class ActiveTrackBPBlank : UserControl, IControl, ILocalizableControl
    {
        // Liczba zdarzeń do obsłużenia.
        private int noEvents = 0;

        /// <summary>
        /// Disposed in Dispose only when not null; no component in this control assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        // Model okna
        private ActiveTrackBPTransmissionModel model = new ActiveTrackBPTransmissionModel();

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public ActiveTrackBPBlank()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Inicjuje okno po jej skonstruowaniu.
        /// </summary>
        /// <param name="setInstallerMode">Jeśli true, inicjowanie będzie przebiegało wg. ograniczeń dla instalatora</param>
        public void Init(bool setInstallerMode = false, Device defaultDevice = null)
        {
            // Page with no controls of its own. It still initialises, loads and saves its model so
            // that it fits the same page lifecycle as the other pages.
            model.InitModel();
            GetModelData();
        }

        private void GetModelData()
        {

        }

        /// <summary>
        /// Wczytuje dane z modelu do wybranego sprzętu.
        /// </summary>
        private void SetModelData()
        {

        }

        /// <summary>
        /// Wykonuje lokalizację kontrolek
        /// </summary>
        public void SetLocale()
        {
            // Runs the shared localizer first, then reapplies culture-specific resources to the
            // control itself and to each direct child control by name.
            LocalizationManager.SetLocale(this, null);

            CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
            // ComponentResourceManager keyed by this type's resources; "$this" is the resource key
            // used for the control itself.
            System.ComponentModel.ComponentResourceManager defaultCulture = new OtherDefaultCultureComponentResourceManager(GetType());

            SuspendLayout();
            defaultCulture.ApplyResources(this, "$this", culture);
            foreach (Control c in Controls)
            {
                defaultCulture.ApplyResources(c, c.Name, culture);
            }
            ResumeLayout();
        }

        /// <summary>
        /// Wczytuje dane z podanego sprzętu do odpowiednich kontrolek.
        /// </summary>
        /// <param name="device">Sprzęt, z którego dane są wczytywane</param>
        public void LoadData(Device device)
        {
            model.LoadDeviceData(device);
            GetModelData();
        }

        /// <summary>
        /// Sprawdza poprawność danych w oknie.
        /// </summary>
        /// <returns></returns>
        public bool ValidateConfig()
        {
            // No checks exist here, so this always returns true and nothing gets focus.
            Control errorControl = null;

            if (errorControl != null)
            {
                errorControl.Focus();
            }
            return errorControl == null;
        }

        /// <summary>
        /// Zapisuje konfigurację użytkownika w podanym urządzeniu.
        /// </summary>
        /// <param name="device">Urządzenie, w którym zapisana ma być konfiguracja</param>
        public void SaveData(Device device)
        {
            SetModelData();
            model.SaveDeviceData(device);
        }

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ActiveTrackBPBlank
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Name = "ActiveTrackBPMonitoringTab";
            this.Size = new System.Drawing.Size(626, 476);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
