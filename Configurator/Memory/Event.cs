/*
 * Builds a device-dependent list of event definitions, shows them as rows of a DataGridView, and
 * converts between those rows and the device's event option configuration entries. The constructor
 * fills the definition list in a fixed order that becomes the grid row order. Initialize_Grid_GUI
 * must run before PrepareMemory, PopulateGUI or ChangeLanguage, because those read event types and
 * numbers back from columns 7 to 10 of the rows it adds. PrepareMemory turns the checkbox columns
 * into option bytes for each on and off side. PopulateGUI does the reverse, locating the row for
 * each stored entry through GetIndexByTypeAndNumber. Event names come from a resource manager,
 * keyed by type and number with an optional device type suffix.
 */
using System;
using AG_Memory = Memory;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Globalization;
using ProgramatorLX.Forms;
using ProgramatorLX.Common;

namespace Memory
{
    /// <summary>
    /// One grid row definition: an on event and an off event, each given by a type byte and a
    /// number byte. It also holds whether each side is shown, the default state of the three
    /// checkboxes per side, and whether the row can be edited.
    /// </summary>
    public struct SEvent
    {
        /// <summary>
        /// Type and number pairs for each side; a type of 0x28 makes that side skipped when writing
        /// memory and hidden in the grid.
        /// </summary>
        public byte TypeOn, TypeOff, NumberOn, NumberOff;
        /// <summary>
        /// The ShowGrid flags decide row visibility and per-side cell locking, the Checked flags
        /// are the initial checkbox values, and enabled set to false makes the whole row read-only.
        /// </summary>
        public bool ShowGridOn, ShowGridOff,
                    CheckedGprsOn, CheckedSMSOn, CheckedPrioOn,
                    CheckedGprsOff, CheckedSMSOff, CheckedPrioOff,
                    enabled;

        /// <summary>
        /// Variant used for editable rows: enabled is always set to true.
        /// </summary>
        public SEvent(byte type_on, byte number_on, byte type_off, byte number_off,
                      bool showOnGridOn, bool showOnGridOff,
                      bool CheckedGprsOn, bool CheckedSMSOn, bool CheckedPrioOn,
                      bool CheckedGprsOff, bool CheckedSMSOff, bool CheckedPrioOff)
        {
            NumberOn = number_on;
            TypeOn = type_on;
            NumberOff = number_off;
            TypeOff = type_off;
            ShowGridOn = showOnGridOn;
            ShowGridOff = showOnGridOff;
            this.CheckedGprsOn = CheckedGprsOn;
            this.CheckedSMSOn = CheckedSMSOn;
            this.CheckedPrioOn = CheckedPrioOn;
            this.CheckedGprsOff = CheckedGprsOff;
            this.CheckedSMSOff = CheckedSMSOff;
            this.CheckedPrioOff = CheckedPrioOff;

            enabled = true;
        }
        /// <summary>
        /// Same field assignments as the other constructor, but enabled is taken from the caller so
        /// a row can be created read-only.
        /// </summary>
        public SEvent(byte type_on, byte number_on, byte type_off, byte number_off, 
                    bool showOnGridOn, bool showOnGridOff,
                    bool CheckedGprsOn, bool CheckedSMSOn, bool CheckedPrioOn,
                    bool CheckedGprsOff, bool CheckedSMSOff, bool CheckedPrioOff, bool enabled)
        {
            NumberOn = number_on;
            TypeOn = type_on;
            NumberOff = number_off;
            TypeOff = type_off;
            ShowGridOn = showOnGridOn;
            ShowGridOff = showOnGridOff;
            this.CheckedGprsOn = CheckedGprsOn;
            this.CheckedSMSOn = CheckedSMSOn;
            this.CheckedPrioOn = CheckedPrioOn;
            this.CheckedGprsOff = CheckedGprsOff;
            this.CheckedSMSOff = CheckedSMSOff;
            this.CheckedPrioOff = CheckedPrioOff;
            this.enabled = enabled;
        }
    }

