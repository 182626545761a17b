/*
 * Shows the SMS notification settings for a device's events in a grid and moves them to and from
 * the device. Each row has one event, a combo for the user-defined message to send, and ten
 * checkboxes for phone numbers. Rows are built from a template text for the current device type.
 * The template comes from a resource dictionary and is parsed by DeviceEventManager, and row i of
 * the grid always stands for eventsList[i]. GetDeviceData reads fixed-size event option records
 * from the device into matching events and redraws the grid. SetDeviceData pulls the grid back
 * into eventsList, merges it into the options block held by the main form, and writes the
 * re-serialized block to the device. eventsList must first be filled by InitControl or
 * SetDeviceType, because SetLocale, UpdateEventList, GetDeviceData and SetDeviceData all read it.
 */
using event_options_config_s = Configurator.Logic.Device.Memory.event_options_config_s;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ProgramatorLX.Common;
using Configurator.Devices.Events;
using Memory;
using System.Runtime.InteropServices;
using System.Resources;
using ProgramatorLX;
using System.IO;
using System.Globalization;
using System.Threading;
using ProgramatorLX.Model;

namespace ProgramatorLX.Forms.Controls.SMSNotifications
{
    public class SMSEvents : UserControl
    {
        /// <summary>
        /// Rebuilt from the template text whenever the device type or language changes.
        /// UpdateEventList uses its list as the untouched source of descriptions.
        /// </summary>
        private DeviceEventManager eventManager;
        /// <summary>
        /// Source of the column header and label texts, looked up under this control's type.
        /// </summary>
        private ResourceManager resManager;
        /// <summary>
        /// Holds one event template text per device model, looked up by keys such as "CPX200N" in
        /// the current culture.
        /// </summary>
        private ResourceManager eventTypesDict;
        /// <summary>
        /// Culture used for every resource lookup. It is set by InitLocale and replaced by
        /// SetLocale.
        /// </summary>
        private CultureInfo currentCul;
        /// <summary>
        /// Events shown in the grid, paired with the rows by index. It stays null until InitControl
        /// or SetDeviceType fills it.
        /// </summary>
        private List<DeviceEvent> eventsList;
        /// <summary>
        /// Null or empty means rows are built from the template. After GetDeviceData reads
        /// successfully, it is the same list object as eventsList.
        /// </summary>
        private List<DeviceEvent> eventsListFromDevice;
        /// <summary>
        /// Data source of the message combo cells, rebuilt by RefreshSMSMessageList from
        /// messagesList.
        /// </summary>
        private BindingList<UserDefinedSMSMessage> smsMessages;
        /// <summary>
        /// Message texts indexed from 0, so message id n refers to messagesList[n - 1]. It is
        /// filled from outside this control.
        /// </summary>
        public List<string> messagesList;
        /// <summary>
        /// InitControl resets this to null, and SetLocale passes it on to UpdateEventList.
        /// </summary>
        private CPXInputModule InputModule;
        /// <summary>
        /// InitControl resets this to an empty list, which leaves every output event description
        /// unrenamed.
        /// </summary>
        private List<string> OutputModule;
        /// <summary>
        /// Owning form. SetDeviceData takes the last event options block from its _CPXoptions
        /// field.
        /// </summary>
        public frmProgLX frm;
        /// <summary>
        /// Chooses the template key and decides whether UpdateEventList renames events.
        /// </summary>
        private ENDeviceType currentDeviceType;

        private IContainer components;
        private DataGridView dgv_SMSEvents;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn2;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn3;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn4;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn5;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn6;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn7;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn8;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn9;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn10;
        private DataGridViewTextBoxColumn eventType;
        private DataGridViewComboBoxColumn msgId;
        private DataGridViewCheckBoxColumn phone1;
        private DataGridViewCheckBoxColumn phone2;
        private DataGridViewCheckBoxColumn phone3;
        private DataGridViewCheckBoxColumn phone4;
        private DataGridViewCheckBoxColumn phone5;
        private DataGridViewCheckBoxColumn phone6;
        private DataGridViewCheckBoxColumn phone7;
        private DataGridViewCheckBoxColumn phone8;
        private DataGridViewCheckBoxColumn phone9;
        private DataGridViewCheckBoxColumn phone10;
        private CheckBox checkBox1;
        private Label lblCheckAllEvents;
        private CheckBox checkBox2;
        private CheckBox checkBox3;
        private CheckBox checkBox4;
        private CheckBox checkBox5;
        private CheckBox checkBox6;
        private CheckBox checkBox7;
        private CheckBox checkBox8;
        private CheckBox checkBox9;
        private CheckBox checkBox10;

        /// <summary>
        /// Message lists start empty so RefreshSMSMessageList can run before any text is supplied.
        /// eventsList stays null until rows are built.
        /// </summary>
        public SMSEvents()
        {
            InitializeComponent();
            resManager = new ResourceManager(typeof(SMSEvents));
            // The event templates are read from the assembly that holds DeviceEventManager, not
            // from this control's own resources.
            eventTypesDict = new ResourceManager("Domain.Device.Events.EventTypesDict", typeof(Configurator.Devices.Events.DeviceEventManager).Assembly);
            messagesList = new List<string>();
            smsMessages = new BindingList<UserDefinedSMSMessage>();
        }


        /// <summary>
        /// Stores the thread's UI culture and the device type without touching the grid. Later
        /// calls use both for lookups.
        /// </summary>
        public void InitLocale(ENDeviceType deviceType)
        {
            currentCul = Thread.CurrentThread.CurrentUICulture;
            currentDeviceType = deviceType;
        }

