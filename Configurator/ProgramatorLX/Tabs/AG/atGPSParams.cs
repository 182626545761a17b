/*
 * Edits GPS tracking parameters of a device and converts them between device memory and the form.
 * The constructor removes the customisation tab unless a registry flag is set. InitTab loads
 * default values; PopulateGUI reads device parameters into the controls, scaling each raw value;
 * CreateMemory writes the controls back with the inverse scaling. The checkbox and radio handlers
 * keep the enabled state of dependent controls in step and set optimisationMode, which
 * CreateMemory writes as the algorithm choice.
 */
using IConfigurationTab = Configurator.Tabs.IConfigurationTab;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Memory;
using ProgramatorLX.Konfiguracja;

namespace ProgramatorLX.Tabs.AG {
    public partial class atGPSParams : UserControl, IConfigurationTab {
        /// <summary>
        /// Set only by the two radio handlers: 0 when radio_Basic is checked, 1 when radio_Advanced
        /// is. It starts at 0, matching radio_Basic, which the designer checks before the handler
        /// is attached.
        /// </summary>
        private byte optimisationMode;

        /// <summary>
        /// Standardowy konstruktor.
        /// </summary>
        public atGPSParams() {
            InitializeComponent();
            // OpenSubKey returns null when the key does not exist; both that case and a false flag
            // remove the customisation tab.
            Microsoft.Win32.RegistryKey kRegistry = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(AppSettings.REG_PATH, Microsoft.Win32.RegistryKeyPermissionCheck.ReadWriteSubTree);
            if (kRegistry != null) {
                bool customize = getBoolValueFromRegistry(kRegistry, "ATCustomizeGPS");
                if (!customize) {
                    tab_GPSParams.TabPages.Remove(tabPage_Customize);
                }
            }
            else {
                tab_GPSParams.TabPages.Remove(tabPage_Customize);
            }
        }

        /// <summary>
        /// Returns true only when the value exists, is a REG_DWORD and is nonzero. A string such as
        /// "1" or a QWORD value counts as false.
        /// </summary>
        private bool getBoolValueFromRegistry(Microsoft.Win32.RegistryKey key, string name) {
            object oVal = key.GetValue(name);
            if (oVal != null
                    && key.GetValueKind(name) == Microsoft.Win32.RegistryValueKind.DWord
                    && (int)oVal != 0)
                return true;
            return false;
        }

        /// <summary>
        /// Metoda inicjuje pola formatki wartościami docelowymi.
        /// </summary>
        public void InitTab(Configurator.Logic.Device.IDeviceModel deviceModel = null) {
            // Defaults. The time of 1 * 60 * 60 = 3600 is in the control's unit; CreateMemory
            // multiplies it by 100 when writing.
            chkDist.Checked = false;
            nuDist.Value = 500;
            chkTime.Checked = false;
            nuTime.Value = 1 * 60 * 60;
            chkSpeed.Checked = false;
            nuSpeed.Value = 30;
            chkArc.Checked = false;
            nuArc.Value = 15;

            chkIgnorePoints.Checked = true;
            chkIgnoreEvtPoints.Checked = false;
            chkEnergy.Checked = false;
            // Changing the radios here raises their CheckedChanged handlers, so optimisationMode
            // becomes 1, the trackbar is enabled and tableLayoutPanel1 is disabled.
            radio_Basic.Checked = false;
            radio_Advanced.Checked = true;
            trackBar_Accuracy.Value = 1;
            nuAlfa.Value = 65;
            nuHorizontalLimit.Value = 25;

            nuSmax0.Value = 90;
            nuSmax1.Value = 65;
            nuSmax2.Value = 40;

            nuGamma0.Value = 25;
            nuGamma1.Value = 10;
            nuGamma2.Value = 5;

            nuDistance0.Value = 5;
            nuDistance1.Value = 10;
            nuDistance2.Value = 12;

            // Called explicitly because setting Checked raises CheckedChanged only when the value
            // actually changes.
            updateControls();
        }

        /// <summary>
        /// Metoda inicjuje tłumaczenia dla wszystkich etykiet w formatce.
        /// </summary>
        /// <param name="cu">Kultura wybranego języka</param>
        public void InitLocale(System.Globalization.CultureInfo cu) {
            ProgramatorLX.Localization.LocalizationUtils.ApplyResources(this, cu);
        }

