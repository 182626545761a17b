/*
 * Shows one wireless zone row: a selection checkbox, a localized device description, a read-only
 * serial number box, a device type label and the zone name. Writing the serial text, through
 * SetDeviceInfo or ClearInput, raises TextChanged, which decodes the serial into a device-info
 * object and hands it to the nested visitor. The visitor recolors the row and sets dataValid,
 * which IsValid reads back. The zone label starts as a default name built from the line id and the
 * active device's numbering style; SetWilessLineName and SetLocale keep a custom name but replace
 * an outdated default. Descriptions are shortened whenever their label grows to
 * MAX_DESCRIPTION_WIDTH pixels or wider.
 */
using Configurator.Localization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Configurator.Resources;
using Configurator.Devices.Wireless;
using Configurator.Devices.Wireless.WirelessDeviceInfoDetails;
using Configurator.Logic.Common;
using Configurator.Logic.Device;
using Memory;
using WirelessCommon = Configurator.Devices.Wireless.WirelessCommon;
using WirelessDeviceInfoClasses = Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceInfoClasses;

namespace Configurator.Forms.Controls.InputsOutputs
{
    public class WirelessDeviceEntry : WirelessDeviceEntryBase, ILocalizableControl
    {
        /// <summary>
        /// Width in pixels at which descriptionLabel_SizeChanged starts shortening the description
        /// text.
        /// </summary>
        private const int MAX_DESCRIPTION_WIDTH = 200;
        /// <summary>
        /// Written only by ClearInput and by the visitor's branches: true for a recognized sensor,
        /// false for remotes, unknown devices and a cleared row.
        /// </summary>
        private bool dataValid;
        /// <summary>
        /// Turns the numeric serial into a device-info object whose Accept call picks the visitor
        /// branch in DoTextChanged.
        /// </summary>
        private OldCpxWiLessDevicesSerializer deserializer = new OldCpxWiLessDevicesSerializer();

        /// <summary>
        /// The default zone name most recently applied; SetWilessLineName compares incoming names
        /// against it to tell a stale default from a custom name.
        /// </summary>
        private string currentDefaultName = "";
        public readonly int lineId;
        /// <summary>
        /// Set from the constructor and overwritten by SetDeviceInfo; the serial text does not
        /// change it.
        /// </summary>
        private WirelessDeviceClass deviceClass;

        /// <summary>
        /// The id is both the zone number used for the default name and this row's tab position.
        /// </summary>
        public WirelessDeviceEntry(int id, WirelessDeviceClass wdc)
        {
            InitializeComponent();
            this.lineId = id;
            this.deviceClass = wdc;
            labelLineId.Text = GetDefaultName();
            currentDefaultName = labelLineId.Text;
            TabIndex = id;
        }

        public bool IsValid { get { return dataValid; } }

        /// <summary>
        /// Raw text of the serial box, which holds at most 8 characters and is read-only to the
        /// user.
        /// </summary>
        public override string TextSerial
        {
            get
            {
                return textSerial.Text;
            }
        }

        public override WirelessDeviceClass Class
        {
            get
            {
                return deviceClass;
            }
        }

        /// <summary>
        /// Backed directly by the checkbox, so a derived class setting it ticks or unticks the box.
        /// </summary>
        public override bool IsSelected
        {
            get
            {
                return cbCheckLine.Checked;
            }
            protected set
            {
                cbCheckLine.Checked = value;
            }
        }

        /// <summary>
        /// Setting the serial text first runs the visitor through TextChanged, so colors, type
        /// label and dataValid come from the serial before the description and class are updated.
        /// </summary>
        public override void SetDeviceInfo(IWirelessDeviceInfo device)
        {
            textSerial.Text = WirelessCommon.WirelessDeviceSerialNumberToString(device.Sn);
            SetupDescription(device.Sn);
            deviceClass = device.Class;
        }

        public void ResetInfo()
        {
            ClearInput();
        }

        /// <summary>
        /// Returns the two controls that take part in keyboard navigation, checkbox first, then the
        /// serial box.
        /// </summary>
        public override Control[] GetControls()
        {
            var x = new List<Control>() { cbCheckLine, textSerial };
            return x.ToArray();
        }

