/*
 * Backs the monitoring configuration tab. A grid lets each device event be reported over GPRS and
 * SMS, with separate choices for its on and off events. The tab also holds a power-loss delay and
 * two sets of four modifier flags. InitTab builds the grid from the event table and stores each
 * row's event_info in the row Tag. PopulateGUI and CreateMemory then key the checkbox cells by
 * event id to copy device parameters into the controls and back. The event options travel as a
 * counted block of fixed-size marshalled records, which CreateMemory hands to the parent form
 * instead of the device.
 */
using LXEventType = Configurator.Devices.Events.LXEventType;
using IConfigurationTab = Configurator.Tabs.IConfigurationTab;
using event_options_config_s = Configurator.Logic.Device.Memory.event_options_config_s;
using Functions = Configurator.Functions;
#region Using directives

using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using ProgramatorLX;
using ProgramatorLX.Forms;
using ProgramatorLX.Localization;
using ProgramatorLX.Common;
using Memory;

#endregion

namespace ProgramatorLX.Tabs.Cpx
{
	/// <summary>
	/// InitTab, PopulateGUI and CreateMemory all depend on the parent form or on the grid rows. The
	/// control must therefore sit under a frmProgLX, and InitTab must run before any of the load,
	/// save or rename methods can see rows.
	/// </summary>
	public class Monitoring : System.Windows.Forms.UserControl, IConfigurationTab
	{
		#region Fields

		IContainer components;
		/// <summary>
		/// Parent form found by InitFrm. It supplies the culture and resource manager for headers
		/// and receives the event options block built by CreateMemory.
		/// </summary>
		frmProgLX frm;
		/// <summary>
		/// Only InitTab sets this flag, and nothing in this class clears it afterwards.
		/// </summary>
		bool initialised;

		#endregion Fields

		/// <summary>
		/// InitTab reads this to build the rows, and CreateMemory reads it again to write the
		/// records. If it changes in between, the records follow the new table while the cells
		/// still belong to the old rows, so unmatched events are written with both flags clear.
		/// </summary>
		public ENDeviceType currentDeviceType { get; set; }

		/// <summary>
		/// Walks up the parent chain and stops at the first frmProgLX ancestor. frm stays null if
		/// there is none.
		/// </summary>
		public void InitFrm()
		{
			// The frm == null test stops the walk at the first match and makes later calls return
			// at once once the form is known.
			for (Control c = base.Parent; (c != null) && (frm == null); c = c.Parent)
				frm = c as frmProgLX;
		}

		#region Constructors (1)

		/// <summary>
		/// Only creates the controls; the grid has no rows until InitTab calls SetEventTable.
		/// </summary>
		public Monitoring()
		{
            InitializeComponent();
		}

		#endregion Constructors

		#region Methods

		/// <summary>
		/// Rows are added in table order and only for entries whose showOnMonitoring is true.
		/// UpdateEventNames matches rows to entries by that same order.
		/// </summary>
		private void SetEventTable(ENDeviceType deviceType)
		{

            IList evCon_Table = LxDevice.getEvtConTableForDevice(deviceType, false);
      
			// Rows are cleared from the end so the table can be rebuilt from scratch whenever the
			// device type changes.
			while (dgvMonitoring.Rows.Count > 0)
				dgvMonitoring.Rows.RemoveAt(dgvMonitoring.Rows.Count - 1);

			// The foreach casts every table entry to event_info, so an entry of another type would
			// throw InvalidCastException here, unlike the `as` test in UpdateEventNames.
			foreach (event_info info in evCon_Table)
			{
				/* Zdarzenia Modyfikatory pokazywane sa na ekranie modifiers */
				if (info.showOnMonitoring())
				{
					// The column order is 0 name, 1 GPRS on, 2 GPRS off, 3 SMS on and 4 SMS off.
					// The four bools become the initial checkbox values, and every index used
					// elsewhere in this class depends on this order.
					int rowIndex = dgvMonitoring.Rows.Add(info.evt_name, info.GprsOn(), info.GprsOff(), info.SmsOn(), info.SmsOff());
					// The Tag holds the event_info that PopulateGUI, CreateMemory and
					// reloadGridDataNames use to find each row's event ids and name.
					dgvMonitoring.Rows[rowIndex].Tag = info;

					// When the on and off events are identical there is only one device event. The
					// off columns are therefore locked and hidden so that each id is bound to
					// exactly one cell pair.
					if (info.nr_on == info.nr_off && info.type_on == info.type_off)
					{
						((DataGridViewCheckBoxCell)dgvMonitoring.Rows[rowIndex].Cells[2]).ReadOnly = true;
						((DataGridViewCheckBoxCell)dgvMonitoring.Rows[rowIndex].Cells[2]).Style.BackColor = Color.DarkGray;
						((DataGridViewCheckBoxCell)dgvMonitoring.Rows[rowIndex].Cells[4]).ReadOnly = true;
						((DataGridViewCheckBoxCell)dgvMonitoring.Rows[rowIndex].Cells[4]).Style.BackColor = Color.DarkGray;

						((DataGridViewDisableCheckBoxCell)dgvMonitoring.Rows[rowIndex].Cells[2]).ForceReadOnly = true;
						((DataGridViewDisableCheckBoxCell)dgvMonitoring.Rows[rowIndex].Cells[4]).ForceReadOnly = true;
						((DataGridViewDisableCheckBoxCell)dgvMonitoring.Rows[rowIndex].Cells[2]).InvisibleWhenInReadOnly = true;
						((DataGridViewDisableCheckBoxCell)dgvMonitoring.Rows[rowIndex].Cells[4]).InvisibleWhenInReadOnly = true;
					}
				}
			}
		}

		public void InitTab(Configurator.Logic.Device.IDeviceModel deviceModel = null)
		{
			// The eight modifier checkboxes below start checked. PopulateGUI later replaces them
			// with the values read from the device.
			InitFrm();

			#region Modifiers: inicjalizacja
			//Testy
			chkAGModificatorTestPowerState.Checked = true;
			chkAGModificatorTestGSMStatus.Checked = true;
			chkAGModificatorTestSignalLevel.Checked = true;
			chkAGModificatorTestBattery.Checked = true;
			//Zdarzenia
			chkAGModificatorEventPowerState.Checked = true;
			chkAGModificatorEventGSMStatus.Checked = true;
			chkAGModificatorEventSignalLevel.Checked = true;
			chkAGModificatorEventBattery.Checked = true;
			#endregion

            // Fixed to true, so the SMS columns and buttons are always shown and the GPRS headers
            // always use the GPRS resource strings.
            bool gprs = true;

            // The property value at this moment decides the rows. Setting currentDeviceType later
            // does not rebuild the grid unless InitTab runs again.
            SetEventTable(currentDeviceType);

			colMonitoringSMSOn.Visible = colMonitoringSMSOff.Visible = gprs;
			btnMonitSMSClear.Visible = btnMonitSMSReverse.Visible = gprs;

			// frm is used here, so InitTab needs the control to be parented under frmProgLX
			// already.
			CultureInfo newCulture = frm.GetCultureInfo();
			if (gprs) {
                colMonitoringGPRSOn.HeaderText = frm._ResourceManager.GetString("lblGPRSOn", newCulture);
                colMonitoringGPRSOff.HeaderText = frm._ResourceManager.GetString("lblGPRSOff", newCulture);
			}
			else {
                colMonitoringGPRSOn.HeaderText = frm._ResourceManager.GetString("zal", newCulture);
                colMonitoringGPRSOff.HeaderText = frm._ResourceManager.GetString("wyl", newCulture);
            }
			// Defaults applied before any device values are loaded. The power-loss delay is given
			// in seconds, within the control's range of 0 to 604800 in steps of 5.
			nudMonitPowerLoss.Value = 600;
			// NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum.
			// 10.5 fits the designer range of 8 to 12 with one decimal place.
			nudMonitPowerVoltageSleep.Value = 10.5m;
			chkMonitPowerVoltageSleep.Checked = false;
            // Neither PopulateGUI nor CreateMemory reads these three controls, so hiding them
            // affects only what is displayed.
            nudMonitPowerVoltageSleep.Visible = chkMonitPowerVoltageSleep.Visible = lblMonitPowerVoltageSleepUnit.Visible = false;
			// UpdateEventNames does nothing until this flag is set, because the grid rows do not
			// exist before InitTab.
			initialised = true;
		}