        /// <summary>
        /// Metoda przetwarza pamięć urządzenia na wartości w formatce
        /// </summary>
        /// <param name="device">Pamięć urządzenia.</param>
        public void PopulateGUI(Device device) {
            // Each scale is the inverse of the factor CreateMemory applies. For example, a stored
            // speed of 8333 gives 8333 * 0.0036 = 29.9988, and a heading of 150000000 gives 15.
            // NumericUpDown.Value throws if the scaled result lies outside the control's
            // Minimum..Maximum.
            PopulateUI_SubValue(device, new AT_GPS_LENGTH(), chkDist, nuDist, 1);
            PopulateUI_SubValue(device, new AT_GPS_TIMEOUT(), chkTime, nuTime, 0.01M);
            PopulateUI_SubValue(device, new AT_GPS_VELOCITY_THRESHOLD(), chkSpeed, nuSpeed, 0.0036M);
            PopulateUI_SubValue(device, new AT_GPS_HEADING(), chkArc, nuArc, 0.0000001M);

            AT_GPS_ALGCHOICE_TYPE agps_optimize = new AT_GPS_ALGCHOICE_TYPE();
            byte data;
            // When GetParam returns false, the radios keep their current state. The same holds for
            // every parameter read below.
            if (device.GetParam(agps_optimize)) {
                data = agps_optimize.Get();
                if (data == 0) {
                    radio_Basic.Checked = true;
                    radio_Advanced.Checked = false;
                }
                else {
                    radio_Basic.Checked = false;
                    radio_Advanced.Checked = true;
                }
            }

            AT_GPS_IGNOREPOINTS_TYPE ignPoints = new AT_GPS_IGNOREPOINTS_TYPE();
            if (device.GetParam(ignPoints)) {
                data = ignPoints.Get();
                // Each option is one bit of the same byte, tested separately, so any combination
                // of the three checkboxes can be restored.
                chkIgnorePoints.Checked = (data & AT_GPS_IGNOREPOINTS_TYPE.MSK_IgnoreRouteTracking) == AT_GPS_IGNOREPOINTS_TYPE.MSK_IgnoreRouteTracking;
                chkIgnoreEvtPoints.Checked = (data & AT_GPS_IGNOREPOINTS_TYPE.MSK_IgnoreEvents) == AT_GPS_IGNOREPOINTS_TYPE.MSK_IgnoreEvents;
                chkEnergy.Checked = (data & AT_GPS_IGNOREPOINTS_TYPE.MSK_EnergySave) == AT_GPS_IGNOREPOINTS_TYPE.MSK_EnergySave;
            }

            // Uses the overload with no checkbox, so a stored zero is shown as zero rather than
            // treated as disabled.
            PopulateUI_SubValue(device, new AT_GPS_HORIZONTALACC_TYPE(), nuHorizontalLimit, 0.001M);

            AT_GPS_ACCURACY_TYPE gpsAccuracy = new AT_GPS_ACCURACY_TYPE();
            if (device.GetParam(gpsAccuracy)) {
                // The trackbar's Maximum is 2, so a stored value above 2 makes the assignment
                // throw.
                trackBar_Accuracy.Value = (int)gpsAccuracy.Get();
            }

            // When reading, the second constructor argument selects entry 0, 1 or 2. CreateMemory
            // passes (value, index) in the same order.
            PopulateUI_SubValue(device, new AT_GPS_DISTMOD_TYPE(0, 0), nuDistance0, 1);
            PopulateUI_SubValue(device, new AT_GPS_DISTMOD_TYPE(0, 1), nuDistance1, 1);
            PopulateUI_SubValue(device, new AT_GPS_DISTMOD_TYPE(0, 2), nuDistance2, 1);

            PopulateUI_SubValue(device, new AT_GPS_ALFA_TYPE(), nuAlfa, 1);

            PopulateUI_SubValue(device, new AT_GPS_SMAX_TYPE(0, 0), nuSmax0, 0.001M);
            PopulateUI_SubValue(device, new AT_GPS_SMAX_TYPE(0, 1), nuSmax1, 0.001M);
            PopulateUI_SubValue(device, new AT_GPS_SMAX_TYPE(0, 2), nuSmax2, 0.001M);

            PopulateUI_SubValue(device, new AT_GPS_GAMMA_TYPE(0, 0), nuGamma0, 1);
            PopulateUI_SubValue(device, new AT_GPS_GAMMA_TYPE(0, 1), nuGamma1, 1);
            PopulateUI_SubValue(device, new AT_GPS_GAMMA_TYPE(0, 2), nuGamma2, 1);
        }

