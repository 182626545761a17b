/*
 * Shows a dialog that ties a wireless device, identified by a typed serial number, to one input or
 * output line of a device. The constructor turns the available input numbers, their names and the
 * output numbers into WirelessLine entries bound to the combo box; the editing constructor then
 * preloads the serial text and selects the line matching the supplied model. Every change to the
 * serial text or the combo selection re-runs ValidateSettings, which sets the error text and the
 * device-type label and decides whether OK is enabled. OK writes the chosen class, line number and
 * parsed serial into Model and clears the cancelled flag; callers read IsCancelled and Model after
 * the dialog closes.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;

using Resources;
using Configurator.Resources;
using Configurator.Logic.Device;
using Configurator.Devices.Wireless;
using Configurator.Devices.Wireless.WirelessDeviceInfoDetails;
using WirelessDeviceDeviceSerialization = Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceDeviceSerialization;
using Domain.Device.Wireless;
using Configurator.Logic.Device.Memory.Parameters.CPX;
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Forms.Controls.InputsOutputs
{
    /// <summary>
    /// NOTE:
    /// This form is used at editing the existing wireless device.
    /// Due to an API inheritance between the new (HAL-based) wireless system and the old (CPX) one, each call to one of those
    /// systems works intrinsically within its standart, however external API calls are being done in conformity with an old
    /// CPX system:
    ///   - all the input methods of this form (that are used for its control from outside, but not from its internal controls)
    ///        are intended to work with the CPX sets of input numbers (1..8 for CPX Inputs, 1..8 for Remote Inputs, and 1..16 
    ///        for outputs);
    ///   - all the public Model in this dialog are operate with the device HAL class (input 1..7, and there is no such thing 
    ///        as "remote", because we consider it INPUT_CLASS) and serial as a DWORD value (nut a string).
    /// </summary>
    public class WiLessDeviceEditEntry : Form
    {
        /* The readonly because we don't want to change the link to the key manager once it is created */
        private readonly OtherDefaultCultureComponentResourceManager resManagerIC;
        /// <summary>
        /// Set only by the combo's SelectedIndexChanged handler; until that handler has seen a
        /// selected index of zero or more, ValidateSettings keeps OK disabled.
        /// </summary>
        bool inputOk;
        /// <summary>
        /// Recomputed by ValidateSettings as "class known and length equals the expected serial
        /// length", and forced false whenever error text is shown.
        /// </summary>
        bool serialNumberOk;
        IDeviceModel deviceModel;

        /// <summary>
        /// Display wrapper whose ToString prefers the wireless line name and falls back to the
        /// special input name when the line name is null or empty.
        /// </summary>
        private class CbHelperForRichLineNames
        /// service class to build nice combo lines whan outputs and inputs are mixed together  
        {
            public readonly string SpecialInputName;
            public readonly string WilessLineName;
            public CbHelperForRichLineNames(string specialInputName, string wilessLinename)
            {
                SpecialInputName = specialInputName;
                WilessLineName = wilessLinename;
            }
            public override string ToString()
            {
                if (string.IsNullOrEmpty(WilessLineName)) return SpecialInputName;
                else return WilessLineName;
            }
        }


        #region Constructor

        /// <summary>
        /// Create a dialog window to add a new remote device
        /// </summary>
        /// <param name="deviceModel"></param>
        /// <param name="availiableInputs"></param>
        /// <param name="wilessLinesNames"></param>
        /// <param name="availiableOutputs"></param>
        /// <returns></returns>
        public static WiLessDeviceEditEntry CreateToAddNewEntry(IDeviceModel deviceModel, int[] availiableInputs, 
                                                                String[]wilessLinesNames, int[] availiableOutputs)
        {
            // Uses the adding constructor, so Model starts as a fresh WiLessInputEditEntryModel
            // with default values.
            return new WiLessDeviceEditEntry(deviceModel, availiableInputs, wilessLinesNames, availiableOutputs);
        }

        /// <summary>
        /// Create a dialog window to edit an existing remote device
        /// </summary>
        /// <param name="deviceModel"></param>
        /// <param name="availiableInputs"></param>
        /// <param name="Model">model for this window</param>
        /// <param name="wilessLinesNames"></param>
        /// <param name="selectedItemLineName"></param>
        /// <param name="availiableOutputs">with numbers of available outputs (for example, {2, 4, 6 , 8}. etc.)</param>
        /// <returns></returns>
        public static WiLessDeviceEditEntry CreateToEditExistingEntry(IDeviceModel deviceModel, int[] availiableInputs,
                                                                WiLessInputEditEntryModel Model, 
                                                                String[] wilessLinesNames,  string selectedItemLineName,
                                                                int[] availiableOutputs)
        {
            WiLessDeviceEditEntry retVal = new WiLessDeviceEditEntry(deviceModel, availiableInputs, 
                                                                Model, wilessLinesNames, selectedItemLineName, availiableOutputs);
            // Once the dialog is visible, Shift+Tab and then Tab are sent to it, moving focus one
            // control back and then forward again; SendWait blocks until each keystroke is
            // processed.
            retVal.Shown += (ob, e) =>
            {
                SendKeys.SendWait("+{TAB}");
                SendKeys.SendWait("{TAB}");
            };

            return retVal;
        }
        /// <summary>
        /// Starts true, so closing the dialog by any route other than the OK button reports it as
        /// cancelled.
        /// </summary>
        private bool cancelled = true;
        /// <summary>
        /// Holds the last non-empty trimmed serial text seen by the TextChanged handler, or empty
        /// once the box is cleared.
        /// </summary>
        private string _SerialNumber = "";


        private WiLessDeviceEditEntry(IDeviceModel deviceModel, int[] availableInputs, String []wilessLinesNames, int[] availableOutputs)
        {
            InitializeComponent();
            deviceTypeName.Text = "";
            this.resManagerIC = new OtherDefaultCultureComponentResourceManager(typeof(ProgramatorLX.Forms.Controls.InputsOutputs.WiLessInputControl));
            // The form's own labels are localized through a resource manager bound to this form's
            // type, while resManagerIC is bound to WiLessInputControl.
            OtherDefaultCultureComponentResourceManager appResourceManager = new OtherDefaultCultureComponentResourceManager(this.GetType());
            appResourceManager.ApplyLabels(this);

            WirelessLines = new List<WirelessLine>();
            // Inputs are paired with names by position, and only as many lines as the shorter
            // array holds are created: with 8 input numbers and 5 names, the last 3 numbers get no
            // line, and if either array is empty no input lines are added.
            if ((availableInputs.Length > 0) && (wilessLinesNames.Length > 0))
            {
                var maxItems = Math.Min(availableInputs.Length, wilessLinesNames.Length);
                for (int i = 0; i < maxItems; i++)
                {
                    WirelessLines.Add(new WirelessLine(WirelessDeviceClass.INPUT,
                                                    (uint)availableInputs[i], wilessLinesNames[i],
                                                    deviceModel.Has.A1A8InputName,
                                                    deviceModel.Caps.OutputCount));
                }
            }
            
            // Output lines come after all input lines in the list and carry an empty name.
            if (availableOutputs.Length > 0)
            {
                var maxItems = availableOutputs.Length;
                for (int i = 0; i < maxItems; i++)
                {
                    WirelessLines.Add(new WirelessLine(WirelessDeviceClass.OUTPUT,
                                                    (uint)availableOutputs[i], "",
                                                    deviceModel.Has.A1A8InputName,
                                                    deviceModel.Caps.OutputCount));
                }
            }

            // Link the device on this form
            // The user will use these to select which input the device is attached to
            this.inputComboBox.DataSource = WirelessLines;
            // The combo shows each line's Name; the OK and validation code cast SelectedValue back
            // to WirelessLine.
            this.inputComboBox.DisplayMember = "Name";
            this.inputComboBox.ValueMember = "Value";

            if (WirelessLines.Count > 0)
            {
                // With no lines the combo is left without a selection.
                this.inputComboBox.SelectedIndex = 0;
            }

            // The editing constructor replaces this model afterwards; on the adding path this
            // fresh instance gets its Class from serial text changes and all three values on OK.
            _model = new WiLessInputEditEntryModel();
            // Starting limit only; serialNumberTextBox_TextChanged resets it to the serial length
            // expected for the text typed.
            serialNumberTextBox.MaxLength = 9;

            // No serial has been entered yet, so the class is unknown and OK starts disabled.
            ValidateSettings();
        }

        private WiLessDeviceEditEntry(IDeviceModel deviceModel, int[] availiableInputs, WiLessInputEditEntryModel Model,
                                         String[] wilessLinesNames, string selectedItemLineName, int[] availableOutputs)
            : this(deviceModel, availiableInputs, wilessLinesNames, availableOutputs)
        {
            // The caller's object is kept by reference, so OK writes its results straight into it.
            _model = Model;

            // The stored uint serial is turned back into text; MaxLength becomes the expected
            // length for that text, or the text's own length if that is longer, so the existing
            // serial always fits.
            string serialNumberString = WirelessCommon.WirelessDeviceSerialNumberToString(Model.SerialNumber);
            var enteredSerialLength = WirelessCommon.SerialNumberLength(serialNumberString);
            if (serialNumberString.Length > enteredSerialLength) //according the OCD-2420 the remote and button devices returns GetWirlessDeviceInfo(serialNumberString).SerialLength==10 
                enteredSerialLength = serialNumberString.Length;
            serialNumberTextBox.MaxLength = enteredSerialLength;
            // Assigning the text raises TextChanged, which looks up the device type name and
            // revalidates.
            serialNumberTextBox.Text = serialNumberString;

            // The search only runs when there is a real choice; with one line, index 0 is selected
            // directly.
            if (this.inputComboBox.Items.Count > 1) // Single entry selection - not a "real" combo
            {
                // We need to find out which combo list item equals this entry
                Domain.Device.Wireless.WirelessLine device2Find = new Domain.Device.Wireless.WirelessLine(Model.Class, Model.InputNumber, selectedItemLineName, deviceModel.Has.A1A8InputName, deviceModel.Caps.OutputCount);
                int selectedIndex = -1;
                for (int i = 0; i < this.inputComboBox.Items.Count; ++i)
                {
                    var line = (WirelessLine)this.inputComboBox.Items[i];
                    // There is no break, so if several lines match, the last one wins; with no
                    // match the index chosen by the base constructor stays.
                    if (line.Number == device2Find.Number && line.Class == device2Find.Class)
                    {
                        selectedIndex = i;
                    }
                }

                if (selectedIndex > -1)
                {
                    this.inputComboBox.SelectedIndex = selectedIndex;
                }
            }
            else this.inputComboBox.SelectedIndex = 0;

            // Revalidates with both the preloaded serial and the chosen line, then moves focus to
            // the combo.
            ValidateSettings();
            inputComboBox.Select();
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Cancel button clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            cancelled = true;
            Close();
        }

        /// <summary>
        /// Meaningful after the dialog closes: false only if OK was clicked.
        /// </summary>
        public bool IsCancelled()
        {
            return cancelled;
        }


        /// <summary>
        /// OK button clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void okButton_Click(object sender, EventArgs e)
        {
            // The class comes from the selected line, not from the serial; OK is only enabled
            // after ValidateSettings reported no input/output mismatch between the two.
            WirelessLine ctrln = (WirelessLine)inputComboBox.SelectedValue;
            _model.Class = ctrln.Class;
            _model.InputNumber = 0;
            switch (ctrln.Class)
            {
                case WirelessDeviceClass.INPUT:
                    _model.InputNumber = ctrln.Number - 1; /* -1 because all the combo boxes count from "1" ... and all the other places count from "0"*/
                    break;
                case WirelessDeviceClass.OUTPUT:
                    _model.InputNumber = ctrln.Number;
                    break;
                default:
                    _model.InputNumber = ctrln.Number - 1; /* -1 because all the combo boxes count from "1" ... and all the other places count from "0"*/
                    break;
            }

            // The text parsed here has already been trimmed by the TextChanged handler; clearing
            // cancelled before Close makes IsCancelled return false.
            _model.SerialNumber = WirelessCommon.WirelessDevicePartialSerialStringToUint32(serialNumberTextBox.Text);
            cancelled = false;
            Close();
        }
        #endregion

        #region Validation

        /// <summary>
        /// Input serial number text box has changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void serialNumberTextBox_TextChanged(object sender, EventArgs e)
        {
            // The trimmed text drives both the device lookup and the value written back into the
            // box.
            string wirelessDeviceNumber = serialNumberTextBox.Text.Trim();
            /* Details of a device */
            IWirelessDeviceInfo deviceInfo = WirelessCommon.GetWirelessDeviceInfo(wirelessDeviceNumber);

            // MaxLength follows the expected serial length for the detected device, widened to the
            // current text length if the text is already longer, so typed text is not cut off.
            var enteredSerialLength = deviceInfo.SerialLength; 
            if (wirelessDeviceNumber.Length > enteredSerialLength) //according the OCD-2420 the remote and button devices returns GetWirlessDeviceInfo(serialNumberString).SerialLength==10 
                enteredSerialLength = wirelessDeviceNumber.Length;
            serialNumberTextBox.MaxLength = enteredSerialLength;

            // Writing the trimmed text back strips leading and trailing spaces from the box.
            serialNumberTextBox.Text = wirelessDeviceNumber;

            // An empty box clears the type name and leaves the model untouched.
            if (wirelessDeviceNumber.Length == 0)
            {
                _SerialNumber = "";
                deviceTypeName.Text = "";
            }
            else
            {
                // The model's Class follows the serial on every non-empty change, even before OK;
                // the serialNumberOk value set here is overwritten by ValidateSettings below.
                _model.Class = deviceInfo.Class;
                serialNumberOk = deviceInfo.Sn != 0;
                _SerialNumber = wirelessDeviceNumber;

                // The device-type caption is the resource string named by the data box for this
                // serial.
                WirelessDeviceDeviceSerialization.WiLessDeviceDataBox databox = OldCpxWiLessDevicesSerializer.GetWiLessDeviceDataBoxFromSn(wirelessDeviceNumber);

                string name = global::Resources.Resource.ResourceManager.GetString(databox.nameString);
                deviceTypeName.Text = name;
            }

            ValidateSettings();
        }

        /// <summary>
        /// Validate the settings
        /// </summary>
        private void ValidateSettings()
        {
            // Re-derives its result from the trimmed serial text and the combo selection, so it
            // can run at any time; it writes only serialNumberOk, the labels and the OK button.
            string errorText = "";
            WirelessDeviceClass theClass = WirelessDeviceClass.UNKNOWN;

            string deviceSerial = serialNumberTextBox.Text.Trim();
            uint sn = WirelessCommon.WirelessDevicePartialSerialStringToUint32(deviceSerial);

            IWirelessDeviceInfo deviceInfo = WirelessCommon.GetWirelessDeviceInfo(deviceSerial);
            theClass = deviceInfo.Class;
            // The length must match exactly: a known device type with one digit missing fails here
            // and later gets the serial-length message.
            serialNumberOk = theClass != WirelessDeviceClass.UNKNOWN 
                                        && deviceSerial.Length == (int)deviceInfo.SerialLength;

            // Exceptions act as early exits: a remote device gets a message, while an unknown
            // class or a "None" data box throws an empty one, which adds no text but leaves the
            // class UNKNOWN, so OK stays disabled.
            try
            {
                // Remote device not allowd in this screen
                if (theClass == WirelessDeviceClass.REMOTE)
                {
                    throw new Exception(LocalResource.ErrorWirelessAddRemoteInRemotesTab + System.Environment.NewLine);
                }

                // No device entered
                if (theClass == WirelessDeviceClass.UNKNOWN)
                {
                    throw new Exception("");
                }

                WirelessDeviceDeviceSerialization.WiLessDeviceDataBox databox = OldCpxWiLessDevicesSerializer.GetWiLessDeviceDataBoxFromSn(deviceSerial);
                string rm = databox.code;

                // Bad serial number
                if (rm == "None")
                {
                    theClass = WirelessDeviceClass.UNKNOWN;
                    throw new Exception("");
                }

                // Cannot have wrong input type
                WirelessLine ctrln = (WirelessLine)inputComboBox.SelectedValue;
                // The message depends on the selected line: an INPUT line gets the out-to-in text,
                // an OUTPUT line the in-to-out text.
                if (theClass != ctrln.Class && theClass != WirelessDeviceClass.UNKNOWN)
                {
                    switch (ctrln.Class)
                    {
                        case WirelessDeviceClass.INPUT:
                            errorText = errorText + LocalResource.ErrorWirelessDeviceOutToInLine + System.Environment.NewLine;
                            break;
                        case WirelessDeviceClass.OUTPUT:
                            errorText = errorText + LocalResource.ErrorWirelessDeviceInToOutLine + System.Environment.NewLine;
                            break;
                        default:
                            break;
                    }
                }

                if (!serialNumberOk)
                {
                    errorText = errorText + LocalResource.ErrorWirelessSerialNumberLength + System.Environment.NewLine;
                }

                string snTestString = deviceSerial;
                // The serial is right-padded with zeros to the expected length before parsing,
                // e.g. 2 characters with an expected length of 7 get 5 zeros. If the padded value
                // parses to 0, all collected errors are dropped, the "none" type name is shown and
                // the class becomes UNKNOWN, so OK is disabled without error text.
                int zerosToAdd = (int)deviceInfo.SerialLength - snTestString.Length;
                if (zerosToAdd>0)
                    snTestString = snTestString + new string('0', zerosToAdd);
                
                if (WirelessCommon.WirelessDevicePartialSerialStringToUint32(snTestString) == 0)
                {
                    errorText = "";
                    deviceTypeName.Text = global::Resources.Resource.wdt_noneName;
                    theClass = WirelessDeviceClass.UNKNOWN;
                }
            }
            catch (Exception ex)
            {
                // Empty messages from the early exits add nothing.
                if (ex.Message != "")
                {
                    errorText = errorText + ex.Message;
                }
            }

            // Show errors
            if (errorText != "")
            {
                // Any error text also clears serialNumberOk.
                serialNumberOk = false;
                errorLabel.Text = errorText;
                errorLabel.Show();
            }
            else
            {
                errorLabel.Hide();
            }

            // Show device type
            if (deviceTypeName.Text != "")
            {
                deviceTypeLabel.Show();
            }
            else
            {
                deviceTypeLabel.Hide();
            }

            // OK needs a selected line, no error text and a known class.
            bool allOk = inputOk && errorText == "" && theClass != WirelessDeviceClass.UNKNOWN;

            okButton.Enabled = allOk;
        }

        /// <summary>
        /// Input combo box changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void inputComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            inputOk = inputComboBox.SelectedIndex >= 0;
            ValidateSettings();
        }

        /// <summary>
        /// Read after the dialog closes; for input lines InputNumber is zero-based, for output
        /// lines it equals the line number.
        /// </summary>
        public WiLessInputEditEntryModel Model
        {
            get { return _model;}
        }

        /// <summary>
        /// Result carrier: the device class, the line number and the serial as a uint.
        /// </summary>
        public class WiLessInputEditEntryModel
        {
            public global::Configurator.Devices.Wireless.WirelessDeviceClass Class { get; set; }
            public uint InputNumber { get; set; }
            public uint SerialNumber { get; set; }
        }

        /// <summary>
        /// Assigned in both constructors; the editing one replaces the instance created by the
        /// chained one.
        /// </summary>
        private readonly WiLessInputEditEntryModel _model;
        /// <summary>
        /// Input lines first, then output lines, in the order of the caller's arrays; this list is
        /// the combo's DataSource.
        /// </summary>
        private List<WirelessLine> WirelessLines;

        #endregion

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The text box starts with MaxLength 9, the OK button disabled and the error label hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.serialNumberLabel = new System.Windows.Forms.Label();
            this.inputLabel = new System.Windows.Forms.Label();
            this.serialNumberTextBox = new System.Windows.Forms.TextBox();
            this.inputComboBox = new System.Windows.Forms.ComboBox();
            this.errorLabel = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.deviceTypeLabel = new System.Windows.Forms.Label();
            this.errorDev = new System.Windows.Forms.Label();
            this.deviceTypeName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // serialNumberLabel
            // 
            this.serialNumberLabel.Location = new System.Drawing.Point(16, 48);
            this.serialNumberLabel.Name = "serialNumberLabel";
            this.serialNumberLabel.Size = new System.Drawing.Size(100, 13);
            this.serialNumberLabel.TabIndex = 1;
            this.serialNumberLabel.Text = "Serial Number";
            this.serialNumberLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // inputLabel
            // 
            this.inputLabel.Location = new System.Drawing.Point(228, 48);
            this.inputLabel.Name = "inputLabel";
            this.inputLabel.Size = new System.Drawing.Size(51, 13);
            this.inputLabel.TabIndex = 3;
            this.inputLabel.Text = "Input";
            this.inputLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // serialNumberTextBox
            // 
            this.serialNumberTextBox.Location = new System.Drawing.Point(122, 45);
            this.serialNumberTextBox.MaxLength = 9;
            this.serialNumberTextBox.Name = "serialNumberTextBox";
            this.serialNumberTextBox.Size = new System.Drawing.Size(73, 20);
            this.serialNumberTextBox.TabIndex = 4;
            this.serialNumberTextBox.TextChanged += new System.EventHandler(this.serialNumberTextBox_TextChanged);
            // 
            // inputComboBox
            // 
            this.inputComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.inputComboBox.CausesValidation = false;
            this.inputComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.inputComboBox.FormattingEnabled = true;
            this.inputComboBox.Location = new System.Drawing.Point(285, 45);
            this.inputComboBox.Name = "inputComboBox";
            this.inputComboBox.Size = new System.Drawing.Size(280, 21);
            this.inputComboBox.TabIndex = 6;
            this.inputComboBox.SelectedIndexChanged += new System.EventHandler(this.inputComboBox_SelectedIndexChanged);
            // 
            // errorLabel
            // 
            this.errorLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.errorLabel.AutoSize = true;
            this.errorLabel.ForeColor = System.Drawing.Color.Red;
            this.errorLabel.Location = new System.Drawing.Point(122, 139);
            this.errorLabel.Name = "errorLabel";
            this.errorLabel.Size = new System.Drawing.Size(40, 13);
            this.errorLabel.TabIndex = 14;
            this.errorLabel.Text = "Error(s)";
            this.errorLabel.Visible = false;
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(490, 192);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 13;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Enabled = false;
            this.okButton.Location = new System.Drawing.Point(391, 192);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 12;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // deviceTypeLabel
            // 
            this.deviceTypeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.deviceTypeLabel.Location = new System.Drawing.Point(13, 99);
            this.deviceTypeLabel.Name = "deviceTypeLabel";
            this.deviceTypeLabel.Size = new System.Drawing.Size(103, 13);
            this.deviceTypeLabel.TabIndex = 10;
            this.deviceTypeLabel.Text = "Device Type";
            this.deviceTypeLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // errorDev
            // 
            this.errorDev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.errorDev.AutoSize = true;
            this.errorDev.ForeColor = System.Drawing.Color.Black;
            this.errorDev.Location = new System.Drawing.Point(332, 197);
            this.errorDev.Name = "errorDev";
            this.errorDev.Size = new System.Drawing.Size(42, 13);
            this.errorDev.TabIndex = 15;
            this.errorDev.Text = "Not OK";
            this.errorDev.Visible = false;
            // 
            // deviceTypeName
            // 
            this.deviceTypeName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.deviceTypeName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.deviceTypeName.Location = new System.Drawing.Point(122, 97);
            this.deviceTypeName.Name = "deviceTypeName";
            this.deviceTypeName.Size = new System.Drawing.Size(392, 24);
            this.deviceTypeName.TabIndex = 16;
            this.deviceTypeName.Text = "Device Type Name";
            // 
            // WiLessDeviceEditEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 234);
            this.Controls.Add(this.deviceTypeName);
            this.Controls.Add(this.errorDev);
            this.Controls.Add(this.errorLabel);
            this.Controls.Add(this.serialNumberLabel);
            this.Controls.Add(this.inputComboBox);
            this.Controls.Add(this.serialNumberTextBox);
            this.Controls.Add(this.inputLabel);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.deviceTypeLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "WiLessDeviceEditEntry";
            this.Padding = new System.Windows.Forms.Padding(16);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Device Configuration";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label serialNumberLabel;
        private System.Windows.Forms.Label inputLabel;
        private System.Windows.Forms.TextBox serialNumberTextBox;
        private System.Windows.Forms.ComboBox inputComboBox;
        private System.Windows.Forms.Label errorLabel;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Label deviceTypeLabel;
        private System.Windows.Forms.Label errorDev;
        private System.Windows.Forms.Label deviceTypeName;
    }
}