    /// <summary>
    /// Owns the event definition list for one device type and moves option settings between the
    /// grid and s_event_option_config entries.
    /// </summary>
    public class EventOptions
    {
        /// <summary>
        /// Bit flags of an option byte: PrepareMemory ORs ENABLE from the GPRS checkbox and
        /// SMS_ENABLE from the SMS checkbox, and PopulateGUI tests the same bits when reading back,
        /// so both boxes checked gives 0x03.
        /// </summary>
        public const byte CONST_OPT_MASK_ENABLE = 0x01;
        public const byte CONST_OPT_MASK_SMS_ENABLE = 0x02;
        public const byte CONST_OPT_MASK_DATA_DISABLE = 0x04;

        public const byte CONST_MASK_PRIORITY = 0x01;

        /// <summary>
        /// Returned by GetGridIndexByEvtID when no row matches.
        /// </summary>
        public const int CONST_MISSING_EVENT = -1;

        /// <summary>
        /// Boxed SEvent values, kept in the order their rows are added to the grid.
        /// </summary>
        ArrayList _eventList;

        /// <summary>
        /// Device type chosen at construction; it selects which events are listed and is appended
        /// to resource keys when looking up names.
        /// </summary>
        ENDeviceType dt;

        /// <summary>
        /// allEvents sets the visibility of many sides, so rows whose shown sides all depend on it
        /// disappear when it is false. The order of the Add calls here is the grid row order.
        /// </summary>
        public EventOptions(Boolean allEvents, ENDeviceType type, bool hasRFIDDisabled)
        {
            dt = type;

            _eventList = new ArrayList();

            //TAMPER IN/OUT
            if (type != ENDeviceType.RPX)
            {    
                // Added for every device type except RPX.
                _eventList.Add(new SEvent(0x00, 0x03,     //type_on, number_on, 
                                          0x01, 0x03,       //type_off, number_off, 
                                          true, allEvents,  //showOnGridOn, showOnGridOff,
                                          true, true, true, //CheckedGprsOn, CheckedSMSOn, CheckedPrioOn,
                                          false, false, false));
                _eventList.Add(new SEvent(0x00, 0x02, 0x01, 0x02, true, allEvents,
                                          true, true, true, false, false, false));
            }

            //INPUT IN
            _eventList.Add(new SEvent(0x00, 0x00, 0x01, 0x00, true, //on_type, on_num, off_type, off_num, showGridOn,... 
                                      true, true, true, false, true, false, false));        //checked

            // For ActiveTrack or ActiveTrack2 with hasRFIDDisabled true, the else branch adds the
            // same two events with enabled false, so their rows become read-only; every other case
            // adds them editable.
            if ((type != ENDeviceType.ActiveTrack && type != ENDeviceType.ActiveTrack2) || !hasRFIDDisabled)
            {
                _eventList.Add(new SEvent(0x13, 0x01, 0x28, 0x00, true, allEvents, //on_type, on_num, off_type, off_num, showGridOn,... 
                                      true, false, false, false, false, false));        //checked
                _eventList.Add(new SEvent(0x00, 0x01, 0x01, 0x01, true, allEvents, //on_type, on_num, off_type, off_num, showGridOn,...
                                      false, false, false, false, false, false));
            }
            else //bez send map
            {
                // The thirteenth argument, false, locks the whole row.
                _eventList.Add(new SEvent(0x13, 0x01, 0x28, 0x00, true, allEvents, //on_type, on_num, off_type, off_num, showGridOn,...
                                      true, false, false, false, false, false, false));        //checked
                _eventList.Add(new SEvent(0x00, 0x01, 0x01, 0x01, true, allEvents, //on_type, on_num, off_type, off_num, showGridOn,... 
                                      false, false, false, false, false, false, false));
            }

            //DTC_VOLTAGE
            if (type == ENDeviceType.ActiveTrack || type == ENDeviceType.ActiveTrack2 || type == ENDeviceType.FPX || type == ENDeviceType.RPX)
            {
                // Together with the outer condition, this row is added only for ActiveTrack,
                // ActiveTrack2 and FPX.
                if (type != ENDeviceType.RPX)
                    _eventList.Add(new SEvent(0x00, 0x04, 0x01, 0x04, true, allEvents, //on_type, on_num, off_type, off_num, showGridOn,...
                                              true, true, true, false, false, false));        //checked
            }


            //GPS SIGNAL LOST
            _eventList.Add(new SEvent(0x14, 0x06, 0x15, 0x06, true, true,
                                  true, false, false, true, false, false));
            _eventList.Add(new SEvent(0x14, 0x07, 0x15, 0x07, true, true,
                                  true, false, false, true, false, false));



            //GPRS REGISTER
            _eventList.Add(new SEvent(0x12, 0x08, 0x28, 0x00, true, false,
                                  true, false, false, false, false, false));

            //GPS SPEED LIMIT
            _eventList.Add(new SEvent(0x06, 0x01, 0x07, 0x01, true, true,
                                  true, false, false, true, false, false));
            _eventList.Add(new SEvent(0x06, 0x03, 0x07, 0x03, true, true,
                                  true, false, false, true, false, false));


            //Geo 1 IN/OUT
            _eventList.Add(new SEvent(0x14, 0x04, 0x15, 0x04, allEvents, allEvents,
                                  false, false, false, false, false, false));
            _eventList.Add(new SEvent(0x14, 0x05, 0x15, 0x05, true, true,
                                  false, false, false, false, false, false));



            //Batert below th.
            _eventList.Add(new SEvent(0x0E, 0x00, 0x0F, 0x00, true, true,
                                  false, false, false, false, false, false));


            //Temper LOW/HIGH
            _eventList.Add(new SEvent(0x12, 0x04, 0x28, 0x00, true, false,
                                  false, false, false, false, false, false));
            _eventList.Add(new SEvent(0x12, 0x05, 0x28, 0x00, true, false,
                                  false, false, false, false, false, false));



            //DTC_VOLTAGE
            //event for AT1 i AT2
            if (type != ENDeviceType.FPX && type != ENDeviceType.RPX)
            {
                // Added for every device type except FPX and RPX.
                _eventList.Add(new SEvent(0x14, 0x01, 0x15, 0x01, true, true,
                                      true, false, false, true, false, false));
                _eventList.Add(new SEvent(0x14, 0x03, 0x15, 0x03, true, true,
                                      true, false, false, true, false, false));
            }

            
            _eventList.Add(new SEvent(0x14, 0x02, 0x15, 0x02, true, true,
                                  true, false, false, true, false, false));

            //Temper HIGH
            _eventList.Add(new SEvent(0x10, 0x00, 0x11, 0x00, allEvents, allEvents,
                                  false, false, false, false, false, false));

            // This row and the one before it use allEvents for both sides, so both are hidden
            // entirely when it is false.
            _eventList.Add(new SEvent(0x10, 0x01, 0x11, 0x01, allEvents, allEvents,
                                  false, false, false, false, false, false));



            _eventList.Add(new SEvent(0x12, 0x06, 0x28, 0x00, true, false,
                                  false, false, false, false, false, false));
            _eventList.Add(new SEvent(0x12, 0x07, 0x28, 0x00, true, false,
                                  false, false, false, false, false, false));

            // From here, these rows have only an on side whose visibility is allEvents. With
            // allEvents false they are hidden, and because ShowGridOn is then false their on cells
            // are locked too.
            _eventList.Add(new SEvent(0x12, 0x09, 0x28, 0x00, allEvents, false,
                                  true, false, false, false, false, false));
            _eventList.Add(new SEvent(0x12, 0x0A, 0x28, 0x00, allEvents, false,
                                  true, false, false, false, false, false));
            _eventList.Add(new SEvent(0x12, 0x0B, 0x28, 0x00, allEvents, false,
                                  true, false, false, false, false, false));
            _eventList.Add(new SEvent(0x12, 0x03, 0x28, 0x00, allEvents, false,
                                  false, false, false, false, false, false));
            _eventList.Add(new SEvent(0x12, 0x00, 0x28, 0x00, allEvents, false,
                                      true, false, false, false, false, false));
            _eventList.Add(new SEvent(0x12, 0x01, 0x28, 0x00, allEvents, false,
                                      true, false, false, false, false, false));
            _eventList.Add(new SEvent(0x12, 0x02, 0x28, 0x00, allEvents, false,
                                      true, false, false, false, false, false));

            _eventList.Add(new SEvent(0x12, 0x0C, 0x28, 0x00, allEvents, false,
                                      true, false, false, false, false, false));
            _eventList.Add(new SEvent(0x12, 0x0D, 0x28, 0x00, allEvents, false,
                                      true, false, false, false, false, false));


            // Only ActiveTrack and ActiveTrack2 get this row.
            if (type == ENDeviceType.ActiveTrack || type == ENDeviceType.ActiveTrack2)
            _eventList.Add(new SEvent(0x12, 0x0E, 0x28, 0x00, true, false,
                                      true, false, false, false, false, false));

            // FPX and RPX get three extra rows that share on type 0x27 and differ only by number.
            if (type == ENDeviceType.FPX || type == ENDeviceType.RPX)
            {
                _eventList.Add(new SEvent(0x27, 0x0A, 0x28, 0x00, //type_on, number_on, type_off, number_off...
                    true, allEvents, //on_grid, off_grid
                    true, true, true, true, false, false)); //is_checked_gprs_on, is_checked_sms_on, is_checked_prio_on, is_checked_gprs_off, is_checked_sms_off, is_checked_prio_off

                _eventList.Add(new SEvent(0x27, 0x14, 0x28, 0x00,
                    true, allEvents,
                    true, true, true, true, false, false));

                _eventList.Add(new SEvent(0x27, 0x1E, 0x28, 0x00,
                    true, allEvents,
                    true, true, true, true, false, false));
            }


            // ActiveGuard only; here the on side uses type 0x11 and the off side 0x10, the reverse
            // of the earlier pairs that use 0x10 on and 0x11 off.
            if (type == ENDeviceType.ActiveGuard)
            {
                _eventList.Add(new SEvent(0x11, 0x07, 0x10, 0x07,
                    true, false,
                    false, false, false, false, false, false));

                _eventList.Add(new SEvent(0x11, 0x08, 0x10, 0x08,
                true, false,
                    false, false, false, false, false, false));

            }
        }