        /// <summary>
        /// Metoda służąca do przetworzenia stanu urządzenia na kontrolki GUI
        /// dla wartości typu DWORD
        /// </summary>
        /// <param name="device">Urządzenie</param>
        /// <param name="param">Pobrany parametr</param>
        /// <param name="chk">Checkbox wlączający daną opcję</param>
        /// <param name="nu">Kontrolka GUI służąca do wprowadzania wartości</param>
        /// <param name="scale">Skalowanie wartości danej kontrolki</param>
        private void PopulateUI_SubValue(Device device, DWordParam param, CheckBox chk, NumericUpDown nu, decimal scale) {
            // A stored zero means the option is off: the checkbox is cleared and the numeric
            // control keeps its previous value. Any nonzero value checks the box; for example, a
            // length of 500 with scale 1 shows 500.
            if (device.GetParam(param)) {
                uint value = param.Get();
                if (value == 0) {
                    chk.Checked = false;
                    return;
                }
                chk.Checked = true;
                nu.Value = value * scale;
            }
        }

        /// <summary>
        /// Metoda służąca do przetworzenia stanu urządzenia na kontrolki GUI
        /// dla wartości typu BYTE
        /// </summary>
        /// <param name="device">Urządzenie</param>
        /// <param name="param">Pobrany parametr</param>
        /// <param name="chk">Checkbox wlączający daną opcję</param>
        private void PopulateUI_SubValue(Device device, ByteParam param, CheckBox chk) {
            // Only switches the checkbox: zero clears it, any other value sets it.
            if (device.GetParam(param)) {
                uint value = param.Get();
                if (value == 0) {
                    chk.Checked = false;
                    return;
                }
                chk.Checked = true;
            }
        }

        /// <summary>
        /// Metoda służąca do przetworzenia stanu urządzenia na kontrolki GUI
        /// dla wartości typu DWORD
        /// </summary>
        /// <param name="device">Urządzenie</param>
        /// <param name="param">Pobrany parametr</param>
        /// <param name="nu">Kontrolka GUI służąca do wprowadzania wartości</param>
        /// <param name="scale">Skalowanie wartości danej kontrolki</param>
        private void PopulateUI_SubValue(Device device, DWordParam param, NumericUpDown nu, decimal scale) {
            // Always copies the scaled value; there is no checkbox and no zero case.
            if (device.GetParam(param)) {
                uint value = param.Get();
                nu.Value = value * scale;
            }
        }

        /// <summary>
        /// Metoda służąca do przetworzenia stanu urządzenia na kontrolki GUI
        /// dla wartości typu WORD
        /// </summary>
        /// <param name="device">Urządzenie</param>
        /// <param name="param">Pobrany parametr</param>
        /// <param name="nu">Kontrolka GUI służąca do wprowadzania wartości</param>
        /// <param name="scale">Skalowanie wartości danej kontrolki</param>
        private void PopulateUI_SubValue(Device device, WordParam param, NumericUpDown nu, decimal scale) {
            if (device.GetParam(param)) {
                ushort value = param.Get();
                nu.Value = value * scale;
            }
        }