        private string GetDefaultName()
        {
            bool special = DeviceHas.SpecialNumberingA1A8(Memory.Device.ActiveInstance.getDeviceType());
            string lineName = special ?
                Logic.Common.Functions.ConvertNumberToA1A8StandardX2((short)(lineId - 1)) :
                (lineId.ToString());
            return LocalResource.Zone + " " + lineName;
        }

        /// <summary>
        /// The id argument is not read; the row's own lineId decides the default name.
        /// </summary>
        public void SetWilessLineName(int id, string lineName)
        {
            var defaultName = GetDefaultName();
            // A name that differs from the new default and from the previous default, or arrives
            // before any default is recorded, is a custom name and is shown as is. A name equal to
            // the previous default is replaced by the new one; for example, after the localized
            // zone word changes, a label still showing the old default switches to the new
            // default.
            if (lineName != defaultName)
            {
                if (lineName != currentDefaultName || currentDefaultName == "")
                {
                    labelLineId.Text = lineName;
                    currentDefaultName = defaultName;
                    return;
                }
            }
            labelLineId.Text = currentDefaultName = defaultName;
        }

        /// <summary>
        /// Brackets the relabelling in SuspendLayout and ResumeLayout so the row is laid out once
        /// after every label is rewritten.
        /// </summary>
        public void SetLocale()
        {
            // The zone name is captured before the controls are relocalized so it can be passed
            // back through SetWilessLineName, which keeps a custom name and refreshes a default
            // one.
            string zoneName = labelLineId.Text;
            OtherDefaultCultureComponentResourceManager resources = new OtherDefaultCultureComponentResourceManager(GetType());


            SuspendLayout();
            LocalizationManager.SetLocale(this, null);
            uint serial = WirelessCommon.WirelessDevicePartialSerialStringToUint32(textSerial.Text);
            // A serial whose class is UNKNOWN shows the localized noType text; any other class
            // shows the type decoded from the numeric serial.
            if (WirelessCommon.GetWirelessDeviceInfo(textSerial.Text).Class == WirelessDeviceClass.UNKNOWN)
            {
                labelDetectorType.Text = LocalResource.noType;
            }
            else
            {
                labelDetectorType.Text = OldCpxWiLessDevicesSerializer.CheckSerialToString(serial);
            }
            SetupDescription(serial);
            SetWilessLineName(lineId, zoneName);
            ResumeLayout();
        }


        /// <summary>
        /// Rebuilds the item texts from resource keys: with three items the keys are controlName +
        /// ".Items", ".Items1" and ".Items2". The selected index is saved before Clear and restored
        /// afterwards, so the same position stays selected in the new language.
        /// </summary>
        private void updateCmbTexts(ComponentResourceManager resources, CultureInfo cu,
                                           ComboBox control, string controlName)
        {
            int count = control.Items.Count;
            int i = control.SelectedIndex;
            control.Items.Clear();
            var x = new object[count];
            for (int j = 0; j < count; j++)
            {
                var st = (resources.GetString(controlName + ".Items" +
                                            (j > 0 ? j.ToString() : "")));
                x[j] = st;
            }

            control.Items.AddRange(x);
            control.SelectedIndex = i;
        }


        private void textSerial_TextChanged(object sender, EventArgs e)
        {
            DoTextChanged();
        }

        /// <summary>
        /// A partial serial is converted to a number, decoded into a device-info object, and Accept
        /// calls the one visitor method for that device kind, which sets colors, type text and
        /// dataValid.
        /// </summary>
        private void DoTextChanged()
        {
            uint serialNumber = WirelessCommon.WirelessDevicePartialSerialStringToUint32(textSerial.Text);
            var info = deserializer.FromSerialNumber(serialNumber);
            var vis = new SensorsSetupGuiControlsVisitor(this);
            info.Accept(vis);
        }

        private void EnableEntry(bool enable)
        {
            Enabled = enable;
        }

        /// <summary>
        /// If resetting the text changes it, TextChanged runs the visitor, which may set dataValid;
        /// the assignment after it leaves a cleared row invalid whatever the visitor decided.
        /// </summary>
        public void ClearInput()
        {
            var man = new OtherDefaultCultureComponentResourceManager(GetType());
            var cultureInfo = Thread.CurrentThread.CurrentCulture;
            labelDetectorType.Text = LocalResource.noType;
            textSerial.ResetText();
            dataValid = false;
        }

        private void cbCheckLine_CheckedChanged(object sender, EventArgs e)
        {
            IsSelected = cbCheckLine.Checked;
        }

