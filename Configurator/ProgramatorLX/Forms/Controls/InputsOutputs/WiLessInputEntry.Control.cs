/*
 * Hosts one wireless input line as a row of a serial box, detector type label, description label,
 * line label and selection check box. A serial enters through SetDeviceSerial, which fills the
 * read-only text box; its TextChanged handler works out the detector type and the validity flag,
 * and SetupDescription fills the description from the device data box. SetLocale reapplies
 * resources per child control name and then rebuilds the type, line and description texts for the
 * new culture. ClearInput returns the row to its empty, invalid state.
 */
using Configurator.Devices.Wireless.WirelessDeviceInfoDetails;
using Configurator.Devices.Wireless;
using IWiLessDeviceInfo = Configurator.Devices.Wireless.IWirelessDeviceInfo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
using ProgramatorLX.Devices.Wireless;
using System.Drawing;
using ProgramatorLX.Devices.Wireless.WirelessDeviceInfoDetails;
using Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceDeviceSerialization;
namespace ProgramatorLX.Forms.Controls.InputsOutputs
{
    public class WiLessInputEntry : WiLessInputEntryBase
    {
        private OldCpxWiLessDevicesSerializer serializer = new OldCpxWiLessDevicesSerializer();
        /// <summary>
        /// Set true only by textSerial_TextChanged for a serial of a known type, and set false by
        /// ClearInput.
        /// </summary>
        private bool dataValid = false; 
        public int lineId;
        private bool isMixedInput;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelLineId;
        private System.Windows.Forms.TextBox textSerial;
        private System.Windows.Forms.Label labelDetectorType;
        public System.Windows.Forms.CheckBox cbCheckLine;
        private System.Windows.Forms.Label descriptionLabel;
        /// <summary>
        /// In this overload the line label gets the id as a suffix and the mixed-mode flag is
        /// stored; the other overloads leave isMixedInput false.
        /// </summary>
        public WiLessInputEntry(int id, bool mixedMode)
        {
            InitializeComponent();
            labelLineId.Text = labelLineId.Text + " " + id.ToString();
            lineId = id;
            isMixedInput = mixedMode;
        }
        public WiLessInputEntry()
        {
            InitializeComponent();
            labelLineId.Text = labelLineId.Text + " ???";
            // int.MinValue and the " ???" suffix mark a row built without a line id.
            lineId = int.MinValue;
        }
        public WiLessInputEntry(int id)
        {
            InitializeComponent();
            labelLineId.Text = labelLineId.Text + " " + id.ToString();
            lineId = id;
        }
        public bool IsValid
        {
            get { return dataValid; }
        }
        public override bool IsSelected
        {
            get { return cbCheckLine.Checked; }
            set { cbCheckLine.Checked = value; }
        }
        public override string TextSerial
        {
            get
            {
                return textSerial.Text;
            }
        }

