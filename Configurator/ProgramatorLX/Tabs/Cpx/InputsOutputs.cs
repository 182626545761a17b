/*
 * Drives the CPX input and output configuration control. It is a tab set whose pages are chosen
 * per device type, holding an input child control, wireless and remote lists, an emergency page,
 * two partitions with auto-arm and auto-disarm times, and three outputs. InitTabCPX builds the
 * input module and the child controls, and it must run before PopulateGUI, CreateMemory or the
 * partition lists are used. PopulateGUI reads device parameters into the controls and the shared
 * InputModule, and CreateMemory writes them back through SetParam with the same bit layouts and
 * scalings. OutputNames and partitionNames hold user-given names, and the defaultValues flag keeps
 * localized default texts from being stored as names while the language changes.
 */
using FocusChanger = Configurator.Common.FocusChanger;
using IConfigurationTab = Configurator.Tabs.IConfigurationTab;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Data;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using ProgramatorLX.Common;
using ProgramatorLX.Localization;

namespace ProgramatorLX.Tabs.Cpx
{
    public partial class InputsOutputs : UserControl, IConfigurationTab
    {
        private const byte modeLockMask = 0x80;
        private const byte byte0 = 0;

        /// <summary>
        /// Replaced by InitTabCPX, ResetInputModule and PopulateGUI. The input child control holds
        /// its own reference, so each replacement must also be handed to that child.
        /// </summary>
        public Model.CPXInputModule InputModule;
        /// <summary>
        /// Three slots, one per output. An empty string means the output keeps its localized
        /// default name. InitTabCPX, SelectTabsForDeviceType and PopulateGUI rebuild it with three
        /// empty entries.
        /// </summary>
        public List<string> OutputNames;

        private Configurator.Forms.Controls.InputsOutputs.RemoteInputControl ctrlRemote;
        private Forms.Controls.InputsOutputs.WiLessInputControl ctrlWless;
        private Forms.Controls.InputsOutputs.InputControlCPX ctrlInputCPX;
        private Forms.Controls.InputsOutputs.EmergencyCPX ctrlEmergencyCPX;
        /// <summary>
        /// Last result of GetPartitonsNames, with null for a name equal to the default. InitLocale
        /// puts the non-null entries back after the resources reset the text boxes.
        /// </summary>
        private string[] partitionNames;
        /// <summary>
        /// The four handles are stored only so that reading Handle in SelectTabsForDeviceType has a
        /// target; their values are not read elsewhere in this class.
        /// </summary>
        private IntPtr wlessHandle;
        private IntPtr remotesHandle;
        private IntPtr inputsHandle;
        private IntPtr emergencyHandle;
        /// <summary>
        /// Device type given to the latest SelectTabsForDeviceType call. It decides whether output
        /// and tab changes refresh the main frame's event names.
        /// </summary>
        private ENDeviceType forPopulateGUI;
        /// <summary>
        /// Main form, set by InitTabCPX and null before that; the event-name refreshes check it
        /// before use.
        /// </summary>
        private frmProgLX frameForGUI;
        /// <summary>
        /// True while SelectTabsForDeviceType clears and re-adds pages, so
        /// tabIO_SelectedIndexChanged skips the resync that those page changes raise.
        /// </summary>
        private bool tabsBusy;
        /// <summary>
        /// True only during InitLocale. While it is set, text changes equal to the localized
        /// default are not stored as output names, and partition text changes are ignored.
        /// </summary>
        private bool defaultValues;
        /// <summary>
        /// Resource set of this control's own type, used for the default output names, the combo
        /// items and the default partition names.
        /// </summary>
        private ComponentResourceManager resources;
        private FocusChanger focusChanger;
        private byte[] statusMap = new byte[] { 1, 0, 3, 2, 7, 6, 64 };

        public InputsOutputs()
        {
            InitializeComponent();
            resources = new ComponentResourceManager(GetType());
        }


        /// <summary>
        /// Each call builds a new input module and a new input child on the inputs page. The
        /// wireless, remote and emergency children are made only once, and their pages are taken
        /// out of tabIO until SelectTabsForDeviceType adds back the ones the device has.
        /// </summary>
        public void InitTabCPX(ENDeviceType deviceType, frmProgLX mainFrame)
        {
            frameForGUI = mainFrame;
            OutputNames = new List<string>();
            while (OutputNames.Count < 3)
            {
                OutputNames.Add("");
            }
            // The child receives the module by ref, so it starts on this fresh instance.
            InputModule = new Model.CPXInputModule(deviceType);
            tabInputs.Controls.Clear();
            ctrlInputCPX = new Forms.Controls.InputsOutputs.InputControlCPX(ref InputModule);
            tabInputs.Controls.Add(ctrlInputCPX);

            if (ctrlWless == null)
            {
                ctrlWless = new Forms.Controls.InputsOutputs.WiLessInputControl(mainFrame, deviceType == ENDeviceType.CPX200NW ? 8 : 1)
                {
                    Dock = DockStyle.Fill
                };
                tabWlessInputs.Controls.Add(ctrlWless);
                // The page is detached right after being filled; SelectTabsForDeviceType decides
                // whether it comes back.
                tabIO.TabPages.Remove(tabWlessInputs);
            }

            if (ctrlRemote == null)
            {
                ctrlRemote = new Configurator.Forms.Controls.InputsOutputs.RemoteInputControl(mainFrame)
                {
                    Dock = DockStyle.Fill
                };
                tabRemotes.Controls.Add(ctrlRemote);
                tabIO.TabPages.Remove(tabRemotes);
            }

            if (ctrlEmergencyCPX == null)
            {
                ctrlEmergencyCPX = new Forms.Controls.InputsOutputs.EmergencyCPX()
                {
                    Dock = DockStyle.Fill
                };

                tabEmergency.Controls.Add(ctrlEmergencyCPX);
                tabIO.TabPages.Remove(tabEmergency);
            }


            // Only the three wireless-capable types reset the remote and wireless lists; other
            // types leave them as they were.
            switch (deviceType)
            {
                case ENDeviceType.CPX200NW:
                case ENDeviceType.CPX200NWB:
                case ENDeviceType.CPX220NWB:
                    ctrlRemote.WiLessRemotes.Clear();
                    ctrlRemote.RefreshSerials();
                    // The remote list is sized from the user count in the device caps for this
                    // type.
                    ctrlRemote.Init(Configurator.Logic.Device.DeviceCapsFactory.GetDeviceCaps(deviceType).UsersCount);
                    ctrlWless.wiLessDevices.Clear();
                    // Same offset as the one passed at construction, set again because the control
                    // may have been built for an earlier device type.
                    ctrlWless.inputIdOffset = deviceType == ENDeviceType.CPX200NW ? 8 : 1;
                    ctrlWless.SetInputsList();
                    break;
                default:
                    break;
            }
            gb_Timer1.Visible = true;
            gb_Timer2.Visible = true;

            // The second row of the partition table holds the two timer group boxes and gets a
            // quarter of the height.
            tablePartitions.RowStyles[1].SizeType = SizeType.Percent;
            tablePartitions.RowStyles[1].Height = 25f;

            OutputLineLocale();
            //Dodane przeskakiwanie po polach klawiszem 'Down'
            var focusables = new List<Control>()
            {
                this.tbOutput1, this.cbOutput1Type, this.chkOutput1P1, this.chkOutput1P2, this.nuOutput1Duration, this.chkOutput1Bi,
                this.tbOutput2, this.cbOutput2Type, this.chkOutput2P1, this.chkOutput2P2, this.nuOutput2Duration, this.chkOutput2Bi,
                this.tbOutput3, this.cbOutput3Type, this.chkOutput3P1, this.chkOutput3P2, this.nuOutput3Duration, this.chkOutput3Bi
            };
            // Eighteen controls listed output by output, six per output, the same number that is
            // passed to the changer.
            focusChanger = new FocusChanger(focusables, 6);
        }