        /// <summary>
        /// Relabels the grid in a new culture, then reloads the template so descriptions can be
        /// translated while the user's choices are kept.
        /// </summary>
        public void SetLocale(CultureInfo cul)
        {
            currentCul = cul;

            dgv_SMSEvents.Columns["eventType"].HeaderText = resManager.GetString("evtType", cul);
            dgv_SMSEvents.Columns["msgId"].HeaderText = resManager.GetString("msgIndex", cul);

            // Phone headers are the "phoneIndex" text with the number appended, so phone3 shows
            // that prefix followed by 3.
            for (int phoneNum = 1; phoneNum < 11; phoneNum++)
            {
                dgv_SMSEvents.Columns["phone" + phoneNum].HeaderText = resManager.GetString("phoneIndex", currentCul) + phoneNum;
            }
            lblCheckAllEvents.Text = resManager.GetString("checkAllEvents", cul);

            // CPX200NWB and CPX220NWB share one template key, and any other type falls back to
            // "CPX200NB". InitControl and SetDeviceType repeat the same choice, so all three must
            // change together.
            string eventsSMSConfigTemplate;
            if (currentDeviceType.Equals(ENDeviceType.CPX200N))
            {
                eventsSMSConfigTemplate = eventTypesDict.GetString("CPX200N", currentCul);
            }
            else if (currentDeviceType.Equals(ENDeviceType.CPX200NW))
            {
                eventsSMSConfigTemplate = eventTypesDict.GetString("CPX200NW", currentCul);
            }
            else if (currentDeviceType.Equals(ENDeviceType.CPX200NWB) || currentDeviceType.Equals(ENDeviceType.CPX220NWB))
            {
                eventsSMSConfigTemplate = eventTypesDict.GetString("CPX200NWB", currentCul);
            }
            else
            {
                eventsSMSConfigTemplate = eventTypesDict.GetString("CPX200NB", currentCul);
            }
            // Replacing eventManager here lets UpdateEventList rebuild renamed descriptions from
            // the newly translated template.
            eventManager = DeviceEventManager.LoadFromText(eventsSMSConfigTemplate, currentDeviceType);
            var newEventsList = eventManager.GetDeviceSMSEventsList(currentDeviceType);
            // Only descriptions are copied, by position, so message and phone choices already in
            // eventsList are kept across a language change.
            for (int i = 0; i < eventsList.Count && i < newEventsList.Count; i++)
            {
                eventsList[i].eventDescription = newEventsList[i].eventDescription;
            }
            // Input and output names are put back into the freshly translated descriptions.
            UpdateEventList(InputModule, OutputModule);
        }

        /// <summary>
        /// Starts the panel from scratch: device data and module names are cleared, headers set,
        /// the combo bound, and one row built per template event with message 0. Phone cells are
        /// left unset, which UpdateEventsList reads as unchecked.
        /// </summary>
        public void InitControl()
        {
            // Without this reset, a later SetDeviceType would rebuild rows from data read from an
            // earlier device.
            ResetListFromDevice();
            InputModule = null;
            OutputModule = new List<string>();
            dgv_SMSEvents.Columns["eventType"].HeaderText = resManager.GetString("evtType", currentCul);
            dgv_SMSEvents.Columns["msgId"].HeaderText = resManager.GetString("msgIndex", currentCul);

            for (int phoneNum = 1; phoneNum < 11; phoneNum++)
            {
                dgv_SMSEvents.Columns["phone" + phoneNum].HeaderText = resManager.GetString("phoneIndex", currentCul) + phoneNum;
            }
            lblCheckAllEvents.Text = resManager.GetString("checkAllEvents", currentCul);

            // The message list is filled before the template is set, so entry 0 already exists
            // when new rows are given it.
            RefreshSMSMessageList();
            DataGridViewComboBoxColumn combo = dgv_SMSEvents.Columns["msgId"] as DataGridViewComboBoxColumn;
            DataGridViewComboBoxCell cell = new DataGridViewComboBoxCell();
            cell.DataSource = smsMessages;
            cell.DisplayMember = "msgText";
            // These are property names of UserDefinedSMSMessage: the cell shows msgText and keeps
            // msgId as its value.
            cell.ValueMember = "msgId";

            // The template must be set before rows are added so that every new row gets a combo
            // cell bound to smsMessages.
            combo.CellTemplate = cell;

            string eventsSMSConfigTemplate;
            if (currentDeviceType.Equals(ENDeviceType.CPX200N))
            {
                eventsSMSConfigTemplate = eventTypesDict.GetString("CPX200N", currentCul);
            }
            else if (currentDeviceType.Equals(ENDeviceType.CPX200NW))
            {
                eventsSMSConfigTemplate = eventTypesDict.GetString("CPX200NW", currentCul);
            }
            else if (currentDeviceType.Equals(ENDeviceType.CPX200NWB) || currentDeviceType.Equals(ENDeviceType.CPX220NWB))
            {
                eventsSMSConfigTemplate = eventTypesDict.GetString("CPX200NWB", currentCul);
            }
            else
            {
                eventsSMSConfigTemplate = eventTypesDict.GetString("CPX200NB", currentCul);
            }
            eventManager = DeviceEventManager.LoadFromText(eventsSMSConfigTemplate, currentDeviceType);

            // Old rows are removed before eventsList is replaced, so no row stays paired with an
            // event from the previous list.
            dgv_SMSEvents.Rows.Clear();
            eventsList = eventManager.GetDeviceSMSEventsList(currentDeviceType);

            for (int i = 0; i < eventsList.Count; i++)
            {
                dgv_SMSEvents.Rows.Add();
                // AllowUserToAddRows is false, so there is no trailing blank row and the last row
                // is always the one just added.
                DataGridViewRow row = dgv_SMSEvents.Rows[dgv_SMSEvents.RowCount - 1];
                DataGridViewComboBoxCell comboCell = row.Cells["msgId"] as DataGridViewComboBoxCell;
                // New rows start with message id 0, the " --- " entry meaning no message.
                comboCell.Value = GetUserDefinedSMSMessage(0);
                row.Cells["eventType"].Value = eventsList[i].eventDescription;
            }
        }

        /// <summary>
        /// Rebuilds the rows for a device model, using data read from the device when there is any.
        /// Only that case gets stored messages and phones written into the cells.
        /// </summary>
        public void SetDeviceType(ENDeviceType deviceType)
        {
            currentDeviceType = deviceType;
            string eventsSMSConfigTemplate;
            if (currentDeviceType.Equals(ENDeviceType.CPX200N))
            {
                eventsSMSConfigTemplate = eventTypesDict.GetString("CPX200N", currentCul);
            }
            else if (currentDeviceType.Equals(ENDeviceType.CPX200NW))
            {
                eventsSMSConfigTemplate = eventTypesDict.GetString("CPX200NW", currentCul);
            }
            else if (currentDeviceType.Equals(ENDeviceType.CPX200NWB) || currentDeviceType.Equals(ENDeviceType.CPX220NWB))
            {
                eventsSMSConfigTemplate = eventTypesDict.GetString("CPX200NWB", currentCul);
            }
            else
            {
                eventsSMSConfigTemplate = eventTypesDict.GetString("CPX200NB", currentCul);
            }

            eventManager = DeviceEventManager.LoadFromText(eventsSMSConfigTemplate, currentDeviceType);


            // Auto sizing is turned off while rows are added and restored after, so widths are
            // computed once instead of per row.
            foreach (DataGridViewColumn col in dgv_SMSEvents.Columns)
            {
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            }

            // Rows are cleared while auto sizing is off, so the clear does not trigger a resize.
            dgv_SMSEvents.Rows.Clear();

            // A list read from the device takes priority; the template list is used only when
            // nothing was read.
            if (eventsListFromDevice == null || eventsListFromDevice.Count == 0)
            {
                eventsList = eventManager.GetDeviceSMSEventsList(currentDeviceType);
            }
            else
            {
                // The device list is used as it stands, so its order, not the template's, decides
                // the row order.
                eventsList = eventsListFromDevice;
            }
            RefreshSMSMessageList();

            for (int i = 0; i < eventsList.Count; i++)
            {
                dgv_SMSEvents.Rows.Add();
                DataGridViewRow row = dgv_SMSEvents.Rows[dgv_SMSEvents.RowCount - 1];
                DataGridViewComboBoxCell comboCell = row.Cells["msgId"] as DataGridViewComboBoxCell;
                comboCell.Value = GetUserDefinedSMSMessage(0);
                row.Cells["eventType"].Value = eventsList[i].eventDescription;
            }

            // Columns 0 and 1 (event and message) size to their content; phone columns 1 to 9 get
            // 45 pixels and phone10, at index 11, gets 50 for its wider header.
            foreach (DataGridViewColumn col in dgv_SMSEvents.Columns)
            {
                if (col.Index < 2)
                { 
                    col.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                }
                else
                {
                    if(col.Index < 11)
                    {
                        col.Width = 45;
                    }
                    else
                    {
                        col.Width = 50;
                    }
                }
            }
            // This is a reference comparison, true only when the rows came from the device list.
            // Template rows keep their defaults.
            if (eventsList == eventsListFromDevice)
            {
                UpdateView();
            }
        }