        /// <summary>
        /// Reads every grid row, hidden ones included, and emits up to two entries per row, on side
        /// first; a side whose type is 0x28 is dropped. Returns null, not an empty list, when the
        /// grid has no rows. For example, cells 1 true, 2 false and 3 true with type 0x14 number
        /// 0x06 give an on entry with option 0x01 and priority 1.
        /// </summary>
        public List<AG_Memory.s_event_option_config> PrepareMemory(DataGridView grid)
        {
            List<AG_Memory.s_event_option_config>  tmp = null;
            if (grid.Rows.Count > 0)
            {
                // Capacity is the row count, though up to twice as many entries can be added.
                tmp = new List<AG_Memory.s_event_option_config>(grid.Rows.Count);
                byte tmp_option;
                
                for (int i = 0; i < grid.Rows.Count; i++)
                {
                    // Cells 1 to 6 must hold bool values; unboxing null or any other type into
                    // bool throws.
                    tmp_option = (byte)(((bool)grid.Rows[i].Cells[1].Value ? CONST_OPT_MASK_ENABLE : 0) |
                                  ((bool)grid.Rows[i].Cells[2].Value ? CONST_OPT_MASK_SMS_ENABLE : 0));


                    // Priority is stored as a plain 1 or 0, not through a mask.
                    byte onPrio = (byte)((bool)grid.Rows[i].Cells[3].Value ? 1 : 0);


                    byte tmp_option_off = (byte)(((bool)grid.Rows[i].Cells[4].Value ? CONST_OPT_MASK_ENABLE : 0) |
                                  ((bool)grid.Rows[i].Cells[5].Value ? CONST_OPT_MASK_SMS_ENABLE : 0));

                    byte offPrio = (byte)((bool)grid.Rows[i].Cells[6].Value ? 1 : 0);

                    
                    // Columns 7 to 10 must hold boxed byte values, as Initialize_Grid_GUI adds
                    // them; unboxing any other numeric type throws.
                    byte iType_On = (byte)grid.Rows[i].Cells[7].Value;
                    byte iNum_On = (byte)grid.Rows[i].Cells[8].Value;
                    byte iType_Off = (byte)grid.Rows[i].Cells[9].Value;
                    byte iNum_Off = (byte)grid.Rows[i].Cells[10].Value;

                    // Type 0x28 marks an absent side, so nothing is written for it.
                    if (iType_On != 0x28)
                    {
                        tmp.Add(new AG_Memory.s_event_option_config(iType_On, iNum_On, tmp_option, onPrio));

                    }

                    if (iType_Off != 0x28)
                        tmp.Add(new AG_Memory.s_event_option_config(iType_Off, iNum_Off, tmp_option_off, offPrio));

                }
            }
            return tmp;
        }