        /// <summary>
        /// Puts every output, partition and timer control back to its start value. Assignments that
        /// change a value raise the change handlers, so the enable states and the emergency page
        /// follow.
        /// </summary>
        public void InitTab(Configurator.Logic.Device.IDeviceModel deviceModel = null)
        {
            // Outputs start on items 1, 2 and 3 of their type lists; item 6 would disable the
            // bistable and duration controls.
            cbOutput1Type.SelectedIndex = 1;
            cbOutput2Type.SelectedIndex = 2;
            cbOutput3Type.SelectedIndex = 3;

            chkOutput1Bi.Checked = false;
            chkOutput2Bi.Checked = false;
            chkOutput3Bi.Checked = false;

            chkOutput1P1.Checked = false;
            chkOutput2P1.Checked = false;
            chkOutput3P1.Checked = false;

            chkOutput1P2.Checked = false;
            chkOutput2P2.Checked = false;
            chkOutput3P2.Checked = false;

            // The value 1 is set after the bistable boxes are cleared, so the duration handlers,
            // which check the box only at 0, leave the boxes unchecked.
            nuOutput1Duration.Value = 1;
            nuOutput2Duration.Value = 1;
            nuOutput3Duration.Value = 1;

            nuChirpDuration.Value = 250;
            nuChirpInterval.Value = 250;

            nuP1_alarm.Value = 0;
            nuP1_exit.Value = 0;
            nuP2_alarm.Value = 0;
            nuP2_exit.Value = 0;

            // Partition names return to the localized defaults of the current UI culture.
            this.tbPartitionName1.Text = this.resources.GetString("tbPartitionName1.Text", System.Threading.Thread.CurrentThread.CurrentUICulture);
            this.tbPartitionName2.Text = this.resources.GetString("tbPartitionName2.Text", System.Threading.Thread.CurrentThread.CurrentUICulture);
            this.chkP1_showEntry.Checked = false;
            this.chkP1_showExit.Checked = false;
            this.chkP2_showEntry.Checked = false;
            this.chkP2_showExit.Checked = false;


            cb_AutoArm1.Checked = false;
            cb_AutoArm2.Checked = false;
            cb_AutoDisarm1.Checked = false;
            cb_AutoDisarm2.Checked = false;

            // Times start at the current clock time; only hours and minutes are stored later.
            dateTimeAutoArm1.Value = DateTime.Now;
            dateTimeAutoArm2.Value = DateTime.Now;
            dateTimeAutoDisarm1.Value = DateTime.Now;
            dateTimeAutoDisarm2.Value = DateTime.Now;

            OutputLineLocale();
        }

        /// <summary>
        /// Reapplies all texts for culture cu while defaultValues is set. It then restores the user
        /// names that the resource pass overwrote: partition names from partitionNames, and output
        /// names from OutputNames through OutputLineLocale.
        /// </summary>
        public void InitLocale(CultureInfo cu)
        {
            defaultValues = true;
            this.SuspendLayout();
            // Resets every localized text, including partition and output names, to its resource
            // value; the TextChanged handlers run while defaultValues is set.
            LocalizationUtils.ApplyResources(this, cu);
            // Needs both entries. A null entry means the default name from the resources stays.
            if (partitionNames != null && partitionNames.Length >= 2)
            {
                if (partitionNames[0] != null) tbPartitionName1.Text = partitionNames[0];
                if (partitionNames[1] != null) tbPartitionName2.Text = partitionNames[1];
            }
            // The combos are rebuilt rather than relocalized in place, so that the selected index
            // survives.
            updateCmbTexts(resources, cu, cbOutput1Type, "cbOutput1Type");
            updateCmbTexts(resources, cu, cbOutput2Type, "cbOutput2Type");
            updateCmbTexts(resources, cu, cbOutput3Type, "cbOutput3Type");
            updateCblInputs(resources, cu, cblPart1Inputs);
            updateCblInputs(resources, cu, cblPart2Inputs);

            if (ctrlInputCPX != null) ctrlInputCPX.SetLocale(cu);
            if (ctrlWless != null)
            {
                // Docking is dropped while the child applies its texts and restored afterwards, so
                // the page lays the child out again at full size.
                ctrlWless.Dock = DockStyle.None;
                ctrlWless.SetLocale(cu);
                ctrlWless.Dock = DockStyle.Fill;
            }
            if (ctrlRemote != null)
            {
                ctrlRemote.Dock = DockStyle.None;
                ctrlRemote.SetLocale();
                ctrlRemote.Dock = DockStyle.Fill;
            }
            if (ctrlEmergencyCPX != null)
            {
                ctrlEmergencyCPX.Dock = DockStyle.None;
                ctrlEmergencyCPX.SetLocale(cu);
                ctrlEmergencyCPX.Dock = DockStyle.Fill;
            }
            ResumeLayout();
            // Output names are restored before defaultValues clears, so an empty slot gets the
            // default text without that text becoming its stored name.
            OutputLineLocale();
            defaultValues = false;
        }

        /// <summary>
        /// Shows each output's stored name, or the resource text "tbOutputN.Text" when the slot is
        /// null or empty. Each assignment runs the box's TextChanged handler, SetOutputText.
        /// </summary>
        private void OutputLineLocale()
        {
            if (OutputNames != null && OutputNames.Count >= 2)
            {
                if (OutputNames[0] != null && OutputNames[0] != "")
                {
                    tbOutput1.Text = OutputNames[0];
                }
                else
                {
                    tbOutput1.Text = resources.GetString("tbOutput" + 1 + ".Text");
                }

                if (OutputNames[1] != null && OutputNames[1] != "")
                {
                    tbOutput2.Text = OutputNames[1];
                }
                else
                {
                    tbOutput2.Text = resources.GetString("tbOutput" + 2 + ".Text");
                }

                if (OutputNames[2] != null && OutputNames[2] != "")
                {
                    tbOutput3.Text = OutputNames[2];
                }
                else
                {
                    tbOutput3.Text = resources.GetString("tbOutput" + 3 + ".Text");
                }


                // Asks the main frame to refresh its event names when the device type has names
                // enabled for inputs and outputs.
                if (frameForGUI != null && ENDeviceTypeUtil.NamesEnabledForInputsAndOutputs(forPopulateGUI))
                {
                    frameForGUI.ChangeEventNames(forPopulateGUI);
                }
            }
        }