        /// <summary>
        /// Clearing this makes the next SetDeviceType build rows from the template instead of
        /// earlier device data.
        /// </summary>
        public void ResetListFromDevice()
        {
            eventsListFromDevice = null;
        }

        /// <summary>
        /// The reverse of UpdateEventsList: it writes each event's message, phone flags and
        /// description into its existing row, then restores column sizing.
        /// </summary>
        private void UpdateView()
        {
            foreach (DataGridViewColumn col in dgv_SMSEvents.Columns)
            {
                // Auto sizing is off while cells are written, so widths are not recomputed on
                // every write.
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            }
            // Rows and eventsList are paired by index, so the grid must have been filled from this
            // same list.
            for (int i = 0; i < eventsList.Count; i++)
            {
                // The grid must already hold at least eventsList.Count rows, or indexing Rows[i]
                // throws.
                DataGridViewComboBoxCell comboCell = dgv_SMSEvents.Rows[i].Cells["msgId"] as DataGridViewComboBoxCell;
                // The cell gets a new UserDefinedSMSMessage built from the stored id, with its
                // text taken from messagesList.
                comboCell.Value = GetUserDefinedSMSMessage(eventsList[i].messageId);
                DataGridViewRow row = dgv_SMSEvents.Rows[i];
                bool[] phoneMask = eventsList[i].GetPhones();
                // GetPhones is expected to return at least ten entries, one per phone column.
                for (int j = 0; j < 10; j++)
                {
                    string colName = "phone" + (j + 1);
                    dgv_SMSEvents.Rows[i].Cells[colName].Value = phoneMask[j];
                }
                // Rewriting the description here is what carries UpdateEventList's renames into
                // the grid.
                dgv_SMSEvents.Rows[i].Cells["eventType"].Value = eventsList[i].eventDescription;

            }

            foreach (DataGridViewColumn col in dgv_SMSEvents.Columns)
            {
                if (col.Index < 2)
                {
                    col.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                }
                else
                {
                    if (col.Index < 11)
                    {
                        col.Width = 45;
                    }
                    else
                    {
                        col.Width = 50;
                    }
                }
            }
            // The combo data source is rebuilt last, after every cell value has been set.
            RefreshMessageTexts();
        }

        /// <summary>
        /// Copies each row's message choice and phone checkboxes back into eventsList, pairing row
        /// i with event i. Both UpdateEventList and SetDeviceData need this step before they
        /// overwrite or send the list.
        /// </summary>
        private void UpdateEventsList()
        {
            for (int i = 0; i < eventsList.Count; i++)
            {
                // The cell value may be a UserDefinedSMSMessage or a plain int, depending on how
                // it was set; anything else counts as 0. The id is narrowed to one byte.
                eventsList[i].messageId = (byte)GetUserDefinedSMSMessageId(dgv_SMSEvents.Rows[i].Cells["msgId"].Value);
                bool[] phoneMask = new bool[10];
                phoneMask.Initialize();
                for (int j = 0; j < 10; j++)
                {
                    string colName = "phone" + (j + 1);
                    bool cellValue;
                    // The checkbox columns use the strings "true" and "false" as values, so the
                    // value is parsed from text; an unset cell counts as unchecked.
                    if (dgv_SMSEvents.Rows[i].Cells[colName].Value != null)
                    {
                        cellValue = bool.Parse(dgv_SMSEvents.Rows[i].Cells[colName].Value.ToString());
                    }
                    else
                    {
                        cellValue = false;
                    }
                    phoneMask[j] = cellValue;
                }
                // SetPhones takes the ten flags, with index 0 standing for phone 1.
                eventsList[i].SetPhones(phoneMask);
            }
        }

        /// <summary>
        /// Reads the event options parameter from the device and applies each record's message and
        /// phone mask to the matching event, then redraws the grid.
        /// </summary>
        public void GetDeviceData(Device device)
        {
            // Commits any cell being edited, so the grid is in a settled state before its rows are
            // rewritten.
            dgv_SMSEvents.EndEdit();
            // If GetParam fails, the list stays empty, so SetDeviceType will fall back to the
            // template events.
            eventsListFromDevice = new List<DeviceEvent>();
            // GetParam fills this object, and its input stream is then read as the raw parameter
            // bytes.
            CPX_EVENT_OPTIONS eventOptions = new CPX_EVENT_OPTIONS();
            if (device.GetParam(eventOptions))
            {
                BinaryReader reader = new BinaryReader(eventOptions.GetInputStream());
                // The parameter stream starts with two 16-bit fields, record count then record
                // size, followed by that many fixed-size records.
                int numRecords = reader.ReadInt16();
                int recordSize = reader.ReadInt16();
                // One unmanaged buffer of recordSize bytes is reused for every record, so each
                // record is copied in and marshalled before the next read.
                IntPtr pnt = Marshal.AllocHGlobal(recordSize);
                // From here on eventsListFromDevice is the same list object as eventsList, so the
                // values matched below update the grid's rows, and SetDeviceType reuses this list
                // instead of rebuilding one from the template.
                eventsListFromDevice = eventsList;
                for (int i = 0; i < numRecords; i++)
                {
                    byte[] inDataTmp = reader.ReadBytes(recordSize);
                    // A short read means the stream ended early; the remaining records are dropped
                    // rather than marshalled from a partly filled buffer.
                    if (inDataTmp == null || inDataTmp.Length < recordSize)
                    {
                        break;
                    }
                    // Each record is copied into the shared buffer so it can be marshalled into
                    // the struct layout.
                    Marshal.Copy(inDataTmp, 0, pnt, recordSize);
                    var opt = (event_options_config_s)Marshal.PtrToStructure(pnt, typeof(event_options_config_s));
                    // Records are matched on the pair (event type, event number); device records
                    // with no matching row are ignored here.
                    var eventToSet = eventsList.Find(x => (x.eventTypeId == opt.event_type) && (x.eventId == opt.event_number));
                    if (eventToSet != null)
                    {
                        // Only the message index and phone bitmask are taken from the device.
                        // Descriptions stay as the template gave them.
                        eventToSet.messageId = opt.event_sms_text_index;
                        eventToSet.phoneMask = opt.event_sms_numbers_bitmask;
                    }
                }
                // The buffer is freed after the loop, whether it ended normally or through the
                // short-read break.
                Marshal.FreeHGlobal(pnt);
            }
            // This runs even when GetParam fails, redrawing the grid from whatever eventsList
            // holds.
            UpdateView();
        }