        /// <summary>
        /// The description string is looked up by the data box's nameString in the resources of
        /// WiLessInputControl, not those of this control.
        /// </summary>
        private void SetupDescription(uint serial)
        {
            var box = OldCpxWiLessDevicesSerializer.GetWiLessDeviceDataBoxFromSn(serial);
            var man = new OtherDefaultCultureComponentResourceManager(typeof(ProgramatorLX.Forms.Controls.InputsOutputs.WiLessInputControl));
            descriptionLabel.Text = man.GetString(box.nameString);
        }

        /// <summary>
        /// Because the label is AutoSize, each shorter text can raise SizeChanged again, so
        /// trimming repeats while the label is still too wide. Text with " - " keeps only what
        /// precedes it, so "Alpha Beta - Gamma" becomes "Alpha Beta". Otherwise the last word is
        /// cut and "..." added: "Alpha Beta Gamma" becomes "Alpha Beta...", then "Alpha..." if
        /// still too wide. Trimming stops once no separator or space remains past the first
        /// character.
        /// </summary>
        private void descriptionLabel_SizeChanged(object sender, EventArgs e)
        {
            if (descriptionLabel.Size.Width >= MAX_DESCRIPTION_WIDTH)
            {
                int firstIndex = descriptionLabel.Text.IndexOf(" - ");
                if (firstIndex > 0)
                {
                    descriptionLabel.Text = descriptionLabel.Text.Substring(0, firstIndex);
                }
                else
                {
                    firstIndex = descriptionLabel.Text.LastIndexOf(' ');
                    if (firstIndex > 0)
                    {
                        descriptionLabel.Text = descriptionLabel.Text.Substring(0, firstIndex) + "...";
                    }
                }
            }
        }

        /// <summary>
        /// Maps each device-info kind to one of four display states: recognized sensor (black,
        /// valid), remote (red, "Pilot???", invalid), unknown input sensor (red, noType, invalid)
        /// and unknown device (red, "???", invalid).
        /// </summary>
        private class SensorsSetupGuiControlsVisitor : WiLessDeviceInfoVisitor
        {
            private readonly WirelessDeviceEntry context;
            private readonly OtherDefaultCultureComponentResourceManager resManager;
            /// <summary>
            /// The culture is captured when the visitor is created, which DoTextChanged does anew
            /// for every serial change.
            /// </summary>
            private readonly CultureInfo cul = Thread.CurrentThread.CurrentCulture;
            public SensorsSetupGuiControlsVisitor(WirelessDeviceEntry context)
            {
                this.context = context;
                resManager = new OtherDefaultCultureComponentResourceManager(context.GetType());
            }

            public override void VisitP300(WirelessDeviceInfoClasses.P300DeviceInfo wdi)
            {
                VisitPilot(wdi);
            }

            public override void VisitRc10(WirelessDeviceInfoClasses.Rc10DeviceInfo wdi)
            {
                VisitPilot(wdi);
            }

            public override void VisitFl10(WirelessDeviceInfoClasses.Fl10DeviceInfo wdi)
            {
                VisitSensor();
            }

            public override void VisitGs10(WirelessDeviceInfoClasses.Gs10DeviceInfo wdi)
            {
                VisitSensor();
            }

            public override void VisitGs11(WirelessDeviceInfoClasses.Gs11DeviceInfo wdi)
            {
                VisitSensor();
            }

            public override void VisitGs12(WirelessDeviceInfoClasses.Gs12DeviceInfo wdi)
            {
                VisitSensor();
            }

            public override void VisitGs21(WirelessDeviceInfoClasses.Gs21DeviceInfo wdi)
            {
                VisitSensor();
            }

            public override void VisitGs22(WirelessDeviceInfoClasses.Gs22DeviceInfo wdi)
            {
                VisitSensor();
            }


            public override void VisitKp1w(WirelessDeviceInfoClasses.Kp1wDeviceInfo wdi)
            {
                VisitSensor();
            }

            public override void VisitKp2w(WirelessDeviceInfoClasses.Kp2wDeviceInfo wdi)
            {
                VisitSensor();
            }

            public override void VisitMc10(WirelessDeviceInfoClasses.Mc10DeviceInfo wdi)
            {
                VisitSensor();
            }