		/// <summary>
		/// Wired to dgvMonitoring.CellPainting in InitializeComponent. Header cells arrive with
		/// RowIndex -1 and are left to default painting.
		/// </summary>
		private void dgvMonitoring_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			// Column 0 is the event name; only the checkbox columns are painted blank when locked.
			if (e.RowIndex >= 0 && e.ColumnIndex != 0)
			{
				// ReadOnly covers any locked checkbox cell. ForceReadOnly additionally covers the
				// DataGridViewDisableCheckBoxCell off cells that SetEventTable locks for
				// single-event rows.
				if (dgvMonitoring.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly ||
					(dgvMonitoring.Rows[e.RowIndex].Cells[e.ColumnIndex] is DataGridViewDisableCheckBoxCell &&
					((DataGridViewDisableCheckBoxCell)dgvMonitoring.Rows[e.RowIndex].Cells[e.ColumnIndex]).ForceReadOnly)
					)
				{
					// Only the background is painted and the cell is marked handled, which hides
					// the checkbox glyph of locked cells.
					e.PaintBackground(e.ClipBounds, true);
					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// With an empty grid, for example before InitTab, the rename loop simply does nothing and
		/// only the control resources are applied.
		/// </summary>
		public void InitLocale(CultureInfo cu)
		{
			LocalizationUtils.ApplyResources(this, cu);
			reloadGridDataNames(cu);
		}

		/// <summary>
		/// Looks up "&lt;constName&gt;.Text" in this control's resources for culture cu. When the
		/// lookup returns null, the row keeps its current name.
		/// </summary>
		private void reloadGridDataNames(CultureInfo cu)
		{
			ComponentResourceManager resources = new ComponentResourceManager(this.GetType());

			foreach (DataGridViewRow row in dgvMonitoring.Rows)
			{
				// The hard cast assumes every row carries an event_info Tag, as all rows added by
				// SetEventTable do.
				event_info element = (event_info)row.Tag;
				String constText = resources.GetString(element.evLocInfo.constName + ".Text", cu);
				if (constText != null)
				{
					// For example, with posValue 3 a resource "Input {0}" becomes "Input 3", and a
					// resource "Input" also becomes "Input 3".
					if (element.evLocInfo.posValue != null)
					{
						// A "{0}" placeholder in the resource takes the position value; otherwise
						// the value is appended after a space.
						if (constText.Contains("{0}"))
						{
							constText = constText.Replace("{0}", element.evLocInfo.posValue.ToString());
						}
						else
						{
							constText = constText + " " + element.evLocInfo.posValue;
						}
					}
					// If posValue is null, or the cell value is null, ToString throws
					// NullReferenceException. The catch then applies constText directly, so such
					// rows are always renamed.
					try
					{
						// The current name is split on spaces and its words after the first are
						// joined. The localized text replaces it only if that joined text contains
						// posValue.
						String[] subs = row.Cells[0].Value.ToString().Split(' ');
						// For example, for the name "Zone 12", subs[0] becomes "12" and posValue
						// 12 matches. For "Zone 1 2" the joined text is also "12".
						subs[0] = "";
						for (int i = 1; i < subs.Length; i++)
							subs[0] += subs[i];
						if (subs[0].Contains(element.evLocInfo.posValue.ToString()))
							row.Cells[0].Value = constText;
					}
					catch
					{
						row.Cells[0].Value = constText;
					}
				}
			}
		}


        /// <summary>
        /// Loads the power-loss delay, the event options and both modifier sets from the device
        /// into the controls. The grid rows must already exist, because event options are applied
        /// only to cells found through the row Tags.
        /// </summary>
        public void PopulateGUI(Device device)
        {
            // load delay
            UITools.PopulateGUI_setNumericUpDownValue_TimeMS2S(device, new CPX_POWERLOST_DELAY(0), nudMonitPowerLoss);

            // load event options
            Dictionary<EventId, DataGridViewCheckBoxCell> GPRSCells = new Dictionary<EventId, DataGridViewCheckBoxCell>();
            Dictionary<EventId, DataGridViewCheckBoxCell> SMSCells = new Dictionary<EventId, DataGridViewCheckBoxCell>();

            // Device records can arrive in any order. These maps let each record reach its cell by
            // event id without scanning the rows.
            foreach (DataGridViewRow row in dgvMonitoring.Rows)
            {
                // Rows without an event_info Tag get no keys, so no record can update them.
                event_info info = row.Tag as event_info;
                if (info != null)
                {
                    // A row maps to two keys, one for the "on" event and one for the "off" event.
                    // When both are the same id, only columns 1 and 3 are bound, matching the
                    // read-only off cells set in SetEventTable.
                    EventId evidOn = EventId.Get(info.type_on, info.nr_on), evidOff = EventId.Get(info.type_off, info.nr_off);

                    // Dictionary.Add throws if two visible rows share an event id, so every on/off
                    // id in the table must be unique.
                    GPRSCells.Add(evidOn, row.Cells[1] as DataGridViewCheckBoxCell);
                    SMSCells.Add(evidOn, row.Cells[3] as DataGridViewCheckBoxCell);

                    if (!evidOn.Equals(evidOff))
                    {
                        GPRSCells.Add(evidOff, row.Cells[2] as DataGridViewCheckBoxCell);
                        SMSCells.Add(evidOff, row.Cells[4] as DataGridViewCheckBoxCell);
                    }
                }
            }
            
            CPX_EVENT_OPTIONS evOptions = new CPX_EVENT_OPTIONS();
            // If GetParam returns false, the whole block is skipped and every checkbox keeps its
            // current value.
            if (device.GetParam(evOptions))
            {
                BinaryReader stream = new BinaryReader(evOptions.GetInputStream());

                // Layout read here: a 16-bit entry count, a 16-bit entry size, then that many
                // fixed-size records. Each record is copied into unmanaged memory so it can be
                // marshalled into event_options_config_s.
                int entries = stream.ReadInt16();
                int size = stream.ReadInt16();
                // One unmanaged buffer of the record size taken from the stream is reused for
                // every record and released after the loop. An exception inside the loop would
                // skip the release.
                IntPtr eventInfo_ptr = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);

                for (int i = 0; i < entries; ++i)
                {
                    byte[] E = stream.ReadBytes(size);
                    // A short read leaves the remaining records unapplied, and those cells keep
                    // their previous values.
                    if (E == null || E.Length < size)
                        break; // end of stream unexpected, this is an error

                    System.Runtime.InteropServices.Marshal.Copy(E, 0, eventInfo_ptr, size);
                    event_options_config_s eventInfo = (event_options_config_s)System.Runtime.InteropServices.Marshal.PtrToStructure(eventInfo_ptr, typeof(event_options_config_s));

                    // Records whose type and number match no grid row are skipped. The same lookup
                    // works in both directions because PopulateGUI and CreateMemory build the same
                    // on/off keys.
                    EventId ev = EventId.Get((LXEventType)eventInfo.event_type, eventInfo.event_number);
                    DataGridViewCheckBoxCell cell = null;
                    // Bit 0 drives the GPRS cell and bit 1 the SMS cell, and other bits are
                    // ignored. For example, options 3 checks both cells, and options 2 checks only
                    // SMS.
                    if (GPRSCells.TryGetValue(ev, out cell))
                        cell.Value = ((eventInfo.event_options & 1) == 1);
                    // The variable is reset so the SMS lookup does not depend on the GPRS result.
                    cell = null;
                    if (SMSCells.TryGetValue(ev, out cell))
                        cell.Value = ((eventInfo.event_options & 2) == 2);
                }

                System.Runtime.InteropServices.Marshal.FreeHGlobal(eventInfo_ptr);
            }

            // modifiers 
            #region Modifiers: Odczyt
            //Testy
            CPX_TEST_MODIFIERS frames_TestModifiers = new CPX_TEST_MODIFIERS(0);
            // The GetParam result is ignored, so if the read fails the checkboxes take the values
            // of a modifier built with 0.
            device.GetParam(frames_TestModifiers);

            // Each of the four flags maps to one test checkbox. CreateMemory writes them back
            // through the same mapping.
            chkAGModificatorTestPowerState.Checked   = frames_TestModifiers.IsPowerStatus;
            chkAGModificatorTestGSMStatus.Checked    = frames_TestModifiers.IsGSMStatus;
            chkAGModificatorTestSignalLevel.Checked  = frames_TestModifiers.IsSignalLevel;
            chkAGModificatorTestBattery.Checked      = frames_TestModifiers.IsBatterySuspense;

            //Zdarzenia
            CPX_EVENT_MODIFIERS frames_EventModifiers = new CPX_EVENT_MODIFIERS(0);
            // Same pattern for the event modifiers; a false return here also leaves the values of
            // a modifier built with 0.
            device.GetParam(frames_EventModifiers);

            chkAGModificatorEventPowerState.Checked  = frames_EventModifiers.IsPowerStatus;
            chkAGModificatorEventGSMStatus.Checked   = frames_EventModifiers.IsGSMStatus;
            chkAGModificatorEventSignalLevel.Checked = frames_EventModifiers.IsSignalLevel;
            chkAGModificatorEventBattery.Checked     = frames_EventModifiers.IsBatterySuspense;
            #endregion
        }

		/// <summary>
		/// Mirrors PopulateGUI. The modifiers and the delay go to the device through SetParam,
		/// while the event options are packed into a byte block and stored on the parent form.
		/// Records are written in event table order, each on record followed by its off record when
		/// the two differ.
		/// </summary>
		public void CreateMemory(Device device)
		{

            #region Modifiers: dekodowanie

            //Testy
            CPX_TEST_MODIFIERS test_modes = new CPX_TEST_MODIFIERS(0);
            test_modes.IsPowerStatus     = chkAGModificatorTestPowerState.Checked;
            test_modes.IsGSMStatus       = chkAGModificatorTestGSMStatus.Checked;
            test_modes.IsSignalLevel     = chkAGModificatorTestSignalLevel.Checked;
            test_modes.IsBatterySuspense = chkAGModificatorTestBattery.Checked;
            device.SetParam(test_modes);

            //Zdarzenia
            CPX_EVENT_MODIFIERS event_modes = new CPX_EVENT_MODIFIERS(0);
            event_modes.IsPowerStatus     = chkAGModificatorEventPowerState.Checked;
            event_modes.IsGSMStatus       = chkAGModificatorEventGSMStatus.Checked;
            event_modes.IsSignalLevel     = chkAGModificatorEventSignalLevel.Checked;
            event_modes.IsBatterySuspense = chkAGModificatorEventBattery.Checked;
            device.SetParam(event_modes);

            #endregion

            // The seconds in the control are converted back to the device's 10 ms units. For
            // example, 600 s gives 60000.
            device.SetParam(new CPX_POWERLOST_DELAY(Functions.SecondToTenMiliSecond(nudMonitPowerLoss.Value)));

            // These maps are built exactly as in PopulateGUI. If a key were built differently on
            // one side, that event's cells would be loaded or saved inconsistently.
            Dictionary<EventId, DataGridViewCheckBoxCell> GPRSCells = new Dictionary<EventId, DataGridViewCheckBoxCell>();
            Dictionary<EventId, DataGridViewCheckBoxCell> SMSCells = new Dictionary<EventId, DataGridViewCheckBoxCell>();

            foreach (DataGridViewRow row in dgvMonitoring.Rows)
            {
                event_info info = row.Tag as event_info;
                if (info != null)
                {
                    EventId evidOn = EventId.Get(info.type_on, info.nr_on), evidOff = EventId.Get(info.type_off, info.nr_off);

                    GPRSCells.Add(evidOn, row.Cells[1] as DataGridViewCheckBoxCell);
                    SMSCells.Add(evidOn, row.Cells[3] as DataGridViewCheckBoxCell);

                    if (!evidOn.Equals(evidOff))
                    {
                        GPRSCells.Add(evidOff, row.Cells[2] as DataGridViewCheckBoxCell);
                        SMSCells.Add(evidOff, row.Cells[4] as DataGridViewCheckBoxCell);
                    }
                }
            }

            // The block written here has the same layout PopulateGUI reads: a ushort count, a
            // ushort record size, then the records.
            MemoryStream outputStream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(outputStream);

            IList evCon_Table = LxDevice.getEvtConTableForDevice(this.currentDeviceType, false);

            // bind event info and write
            {
                // The table is walked twice, once to count the records and once to write them, so
                // both passes must apply the same on/off rule.
                int evInfoSize = 0;
                // The count and the records come from the full table, including events hidden from
                // this grid. Hidden events get both flags cleared, because bindEventInfo finds no
                // cell for them.
                foreach (event_info info in evCon_Table)
                {
                    EventId on = EventId.Get(info.type_on, info.nr_on), off = EventId.Get(info.type_off, info.nr_off);

                    // For example, three events where one has identical on and off ids give 1 + 2
                    // + 2 = 5 records, and the block is 4 + 5 × record size bytes long.
                    ++evInfoSize; // on
                    if (!on.Equals(off))
                        ++evInfoSize; // off
                }

                // The count and size are written as ushort, while PopulateGUI reads them back with
                // ReadInt16. Values above 32767 would not survive the round trip.
                writer.Write((ushort)evInfoSize);

                // The record size sent to the device is the marshalled size of
                // event_options_config_s. Changing that struct changes the stored layout.
                int eventInfoSize = Marshal.SizeOf(typeof(event_options_config_s));
                writer.Write((ushort)eventInfoSize);

                // One unmanaged buffer and one byte array are reused for every record.
                // writer.Write copies the bytes into the stream at once, so overwriting them for
                // the next record is harmless.
                IntPtr tptr = Marshal.AllocHGlobal(eventInfoSize);

                byte[] E = new byte[eventInfoSize];

                foreach (event_info info in evCon_Table)
                {
                    EventId evOn = EventId.Get(info.type_on, info.nr_on), evOff = EventId.Get(info.type_off, info.nr_off);

                    event_options_config_s eventInfo;
                    // Records for events that have no row in the grid still get written, with both
                    // option bits clear.
                    bindEventInfo(out eventInfo, evOn, GPRSCells, SMSCells);
                    // fDeleteOld is false because the structure is treated as plain data; the
                    // buffer is overwritten in place for each record.
                    Marshal.StructureToPtr(eventInfo, tptr, false);
                    Marshal.Copy(tptr, E, 0, eventInfoSize);

                    writer.Write(E);

                    if (!evOn.Equals(evOff))
                    {
                        bindEventInfo(out eventInfo, evOff, GPRSCells, SMSCells);

                        Marshal.StructureToPtr(eventInfo, tptr, false);
                        Marshal.Copy(tptr, E, 0, eventInfoSize);

                        writer.Write(E);
                    }
                }

                Marshal.FreeHGlobal(tptr);
                // Closing the writer also closes outputStream. MemoryStream.ToArray still returns
                // the written bytes after the stream is closed.
                writer.Close();

                CPX_EVENT_OPTIONS evOptions = new CPX_EVENT_OPTIONS();
                evOptions.Prepare(outputStream.ToArray());
                // The event options are not written through device.SetParam. They are handed to
                // the parent form, so frm must have been found by InitFrm first.
                frm._CPXoptions = evOptions;
            }
        }
        
        /// <summary>
        /// Builds one record for ev from the checkbox cells: type, number and option bits, 1 for
        /// GPRS and 2 for SMS. For example, only GPRS checked gives 1, and both checked give 3. The
        /// struct is returned through the out parameter.
        /// </summary>
        private void bindEventInfo(out event_options_config_s oinfo, EventId ev, Dictionary<EventId, DataGridViewCheckBoxCell> gprs, Dictionary<EventId, DataGridViewCheckBoxCell> sms)
        {
            event_options_config_s info = new event_options_config_s();
            info.event_options = 0;
            info.event_type = (byte)ev.Type;
            info.event_number = ev.No;

            // An event with no cell, or a cell whose value is not a bool, would leave the flag
            // clear or throw. Rows added in SetEventTable always carry bool values.
            if (gprs.ContainsKey(ev) && (bool)gprs[ev].Value)
                info.event_options |= 1;
            if (sms.ContainsKey(ev) && (bool)sms[ev].Value)
                info.event_options |= 2;

            oinfo = info;
        }

		/// <summary>
		/// Performs no checks and always returns true.
		/// </summary>
		public Boolean ValidateConfig()
		{
			bool output = true;

			return output;
		}

		/// <summary>
		/// Toggles columns 1 and 2, the GPRS on and off columns.
		/// </summary>
		private void btnMonitTCPUDPReverse_Click(object sender, EventArgs e)
		{
			ReverseCheckBoxInDgv(dgvMonitoring, 1, 2);
		}

		/// <summary>
		/// Toggles columns 3 and 4, the SMS on and off columns.
		/// </summary>
		private void btnMonitSMSReverse_Click(object sender, EventArgs e)
		{
            ReverseCheckBoxInDgv(dgvMonitoring, 3, 4);
		}

		/// <summary>
		/// Sets every unlocked cell in the GPRS columns to false. Locked off cells keep their
		/// value, which is hidden anyway.
		/// </summary>
		private void btnMonitTCPUDPClear_Click(object sender, EventArgs e)
		{
			SetValueInCheckBoxInDgv(dgvMonitoring, 1, 2, false);
		}

		private void btnMonitSMSClear_Click(object sender, EventArgs e)
		{
			SetValueInCheckBoxInDgv(dgvMonitoring, 3, 4, false);
		}

		private void ReverseCheckBoxInDgv(DataGridView dgv, int col1)
		{
			foreach (DataGridViewRow row in dgv.Rows)
				reverseCheckboxInDGV(row.Cells[col1]);
		}

		/// <summary>
		/// Each row's two cells are handled independently, so a locked off cell does not stop its
		/// on cell from toggling.
		/// </summary>
		private void ReverseCheckBoxInDgv(DataGridView dgv, int col1, int col2)
		{
			foreach (DataGridViewRow row in dgv.Rows)
			{
				reverseCheckboxInDGV(row.Cells[col1]);
				reverseCheckboxInDGV(row.Cells[col2]);
			}
		}

		/// <summary>
		/// DataGridViewDisableCheckBoxCell is tested first because it is also a
		/// DataGridViewCheckBoxCell (SetEventTable casts cells to both) and needs the extra
		/// ForceReadOnly check. Any other cell type is ignored.
		/// </summary>
		private void reverseCheckboxInDGV(DataGridViewCell cell)
		{
			DataGridViewDisableCheckBoxCell dgvChbxC = cell as DataGridViewDisableCheckBoxCell;
			if (dgvChbxC != null)
			{
				// Cells that are locked, whether by ReadOnly or ForceReadOnly, are left unchanged
				// by the reverse and clear buttons.
				if (dgvChbxC != null && !dgvChbxC.ReadOnly && !dgvChbxC.ForceReadOnly)
					dgvChbxC.Value = !(bool)dgvChbxC.Value;
			}
			else
			{
				DataGridViewCheckBoxCell dgvChbxC2 = cell as DataGridViewCheckBoxCell;
				if (dgvChbxC2 != null && !dgvChbxC2.ReadOnly)
					dgvChbxC2.Value = !(bool)dgvChbxC2.Value;
			}
		}

		private void SetValueInCheckBoxInDgv(DataGridView dgv, int col1, int col2, bool value)
		{
			foreach (DataGridViewRow row in dgv.Rows)
			{
				setValueCheckBoxDgv(row.Cells[col1], value);
				setValueCheckBoxDgv(row.Cells[col2], value);
			}
		}

		/// <summary>
		/// Uses the same lock rules as reverseCheckboxInDGV, but assigns a fixed value instead of
		/// negating.
		/// </summary>
		private void setValueCheckBoxDgv(DataGridViewCell cell, bool value)
		{
			if (cell is DataGridViewDisableCheckBoxCell)
			{
				DataGridViewDisableCheckBoxCell dgvChbxC = cell as DataGridViewDisableCheckBoxCell;
				if (dgvChbxC != null && !dgvChbxC.ReadOnly && !dgvChbxC.ForceReadOnly)
					dgvChbxC.Value = value;
			}
			else
			{
				DataGridViewCheckBoxCell dgvChbxC2 = cell as DataGridViewCheckBoxCell;
				if (dgvChbxC2 != null && !dgvChbxC2.ReadOnly)
					dgvChbxC2.Value = value;
			}
		}

		/// <summary>
		/// Renames the rows in place from evt_name without rebuilding them, so checkbox values
		/// survive. The Rows.Count test skips shown entries that have no row, and rows past the
		/// last shown entry keep their names.
		/// </summary>
		public void UpdateEventNames(ENDeviceType deviceType)
		{
			if (!initialised)
				return;

            IList evCon_Table = LxDevice.getEvtConTableForDevice(deviceType, false);

			int rowIndex = 0;
			// Rows are matched to table entries by position among entries shown on monitoring.
			// This relies on the same filter and order used by SetEventTable.
			for (int i = 0; i < evCon_Table.Count; i++)
			{
				event_info info = evCon_Table[i] as event_info;
				if (info != null && info.showOnMonitoring())
				{
					// The name comes from evt_name, so it replaces any localized text that
					// reloadGridDataNames set earlier.
					if (dgvMonitoring.Rows.Count > rowIndex)
						dgvMonitoring.Rows[rowIndex].Cells[0].Value = info.evt_name;
					rowIndex++;
				}
			}
		}

		#endregion Methods

        #region Windows Forms Designer generated code
        
        #region Component Designer generated code

        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is disposed only on the disposing path; base.Dispose releases the child
			// controls.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Monitoring));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
			this.dgvMonitoring = new System.Windows.Forms.DataGridView();
			this.colMonitoringIDEvent = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colMonitoringGPRSOn = new ProgramatorLX.Forms.DataGridViewDisableCheckBoxColumn();
			this.colMonitoringGPRSOff = new ProgramatorLX.Forms.DataGridViewDisableCheckBoxColumn();
			this.colMonitoringSMSOn = new ProgramatorLX.Forms.DataGridViewDisableCheckBoxColumn();
			this.colMonitoringSMSOff = new ProgramatorLX.Forms.DataGridViewDisableCheckBoxColumn();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.chkMonitPowerVoltageSleep = new System.Windows.Forms.CheckBox();
			this.lblMonitPowerLoss = new System.Windows.Forms.Label();
			this.lblMonitPowerVoltageSleepUnit = new System.Windows.Forms.Label();
			this.lblMonitPowerLossUnit = new System.Windows.Forms.Label();
			this.nudMonitPowerVoltageSleep = new System.Windows.Forms.NumericUpDown();
			this.nudMonitPowerLoss = new System.Windows.Forms.NumericUpDown();
			this.btnMonitTCPUDPReverse = new System.Windows.Forms.Button();
			this.btnMonitSMSReverse = new System.Windows.Forms.Button();
			this.btnMonitSMSClear = new System.Windows.Forms.Button();
			this.btnMonitTCPUDPClear = new System.Windows.Forms.Button();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
			this.dataGridViewDisableCheckBoxColumn1 = new ProgramatorLX.Forms.DataGridViewDisableCheckBoxColumn();
			this.dataGridViewDisableCheckBoxColumn2 = new ProgramatorLX.Forms.DataGridViewDisableCheckBoxColumn();
			this.dataGridViewDisableCheckBoxColumn3 = new ProgramatorLX.Forms.DataGridViewDisableCheckBoxColumn();
			this.dataGridViewDisableCheckBoxColumn4 = new ProgramatorLX.Forms.DataGridViewDisableCheckBoxColumn();
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewDisableCheckBoxColumn5 = new ProgramatorLX.Forms.DataGridViewDisableCheckBoxColumn();
			this.dataGridViewDisableCheckBoxColumn6 = new ProgramatorLX.Forms.DataGridViewDisableCheckBoxColumn();
			this.dataGridViewDisableCheckBoxColumn7 = new ProgramatorLX.Forms.DataGridViewDisableCheckBoxColumn();
			this.dataGridViewDisableCheckBoxColumn8 = new ProgramatorLX.Forms.DataGridViewDisableCheckBoxColumn();
			this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabEvents = new System.Windows.Forms.TabPage();
			this.tabModifiers = new System.Windows.Forms.TabPage();
			this.grpAGMonitoringEvents = new System.Windows.Forms.GroupBox();
			this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
			this.chkAGModificatorEventPowerState = new System.Windows.Forms.CheckBox();
			this.chkAGModificatorEventGSMStatus = new System.Windows.Forms.CheckBox();
			this.chkAGModificatorEventSignalLevel = new System.Windows.Forms.CheckBox();
			this.chkAGModificatorEventBattery = new System.Windows.Forms.CheckBox();
			this.grpAGMonitoringModificator = new System.Windows.Forms.GroupBox();
			this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
			this.chkAGModificatorTestPowerState = new System.Windows.Forms.CheckBox();
			this.chkAGModificatorTestGSMStatus = new System.Windows.Forms.CheckBox();
			this.chkAGModificatorTestSignalLevel = new System.Windows.Forms.CheckBox();
			this.chkAGModificatorTestBattery = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.dgvMonitoring)).BeginInit();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudMonitPowerVoltageSleep)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudMonitPowerLoss)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.flowLayoutPanel2.SuspendLayout();
			this.tabControl.SuspendLayout();
			this.tabEvents.SuspendLayout();
			this.tabModifiers.SuspendLayout();
			this.grpAGMonitoringEvents.SuspendLayout();
			this.flowLayoutPanel4.SuspendLayout();
			this.grpAGMonitoringModificator.SuspendLayout();
			this.flowLayoutPanel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// dgvMonitoring
			// 
			resources.ApplyResources(this.dgvMonitoring, "dgvMonitoring");
			this.dgvMonitoring.AllowUserToAddRows = false;
			this.dgvMonitoring.AllowUserToDeleteRows = false;
			this.dgvMonitoring.AllowUserToResizeRows = false;
			this.dgvMonitoring.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgvMonitoring.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvMonitoring.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
			this.dgvMonitoring.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvMonitoring.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colMonitoringIDEvent,
            this.colMonitoringGPRSOn,
            this.colMonitoringGPRSOff,
            this.colMonitoringSMSOn,
            this.colMonitoringSMSOff});
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvMonitoring.DefaultCellStyle = dataGridViewCellStyle8;
			this.dgvMonitoring.MultiSelect = false;
			this.dgvMonitoring.Name = "dgvMonitoring";
			dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvMonitoring.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
			this.dgvMonitoring.RowHeadersVisible = false;
			this.dgvMonitoring.RowTemplate.Height = 24;
			this.dgvMonitoring.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.dgvMonitoring.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvMonitoring_CellPainting);
			// 
			// colMonitoringIDEvent
			// 
			dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.colMonitoringIDEvent.DefaultCellStyle = dataGridViewCellStyle10;
			this.colMonitoringIDEvent.FillWeight = 120F;
			resources.ApplyResources(this.colMonitoringIDEvent, "colMonitoringIDEvent");
			this.colMonitoringIDEvent.Name = "colMonitoringIDEvent";
			this.colMonitoringIDEvent.ReadOnly = true;
			this.colMonitoringIDEvent.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colMonitoringIDEvent.ToolTipText = LXResource.tsAdditionalInformation;
			// 
			// colMonitoringGPRSOn
			// 
			this.colMonitoringGPRSOn.FillWeight = 70F;
			resources.ApplyResources(this.colMonitoringGPRSOn, "colMonitoringGPRSOn");
			this.colMonitoringGPRSOn.Name = "colMonitoringGPRSOn";
			this.colMonitoringGPRSOn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.colMonitoringGPRSOn.ToolTipText = LXResource.tsAdditionalInformation;
			// 
			// colMonitoringGPRSOff
			// 
			this.colMonitoringGPRSOff.FillWeight = 70F;
			resources.ApplyResources(this.colMonitoringGPRSOff, "colMonitoringGPRSOff");
			this.colMonitoringGPRSOff.Name = "colMonitoringGPRSOff";
			this.colMonitoringGPRSOff.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.colMonitoringGPRSOff.ToolTipText = LXResource.tsAdditionalInformation;
			// 
			// colMonitoringSMSOn
			// 
			this.colMonitoringSMSOn.FillWeight = 70F;
			resources.ApplyResources(this.colMonitoringSMSOn, "colMonitoringSMSOn");
			this.colMonitoringSMSOn.Name = "colMonitoringSMSOn";
			this.colMonitoringSMSOn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.colMonitoringSMSOn.ToolTipText = LXResource.tsAdditionalInformation;
			// 
			// colMonitoringSMSOff
			// 
			this.colMonitoringSMSOff.FillWeight = 70F;
			resources.ApplyResources(this.colMonitoringSMSOff, "colMonitoringSMSOff");
			this.colMonitoringSMSOff.Name = "colMonitoringSMSOff";
			this.colMonitoringSMSOff.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.colMonitoringSMSOff.ToolTipText = LXResource.tsAdditionalInformation;
			// 
			// groupBox2
			// 
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Controls.Add(this.chkMonitPowerVoltageSleep);
			this.groupBox2.Controls.Add(this.lblMonitPowerLoss);
			this.groupBox2.Controls.Add(this.lblMonitPowerVoltageSleepUnit);
			this.groupBox2.Controls.Add(this.lblMonitPowerLossUnit);
			this.groupBox2.Controls.Add(this.nudMonitPowerVoltageSleep);
			this.groupBox2.Controls.Add(this.nudMonitPowerLoss);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// chkMonitPowerVoltageSleep
			// 
			resources.ApplyResources(this.chkMonitPowerVoltageSleep, "chkMonitPowerVoltageSleep");
			this.chkMonitPowerVoltageSleep.ImageKey = LXResource.tsAdditionalInformation;
			this.chkMonitPowerVoltageSleep.Name = "chkMonitPowerVoltageSleep";
			this.chkMonitPowerVoltageSleep.UseVisualStyleBackColor = true;
			// 
			// lblMonitPowerLoss
			// 
			resources.ApplyResources(this.lblMonitPowerLoss, "lblMonitPowerLoss");
			this.lblMonitPowerLoss.ImageKey = LXResource.tsAdditionalInformation;
			this.lblMonitPowerLoss.Name = "lblMonitPowerLoss";
			// 
			// lblMonitPowerVoltageSleepUnit
			// 
			resources.ApplyResources(this.lblMonitPowerVoltageSleepUnit, "lblMonitPowerVoltageSleepUnit");
			this.lblMonitPowerVoltageSleepUnit.ImageKey = LXResource.tsAdditionalInformation;
			this.lblMonitPowerVoltageSleepUnit.Name = "lblMonitPowerVoltageSleepUnit";
			// 
			// lblMonitPowerLossUnit
			// 
			resources.ApplyResources(this.lblMonitPowerLossUnit, "lblMonitPowerLossUnit");
			this.lblMonitPowerLossUnit.ImageKey = LXResource.tsAdditionalInformation;
			this.lblMonitPowerLossUnit.Name = "lblMonitPowerLossUnit";
			// 
			// nudMonitPowerVoltageSleep
			// 
			resources.ApplyResources(this.nudMonitPowerVoltageSleep, "nudMonitPowerVoltageSleep");
			this.nudMonitPowerVoltageSleep.DecimalPlaces = 1;
			this.nudMonitPowerVoltageSleep.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.nudMonitPowerVoltageSleep.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
			this.nudMonitPowerVoltageSleep.Minimum = new decimal(new int[] {
            8,
            0,
            0,
            0});
			this.nudMonitPowerVoltageSleep.Name = "nudMonitPowerVoltageSleep";
			this.nudMonitPowerVoltageSleep.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
			// 
			// nudMonitPowerLoss
			// 
			resources.ApplyResources(this.nudMonitPowerLoss, "nudMonitPowerLoss");
			this.nudMonitPowerLoss.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.nudMonitPowerLoss.Maximum = new decimal(new int[] {
            604800,
            0,
            0,
            0});
			this.nudMonitPowerLoss.Name = "nudMonitPowerLoss";
			this.nudMonitPowerLoss.Value = new decimal(new int[] {
            600,
            0,
            0,
            0});
			// 
			// btnMonitTCPUDPReverse
			// 
			resources.ApplyResources(this.btnMonitTCPUDPReverse, "btnMonitTCPUDPReverse");
			this.btnMonitTCPUDPReverse.ImageKey = LXResource.tsAdditionalInformation;
			this.btnMonitTCPUDPReverse.Name = "btnMonitTCPUDPReverse";
			this.btnMonitTCPUDPReverse.UseVisualStyleBackColor = true;
			this.btnMonitTCPUDPReverse.Click += new System.EventHandler(this.btnMonitTCPUDPReverse_Click);
			// 
			// btnMonitSMSReverse
			// 
			resources.ApplyResources(this.btnMonitSMSReverse, "btnMonitSMSReverse");
			this.btnMonitSMSReverse.ImageKey = LXResource.tsAdditionalInformation;
			this.btnMonitSMSReverse.Name = "btnMonitSMSReverse";
			this.btnMonitSMSReverse.UseVisualStyleBackColor = true;
			this.btnMonitSMSReverse.Click += new System.EventHandler(this.btnMonitSMSReverse_Click);
			// 
			// btnMonitSMSClear
			// 
			resources.ApplyResources(this.btnMonitSMSClear, "btnMonitSMSClear");
			this.btnMonitSMSClear.ImageKey = LXResource.tsAdditionalInformation;
			this.btnMonitSMSClear.Name = "btnMonitSMSClear";
			this.btnMonitSMSClear.UseVisualStyleBackColor = true;
			this.btnMonitSMSClear.Click += new System.EventHandler(this.btnMonitSMSClear_Click);
			// 
			// btnMonitTCPUDPClear
			// 
			resources.ApplyResources(this.btnMonitTCPUDPClear, "btnMonitTCPUDPClear");
			this.btnMonitTCPUDPClear.ImageKey = LXResource.tsAdditionalInformation;
			this.btnMonitTCPUDPClear.Name = "btnMonitTCPUDPClear";
			this.btnMonitTCPUDPClear.UseVisualStyleBackColor = true;
			this.btnMonitTCPUDPClear.Click += new System.EventHandler(this.btnMonitTCPUDPClear_Click);
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.dgvMonitoring, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.groupBox2, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// tableLayoutPanel2
			// 
			resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
			this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel1, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel2, 3, 0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			// 
			// flowLayoutPanel1
			// 
			resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
			this.tableLayoutPanel2.SetColumnSpan(this.flowLayoutPanel1, 2);
			this.flowLayoutPanel1.Controls.Add(this.btnMonitTCPUDPReverse);
			this.flowLayoutPanel1.Controls.Add(this.btnMonitTCPUDPClear);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			// 
			// flowLayoutPanel2
			// 
			resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
			this.tableLayoutPanel2.SetColumnSpan(this.flowLayoutPanel2, 2);
			this.flowLayoutPanel2.Controls.Add(this.btnMonitSMSReverse);
			this.flowLayoutPanel2.Controls.Add(this.btnMonitSMSClear);
			this.flowLayoutPanel2.Name = "flowLayoutPanel2";
			// 
			// dataGridViewDisableCheckBoxColumn1
			// 
			this.dataGridViewDisableCheckBoxColumn1.FillWeight = 70F;
			resources.ApplyResources(this.dataGridViewDisableCheckBoxColumn1, "dataGridViewDisableCheckBoxColumn1");
			this.dataGridViewDisableCheckBoxColumn1.Name = "dataGridViewDisableCheckBoxColumn1";
			this.dataGridViewDisableCheckBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewDisableCheckBoxColumn1.ToolTipText = LXResource.tsAdditionalInformation;
			// 
			// dataGridViewDisableCheckBoxColumn2
			// 
			this.dataGridViewDisableCheckBoxColumn2.FillWeight = 70F;
			resources.ApplyResources(this.dataGridViewDisableCheckBoxColumn2, "dataGridViewDisableCheckBoxColumn2");
			this.dataGridViewDisableCheckBoxColumn2.Name = "dataGridViewDisableCheckBoxColumn2";
			this.dataGridViewDisableCheckBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewDisableCheckBoxColumn2.ToolTipText = LXResource.tsAdditionalInformation;
			// 
			// dataGridViewDisableCheckBoxColumn3
			// 
			this.dataGridViewDisableCheckBoxColumn3.FillWeight = 70F;
			resources.ApplyResources(this.dataGridViewDisableCheckBoxColumn3, "dataGridViewDisableCheckBoxColumn3");
			this.dataGridViewDisableCheckBoxColumn3.Name = "dataGridViewDisableCheckBoxColumn3";
			this.dataGridViewDisableCheckBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewDisableCheckBoxColumn3.ToolTipText = LXResource.tsAdditionalInformation;
			// 
			// dataGridViewDisableCheckBoxColumn4
			// 
			this.dataGridViewDisableCheckBoxColumn4.FillWeight = 70F;
			resources.ApplyResources(this.dataGridViewDisableCheckBoxColumn4, "dataGridViewDisableCheckBoxColumn4");
			this.dataGridViewDisableCheckBoxColumn4.Name = "dataGridViewDisableCheckBoxColumn4";
			this.dataGridViewDisableCheckBoxColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewDisableCheckBoxColumn4.ToolTipText = LXResource.tsAdditionalInformation;
			// 
			// dataGridViewTextBoxColumn1
			// 
			dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle11;
			this.dataGridViewTextBoxColumn1.FillWeight = 120F;
			resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.ReadOnly = true;
			this.dataGridViewTextBoxColumn1.ToolTipText = LXResource.tsAdditionalInformation;
			// 
			// dataGridViewDisableCheckBoxColumn5
			// 
			this.dataGridViewDisableCheckBoxColumn5.FillWeight = 70F;
			resources.ApplyResources(this.dataGridViewDisableCheckBoxColumn5, "dataGridViewDisableCheckBoxColumn5");
			this.dataGridViewDisableCheckBoxColumn5.Name = "dataGridViewDisableCheckBoxColumn5";
			this.dataGridViewDisableCheckBoxColumn5.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewDisableCheckBoxColumn5.ToolTipText = LXResource.tsAdditionalInformation;
			// 
			// dataGridViewDisableCheckBoxColumn6
			// 
			this.dataGridViewDisableCheckBoxColumn6.FillWeight = 70F;
			resources.ApplyResources(this.dataGridViewDisableCheckBoxColumn6, "dataGridViewDisableCheckBoxColumn6");
			this.dataGridViewDisableCheckBoxColumn6.Name = "dataGridViewDisableCheckBoxColumn6";
			this.dataGridViewDisableCheckBoxColumn6.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewDisableCheckBoxColumn6.ToolTipText = LXResource.tsAdditionalInformation;
			// 
			// dataGridViewDisableCheckBoxColumn7
			// 
			this.dataGridViewDisableCheckBoxColumn7.FillWeight = 70F;
			resources.ApplyResources(this.dataGridViewDisableCheckBoxColumn7, "dataGridViewDisableCheckBoxColumn7");
			this.dataGridViewDisableCheckBoxColumn7.Name = "dataGridViewDisableCheckBoxColumn7";
			this.dataGridViewDisableCheckBoxColumn7.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewDisableCheckBoxColumn7.ToolTipText = LXResource.tsAdditionalInformation;
			// 
			// dataGridViewDisableCheckBoxColumn8
			// 
			this.dataGridViewDisableCheckBoxColumn8.FillWeight = 70F;
			resources.ApplyResources(this.dataGridViewDisableCheckBoxColumn8, "dataGridViewDisableCheckBoxColumn8");
			this.dataGridViewDisableCheckBoxColumn8.Name = "dataGridViewDisableCheckBoxColumn8";
			this.dataGridViewDisableCheckBoxColumn8.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewDisableCheckBoxColumn8.ToolTipText = LXResource.tsAdditionalInformation;
			// 
			// dataGridViewTextBoxColumn2
			// 
			resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
			this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
			this.dataGridViewTextBoxColumn2.ToolTipText = LXResource.tsAdditionalInformation;
			// 
			// dataGridViewTextBoxColumn3
			// 
			resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
			this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
			this.dataGridViewTextBoxColumn3.ToolTipText = LXResource.tsAdditionalInformation;
			// 
			// tabControl
			// 
			resources.ApplyResources(this.tabControl, "tabControl");
			this.tabControl.Controls.Add(this.tabEvents);
			this.tabControl.Controls.Add(this.tabModifiers);
			// Mono's TabPage.ImageKey looks the key up in the tab control's ImageList, so one must exist.
			this.tabControl.ImageList = new System.Windows.Forms.ImageList();
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			// 
			// tabEvents
			// 
			resources.ApplyResources(this.tabEvents, "tabEvents");
			this.tabEvents.Controls.Add(this.tableLayoutPanel1);
			this.tabEvents.ImageKey = LXResource.tsAdditionalInformation;
			this.tabEvents.Name = "tabEvents";
			this.tabEvents.ToolTipText = LXResource.tsAdditionalInformation;
			this.tabEvents.UseVisualStyleBackColor = true;
			// 
			// tabModifiers
			// 
			resources.ApplyResources(this.tabModifiers, "tabModifiers");
			this.tabModifiers.Controls.Add(this.grpAGMonitoringEvents);
			this.tabModifiers.Controls.Add(this.grpAGMonitoringModificator);
			this.tabModifiers.ImageKey = LXResource.tsAdditionalInformation;
			this.tabModifiers.Name = "tabModifiers";
			this.tabModifiers.ToolTipText = LXResource.tsAdditionalInformation;
			this.tabModifiers.UseVisualStyleBackColor = true;
			// 
			// grpAGMonitoringEvents
			// 
			resources.ApplyResources(this.grpAGMonitoringEvents, "grpAGMonitoringEvents");
			this.grpAGMonitoringEvents.Controls.Add(this.flowLayoutPanel4);
			this.grpAGMonitoringEvents.Name = "grpAGMonitoringEvents";
			this.grpAGMonitoringEvents.TabStop = false;
			// 
			// flowLayoutPanel4
			// 
			resources.ApplyResources(this.flowLayoutPanel4, "flowLayoutPanel4");
			this.flowLayoutPanel4.Controls.Add(this.chkAGModificatorEventPowerState);
			this.flowLayoutPanel4.Controls.Add(this.chkAGModificatorEventGSMStatus);
			this.flowLayoutPanel4.Controls.Add(this.chkAGModificatorEventSignalLevel);
			this.flowLayoutPanel4.Controls.Add(this.chkAGModificatorEventBattery);
			this.flowLayoutPanel4.Name = "flowLayoutPanel4";
			// 
			// chkAGModificatorEventPowerState
			// 
			resources.ApplyResources(this.chkAGModificatorEventPowerState, "chkAGModificatorEventPowerState");
			this.chkAGModificatorEventPowerState.ImageKey = LXResource.tsAdditionalInformation;
			this.chkAGModificatorEventPowerState.Name = "chkAGModificatorEventPowerState";
			this.chkAGModificatorEventPowerState.UseVisualStyleBackColor = true;
			// 
			// chkAGModificatorEventGSMStatus
			// 
			resources.ApplyResources(this.chkAGModificatorEventGSMStatus, "chkAGModificatorEventGSMStatus");
			this.chkAGModificatorEventGSMStatus.ImageKey = LXResource.tsAdditionalInformation;
			this.chkAGModificatorEventGSMStatus.Name = "chkAGModificatorEventGSMStatus";
			this.chkAGModificatorEventGSMStatus.UseVisualStyleBackColor = true;
			// 
			// chkAGModificatorEventSignalLevel
			// 
			resources.ApplyResources(this.chkAGModificatorEventSignalLevel, "chkAGModificatorEventSignalLevel");
			this.chkAGModificatorEventSignalLevel.ImageKey = LXResource.tsAdditionalInformation;
			this.chkAGModificatorEventSignalLevel.Name = "chkAGModificatorEventSignalLevel";
			this.chkAGModificatorEventSignalLevel.UseVisualStyleBackColor = true;
			// 
			// chkAGModificatorEventBattery
			// 
			resources.ApplyResources(this.chkAGModificatorEventBattery, "chkAGModificatorEventBattery");
			this.chkAGModificatorEventBattery.ImageKey = LXResource.tsAdditionalInformation;
			this.chkAGModificatorEventBattery.Name = "chkAGModificatorEventBattery";
			this.chkAGModificatorEventBattery.UseVisualStyleBackColor = true;
			// 
			// grpAGMonitoringModificator
			// 
			resources.ApplyResources(this.grpAGMonitoringModificator, "grpAGMonitoringModificator");
			this.grpAGMonitoringModificator.Controls.Add(this.flowLayoutPanel3);
			this.grpAGMonitoringModificator.Name = "grpAGMonitoringModificator";
			this.grpAGMonitoringModificator.TabStop = false;
			// 
			// flowLayoutPanel3
			// 
			resources.ApplyResources(this.flowLayoutPanel3, "flowLayoutPanel3");
			this.flowLayoutPanel3.Controls.Add(this.chkAGModificatorTestPowerState);
			this.flowLayoutPanel3.Controls.Add(this.chkAGModificatorTestGSMStatus);
			this.flowLayoutPanel3.Controls.Add(this.chkAGModificatorTestSignalLevel);
			this.flowLayoutPanel3.Controls.Add(this.chkAGModificatorTestBattery);
			this.flowLayoutPanel3.Name = "flowLayoutPanel3";
			// 
			// chkAGModificatorTestPowerState
			// 
			resources.ApplyResources(this.chkAGModificatorTestPowerState, "chkAGModificatorTestPowerState");
			this.chkAGModificatorTestPowerState.ImageKey = LXResource.tsAdditionalInformation;
			this.chkAGModificatorTestPowerState.Name = "chkAGModificatorTestPowerState";
			this.chkAGModificatorTestPowerState.UseVisualStyleBackColor = true;
			// 
			// chkAGModificatorTestGSMStatus
			// 
			resources.ApplyResources(this.chkAGModificatorTestGSMStatus, "chkAGModificatorTestGSMStatus");
			this.chkAGModificatorTestGSMStatus.ImageKey = LXResource.tsAdditionalInformation;
			this.chkAGModificatorTestGSMStatus.Name = "chkAGModificatorTestGSMStatus";
			this.chkAGModificatorTestGSMStatus.UseVisualStyleBackColor = true;
			// 
			// chkAGModificatorTestSignalLevel
			// 
			resources.ApplyResources(this.chkAGModificatorTestSignalLevel, "chkAGModificatorTestSignalLevel");
			this.chkAGModificatorTestSignalLevel.ImageKey = LXResource.tsAdditionalInformation;
			this.chkAGModificatorTestSignalLevel.Name = "chkAGModificatorTestSignalLevel";
			this.chkAGModificatorTestSignalLevel.UseVisualStyleBackColor = true;
			// 
			// chkAGModificatorTestBattery
			// 
			resources.ApplyResources(this.chkAGModificatorTestBattery, "chkAGModificatorTestBattery");
			this.chkAGModificatorTestBattery.ImageKey = LXResource.tsAdditionalInformation;
			this.chkAGModificatorTestBattery.Name = "chkAGModificatorTestBattery";
			this.chkAGModificatorTestBattery.UseVisualStyleBackColor = true;
			// 
			// Monitoring
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tabControl);
			this.Name = "Monitoring";
			((System.ComponentModel.ISupportInitialize)(this.dgvMonitoring)).EndInit();
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudMonitPowerVoltageSleep)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudMonitPowerLoss)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel2.ResumeLayout(false);
			this.tabControl.ResumeLayout(false);
			this.tabEvents.ResumeLayout(false);
			this.tabModifiers.ResumeLayout(false);
			this.tabModifiers.PerformLayout();
			this.grpAGMonitoringEvents.ResumeLayout(false);
			this.grpAGMonitoringEvents.PerformLayout();
			this.flowLayoutPanel4.ResumeLayout(false);
			this.flowLayoutPanel4.PerformLayout();
			this.grpAGMonitoringModificator.ResumeLayout(false);
			this.grpAGMonitoringModificator.PerformLayout();
			this.flowLayoutPanel3.ResumeLayout(false);
			this.flowLayoutPanel3.PerformLayout();
			this.ResumeLayout(false);
		}
        #endregion

		/// <summary>
		/// Its five columns, added in InitializeComponent in the order name, GPRS on, GPRS off, SMS
		/// on, SMS off, set the indexes used by every grid method here.
		/// </summary>
		private System.Windows.Forms.DataGridView dgvMonitoring;
		private System.Windows.Forms.GroupBox groupBox2;
		/// <summary>
		/// InitTab hides this checkbox, its numeric box and its unit label, and no method here
		/// reads them.
		/// </summary>
		private System.Windows.Forms.CheckBox chkMonitPowerVoltageSleep;
		private System.Windows.Forms.Label lblMonitPowerLoss;
		private System.Windows.Forms.Label lblMonitPowerVoltageSleepUnit;
		private System.Windows.Forms.Label lblMonitPowerLossUnit;
		private System.Windows.Forms.NumericUpDown nudMonitPowerVoltageSleep;
		/// <summary>
		/// Holds the power-loss delay in seconds. PopulateGUI fills it from the device value, and
		/// CreateMemory converts it back to 10 ms units.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nudMonitPowerLoss;
		/// <summary>
		/// Bound to btnMonitTCPUDPReverse_Click, which toggles the GPRS columns.
		/// </summary>
		private System.Windows.Forms.Button btnMonitTCPUDPReverse;
		private System.Windows.Forms.Button btnMonitSMSReverse;
		private System.Windows.Forms.Button btnMonitSMSClear;
		private System.Windows.Forms.Button btnMonitTCPUDPClear;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private ProgramatorLX.Forms.DataGridViewDisableCheckBoxColumn dataGridViewDisableCheckBoxColumn1;
		private ProgramatorLX.Forms.DataGridViewDisableCheckBoxColumn dataGridViewDisableCheckBoxColumn2;
		private ProgramatorLX.Forms.DataGridViewDisableCheckBoxColumn dataGridViewDisableCheckBoxColumn3;
		private ProgramatorLX.Forms.DataGridViewDisableCheckBoxColumn dataGridViewDisableCheckBoxColumn4;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
		private ProgramatorLX.Forms.DataGridViewDisableCheckBoxColumn dataGridViewDisableCheckBoxColumn5;
		private ProgramatorLX.Forms.DataGridViewDisableCheckBoxColumn dataGridViewDisableCheckBoxColumn6;
		private ProgramatorLX.Forms.DataGridViewDisableCheckBoxColumn dataGridViewDisableCheckBoxColumn7;
		private ProgramatorLX.Forms.DataGridViewDisableCheckBoxColumn dataGridViewDisableCheckBoxColumn8;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabEvents;
		private System.Windows.Forms.TabPage tabModifiers;
		private System.Windows.Forms.GroupBox grpAGMonitoringEvents;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
		/// <summary>
		/// These four checkboxes map to the flags of CPX_EVENT_MODIFIERS in PopulateGUI and
		/// CreateMemory.
		/// </summary>
		private System.Windows.Forms.CheckBox chkAGModificatorEventPowerState;
		private System.Windows.Forms.CheckBox chkAGModificatorEventGSMStatus;
		private System.Windows.Forms.CheckBox chkAGModificatorEventSignalLevel;
		private System.Windows.Forms.CheckBox chkAGModificatorEventBattery;
		private System.Windows.Forms.GroupBox grpAGMonitoringModificator;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
		/// <summary>
		/// These four checkboxes map to the flags of CPX_TEST_MODIFIERS in PopulateGUI and
		/// CreateMemory.
		/// </summary>
		private System.Windows.Forms.CheckBox chkAGModificatorTestPowerState;
		private System.Windows.Forms.CheckBox chkAGModificatorTestGSMStatus;
		private System.Windows.Forms.CheckBox chkAGModificatorTestSignalLevel;
		private System.Windows.Forms.CheckBox chkAGModificatorTestBattery;
		private System.Windows.Forms.DataGridViewTextBoxColumn colMonitoringIDEvent;
		/// <summary>
		/// InitTab replaces the headers of the two GPRS columns with the lblGPRSOn and lblGPRSOff
		/// resource strings for the form's culture.
		/// </summary>
		private ProgramatorLX.Forms.DataGridViewDisableCheckBoxColumn colMonitoringGPRSOn;
		private ProgramatorLX.Forms.DataGridViewDisableCheckBoxColumn colMonitoringGPRSOff;
		/// <summary>
		/// InitTab sets these SMS columns visible together with the SMS clear and reverse buttons.
		/// </summary>
		private ProgramatorLX.Forms.DataGridViewDisableCheckBoxColumn colMonitoringSMSOn;
		private ProgramatorLX.Forms.DataGridViewDisableCheckBoxColumn colMonitoringSMSOff;
		#endregion
	}
}
