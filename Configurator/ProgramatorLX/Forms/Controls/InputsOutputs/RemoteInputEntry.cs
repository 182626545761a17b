/*
 * A row control for one wireless remote: a read-only hex serial, a user choice and four
 * button-function choices, loaded from and saved to a Memory.Device under its line id. Setting the
 * serial fires textSerialNumber_TextChanged, which parses it as hex, asks
 * OldCpxWiLessDevicesSerializer for a type name, recolours the text and sets IsValid.
 * GetDeviceData and SetDeviceData map combo indexes to CPX_KEYSWITCH_USERS and
 * CPX_KEYSWITCH_BUTTONS params. SetLocale reloads resource texts for a culture and keeps the
 * selections. Clicks toggle a selection shown by background colour, and key presses are routed to
 * FocuChanger.
 */
using Configurator.Devices.Wireless.WirelessDeviceInfoDetails;
using Configurator.Devices.Wireless;
using IWiLessDeviceInfo = Configurator.Devices.Wireless.IWirelessDeviceInfo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ProgramatorLX;
using ProgramatorLX.Common;
using ProgramatorLX.Devices;
using Memory;
using ProgramatorLX.Devices.Wireless;
using System.Resources;
using System.Globalization;
using System.Threading;


namespace ProgramatorLX.Forms.Controls.InputsOutputs
{
    public partial class RemoteInputEntry : UserControl
    {
        public bool isSelected;

        /// <summary>
        /// Set to true only when a serial resolves to a known type, and set back to false only by
        /// ClearInput.
        /// </summary>
        private bool dataValid = false;
        public bool IsValid
        {
            get { return dataValid; }
        }

        /// <summary>
        /// The remote's line number, appended to the id label, used as TabIndex and as the key for
        /// both device params.
        /// </summary>
        int lineId;

        /// <summary>
        /// Must be assigned before any key press reaches KeyDownTable, which calls it directly.
        /// </summary>
        public FocusChanger FocuChanger { get; set; }

        private List<string> functionList = new List<string>();

        public RemoteInputEntry(int id)
        {
            InitializeComponent();
            // Appends the id to the designer's label text, so id 3 gives the resource label
            // followed by " 3".
            labelRemoteId.Text += " " + id.ToString();
            lineId = id;
            this.TabIndex = id;
            // At this point labelRemoteType still holds its resource text, so buttons 3 and 4 are
            // enabled unless that text is "P300".
            EnableEntry(true);

        }

        /// <summary>
        /// Index 0 exists in every combo because the designer fills their items before this can
        /// run.
        /// </summary>
        public void Init()
        {
            comboUser.SelectedIndex = 0;
            comboButton1.SelectedIndex = 0;
            comboButton2.SelectedIndex = 0;
            comboButton3.SelectedIndex = 0;
            comboButton4.SelectedIndex = 0;
        }

        public void SetLocale(System.Globalization.CultureInfo cul)
        {
            ComponentResourceManager resources = new ComponentResourceManager(this.GetType());
            this.SuspendLayout();

            // ApplyResources overwrites Text on the control and on each child by Name, so the id
            // suffix and the type label have to be rebuilt below.
            resources.ApplyResources(this, "$this", cul);

            foreach (Control control in this.Controls)
            {
                resources.ApplyResources(control, control.Name, cul);
            }

            updateCmbTexts(resources, cul, comboButton1, "comboButton1");
            updateCmbTexts(resources, cul, comboButton2, "comboButton2");
            updateCmbTexts(resources, cul, comboButton3, "comboButton3");
            updateCmbTexts(resources, cul, comboButton4, "comboButton4");
            updateCmbTexts(resources, cul, comboUser, "comboUser");

            // Rebuilds the id suffix from lineId, because ApplyResources replaced the label text.
            labelRemoteId.Text = resources.GetString("labelRemoteId.Text", cul) + " " + lineId.ToString();

            uint serial = 0;
            // The serial is read as hex, so "1A2B" gives 6699. Empty or non-hex text leaves the
            // type label with its resource text.
            if (uint.TryParse(textSerialNumber.Text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out serial))
            {
                labelRemoteType.Text = OldCpxWiLessDevicesSerializer.CheckSerialToString(serial);

                // The serializer reports unknown serials as "None", which is shown as the
                // localized noType string.
                if (labelRemoteType.Text == "None")
                    labelRemoteType.Text = resources.GetString("noType", cul);
            }
            

            this.ResumeLayout();
        }

