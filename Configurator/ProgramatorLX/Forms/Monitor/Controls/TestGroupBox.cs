/*
 * Lets the user build one monitor event by hand and pass it to the MonitorFactory's DisplayArray.
 * Choosing an event type in cmbEventTypes rebuilds a table of rows, each holding a name, an editor
 * (a text box or an enum combo box) and a type label. The three byte rows hundreth, sq_Sq and
 * sq_Ber always come first. On Send, createByteArray packs the text boxes into bytes according to
 * their type labels, and btnSend_Click picks bytes and combo indices by position to construct the
 * matching MonitorEvent object. setParent must be called before Send, because both the result and
 * any error go through the stored MonitorFactory.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ProgramatorLX.Common;
using ProgramatorLX.Monitor;

namespace ProgramatorLX.Forms.Monitor.Controls
{
    public partial class TestGroupBox : UserControl
    {
        /// <summary>
        /// Set only by setParent and used by btnSend_Click, without a null check, for both
        /// DisplayArray and the log.
        /// </summary>
        private MonitorFactory monitor;

        /// <summary>
        /// Name label of every row, in creation order; its Count also supplies the suffixes of new
        /// control names.
        /// </summary>
        private List<Label> lblProperties;
        /// <summary>
        /// Type label of text-box rows only, so lblTypes[i] always gives the width of
        /// txtbProperties[i].
        /// </summary>
        private List<Label> lblTypes;
        /// <summary>
        /// Combo rows in creation order; btnSend_Click reads them by position, for example
        /// cmbProperties[0] for the first combo of the chosen layout.
        /// </summary>
        private List<ComboBox> cmbProperties;
        /// <summary>
        /// Text-box rows in creation order; their indices skip combo rows, so the same visible row
        /// can have a different index in each layout.
        /// </summary>
        private List<TextBox> txtbProperties;

        /// <summary>
        /// Each name must match a case label in both switch statements exactly; a name with no
        /// match shows only the base rows and sends nothing.
        /// </summary>
        List<string> eventTypesNames;

        public TestGroupBox()
        {
            // The lists must exist before addBaseProperty, because addProperty appends to them.
            InitializeComponent();
            lblProperties = new List<Label>();
            cmbProperties = new List<ComboBox>();
            txtbProperties = new List<TextBox>();

            lblTypes = new List<Label>();

            // Builds the base rows before any type is bound, so the table is never empty; the
            // selection handler rebuilds them again with Clear and addBaseProperty.
            addBaseProperty();
            addEventTypes();
        }

        /// <summary>
        /// Fills the type selector; the order of Add calls is the order shown in the dropdown.
        /// </summary>
        private void addEventTypes()
        {
            eventTypesNames = new List<string>();

            eventTypesNames.Add("Event");
            eventTypesNames.Add("EventEvent");
            eventTypesNames.Add("DebugString");
            eventTypesNames.Add("String");
            eventTypesNames.Add("Status");
            eventTypesNames.Add("MultiStatus");
            eventTypesNames.Add("FragmentedMessage");
            eventTypesNames.Add("ReportVoice");
            eventTypesNames.Add("ReportGPRS");
            eventTypesNames.Add("ReportETH");
            eventTypesNames.Add("ReportSMS");
            eventTypesNames.Add("Communication");
            eventTypesNames.Add("SMS");
            eventTypesNames.Add("GPRS");
            eventTypesNames.Add("ETH");
            eventTypesNames.Add("CMDArgs");
            eventTypesNames.Add("ModemResponse");
            eventTypesNames.Add("MultiString");
            eventTypesNames.Add("State");
            eventTypesNames.Add("Desc");
            eventTypesNames.Add("Wireless");

            cmbEventTypes.DataSource = eventTypesNames;
        }

        /// <summary>
        /// All three rows are byte-typed text boxes, so they are text boxes 0 to 2 and always
        /// become b[0], b[1] and b[2] of the packed array.
        /// </summary>
        private void addBaseProperty()
        {
            addProperty("hundreth:", false, "byte");
            addProperty("sq_Sq:", false, "byte");
            addProperty("sq_Ber:", false, "byte");
        }

        /// <summary>
        /// Must run before the Send button is used.
        /// </summary>
        public void setParent(MonitorFactory monitor)
        {
            this.monitor = monitor;
        }

        /// <summary>
        /// Appends one row at index RowCount - 1 after the increment, 26 px high: name in column 0,
        /// editor in column 1, type label in column 2. Combo rows go only into cmbProperties and
        /// their type label into no list, so they add nothing to createByteArray.
        /// </summary>
        private void addProperty(string name, bool withComboBox, string type)
        {
            this.tlpProperties.RowCount++;
            this.tlpProperties.RowStyles.Add(new RowStyle(SizeType.Absolute, 26f));

            Label newLabel = new Label();
            newLabel.Dock = DockStyle.Fill;
            newLabel.Location = new Point(0, 0);
            newLabel.Name = "newLabel" + lblProperties.Count.ToString();
            newLabel.Size = new Size(118, 25);
            newLabel.TabIndex = 1;
            newLabel.Text = name;
            newLabel.Padding = new Padding(3, 5, 3, 5);
            newLabel.TextAlign = ContentAlignment.TopLeft;
            
            lblProperties.Add(newLabel);
            tlpProperties.Controls.Add(newLabel, 0, tlpProperties.RowCount - 1);

            Label lblType = new Label();
            lblType.Dock = DockStyle.Fill;
            lblType.Location = new Point(0, 0);
            // The suffix is taken after the name label was added, so it is one higher than that
            // label's suffix.
            lblType.Name = "lblType" + lblProperties.Count.ToString();
            lblType.Size = new Size(118, 25);
            lblType.TabIndex = 1;
            lblType.Text = type;
            lblType.Padding = new Padding(3, 5, 3, 5);
            lblType.TextAlign = ContentAlignment.TopLeft;
            
            tlpProperties.Controls.Add(lblType, 2, tlpProperties.RowCount - 1);


            if (withComboBox)
            {
                ComboBox newCmbBox = new ComboBox();
                newCmbBox.Dock = DockStyle.Fill;
                newCmbBox.FormattingEnabled = true;
                newCmbBox.Location = new Point(0, 0);
                newCmbBox.Name = "newComboBox" + cmbProperties.Count;
                newCmbBox.Size = new Size(203, 21);
                newCmbBox.TabIndex = 2;
                newCmbBox.DropDownWidth = 220;
                
                cmbProperties.Add(newCmbBox);
                tlpProperties.Controls.Add(newCmbBox, 1, tlpProperties.RowCount - 1);
            }
            else
            {
                // Adding to lblTypes and txtbProperties together keeps each text box paired with
                // its width.
                lblTypes.Add(lblType);

                TextBox newTextBox = new TextBox();
                newTextBox.Dock = DockStyle.Fill;
                newTextBox.BorderStyle = BorderStyle.FixedSingle;
                newTextBox.Location = new Point(0, 0);
                newTextBox.Name = "newTextBox" + txtbProperties.Count.ToString();
                newTextBox.Size = new Size(125, 20);
                newTextBox.TabIndex = 1;
                // Starts at "0" so an untouched field parses to zero instead of empty text.
                newTextBox.Text = "0";
                newTextBox.TextAlign = HorizontalAlignment.Right;

                txtbProperties.Add(newTextBox);
                this.tlpProperties.Controls.Add(newTextBox, 1, tlpProperties.RowCount - 1);
            }
        }

        /// <summary>
        /// Drops every row and resets RowCount, so the next addProperty starts again at row 0.
        /// </summary>
        private void Clear()
        {
            if (cmbProperties != null)
            {
                cmbProperties.Clear();
                lblProperties.Clear();
                txtbProperties.Clear();

                lblTypes.Clear();
            }

            this.tlpProperties.Controls.Clear();
            this.tlpProperties.RowCount = 0;
        }

        /// <summary>
        /// Removes the three base bytes and keeps the rest; for example, the 25 bytes packed for
        /// Status become 22. Input shorter than 3 would give a negative array length, but
        /// createByteArray output always holds the three base bytes.
        /// </summary>
        private byte[] tableWithoutBegin(byte[] input)
        {
            byte[] buffer = new byte[input.Length - 3];

            for (int i = 3; i < input.Length; i++)
            {
                buffer[i - 3] = input[i];
            }

            return buffer;
        }

        /// <summary>
        /// Walks the text boxes in row order and appends each value's bytes to one array. desc =
        /// true writes multi-byte values low byte first, and false writes them high byte first.
        /// </summary>
        private byte[] createByteArray(bool desc)
        {
            List<byte> temp = new List<byte>();

            for (int i = 0; i < txtbProperties.Count; ++i)
            {
                string inputValue = txtbProperties[i].Text;

                int type = 0;

                // "string" and any other label map to -1 and add no bytes, so Info rows do not
                // shift the b indices of later rows.
                switch (lblTypes[i].Text)
                {
                    case "byte": type = 1; break;
                    case "ushort": type = 2; break;
                    case "uint": type = 4; break;
                    default: type = -1; break; //can not parse
                }

                // Only a lowercase "0x" switches to base 16, a prefix that Convert accepts in base
                // 16. Text that does not parse, or that exceeds the width (for example "256" for a
                // byte), throws, and btnSend_Click catches it.
                int fromBase = 10;
                if (inputValue.StartsWith("0x"))
                    fromBase = 16;

                if (type == 1)
                {
                    temp.Add(Convert.ToByte(inputValue, fromBase));
                }
                else if (type == 2)
                {
                    ushort value = Convert.ToUInt16(inputValue, fromBase);

                    // Low byte first: 0x1234 becomes 0x34, 0x12.
                    if (desc)
                    {
                        ushort mask = 0xFF00;

                        // ~mask is promoted to int 0xFFFF00FF, so the & keeps only the low 8 bits.
                        temp.Add((byte)(value & ~mask));
                        temp.Add((byte)(((value  & mask) ) >> 8));
                    }
                    else
                    {
                        // High byte first: 0x1234 becomes 0x12, 0x34.
                        ushort mask = 0xFF00; 

                        temp.Add((byte)(((value & mask)) >> 8));
                        temp.Add((byte)(value & ~mask));
                    }
                }
                else if (type == 4)
                {
                    uint value = Convert.ToUInt32(inputValue, fromBase);

                    // Low byte first: 0x11223344 becomes 0x44, 0x33, 0x22, 0x11.
                    if (desc)
                    {
                        uint mask = 0xFF;

                        temp.Add((byte)(value & mask));
                        temp.Add((byte)(((value & (mask << 8)) ) >> 8));
                        temp.Add((byte)(((value & (mask << 16)) ) >> 16));
                        temp.Add((byte)(((value & (mask << 24)) ) >> 24));
                    }
                    else
                    {
                        // High byte first: 0x11223344 becomes 0x11, 0x22, 0x33, 0x44; each shifted
                        // mask picks the next lower byte.
                        uint mask = 0xFF000000; 

                        temp.Add((byte)(((value & mask) ) >> 24));
                        temp.Add((byte)(((value & (mask >> 8)) ) >> 16));
                        temp.Add((byte)(((value & (mask >> 16)) ) >> 8));
                        temp.Add((byte)(value & (mask >> 24)));
                    }
                }
            }

            return temp.ToArray();
        }

        /// <summary>
        /// Builds at most one event for the selected type. b[0] to b[2] are always the base bytes;
        /// every other index depends on the row order set in cmbEventTypes_SelectedIndexChanged.
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
           
            ArrayList inputArray = new ArrayList();

            try
            {
                byte[] b;

                // The cast works because the selector's DataSource is a list of strings.
                switch ((string)cmbEventTypes.SelectedItem)
                {
                    case "Event":
                        b = createByteArray(false);

                        // Only the three base bytes are sent.
                        inputArray.Add(new MonitorEvent(DateTime.Now, b[0], b[1], b[2]));
                        break;

                    case "EventEvent":
                        b = createByteArray(false);

                        // Payload order follows the rows: Index b[3], Type combo position, Number
                        // b[4], FirstByte b[5], SecondByte b[6]. byte.Parse throws when no item is
                        // selected (-1) or when the position is above 255.
                        inputArray.Add(new MonitorEventEvent(DateTime.Now, b[0], b[1], b[2], 
                                                new byte[] {b[3], byte.Parse(cmbProperties[0].SelectedIndex.ToString()), b[4], b[5], b[6]}));
                        break;

                    case "DebugString":
                        {
                            b = createByteArray(false);
                            List<byte> bytes = new List<byte>();

                            // b[3] is the Level row (text box 3); the Info row is text box 4 and
                            // added no bytes to b.
                            bytes.Add(b[3]);

                            string info = txtbProperties[4].Text;
                            for (int i = 0; i < info.Length; ++i)
                            {
                                char c = info[i];
                                // The cast keeps only the low 8 bits of each UTF-16 char; for
                                // example U+0142 becomes 0x42.
                                bytes.Add((byte)c);
                            }

                            inputArray.Add(new MonitorEventDebugString(DateTime.Now, b[0], b[1], b[2], bytes.ToArray(), 0));
                        }
                        break;

                    case "String":
                        {
                            b = createByteArray(false);
                            List<byte> bytes = new List<byte>();

                            bytes.Add(b[3]);

                            string info = txtbProperties[4].Text;
                            for (int i = 0; i < info.Length; ++i)
                            {
                                char c = info[i];
                                bytes.Add((byte)c);
                            }

                            inputArray.Add(new MonitorEventString(DateTime.Now, b[0], b[1], b[2], bytes.ToArray(), 0));
                        }
                        break;

                    case "Status":
                        // Eleven ushorts packed low byte first give 3 + 22 = 25 bytes; the payload
                        // is the last 22.
                        b = createByteArray(true);

                        inputArray.Add(new MonitorEventStatus(DateTime.Now, b[0], b[1], b[2], tableWithoutBegin(b), 0));
                        break;

                    case "MultiStatus":
                        b = createByteArray(true);

                        List<byte> multiStatus = new List<byte>();

                        // Leading record count of 16.
                        multiStatus.Add(0x10);
                        
                        // Both loop variables are bytes; ii ends at 0x11, so the loop stops
                        // without wrapping. j walks b[3] through b[66], giving 16 records of id,
                        // length 4 and the four bytes of one uint, low byte first: 1 + 16 × 6 = 97
                        // bytes in all.
                        for(byte ii = 0x01, j = 3; ii <= 0x10; ++ii)
                        {
                            multiStatus.Add(ii);
                            multiStatus.Add(0x04);

                            for (int k = 0; k < 4; ++k)
                            {
                                multiStatus.Add(b[j++]);
                            }
                        }

                        inputArray.Add(new MonitorEventMultiStatus(DateTime.Now, b[0], b[1], b[2], multiStatus.ToArray(), 0));
                        break;

                    case "FragmentedMessage":
                        {
                            b = createByteArray(false);
                            List<byte> bytes = new List<byte>();

                            bytes.Add(b[3]);

                            string info = txtbProperties[4].Text;
                            for (int i = 0; i < info.Length; ++i)
                            {
                                char c = info[i];
                                bytes.Add((byte)c);
                            }

                            inputArray.Add(new MonitorEventFragmentedMessage(DateTime.Now, b[0], b[1], b[2], bytes.ToArray(), 0));
                        }
                        break;

                    case "ReportVoice":
                        {
                            b = createByteArray(false);
                            List<byte> bytes = new List<byte>();

                            bytes.Add(b[3]);

                            string info = txtbProperties[4].Text;
                            for (int i = 0; i < info.Length; ++i)
                            {
                                char c = info[i];
                                bytes.Add((byte)c);
                            }

                            inputArray.Add(new MonitorEventReportVoice(DateTime.Now, b[0], b[1], b[2], bytes.ToArray(), 0));
                        }
                        break;

                    case "ReportGPRS":
                        b = createByteArray(false);

                        // Payload order: Old Proto b[3], Counter b[4], Evt_Type combo position,
                        // Evt_Number b[5].
                        inputArray.Add(new MonitorEventReportGPRS(DateTime.Now, b[0], b[1], b[2],
                                                new byte[] { b[3], b[4], byte.Parse(cmbProperties[0].SelectedIndex.ToString()), b[5] }, 0));
                        break;

                    case "ReportETH":
                        b = createByteArray(false);

                        inputArray.Add(new MonitorEventReportETH(DateTime.Now, b[0], b[1], b[2],
                                                new byte[] { b[3], b[4], byte.Parse(cmbProperties[0].SelectedIndex.ToString()), b[5] }, 0));
                        break;

                    case "ReportSMS":
                        b = createByteArray(false);

                        inputArray.Add(new MonitorEventReportSMS(DateTime.Now, b[0], b[1], b[2],
                                                new byte[] { b[3], b[4], byte.Parse(cmbProperties[0].SelectedIndex.ToString()), b[5] }, 0));
                        break;

                    case "Communication":
                        {
                            b = createByteArray(false);
                            List<byte> bytes = new List<byte>();

                            // The Type combo position comes first; b holds only the base bytes
                            // here, because Info is a string row.
                            bytes.Add(byte.Parse(cmbProperties[0].SelectedIndex.ToString()));

                            // Info is text box 3 in this layout because the Type row is a combo
                            // box, not a text box.
                            string info = txtbProperties[3].Text;
                            for (int i = 0; i < info.Length; ++i)
                            {
                                char c = info[i];
                                bytes.Add((byte)c);
                            }

                            inputArray.Add(new MonitorEventCommunication(DateTime.Now, b[0], b[1], b[2], bytes.ToArray(), 0));
                        }
                        break;

                    case "SMS":
                        {
                            b = createByteArray(false);
                            List<byte> bytes = new List<byte>();

                            bytes.Add(b[3]);

                            string info = txtbProperties[4].Text;
                            for (int i = 0; i < info.Length; ++i)
                            {
                                char c = info[i];
                                bytes.Add((byte)c);
                            }

                            inputArray.Add(new MonitorEventSMS(DateTime.Now, b[0], b[1], b[2], bytes.ToArray(), 0));
                        }
                        break;

                    case "GPRS":
                        {
                            b = createByteArray(false);
                            List<byte> bytes = new List<byte>();

                            bytes.Add(b[3]);

                            string info = txtbProperties[4].Text;
                            for (int i = 0; i < info.Length; ++i)
                            {
                                char c = info[i];
                                bytes.Add((byte)c);
                            }

                            inputArray.Add(new MonitorEventGPRS(DateTime.Now, b[0], b[1], b[2], bytes.ToArray(), 0));
                        }
                        break;

                    case "ETH":
                        {
                            b = createByteArray(false);
                            List<byte> bytes = new List<byte>();

                            bytes.Add(b[3]);

                            string info = txtbProperties[4].Text;
                            for (int i = 0; i < info.Length; ++i)
                            {
                                char c = info[i];
                                bytes.Add((byte)c);
                            }

                            inputArray.Add(new MonitorEventETH(DateTime.Now, b[0], b[1], b[2], bytes.ToArray(), 0));
                        }
                        break;

                    case "CMDArgs":
                        {
                            b = createByteArray(false);
                            List<byte> bytes = new List<byte>();

                            bytes.Add(b[3]);

                            string info = txtbProperties[4].Text;
                            for (int i = 0; i < info.Length; ++i)
                            {
                                char c = info[i];
                                bytes.Add((byte)c);
                            }

                            inputArray.Add(new MonitorEventCMDArgs(DateTime.Now, b[0], b[1], b[2], bytes.ToArray(), 0));
                        }
                        break;

                    case "ModemResponse":
                        {
                            b = createByteArray(false);
                            List<byte> bytes = new List<byte>();

                            bytes.Add(b[3]);

                            string info = txtbProperties[4].Text;
                            for (int i = 0; i < info.Length; ++i)
                            {
                                char c = info[i];
                                bytes.Add((byte)c);
                            }

                            inputArray.Add(new MonitorEventModemResponse(DateTime.Now, b[0], b[1], b[2], bytes.ToArray(), 0));
                        }
                        break;

                    case "MultiString":
                        b = createByteArray(false);

                        // No rows beyond the base ones, so the payload is empty.
                        inputArray.Add(new MonitorEventMultiString(DateTime.Now, b[0], b[1], b[2], new byte[0], 0));
                        break;

                    case "State":
                        b = createByteArray(true);

                        // Payload: Category position, State position, then the Value uint low byte
                        // first in b[3] to b[6]. The (byte) cast of -1 yields 0xFF in the default
                        // unchecked context, where byte.Parse elsewhere would throw.
                        inputArray.Add(new MonitorEventState(DateTime.Now, b[0], b[1], b[2],
                            new byte[] { (byte)cmbProperties[0].SelectedIndex,
                                         (byte)cmbProperties[1].SelectedIndex,
                                         b[3], b[4], b[5], b[6]}, 0));
                        break;

                    case "Desc":
                        b = createByteArray(true);

                        // Part (2 bytes) and six uints (24 bytes), all low byte first, give a
                        // 26-byte payload once the base bytes are removed.
                        inputArray.Add(new MonitorEventDesc(DateTime.Now, b[0], b[1], b[2], tableWithoutBegin(b), 0));
                        break;

                    case "Wireless":

                        b = createByteArray(false);

                        // Payload order: Index b[3], Type combo position, Number b[4], Signal
                        // Level b[5].
                        inputArray.Add(new MonitorEventWireless(DateTime.Now, b[0], b[1], b[2],
                                                new byte[] { b[3], (byte)cmbProperties[0].SelectedIndex, b[4], b[5] }, 0));
                        break;

                    default:
                        break;
                }

            }
            catch (Exception ex)
            {
                // Every case adds to inputArray only as its last step, so after an exception the
                // list is empty and DisplayArray below still receives it.
                monitor.getLogGroupBox().Add("Could not parse inputs: " + ex.Message, false);
            }

            try
            {
                // Runs even after a parse failure or an unmatched type, passing whatever
                // inputArray holds.
                monitor.DisplayArray(inputArray);
            }
            catch (ArgumentOutOfRangeException aOutEx)
            {
                // Range errors are logged with their own prefix; every other exception falls to
                // the general catch.
                monitor.getLogGroupBox().Add("Some argument out of range: " + aOutEx.Message, false);
            }
            catch (Exception ex)
            {
                monitor.getLogGroupBox().Add("Could not parse inputs: " + ex.Message, false);
            }
            
        }

        /// <summary>
        /// Rebuilds the table for the new type: base rows first, then the type's rows. The order of
        /// addProperty calls fixes the text-box and combo indices that btnSend_Click reads, so the
        /// two switches must change together.
        /// </summary>
        private void cmbEventTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            Clear();
            addBaseProperty();

            switch ((string)cmbEventTypes.SelectedItem)
            {
                case "Event":
                    break;

                case "EventEvent":
                    addProperty("Index:", false, "byte");

                    // The enum is chosen from the static device type at the moment of selection; a
                    // later device change takes effect only when a type is selected again.
                    if (MonitorFactory.frm._currentDeviceType == ENDeviceType.GD30)
                    {
                        addProperty("Type:", true, "byte");
                        // Send uses the SelectedIndex, which is a position in Enum.GetValues,
                        // sorted by value. It equals the enum value only when the values run 0, 1,
                        // 2 and so on without gaps.
                        cmbProperties[cmbProperties.Count - 1].DataSource = Enum.GetValues(typeof(MonitorEventEvent.EVT_TYPE_GD30));
                    }
                    else if (MonitorFactory.frm._currentDeviceType == ENDeviceType.ActiveGuard ||
                              MonitorFactory.frm._currentDeviceType == ENDeviceType.RPX ||
                              MonitorFactory.frm._currentDeviceType == ENDeviceType.FPX ||
                              MonitorFactory.frm._currentDeviceType == ENDeviceType.ActiveTrack ||
                              MonitorFactory.frm._currentDeviceType == ENDeviceType.ActiveTrack2)
                    {
                        addProperty("Type:", true, "byte");
                        cmbProperties[cmbProperties.Count - 1].DataSource = Enum.GetValues(typeof(Memory.ENAGEventType));
                    }
                    else
                    {
                        addProperty("Type:", true, "byte");
                        cmbProperties[cmbProperties.Count - 1].DataSource = Enum.GetValues(typeof(MonitorEventEvent.EVT_TYPE));
                    }

                    addProperty("Number:", false, "byte");
                    addProperty("FirstByte:", false, "byte");
                    addProperty("SecondByte:", false, "byte");
                    break;

                case "DebugString":
                // DebugString and String share a layout, so btnSend_Click reads b[3] and text box
                // 4 for both.
                case "String":
                    addProperty("Level:", false, "byte");
                    addProperty("Info:", false, "string");
                    break;

                case "Status":
                    addProperty("Inputs:", false, "ushort");
                    addProperty("Locks:", false, "ushort");
                    addProperty("Outputs:", false, "ushort");
                    addProperty("Partitions:", false, "ushort");
                    addProperty("Bat Voltage:", false, "ushort");
                    addProperty("AC Voltage:", false, "ushort");
                    addProperty("PSTN Voltage:", false, "ushort");
                    addProperty("PSTN Threshold:", false, "ushort");
                    addProperty("Failures:", false, "ushort");
                    addProperty("Timeouts:", false, "ushort");
                    addProperty("Input Tampers:", false, "ushort");
                    break;

                case "MultiStatus":
                    addProperty("Inputs:", false, "uint");
                    addProperty("Locks:", false, "uint");
                    addProperty("Input Tampers:", false, "uint");
                    addProperty("Timeouts:", false, "uint");
                    addProperty("Outputs:", false, "uint");
                    addProperty("Partitions:", false, "uint");
                    addProperty("Bat Voltage:", false, "uint");
                    addProperty("AC Voltage:", false, "uint");
                    addProperty("PSTN Voltage:", false, "uint");
                    addProperty("PSTN Threshold:", false, "uint");
                    addProperty("Failures:", false, "uint");
                    addProperty("Inputs Wireless:", false, "uint");
                    addProperty("Wireless Sygnal:", false, "uint");
                    addProperty("Mobile Tech:", false, "uint");
                    addProperty("Server Conn:", false, "uint");
                    addProperty("Partition Status:", false, "uint");
                    break;

                case "FragmentedMessage":
                case "ReportVoice":
                case "SMS":
                case "GPRS":
                case "ETH":
                case "CMDArgs":
                case "ModemResponse":
                    // All these types share the Fragment and Info layout, so each reads b[3] and
                    // text box 4.
                    addProperty("Fragment:", false, "byte");
                    addProperty("Info:", false, "string");
                    break;

                case "ReportGPRS":
                case "ReportETH":
                case "ReportSMS":
                    addProperty("Old Proto:", false, "byte");
                    addProperty("Counter:", false, "byte");
                    // This combo is cmbProperties[0] for the three Report types.
                    addProperty("Evt_Type:", true, "byte");
                    cmbProperties[cmbProperties.Count - 1].DataSource = Enum.GetValues(typeof(MonitorEventEvent.EVT_TYPE));
                    addProperty("Evt_Number:", false, "byte");
                    break;

                case "Communication":
                    addProperty("Type:", true, "byte");
                    cmbProperties[cmbProperties.Count - 1].DataSource = Enum.GetValues(typeof(MonitorEventCommunication.COMMUNICATION_TYPE));
                    addProperty("Info:", false, "string");
                    break;

                case "MultiString":
                    break;

                case "State":
                    addProperty("Category:", true, "byte");
                    cmbProperties[cmbProperties.Count - 1].DataSource = Enum.GetValues(typeof(MonitorEventState.CATEGORY_TYPE));
                    // The handler is attached after DataSource is set. By the time the user
                    // changes the category, the State combo exists as cmbProperties[1].
                    cmbProperties[cmbProperties.Count - 1].SelectedIndexChanged += new EventHandler(cmbProperties_SelectedIndexChanged);

                    addProperty("State:", true, "byte");
                    cmbProperties[cmbProperties.Count - 1].DataSource = Enum.GetValues(typeof(MonitorEventState.CAT_GENERAL_EVENTS));

                    // The only text box beyond the base rows, so it fills b[3] to b[6].
                    addProperty("Value:", false, "uint");
                    break;

                case "Desc":
                    addProperty("Part:", false, "ushort");
                    addProperty("Serial Number:", false, "uint");
                    addProperty("Product ID:", false, "uint");
                    addProperty("Product Version:", false, "uint");
                    addProperty("Firmware Version:", false, "uint");
                    addProperty("Board Version:", false, "uint");
                    addProperty("Soft Modules:", false, "uint");
                    break;

                case "Wireless":
                    addProperty("Index:", false, "byte");
                    addProperty("Type:", true, "byte");
                    cmbProperties[cmbProperties.Count - 1].DataSource = Enum.GetValues(typeof(MonitorEventEvent.EVT_TYPE));

                    addProperty("Number:", false, "byte");
                    addProperty("Signal Level:", false, "byte");
                    break;
            }
        }

        /// <summary>
        /// Swaps the State list to match the chosen category, comparing the category's list
        /// position with enum values cast to int. Categories not listed leave the current State
        /// list in place.
        /// </summary>
        private void cmbProperties_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cmbProperties[0].SelectedIndex)
            {
                case (int)MonitorEventState.CATEGORY_TYPE.GENERAL:
                    cmbProperties[1].DataSource = Enum.GetValues(typeof(MonitorEventState.CAT_GENERAL_EVENTS));                    
                    break;

                case (int)MonitorEventState.CATEGORY_TYPE.PSTN:
                    cmbProperties[1].DataSource = Enum.GetValues(typeof(MonitorEventState.CAT_PSTN_EVENTS));
                    break;

                case (int)MonitorEventState.CATEGORY_TYPE.InHAS:
                    cmbProperties[1].DataSource = Enum.GetValues(typeof(MonitorEventState.CAT_InHAS_EVENTS));
                    break;
            }           
        }
    }
}