            public override void VisitMc11(WirelessDeviceInfoClasses.Mc11DeviceInfo wdi)
            {
                VisitSensor();
            }

            public override void VisitMd10(WirelessDeviceInfoClasses.Md10DeviceInfo wdi)
            {
                VisitSensor();
            }

            public override void VisitPir10(WirelessDeviceInfoClasses.Pir10DeviceInfo wdi)
            {
                VisitSensor();
            }

            public override void VisitPir11(WirelessDeviceInfoClasses.Pir11DeviceInfo wdi)
            {
                VisitSensor();
            }

            public override void VisitSd10(WirelessDeviceInfoClasses.Sd10DeviceInfo wdi)
            {
                VisitSensor();
            }

            public override void VisitSd20(WirelessDeviceInfoClasses.Sd20DeviceInfo wdi)
            {
                VisitSensor();
            }

            public override void VisitGb10(WirelessDeviceInfoClasses.Gb10DeviceInfo wdi)
            {
                VisitSensor();
            }

            public override void VisitBm8000w(WirelessDeviceInfoClasses.Bm8000c2wDeviceInfo wdi)
            {
                VisitSensor();
            }

            public override void VisitBm8000c3w(WirelessDeviceInfoClasses.Bm8000c3wDeviceInfo wdi)
            {
                VisitSensor();
            }

            public override void VisitUnknownWilessDevice(WirelessDeviceInfoClasses.UnknownDeviceInfo wdi)
            {
                VisitUnknown();
            }

            public override void VisitUnknownWiLessRemote(WirelessDeviceInfoClasses.UnknownWiLessRemoteDeviceInfo wdi)
            {
                DoVisitUnknownPilot();
            }


            public override void VisitUnknownWiLessInputSensor(WirelessDeviceInfoClasses.UnknownWiLessInputDeviceInfo wdi)
            {
                VisitUnknownSensor();
            }



            /// <summary>
            /// Known remote controls, P300 and Rc10, are treated the same as an unknown remote:
            /// shown in red. Their branch marks the row invalid.
            /// </summary>
            private void VisitPilot(IWirelessDeviceInfo wdi)
            {
                // Both known remote kinds share the unknown-remote display rather than having
                // their own.
                DoVisitUnknownPilot();

            }

            /// <summary>
            /// This branch sets dataValid to false, because a remote is not valid in a sensor zone.
            /// </summary>
            private void DoVisitUnknownPilot()
            {
                context.labelDetectorType.ForeColor = Color.Red;
                context.descriptionLabel.ForeColor = Color.Red;
                context.labelDetectorType.Text = "Pilot???";
                context.textSerial.ForeColor = Color.Red;
                context.dataValid = false;
            }

            /// <summary>
            /// Only the type label and serial are recolored black; the type text is decoded from
            /// the serial text itself.
            /// </summary>
            private void VisitSensor()
            {
                context.labelDetectorType.ForeColor = Color.Black;
                context.labelDetectorType.Text = OldCpxWiLessDevicesSerializer.CheckSerialToString(context.textSerial.Text);
                context.textSerial.ForeColor = Color.Black;

                context.dataValid = true;
            }

            /// <summary>
            /// Unlike VisitUnknown, the type label shows the localized noType text instead of
            /// "???".
            /// </summary>
            private void VisitUnknownSensor()
            {
                context.labelDetectorType.Text = LocalResource.noType;
                context.textSerial.ForeColor = Color.Red;
                context.descriptionLabel.ForeColor = Color.Red;
                context.labelDetectorType.ForeColor = Color.Red;
                context.dataValid = false;
            }

            private void VisitUnknown()
            {
                context.labelDetectorType.ForeColor = Color.Red;
                context.descriptionLabel.ForeColor = Color.Red;
                context.labelDetectorType.Text = "???";
                context.textSerial.ForeColor = Color.Red;
                context.dataValid = false;
            }


        }