        /// <summary>
        /// The parameters shadow the fields of the same names, so callers choose which module names
        /// are applied.
        /// </summary>
        public void UpdateEventList(CPXInputModule InputModule, List<string> OutputModule)
        {
            // Only this device type gets input and output names put into event descriptions; for
            // the others only the grid is refreshed.
            if (currentDeviceType == ENDeviceType.CPX220NWB)
            {
                // Renames always start from the template text, so applying them again does not
                // compound earlier replacements. The template and eventsList are paired by
                // position.
                var eventsTemplate = eventManager.GetDeviceSMSEventsList(currentDeviceType);
                for (int i = 0; i < eventsList.Count; i++)
                {
                    // A false second argument asks whether the event type belongs to an input
                    // line.
                    if (EventRelated(eventsList[i].eventTypeId, false) && InputModule != null)
                    {
                        // Event ids are 1-based line numbers while the module's line lookup is
                        // 0-based.
                        string modifiedInputName = InputModule.GetInputLineName(eventsList[i].eventId - 1);
                        // The standard name is what the line is called before any user rename, and
                        // it is used only for the comparison below.
                        string standardInputName = InputModule.GetStandardInputLineName(eventsList[i].eventId - 1);
                        byte inputNumber = eventsList[i].eventId;
                        // The description is only changed when the user gave the line a name
                        // different from its standard one.
                        if (modifiedInputName != null && modifiedInputName != standardInputName)
                        {
                            // Example: input 2 renamed "Door" turns a template text "Input 2" into
                            // "Input Door". Every occurrence of the digits is replaced.
                            var newEventName = eventsTemplate[i].eventDescription.Replace(inputNumber.ToString(), modifiedInputName);
                            eventsList[i].eventDescription = newEventName;
                        }
                    }
                    // Output events are only renamed when OutputModule holds an entry for that
                    // output number.
                    if (EventRelated(eventsList[i].eventTypeId, true) && OutputModule.Count >= eventsList[i].eventId)
                    {
                        // Event ids are 1-based output numbers, so output n reads OutputModule[n -
                        // 1].
                        byte outputNumber = eventsList[i].eventId;
                        // Example: output 3 named "Pump" turns "3" in the template text into "3.
                        // Pump". Every occurrence of the digits is replaced, not just the first.
                        string newEventName = outputNumber + ". " + OutputModule[outputNumber - 1];
                        // An empty output name leaves the current description unchanged.
                        if (OutputModule[outputNumber - 1] != "")
                        {
                            var newEventListName = eventsTemplate[i].eventDescription.Replace(outputNumber.ToString(), newEventName);
                            eventsList[i].eventDescription = newEventListName;
                        }
                    }
                }
            }

            // Grid values are saved into eventsList before UpdateView rewrites every row from it,
            // so the user's selections survive the rename.
            UpdateEventsList();
            UpdateView();
        }

        /// <summary>
        /// Tells whether an event type id refers to an input line (toOutput false) or an output
        /// line (toOutput true); any id not listed returns false.
        /// </summary>
        private bool EventRelated(byte number, bool toOutput)
        {
            // Six type ids count as output events and ten as input events. The lists are disjoint,
            // so an event is renamed at most one way.
            if (toOutput)
            {
                switch (number)
                {
                    case 4:
                    case 5:
                    case 28:
                    case 29:
                    case 30:
                    case 31:
                        return true;
                }
            }
            else
                switch (number)
                {
                    case 0:
                    case 1:
                    case 12:
                    case 13:
                    case 26:
                    case 27:
                    case 40:
                    case 41:
                    case 42:
                    case 43:
                        return true;
                }
            return false;
        }