        /// <summary>
        /// Metoda konwertuje wartości w formatce na pamięć urządzenia.
        /// </summary>
        /// <param name="device">Pamięć urządzenia.</param>
        public void CreateMemory(Device device) {
            // When an option is unchecked, its parameter is written with its parameterless
            // constructor.
            if (chkDist.Checked) {
                device.SetParam(new AT_GPS_LENGTH((uint)nuDist.Value));
            }
            else {
                device.SetParam(new AT_GPS_LENGTH());
            }
            if (chkTime.Checked) {
                // Multiplying by 100 is the inverse of the 0.01 scale in PopulateGUI: 3600 is
                // written as 360000.
                device.SetParam(new AT_GPS_TIMEOUT((uint)(nuTime.Value * 100)));
            }
            else {
                device.SetParam(new AT_GPS_TIMEOUT());
            }
            // The three checkboxes are combined into one byte using their masks, matching the bit
            // tests in PopulateGUI.
            byte data = 0;
            if (chkIgnorePoints.Checked) {
                data |= AT_GPS_IGNOREPOINTS_TYPE.MSK_IgnoreRouteTracking;
            }
            if (chkIgnoreEvtPoints.Checked) {
                data |= AT_GPS_IGNOREPOINTS_TYPE.MSK_IgnoreEvents;
            }
            if (chkEnergy.Checked) {
                data |= AT_GPS_IGNOREPOINTS_TYPE.MSK_EnergySave;
            }

            device.SetParam(new AT_GPS_IGNOREPOINTS_TYPE(data));

            if (chkSpeed.Checked) {
                // Converts the control value to the stored unit. For example, 30 * 1000 * 1000 /
                // 3600 = 8333.33, which the cast truncates to 8333; reading it back gives 29.9988.
                decimal tmp = (((nuSpeed.Value * 1000) * 1000) / 3600);
                device.SetParam(new AT_GPS_VELOCITY_THRESHOLD((uint)tmp));
                // A heading is written only when the speed option is on, matching updateControls,
                // which disables chkArc otherwise. For example, 15 is written as 150000000.
                if (chkArc.Checked)
                    device.SetParam(new AT_GPS_HEADING((uint)(nuArc.Value * 10000000)));
                else
                    device.SetParam(new AT_GPS_HEADING());
            }
            else {
                // With speed off, both the speed and heading parameters are reset, whatever chkArc
                // shows.
                device.SetParam(new AT_GPS_VELOCITY_THRESHOLD());
                device.SetParam(new AT_GPS_HEADING());
            }

            // Written from the field, not from the radios, so it depends on the radio handlers
            // having run.
            device.SetParam(new AT_GPS_ALGCHOICE_TYPE(optimisationMode));
            // The cast binds before the multiplication, so the control value is truncated to a
            // whole number first: 25 is written as 25000 and read back with the 0.001 scale.
            device.SetParam(new AT_GPS_HORIZONTALACC_TYPE((uint)nuHorizontalLimit.Value * 1000));
            device.SetParam(new AT_GPS_ACCURACY_TYPE((byte)trackBar_Accuracy.Value));

            device.SetParam(new AT_GPS_DISTMOD_TYPE((uint)nuDistance0.Value, 0));
            device.SetParam(new AT_GPS_DISTMOD_TYPE((uint)nuDistance1.Value, 1));
            device.SetParam(new AT_GPS_DISTMOD_TYPE((uint)nuDistance2.Value, 2));

            device.SetParam(new AT_GPS_GAMMA_TYPE((uint)nuGamma0.Value, 0));
            device.SetParam(new AT_GPS_GAMMA_TYPE((uint)nuGamma1.Value, 1));
            device.SetParam(new AT_GPS_GAMMA_TYPE((uint)nuGamma2.Value, 2));

            // Uses the same truncate-then-scale order as the horizontal limit: 90 is written as
            // 90000.
            device.SetParam(new AT_GPS_SMAX_TYPE((uint)nuSmax0.Value * 1000, 0));
            device.SetParam(new AT_GPS_SMAX_TYPE((uint)nuSmax1.Value * 1000, 1));
            device.SetParam(new AT_GPS_SMAX_TYPE((uint)nuSmax2.Value * 1000, 2));

            device.SetParam(new AT_GPS_ALFA_TYPE((ushort)nuAlfa.Value));
        }

        private byte BoolToByte(bool value) {
            if (value) return (byte)1;
            else return (byte)0;
        }

        /// <summary>
        /// Performs no checks; every combination of control values is accepted.
        /// </summary>
        public bool ValidateConfig() {
            return true;
        }

        private void chk_CheckedChanged(object sender, EventArgs e) {
            updateControls();
        }

        /// <summary>
        /// chkArc can be used only while speed is enabled, and nuArc only when both chkSpeed and
        /// chkArc are checked. The horizontal limit is editable when either ignore option is
        /// checked.
        /// </summary>
        private void updateControls() {
            nuDist.Enabled = chkDist.Checked;
            nuTime.Enabled = chkTime.Checked;
            nuSpeed.Enabled = chkSpeed.Checked;
            chkArc.Enabled = chkSpeed.Checked;
            nuArc.Enabled = chkArc.Checked && chkArc.Enabled;

            lblHorizonatalAccuracy.Enabled = chkIgnoreEvtPoints.Checked || chkIgnorePoints.Checked;
            nuHorizontalLimit.Enabled = chkIgnoreEvtPoints.Checked || chkIgnorePoints.Checked;
        }

        /// <summary>
        /// Selecting either radio clears the other, so both handlers run on every change and set
        /// optimisationMode to the same value. The distance, speed and heading group in
        /// tableLayoutPanel1 is active only in basic mode; chkTime and nuTime sit outside that
        /// panel and stay active.
        /// </summary>
        private void radioButton2_CheckedChanged(object sender, EventArgs e) {
            tableLayoutPanel1.Enabled = radio_Basic.Checked;
            if (radio_Basic.Checked)
                optimisationMode = 0x00;
            else
                optimisationMode = 0x01;
       }

        /// <summary>
        /// The accuracy trackbar is usable only in advanced mode.
        /// </summary>
        private void radio_Advanced_CheckedChanged(object sender, EventArgs e) {
            trackBar_Accuracy.Enabled = radio_Advanced.Checked;
            if (radio_Advanced.Checked)
                optimisationMode = 0x01;
            else
                optimisationMode = 0x00;
        }
    }
}
