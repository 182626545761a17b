/*
 * A WinForms row control that edits one wireless-remote slot: a hex serial number, the user who
 * owns it and four button actions. Each change in the serial box is filtered to uppercase hex,
 * turned into a device-info object and passed to the nested visitor. The visitor recolours the
 * row, sets dataValid and reports EntryAlreadyExists, WarnAddingSensor or NoInfo through
 * InfoErrorAction. Leaving the box commits or reverts the edit against the parent device list and
 * the text buffered in the serial box. User and button choices are read from and written to device
 * parameters, with ButtonCodes translating between combo indexes and stored codes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Configurator.Common;
using Configurator.Devices.Wireless;
using Configurator.Devices.Wireless.WirelessDeviceInfoDetails;
using Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceInfoClasses;
using Configurator.Localization;
using Configurator.Logic.Device;
using Configurator.Logic.Device.Memory.Parameters.CPX;
using Configurator.Logic.Common;
using Configurator.Resources;

namespace Configurator.Forms.Controls.InputsOutputs
{
    public class RemoteInputEntry : UserControl, ILocalizableControl
    {
        /// <summary>
        /// Set by the visitor and by ClearInput; true means the serial text names a remote that may
        /// be committed on this line.
        /// </summary>
        private bool dataValid = false;
        bool _isSelected;

        /// <summary>
        /// One-based row number from the constructor. It is the parameter index for
        /// CPX_KEYSWITCH_USERS and CPX_KEYSWITCH_BUTTONS and the number shown in the label.
        /// </summary>
        public readonly int lineId;
        /// <summary>
        /// Zero-based form of lineId (lineId - 1). It is compared with a listed device's LineNum
        /// and stored as InputNumber in both entry models.
        /// </summary>
        readonly int inputNumber;
        IDeviceModel deviceModel;
        /// <summary>
        /// Size of the user list; seeded from deviceModel.Caps.UsersCount and replaced by Init.
        /// </summary>
        int usersCount;
        /// <summary>
        /// Device list handed in by the owner. The visitor searches it for duplicate serials, and
        /// AcceptedEditing adds, edits and removes entries in it.
        /// </summary>
        readonly WirelessDevicesListWithSnapshotVal parentWiLessDevices;

        public bool IsValid { get { return dataValid; } }
        public bool isSelected { get { return _isSelected; } }
        public string TextSerial { get { return textSerialNumber.Text; } }


        public enum Info
        {
            NoInfo,
            EntryAlreadyExists,
            WarnAddingSensor
        }

        /// <summary>
        /// Must be assigned before keys reach KeyDownTable, which calls it without checking for
        /// null.
        /// </summary>
        public FocusChanger FocusChanger { private get; set; }
        public Action<Info> InfoErrorAction { private get; set; }

        /// <summary>
        /// Forwards info to the owner's callback; does nothing when no callback is set.
        /// </summary>
        protected virtual void DoInfoAction( Info info )
        {
            if ( InfoErrorAction != null )
                InfoErrorAction.Invoke( info );
        }

        readonly RemoteInputEntrySetupControlsVisitor visitor;
        /// <summary>
        /// Last committed serial and input number; AcceptedEditing copies its serial back into
        /// currentEntryModel when the edit is invalid.
        /// </summary>
        readonly WiLessDeviceEditEntry.WiLessInputEditEntryModel originalEntryModel;
        /// <summary>
        /// Serial being edited; the visitor fills SerialNumber only when a full-length remote
        /// serial is typed that no listed device uses.
        /// </summary>
        WiLessDeviceEditEntry.WiLessInputEditEntryModel currentEntryModel;
        /// <summary>
        /// Static, so all rows share one instance; it turns a numeric serial into a device-info
        /// object.
        /// </summary>
        static readonly OldCpxWiLessDevicesSerializer deserializer = new OldCpxWiLessDevicesSerializer();
        /// <summary>
        /// Maps combo item index to stored button code. SetComboButtonCodes builds it;
        /// updateCmbTexts, GetDeviceData and SetDeviceData read it.
        /// </summary>
        byte[] ButtonCodes;

        private IContainer components;
        private Label labelRemoteId;
        private TextBoxWithBuffer textSerialNumber;
        private Label labelRemoteType;
        private ComboBox comboUser;
        private ComboBox comboButton1;
        private ComboBox comboButton2;
        private ComboBox comboButton3;
        private ComboBox comboButton4;

        /// <summary>
        /// Applies the typed serial to the row. Remote kinds go through the line and duplicate
        /// check, sensors and outputs are rejected with a warning, and unknown kinds are marked red
        /// with only a NoInfo message.
        /// </summary>
        class RemoteInputEntrySetupControlsVisitor : WiLessDeviceInfoVisitor
        {
            private readonly RemoteInputEntry context;

            public RemoteInputEntrySetupControlsVisitor( RemoteInputEntry context )
            {
                this.context = context;
            }

            public override void VisitP300( P300DeviceInfo wdi )
            {
                VisitRemoteWithLineAndSyncCounter( wdi );
            }

            public override void VisitRc10( Rc10DeviceInfo wdi )
            {
                VisitRemoteWithLineAndSyncCounter( wdi );
            }

            public override void VisitFl10( Fl10DeviceInfo wdi )
            {
                VisitSensor( wdi );
            }

            public override void VisitGs10( Gs10DeviceInfo wdi )
            {
                VisitSensor( wdi );
            }

            public override void VisitGs11( Gs11DeviceInfo wdi )
            {
                VisitSensor( wdi );
            }

            public override void VisitGs12( Gs12DeviceInfo wdi )
            {
                VisitSensor( wdi );
            }

            public override void VisitGs21( Gs21DeviceInfo wdi )
            {
                VisitSensor( wdi );
            }

            public override void VisitGs22( Gs22DeviceInfo wdi )
            {
                VisitSensor( wdi );
            }

            public override void VisitKp1w( Kp1wDeviceInfo wdi )
            {
                VisitSensor( wdi );
            }

            public override void VisitKp2w( Kp2wDeviceInfo wdi )
            {
                VisitSensor( wdi );
            }

            public override void VisitMc10( Mc10DeviceInfo wdi )
            {
                VisitSensor( wdi );
            }

            public override void VisitMc11( Mc11DeviceInfo wdi )
            {
                VisitSensor( wdi );
            }

            public override void VisitMd10( Md10DeviceInfo wdi )
            {
                VisitSensor( wdi );
            }

            public override void VisitPir10( Pir10DeviceInfo wdi )
            {
                VisitSensor( wdi );
            }

            public override void VisitPir11( Pir11DeviceInfo wdi )
            {
                VisitSensor( wdi );
            }

            public override void VisitSd10( Sd10DeviceInfo wdi )
            {
                VisitSensor( wdi );
            }

            public override void VisitSd20( Sd20DeviceInfo wdi )
            {
                VisitSensor( wdi );
            }

            public override void VisitGb10( Gb10DeviceInfo wdi )
            {
                VisitSensor( wdi );
            }

            /// <summary>
            /// The cast to IWilessOutput selects the output overload of VisitSensor.
            /// </summary>
            public override void VisitBm8000w( Bm8000c2wDeviceInfo wdi )
            {
                VisitSensor( (IWilessOutput) wdi );
            }

            public override void VisitBm8000c3w( Bm8000c3wDeviceInfo wdi )
            {
                VisitSensor( (IWilessOutput) wdi );
            }

            public override void VisitUnknownWilessDevice( UnknownDeviceInfo wdi )
            {
                VisitUnknown();
            }

            public override void VisitUnknownWiLessRemote( UnknownWiLessRemoteDeviceInfo wdi )
            {
                VisitUnknownRemote();
            }

            /// <summary>
            /// An unknown input device is rejected the same way as a known sensor.
            /// </summary>
            public override void VisitUnknownWiLessInputSensor( UnknownWiLessInputDeviceInfo wdi )
            {
                VisitSensor( wdi );
            }

            /// <summary>
            /// Only a full 7-digit text is checked against the parent list; shorter text is shown
            /// red and marked invalid. With 7 digits, three outcomes follow. No listed device with
            /// the same Sn makes it valid and records the serial in currentEntryModel. Exactly one
            /// match that already sits on this row's inputNumber is valid with no change. Any other
            /// match is reported as a duplicate.
            /// </summary>
            void VisitRemoteWithLineAndSyncCounter( IWirelessDeviceInfo wdi )
            {
                var newSnVal = wdi.Sn;
                context.textSerialNumber.ForeColor = Color.Black;
                context.labelRemoteType.ForeColor = Color.Black;
                // The type label is filled before the length check, so a partial serial already
                // shows its guessed type.
                context.labelRemoteType.Text = OldCpxWiLessDevicesSerializer.GetWiLessDeviceDataBoxFromSn( newSnVal ).code;
                if ( context.textSerialNumber.Text.Length == 7 )
                {
                    List<IWirelessDeviceInfo> devicesForLine = context.parentWiLessDevices.FindAll( cwd => cwd.Sn == newSnVal );

                    if ( devicesForLine.Count == 0 )
                    {
                        context.EnableEntry( true );
                        context.dataValid = true;
                        context.ClearErrorLabelOnParent();
                        context.currentEntryModel.SerialNumber = newSnVal;
                    }
                    else if ( devicesForLine.Count == 1 && ( (ISupportOldRsSnapWithSnAndLine)devicesForLine[0] ).LineNum == context.inputNumber )
                    {
                        context.dataValid = true;
                        context.ClearErrorLabelOnParent();
                        return;
                    }
                    else
                    {
                        context.dataValid = false;
                        context.DoInfoAction( Info.EntryAlreadyExists );
                        return;
                    }
                }
                else
                {
                    context.dataValid = false;
                    context.ClearErrorLabelOnParent();
                    context.textSerialNumber.ForeColor = Color.Red;
                    context.labelRemoteType.ForeColor = Color.Red;
                    context.EnableEntry( true );
                    return;
                }
            }

            private void VisitUnknownRemote()
            {
                context.dataValid = false;
                context.ClearErrorLabelOnParent();
                context.textSerialNumber.ForeColor = Color.Red;
                context.labelRemoteType.ForeColor = Color.Red;
                context.labelRemoteType.Text = LocalResource.noType;
                context.EnableEntry( true );
            }

            /// <summary>
            /// Sensors and outputs cannot be put on a remote line, so the row is invalidated and
            /// the owner is warned.
            /// </summary>
            void VisitSensor( IWilessInput wdi )
            {
                context.dataValid = false;
                context.DoInfoAction( Info.WarnAddingSensor );
                context.textSerialNumber.ForeColor = Color.Red;
                context.labelRemoteType.ForeColor = Color.Red;
                context.labelRemoteType.Text = LocalResource.noType;
                context.EnableEntry( true );
            }

            void VisitSensor( IWilessOutput wdo )
            {
                context.dataValid = false;
                context.DoInfoAction( Info.WarnAddingSensor );
                context.textSerialNumber.ForeColor = Color.Red;
                context.labelRemoteType.ForeColor = Color.Red;
                context.labelRemoteType.Text = LocalResource.noType;
                context.EnableEntry( true );

            }

            /// <summary>
            /// Unlike the other rejections, the type label shows a fixed placeholder instead of
            /// LocalResource.noType.
            /// </summary>
            private void VisitUnknown()
            {
                context.dataValid = false;
                context.ClearErrorLabelOnParent();
                context.labelRemoteType.ForeColor = Color.Red;
                context.textSerialNumber.ForeColor = Color.Red;
                context.labelRemoteType.Text = "???";
                context.EnableEntry( true );
            }

        }

        /// <summary>
        /// Clicks on the row or on either label toggle selection; the dark background marks a
        /// selected row.
        /// </summary>
        private void RemoteInputEntry_MouseClick( object sender, MouseEventArgs e )
        {
            _isSelected = !_isSelected;
            if ( _isSelected )
            {
                this.BackColor = Color.DarkGray;
            }
            else
            {
                this.BackColor = Color.Transparent;
            }
        }

        /// <summary>
        /// Hover highlight; MouseLeave restores the colour that matches the selection state.
        /// </summary>
        private void RemoteInputEntry_MouseEnter( object sender, EventArgs e )
        {
            this.BackColor = Color.LightGray;
        }

        private void RemoteInputEntry_MouseLeave( object sender, EventArgs e )
        {
            if ( _isSelected )
            {
                this.BackColor = Color.DarkGray;
            }
            else
            {
                this.BackColor = Color.Transparent;
            }
        }

        /// <summary>
        /// Runs on every text change, including changes made by SetDeviceSerial and ResetControl:
        /// filter to hex, uppercase, then revalidate.
        /// </summary>
        private void textSerialNumber_TextChanged( object sender, EventArgs e )
        {
            var tbx = ( sender as TextBox );
            AcceptOnlyHexNumber(tbx);
            this.ChangeToUpper( tbx );
            UpdateThisUIFromTextSerialNumber();
        }


        /// <summary>
        /// Reassigning Text moves the caret, so its position is saved and restored to keep typing
        /// in place.
        /// </summary>
        void ChangeToUpper( TextBox textBox )
        {
            int startSelectionIndex = textBox.SelectionStart;
            textBox.Text = textBox.Text.ToUpper();
            textBox.SelectionStart = startSelectionIndex;
        }

        void AcceptOnlyHexNumber(TextBox textBox)
        {
            Functions.TextFormatHex(ref textBox);
        }

        /// <summary>
        /// Leaving the box is the point where the serial edit is committed or reverted.
        /// </summary>
        private void textSerialNumber_Leave( object sender, EventArgs e )
        {
            AcceptedEditing();
        }

        /// <summary>
        /// Empty text is a neutral state with no error; any other text is parsed and dispatched to
        /// the visitor.
        /// </summary>
        private void UpdateThisUIFromTextSerialNumber()
        {
            if ( textSerialNumber.Text.Length == 0 )
            {
                this.ClearErrorLabelOnParent();
                labelRemoteType.ForeColor = Color.Black;
                labelRemoteType.Text = LocalResource.noType;
                this.EnableEntry( true );
            }
            else
            {
                var dataBox = FromSerialStringWithGuess( textSerialNumber.Text );
                dataBox.Accept( visitor );
            }



        }

        /// <summary>
        /// Partial text is padded on the right to 7 hex digits before parsing, so "A1" is read as
        /// 0xA100000 and its type can be guessed early. Fewer than two digits, or text that fails
        /// to parse, yields UnknownDeviceInfo.
        /// </summary>
        IWirelessDeviceInfo FromSerialStringWithGuess( string strSn )
        {
            uint  snVal;

            if ( strSn.Length < 2 ) // '00' Unknown
                return new UnknownDeviceInfo();

            if ( ParsingExtensions.TryParseHexToUInt32( strSn.PadRight( 7, '0' ), out snVal ) )
            {
                return deserializer.FromSerialNumber( snVal );
            }
            else
            {
                return new UnknownDeviceInfo();
            }
        }

        /// <summary>
        /// Empty text removes this row's device from the parent list and zeroes both models. Valid
        /// text with a nonzero serial is copied to originalEntryModel. If that Sn is not yet
        /// listed, it is added as a new device or written over the single device already on this
        /// line; with two or more devices on the line the list is left alone. Invalid text reverts
        /// to the original serial and the buffered text.
        /// </summary>
        private void AcceptedEditing()
        {
            if ( this.textSerialNumber.Text.Length == 0 )
            {
                this.parentWiLessDevices.RemoveAll( ( wd => wd.Sn == currentEntryModel.SerialNumber ) );

                currentEntryModel.SerialNumber = 0;
                originalEntryModel.SerialNumber = 0;
                // Buffers the empty text so a later RestoreText returns to it.
                this.textSerialNumber.StoreText();

            }
            else if ( this.dataValid )
            {
                if ( currentEntryModel.SerialNumber != 0 )
                {
                    // The new device object gets this row's zero-based line, so later duplicate
                    // checks can match it by LineNum.
                    var eh = deserializer.FromSerialNumber( currentEntryModel.SerialNumber );
                    ( (ISupportOldRsSnapWithSnAndLine)eh ).LineNum = currentEntryModel.InputNumber;

                    originalEntryModel.InputNumber = currentEntryModel.InputNumber;
                    originalEntryModel.SerialNumber = currentEntryModel.SerialNumber;

                    var wiLessDevices = parentWiLessDevices;
                    // A nonzero count means the serial is already listed, which the visitor only
                    // accepts when it is on this line, so nothing is added.
                    int index = wiLessDevices.FindAll( ( wd => wd.Sn == currentEntryModel.SerialNumber ) ).Count;
                    if ( index == 0 )
                    {
                        var devicesInline = wiLessDevices.Cast<ISupportOldRsSnapWithSnAndLine>().ToList().FindAll( old => old.LineNum == currentEntryModel.InputNumber );

                        if ( devicesInline.Count == 0 )
                        {
                            wiLessDevices.Add( eh );
                        }
                        else if ( devicesInline.Count == 1 )
                        {
                            var wd = devicesInline.Single();
                            // The existing device gets the new serial in place and is written back
                            // at the same index, so list order is kept.
                            int indexInlist = wiLessDevices.IndexOf( (IWirelessDeviceInfo)wd );
                            ( (IWirelessDeviceInfo)wd ).Sn = currentEntryModel.SerialNumber;
                            wiLessDevices.SetAtIndex( indexInlist, (IWirelessDeviceInfo)wd );
                        }
                        // The text is buffered only after the list reflects it.
                        textSerialNumber.StoreText();
                    }
                }
                else
                {
                    // Reached when valid text has no recorded serial, for example when the typed
                    // serial was already on this line and currentEntryModel was never filled; the
                    // buffered text is shown again.
                    textSerialNumber.RestoreText();
                    if ( textSerialNumber.Text == string.Empty )
                    {
                        this.labelRemoteType.Text = LocalResource.noType;
                        EnableEntry( true );
                    }
                }
            }
            else
            {
                // Invalid text: both the model and the visible text go back to the last committed
                // state.
                currentEntryModel.SerialNumber = originalEntryModel.SerialNumber;
                textSerialNumber.RestoreText();
                if ( textSerialNumber.Text == string.Empty )
                {
                    labelRemoteType.Text = LocalResource.noType;
                    EnableEntry( true );
                }
            }

        }

        /// <summary>
        /// InitializeComponent runs first so the combos exist before SetComboButtonCodes fills
        /// them. deviceModel is set before that call because the code list depends on its Has
        /// flags. The visitor is created last, and no serial text is set before then.
        /// </summary>
        public RemoteInputEntry(int id, IDeviceModel deviceModel, WirelessDevicesListWithSnapshotVal parentWiLessDevices)
        {
            InitializeComponent();

            this.deviceModel = deviceModel;
            usersCount = deviceModel.Caps.UsersCount;

            SetComboButtonCodes();

            this.parentWiLessDevices = parentWiLessDevices;
            this.labelRemoteId.Text = id.ToString();
            this.lineId = id;
            this.inputNumber = id - 1;

            this.TabIndex = id;
            // Both models start with serial 0 and this row's zero-based input number.
            originalEntryModel = new WiLessDeviceEditEntry.WiLessInputEditEntryModel
            {
                InputNumber = (uint) inputNumber
            };

            this.currentEntryModel = new WiLessDeviceEditEntry.WiLessInputEditEntryModel
            {
                InputNumber = (uint) inputNumber
            };

            EnableEntry( true );

            visitor = new RemoteInputEntrySetupControlsVisitor( this );
        }

        /// <summary>
        /// Rebuilds the user list for the given count and puts every button combo on its first
        /// item, which holds code 0.
        /// </summary>
        public void Init(int usersCount)
        {
            this.usersCount = usersCount;

            ResetCmbUser();

            comboButton1.SelectedIndex = 0;
            comboButton2.SelectedIndex = 0;
            comboButton3.SelectedIndex = 0;
            comboButton4.SelectedIndex = 0;
        }

        /// <summary>
        /// Reapplying localized resources replaces the combo items. The button and user lists are
        /// therefore rebuilt with their selections kept, and the row is revalidated to restore the
        /// type label and colours.
        /// </summary>
        public void SetLocale()
        {
            LocalizationManager.SetLocale(this);
            // All four combos take their texts from the comboButton1 resource keys.
            this.updateCmbTexts(this.comboButton1, "comboButton1");
            this.updateCmbTexts(this.comboButton2, "comboButton1");
            this.updateCmbTexts(this.comboButton3, "comboButton1");
            this.updateCmbTexts(this.comboButton4, "comboButton1");
            this.updateCmbUser();

            // The A1A8 conversion takes a zero-based value, hence lineId - 1.
            var id = deviceModel.Has.SpecialNumberingA1A8 ? Configurator.Logic.Common.Functions.ConvertNumberToA1A8StandardX2((short)(lineId - 1)) : lineId.ToString();
            labelRemoteId.Text = id + ".";

            UpdateThisUIFromTextSerialNumber();
        }

        /// <summary>
        /// Keeps the selected user index across the rebuild.
        /// </summary>
        private void updateCmbUser()
        {
            int idx = this.comboUser.SelectedIndex;
            this.ResetCmbUser();
            this.comboUser.SelectedIndex = idx;
        }
        
        /// <summary>
        /// Example with usersCount 3 and no A1A8 display: Admin, User 1, User 2. When A1A8 display
        /// is forced, every entry, including index 0, gets the converted number appended.
        /// </summary>
        private void ResetCmbUser()
        {
            this.comboUser.Items.Clear();
            
            Object[] items = new Object[this.usersCount];

            for (int n = 0; n < this.usersCount; n++)
            {
                // A1A8 display needs both an active device instance and the AdvancedUserOptions
                // capability.
                bool forceDisplayA1A8 = (Memory.Device.ActiveInstance != null) && deviceModel.Has.AdvancedUserOptions;
                string num  = forceDisplayA1A8 ? Configurator.Logic.Common.Functions.ConvertNumberToA1A8StandardX2((short)n) : n.ToString();
                string userPrefix = (n == 0) ? LocalResource.Admin : LocalResource.User;

                if ( forceDisplayA1A8 || (n > 0) )
                {
                    userPrefix = userPrefix + " " + num;
                }

                items[n] =  userPrefix ?? string.Empty;
            }
            
            this.comboUser.Items.AddRange(items);
        }

        /// <summary>
        /// Returned in the same order as their TabIndex values 1 to 6.
        /// </summary>
        public Control[] GetControls()
        {
            return new Control[]
            {
                textSerialNumber,
                comboUser,
                comboButton1,
                comboButton2,
                comboButton3,
                comboButton4
            };
        }

        /// <summary>
        /// Builds ButtonCodes with codes 0 to 10 always, then 12 when ImmediateArming is set, then
        /// 11 when Ambulance is set. With both flags the array has 13 entries ending 12, 11, so
        /// combo index 11 stores code 12 and index 12 stores code 11. With neither flag it has 11
        /// entries.
        /// </summary>
        void SetComboButtonCodes()
        {
            const int COUNT_BUTTON_1 = 5; // funkcjie direct
            const int COUNT_BUTTON_2 = 3; // funkcjie CPX
            const int COUNT_BUTTON_3 = 3;

            // Base size is the 5 + 3 + 3 codes that are always present.
            int  extraItems = 11;
            
            if (deviceModel.Has.Ambulance)
            {
                extraItems++;
            }

            if ( deviceModel.Has.ImmediateArming )
            {
                extraItems++;
            }

            this.ButtonCodes = new byte[extraItems];

            int eh = 0;
            for ( byte i = 0; i < COUNT_BUTTON_1; i++ )
                ButtonCodes[eh++] = i;

            int oh = 5;
            for ( byte i = 0; i < COUNT_BUTTON_2; i++ )
                ButtonCodes[eh++] = (byte) ( oh + i );


            byte u = 8;
            for ( byte i = 0; i < COUNT_BUTTON_3; i++ )
                ButtonCodes[eh++] = (byte)(u + i);

            if (deviceModel.Has.ImmediateArming)
            { ButtonCodes[eh++] = 12; }

            if (deviceModel.Has.Ambulance)
            { ButtonCodes[eh++] = 11; }
            
            this.updateCmbTexts( this.comboButton1, "comboButton1");
            this.updateCmbTexts( this.comboButton2, "comboButton1" );
            this.updateCmbTexts( this.comboButton3, "comboButton1" );
            this.updateCmbTexts( this.comboButton4, "comboButton1" );
        }

        /// <summary>
        /// Each item's text is looked up under controlName + ".Items" plus the code; code 0 uses no
        /// suffix, and a missing string becomes empty. The previous selection is kept while still
        /// in range; otherwise index 0 is chosen.
        /// </summary>
        void updateCmbTexts( ComboBox control, string controlName )
        {
            int selectedIndex = control.SelectedIndex;
            control.Items.Clear();

            Object[] items = new Object[ButtonCodes.Length];

            for (int iter = 0; iter < ButtonCodes.Length; iter++)
            {
                int key = ButtonCodes[iter];
                // ~ bazowy napis
                string buttonType = new OtherDefaultCultureComponentResourceManager(this.GetType()).GetString(controlName + ".Items" +  ( key > 0 ? key.ToString() : "" ));

                items[iter] = buttonType ?? string.Empty;
            }
            control.Items.AddRange(items);
            control.SelectedIndex = (selectedIndex < control.Items.Count) ? selectedIndex : 0;
        }

        /// <summary>
        /// The serial is shown as uppercase hex without padding. Setting Text runs the TextChanged
        /// validation before the unknown-device check below.
        /// </summary>
        public void SetDeviceSerial( ISupportOldRsSnapWithSnAndLine device )
        {
            this.textSerialNumber.Text = ( (IWirelessDeviceInfo)device ).Sn.ToString( "X" );
            DisableThisWhenUnknownDevice();
        }

        public void SetDeviceSerial( string serial )
        {
            this.textSerialNumber.Text = serial;
            DisableThisWhenUnknownDevice();
        }

        /// <summary>
        /// Treats the shown serial as the committed value. It sets the type label, buffers the text
        /// and copies the serial into both models. Text that does not parse as hex, such as empty
        /// text, only resets the label and re-enables the row.
        /// </summary>
        private void DisableThisWhenUnknownDevice()
        {
            uint serial = 0;
            // Unlike FromSerialStringWithGuess, the text is parsed without padding to seven
            // digits.
            if ( ParsingExtensions.TryParseHexToUInt32( this.textSerialNumber.Text, out serial ) )
            {
                if ( deserializer.FromSerialNumber( serial ) is IWiLessUnknown )
                {
                    this.labelRemoteType.Text = LocalResource.noType;
                    this.EnableEntry( true );
                    this.Enabled = true;
                }
                else
                {
                    this.labelRemoteType.Text = OldCpxWiLessDevicesSerializer.GetWiLessDeviceDataBoxFromSn(serial).code;
                }

                textSerialNumber.StoreText();

                this.originalEntryModel.SerialNumber = serial;
                this.currentEntryModel.SerialNumber = serial;
            }
            else
            {
                labelRemoteType.Text = LocalResource.noType;
                this.EnableEntry( true );
                this.Enabled = true;
            }
        }

        /// <summary>
        /// Clearing the text fires TextChanged, which takes the empty-text path of
        /// UpdateThisUIFromTextSerialNumber.
        /// </summary>
        public void ResetControl()
        {
            ResetSerial();
            ResetRemoteType();
            EnableEntry( true );
        }

        private void ResetSerial()
        {
            this.textSerialNumber.Clear();
        }
        private void ResetRemoteType()
        {
            labelRemoteType.Text = LocalResource.noType;
            EnableEntry( true );
        }

        /// <summary>
        /// Lets the owner drop the selection without a click.
        /// </summary>
        public void Deselect()
        {
            _isSelected = false;
            this.BackColor = Color.Transparent;
        }

        /// <summary>
        /// A row whose type label reads P300 keeps buttons 3 and 4 disabled whatever enable is, so
        /// the label must be set before this is called.
        /// </summary>
        private void EnableEntry( bool enable )
        {
            this.labelRemoteType.Enabled = enable;
            this.comboButton1.Enabled = enable;
            this.comboButton2.Enabled = enable;
            if (labelRemoteType.Text == "P300")
            {
                this.comboButton3.Enabled = false;
                this.comboButton4.Enabled = false;
            }
            else
            {
                this.comboButton3.Enabled = enable;
                this.comboButton4.Enabled = enable;
            }
            this.comboUser.Enabled = enable;
        }

        /// <summary>
        /// Returns the row to a blank, invalid state with every combo on its first item; the text
        /// buffered in textSerialNumber is not touched here.
        /// </summary>
        public void ClearInput()
        {
            this.labelRemoteType.Text = LocalResource.noType;
            this.EnableEntry(true);
            this.textSerialNumber.ResetText();
            this.comboButton1.SelectedIndex = 0;
            this.comboButton2.SelectedIndex = 0;
            this.comboButton3.SelectedIndex = 0;
            this.comboButton4.SelectedIndex = 0;
            this.comboUser.SelectedIndex = 0;
            this.dataValid = false;
        }

        /// <summary>
        /// Loads user and buttons for this line from a device's parameters. An out-of-range user
        /// falls back to the first entry. Each of the four button codes is looked up in ButtonCodes
        /// and shown by its index, and a code not in the array shows index 0. Example: with only
        /// ImmediateArming, ButtonCodes ends in 12, so code 12 shows index 11 while code 11 shows
        /// index 0.
        /// </summary>
        public void GetDeviceData(Memory.Device device)
        {
            var userParam = new CPX_KEYSWITCH_USERS(lineId, 0);
            var buttonParam = new CPX_KEYSWITCH_BUTTONS(lineId, 0);

            if (device.GetParam(userParam))
            {
                uint user = userParam.Get();
                if (user < this.comboUser.Items.Count)
                {
                    this.comboUser.SelectedIndex = (int) user;
                }
                else
                {
                    if(this.comboUser.Items.Count > 0)
                        this.comboUser.SelectedIndex = 0;
                }
            }
            if (device.GetParam(buttonParam))
            {
                uint buttons = buttonParam.Get();

                byte[] cmbVals = new byte[4];
                for ( int i = 0; i < 4; i++ )
                {
                    byte eh = CPX_KEYSWITCH_BUTTONS.GetKeyConfig( i, buttons );

                    int idx = Array.IndexOf( ButtonCodes, eh );

                    cmbVals[i] = ( idx >= 0 ) ? (byte)idx : (byte)0;
                }
                comboButton1.SelectedIndex = cmbVals[0];
                comboButton2.SelectedIndex = cmbVals[1];
                comboButton3.SelectedIndex = cmbVals[2];
                comboButton4.SelectedIndex = cmbVals[3];
            }
        }

        /// <summary>
        /// Same mapping as the Memory.Device overload, but the parameters come from the model's
        /// memory map.
        /// </summary>
        public void GetDeviceData( IDeviceModel device )
        {
            var userParam = new CPX_KEYSWITCH_USERS(lineId, 0);
            var buttonParam = new CPX_KEYSWITCH_BUTTONS(lineId, 0);

            if (device.MemoryMap.GetParam(userParam, true))
            {
                uint user = userParam.Get();
                if ( user < this.comboUser.Items.Count )
                {
                    this.comboUser.SelectedIndex = (int)user;
                }
                else
                {
                    if ( this.comboUser.Items.Count > 0 )
                        this.comboUser.SelectedIndex = 0;
                }
            }
            if (device.MemoryMap.GetParam(buttonParam, true))
            {
                uint buttons = buttonParam.Get();

                byte[] cmbVals = new byte[4];
                for ( int i = 0; i < 4; i++ )
                {
                    byte eh = CPX_KEYSWITCH_BUTTONS.GetKeyConfig( i, buttons );

                    int idx = Array.IndexOf( ButtonCodes, eh );

                    cmbVals[i] = ( idx >= 0 ) ? (byte)idx : (byte)0;
                }
                comboButton1.SelectedIndex = cmbVals[0];
                comboButton2.SelectedIndex = cmbVals[1];
                comboButton3.SelectedIndex = cmbVals[2];
                comboButton4.SelectedIndex = cmbVals[3];
            }
        }

        /// <summary>
        /// Inverse of GetDeviceData. The user index is stored directly, and each button index is
        /// turned back into its code through ButtonCodes; an index past the array is stored as code
        /// 0. ReturnConfigValue then packs the four codes into one value.
        /// </summary>
        public void SetDeviceData(Memory.Device device)
        {
            CPX_KEYSWITCH_USERS userParam =
                new CPX_KEYSWITCH_USERS(lineId, (byte)comboUser.SelectedIndex);
            device.SetParam(userParam);

            int ptm = (comboButton1.SelectedIndex < ButtonCodes.Length) ? (comboButton1.SelectedIndex) : 0;
            int ot = (comboButton2.SelectedIndex < ButtonCodes.Length) ? (comboButton2.SelectedIndex) : 0;
            int ptt = (comboButton3.SelectedIndex < ButtonCodes.Length) ? (comboButton3.SelectedIndex) : 0;
            int ottm = (comboButton4.SelectedIndex < ButtonCodes.Length) ? (comboButton4.SelectedIndex) : 0;

            uint buttonsConfigVal = CPX_KEYSWITCH_BUTTONS.ReturnConfigValue(ButtonCodes[ptm], ButtonCodes[ot], ButtonCodes[ptt], ButtonCodes[ottm]);

            CPX_KEYSWITCH_BUTTONS buttonParam = new CPX_KEYSWITCH_BUTTONS(lineId, buttonsConfigVal);

            device.SetParam(buttonParam);
        }

        private void combo_DropDown(object sender, EventArgs e)
        {
            Functions.AdjustWidthComboBox_DropDown(sender, e);
        }

        /// <summary>
        /// In the serial box, Left and Right keep moving the caret. Every other key is offered to
        /// FocusChanger and marked handled when focus moved.
        /// </summary>
        private void KeyDownTable(object sender, KeyEventArgs e)
        {
            if ((sender as Control).Name == "textSerialNumber")
            {
                if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
                {
                    return;
                }
            }

            if (FocusChanger.ChangeFocus(sender as Control, e.KeyCode) == true)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Sending NoInfo tells the owner to clear any message this row raised.
        /// </summary>
        private void ClearErrorLabelOnParent()
        {
            DoInfoAction( Info.NoInfo );
        }

        [Conditional( "DEBUG" )]
        private void DebugLog( string msg )
        {
        }

        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// The button item lists set here are replaced by SetComboButtonCodes in the constructor.
        /// MaxLength 7 on the serial box matches the 7-digit check in the visitor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelRemoteId = new Label();
            this.labelRemoteType = new Label();
            this.comboUser = new ComboBox();
            this.comboButton1 = new ComboBox();
            this.comboButton2 = new ComboBox();
            this.comboButton3 = new ComboBox();
            this.comboButton4 = new ComboBox();
            this.textSerialNumber = new TextBoxWithBuffer();
            this.SuspendLayout();
            // 
            // labelRemoteId
            // 
            this.labelRemoteId.AutoSize = true;
            this.labelRemoteId.Location = new Point( 2, 7 );
            this.labelRemoteId.Name = "labelRemoteId";
            this.labelRemoteId.Size = new Size( 44, 13 );
            this.labelRemoteId.TabIndex = 0;
            this.labelRemoteId.Text = "Remote";
            this.labelRemoteId.MouseClick += new MouseEventHandler( this.RemoteInputEntry_MouseClick );
            // 
            // labelRemoteType
            // 
            this.labelRemoteType.AutoSize = true;
            this.labelRemoteType.Location = new Point( 98, 7 );
            this.labelRemoteType.Name = "labelRemoteType";
            this.labelRemoteType.Size = new Size( 33, 13 );
            this.labelRemoteType.TabIndex = 0;
            this.labelRemoteType.Text = "None";
            this.labelRemoteType.MouseClick += new MouseEventHandler( this.RemoteInputEntry_MouseClick );
            // 
            // comboUser
            // 
            this.comboUser.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboUser.DropDownWidth = 95;
            this.comboUser.FormattingEnabled = true;
            this.comboUser.Location = new Point( 143, 3 );
            this.comboUser.Name = "comboUser";
            this.comboUser.Size = new Size( 116, 21 );
            this.comboUser.TabIndex = 2;
            this.comboUser.DropDown += new EventHandler( this.combo_DropDown );
            this.comboUser.KeyDown += new KeyEventHandler( this.KeyDownTable );
            // 
            // comboButton1
            // 
            this.comboButton1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboButton1.FormattingEnabled = true;
            this.comboButton1.Items.AddRange( new object[] {
            "None",
            "Arm",
            "Disarm",
            "Panic",
            "Silent panic",
            "Out 1 ON",
            "Out 2 ON",
            "Out 3 ON",
            "Out 1 OFF",
            "Out 2 OFF",
            "Out 3 OFF",
            "Ambulance",
            "Arm now"} );
            this.comboButton1.Location = new Point( 261, 3 );
            this.comboButton1.Name = "comboButton1";
            this.comboButton1.Size = new Size( 78, 21 );
            this.comboButton1.TabIndex = 3;
            this.comboButton1.DropDown += new EventHandler( this.combo_DropDown );
            this.comboButton1.KeyDown += new KeyEventHandler( this.KeyDownTable );
            // 
            // comboButton2
            // 
            this.comboButton2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboButton2.FormattingEnabled = true;
            this.comboButton2.Items.AddRange( new object[] {
            "None",
            "Arm",
            "Disarm",
            "Panic",
            "Silent panic",
            "Out 1 ON",
            "Out 2 ON",
            "Out 3 ON",
            "Out 1 OFF",
            "Out 2 OFF",
            "Out 3 OFF",
            "Ambulance",
            "Arm now"} );
            this.comboButton2.Location = new Point( 341, 3 );
            this.comboButton2.Name = "comboButton2";
            this.comboButton2.Size = new Size( 78, 21 );
            this.comboButton2.TabIndex = 4;
            this.comboButton2.DropDown += new EventHandler( this.combo_DropDown );
            this.comboButton2.KeyDown += new KeyEventHandler( this.KeyDownTable );
            // 
            // comboButton3
            // 
            this.comboButton3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboButton3.FormattingEnabled = true;
            this.comboButton3.Items.AddRange( new object[] {
            "None",
            "Arm",
            "Disarm",
            "Panic",
            "Silent panic",
            "Out 1 ON",
            "Out 2 ON",
            "Out 3 ON",
            "Out 1 OFF",
            "Out 2 OFF",
            "Out 3 OFF",
            "Ambulance",
            "Arm now"} );
            this.comboButton3.Location = new Point( 421, 3 );
            this.comboButton3.Name = "comboButton3";
            this.comboButton3.Size = new Size( 78, 21 );
            this.comboButton3.TabIndex = 5;
            this.comboButton3.DropDown += new EventHandler( this.combo_DropDown );
            this.comboButton3.KeyDown += new KeyEventHandler( this.KeyDownTable );
            // 
            // comboButton4
            // 
            this.comboButton4.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboButton4.FormattingEnabled = true;
            this.comboButton4.Items.AddRange( new object[] {
            "None",
            "Arm",
            "Disarm",
            "Panic",
            "Silent panic",
            "Out 1 ON",
            "Out 2 ON",
            "Out 3 ON",
            "Out 1 OFF",
            "Out 2 OFF",
            "Out 3 OFF",
            "Ambulance",
            "Arm now"} );
            this.comboButton4.Location = new Point( 501, 3 );
            this.comboButton4.Name = "comboButton4";
            this.comboButton4.Size = new Size( 78, 21 );
            this.comboButton4.TabIndex = 6;
            this.comboButton4.DropDown += new EventHandler( this.combo_DropDown );
            this.comboButton4.KeyDown += new KeyEventHandler( this.KeyDownTable );
            // 
            // textSerialNumber
            // 
            this.textSerialNumber.Font = new Font( "Courier New", 9F );
            this.textSerialNumber.Location = new Point( 29, 3 );
            this.textSerialNumber.MaxLength = 7;
            this.textSerialNumber.Name = "textSerialNumber";
            this.textSerialNumber.Size = new Size( 66, 21 );
            this.textSerialNumber.TabIndex = 1;
            this.textSerialNumber.TextChanged += new EventHandler( this.textSerialNumber_TextChanged );
            this.textSerialNumber.KeyDown += new KeyEventHandler( this.KeyDownTable );
            this.textSerialNumber.Leave += new EventHandler( this.textSerialNumber_Leave );
            // 
            // RemoteInputEntry
            // 
            this.AutoScaleDimensions = new SizeF( 6F, 13F );
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add( this.comboButton4 );
            this.Controls.Add( this.comboButton3 );
            this.Controls.Add( this.comboButton2 );
            this.Controls.Add( this.comboButton1 );
            this.Controls.Add( this.comboUser );
            this.Controls.Add( this.textSerialNumber );
            this.Controls.Add( this.labelRemoteType );
            this.Controls.Add( this.labelRemoteId );
            this.Name = "RemoteInputEntry";
            this.Size = new Size( 594, 27 );
            this.MouseClick += new MouseEventHandler( this.RemoteInputEntry_MouseClick );
            this.MouseEnter += new EventHandler( this.RemoteInputEntry_MouseEnter );
            this.MouseLeave += new EventHandler( this.RemoteInputEntry_MouseLeave );
            this.ResumeLayout( false );
            this.PerformLayout();
        }
    }
}