        /// <summary>
        /// Writes this panel's settings to the device by merging them into the last options block
        /// read. The block must have been read into frm._CPXoptions first.
        /// </summary>
        public void SetDeviceData(Device device)
        {
            // Commits a pending cell edit so UpdateEventsList sees its value.
            dgv_SMSEvents.EndEdit();
            // Grid values are pulled into eventsList first; without it, edits made since the last
            // refresh would not be written.
            UpdateEventsList();
            // The last options block read from the device is the base, so events the grid does not
            // show are written back with their stored values.
            CPX_EVENT_OPTIONS eventOptions = frm._CPXoptions;
            var deviceEventsList = new List<DeviceEvent>();
            BinaryReader reader = new BinaryReader(eventOptions.GetInputStream());
            // Same header layout as in GetDeviceData: a 16-bit record count followed by a 16-bit
            // record size.
            int numRecords = reader.ReadInt16();
            int recordSize = reader.ReadInt16();
            IntPtr pnt = Marshal.AllocHGlobal(recordSize);
            for (int i = 0; i < numRecords; i++)
            {
                byte[] inDataTmp = reader.ReadBytes(recordSize);
                if (inDataTmp == null || inDataTmp.Length < recordSize)
                {
                    break;
                }
                Marshal.Copy(inDataTmp, 0, pnt, recordSize);
                var opt = (event_options_config_s)Marshal.PtrToStructure(pnt, typeof(event_options_config_s));
                // Every device record becomes a DeviceEvent, including events this panel does not
                // show, so they are written back unchanged.
                deviceEventsList.Add(new DeviceEvent(opt));
            }
            Marshal.FreeHGlobal(pnt);
            // Rows found in the device data take this panel's description, phone mask and message
            // id; their event options stay as read. Rows the device did not report are appended as
            // new records.
            foreach (var checkEvent in eventsList)
            {
                DeviceEvent deviceEvent = null;
                // Events are matched on the pair (event type, event number), as in GetDeviceData.
                deviceEvent = deviceEventsList.Find(x => ((x.eventTypeId == checkEvent.eventTypeId) && (x.eventId == checkEvent.eventId)));
                if (deviceEvent != null)
                {
                    deviceEvent.eventDescription = checkEvent.eventDescription;
                    deviceEvent.phoneMask = checkEvent.phoneMask;
                    deviceEvent.messageId = checkEvent.messageId;
                }
                else
                {
                    // The panel's own event object is added rather than a copy, so its current
                    // eventOptions are written as they stand.
                    deviceEventsList.Add(checkEvent);
                }
            }
            MemoryStream ms = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(ms);
            // The output repeats the input layout: a 16-bit count, a 16-bit record size, then one
            // marshalled record per event. For example, 3 events of 8 bytes give 4 + 24 = 28
            // bytes.
            writer.Write((UInt16)deviceEventsList.Count);
            // The record size written is the managed struct size, not the size read from the
            // device.
            int size = Marshal.SizeOf(typeof(event_options_config_s));
            writer.Write((UInt16)size);
            // One unmanaged buffer and one byte array are reused for every record. Each record is
            // copied out before the next one is marshalled in.
            IntPtr ip = Marshal.AllocHGlobal(size);
            byte[] arr = new byte[size];
            foreach (var evt in deviceEventsList)
            {
                var updateEvent = new event_options_config_s
                {
                    event_type = evt.eventTypeId,
                    event_number = evt.eventId,
                    event_options = evt.eventOptions,
                    event_sms_numbers_bitmask = evt.phoneMask,
                    event_sms_text_index = evt.messageId
                };
                // A false third argument means the buffer's previous contents are not released
                // before the new record is written over them.
                Marshal.StructureToPtr(updateEvent, ip, false);
                Marshal.Copy(ip, arr, 0, size);
                writer.Write(arr);
            }
            Marshal.FreeHGlobal(ip);
            // Closing the writer flushes it. MemoryStream.ToArray still works on the closed
            // stream.
            writer.Close();
            // A fresh options object is prepared from the new bytes and sent. frm._CPXoptions
            // itself is not modified here.
            var eventService = new CPX_EVENT_OPTIONS();
            eventService.Prepare(ms.ToArray());
            device.SetParam(eventService);
        }

        /// <summary>
        /// Public entry for the owner to rebuild the combo entries after messagesList changes.
        /// </summary>
        public void RefreshMessageTexts()
        {
            RefreshSMSMessageList();
        }

        private void RefreshSMSMessageList()
        {
            // Entry 0 is always " --- ". Other ids are the message's list index plus one; empty or
            // null messages are skipped, so ids can have gaps.
            smsMessages.Clear();
            smsMessages.Add(new UserDefinedSMSMessage(0, " --- "));
            // Example: messagesList {"A", "", "C"} gives the entries 0 " --- ", 1 "A" and 3 "C".
            for (int i = 0; i < messagesList.Count; i++)
            {
                if (messagesList[i] != null && messagesList[i].Length > 0)
                {
                    smsMessages.Add(new UserDefinedSMSMessage(i + 1, messagesList[i]));
                }
            }
        }

        /// <summary>
        /// For id above 0 the text comes from messagesList[id - 1], so an id beyond the list's
        /// length throws.
        /// </summary>
        private UserDefinedSMSMessage GetUserDefinedSMSMessage(int id)
        {
            if (id > 0)
            {
                return new UserDefinedSMSMessage(id, messagesList[id - 1]);
            }
            // Any id of 0 or below gets the " --- " text but keeps the id that was passed in.
            return new UserDefinedSMSMessage(id, " --- ");
        }

        /// <summary>
        /// Uses exact type comparison, so a boxed value of another numeric type, such as a byte,
        /// falls through to 0.
        /// </summary>
        private int GetUserDefinedSMSMessageId(object obj)
        {
            if (obj.GetType().Equals(typeof(UserDefinedSMSMessage)))
            {
                UserDefinedSMSMessage udm = (UserDefinedSMSMessage)obj;
                return udm.msgId;
            }
            else if(obj.GetType().Equals(typeof(Int32)))
            {
                return (int)obj;
            }
            // 0 is the " --- " entry, so an unreadable cell is saved as no message.
            return 0;
        }

        /// <summary>
        /// Handling the event with an empty body keeps the grid from showing its default error
        /// dialog, for example when a cell value is not among the combo items.
        /// </summary>
        private void dgv_SMSEvents_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Sets phone 1 for every row. EndEdit before commits a pending cell edit so it is not
        /// lost; after, it commits the values set here.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            dgv_SMSEvents.EndEdit();
            for (int i = 0; i < dgv_SMSEvents.RowCount; i++)
            {
                // This stores a bool, not the column's "true" or "false" strings. UpdateEventsList
                // still reads it, because ToString gives "True" and bool.Parse accepts either
                // case.
                dgv_SMSEvents[phone1.Index, i].Value = checkBox1.Checked;
            }
            dgv_SMSEvents.EndEdit();
        }