        /// <summary>
        /// Does anything only when device.GetParam returns true. Each decoded entry is then matched
        /// to a row, and the three checkboxes on the matched side are set. Entries with no matching
        /// row are ignored, and rows the device returned nothing for keep their current values.
        /// </summary>
        public void PopulateGUI(DataGridView grid, AG_EVENT_OPTION evtOption, Device device)
        {   
            if (device.GetParam(evtOption))
            {
                evtOption.PrepareFromValue();

                int evt_lenght = evtOption.Count();

                int row_in_grid = 0;
                int evt_grid_index = 0;

                s_event_option_config s_config;


                for (int i = 0; i < evt_lenght; i++)
                {
                    s_config = evtOption.getEventOptionConfig(i);


                    if (GetIndexByTypeAndNumber(grid, s_config.evt_type, s_config.evt_number, out row_in_grid, out evt_grid_index))
                    {
                        // Offset 0 writes cells 1 to 3 (on side) and offset 3 writes cells 4 to 6
                        // (off side). For example, evt_options 0x02 sets the enable box false and
                        // the SMS box true.
                        grid.Rows[row_in_grid].Cells[evt_grid_index + 1].Value = ((s_config.evt_options & CONST_OPT_MASK_ENABLE) == CONST_OPT_MASK_ENABLE);
                            grid.Rows[row_in_grid].Cells[evt_grid_index + 2].Value = ((s_config.evt_options & CONST_OPT_MASK_SMS_ENABLE) == CONST_OPT_MASK_SMS_ENABLE);
                        grid.Rows[row_in_grid].Cells[evt_grid_index + 3].Value = s_config.evt_priority.Equals((byte)1);
                    }
                }
            }
        }