        /// <summary>
        /// Rewrites each existing item with the module's current line name; the item count is left
        /// as it is.
        /// </summary>
        private void updateCblInputs(ComponentResourceManager resources, CultureInfo cu, CheckedListBox cblinputs)
        {
            resources.GetString("cblPartInput.Text");
            int count = cblinputs.Items.Count;
            for (int i = 0; i < count; i++)
            {
                cblinputs.Items[i] = InputModule.GetInputLineName(i);
            }
        }

        /// <summary>
        /// metoda wymienia tekst w kombo ale zachowuje aktualnie wybrany element
        /// </summary>
        private void updateCmbTexts(ComponentResourceManager resources, CultureInfo cu, ComboBox control, string controlName)
        {
            int count = control.Items.Count;
            int selected = control.SelectedIndex;
            // Clearing drops the selection, which is why the index is saved first.
            control.Items.Clear();
            object[] names = new object[count];
            for (int i = 0; i < count; i++)
            {
                // Keys follow the designer's pattern: index 0 uses "name.Items" and later ones
                // append the index, so eight items read Items, Items1 through Items7.
                string resourceName = controlName + ".Items";
                if (i > 0)
                {
                    resourceName += i.ToString();
                }
                string txt = resources.GetString(resourceName);
                names[i] = txt;
            }

            control.Items.AddRange(names);
            // Restoring the index raises SelectedIndexChanged, so the output's handler reapplies
            // its enable rules and refreshes the emergency page.
            control.SelectedIndex = selected;
        }

        /// <summary>
        /// Rebuilds tabIO's page list for the device type and refills both partition lists with the
        /// matching number of input lines. tabsBusy suppresses the resync that the page changes
        /// would trigger.
        /// </summary>
        public void SelectTabsForDeviceType(ENDeviceType deviceType)
        {
            tabsBusy = true;
            forPopulateGUI = deviceType;
            OutputNames = new List<string>();
            while (OutputNames.Count < 3)
            {
                OutputNames.Add("");
            }
            // Reading Handle forces the native window to be created, so the pages keep working
            // after they are detached by TabPages.Clear. Mono never moves a page window made
            // before tabIO's own into tabIO (the page then stays blank, as after File > Open),
            // so under Mono the pages wait until tabIO has its window.
            if (tabIO.IsHandleCreated || Type.GetType("Mono.Runtime") == null)
            {
                wlessHandle = tabWlessInputs.Handle;
                remotesHandle = tabRemotes.Handle;
                inputsHandle = tabInputs.Handle;
                emergencyHandle = tabEmergency.Handle;
            }
            // Clearing detaches every page, including those InitTabCPX already removed. The switch
            // then adds back only the pages the type uses, in display order.
            tabIO.TabPages.Clear();
            switch (deviceType)
            {
                case ENDeviceType.CPX200NW:
                case ENDeviceType.CPX200NWB:
                case ENDeviceType.CPX220NWB:

                    tabIO.TabPages.Add(tabInputs);
                    tabIO.TabPages.Add(tabWlessInputs);
                    tabIO.TabPages.Add(tabParts);
                    tabIO.TabPages.Add(tabOutputs);
                    tabIO.TabPages.Add(tabRemotes);
                    // Of the wireless types, only these two get the emergency page, filled from
                    // the current output settings.
                    if (deviceType == ENDeviceType.CPX200NWB || deviceType == ENDeviceType.CPX220NWB)
                    {
                        tabIO.TabPages.Add(tabEmergency);
                        RefreshEmergencyTab();
                    }
                    // Wireless types list 16 input lines in each partition, the others 7.
                    PreparePartitions(16);
                    break;

                default:
                    tabIO.TabPages.Add(tabInputs);
                    tabIO.TabPages.Add(tabParts);
                    tabIO.TabPages.Add(tabOutputs);
                    // CPX200NB is the only type in this branch that gets the emergency page.
                    if (deviceType == ENDeviceType.CPX200NB)
                    {
                        tabIO.TabPages.Add(tabEmergency);
                        RefreshEmergencyTab();
                    }
                    PreparePartitions(7);
                    break;
            }
            tabsBusy = false;

        }

        /// <summary>
        /// Copies each output's type text and bistable state into the emergency child. It shows the
        /// child's bistable note when any of the three outputs is bistable, and does nothing before
        /// InitTabCPX has made the child.
        /// </summary>
        private void RefreshEmergencyTab()
        {
            if (ctrlEmergencyCPX != null)
            {
                ctrlEmergencyCPX.tb_Out1.Text = cbOutput1Type.Text;
                ctrlEmergencyCPX.tb_Out2.Text = cbOutput2Type.Text;
                ctrlEmergencyCPX.tb_Out3.Text = cbOutput3Type.Text;
                ctrlEmergencyCPX.BistableOut1(chkOutput1Bi.Checked);
                ctrlEmergencyCPX.BistableOut2(chkOutput2Bi.Checked);
                ctrlEmergencyCPX.BistableOut3(chkOutput3Bi.Checked);
                ctrlEmergencyCPX.setBistableNoteVisible(chkOutput1Bi.Checked || chkOutput2Bi.Checked || chkOutput3Bi.Checked);
            }
        }

        /// <summary>
        /// Builds one array of line names and adds it to both partition lists. Both lists end with
        /// the same length, and every earlier check mark is lost.
        /// </summary>
        private void PreparePartitions(int inputCount)
        {
            string inLineStr = resources.GetString("cblPartInput.Text");
            object[] inputList = new object[inputCount];
            for (int i = 0; i < inputCount; i++)
            {
                // InputModule must already exist; the names come from the module, not from the
                // resources.
                inputList[i] = InputModule.GetInputLineName(i);
            }
            cblPart1Inputs.Items.Clear();
            cblPart1Inputs.Items.AddRange(inputList);
            cblPart2Inputs.Items.Clear();
            cblPart2Inputs.Items.AddRange(inputList);


        }

        /// <summary>
        /// Replaces the module for a new device type and hands it to the input child when that
        /// child exists.
        /// </summary>
        public void ResetInputModule(ENDeviceType type)
        {
            InputModule = new Model.CPXInputModule(type);
            if (ctrlInputCPX != null) ctrlInputCPX.inputMod = InputModule;
        }

