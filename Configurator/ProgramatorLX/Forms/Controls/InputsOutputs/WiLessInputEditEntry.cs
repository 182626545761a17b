/*
 * Dialog for adding or editing a wireless input: the user picks an input number and types a hex
 * serial number, from which the device type is looked up and displayed. OK is enabled only when an
 * input is selected and the serial has 7 hex digits for a known device type that is not rejected.
 * On OK the values go into Model, with the shown 1-based input turned 0-based. The caller checks
 * IsCancelled after the form closes and then reads Model. The second constructor preloads an
 * existing entry.
 */
using Configurator.Devices.Wireless.WirelessDeviceInfoDetails;
using Configurator.Devices.Wireless;
using IWiLessDeviceInfo = Configurator.Devices.Wireless.IWirelessDeviceInfo;
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Resources;
using ProgramatorLX.Devices.Wireless.WirelessDeviceInfoDetails;
using System.ComponentModel;

namespace ProgramatorLX.Forms.Controls.InputsOutputs
{
    public partial class WiLessInputEditEntry : Form
    {
        public class WiLessInputEditEntryModel
        {
            public uint InputNumber { get; set; }
            public uint SerialNumber { get; set; }
        }
        public WiLessInputEditEntryModel Model { get; set; }

        /// <summary>
        /// Built from WiLessInputControl's type, so device-name strings come from that control's
        /// resources, not this form's.
        /// </summary>
        private ComponentResourceManager resManager;

        /// <summary>
        /// Each flag is set by its own event handler and combined in checkOkButton.
        /// </summary>
        private bool inputOk;
        private bool serialNumberOk;

        /// <summary>
        /// Starts true, so closing the window any way other than OK counts as cancelled.
        /// </summary>
        private bool cancelled = true;
        private String serialNumber = "";

        private OldCpxWiLessDevicesSerializer deviceSerializer = new OldCpxWiLessDevicesSerializer();


        #region constructors
        public WiLessInputEditEntry(int[] availiableInputs)
        {
            InitializeComponent();
            resManager = new ComponentResourceManager(typeof(WiLessInputControl));

            foreach (int input in availiableInputs)
            {
                inputComboBox.Items.Add(input);
            }
            // Selecting the first entry fires SelectedIndexChanged, which sets inputOk before the
            // OK check below.
            if( availiableInputs.Length>0 )
                inputComboBox.SelectedItem = availiableInputs[0];

            Model = new WiLessInputEditEntryModel();
            checkOkButton();
        }

        public WiLessInputEditEntry(int[] availiableInputs, WiLessInputEditEntryModel Model)
            : this(availiableInputs)
        {
            this.Model = Model;

            // Setting the text runs the TextChanged handler, which validates the serial and fills
            // in the device type.
            serialNumberTextBox.Text = Model.SerialNumber.ToString("X");
            // Shown 1-based: stored InputNumber 3 appears as 4 at the top of the list and is
            // selected.
            inputComboBox.Items.Insert(0, Model.InputNumber + 1);
            inputComboBox.SelectedItem = Model.InputNumber + 1;
            inputComboBox.Select();
        }
        #endregion

        private void cancelButton_Click(object sender, EventArgs e)
        {
            cancelled = true;
            this.Close();
        }

        public bool IsCancelled()
        {
            return cancelled;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Reverses the 1-based display (4 back to 3); the serial is parsed as hex.
            Model.InputNumber = UInt32.Parse(inputComboBox.SelectedItem.ToString()) - 1;
            Model.SerialNumber = UInt32.Parse(serialNumberTextBox.Text, System.Globalization.NumberStyles.HexNumber, System.Globalization.NumberFormatInfo.CurrentInfo);

            cancelled = false;
            this.Close();
        }

        private void serialNumberTextBox_TextChanged(object sender, EventArgs e)
        {
            String number = serialNumberTextBox.Text;
            UInt32 value = 0;
            // Padding with '9' up to 7 characters lets partial input parse: "1A" becomes
            // "1A99999". A non-hex character, or a value too big for a uint, fails. That case
            // reverts to the last accepted text, and the padded value is what the device lookup
            // uses.
            if (!UInt32.TryParse(number.PadRight(7, '9'), System.Globalization.NumberStyles.HexNumber, System.Globalization.NumberFormatInfo.CurrentInfo, out value) &&
                number != string.Empty)
            {
                // Setting Text re-enters this handler with the earlier accepted text, which parses
                // and takes the other branch.
                serialNumberTextBox.Text = this.serialNumber;
                serialNumberTextBox.SelectionStart = serialNumberTextBox.Text.Length;
            }
            else
            {
                this.serialNumber = serialNumberTextBox.Text;

                Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceDeviceSerialization.WiLessDeviceDataBox dataBox = OldCpxWiLessDevicesSerializer.GetWiLessDeviceDataBoxFromSn( value );

                deviceTypeTextBox.Text = resManager.GetString(dataBox.nameString);

                // Rc10 and P300 serials are recognized but rejected, showing the error label.
                bool showErrorSign = dataBox.type == typeof(Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceInfoClasses.Rc10DeviceInfo) || dataBox.type == typeof(Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceInfoClasses.P300DeviceInfo);
                // Example: "1A2B3C4" of a known accepted type passes, while the 6-digit "1A2B3C"
                // fails even though a type is shown.
                serialNumberOk = !(dataBox.type == typeof(Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceInfoClasses.UnknownDeviceInfo)) && !(showErrorSign) && (number.Length == 7);

                if (showErrorSign)
                    errorLabel.Show();
                else
                    errorLabel.Hide();

                checkOkButton();
            }
        }

        private void checkOkButton()
        {
            okButton.Enabled = inputOk && serialNumberOk;
        }

        private void inputComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            inputOk = inputComboBox.SelectedIndex >= 0;
            checkOkButton();
        }
    }
}