        /// <summary>
        /// Scans rows in order and returns the first match; within a row, the on pair in columns 7
        /// and 8 is tested before the off pair in columns 9 and 10. Offset tells the caller which
        /// side matched: 0 for on, 3 for off. With no match, idx and offset are 0 and the result is
        /// false, so callers must check the return value before using idx.
        /// </summary>
        public static bool GetIndexByTypeAndNumber(DataGridView grid, byte byteType, byte byteNumber, out int idx, out int offset)
        {
            foreach (DataGridViewRow row in grid.Rows)
            {
                if ((byte)row.Cells[7].Value == byteType && (byte)row.Cells[8].Value == byteNumber)
                {
                    idx = row.Index;
                    offset = 0;
                    return true;
                }
                if ((byte)row.Cells[9].Value == byteType && (byte)row.Cells[10].Value == byteNumber)
                {
                    idx = row.Index;
                    offset = 3;
                    return true;
                }
            }
            idx = 0;
            offset = 0;
            return false;
        }





        /// <summary>
        /// Linear scan that returns the first matching row index, or CONST_MISSING_EVENT when none
        /// matches.
        /// </summary>
        private int GetGridIndexByEvtID(DataGridView grid, int iEvtIndex)
        {
            foreach (DataGridViewRow row in grid.Rows)
            {
                if ((int)row.Cells[4].Value == iEvtIndex)
                    return row.Index;
                
            }
            return CONST_MISSING_EVENT;
        }