        /// <summary>
        /// Formats the serial number as uppercase hex, for example 255 becomes "FF", and passes it
        /// to the string overload.
        /// </summary>
        public override void SetDeviceSerial(IWiLessDeviceInfo device)
        {
            SetDeviceSerial(device.Sn.ToString("X"));
        }
        public override void SetDeviceSerial(string serial)
        {
            // Setting the text first raises textSerial_TextChanged, so the type label and validity
            // are updated before the description.
            textSerial.Text = serial;
            // Parses the text back as hex, so "FF" gives 255; text that is not hex makes
            // uint.Parse throw.
            SetupDescription(uint.Parse(serial, NumberStyles.HexNumber, NumberFormatInfo.CurrentInfo));
        }
        public void ResetSerial()
        {
            ClearInput();
        }
        public void WilessLineName(int id, string lineName)
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(Tabs.Cpx.InputsOutputs));
            // Builds the default line label from the resource text and the id, for example "Input
            // 3" for id 3 if the resource holds "Input".
            String inputString = resources.GetString("cblPartInput.Text") + " " + id.ToString();
            // A custom name is shown as given, while the default name gets the id as a prefix,
            // giving "3.Input 3" in that example.
            if (lineName != inputString)
            {
                labelLineId.Text = lineName;
            }
            else
            {
                labelLineId.Text = id.ToString() + "." + inputString;
            }
        }

        public override void SetLocale(CultureInfo cul)
        {
            var resources = new System.ComponentModel.ComponentResourceManager(GetType());
            this.SuspendLayout();
            // Resources are applied to the control itself and then to each child by its Name, so
            // child names must match the resource keys set in InitializeComponent.
            resources.ApplyResources(this, "$this", cul);
            foreach(Control c in Controls)
            {
                resources.ApplyResources(c, c.Name, cul);
            }
            UInt32 serialVal;
            // If the text does not parse, serialVal is left at 0 and that value is passed to
            // SetupDescription below.
            if(UInt32.TryParse(textSerial.Text,NumberStyles.HexNumber,CultureInfo.InvariantCulture,out serialVal))
            {
                labelDetectorType.Text = OldCpxWiLessDevicesSerializer.CheckSerialToString(serialVal);
                if(labelDetectorType.Text == "None")
                {
                    labelDetectorType.Text = resources.GetString("noType",cul);
                }
            }

            // Rebuilds the label from the resource text and lineId, which replaces any name set by
            // WilessLineName.
            labelLineId.Text = resources.GetString("labelLineId.Text",cul) + " " + lineId.ToString();
            SetupDescription(serialVal);

            
            this.ResumeLayout();
        }
        /// <summary>
        /// Reloads the combo box items from resource keys named controlName.Items,
        /// controlName.Items1, controlName.Items2 and so on, keeping the item count and restoring
        /// the old selected index.
        /// </summary>
        private void updateCmbTexts(ComponentResourceManager resources,CultureInfo cu,ComboBox control,string controlName)
        {
            int items = control.Items.Count;
            int oldindex = control.SelectedIndex;
            control.Items.Clear();
            object[] newItems = new object[items];
            for (int i = 0; i < items; i++)
            {
                string newString = resources.GetString(controlName + ".Items" + (i > 0 ? i.ToString() : ""));
                newItems[i]=newString;
            }
            control.Items.AddRange(newItems);
            control.SelectedIndex = oldindex;
        }


        private void textSerial_TextChanged(object sender, EventArgs e)
        {
            UInt32 serial=0;
            // An empty text, as after ClearInput, turns the text red and leaves the type label and
            // validity flag untouched.
            if (textSerial.Text.Length==0)
            {
                textSerial.ForeColor = Color.Red;
                return;
            }
            if (UInt32.TryParse(textSerial.Text,NumberStyles.HexNumber,CultureInfo.InvariantCulture,out serial))
            {
                labelDetectorType.Text = OldCpxWiLessDevicesSerializer.CheckSerialToString(serial);
                //Resource manager
                var resources = new System.ComponentModel.ComponentResourceManager(GetType());
                var cul = Thread.CurrentThread.CurrentCulture;
                // "None" from the serializer is replaced by the localized noType text.
                if(labelDetectorType.Text == "None")
                {
                    labelDetectorType.Text = resources.GetString("noType",cul);
                }
                // Only a serial of a known type marks the data valid.
                if (OldCpxWiLessDevicesSerializer.CheckSerialToString(serial) != "None")
                {
                    textSerial.ForeColor = Color.Black;
                    dataValid = true;
                }
                else
                {
                    textSerial.ForeColor = Color.Red;
                }
            }
        }
        private void EnableEntry(bool enable)
        {
            labelDetectorType.Enabled = enable;
        }
        public void ClearInput()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(GetType());
            var cul = Thread.CurrentThread.CurrentCulture;
            labelDetectorType.Text = resources.GetString("noType", cul);
            // Resetting the text raises TextChanged with an empty text; dataValid is cleared after
            // that call.
            textSerial.ResetText();
            dataValid = false;
        }
        private void cbCheckLine_CheckedChanged(object sender, EventArgs e)
        {
            IsSelected = cbCheckLine.Checked;
        }

        /// <summary>
        /// setup description to input line label
        /// </summary>
        /// <param name="serial"></param>
        private void SetupDescription(UInt32 serial)
        {
            // The data box's nameString is used as a resource key in WiLessInputControl's
            // resources.
            var db = OldCpxWiLessDevicesSerializer.GetWiLessDeviceDataBoxFromSn(serial);
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(WiLessInputControl));
            this.descriptionLabel.Text = resources.GetString(db.nameString);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: each child gets its properties from resources under its own name, which
        /// are the names SetLocale later uses as keys.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WiLessInputEntry));
            this.textSerial = new System.Windows.Forms.TextBox();
            this.labelDetectorType = new System.Windows.Forms.Label();
            this.labelLineId = new System.Windows.Forms.Label();
            this.cbCheckLine = new System.Windows.Forms.CheckBox();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // textSerial
            // 
            resources.ApplyResources(this.textSerial, "textSerial");
            this.textSerial.Name = "textSerial";
            this.textSerial.ReadOnly = true;
            this.textSerial.TextChanged += new System.EventHandler(this.textSerial_TextChanged);
            // 
            // labelDetectorType
            // 
            resources.ApplyResources(this.labelDetectorType, "labelDetectorType");
            this.labelDetectorType.Name = "labelDetectorType";
            // 
            // labelLineId
            // 
            resources.ApplyResources(this.labelLineId, "labelLineId");
            this.labelLineId.Name = "labelLineId";
            // 
            // cbCheckLine
            // 
            resources.ApplyResources(this.cbCheckLine, "cbCheckLine");
            this.cbCheckLine.Name = "cbCheckLine";
            this.cbCheckLine.UseVisualStyleBackColor = true;
            this.cbCheckLine.CheckedChanged += new System.EventHandler(this.cbCheckLine_CheckedChanged);
            // 
            // descriptionLabel
            // 
            resources.ApplyResources(this.descriptionLabel, "descriptionLabel");
            this.descriptionLabel.Name = "descriptionLabel";
            // 
            // WiLessInputEntry
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.cbCheckLine);
            this.Controls.Add(this.textSerial);
            this.Controls.Add(this.labelDetectorType);
            this.Controls.Add(this.labelLineId);
            this.Name = "WiLessInputEntry";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