        /// <summary>
        /// ChangeFocus is only tried when IfMove accepts the key, and the key is marked handled
        /// only when the focus really moved.
        /// </summary>
        private void KeyDownTable(object sender, KeyEventArgs e)
        {
            if (FocusChanger.IfMove(e, sender) && FocusChanger.ChangeFocus(sender as Control, e.KeyCode))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Marking the key as an input key makes the checkbox receive it in KeyDown, where
        /// KeyDownTable can move focus, instead of the form using it for its own navigation.
        /// </summary>
        private void PreviewKeyDownCheckBox(object sender, PreviewKeyDownEventArgs e)
        {
            if (FocusChanger.OwnCheckBoxMove(e.KeyCode))
            {
                e.IsInputKey = true;
            }
        }

        #region not mine

        /// <summary>
        /// Disposes the component container only on an explicit dispose, then lets the base class
        /// release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        private Label labelLineId;
        private TextBox textSerial;
        private Label labelDetectorType;
        /// <summary>
        /// Public, so the owning form can read or set the checkbox directly as well as through
        /// IsSelected.
        /// </summary>
        public CheckBox cbCheckLine;

        /// <summary>
        /// Builds the row's controls, placing the serial box as read-only with at most 8
        /// characters, and wires the handlers: serial TextChanged to the visitor, checkbox
        /// CheckedChanged, KeyDown on both the checkbox and the serial box for focus moves,
        /// checkbox PreviewKeyDown, and descriptionLabel SizeChanged for trimming.
        /// </summary>
        private void InitializeComponent()
        {
            textSerial = new System.Windows.Forms.TextBox();
            labelDetectorType = new System.Windows.Forms.Label();
            labelLineId = new System.Windows.Forms.Label();
            cbCheckLine = new System.Windows.Forms.CheckBox();
            descriptionLabel = new System.Windows.Forms.Label();
            SuspendLayout();
            //
            // textSerial
            //
            textSerial.Location = new System.Drawing.Point(238, 3);
            textSerial.MaxLength = 8;
            textSerial.Name = "textSerial";
            textSerial.ReadOnly = true;
            textSerial.Size = new System.Drawing.Size(60, 20);
            textSerial.TabIndex = 2;
            textSerial.TextChanged += new System.EventHandler(textSerial_TextChanged);
            textSerial.KeyDown += new KeyEventHandler(KeyDownTable);
            //
            // labelDetectorType
            //
            labelDetectorType.AutoSize = true;
            labelDetectorType.ImeMode = ImeMode.NoControl;
            labelDetectorType.Location = new Point(313, 6);
            labelDetectorType.Name = "labelDetectorType";
            labelDetectorType.Size = new Size(33, 13);
            labelDetectorType.TabIndex = 0;
            labelDetectorType.Text = "None";

            //
            // labelLineId
            //
            labelLineId.AutoSize = true;
            labelLineId.ImeMode = ImeMode.NoControl;
            labelLineId.Location = new Point(408, 6);
            labelLineId.Name = "labelLineId";
            labelLineId.Size = new Size(32, 13);
            labelLineId.TabIndex = 0;
            labelLineId.Text = "Zone";
            //
            // cbCheckLine
            //
            cbCheckLine.AutoSize = true;
            cbCheckLine.Location = new System.Drawing.Point(12, 6);
            cbCheckLine.Name = "cbCheckLine";
            cbCheckLine.Size = new System.Drawing.Size(15, 14);
            cbCheckLine.TabIndex = 1;
            cbCheckLine.UseVisualStyleBackColor = true;
            cbCheckLine.CheckedChanged += new System.EventHandler(cbCheckLine_CheckedChanged);
            cbCheckLine.KeyDown += new KeyEventHandler(KeyDownTable);
            cbCheckLine.PreviewKeyDown += PreviewKeyDownCheckBox;
            //
            // descriptionLabel
            //
            descriptionLabel.AutoSize = true;
            descriptionLabel.ImeMode = ImeMode.NoControl;
            descriptionLabel.Location = new Point(33, 6);
            descriptionLabel.Name = "descriptionLabel";
            descriptionLabel.Size = new Size(60, 13);
            descriptionLabel.TabIndex = 3;
            descriptionLabel.Text = "Description";
            descriptionLabel.SizeChanged += descriptionLabel_SizeChanged;
            //
            // WirelessDeviceEntry
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(descriptionLabel);
            Controls.Add(cbCheckLine);
            Controls.Add(textSerial);
            Controls.Add(labelDetectorType);
            Controls.Add(labelLineId);
            Name = "WirelessDeviceEntry";
            Size = new System.Drawing.Size(568, 27);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion


        /// <summary>
        /// AutoSize label whose text SetupDescription fills and whose SizeChanged handler shortens
        /// it.
        /// </summary>
        private Label descriptionLabel;

    }
}