        /// <summary>
        /// Loads a device image into the tab. It rebuilds the input module from the device, splits
        /// the wireless devices into the main frame's sensor and remote lists, then fills
        /// partitions, names, outputs, chirp times and schedules. It needs InitTabCPX to have
        /// created the child controls, and partition lists at least as long as the module's input
        /// list.
        /// </summary>
        public void PopulateGUI(Memory.Device device)
        {
            InputModule = new Model.CPXInputModule(device.getDeviceType());
            InputModule.LoadDeviceData(device);
            if (device.CpxWiLessDevices != null && device.CpxWiLessDevices.Devices != null)
            {
                // Sensor devices go to the frame's wireless input list and every other device to
                // its remote list. Entries are appended, so items already in those lists stay.
                foreach (Configurator.Devices.Wireless.IWirelessDeviceInfo item in device.CpxWiLessDevices.Devices)
                {
                    if (Forms.WiLessDeviceListen.IsSensorDevice(item))
                    {
                        frameForGUI.WiLessInputs.Add(item);

                    }
                    else
                    {
                        frameForGUI.WiLessRemotes.Add(item);
                    }
                }
            }
            // The child still points at the module it was built with, so the new module is handed
            // over before the child reads its data.
            ctrlInputCPX.inputMod = InputModule;
            ctrlInputCPX.GetDeviceData();
            ctrlWless.SetAvailableLines(InputModule.GetWiLessInputsIDList());

            {
                int i;
                // SetItemChecked throws for an index past the end of the list, so
                // PreparePartitions must have run with at least InputList.Count lines.
                for (i = 0; i < InputModule.InputList.Count; i++)
                {
                    cblPart1Inputs.SetItemChecked(i, InputModule.InputList[i].Partition1Enabled);
                    cblPart2Inputs.SetItemChecked(i, InputModule.InputList[i].Partition2Enabled);
                }

                {
                    Memory.CPX_PARTITION1_OPTIONS param = new Memory.CPX_PARTITION1_OPTIONS(0);
                    device.GetParam(param);
                    {
                        // Bit 0 drives show-entry and bit 1 drives show-exit. For example, option
                        // 3 checks both boxes and option 2 checks only show-exit.
                        uint option = param.Get();
                        chkP1_showEntry.Checked = (option & 1) == 1;
                        chkP1_showExit.Checked = (option & 2) == 2;
                        UITools.PopulateGUI_setNumericUpDownValue_TimeMS2SDECIMAL(device, new Memory.CPX_PARTITION1_EXIT_TIME(0), nuP1_exit);
                        UITools.PopulateGUI_setNumericUpDownValue_TimeMS2SDECIMAL(device, new Memory.CPX_PARTITION1_ALARM_DURATION(0), nuP1_alarm);

                        Memory.CPX_PARTITION2_OPTIONS param2 = new Memory.CPX_PARTITION2_OPTIONS(0);
                        device.GetParam(param2);
                        {
                            uint option2 = param2.Get();
                            chkP2_showEntry.Checked = (option2 & 1) == 1;
                            chkP2_showExit.Checked = (option2 & 2) == 2;
                            UITools.PopulateGUI_setNumericUpDownValue_TimeMS2SDECIMAL(device, new Memory.CPX_PARTITION2_EXIT_TIME(0), nuP2_exit);
                            UITools.PopulateGUI_setNumericUpDownValue_TimeMS2SDECIMAL(device, new Memory.CPX_PARTITION2_ALARM_DURATION(0), nuP2_alarm);

                        }
                        {
                            Memory.CPX_PART_TYPE partName = new Memory.CPX_PART_TYPE(0, "");
                            Memory.CPX_PART_TYPE partName2 = new Memory.CPX_PART_TYPE(1, "");
                            device.GetParam(partName);
                            device.GetParam(partName2);
                            // An empty name from the device leaves the current text in place,
                            // which is the default unless an earlier load set it.
                            if (partName.Get() != "")
                            {
                                this.tbPartitionName1.Text = partName.Get();
                            }
                            if (partName2.Get() != "")
                            {
                                this.tbPartitionName2.Text = partName2.Get();
                            }

                            // Output slots are cleared first, because PopulateGUI_Output fills a
                            // slot itself only when the device holds a non-empty name.
                            OutputNames = new List<string>();
                            while (OutputNames.Count < 3)
                            {
                                OutputNames.Add("");
                            }

                            PopulateGUI_Output(1, device, cbOutput1Type, chkOutput1P1, chkOutput1P2, nuOutput1Duration, chkOutput1Bi, tbOutput1);
                            PopulateGUI_Output(2, device, cbOutput2Type, chkOutput2P1, chkOutput2P2, nuOutput2Duration, chkOutput2Bi, tbOutput2);
                            PopulateGUI_Output(3, device, cbOutput3Type, chkOutput3P1, chkOutput3P2, nuOutput3Duration, chkOutput3Bi, tbOutput3);

                            Memory.CPX_CHIRP_DURATION chDuration = new Memory.CPX_CHIRP_DURATION(0);
                            Memory.CPX_CHIRP_INTERVAL chInterval = new Memory.CPX_CHIRP_INTERVAL(0);
                            // The device keeps chirp times divided by 10, so a stored 25 shows as
                            // 250. The spinners change only when GetParam reports success.
                            if (device.GetParam(chDuration))
                            {
                                nuChirpDuration.Value = ((decimal)chDuration.Get()) * 10;
                            }
                            if (device.GetParam(chInterval))
                            {
                                nuChirpInterval.Value = ((decimal)chInterval.Get()) * 10;
                            }

                            {
                                {
                                    Memory.CPX_PART1_AUTOARM_SCHED value = new Memory.CPX_PART1_AUTOARM_SCHED(0);
                                    Memory.CPX_PART2_AUTOARM_SCHED value2 = new Memory.CPX_PART2_AUTOARM_SCHED(0);
                                    Memory.CPX_PART1_AUTODISARM_SCHED value3 = new Memory.CPX_PART1_AUTODISARM_SCHED(0);
                                    Memory.CPX_PART2_AUTODISARM_SCHED value4 = new Memory.CPX_PART2_AUTODISARM_SCHED(0);

                                    // Each schedule word holds the enable flag in its top byte and
                                    // BCD hours and minutes below it; see ConvertMemoryToDatetime.
                                    if (device.GetParam(value))
                                    {
                                        dateTimeAutoArm1.Value = ConvertMemoryToDatetime(value.Get());
                                        // Only a top byte of 0xff counts as enabled, and the
                                        // picker is enabled to match.
                                        cb_AutoArm1.Checked = (value.Get() & 0xff000000) == 0xff000000;
                                        dateTimeAutoArm1.Enabled = cb_AutoArm1.Checked;
                                    }
                                    if (device.GetParam(value2))
                                    {
                                        dateTimeAutoArm2.Value = ConvertMemoryToDatetime(value2.Get());
                                        cb_AutoArm2.Checked = (value2.Get() & 0xff000000) == 0xff000000;
                                        dateTimeAutoArm2.Enabled = cb_AutoArm2.Checked;
                                    }
                                    if (device.GetParam(value3))
                                    {
                                        dateTimeAutoDisarm1.Value = ConvertMemoryToDatetime(value3.Get());
                                        cb_AutoDisarm1.Checked = (value3.Get() & 0xff000000) == 0xff000000;
                                        dateTimeAutoDisarm1.Enabled = cb_AutoDisarm1.Checked;
                                    }
                                    if (device.GetParam(value4))
                                    {
                                        dateTimeAutoDisarm2.Value = ConvertMemoryToDatetime(value4.Get());
                                        cb_AutoDisarm2.Checked = (value4.Get() & 0xff000000) == 0xff000000;
                                        dateTimeAutoDisarm2.Enabled = cb_AutoDisarm2.Checked;
                                    }
                                }

                                ctrlWless.GetDeviceData(device);
                                ctrlRemote.GetDeviceData(device);
                                ctrlEmergencyCPX.GetDeviceData(device);
                                {
                                    // After its device data is loaded, the wireless child receives
                                    // the module's line names, one per input.
                                    List<string> names = new List<string>();
                                    for (int j = 0; j < InputModule.InputList.Count; j++)
                                    {
                                        names.Add(InputModule.GetInputLineNameWithoutDefaultName(j));
                                    }
                                    ctrlWless.UpdateLineNames(names);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the tab back into the device image. The input child's SetDeviceData runs first,
        /// then partition membership is copied from the check lists into the module before the
        /// module saves itself.
        /// </summary>
        public void CreateMemory(Memory.Device device)
        {
            ctrlInputCPX.SetDeviceData();
            int i;
            // The check lists must be at least InputList.Count long, as in PopulateGUI.
            for (i = 0; i < InputModule.InputList.Count; i++)
            {
                InputModule.InputList[i].Partition1Enabled = cblPart1Inputs.GetItemChecked(i);
                InputModule.InputList[i].Partition2Enabled = cblPart2Inputs.GetItemChecked(i);
            }
            InputModule.SaveDeviceData(device);

            {
                // Same bit layout that PopulateGUI reads: 1 for show-entry and 2 for show-exit, so
                // both checked gives 3.
                int option = (chkP1_showEntry.Checked ? 1 : 0) | (chkP1_showExit.Checked ? 2 : 0);
                device.SetParam(new Memory.CPX_PARTITION1_OPTIONS((uint)option));
                // The stored value is 100 times the spinner value, so a spinner showing 30 stores
                // 3000; any fraction left after the multiply is cut off by the uint cast.
                device.SetParam(new Memory.CPX_PARTITION1_EXIT_TIME((uint)(nuP1_exit.Value * 100)));
                device.SetParam(new Memory.CPX_PARTITION1_ALARM_DURATION((uint)(nuP1_alarm.Value * 100)));
            }

            {
                int option = (chkP2_showEntry.Checked ? 1 : 0) | (chkP2_showExit.Checked ? 2 : 0);
                device.SetParam(new Memory.CPX_PARTITION2_OPTIONS((uint)option));
                device.SetParam(new Memory.CPX_PARTITION2_EXIT_TIME((uint)(nuP2_exit.Value * 100)));
                device.SetParam(new Memory.CPX_PARTITION2_ALARM_DURATION((uint)(nuP2_alarm.Value * 100)));
            }
            // Names are written exactly as typed, including when they are the localized default
            // text.
            device.SetParam(new Memory.CPX_PART_TYPE(0, this.tbPartitionName1.Text));
            device.SetParam(new Memory.CPX_PART_TYPE(1, this.tbPartitionName2.Text));


            CreateMemory_Output(1, device, cbOutput1Type, chkOutput1P1, chkOutput1P2, nuOutput1Duration, chkOutput1Bi, tbOutput1);
            CreateMemory_Output(2, device, cbOutput2Type, chkOutput2P1, chkOutput2P2, nuOutput2Duration, chkOutput2Bi, tbOutput2);
            CreateMemory_Output(3, device, cbOutput3Type, chkOutput3P1, chkOutput3P2, nuOutput3Duration, chkOutput3Bi, tbOutput3);
            // Inverse of the read in PopulateGUI: 250 stores 25. The uint cast drops fractions, so
            // 255 also stores 25 and reads back as 250.
            device.SetParam(new Memory.CPX_CHIRP_DURATION((uint)(nuChirpDuration.Value * 0.1m)));
            device.SetParam(new Memory.CPX_CHIRP_INTERVAL((uint)(nuChirpInterval.Value * 0.1m)));

            // Remote data is written only for the three wireless types, and emergency data only
            // for the three types whose emergency page SelectTabsForDeviceType shows.
            if (device.getDeviceType() == ENDeviceType.CPX200NW
                || device.getDeviceType() == ENDeviceType.CPX200NWB
                || device.getDeviceType() == ENDeviceType.CPX220NWB)
            {
                ctrlRemote.SetDeviceData(device);
            }
            if (device.getDeviceType() == ENDeviceType.CPX200NB
                || device.getDeviceType() == ENDeviceType.CPX200NWB
                || device.getDeviceType() == ENDeviceType.CPX220NWB)
            {
                ctrlEmergencyCPX.SetDeviceData(device);
            }

            // All four schedules are written whether enabled or not; a disabled one keeps its time
            // with a zero top byte.
            device.SetParam(new Memory.CPX_PART1_AUTOARM_SCHED(ConvertDatetimeToMemory(dateTimeAutoArm1, cb_AutoArm1)));
            device.SetParam(new Memory.CPX_PART2_AUTOARM_SCHED(ConvertDatetimeToMemory(dateTimeAutoArm2, cb_AutoArm2)));
            device.SetParam(new Memory.CPX_PART1_AUTODISARM_SCHED(ConvertDatetimeToMemory(dateTimeAutoDisarm1, cb_AutoDisarm1)));
            device.SetParam(new Memory.CPX_PART2_AUTODISARM_SCHED(ConvertDatetimeToMemory(dateTimeAutoDisarm2, cb_AutoDisarm2)));
        }

        /// <summary>
        /// Packs hours and minutes as two BCD bytes with hours high. For 07:45 the string is 0745,
        /// the pairs give 0x07 and 0x45, and the result is 0x0745.
        /// </summary>
        private uint TimeToBCD(DateTime d)
        {
            uint ret = 0;
            string s = d.ToString("HHmm"); //format musi być tu 24h tak jest poprawnie odczytane
            for (int i = 0; i < s.Length; i += 2)
            {
                // Each digit pair makes one byte, with the first digit in the high nibble, and
                // earlier bytes shift up by 8.
                ret = (ret << 8) + (uint)(((s[i] - '0') << 4) | (s[i + 1] - '0'));
            }
            return ret;
        }

        /// <summary>
        /// Reads one packed BCD byte as two decimal digits; for example 0x45 gives 5 + 4 * 10 = 45.
        /// Nibbles above 9 are not checked.
        /// </summary>
        private int BCDToInt(byte bcd)
        {
            int result = (bcd & 0xf) + ((bcd & 0xf0) >> 4) * 10;
            return result;
        }

        /// <summary>
        /// Builds the schedule word: the BCD time moved up one byte into bits 8 to 23, plus 0xff in
        /// the top byte when the box is checked. 07:45 checked gives 0xFF074500, and unchecked
        /// gives 0x00074500.
        /// </summary>
        private uint ConvertDatetimeToMemory(DateTimePicker datetime, CheckBox cb)
        {
            uint result = 0;
            result += TimeToBCD(datetime.Value) << 8;
            if (cb.Checked)
                result |= 0xff000000;
            return result;
        }

        /// <summary>
        /// Inverse of ConvertDatetimeToMemory, ignoring the flag byte and the low byte, so
        /// 0xFF074500 gives today's date at 07:45. The date part is not stored, so it comes from
        /// the clock.
        /// </summary>
        private DateTime ConvertMemoryToDatetime(uint value)
        {
            int h = BCDToInt((byte)((value & 0xff0000) >> 16));
            int m = BCDToInt((byte)((value & 0xff00) >> 8));
            TimeSpan time = new TimeSpan(h, m, 0);
            DateTime result = DateTime.Now.Date + time;
            return result;
        }

        private void CreateMemory_User(int p, Memory.Device device, TextBox CODE, CheckBox P1A, CheckBox P1D, CheckBox P2A, CheckBox P2D, CheckBox A)
        {
            device.SetParam(new Memory.CPX_USER_CODE(p, CODE.Text));
        }
        private void PopulateGUI_User(int p, Memory.Device device, TextBox CODE, CheckBox P1A, CheckBox P1D, CheckBox P2A, CheckBox P2D, CheckBox A)
        {
            Memory.CPX_USER_CODE param = new Memory.CPX_USER_CODE(p, "");
        }

        /// <summary>
        /// Writes output p (1 to 3): the combo index as the type, bits 0 and 1 for the two
        /// partition boxes, and a duration of 0 when bistable or 100 times the spinner value
        /// otherwise. The name is written only when the device type supports names and the slot is
        /// not empty.
        /// </summary>
        private void CreateMemory_Output(int p, Memory.Device device, ComboBox cbOutputType, CheckBox chkOutputP1, CheckBox chkOutputP2, NumericUpDown nuOutputDuration, CheckBox chkOutputBi, TextBox tbOutput)
        {
            device.SetParam(new Memory.CPX_OUTPUT_TYPE(p, (byte)cbOutputType.SelectedIndex));
            device.SetParam(new Memory.CPX_OUTPUT_OPTIONS(p, (chkOutputP1.Checked ? 1u : 0u) | (chkOutputP2.Checked ? 2u : 0u)));
            if (chkOutputBi.Checked)
            {
                device.SetParam(new Memory.CPX_OUTPUT_DURATION(p, (uint)(0)));
            }
            else
            {
                device.SetParam(new Memory.CPX_OUTPUT_DURATION(p, (uint)(nuOutputDuration.Value * 100)));
            }
            if (ENDeviceTypeUtil.NamesEnabledForInputsAndOutputs(device.getDeviceType()) && OutputNames[p - 1] != "")
            {
                device.SetParam(new Memory.CPX_OUTPUT_NAME(p, OutputNames[p - 1]));
            }
        }

        /// <summary>
        /// Reads output p back: the stored type becomes the combo index, bits 0 and 1 set the two
        /// partition boxes, and the name is loaded when the device type supports names.
        /// </summary>
        private void PopulateGUI_Output(int p, Memory.Device device, ComboBox cbOutputType, CheckBox chkOutputP1, CheckBox chkOutputP2, NumericUpDown nuOutputDuration, CheckBox chkOutputBi, TextBox tbOutput)
        {
            Memory.CPX_OUTPUT_TYPE param = new Memory.CPX_OUTPUT_TYPE(p, 0);
            Memory.CPX_OUTPUT_OPTIONS param2 = new Memory.CPX_OUTPUT_OPTIONS(p, 0);
            device.GetParam(param);
            device.GetParam(param2);
            uint option = param.Get();
            uint op = param2.Get();

            // Setting the index raises the type handler, which sets the bistable and duration
            // enable states.
            cbOutputType.SelectedIndex = (int)option;
            chkOutputP1.Checked = ((op & 1) != 0);
            chkOutputP2.Checked = ((op & 2) != 0);

            if (ENDeviceTypeUtil.NamesEnabledForInputsAndOutputs(device.getDeviceType()))
            {
                Memory.CPX_OUTPUT_NAME param3 = new Memory.CPX_OUTPUT_NAME(p, "");

                device.GetParam(param3);

                string text = param3.Get();
                // A stored name fills both the box and its OutputNames slot, while an empty one
                // shows the default text. The TextChanged handler also copies the shown text into
                // the slot whenever defaultValues is off, so the default text can end up stored as
                // well.
                if (text != "")
                {
                    tbOutput.Text = text;
                    OutputNames[p - 1] = text;
                }
                else
                {
                    tbOutput.Text = resources.GetString("tbOutput" + p + ".Text");
                }

                tbOutput.Enabled = true;
            }
            else
            {
                tbOutput.Text = resources.GetString("tbOutput" + p + ".Text");
                // Without name support, the box shows the default text and is disabled.
                tbOutput.Enabled = false;
            }
            // The bistable box first follows the spinner's current value. Loading the duration
            // next raises the spinner's ValueChanged handler when the value changes, and that
            // handler sets the box again from the loaded value.
            chkOutputBi.Checked = (nuOutputDuration.Value > 0 ? 0 : 1) == 1;
            UITools.PopulateGUI_setNumericUpDownValue_TimeMS2SDECIMAL(device, new Memory.CPX_OUTPUT_DURATION(p, 0), nuOutputDuration);
        }

        /// <summary>
        /// No checks are made here; this tab reports a valid configuration on every call.
        /// </summary>
        public bool ValidateConfig() { return true; }

        private void reinitOutputs()
        {
            nuOutput1Duration.Enabled = !chkOutput1Bi.Checked;
            nuOutput2Duration.Enabled = !chkOutput2Bi.Checked;
            nuOutput3Duration.Enabled = !chkOutput3Bi.Checked;
            if (chkOutput1Bi.Checked)
                nuOutput1Duration.Value = 0;
            if (chkOutput2Bi.Checked)
                nuOutput2Duration.Value = 0;
            if (chkOutput3Bi.Checked)
                nuOutput3Duration.Value = 0;
        }
        /// <summary>
        /// Bistable means a zero duration: checking forces 0 and disables the spinner, while
        /// unchecking enables it and lifts a 0 to 1. The spinner's own handler then sees a value
        /// that matches the box, so the two handlers stop after one round.
        /// </summary>
        private void chkOutput1Bi_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkOutput1Bi.Checked)
            {
                if (nuOutput1Duration.Value == 0) nuOutput1Duration.Value = 1;
                nuOutput1Duration.Enabled = true;
            }
            else
            {
                nuOutput1Duration.Value = 0;
                nuOutput1Duration.Enabled = false;
            }
            RefreshEmergencyTab();
        }

        /// <summary>
        /// Same rule as for output 1, applied to output 2's box and spinner.
        /// </summary>
        private void chkOutput2Bi_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkOutput2Bi.Checked)
            {
                if (nuOutput2Duration.Value == 0) nuOutput2Duration.Value = 1;
                nuOutput2Duration.Enabled = true;
            }
            else
            {
                nuOutput2Duration.Value = 0;
                nuOutput2Duration.Enabled = false;
            }
            RefreshEmergencyTab();
        }

        /// <summary>
        /// Same rule as for output 1, applied to output 3's box and spinner.
        /// </summary>
        private void chkOutput3Bi_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkOutput3Bi.Checked)
            {
                if (nuOutput3Duration.Value == 0) nuOutput3Duration.Value = 1;
                nuOutput3Duration.Enabled = true;
            }
            else
            {
                nuOutput3Duration.Value = 0;
                nuOutput3Duration.Enabled = false;
            }
            RefreshEmergencyTab();
        }

        /// <summary>
        /// Mirror of the bistable handler: a value of 0 checks the bistable box and any other value
        /// clears it. CheckedChanged fires only on a real change, which ends the back-and-forth.
        /// </summary>
        private void nuOutput1Duration_ValueChanged(object sender, EventArgs e)
        {
            if (nuOutput1Duration.Value == 0)
            {
                chkOutput1Bi.Checked = true;
            }
            else
            {
                chkOutput1Bi.Checked = false;
            }
        }

        /// <summary>
        /// Same rule as for output 1, applied to output 2.
        /// </summary>
        private void nuOutput2Duration_ValueChanged_1(object sender, EventArgs e)
        {
            if (nuOutput2Duration.Value == 0)
            {
                chkOutput2Bi.Checked = true;
            }
            else
            {
                chkOutput2Bi.Checked = false;
            }
        }

        /// <summary>
        /// Same rule as for output 1, applied to output 3.
        /// </summary>
        private void nuOutput3Duration_ValueChanged_1(object sender, EventArgs e)
        {
            if (nuOutput3Duration.Value == 0)
            {
                chkOutput3Bi.Checked = true;
            }
            else
            {
                chkOutput3Bi.Checked = false;
            }
        }

        /// <summary>
        /// Type item 6 disables the bistable box and the duration spinner but keeps their values.
        /// Any other item enables them and reapplies the bistable rule, and the emergency page then
        /// gets the new type text.
        /// </summary>
        private void cbOutput1Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbOutput1Type.SelectedIndex == 6)
            {
                chkOutput1Bi.Enabled = false;
                nuOutput1Duration.Enabled = false;
            }
            else
            {
                chkOutput1Bi.Enabled = true;
                nuOutput1Duration.Enabled = true;
                if (!chkOutput1Bi.Checked)
                {
                    if (nuOutput1Duration.Value == 0) nuOutput1Duration.Value = 1;
                    nuOutput1Duration.Enabled = true;
                }
                else
                {
                    nuOutput1Duration.Value = 0;
                    nuOutput1Duration.Enabled = false;
                }
            }
            RefreshEmergencyTab();
        }

