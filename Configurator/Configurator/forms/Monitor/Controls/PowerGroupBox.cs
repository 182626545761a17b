using System.ComponentModel;
using System.Windows.Forms;
using Configurator.Resources;
using Configurator.Localization;

namespace Configurator.Forms.Monitor.Controls
{
    /// <summary>
    /// Groupbox zawiera przyciski i paski postępu stanu zasilania (zasilanie AC, DC,
    /// dwa akumulatory, PSTN, ładowarka).
    /// </summary>
    public partial class PowerGroupBox : System.Windows.Forms.UserControl, ILocalizableControl
    {
        ////////////Deklaracje stałych
        //indeksy przycisków i pasków postępu
        private const int AC_INDEX = 0;
        private const int DC_INDEX = 1;
        private const int BAT_INDEX = 2;
        private const int BAT2_INDEX = 3;
        private const int PSTN_INDEX = 4;
        private const int CHARGER_INDEX = 5;
        /////////////////////////////////////////////////////////////

        //ZasoboweObiekty i CultureInfo
        protected System.ComponentModel.ComponentResourceManager resManager;
        protected System.Globalization.CultureInfo currentCul;
        /////////////////////////////////////////////////////////////

        private bool withAC;
        /// <summary>
        /// Ukazuje czy ma być przycisk AC oraz odpowiadający mu pasek postępu
        /// </summary>
        public bool WithAC
        {
            get { return withAC; }
            set
            {
                // Hiding a section zeroes its percent column so the remaining columns share the
                // width; only setting Visible would leave an empty 25% gap.
                tlpPower.ColumnStyles[AC_INDEX] = new ColumnStyle(SizeType.Percent, value == true ? 25 : 0);
                // The backing field is written in the same chain, so the getter always matches the
                // column and visibility set here.
                btnAC.Visible = prgAC.Visible = withAC = value;
            }
        }


        private bool withBAT;
        /// <summary>
        /// Ukazuje czy ma być przycisk BAT 1 oraz odpowiadający mu pasek postępu
        /// </summary>
        public bool WithBAT
        {
            get { return withBAT; }
            set
            {
                tlpPower.ColumnStyles[BAT_INDEX] = new ColumnStyle(SizeType.Percent, value == true ? 25 : 0);
                btnBAT.Visible = prgBattery1.Visible = withBAT = value;
            }
        }

        private bool withBAT2;
        /// <summary>
        /// Ukazuje czy ma być przycisk BAT 2 oraz odpowiadający mu pasek postępu
        /// </summary>
        public bool WithBAT2
        {
            get { return withBAT2; }
            set
            {
                tlpPower.ColumnStyles[BAT2_INDEX] = new ColumnStyle(SizeType.Percent, value == true ? 25 : 0);
                btnBAT2.Visible = prgBattery2.Visible = withBAT2 = value;
            }
        }

        private bool withDC;
        /// <summary>
        /// Ukazuje czy ma być przycisk DC oraz odpowiadający mu pasek postępu
        /// </summary>
        public bool WithDC
        {
            get { return withDC; }
            set
            {
                tlpPower.ColumnStyles[DC_INDEX] = new ColumnStyle(SizeType.Percent, value == true ? 25 : 0);
                btnDC.Visible = prgDC.Visible = withDC = value;
            }
        }

        private bool withPSTN;
        /// <summary>
        /// Ukazuje czy ma być przycisk PSTN
        /// </summary>
        public bool WithPSTN
        {
            get { return withPSTN; }
            // PSTN has no column change, so hiding it leaves its 25% column empty rather than
            // giving the space to other sections.
            set { btnPSTN.Visible = withPSTN = value; }
        }

        private bool withCharger;
        /// <summary>
        /// Ukazuje czy ma być przycisk charger oraz charging
        /// </summary>
        public bool WithCharger
        {
            get { return withCharger; }
            set
            {
                // The charger column uses 40, matching the width given to it in the designer, and
                // hides both the charger and charging buttons together.
                tlpPower.ColumnStyles[CHARGER_INDEX] = new ColumnStyle(SizeType.Percent, value == true ? 40 : 0);
                btnCharger.Visible = btnCharging.Visible = withCharger = value;
            }
        }

        public PowerGroupBox()
        {
            InitializeComponent();

            // Only BAT2 and DC go through their setters here, which collapses their columns; the
            // other fields are set directly because the designer already shows those sections at
            // full width.
            withAC = true;
            withBAT = true;
            // BAT2 and DC start hidden, so a form must set WithBAT2 or WithDC to show them.
            WithBAT2 = false;
            withCharger = true;
            withPSTN = true;
            WithDC = false;
        }

        /// <summary>
        /// Zwraca przycisk o podanym indeksie:
        /// 1 - BAT (BAT 2 gdy brak BAT), 2 - AC (DC gdy brak AC), 3 - PSTN
        /// </summary>
        /// <param name="index">indeks przycisku</param>
        /// <returns>przycisk o podanym indeksie</returns>
        public Button getButton(int index)
        {
            // Index 0 and anything above 3 return null, so callers must check the result.
            switch (index)
            {
                case 1: return withBAT ? btnBAT : btnBAT2;
                // When AC is hidden, the DC button stands in at this position; this assumes one of
                // AC or DC is shown.
                case 2: return WithAC ? btnAC : btnDC;
                case 3: return btnPSTN;
                default: return null;
            }
        }

        /// <summary>
        /// Zwraca przycisk o podanym indeksie w innej kolejności:
        /// 0 - AC (DC gdy brak AC), 1 - BAT (BAT 2 gdy brak BAT), 2 - PSTN
        /// </summary>
        /// <param name="index">indeks przycisku</param>
        /// <returns>przycisk o podanym indeksie</returns>
        public Button getButtonInOtherOrder(int index)
        {
            // This uses the same mapping shifted down by one, with AC first; indexes outside 0 to
            // 2 return null.
            switch (index)
            {
                case 0: return WithAC ? btnAC : btnDC;
                case 1: return withBAT ? btnBAT : btnBAT2;
                case 2: return btnPSTN;
                default: return null;
            }
        }

        public void SetLocale()
        {
            LocalizationManager.SetLocale(this, null);

            // This is set after the general localisation so the BAT2 bar shows the localised
            // no-voltage text.
            prgBattery2.Text = LocalResource.DMVoltageNone;
        }
    }
}