        /// <summary>
        /// Rebuilds the grid from _eventList. Existing rows are cleared, and each SEvent becomes
        /// one row of eleven cells: the name, the three on checkboxes, the three off checkboxes,
        /// then the type and number bytes for on and for off.
        /// </summary>
        public void Initialize_Grid_GUI(DataGridView grid, ResourceManager resource, CultureInfo cul)
        {
            grid.Rows.Clear();
            foreach (SEvent se in _eventList)
            {
                // Looks up a device-specific name first, with bytes formatted in decimal: TypeOn
                // 0x13 and NumberOn 0x01 on ActiveTrack give EvtOptName_19_1_ActiveTrack. It falls
                // back to EvtOptName_19_1 when that lookup returns null or an empty string.
                string eventName = resource.GetString("EvtOptName_" + se.TypeOn.ToString() + "_" + se.NumberOn.ToString() + "_" + dt.ToString(), cul);
                if (eventName == null || eventName == "")
                    eventName = resource.GetString("EvtOptName_" + se.TypeOn.ToString() + "_" + se.NumberOn.ToString(), cul);

                int index = grid.Rows.Add(eventName, se.CheckedGprsOn, se.CheckedSMSOn, se.CheckedPrioOn,
                                        se.CheckedGprsOff, se.CheckedSMSOff, se.CheckedPrioOff, se.TypeOn, se.NumberOn,
                                        se.TypeOff, se.NumberOff);

                // A row is shown when at least one side is shown; a non-enabled SEvent locks the
                // whole row.
                grid.Rows[index].Visible = se.ShowGridOn || se.ShowGridOff;
                grid.Rows[index].ReadOnly = !se.enabled;

                // A side with no event, or one hidden by its flag, gets read-only checkboxes that
                // are also drawn invisible. The casts require columns 1 to 6 to use
                // DataGridViewDisableCheckBoxCell.
                if (se.TypeOn == 0x28 || !se.ShowGridOn)
                {
                    ((DataGridViewCheckBoxCell)grid.Rows[index].Cells[1]).ReadOnly = true;
                    ((DataGridViewCheckBoxCell)grid.Rows[index].Cells[2]).ReadOnly = true;
                    ((DataGridViewCheckBoxCell)grid.Rows[index].Cells[3]).ReadOnly = true;

                    ((DataGridViewDisableCheckBoxCell)grid.Rows[index].Cells[1]).InvisibleWhenInReadOnly = true;
                    ((DataGridViewDisableCheckBoxCell)grid.Rows[index].Cells[2]).InvisibleWhenInReadOnly = true;
                    ((DataGridViewDisableCheckBoxCell)grid.Rows[index].Cells[3]).InvisibleWhenInReadOnly = true;
                }
                if (se.TypeOff == 0x28 || !se.ShowGridOff)
                {
                    ((DataGridViewCheckBoxCell)grid.Rows[index].Cells[4]).ReadOnly = true;
                    ((DataGridViewCheckBoxCell)grid.Rows[index].Cells[5]).ReadOnly = true;
                    ((DataGridViewCheckBoxCell)grid.Rows[index].Cells[6]).ReadOnly = true;

                    ((DataGridViewDisableCheckBoxCell)grid.Rows[index].Cells[4]).InvisibleWhenInReadOnly = true;
                    ((DataGridViewDisableCheckBoxCell)grid.Rows[index].Cells[5]).InvisibleWhenInReadOnly = true;
                    ((DataGridViewDisableCheckBoxCell)grid.Rows[index].Cells[6]).InvisibleWhenInReadOnly = true;
                }
            }
        }

        /// <summary>
        /// Refreshes only the name column, using the same two-step key lookup as
        /// Initialize_Grid_GUI with the type and number read back from columns 7 and 8. It
        /// therefore needs rows built by that method and the dt set in the constructor.
        /// </summary>
        public void ChangeLanguage(DataGridView grid, ResourceManager resource, CultureInfo cul)
        {
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                byte iTypeOn = (byte)grid.Rows[i].Cells[7].Value;
                byte iNumOn = (byte)grid.Rows[i].Cells[8].Value;
                string eventName = resource.GetString("EvtOptName_" + iTypeOn + "_" + iNumOn + "_" + dt.ToString(),
                    cul);

                if (eventName == null || eventName == "")
                    eventName = resource.GetString("EvtOptName_" + iTypeOn + "_" + iNumOn, cul);

                grid.Rows[i].Cells[0].Value = eventName;
            }
        }

    }
}