        public Control[] GetControls()
        {
            // Returns the serial box, the user combo and the four button combos, in that order.
            return new Control[] { textSerialNumber, comboUser, comboButton1, comboButton2, comboButton3, comboButton4 };
        }

        /// <summary>
        /// Keeps the item count and the selection, and rebuilds each item from its resource key.
        /// Index 0 uses "&lt;name&gt;.Items" and index i uses "&lt;name&gt;.Items&lt;i&gt;", so
        /// comboButton1 with 11 items reads .Items through .Items10. GetString is called without
        /// cu, so it uses the thread's current UI culture.
        /// </summary>
        private void updateCmbTexts(ComponentResourceManager resources, CultureInfo cu, ComboBox control, string controlName)
        {
            int counter = control.Items.Count;
            int selected = control.SelectedIndex;
            control.Items.Clear();
            object[] items = new object[counter];
            for (int i = 0; i < counter; i++)
            {
                string name;
                if (i > 0)
                    name = controlName + ".Items" + i.ToString();
                else
                    name = controlName + ".Items";

                String text = resources.GetString(name);
                items[i] = text;
            }
            control.Items.AddRange(items);
            // Clear resets SelectedIndex to -1, so the saved index is restored here.
            control.SelectedIndex = selected;                
        }

        public void SetDeviceSerial(ISupportOldRsSnapWithSnAndLine device)
        {
            // Writes the serial as uppercase hex with no leading zeros, so 255 becomes "FF".
            // Setting Text fires TextChanged, which validates the serial.
            textSerialNumber.Text = device.Sn.ToString("X");
        }

        public void SetDeviceSerial(string serial)
        {
            textSerialNumber.Text = serial;
        }

        public void ResetSerial()
        {
            // Clearing fires TextChanged with empty text, which turns the box red and shows
            // noType.
            textSerialNumber.Clear();
        }

        public void ResetControl()
        {
            // Leaves the combos and dataValid as they are, unlike ClearInput.
            ResetSerial();
            EnableEntry(true);
        }

        public void Deselect()
        {
            isSelected = false;
            this.BackColor = Color.Transparent;
        }

        private void textSerialNumber_TextChanged(object sender, EventArgs e)
        {
            uint resultP = 0;
            // Empty text shows noType and returns early, without changing dataValid or enabling
            // anything.
            if (textSerialNumber.Text.Length == 0)
            {
                textSerialNumber.ForeColor = Color.Red;
                
                ComponentResourceManager resources = new ComponentResourceManager(this.GetType());
                CultureInfo cul = Thread.CurrentThread.CurrentCulture;                
                labelRemoteType.Text = resources.GetString("noType", cul);
                return;
            }


            // Text that is not hex skips the whole block, so the colour and type label keep their
            // previous state.
            if (uint.TryParse(textSerialNumber.Text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out resultP))
            {
                labelRemoteType.Text = OldCpxWiLessDevicesSerializer.CheckSerialToString(resultP);

                ComponentResourceManager resources = new ComponentResourceManager(this.GetType());
                CultureInfo cul = Thread.CurrentThread.CurrentCulture;
                if (labelRemoteType.Text == "None")
                    labelRemoteType.Text = resources.GetString("noType", cul);


                // Asks the serializer again instead of comparing the label, because the label may
                // already hold the localized noType.
                if (OldCpxWiLessDevicesSerializer.CheckSerialToString(resultP) != "None")
                {
                    textSerialNumber.ForeColor = Color.Black;
                    EnableEntry(true);
                    dataValid = true;
                    return;
                }
                else
                {
                    textSerialNumber.ForeColor = Color.Red;
                }
            }
        }