        /// <summary>
        /// Same rule as for output 1's type, applied to output 2.
        /// </summary>
        private void cbOutput2Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbOutput2Type.SelectedIndex == 6)
            {
                chkOutput2Bi.Enabled = false;
                nuOutput2Duration.Enabled = false;
            }
            else
            {
                chkOutput2Bi.Enabled = true;
                nuOutput2Duration.Enabled = true;
                if (!chkOutput2Bi.Checked)
                {
                    if (nuOutput2Duration.Value == 0) nuOutput2Duration.Value = 1;
                    nuOutput2Duration.Enabled = true;
                }
                else
                {
                    nuOutput2Duration.Value = 0;
                    nuOutput2Duration.Enabled = false;
                }
            }
            RefreshEmergencyTab();
        }

        /// <summary>
        /// Same rule as for output 1's type, applied to output 3.
        /// </summary>
        private void cbOutput3Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbOutput3Type.SelectedIndex == 6)
            {
                chkOutput3Bi.Enabled = false;
                nuOutput3Duration.Enabled = false;
            }
            else
            {
                chkOutput3Bi.Enabled = true;
                nuOutput3Duration.Enabled = true;
                if (!chkOutput3Bi.Checked)
                {
                    if (nuOutput3Duration.Value == 0) nuOutput3Duration.Value = 1;
                    nuOutput3Duration.Enabled = true;
                }
                else
                {
                    nuOutput3Duration.Value = 0;
                    nuOutput3Duration.Enabled = false;
                }
            }
            RefreshEmergencyTab();
        }

        /// <summary>
        /// Builds the tab first when either child control is missing. It then has the input child
        /// store its data and passes the wireless child the module's current wireless input IDs.
        /// </summary>
        public void SetInputData(ENDeviceType deviceType, frmProgLX frm)
        {
            if (ctrlInputCPX == null || ctrlWless == null)
            {
                InitTabCPX(deviceType, frm);
            }
            ctrlInputCPX.SetDeviceData();
            ctrlWless.SetAvailableLines(InputModule.GetWiLessInputsIDList());
        }

        /// <summary>
        /// Same as the overload above but without the setup step, so InitTabCPX must already have
        /// run.
        /// </summary>
        public void SetInputData()
        {
            ctrlInputCPX.SetDeviceData();
            ctrlWless.SetAvailableLines(InputModule.GetWiLessInputsIDList());
        }

        /// <summary>
        /// Rebuilds both lists at the module's input count, then restores each line's partition
        /// checks from the module, since PreparePartitions clears them.
        /// </summary>
        public void UpdatePartitionLists()
        {
            PreparePartitions(InputModule.InputList.Count);
            for (int i = 0; i < InputModule.InputList.Count; i++)
            {
                cblPart1Inputs.SetItemChecked(i, InputModule.InputList[i].Partition1Enabled);
                cblPart2Inputs.SetItemChecked(i, InputModule.InputList[i].Partition2Enabled);
            }
        }


        /// <summary>
        /// On a tab switch outside SelectTabsForDeviceType, it runs SetInputData and then spreads
        /// the module's line names to the remote, input, wireless and partition views and to the
        /// main frame.
        /// </summary>
        private void tabIO_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!tabsBusy)
            {
                SetInputData();
                if (ctrlRemote != null) ctrlRemote.Deselect();
                if (ctrlInputCPX != null) ctrlInputCPX.ChangeNames(InputModule.InputList);
                if (ctrlWless != null)
                {
                    List<string> names = new List<string>();
                    for (int i = 0; i < InputModule.InputList.Count; i++)
                    {
                        names.Add(InputModule.GetInputLineNameWithoutDefaultName(i));
                    }
                    ctrlWless.UpdateLineNames(names);
                }
                UpdatePartitionInputNames();
                if (frameForGUI != null && ENDeviceTypeUtil.NamesEnabledForInputsAndOutputs(forPopulateGUI))
                {
                    frameForGUI.ChangeEventNames(forPopulateGUI);
                }
            }
        }

        /// <summary>
        /// Each picker is editable only while its schedule box is checked; the three handlers below
        /// do the same for their pickers.
        /// </summary>
        private void cb_AutoArm1_CheckedChanged(object sender, EventArgs e)
        {
            dateTimeAutoArm1.Enabled = cb_AutoArm1.Checked;
        }

        private void cb_AutoDisarm1_CheckedChanged(object sender, EventArgs e)
        {
            dateTimeAutoDisarm1.Enabled = cb_AutoDisarm1.Checked;
        }

        private void cb_AutoArm2_CheckedChanged(object sender, EventArgs e)
        {
            dateTimeAutoArm2.Enabled = cb_AutoArm2.Checked;
        }

        private void cb_AutoDisarm2_CheckedChanged(object sender, EventArgs e)
        {
            dateTimeAutoDisarm2.Enabled = cb_AutoDisarm2.Checked;
        }

        /// <summary>
        /// Renames items in place, using the first list's count for both lists, since
        /// PreparePartitions fills them with the same number of items. Does nothing before an input
        /// module exists.
        /// </summary>
        public void UpdatePartitionInputNames()
        {
            if (InputModule != null)
            {
                for (int i = 0; i < cblPart1Inputs.Items.Count; i++)
                {
                    cblPart1Inputs.Items[i] = InputModule.GetInputLineName(i);
                    cblPart2Inputs.Items[i] = InputModule.GetInputLineName(i);
                }
            }
        }

        /// <summary>
        /// Returns "n. name" for a user-named output, and null for a default or empty name or an
        /// index without a slot. For example, index 0 named Gate gives "1. Gate".
        /// </summary>
        internal string GetOutputName(int index)
        {
            int n = index + 1;
            string nuestchares = null;
            string baseName = resources.GetString("tbOutput" + n + ".Text");
            if (index < OutputNames.Count && OutputNames[index] != baseName && OutputNames[index] != "")
            {
                nuestchares=(n.ToString() + ". " + OutputNames[index]);
            }
            return nuestchares;
        }

        /// <summary>
        /// Compares each partition box with the default pattern from the Monitoring resources,
        /// "Strefa.Text" with {0} replaced by the partition number. It returns null for a box that
        /// still holds that default.
        /// </summary>
        internal string[] GetPartitonsNames()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Monitoring));
            string[] ret = new string[2];
            if (tbPartitionName1.Text != resources.GetString("Strefa.Text").Replace("{0}", "1"))
                ret[0] = tbPartitionName1.Text;
            else
                ret[0] = null;
            if (tbPartitionName2.Text != resources.GetString("Strefa.Text").Replace("{0}", "2"))
                ret[1] = tbPartitionName2.Text;
            else
                ret[1] = null;
            return ret;
        }

        /// <summary>
        /// Default names for partitions 1 and 2, built from the same pattern that GetPartitonsNames
        /// compares against.
        /// </summary>
        internal string[] GetStandardPartitionsNames()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Monitoring));

            return new string[] { resources.GetString("Strefa.Text").Replace("{0}", "1"), resources.GetString("Strefa.Text").Replace("{0}", "2") };
        }

        private void tbOutput1_TextChanged(object sender, EventArgs e)
        {
            SetOutputText(tbOutput1, 1);
        }

        private void tbOutput2_TextChanged(object sender, EventArgs e)
        {
            SetOutputText(tbOutput2, 2);
        }

        private void tbOutput3_TextChanged(object sender, EventArgs e)
        {
            SetOutputText(tbOutput3, 3);
        }

        /// <summary>
        /// Stores the box text in slot index - 1 unless defaultValues is set and the text is just
        /// the default, so relocalizing does not turn an unnamed output into a named one. It then
        /// refreshes the main frame's event names when names are enabled.
        /// </summary>
        private void SetOutputText(Configurator.Forms.TextBoxWithByteLimit tbOutput, int index)
        {
            if (tbOutput.Text != resources.GetString("tbOutput" + index + ".Text") || !defaultValues)
                OutputNames[index - 1] = tbOutput.Text;

            if (frameForGUI != null && ENDeviceTypeUtil.NamesEnabledForInputsAndOutputs(forPopulateGUI))
            {
                frameForGUI.ChangeEventNames(forPopulateGUI);
            }
        }

        /// <summary>
        /// Ignored during InitLocale, so the resource texts applied there do not replace the names
        /// it restores from partitionNames.
        /// </summary>
        private void tbPartitionName1_TextChanged(object sender, EventArgs e)
        {
            if (!defaultValues)
                partitionNames = GetPartitonsNames();
        }

        private void tbPartitionName2_TextChanged(object sender, EventArgs e)
        {
            if (!defaultValues)
                partitionNames = GetPartitonsNames();
        }

        //Dodane przeskakiwanie po polach klawiszem 'Down'
        private void KeyDownTable(object sender, KeyEventArgs e)
        {
            // When the changer moves focus, the key is marked handled so the control does not also
            // act on it.
            if (focusChanger.ChangeFocus(sender as Control, e.KeyCode))
            {
                e.Handled = true;
            }
        }

        private void PreviewKeyDownTable(object sender, PreviewKeyDownEventArgs e)
        {
            // When the changer claims the key for a check box move, marking it as an input key
            // makes the check box receive it in KeyDown instead of the form using it for
            // navigation.
            if (focusChanger.OwnCheckBoxMove(e.KeyCode))
            {
                e.IsInputKey = true;
            }
        }

        private void PreviewKeyDownComboBox(object sender, PreviewKeyDownEventArgs e)
        {
            // Same as the check box case, for the type combos and duration spinners, with the
            // changer's combo-box rule deciding which keys they give up.
            if (focusChanger.OwnComboBoxMove(e.KeyCode))
            {
                e.IsInputKey = true;
            }
        }
    }
}