        /// <summary>
        /// Same pattern as checkBox1_CheckedChanged, for phone 2. The column is found through
        /// phone2.Index, so it keeps working if columns are reordered.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            dgv_SMSEvents.EndEdit();
            for (int i = 0; i < dgv_SMSEvents.RowCount; i++)
            {
                dgv_SMSEvents[phone2.Index, i].Value = checkBox2.Checked;
            }
            dgv_SMSEvents.EndEdit();
        }

        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            dgv_SMSEvents.EndEdit();
            for (int i = 0; i < dgv_SMSEvents.RowCount; i++)
            {
                dgv_SMSEvents[phone3.Index, i].Value = checkBox3.Checked;
            }
            dgv_SMSEvents.EndEdit();
        }

        private void checkBox4_CheckedChanged(object sender, EventArgs e)
        {
            dgv_SMSEvents.EndEdit();
            for (int i = 0; i < dgv_SMSEvents.RowCount; i++)
            {
                dgv_SMSEvents[phone4.Index, i].Value = checkBox4.Checked;
            }
            dgv_SMSEvents.EndEdit();
        }

        private void checkBox5_CheckedChanged(object sender, EventArgs e)
        {
            dgv_SMSEvents.EndEdit();
            for (int i = 0; i < dgv_SMSEvents.RowCount; i++)
            {
                dgv_SMSEvents[phone5.Index, i].Value = checkBox5.Checked;
            }
            dgv_SMSEvents.EndEdit();
        }

        private void checkBox6_CheckedChanged(object sender, EventArgs e)
        {
            dgv_SMSEvents.EndEdit();
            for (int i = 0; i < dgv_SMSEvents.RowCount; i++)
            {
                dgv_SMSEvents[phone6.Index, i].Value = checkBox6.Checked;
            }
            dgv_SMSEvents.EndEdit();
        }

        private void checkBox7_CheckedChanged(object sender, EventArgs e)
        {
            dgv_SMSEvents.EndEdit();
            for (int i = 0; i < dgv_SMSEvents.RowCount; i++)
            {
                dgv_SMSEvents[phone7.Index, i].Value = checkBox7.Checked;
            }
            dgv_SMSEvents.EndEdit();
        }

        private void checkBox8_CheckedChanged(object sender, EventArgs e)
        {
            dgv_SMSEvents.EndEdit();
            for (int i = 0; i < dgv_SMSEvents.RowCount; i++)
            {
                dgv_SMSEvents[phone8.Index, i].Value = checkBox8.Checked;
            }
            dgv_SMSEvents.EndEdit();
        }

        private void checkBox9_CheckedChanged(object sender, EventArgs e)
        {
            dgv_SMSEvents.EndEdit();
            for (int i = 0; i < dgv_SMSEvents.RowCount; i++)
            {
                dgv_SMSEvents[phone9.Index, i].Value = checkBox9.Checked;
            }
            dgv_SMSEvents.EndEdit();
        }

        private void checkBox10_CheckedChanged(object sender, EventArgs e)
        {
            dgv_SMSEvents.EndEdit(); 
            for (int i = 0; i < dgv_SMSEvents.RowCount; i++)
            {
                dgv_SMSEvents[phone10.Index, i].Value = checkBox10.Checked;
            }
            dgv_SMSEvents.EndEdit();
        }

        /// <summary>
        /// With EditOnEnter the combo cell becomes the current cell and its editing control exists,
        /// so the list can be opened on the first click.
        /// </summary>
        private void dgv_SMSEvents_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewColumn c = dgv_SMSEvents.Columns[e.ColumnIndex];
            // A negative row index is a header click, which has no combo cell to open.
            if (c is DataGridViewComboBoxColumn && e.RowIndex >= 0)
            {
                DataGridViewComboBoxCell comboCell = (DataGridViewComboBoxCell)dgv_SMSEvents[e.ColumnIndex, e.RowIndex];
                dgv_SMSEvents.CurrentCell = comboCell;
                DataGridViewComboBoxEditingControl comboEditingControl = (DataGridViewComboBoxEditingControl)dgv_SMSEvents.EditingControl;
                comboEditingControl.DroppedDown = true;
            }
        }

        /// <summary>
        /// Disposes the designer's component container, if one was created, before the base control
        /// cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The grid's column order is fixed here, with eventType at index 0,
        /// msgId at 1 and phone1 to phone10 at 2 to 11; the width code in SetDeviceType and
        /// UpdateView relies on these indices. The message combo's item list holds 33 entries,
        /// matching MaxDropDownItems.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle eventTypeCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle msgIdCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle textColumnCellStyle = new DataGridViewCellStyle();
            this.dgv_SMSEvents = new DataGridView();
            this.eventType = new DataGridViewTextBoxColumn();
            this.msgId = new DataGridViewComboBoxColumn();
            this.phone1 = new DataGridViewCheckBoxColumn();
            this.phone2 = new DataGridViewCheckBoxColumn();
            this.phone3 = new DataGridViewCheckBoxColumn();
            this.phone4 = new DataGridViewCheckBoxColumn();
            this.phone5 = new DataGridViewCheckBoxColumn();
            this.phone6 = new DataGridViewCheckBoxColumn();
            this.phone7 = new DataGridViewCheckBoxColumn();
            this.phone8 = new DataGridViewCheckBoxColumn();
            this.phone9 = new DataGridViewCheckBoxColumn();
            this.phone10 = new DataGridViewCheckBoxColumn();
            this.checkBox1 = new CheckBox();
            this.lblCheckAllEvents = new Label();
            this.checkBox2 = new CheckBox();
            this.checkBox3 = new CheckBox();
            this.checkBox4 = new CheckBox();
            this.checkBox5 = new CheckBox();
            this.checkBox6 = new CheckBox();
            this.checkBox7 = new CheckBox();
            this.checkBox8 = new CheckBox();
            this.checkBox9 = new CheckBox();
            this.checkBox10 = new CheckBox();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn1 = new DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn2 = new DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn3 = new DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn4 = new DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn5 = new DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn6 = new DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn7 = new DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn8 = new DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn9 = new DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn10 = new DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.dgv_SMSEvents)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv_SMSEvents
            // 
            this.dgv_SMSEvents.AllowUserToAddRows = false;
            this.dgv_SMSEvents.AllowUserToDeleteRows = false;
            this.dgv_SMSEvents.AllowUserToResizeRows = false;
            this.dgv_SMSEvents.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.dgv_SMSEvents.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_SMSEvents.Columns.AddRange(new DataGridViewColumn[] {
            this.eventType,
            this.msgId,
            this.phone1,
            this.phone2,
            this.phone3,
            this.phone4,
            this.phone5,
            this.phone6,
            this.phone7,
            this.phone8,
            this.phone9,
            this.phone10});
            this.dgv_SMSEvents.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dgv_SMSEvents.Location = new Point(0, 0);
            this.dgv_SMSEvents.Name = "dgv_SMSEvents";
            this.dgv_SMSEvents.RowHeadersVisible = false;
            this.dgv_SMSEvents.Size = new Size(622, 384);
            this.dgv_SMSEvents.TabIndex = 0;
            this.dgv_SMSEvents.CellClick += new DataGridViewCellEventHandler(this.dgv_SMSEvents_CellClick);
            this.dgv_SMSEvents.DataError += new DataGridViewDataErrorEventHandler(this.dgv_SMSEvents_DataError);
            // 
            // eventType
            // 
            this.eventType.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            eventTypeCellStyle.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.eventType.DefaultCellStyle = eventTypeCellStyle;
            this.eventType.HeaderText = "eventType";
            this.eventType.Name = "eventType";
            this.eventType.ReadOnly = true;
            this.eventType.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.eventType.Width = 64;
            // 
            // msgId
            // 
            this.msgId.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            msgIdCellStyle.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.msgId.DefaultCellStyle = msgIdCellStyle;
            this.msgId.HeaderText = "msgId";
            this.msgId.Items.AddRange(new object[] {
            " - - - ",
            "msg1",
            "msg2",
            "msg3",
            "msg4",
            "msg5",
            "msg6",
            "msg7",
            "msg8",
            "msg9",
            "msg10",
            "msg11",
            "msg12",
            "msg13",
            "msg14",
            "msg15",
            "msg16",
            "msg17",
            "msg18",
            "msg19",
            "msg20",
            "msg21",
            "msg22",
            "msg23",
            "msg24",
            "msg25",
            "msg26",
            "msg27",
            "msg28",
            "msg29",
            "msg30",
            "msg31",
            "msg32"});
            this.msgId.MaxDropDownItems = 33;
            this.msgId.MinimumWidth = 50;
            this.msgId.Name = "msgId";
            this.msgId.Width = 50;
            // 
            // phone1
            // 
            this.phone1.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.phone1.FalseValue = "false";
            this.phone1.HeaderText = "phone1";
            this.phone1.IndeterminateValue = "false";
            this.phone1.Name = "phone1";
            this.phone1.TrueValue = "true";
            this.phone1.Width = 49;
            // 
            // phone2
            // 
            this.phone2.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.phone2.FalseValue = "false";
            this.phone2.HeaderText = "phone2";
            this.phone2.IndeterminateValue = "false";
            this.phone2.Name = "phone2";
            this.phone2.TrueValue = "true";
            this.phone2.Width = 49;
            // 
            // phone3
            // 
            this.phone3.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.phone3.FalseValue = "false";
            this.phone3.HeaderText = "phone3";
            this.phone3.IndeterminateValue = "false";
            this.phone3.Name = "phone3";
            this.phone3.TrueValue = "true";
            this.phone3.Width = 49;
            // 
            // phone4
            // 
            this.phone4.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.phone4.FalseValue = "false";
            this.phone4.HeaderText = "phone4";
            this.phone4.IndeterminateValue = "false";
            this.phone4.Name = "phone4";
            this.phone4.TrueValue = "true";
            this.phone4.Width = 49;
            // 
            // phone5
            // 
            this.phone5.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.phone5.FalseValue = "false";
            this.phone5.HeaderText = "phone5";
            this.phone5.IndeterminateValue = "false";
            this.phone5.Name = "phone5";
            this.phone5.TrueValue = "true";
            this.phone5.Width = 49;
            // 
            // phone6
            // 
            this.phone6.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.phone6.FalseValue = "false";
            this.phone6.HeaderText = "phone6";
            this.phone6.IndeterminateValue = "false";
            this.phone6.Name = "phone6";
            this.phone6.TrueValue = "true";
            this.phone6.Width = 49;
            // 
            // phone7
            // 
            this.phone7.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.phone7.FalseValue = "false";
            this.phone7.HeaderText = "phone7";
            this.phone7.IndeterminateValue = "false";
            this.phone7.Name = "phone7";
            this.phone7.TrueValue = "true";
            this.phone7.Width = 49;
            // 
            // phone8
            // 
            this.phone8.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.phone8.FalseValue = "false";
            this.phone8.HeaderText = "phone8";
            this.phone8.IndeterminateValue = "false";
            this.phone8.Name = "phone8";
            this.phone8.TrueValue = "true";
            this.phone8.Width = 49;
            // 
            // phone9
            // 
            this.phone9.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.phone9.FalseValue = "false";
            this.phone9.HeaderText = "phone9";
            this.phone9.IndeterminateValue = "false";
            this.phone9.Name = "phone9";
            this.phone9.TrueValue = "true";
            this.phone9.Width = 49;
            // 
            // phone10
            // 
            this.phone10.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.phone10.FalseValue = "false";
            this.phone10.HeaderText = "phone10";
            this.phone10.IndeterminateValue = "false";
            this.phone10.Name = "phone10";
            this.phone10.TrueValue = "true";
            this.phone10.Width = 55;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new Point(204, 399);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(32, 17);
            this.checkBox1.TabIndex = 1;
            this.checkBox1.Text = "1";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new EventHandler(this.checkBox1_CheckedChanged);
            // 
            // lblCheckAllEvents
            // 
            this.lblCheckAllEvents.AutoSize = true;
            this.lblCheckAllEvents.Location = new Point(13, 400);
            this.lblCheckAllEvents.Name = "lblCheckAllEvents";
            this.lblCheckAllEvents.Size = new Size(175, 13);
            this.lblCheckAllEvents.TabIndex = 2;
            this.lblCheckAllEvents.Text = "Check all events for phone number:";
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new Point(242, 399);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new Size(32, 17);
            this.checkBox2.TabIndex = 1;
            this.checkBox2.Text = "2";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new EventHandler(this.checkBox2_CheckedChanged);
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new Point(280, 399);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new Size(32, 17);
            this.checkBox3.TabIndex = 1;
            this.checkBox3.Text = "3";
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.CheckedChanged += new EventHandler(this.checkBox3_CheckedChanged);
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Location = new Point(318, 399);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new Size(32, 17);
            this.checkBox4.TabIndex = 1;
            this.checkBox4.Text = "4";
            this.checkBox4.UseVisualStyleBackColor = true;
            this.checkBox4.CheckedChanged += new EventHandler(this.checkBox4_CheckedChanged);
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.Location = new Point(356, 399);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new Size(32, 17);
            this.checkBox5.TabIndex = 1;
            this.checkBox5.Text = "5";
            this.checkBox5.UseVisualStyleBackColor = true;
            this.checkBox5.CheckedChanged += new EventHandler(this.checkBox5_CheckedChanged);
            // 
            // checkBox6
            // 
            this.checkBox6.AutoSize = true;
            this.checkBox6.Location = new Point(394, 399);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new Size(32, 17);
            this.checkBox6.TabIndex = 1;
            this.checkBox6.Text = "6";
            this.checkBox6.UseVisualStyleBackColor = true;
            this.checkBox6.CheckedChanged += new EventHandler(this.checkBox6_CheckedChanged);
            // 
            // checkBox7
            // 
            this.checkBox7.AutoSize = true;
            this.checkBox7.Location = new Point(432, 399);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Size = new Size(32, 17);
            this.checkBox7.TabIndex = 1;
            this.checkBox7.Text = "7";
            this.checkBox7.UseVisualStyleBackColor = true;
            this.checkBox7.CheckedChanged += new EventHandler(this.checkBox7_CheckedChanged);
            // 
            // checkBox8
            // 
            this.checkBox8.AutoSize = true;
            this.checkBox8.Location = new Point(470, 399);
            this.checkBox8.Name = "checkBox8";
            this.checkBox8.Size = new Size(32, 17);
            this.checkBox8.TabIndex = 1;
            this.checkBox8.Text = "8";
            this.checkBox8.UseVisualStyleBackColor = true;
            this.checkBox8.CheckedChanged += new EventHandler(this.checkBox8_CheckedChanged);
            // 
            // checkBox9
            // 
            this.checkBox9.AutoSize = true;
            this.checkBox9.Location = new Point(508, 399);
            this.checkBox9.Name = "checkBox9";
            this.checkBox9.Size = new Size(32, 17);
            this.checkBox9.TabIndex = 1;
            this.checkBox9.Text = "9";
            this.checkBox9.UseVisualStyleBackColor = true;
            this.checkBox9.CheckedChanged += new EventHandler(this.checkBox9_CheckedChanged);
            // 
            // checkBox10
            // 
            this.checkBox10.AutoSize = true;
            this.checkBox10.Location = new Point(546, 399);
            this.checkBox10.Name = "checkBox10";
            this.checkBox10.Size = new Size(38, 17);
            this.checkBox10.TabIndex = 1;
            this.checkBox10.Text = "10";
            this.checkBox10.UseVisualStyleBackColor = true;
            this.checkBox10.CheckedChanged += new EventHandler(this.checkBox10_CheckedChanged);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            textColumnCellStyle.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = textColumnCellStyle;
            this.dataGridViewTextBoxColumn1.HeaderText = "Event";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewCheckBoxColumn1.FalseValue = "false";
            this.dataGridViewCheckBoxColumn1.HeaderText = "phone1";
            this.dataGridViewCheckBoxColumn1.IndeterminateValue = "false";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.TrueValue = "true";
            // 
            // dataGridViewCheckBoxColumn2
            // 
            this.dataGridViewCheckBoxColumn2.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewCheckBoxColumn2.FalseValue = "false";
            this.dataGridViewCheckBoxColumn2.HeaderText = "phone2";
            this.dataGridViewCheckBoxColumn2.IndeterminateValue = "false";
            this.dataGridViewCheckBoxColumn2.Name = "dataGridViewCheckBoxColumn2";
            this.dataGridViewCheckBoxColumn2.TrueValue = "true";
            // 
            // dataGridViewCheckBoxColumn3
            // 
            this.dataGridViewCheckBoxColumn3.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewCheckBoxColumn3.FalseValue = "false";
            this.dataGridViewCheckBoxColumn3.HeaderText = "phone3";
            this.dataGridViewCheckBoxColumn3.IndeterminateValue = "false";
            this.dataGridViewCheckBoxColumn3.Name = "dataGridViewCheckBoxColumn3";
            this.dataGridViewCheckBoxColumn3.TrueValue = "true";
            // 
            // dataGridViewCheckBoxColumn4
            // 
            this.dataGridViewCheckBoxColumn4.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewCheckBoxColumn4.FalseValue = "false";
            this.dataGridViewCheckBoxColumn4.HeaderText = "phone4";
            this.dataGridViewCheckBoxColumn4.IndeterminateValue = "false";
            this.dataGridViewCheckBoxColumn4.Name = "dataGridViewCheckBoxColumn4";
            this.dataGridViewCheckBoxColumn4.TrueValue = "true";
            // 
            // dataGridViewCheckBoxColumn5
            // 
            this.dataGridViewCheckBoxColumn5.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewCheckBoxColumn5.FalseValue = "false";
            this.dataGridViewCheckBoxColumn5.HeaderText = "phone5";
            this.dataGridViewCheckBoxColumn5.IndeterminateValue = "false";
            this.dataGridViewCheckBoxColumn5.Name = "dataGridViewCheckBoxColumn5";
            this.dataGridViewCheckBoxColumn5.TrueValue = "true";
            // 
            // dataGridViewCheckBoxColumn6
            // 
            this.dataGridViewCheckBoxColumn6.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewCheckBoxColumn6.FalseValue = "false";
            this.dataGridViewCheckBoxColumn6.HeaderText = "phone6";
            this.dataGridViewCheckBoxColumn6.IndeterminateValue = "false";
            this.dataGridViewCheckBoxColumn6.Name = "dataGridViewCheckBoxColumn6";
            this.dataGridViewCheckBoxColumn6.TrueValue = "true";
            // 
            // dataGridViewCheckBoxColumn7
            // 
            this.dataGridViewCheckBoxColumn7.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewCheckBoxColumn7.FalseValue = "false";
            this.dataGridViewCheckBoxColumn7.HeaderText = "phone7";
            this.dataGridViewCheckBoxColumn7.IndeterminateValue = "false";
            this.dataGridViewCheckBoxColumn7.Name = "dataGridViewCheckBoxColumn7";
            this.dataGridViewCheckBoxColumn7.TrueValue = "true";
            // 
            // dataGridViewCheckBoxColumn8
            // 
            this.dataGridViewCheckBoxColumn8.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewCheckBoxColumn8.FalseValue = "false";
            this.dataGridViewCheckBoxColumn8.HeaderText = "phone8";
            this.dataGridViewCheckBoxColumn8.IndeterminateValue = "false";
            this.dataGridViewCheckBoxColumn8.Name = "dataGridViewCheckBoxColumn8";
            this.dataGridViewCheckBoxColumn8.TrueValue = "true";
            // 
            // dataGridViewCheckBoxColumn9
            // 
            this.dataGridViewCheckBoxColumn9.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewCheckBoxColumn9.FalseValue = "false";
            this.dataGridViewCheckBoxColumn9.HeaderText = "phone9";
            this.dataGridViewCheckBoxColumn9.IndeterminateValue = "false";
            this.dataGridViewCheckBoxColumn9.Name = "dataGridViewCheckBoxColumn9";
            this.dataGridViewCheckBoxColumn9.TrueValue = "true";
            // 
            // dataGridViewCheckBoxColumn10
            // 
            this.dataGridViewCheckBoxColumn10.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewCheckBoxColumn10.FalseValue = "false";
            this.dataGridViewCheckBoxColumn10.HeaderText = "phone10";
            this.dataGridViewCheckBoxColumn10.IndeterminateValue = "false";
            this.dataGridViewCheckBoxColumn10.Name = "dataGridViewCheckBoxColumn10";
            this.dataGridViewCheckBoxColumn10.TrueValue = "true";
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn2.HeaderText = "Message Index";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Phone Number Index";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Visible = false;
            // 
            // SMSEvents
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lblCheckAllEvents);
            this.Controls.Add(this.checkBox10);
            this.Controls.Add(this.checkBox8);
            this.Controls.Add(this.checkBox4);
            this.Controls.Add(this.checkBox9);
            this.Controls.Add(this.checkBox7);
            this.Controls.Add(this.checkBox3);
            this.Controls.Add(this.checkBox6);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.checkBox5);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.dgv_SMSEvents);
            this.Name = "SMSEvents";
            this.Size = new Size(622, 429);
            ((ISupportInitialize)(this.dgv_SMSEvents)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
