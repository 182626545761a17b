/*
 * Builds a test panel where a user composes one monitor event by hand and passes it to the
 * MonitorFactory given through setParent, and adds a button that runs a short serial exchange with
 * the device. Choosing an event type rebuilds a grid of rows: three fixed byte rows first, then
 * rows for that type, each either a text box with a declared width or a combo box filled from an
 * enum. On Send, the text boxes are packed into bytes in row order, combo selections are read by
 * index, and both go into the event constructor picked by the same type name. The two switches on
 * the type name, and the row indexes they use, must be kept in step.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.IO.Ports;
using System.Windows.Forms;
namespace Configurator.Forms.Monitor.Controls
{
    /// <summary>
    /// Class TestGroupBox of a related UserControl in which is contained ComboBox of the types and andmore.
    /// </summary>
    public partial class TestGroupBox : UserControl
    {        
        /// <summary>
        /// Set only by setParent; btnSend_Click uses it for logging and ProcessArray, and
        /// TestMethod uses it to read the selected port, so setParent must run before either button
        /// is clicked.
        /// </summary>
        private MonitorFactory monitor;
        /// <summary>
        /// Order here is the order shown in the type combo, and each string must match a case label
        /// in both cmbEventTypes_SelectedIndexChanged and btnSend_Click exactly, or the type gets
        /// no extra rows and Send builds nothing.
        /// </summary>
        private List<string> eventTypesNames;
        /// <summary>
        /// Name labels, one per row in row order, for text rows and combo rows alike.
        /// </summary>
        private List<Label> lblProperties;
        /// <summary>
        /// Type labels of text box rows only, so lblTypes[i] always describes txtbProperties[i];
        /// createByteArray relies on that pairing.
        /// </summary>
        private List<Label> lblTypes;
        /// <summary>
        /// Combo box rows in the order they were added; btnSend_Click reads them as
        /// cmbProperties[0] and [1].
        /// </summary>
        private List<ComboBox> cmbProperties;
        /// <summary>
        /// Text box rows in the order they were added; their index decides which byte or text each
        /// one supplies to an event.
        /// </summary>
        private List<TextBox> txtbProperties;

        /// <summary>
        /// Constructor of TestGroupBox Class.
        /// </summary>
        public TestGroupBox()
        {
            // The designer must build tlpProperties before any row can be added.
            InitializeComponent();
            // The lists are created before addEventTypes because binding the type list can raise
            // cmbEventTypes_SelectedIndexChanged, which clears and refills them.
            lblProperties = new List<Label>();
            cmbProperties = new List<ComboBox>();
            txtbProperties = new List<TextBox>();
            lblTypes = new List<Label>();


            // Gives the grid its three fixed rows even before any type has been chosen.
            addBaseProperty();
            addEventTypes();
        }

        /// <summary>
        /// Get the names of event types.
        /// </summary>
        private void addEventTypes()
        {
            // A fresh list on each call; the combo is bound to this instance, so it shows these
            // entries in this order.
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

            // Binding selects an entry; the selection handler then builds the rows for that type.
            cmbEventTypes.DataSource = eventTypesNames;
        }

        private void addBaseProperty()
        {
            // These three byte rows always come first, so they are txtbProperties[0..2] and
            // bytearray[0..2] for every type, and every event constructor gets them as its first
            // three byte arguments. Rows added for a type therefore start at text box index 3.
            addProperty("hundreth:", false, "byte");
            addProperty("sq_Sq:", false, "byte");
            addProperty("sq_Ber:", false, "byte");
        }

        /// <summary>
        /// Stores the factory that receives events and provides the log and port group boxes.
        /// </summary>
        public void setParent(MonitorFactory monitor)
        {
            this.monitor = monitor;
        }
        /// <summary>
        /// Add the LABEL names, name of set value for the seleceted event.
        /// </summary>
        /// <param name="name">Name of lble.</param>
        /// <param name="withComboBox"></param>
        /// <param name="type">Type of value.</param>
        private void addProperty(string name, bool withComboBox, string type)
        {
            // RowCount is raised first so that RowCount - 1 is the index of the new row; all three
            // controls below go into that row.
            tlpProperties.RowCount += 1;
            // Each row has a fixed height of 26 pixels, so the grid grows with the number of
            // properties and scrolls through AutoScroll.
            tlpProperties.RowStyles.Add(new RowStyle(SizeType.Absolute, 26));

            Label lbl = new Label();
            lbl.Dock = DockStyle.Fill;
            lbl.Location = new Point(0, 0);
            // Names are built from list counts only to keep them distinct within the grid; no code
            // looks controls up by name.
            lbl.Name = "newLabel" + lblProperties.Count;
            lbl.Size = new Size(118, 25);
            lbl.TabIndex = 1;
            lbl.Text = name;
            lbl.Padding = new Padding(3, 5, 3, 5);
            lbl.TextAlign = ContentAlignment.TopLeft;

            lblProperties.Add(lbl);
            // Column 0 holds the name, column 1 the input control and column 2 the type text.
            tlpProperties.Controls.Add(lbl, 0, tlpProperties.RowCount - 1);

            Label lblType = new Label();
            lblType.Dock = DockStyle.Fill;
            lblType.Location = new Point(0, 0);
            // Uses lblProperties.Count after the name label was added, so it runs one ahead of
            // that label's number.
            lblType.Name = "lblType" + lblProperties.Count;
            lblType.Size = new Size(118, 25);
            lblType.TabIndex = 1;
            lblType.Text = type;
            lblType.Padding = new Padding(3, 5, 3, 5);
            lblType.TextAlign = ContentAlignment.TopLeft;

            // The type text is shown to the user and, for text rows, also read back by
            // createByteArray to decide how many bytes the value takes.
            tlpProperties.Controls.Add(lblType, 2, tlpProperties.RowCount - 1);

            // Combo rows add no type label to lblTypes and no entry to txtbProperties, which keeps
            // the text box indexes and type labels aligned and leaves the combo to be read by its
            // SelectedIndex.
            if (withComboBox)
            {   //Add <code>ComboBox</code>.
                ComboBox cmb = new ComboBox();
                cmb.Dock = DockStyle.Fill;
                cmb.FormattingEnabled = true;
                cmb.Location = new Point(0, 0);

                cmb.Name = "newComboBox" + cmbProperties.Count;
                cmb.Size = new Size(203, 21);
                cmb.TabIndex = 2;
                // The list can be wider than the cell so long enum names are readable when it
                // opens.
                cmb.DropDownWidth = 220;

                cmbProperties.Add(cmb);
                tlpProperties.Controls.Add(cmb, 1, tlpProperties.RowCount - 1);
            }
            else
            {   //Add <code>TextBox</code>.
                // Added only here, in the same step as the text box, so lblTypes and
                // txtbProperties always have the same length and order.
                lblTypes.Add(lblType);

                TextBox txt = new TextBox();
                txt.Dock = DockStyle.Fill;
                txt.BorderStyle = BorderStyle.FixedSingle;
                txt.Location = new Point(0, 0);

                txt.Name = "newTextBox" + txtbProperties.Count;
                txt.Size = new Size(125, 20);
                txt.TabIndex = 1;
                // An untouched field encodes as zero, so Send works without typing anything into
                // numeric rows.
                txt.Text = "0";
                txt.TextAlign = HorizontalAlignment.Right;

                txtbProperties.Add(txt);
                tlpProperties.Controls.Add(txt, 1, tlpProperties.RowCount - 1);
            }
        }

        /// <summary>
        /// Clear the lblProperties and cmbProperties and txtbProperties fields.
        /// </summary>
        private void Clear()
        {
            // All four lists are created together in the constructor, so checking one covers the
            // others.
            if (cmbProperties != null)
            {
                cmbProperties.Clear();
                lblProperties.Clear();
                txtbProperties.Clear();
                lblTypes.Clear();
            }
            // Removes every row's controls from the grid and resets the row count so the next
            // addProperty starts again at row 0.
            tlpProperties.Controls.Clear();
            tlpProperties.RowCount = 0;
        }

        /// <summary>
        /// Remove the first 3 bytes from the array.
        /// </summary>
        /// <param name="input">Input sequence.</param>
        /// <returns>A new array without first three bytes.</returns>
        private byte[] tableWithoutBegin(byte[] input)
        {
            // Callers always pass at least the three base bytes, so the length here is never
            // negative. Example: the 25-byte Status array gives 22 bytes.
            byte[] output = new byte[input.Length - 3];
            // Copies input[3] to output[0] and onward, dropping the three base bytes so only the
            // type's own payload remains.
            for (int i = 3; i < input.Length; ++i)
            {
                output[i - 3] = input[i];
            }
            return output;
        }

        /// <summary>
        /// Create the array of bytes.
        /// </summary>
        /// <param name="desc">Bool variable.</param>
        /// <returns>A new byte array.</returns>
        private byte[] createByteArray(bool desc)
        {
            // Walks the text box rows in row order and appends each value's bytes; desc true
            // writes multi-byte values low byte first, false writes them high byte first.
            List<byte> list = new List<byte>();

            // Example: base rows "5", "0x1F", "0", then a ushort row "0x1234" with desc true gives
            // 5, 31, 0, 0x34, 0x12.
            for (int i = 0; i < txtbProperties.Count; ++i)
            {
                string text = txtbProperties[i].Text;
                int type = 0;
                // The width comes from the type text that addProperty put in column 2 of the same
                // row.
                switch (lblTypes[i].Text)
                {
                    case "byte":
                        type = sizeof(byte);
                        break;
                    case "ushort":
                        type = sizeof(ushort);
                        break;
                    case "uint":
                        type = sizeof(uint);
                        break;
                    default:
                        // A "string" row, or any other type text, adds no bytes; its text is read
                        // separately by btnSend_Click from the text box itself.
                        type = -1;
                        break;
                }
                // Decimal by default; text starting with "0x" is parsed in base 16, and anything
                // else is parsed as decimal, so "0X10" or "1F" fail to parse.
                int fromBase = 10;
                if ((text.StartsWith("0x")))
                {
                    fromBase = 16;
                }

                if (type == sizeof(byte))
                {
                    // Values outside 0..255 or text that is not a number throw; the exception
                    // leaves this method and is logged by btnSend_Click.
                    list.Add(Convert.ToByte(text, fromBase));
                }
                else if (type == sizeof(ushort))
                {
                    // Range 0..65535; larger values throw and are logged by the caller.
                    ushort result = Convert.ToUInt16(text, fromBase);
                    // Low byte first. Example: 0x1234 gives 0x34 then 0x12.
                    if (desc == true)
                    {   // desc low firts.
                        uint mask = 0xFF;
                        list.Add((byte)(result & mask));						 // first byte.
                        list.Add((byte)((result & (mask << 8)) >> 8));   // second byte.
                    }
                    else
                    {    // big-endian format.
                        // High byte first. Example: 0x1234 gives 0x12 then 0x34.
                        ushort mask = 0xFF00;
                        list.Add((byte)((result & mask) >> 8));          // first byte.
                        list.Add((byte)((result & (mask >> 8)) >> 0));   // second byte.
                    }
                }
                else if (type == sizeof(uint))
                {
                    // Range 0..4294967295; each uint row adds four bytes.
                    uint result = Convert.ToUInt32(text, fromBase);
                    // Low byte first. Example: 0x12345678 gives 0x78, 0x56, 0x34, 0x12.
                    if (desc == true)
                    {   // desc low firts.
                        uint mask = 0xFF;
                        list.Add((byte)(result & mask));						        // first byte.
                        list.Add((byte)((result & (mask << 8)) >> 8));  	// second byte.
                        list.Add((byte)((result & (mask << 16)) >> 16));  // third byte.
                        list.Add((byte)((result & (mask << 24)) >> 24));  // forth byte.
                    }
                    else
                    {    // big-endian format.
                        // High byte first. Example: 0x12345678 gives 0x12, 0x34, 0x56, 0x78; each
                        // shifted mask picks one byte and the shift moves it down to bits 0..7.
                        uint mask = 0XFF000000;
                        list.Add((byte)((result & mask) >> 24));            // first byte.
                        list.Add((byte)((result & (mask >> 8)) >> 16));     // second byte.
                        list.Add((byte)((result & (mask >> 16)) >> 8));     // third byte.
                        list.Add((byte)((result & (mask >> 24)) >> 0));     // forth byte.
                    }
                }
            }
            // Bytes appear in row order with no separators, so a caller finds a field by adding up
            // the widths of the rows before it.
            return list.ToArray();
        }

        /// <summary>
        /// Send the created event to <code> MonitorFactory.ProcessArray(ArrayList array) </code>
        /// </summary>
        /// <param name="sender">Object that requested the event.</param>
        /// <param name="e">Event object.</param>
        private void btnSend_Click(object sender, EventArgs e)
        {
            // Collects the built event, or stays empty when the type is unknown or its inputs fail
            // to parse.
            ArrayList array = new ArrayList();
            // Every event constructor below receives this manager as its first argument.
            Configurator.Devices.Events.DeviceEventManager deviceEventManager = frmProgLX.deviceEventManager;
            try
            {
                byte[] bytearray;
                // The same strings chose the rows in cmbEventTypes_SelectedIndexChanged, so each
                // case reads the text boxes and combos that its type added there.
                string selected = (string)cmbEventTypes.SelectedItem;
                switch (selected)
                {
                    case "Event":
                        // Event has only the three base rows, so bytearray holds exactly three
                        // bytes.
                        bytearray = createByteArray(false);
                        // Each event receives the current local time and the three base bytes.
                        array.Add(new Configurator.Monitor.MonitorEvent(deviceEventManager, DateTime.Now, bytearray[0], bytearray[1], bytearray[2]));

                        break;
                    case "EventEvent":
                        bytearray = createByteArray(false);
                        // Payload is Index, the Type combo's position, Number, FirstByte and
                        // SecondByte. The position in the list is sent, not the enum's numeric
                        // value, and a combo with nothing selected gives -1, which byte.Parse
                        // rejects with an exception.
                        array.Add(new Configurator.Monitor.MonitorEventEvent(deviceEventManager, DateTime.Now, bytearray[0], bytearray[1], bytearray[2],
                                                                new byte[] { bytearray[3], byte.Parse(cmbProperties[0].SelectedIndex.ToString()), bytearray[4], bytearray[5], bytearray[6] }, 0));
                        break;
                    case "DebugString":
                        bytearray = createByteArray(false);
                        // Payload is the Level byte followed by the Info text, one byte per
                        // character.
                        List<byte> bdebugString = new List<byte>();
                        bdebugString.Add(bytearray[3]);                        

                        // txtbProperties[4] is the Info row: three base rows, Level at 3, Info at
                        // 4. Its "string" type adds nothing to bytearray, so bytearray has four
                        // bytes here.
                        selected = txtbProperties[4].Text;
                        for (int i = 0; i < selected.Length; i++)
                        {
                            char caracter = selected[i];
                            // In the default unchecked context the cast keeps only the low 8 bits
                            // of each UTF-16 character: 'A' gives 65, while a character above 255
                            // loses its high bits.
                            bdebugString.Add((byte)caracter);
                        }
                        array.Add(new Configurator.Monitor.MonitorEventDebugString(deviceEventManager, DateTime.Now, bytearray[0], bytearray[1], bytearray[2], bdebugString.ToArray(), 0));
                        break;

                    case "String":
                        bytearray = createByteArray(false);
                        List<byte> bstring = new List<byte>();
                        bstring.Add(bytearray[3]);

                        selected = txtbProperties[4].Text;
                        for (int i = 0; i < selected.Length; i++)
                        {
                            char caracter = selected[i];
                            bstring.Add((byte)caracter);
                        }
                        array.Add(new Configurator.Monitor.MonitorEventString(deviceEventManager, DateTime.Now, bytearray[0], bytearray[1], bytearray[2], bstring.ToArray(), 0));
                        break;

                    case "Status":
                        // Status and MultiStatus, like State and Desc, encode their multi-byte
                        // values low byte first.
                        bytearray = createByteArray(true);
                        // Payload is the eleven ushort rows, 22 bytes, with the base bytes
                        // stripped off.
                        array.Add(new Configurator.Monitor.MonitorEventStatus(deviceEventManager, DateTime.Now, bytearray[0], bytearray[1], bytearray[2], tableWithoutBegin(bytearray), 0));
                        break;

                    case "MultiStatus":
                        // 3 base bytes plus 18 uint rows of 4 bytes gives 75 bytes.
                        bytearray = createByteArray(true);

                        List<byte> bmultiStatus = new List<byte>();
                        // The leading byte is the entry count. Each of the 18 entries is then its
                        // id 1 to 18, a length of 4, and four value bytes taken from bytearray
                        // starting at index 3. Entry 1 uses bytearray[3..6] and entry 18 uses
                        // [71..74], for 1 + 18 × 6 = 109 bytes in all. Ids follow the row order
                        // Inputs to Malfunction.
                        bmultiStatus.Add((byte)18);

                        //Statuses first.
                        for (int i = 1, j = 3; i <= 18; ++i)
                        {
                            bmultiStatus.Add((byte)i);
                            bmultiStatus.Add((byte)sizeof(uint));

                            for (int k = 0; k < sizeof(uint); ++k)
                            {
                                bmultiStatus.Add(bytearray[j++]);
                            }
                        }

                        // The base bytes go separately as the first three arguments; only the
                        // entry list forms the payload.
                        array.Add(new Configurator.Monitor.MonitorEventMultiStatus(deviceEventManager, DateTime.Now, bytearray[0], bytearray[1], bytearray[2], bmultiStatus.ToArray(), 0));
                        break;

                    case "FragmentedMessage":
                        bytearray = createByteArray(false);

                        List<byte> bfragmented = new List<byte>();
                        // Fragment byte followed by the Info text; the SMS, GPRS, ETH, CMDArgs,
                        // ModemResponse, ReportVoice and DebugString cases below build the same
                        // layout from text boxes 3 and 4.
                        bfragmented.Add(bytearray[3]);

                        selected = txtbProperties[4].Text;
                        for (int i = 0; i < selected.Length; i++)
                        {
                            char caracter = selected[i];
                            bfragmented.Add((byte)caracter);
                        }
                        array.Add(new Configurator.Monitor.MonitorEventFragmentedMessage(deviceEventManager, DateTime.Now, bytearray[0], bytearray[1], bytearray[2], bfragmented.ToArray(), 0));
                        break;

                    case "ReportVoice":
                        bytearray = createByteArray(false);

                        List<byte> bvoiceReport = new List<byte>();
                        bvoiceReport.Add(bytearray[3]);

                        selected = txtbProperties[4].Text;
                        for (int i = 0; i < selected.Length; i++)
                        {
                            char caracter = selected[i];
                            bvoiceReport.Add((byte)caracter);
                        }
                        array.Add(new Configurator.Monitor.MonitorEventReportVoice(deviceEventManager, DateTime.Now, bytearray[0], bytearray[1], bytearray[2], bvoiceReport.ToArray(), 0));

                        break;

                    case "ReportGPRS":
                        bytearray = createByteArray(false);
                        // Payload is Old Proto, Counter, the Evt_Type combo position and
                        // Evt_Number. The combo row adds no text box, so Evt_Number is
                        // bytearray[5].
                        array.Add(new Configurator.Monitor.MonitorEventReportGPRS(deviceEventManager, DateTime.Now, bytearray[0], bytearray[1], bytearray[2], new byte[] { bytearray[3], bytearray[4], byte.Parse(cmbProperties[0].SelectedIndex.ToString()), bytearray[5] }, 0));
                        break;

                    case "ReportETH":
                        bytearray = createByteArray(false);
                        array.Add(new Configurator.Monitor.MonitorEventReportETH(deviceEventManager, DateTime.Now, bytearray[0], bytearray[1], bytearray[2], new byte[] { bytearray[3], bytearray[4], byte.Parse(cmbProperties[0].SelectedIndex.ToString()), bytearray[5] }, 0));
                        break;

                    case "ReportSMS":
                        bytearray = createByteArray(false);
                        array.Add(new Configurator.Monitor.MonitorEventReportSMS(deviceEventManager, DateTime.Now, bytearray[0], bytearray[1], bytearray[2], new byte[] { bytearray[3], bytearray[4], byte.Parse(cmbProperties[0].SelectedIndex.ToString()), bytearray[5] }, 0));
                        break;

                    case "Communication":
                        bytearray = createByteArray(false);

                        List<byte> bcomFriends = new List<byte>();
                        // Communication has no byte row after the base, so the payload starts with
                        // the Type combo position.
                        bcomFriends.Add(byte.Parse(cmbProperties[0].SelectedIndex.ToString()));

                        // Info is text box 3 here, because the Type row before it is a combo.
                        selected = txtbProperties[3].Text;
                        for (int i = 0; i < selected.Length; i++)
                        {
                            char caracter = selected[i];
                            bcomFriends.Add((byte)caracter);
                        }
                        array.Add(new Configurator.Monitor.MonitorEventCommunication(deviceEventManager, DateTime.Now, bytearray[0], bytearray[1], bytearray[2], bcomFriends.ToArray(), 0));
                        break;

                    case "SMS":
                        bytearray = createByteArray(false);
                        List<byte> bcomSMS = new List<byte>();
                        bcomSMS.Add(bytearray[3]);

                        selected = txtbProperties[4].Text;
                        for (int i = 0; i < selected.Length; i++)
                        {
                            char caracter = selected[i];
                            bcomSMS.Add((byte)caracter);
                        }
                        array.Add(new Configurator.Monitor.MonitorEventSMS(deviceEventManager, DateTime.Now, bytearray[0], bytearray[1], bytearray[2], bcomSMS.ToArray(), 0));
                        break;

                    case "GPRS":
                        bytearray = createByteArray(false);
                        List<byte> bcomGPRS = new List<byte>();
                        bcomGPRS.Add(bytearray[3]);

                        selected = txtbProperties[4].Text;
                        for (int i = 0; i < selected.Length; i++)
                        {
                            char caracter = selected[i];
                            bcomGPRS.Add((byte)caracter);
                        }
                        array.Add(new Configurator.Monitor.MonitorEventGPRS(deviceEventManager, DateTime.Now, bytearray[0], bytearray[1], bytearray[2], bcomGPRS.ToArray(), 0));
                        break;

                    case "ETH":
                        bytearray = createByteArray(false);
                        List<byte> bcomETH = new List<byte>();
                        bcomETH.Add(bytearray[3]);

                        selected = txtbProperties[4].Text;
                        for (int i = 0; i < selected.Length; i++)
                        {
                            char caracter = selected[i];
                            bcomETH.Add((byte)caracter);
                        }
                        array.Add(new Configurator.Monitor.MonitorEventETH(deviceEventManager, DateTime.Now, bytearray[0], bytearray[1], bytearray[2], bcomETH.ToArray(), 0));
                        break;

                    case "CMDArgs":
                        bytearray = createByteArray(false);
                        List<byte> bcomCMD = new List<byte>();
                        bcomCMD.Add(bytearray[3]);

                        selected = txtbProperties[4].Text;
                        for (int i = 0; i < selected.Length; i++)
                        {
                            char caracter = selected[i];
                            bcomCMD.Add((byte)caracter);
                        }
                        array.Add(new Configurator.Monitor.MonitorEventCMDArgs(deviceEventManager, DateTime.Now, bytearray[0], bytearray[1], bytearray[2], bcomCMD.ToArray(), 0));
                        break;

                    case "ModemResponse":
                        bytearray = createByteArray(false);
                        List<byte> bcomModem = new List<byte>();
                        bcomModem.Add(bytearray[3]);

                        selected = txtbProperties[4].Text;
                        for (int i = 0; i < selected.Length; i++)
                        {
                            char caracter = selected[i];
                            bcomModem.Add((byte)caracter);
                        }
                        array.Add(new Configurator.Monitor.MonitorEventModemResponse(deviceEventManager, DateTime.Now, bytearray[0], bytearray[1], bytearray[2], bcomModem.ToArray(), 0));
                        break;

                    case "MultiString":
                        bytearray = createByteArray(false);
                        // MultiString adds no rows, so its payload is empty.
                        array.Add(new Configurator.Monitor.MonitorEventMultiString(deviceEventManager, DateTime.Now, bytearray[0], bytearray[1], bytearray[2], (new List<byte>()).ToArray(), 0));
                        break;

                    case "State":
                        // desc true, so the Value uint is written low byte first into
                        // bytearray[3..6].
                        bytearray = createByteArray(true);
                        // Payload is the category position, the state position within the
                        // category's list, then the four Value bytes. Example: Value "0x01020304"
                        // gives 04 03 02 01 after the two positions.
                        array.Add(new Configurator.Monitor.MonitorEventState(deviceEventManager, DateTime.Now, bytearray[0], bytearray[1], bytearray[2],
                                                                new byte[] { byte.Parse(cmbProperties[0].SelectedIndex.ToString()), byte.Parse(cmbProperties[1].SelectedIndex.ToString()),
                                                                             bytearray[3], bytearray[4], bytearray[5],bytearray[6]}, 0));
                        break;

                    case "Desc":
                        // Part (2 bytes) plus six uint rows (24 bytes) give a 26-byte payload, low
                        // byte first.
                        bytearray = createByteArray(true);
                        array.Add(new Configurator.Monitor.MonitorEventDesc(deviceEventManager, DateTime.Now, bytearray[0], bytearray[1], bytearray[2], tableWithoutBegin(bytearray), 0));
                        break;

                    case "Wireless":
                        bytearray = createByteArray(false);
                        // Payload is Index, the Type combo position, Number and Signal Level.
                        array.Add(new Configurator.Monitor.MonitorEventWireless(deviceEventManager, DateTime.Now, bytearray[0], bytearray[1], bytearray[2], new byte[] { bytearray[3], byte.Parse(cmbProperties[0].SelectedIndex.ToString()), bytearray[4], bytearray[5] }, 0));
                        break;

                    // A type with no case adds nothing, and an empty list goes on to ProcessArray.
                    default:
                        break;
                }

            }
            catch (Exception ex)
            {
                // Parse failures, out-of-range combo positions and missing rows all land here
                // before anything is added, so array stays empty and only the message is logged.
                monitor.getLogGroupBox().Add("Could not parse inputs: " + ex.Message);
            }
            try
            {
                // Runs even when building failed above, in which case ProcessArray receives an
                // empty list.
                monitor.ProcessArray(array);
            }
            catch (ArgumentOutOfRangeException aoore)
            {
                // Must come before the general catch below; C# rejects a general catch placed
                // ahead of a more specific one.
                monitor.getLogGroupBox().Add("Some argument out of range: " + aoore.Message);
            }
            catch (Exception ex)
            {
                monitor.getLogGroupBox().Add("Could not parse inputs: " + ex.Message);
            }
        }//btnSend_Click

        private void btnTest_Click(object sender, EventArgs e)
        {
            // Exceptions from TestMethod are not caught here.
            TestMethod();
        }

        /// <summary>
        /// Initialize the properties when an event is selected in <code>ComboBox</code>.
        /// </summary>
        /// <param name="sender">Object that requested the event.</param>
        /// <param name="e">Event object.</param>
        private void cmbEventTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Drops every row from the previous type and adds the base rows again, so indexes
            // always restart at the three base rows.
            Clear();
            addBaseProperty();

            // Each case adds rows in the order btnSend_Click reads them; reordering or inserting
            // rows here changes which bytes and combos that method picks up.
            string selected = (string)cmbEventTypes.SelectedItem;
            switch (selected)
            {
                case "Event":
                    break;
                case "EventEvent":
                    addProperty("Index:", false, "byte");
                    // Only the list shown in the Type combo depends on the device type read from
                    // MonitorFactory.frm; Send still sends the selected position, whichever enum
                    // filled the list.
                    if (Configurator.Forms.Monitor.MonitorFactory.frm._currentDeviceType == Configurator.Logic.Device.DeviceType.LanguageX)
                    {
                        addProperty("Type:", true, "byte");
                        // The combo just added is the last one in cmbProperties, which is how each
                        // DataSource line reaches it.
                        cmbProperties[cmbProperties.Count - 1].DataSource = Enum.GetValues(typeof(Configurator.Monitor.MonitorEventEvent.EVT_TYPE_GD30));
                    }
                    else if (Configurator.Forms.Monitor.MonitorFactory.frm._currentDeviceType == Configurator.Logic.Device.DeviceType.GD350 |
                        Configurator.Forms.Monitor.MonitorFactory.frm._currentDeviceType == Configurator.Logic.Device.DeviceType.GD351 |
                        Configurator.Forms.Monitor.MonitorFactory.frm._currentDeviceType == Configurator.Logic.Device.DeviceType.GD350GLX |
                        Configurator.Forms.Monitor.MonitorFactory.frm._currentDeviceType == Configurator.Logic.Device.DeviceType.GD311 |
                        Configurator.Forms.Monitor.MonitorFactory.frm._currentDeviceType == Configurator.Logic.Device.DeviceType.GD300)
                    {
                        addProperty("Type:", true, "byte");
                        // The same enum list is used for GD350, GD351, GD350GLX, GD311 and GD300.
                        cmbProperties[cmbProperties.Count - 1].DataSource = Enum.GetValues(typeof(Memory.ENAGEventType));
                    }
                    else
                    {
                        addProperty("Type:", true, "byte");
                        // Any other device type gets the MonitorEventEvent.Type list.
                        cmbProperties[cmbProperties.Count - 1].DataSource = Enum.GetValues(typeof(Configurator.Monitor.MonitorEventEvent.Type));
                    }
                    // These rows become text boxes 4, 5 and 6, read by btnSend_Click as
                    // bytearray[4..6].
                    addProperty("Number:", false, "byte");
                    addProperty("FirstByte:", false, "byte");
                    addProperty("SecondByte:", false, "byte");
                    break;
                case "DebugString":
                    addProperty("Level:", false, "byte");
                    // A "string" row: its text box takes text for the message, and createByteArray
                    // skips it.
                    addProperty("Info:", false, "string");
                    break;
                case "String":
                    addProperty("Level:", false, "byte");
                    addProperty("Info:", false, "string");
                    break;
                case "Status":

                    // Eleven ushort rows; btnSend_Click sends them in this order as the Status
                    // payload.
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
                    // Eighteen uint rows; their order sets the ids 1 to 18 that btnSend_Click
                    // gives each entry.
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
                    addProperty("Input Service:", false, "uint");
                    addProperty("Malfunction: ", false, "uint");
                    break;
                case "FragmentedMessage":
                    addProperty("Fragment:", false, "byte");
                    addProperty("Info:", false, "string");
                    break;

                case "ReportVoice":
                    addProperty("Fragment:", false, "byte");
                    addProperty("Info:", false, "string");
                    break;

                case "ReportGPRS":
                    addProperty("Old Proto:", false, "byte");
                    addProperty("Counter:", false, "byte");
                    addProperty("Evt_Type:", true, "byte");
                    // Evt_Type is a combo, so Evt_Number is the next text box, index 5.
                    cmbProperties[cmbProperties.Count - 1].DataSource = Enum.GetValues(typeof(Configurator.Monitor.MonitorEventEvent.Type));
                    addProperty("Evt_Number:", false, "byte");
                    break;

                case "ReportETH":
                    addProperty("Old Proto:", false, "byte");
                    addProperty("Counter:", false, "byte");
                    addProperty("Evt_Type:", true, "byte");
                    cmbProperties[cmbProperties.Count - 1].DataSource = Enum.GetValues(typeof(Configurator.Monitor.MonitorEventEvent.Type));
                    addProperty("Evt_Number:", false, "byte");
                    break;

                case "ReportSMS":
                    addProperty("Old Proto:", false, "byte");
                    addProperty("Counter:", false, "byte");
                    addProperty("Evt_Type:", true, "byte");
                    cmbProperties[cmbProperties.Count - 1].DataSource = Enum.GetValues(typeof(Configurator.Monitor.MonitorEventEvent.Type));
                    addProperty("Evt_Number:", false, "byte");
                    break;

                case "Communication":
                    addProperty("Type:", true, "byte");
                    // The selected position of this list becomes the first payload byte for
                    // Communication.
                    cmbProperties[cmbProperties.Count - 1].DataSource = Enum.GetValues(typeof(Configurator.Monitor.MonitorEventCommunication.COMMUNICATION_TYPE));
                    addProperty("Info:", false, "string");
                    break;

                case "MultiString":

                    break;

                case "SMS":
                    addProperty("Fragment:", false, "byte");
                    addProperty("Info:", false, "string");
                    break;

                case "GPRS":
                    addProperty("Fragment:", false, "byte");
                    addProperty("Info:", false, "string");
                    break;

                case "ETH":
                    addProperty("Fragment:", false, "byte");
                    addProperty("Info:", false, "string");
                    break;

                case "CMDArgs":
                    addProperty("Fragment:", false, "byte");
                    addProperty("Info:", false, "string");
                    break;

                case "ModemResponse":
                    addProperty("Fragment:", false, "byte");
                    addProperty("Info:", false, "string");
                    break;

                case "State":
                    addProperty("Category:", true, "byte");
                    cmbProperties[cmbProperties.Count - 1].DataSource = Enum.GetValues(typeof(Configurator.Monitor.MonitorEventState.CATEGORY_TYPE));
                    // Attached after the DataSource is set, so binding the category list does not
                    // run the handler before the State combo (cmbProperties[1]) exists.
                    cmbProperties[cmbProperties.Count - 1].SelectedIndexChanged += cmbProperties_SelectedIndexChanged;
                    addProperty("State:", true, "byte");
                    // Starts with the general list, matching category position 0.
                    cmbProperties[cmbProperties.Count - 1].DataSource = Enum.GetValues(typeof(Configurator.Monitor.MonitorEventState.CAT_GENERAL_EVENTS));
                    // The only text row after the base rows, so it becomes bytearray[3..6].
                    addProperty("Value:", false, "uint");
                    break;

                case "Desc":
                    // Part is the only ushort; the six uint rows follow it in the payload.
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
                    // Same Type list as ReportGPRS and the default EventEvent case.
                    cmbProperties[cmbProperties.Count - 1].DataSource = Enum.GetValues(typeof(Configurator.Monitor.MonitorEventEvent.Type));
                    addProperty("Number:", false, "byte");
                    addProperty("Signal Level:", false, "byte");
                    break;
                default:
                    break;
            }
        }//cmbEventTypes_SelectedIndexChanged

        /// <summary>
        /// Category changed: load the states of the selected category.
        /// </summary>
        /// <param name="sender">Object that requested the event.</param>
        /// <param name="e">Event object.</param>
        private void cmbProperties_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Attached only to the State type's Category combo, so here cmbProperties[0] is
            // Category and cmbProperties[1] is State.
            switch (cmbProperties[0].SelectedIndex)
            {
                // Position 0 shows general events, 1 PSTN events and 2 InHAS events; the State
                // position then indexes into that list.
                case 0:
                    cmbProperties[1].DataSource = Enum.GetValues(typeof(Configurator.Monitor.MonitorEventState.CAT_GENERAL_EVENTS));
                    break;
                case 1:
                    cmbProperties[1].DataSource = Enum.GetValues(typeof(Configurator.Monitor.MonitorEventState.CAT_PSTN_EVENTS));
                    break;
                case 2:
                    cmbProperties[1].DataSource = Enum.GetValues(typeof(Configurator.Monitor.MonitorEventState.CAT_InHAS_EVENTS));
                    break;
                // Any other category position leaves the State list as it was.
                default:
                    break;
            }
        }

        private void TestMethod()
        {
            // The port name is looked up from the app settings using the connection name chosen in
            // the monitor's port group box; the link is 115200 baud, 8 data bits, no parity, one
            // stop bit.
            SerialPort serialPort = new SerialPort(Functions.getPortNameUsingConnectionName(Configurator.Forms.Monitor.MonitorFactory.frm._appSettings, (string)monitor.getPortGroupBox().cmbPorts.SelectedItem), 115200, Parity.None, 8, StopBits.One);
    
            try
            {
            // A new port is not open yet, so Open runs; if it throws, the finally below still
            // releases the port.
            if (serialPort.IsOpen == false) serialPort.Open();
            // Get something.
            Configurator.Logic.Connection.Snap.SnapCommands protocolcomm = new Configurator.Logic.Connection.Snap.SnapCommands(new Configurator.Logic.Connection.Snap.InputOutput.SnapSerialPort(serialPort, false));
            // If this request throws, the inner try is never entered and SetDiagnosticModeRequest
            // is not sent.
            protocolcomm.SetProgrammingModeRequest();
            try
            {
                // The returned device type is discarded; the call only exercises the link.
                protocolcomm.GetDeviceType();
            }
            finally
            {
                // Sent even when GetDeviceType throws, so the device is asked to leave programming
                // mode once it entered it.
                protocolcomm.SetDiagnosticModeRequest();
            }
            }
            finally
            {
                // The port is closed and released whether or not the steps above throw.
                if (serialPort.IsOpen == true) serialPort.Close();
                // Dispose releases the port object after it is closed, on success and on failure
                // alike.
                serialPort.Dispose();
            }
        }//TestMethode
    }
}