        private void EnableEntry(bool enable)
        {
            labelRemoteType.Enabled = enable;
            
            comboButton1.Enabled = enable;
            comboButton2.Enabled = enable;

            // A "P300" remote uses only two buttons, so combos 3 and 4 stay disabled whatever
            // enable is. This depends on the label being set before the call.
            if (labelRemoteType.Text == "P300")
            {
                comboButton3.Enabled = false;
                comboButton4.Enabled = false;
            }
            else
            {
                comboButton3.Enabled = enable;
                comboButton4.Enabled = enable;
            }
            

            comboUser.Enabled = enable;
        }

        public void ClearInput()
        {
            ComponentResourceManager resources = new ComponentResourceManager(this.GetType());
            CultureInfo cul = Thread.CurrentThread.CurrentCulture;
            labelRemoteType.Text = resources.GetString("noType", cul);
            // Resetting the text fires TextChanged, which sets noType again.
            textSerialNumber.ResetText();

            comboButton1.SelectedIndex = 0;
            comboButton2.SelectedIndex = 0;
            comboButton3.SelectedIndex = 0;
            comboButton4.SelectedIndex = 0;
            comboUser.SelectedIndex = 0;

            dataValid = false;            
        }

        public void GetDeviceData(Memory.Device device)
        {
            CPX_KEYSWITCH_USERS userConfig = new CPX_KEYSWITCH_USERS(lineId, 0);
            CPX_KEYSWITCH_BUTTONS buttonConfig = new CPX_KEYSWITCH_BUTTONS(lineId, 0u);

            if (device.GetParam(userConfig))
            {
                uint value = userConfig.Get();
                // A stored user value beyond the combo's items falls back to index 0. If GetParam
                // fails, the combo is left unchanged.
                if (value < comboUser.Items.Count)
                    comboUser.SelectedIndex = (int)value;
                else
                    comboUser.SelectedIndex = 0;
            }

            if (device.GetParam(buttonConfig))
            {
                uint value = buttonConfig.Get();
                byte[] configs = new byte[4];

                for (int i = 0; i < 4; i++)
                {
                    // Splits the packed value into four per-button codes. Each code is checked
                    // against comboButton1's item count, which is 11 for all four combos.
                    configs[i] = CPX_KEYSWITCH_BUTTONS.GetKeyConfig(i, value);
                    if (configs[i] >= comboButton1.Items.Count)
                        configs[i] = 0;
                }

                comboButton1.SelectedIndex = configs[0];
                comboButton2.SelectedIndex = configs[1];
                comboButton3.SelectedIndex = configs[2];
                comboButton4.SelectedIndex = configs[3];
            }
        }

        public void SetDeviceData(Memory.Device device)
        {
            CPX_KEYSWITCH_USERS userConfig = new CPX_KEYSWITCH_USERS(lineId, (byte)comboUser.SelectedIndex);
            device.SetParam(userConfig);

            // Packs the four button indexes into the single value stored under lineId.
            uint buttonParam = CPX_KEYSWITCH_BUTTONS.ReturnConfigValue(
                (byte)comboButton1.SelectedIndex,
                (byte)comboButton2.SelectedIndex,
                (byte)comboButton3.SelectedIndex,
                (byte)comboButton4.SelectedIndex);
            CPX_KEYSWITCH_BUTTONS buttonConfig = new CPX_KEYSWITCH_BUTTONS(lineId, buttonParam);
            device.SetParam(buttonConfig);
        }


        private void RemoteInputEntry_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicks on the control and on both labels toggle the selection; a selected row is
            // dark gray.
            isSelected = !isSelected;
            if (isSelected)
            {
                this.BackColor = Color.DarkGray;
            }
            else
            {
                this.BackColor = Color.Transparent;
            }
        }

        private void RemoteInputEntry_MouseEnter(object sender, EventArgs e)
        {
            this.BackColor = Color.LightGray;
        }

        private void RemoteInputEntry_MouseLeave(object sender, EventArgs e)
        {
            // Restores the colour after the light-gray hover, based on the selection.
            if (isSelected)
            {
                this.BackColor = Color.DarkGray;
            }
            else
            {
                this.BackColor = Color.Transparent;
            }
        }

        private void KeyDownTable(object sender, KeyEventArgs e)
        {
            // Marks the key as handled when FocuChanger moved focus, so the control does not also
            // act on it.
            if (FocuChanger.ChangeFocus(sender as Control, e.KeyCode))
                e.Handled = true;
        }

    }
}
