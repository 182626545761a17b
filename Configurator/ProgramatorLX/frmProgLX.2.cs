/*
 * Resets the configurator form to a fresh configuration for the device model in
 * _lxConfiguration.DeviceType. ActionCreateNewDeviceConfiguration first rewrites culture-dependent
 * captions from the resource manager, choosing resource keys by model group and, for some models,
 * by whether the culture is pl-PL. It then hides the LX relay tab, shows every panel and
 * dispatches on the device type to one PrepareTabs_ method. Each PrepareTabs_ method fills its
 * model's tabs with defaults, either through shared PrepareTab helpers called with model-specific
 * flags or through the InitTab methods of the embedded cpx and gd30v2 controls. Menu buttons are
 * prepared last, and the installer view is reapplied when desiredInstallerViewMode is set.
 */
using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using System.Xml.Serialization;
using ProgramatorLX.Common;
using System.Text;

namespace ProgramatorLX
{
    public partial class frmProgLX : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds a new configuration for the model already stored in _lxConfiguration.DeviceType,
        /// which every caption choice and the dispatch below read, so it must be set before this
        /// call. The steps run in a fixed order: captions, relay tab hidden, all panels shown,
        /// per-model tab defaults, menu buttons, then the optional installer view.
        /// </summary>
        public void ActionCreateNewDeviceConfiguration()
        {
            // Done before any tab is rebuilt, so the SMS tabs prepared below start from cleared
            // notification lengths.
            _lxConfiguration.smsNotifications.ClearLengths();
            // Fetched once and passed to every GetString call below, so all captions written in
            // one run come from the same culture.
            CultureInfo currentCultureInfo = GetCultureInfo();
            
            // LX1NB, LX2NB, PX200NB, LX20B and EPX400 get the lblIOCzulosc caption and every other
            // model gets lblIOOpoznienie; the chained assignment gives all three input-timing
            // labels the same text.
            if (_lxConfiguration.DeviceType == ENDeviceType.LX1NB ||
                _lxConfiguration.DeviceType == ENDeviceType.LX2NB ||
                _lxConfiguration.DeviceType == ENDeviceType.PX200NB ||
                _lxConfiguration.DeviceType == ENDeviceType.LX20B ||
                _lxConfiguration.DeviceType == ENDeviceType.EPX400)
            {
                lblIOOpoznienie.Text = lblIOOpoznienieLX20.Text = lblIOOpoznienieLX2N.Text = _ResourceManager.GetString("lblIOCzulosc", currentCultureInfo);
            }
            else
            {
                lblIOOpoznienie.Text = lblIOOpoznienieLX20.Text = lblIOOpoznienieLX2N.Text = _ResourceManager.GetString("lblIOOpoznienie", currentCultureInfo);
            }
            
            // Same five-model test as above. For these models the partition captions depend on the
            // culture: under pl-PL the Partycja keys and the keys ending in 2 are used, under any
            // other culture the same Strefa keys as the remaining models. For example, LX20B under
            // pl-PL sets grpIOPartition1 from Partycja1, while LX10 under pl-PL still gets
            // Strefa1.
            if (_lxConfiguration.DeviceType == ENDeviceType.LX1NB ||
                _lxConfiguration.DeviceType == ENDeviceType.LX2NB ||
                _lxConfiguration.DeviceType == ENDeviceType.PX200NB ||
                _lxConfiguration.DeviceType == ENDeviceType.LX20B ||
                _lxConfiguration.DeviceType == ENDeviceType.EPX400)
            {
                // An exact, case-sensitive match on the culture name; a neutral culture such as
                // pl, or any other regional variant, takes the else branch.
                if (currentCultureInfo.Name == "pl-PL")
                {
                    grpIOPartition1.Text = _ResourceManager.GetString("Partycja1", currentCultureInfo);
                    grpIOPartition2.Text = _ResourceManager.GetString("Partycja2", currentCultureInfo);
                    tabPageIOPartitions.Text = _ResourceManager.GetString("tabPageIOPartitions2", currentCultureInfo);
                    lblIOPartInfo.Text = _ResourceManager.GetString("lblIOPartInfo2", currentCultureInfo);
                    lblIOPart1Inputs.Text = lblIOPart2Inputs.Text = _ResourceManager.GetString("lblIOPartInputs2", currentCultureInfo);
                    lblIOPart1ArmInput.Text = lblIOPart2ArmInput.Text = _ResourceManager.GetString("lblIOPartArmInput2", currentCultureInfo);
                }
                else
                {
                    grpIOPartition1.Text = _ResourceManager.GetString("Strefa1", currentCultureInfo);
                    grpIOPartition2.Text = _ResourceManager.GetString("Strefa2", currentCultureInfo);
                    tabPageIOPartitions.Text = _ResourceManager.GetString("tabPageIOPartitions", currentCultureInfo);
                    lblIOPartInfo.Text = _ResourceManager.GetString("lblIOPartInfo", currentCultureInfo);
                    lblIOPart1Inputs.Text = lblIOPart2Inputs.Text = _ResourceManager.GetString("lblIOPartInputs", currentCultureInfo);
                    lblIOPart1ArmInput.Text = lblIOPart2ArmInput.Text = _ResourceManager.GetString("lblIOPartArmInput", currentCultureInfo);
                }
            }
            else
            {
                // Models outside the five-model group always use the Strefa keys, whatever the
                // culture.
                grpIOPartition1.Text = _ResourceManager.GetString("Strefa1", currentCultureInfo);
                grpIOPartition2.Text = _ResourceManager.GetString("Strefa2", currentCultureInfo);
                tabPageIOPartitions.Text = _ResourceManager.GetString("tabPageIOPartitions", currentCultureInfo);
                lblIOPartInfo.Text = _ResourceManager.GetString("lblIOPartInfo", currentCultureInfo);
                lblIOPart1Inputs.Text = lblIOPart2Inputs.Text = _ResourceManager.GetString("lblIOPartInputs", currentCultureInfo);
                lblIOPart1ArmInput.Text = lblIOPart2ArmInput.Text = _ResourceManager.GetString("lblIOPartArmInput", currentCultureInfo);
            }

            // The first matching branch wins, and each model appears in at most one branch. Within
            // a branch, an output's tab page and grid column share one key, and its group box and
            // both line-watch check boxes share another.
            if (_lxConfiguration.DeviceType == ENDeviceType.PX200N ||
                _lxConfiguration.DeviceType == ENDeviceType.PX200NB)
            {
                tabPageOuputSab.Text = _ResourceManager.GetString("OutputSabotazPX200N", currentCultureInfo);
                tabPageIOOutputAux1.Text = _ResourceManager.GetString("OutputDodatkowePX200N", currentCultureInfo);
                grpIOOutputSab.Text = _ResourceManager.GetString("TurnOnOutputSabPX200N", currentCultureInfo);
                grpIOOutputAux1.Text = _ResourceManager.GetString("TurnOnOuputDodPX200N", currentCultureInfo);
                colOutputsControlSab.HeaderText = _ResourceManager.GetString("OutputSabotazPX200N", currentCultureInfo);
                colOutputsControlAux1.HeaderText = _ResourceManager.GetString("OutputDodatkowePX200N", currentCultureInfo);
                chkAdvWatchGSMWyjSab.Text = _ResourceManager.GetString("TurnOnOutputSabPX200N", currentCultureInfo);
                chkAdvWatchGSMWyjDod.Text = _ResourceManager.GetString("TurnOnOuputDodPX200N", currentCultureInfo);
                chkAdvWatchGPRSWyjSab.Text = _ResourceManager.GetString("TurnOnOutputSabPX200N", currentCultureInfo);
                chkAdvWatchGPRSWyjDod.Text = _ResourceManager.GetString("TurnOnOuputDodPX200N", currentCultureInfo);
            }
            else if (_lxConfiguration.DeviceType == ENDeviceType.EPX400)
            {
                // EPX400 is the only branch that also renames the second auxiliary output's tab
                // and column; its group box and check-box texts reuse the PX200N keys.
                tabPageOuputSab.Text = _ResourceManager.GetString("Output1EPX", currentCultureInfo);
                tabPageIOOutputAux1.Text = _ResourceManager.GetString("Output2EPX", currentCultureInfo);
                tabPageIOOutputAux2.Text = _ResourceManager.GetString("Output3EPX", currentCultureInfo);
                grpIOOutputSab.Text = _ResourceManager.GetString("TurnOnOutputSabPX200N", currentCultureInfo);
                grpIOOutputAux1.Text = _ResourceManager.GetString("TurnOnOuputDodPX200N", currentCultureInfo);
                colOutputsControlSab.HeaderText = _ResourceManager.GetString("Output1EPX", currentCultureInfo);
                colOutputsControlAux1.HeaderText = _ResourceManager.GetString("Output2EPX", currentCultureInfo);
                colOutputsControlAux2.HeaderText = _ResourceManager.GetString("Output3EPX", currentCultureInfo);
                chkAdvWatchGSMWyjSab.Text = _ResourceManager.GetString("TurnOnOutputSabPX200N", currentCultureInfo);
                chkAdvWatchGSMWyjDod.Text = _ResourceManager.GetString("TurnOnOuputDodPX200N", currentCultureInfo);
                chkAdvWatchGPRSWyjSab.Text = _ResourceManager.GetString("TurnOnOutputSabPX200N", currentCultureInfo);
                chkAdvWatchGPRSWyjDod.Text = _ResourceManager.GetString("TurnOnOuputDodPX200N", currentCultureInfo);
            }
            else if (_lxConfiguration.DeviceType == ENDeviceType.LX20B)
            {
                // LX20B has a key family of its own for every caption in this block.
                tabPageOuputSab.Text = _ResourceManager.GetString("Output1LX20B", currentCultureInfo);
                tabPageIOOutputAux1.Text = _ResourceManager.GetString("Output2LX20B", currentCultureInfo);
                grpIOOutputSab.Text = _ResourceManager.GetString("TurnOnOutputSabLX20B", currentCultureInfo);
                grpIOOutputAux1.Text = _ResourceManager.GetString("TurnOnOuputDodLX20B", currentCultureInfo);
                colOutputsControlSab.HeaderText = _ResourceManager.GetString("Output1LX20B", currentCultureInfo);
                colOutputsControlAux1.HeaderText = _ResourceManager.GetString("Output2LX20B", currentCultureInfo);
                chkAdvWatchGSMWyjSab.Text = _ResourceManager.GetString("TurnOnOutputSabLX20B", currentCultureInfo);
                chkAdvWatchGSMWyjDod.Text = _ResourceManager.GetString("TurnOnOuputDodLX20B", currentCultureInfo);
                chkAdvWatchGPRSWyjSab.Text = _ResourceManager.GetString("TurnOnOutputSabLX20B", currentCultureInfo);
                chkAdvWatchGPRSWyjDod.Text = _ResourceManager.GetString("TurnOnOuputDodLX20B", currentCultureInfo);
            }
            else if (_lxConfiguration.DeviceType == ENDeviceType.CPX200N ||
                    _lxConfiguration.DeviceType == ENDeviceType.CPX200NB ||
                    _lxConfiguration.DeviceType == ENDeviceType.CPX200NW ||
                    _lxConfiguration.DeviceType == ENDeviceType.CPX200NWB ||
                    _lxConfiguration.DeviceType == ENDeviceType.CPX220NWB)
            {
                // The five CPX models reuse the PX200N keys except for the auxiliary output's
                // turn-on text, which comes from TurnOnOuputDodCPX.
                tabPageOuputSab.Text = _ResourceManager.GetString("OutputSabotazPX200N", currentCultureInfo);
                tabPageIOOutputAux1.Text = _ResourceManager.GetString("OutputDodatkowePX200N", currentCultureInfo);
                grpIOOutputSab.Text = _ResourceManager.GetString("TurnOnOutputSabPX200N", currentCultureInfo);
                grpIOOutputAux1.Text = _ResourceManager.GetString("TurnOnOuputDodCPX", currentCultureInfo);
                colOutputsControlSab.HeaderText = _ResourceManager.GetString("OutputSabotazPX200N", currentCultureInfo);
                colOutputsControlAux1.HeaderText = _ResourceManager.GetString("OutputDodatkowePX200N", currentCultureInfo);
                chkAdvWatchGSMWyjSab.Text = _ResourceManager.GetString("TurnOnOutputSabPX200N", currentCultureInfo);
                chkAdvWatchGSMWyjDod.Text = _ResourceManager.GetString("TurnOnOuputDodCPX", currentCultureInfo);
                chkAdvWatchGPRSWyjSab.Text = _ResourceManager.GetString("TurnOnOutputSabPX200N", currentCultureInfo);
                chkAdvWatchGPRSWyjDod.Text = _ResourceManager.GetString("TurnOnOuputDodCPX", currentCultureInfo);
                // The CPX SMS list, input module and tab selection are reset for the current type
                // here; the per-model CPX preparation later in this method calls
                // SelectTabsForDeviceType again after InitTabCPX.
                cpxSmsNotification.ResetListFromDevice();
                cpxInputsOutputs.ResetInputModule(_lxConfiguration.DeviceType);
                cpxInputsOutputs.SelectTabsForDeviceType(_lxConfiguration.DeviceType);
            }
            else if (_lxConfiguration.DeviceType == ENDeviceType.LX2N ||
                    _lxConfiguration.DeviceType == ENDeviceType.LX2NB ||
                    _lxConfiguration.DeviceType == ENDeviceType.LX1NB)
            {
                // For LX2N, LX2NB and LX1NB only the Sab output captions are written; this branch
                // leaves the Aux1 tab, group, column and check-box texts as they were.
                tabPageOuputSab.Text = _ResourceManager.GetString("OutputSabotazPX200N", currentCultureInfo);
                grpIOOutputSab.Text = _ResourceManager.GetString("TurnOnOutputSabPX200N", currentCultureInfo);
                colOutputsControlSab.HeaderText = _ResourceManager.GetString("OutputSabotazPX200N", currentCultureInfo);
                chkAdvWatchGSMWyjSab.Text = _ResourceManager.GetString("TurnOnOutputSabPX200N", currentCultureInfo);
                chkAdvWatchGPRSWyjSab.Text = _ResourceManager.GetString("TurnOnOutputSabPX200N", currentCultureInfo);
            }
            else
            {
                // Every model not matched above, for example LX10, LX20, LX20G or GD30, gets the
                // generic keys without a model suffix.
                tabPageOuputSab.Text = _ResourceManager.GetString("OutputSabotaz", currentCultureInfo);
                tabPageIOOutputAux1.Text = _ResourceManager.GetString("OutputDodatkowe", currentCultureInfo);
                grpIOOutputSab.Text = _ResourceManager.GetString("TurnOnOutputSab", currentCultureInfo);
                grpIOOutputAux1.Text = _ResourceManager.GetString("TurnOnOuputDod", currentCultureInfo);
                colOutputsControlSab.HeaderText = _ResourceManager.GetString("OutputSabotaz", currentCultureInfo);
                colOutputsControlAux1.HeaderText = _ResourceManager.GetString("OutputDodatkowe", currentCultureInfo);
                chkAdvWatchGSMWyjSab.Text = _ResourceManager.GetString("TurnOnOutputSab", currentCultureInfo);
                chkAdvWatchGSMWyjDod.Text = _ResourceManager.GetString("TurnOnOuputDod", currentCultureInfo);
                chkAdvWatchGPRSWyjSab.Text = _ResourceManager.GetString("TurnOnOutputSab", currentCultureInfo);
                chkAdvWatchGPRSWyjDod.Text = _ResourceManager.GetString("TurnOnOuputDod", currentCultureInfo);
            }

            // The LX relay tab is hidden for every model, before any per-model preparation runs.
            HideTabPage(tabControlIO, tabLXRelay);

            // Every panel's controls are shown before the per-model preparation, which hides those
            // its model lacks; the installer view then hides them all after it.
            showInstallerView(false);

            // Exactly one PrepareTabs_ method runs for each listed type. There is no default case,
            // so an unlisted type still gets captions, menu buttons and installer-view handling,
            // but no tab defaults. Several types share a method and differ only by argument:
            // PX100N reuses the LX10 preparation with showSleepVoltage true, PX200N and PX200NB
            // share PrepareTabs_Px200N with false and true, and the five ActiveGuard-group types
            // pass their own type through.
            switch (_lxConfiguration.DeviceType)
            {
                case ENDeviceType.LX10:
                    PrepareTabs_Lx10(false);
                    break;
                case ENDeviceType.LX20:
                    PrepareTabs_Lx20();
                    break;
                case ENDeviceType.LX20B:
                    PrepareTabs_Lx20B();
                    break;
                case ENDeviceType.LX2N:
                    PrepareTabs_Lx2N();
                    break;
                case ENDeviceType.LX2NB:
                    PrepareTabs_Lx2NB();
                    break;
                case ENDeviceType.LX1NB:
                    PrepareTabs_LX1NB5L();
                    break;
                case ENDeviceType.CPX200N:
                    PrepareTabs_CPX200N(true);
                    break;
                case ENDeviceType.CPX200NB:
                    PrepareTabs_CPX200NB(true);
                    break;
                case ENDeviceType.CPX200NW:
                    PrepareTabs_CPX200NW(true);
                    break;
                case ENDeviceType.CPX200NWB:
                    PrepareTabs_CPX200NWB(true);
                    break;
                case ENDeviceType.CPX220NWB:
                    PrepareTabs_CPX220NWB(true);
                    break;
                case ENDeviceType.LX20S:
                    PrepareTabs_Lx20S();
                    break;
                case ENDeviceType.PX100N:
                    PrepareTabs_Lx10(true);
                    break;
                case ENDeviceType.PX200N:
                    PrepareTabs_Px200N(false);
                    break;
                case ENDeviceType.PX200NB:
                    PrepareTabs_Px200N(true);
                    break;
                case ENDeviceType.PX100D:
                    PrepareTabs_Px100D();
                    break;
                case ENDeviceType.ActiveGuard:
                case ENDeviceType.ActiveTrack:
                case ENDeviceType.FPX:
                case ENDeviceType.RPX:
                case ENDeviceType.ActiveTrack2:
                    PrepareTabs_ActiveGuard(_lxConfiguration.DeviceType);
                    break;
                case ENDeviceType.EX20:
                    PrepareTabs_EX20();
                    break;
                case ENDeviceType.EX10:
                    PrepareTabs_EX10();
                    break;
                case ENDeviceType.LX20G:
                    PrepareTabs_Lx20G();
                    break;
                case ENDeviceType.EPX400:
                    PrepareTabs_Epx400();
                    break;
                case ENDeviceType.LX20GL:
                    PrepareTabs_Lx20GL();
                    break;
                case ENDeviceType.GD30:
                    PrepareTabs_GD30();
                    break;
                case ENDeviceType.GD30v2:
                    PrepareTabs_GD30v2();
                    break;
            }

            // Runs only after the per-model preparation has finished, so it sees the tabs that
            // preparation left in place.
            PrepareMenuButtonForTabs();

            // The installer view is reapplied only when desiredInstallerViewMode is set; otherwise
            // the form stays in the fully shown state set before the dispatch.
            if (desiredInstallerViewMode) showInstallerView(true);
        }
        /// <summary>
        /// Fills the three GD30 tabs with defaults: phones, then inputs and outputs, then SMS. Each
        /// helper sets only its own controls, so none of them depends on state left by the others.
        /// </summary>
        private void PrepareTabs_GD30()
        {
            PrepareTabGD30Phones();
            PrepareTabGD30IO();
            PrepareTabGD30SMS();
        }
        /// <summary>
        /// GD30v2 defaults come mostly from the embedded gd30v2 controls' own InitTab methods. The
        /// AG transmission tab and the AG line-watch controls are prepared between the access and
        /// SMS controls, and the firmware tab comes last.
        /// </summary>
        private void PrepareTabs_GD30v2() {
            gd30v2Access1.InitTab();
            PrepareAGTabTransmision();
            PrepareGDv2TabLineControl(false);
            
            gd30v2SMS.InitTab();
            gd30v2InputsOutputs.InitTab();
            gd30v2Phones.InitTab();
            gd30v2Users.InitTab();
            gd30v2VoiceCalls.InitTab();
            
            PrepareTabFirmware();
        }
        /// <summary>
        /// Sets the AG line-watch defaults used by GD30v2: GSM and GPRS watching both enabled, a
        /// reset value of 15 on each, and the modem rather than the device chosen as the reset
        /// target.
        /// </summary>
        private void PrepareGDv2TabLineControl(bool showAux2)
        {
            chkAGAdvWatchGSMEnabled.Checked = true;
            // The GSM call passes a literal true and the GPRS call passes the check box state; the
            // box was just set to true, so both panels end up enabled alike.
            TabAGAdvGSMEnabled(true);
            chkAGAdvWatchGPRSEnabled.Checked = true;
            TabAGAdvGPRSEnabled(chkAGAdvWatchGPRSEnabled.Checked);
            nudAGAdvWatchGSMReset.Value = 15m;
            nudAGAdvWatchGPRSReset.Value = 15m;
            // Both radio pairs are set explicitly in both directions, so the result does not
            // depend on which buttons were checked before.
            rbAGAdvWatchGSMResetModem.Checked = true;
            rbAGAdvWatchGPRSResetModem.Checked = true;
            rbAGAdvWatchGSMResetDevice.Checked = false;
            rbAGAdvWatchGPRSResetDevice.Checked = false;
        }

        /// <summary>
        /// Resets the GD30 SMS tab: test message off, a test interval of one day, an empty number
        /// and message, and one grid row per event source.
        /// </summary>
        private void PrepareTabGD30SMS()
        {
            chkGD30SMSTest.Checked = false;
            // This control's Value takes a TimeSpan; FromDays(1) gives 24 hours.
            dtpGD30SMSTest.Value = TimeSpan.FromDays(1);
            txtGD30SMSNumber.Text = "";
            txtGD30SMSMessage.Text = "";

            // Rows are cleared before adding, so repeated calls always leave exactly three rows,
            // Input1, Input2 and Tamper, each with an empty second cell.
            dgvGD30SMS.Rows.Clear();
            CultureInfo currentCultureInfo = GetCultureInfo();
            dgvGD30SMS.Rows.Add(new object[] {_ResourceManager.GetString("Input1", currentCultureInfo), ""});
            dgvGD30SMS.Rows.Add(new object[] {_ResourceManager.GetString("Input2", currentCultureInfo), ""});
            dgvGD30SMS.Rows.Add(new object[] {_ResourceManager.GetString("Tamper", currentCultureInfo), ""});
        }

        /// <summary>
        /// Resets the GD30 phone tab to its default codes and retry counts and to nine empty phone
        /// entries.
        /// </summary>
        private void PrepareTabGD30Phones()
        {
            // The user code and the PIN get the same fixed default.
            txtGD30UserCode.Text = "1234";
            txtGD30PINCode.Text = "1234";
            nudGD30DialAttempts.Value = 3;
            nudGD30MsgRepeats.Value = 5;
            // Selects the last acknowledgement key in the list; if the list were empty, Count - 1
            // is -1, which a ComboBox accepts as no selection.
            cmbGD30MsgAckKey.SelectedIndex = cmbGD30MsgAckKey.Items.Count - 1;
            chkGD30PlayMsg.Checked = false;

            dgvGD30Phones.Rows.Clear();
            // Adds rows numbered 1 to 9. Each row has seven cells: a number, an empty phone text
            // and five false flags. A row must not hold more cells than the grid has columns, or
            // Rows.Add throws.
            for (int i = 0; i < 9; i++)
            {
                dgvGD30Phones.Rows.Add(new object[] {i + 1, "", false, false, false, false, false});
            }
        }

        /// <summary>
        /// Resets GD30 inputs and outputs: 30 for the arm delay and both disarm delays, the first
        /// entry for both input types, and both outputs set to switch off after 30, with only the
        /// tamper check box among their triggers.
        /// </summary>
        private void PrepareTabGD30IO()
        {
            nudGD30ArmDelay.Value = 30;
            nudGD30DisarmDelay1.Value = 30;
            nudGD30DisarmDelay2.Value = 30;
            // The chained assignment sets Input2's index to 0 and then Input1's to the same value;
            // both lists must hold at least one item, or setting SelectedIndex to 0 throws.
            cmbGD30Input1Type.SelectedIndex = cmbGD30Input2Type.SelectedIndex = 0;

            rbtGD30TurnOffOut1AfterTime.Checked = true;
            nudGD30Output1EnableTime.Value = 30;
            chkGD30Output1EnableFromInp1.Checked = false;
            chkGD30Output1EnableFromInp2.Checked = false;
            chkGD30Output1EnableFromTamper.Checked = true;

            rbtGD30TurnOffOut2AfterTime.Checked = true;
            nudGD30Output2EnableTime.Value = 30;
            chkGD30Output2EnableFromInp1.Checked = false;
            chkGD30Output2EnableFromInp2.Checked = false;
            chkGD30Output2EnableFromTamper.Checked = true;
        }

        /// <summary>
        /// Prepares the LX10 tabs, and also serves PX100N with showSleepVoltage true. Both models
        /// use the LX10 event table, which is fetched once and handed to the IO, SMS and monitoring
        /// tabs so all three work from the same list; showSleepVoltage reaches only
        /// PrepareTabMonitoring.
        /// </summary>
        private void PrepareTabs_Lx10(bool showSleepVoltage)
        {
            PrepareTabAccess(false, false);
            ArrayList evtConTable = Memory.LxDevice.getEvtConTableForDevice(ENDeviceType.LX10, true);
            PrepareTabInputOutputLX10(evtConTable, false);
            PrepareTabSMSLX10(evtConTable, false);
            PrepareTabMonitoring(evtConTable, false, true, showSleepVoltage);
            PrepareTabAdvanced(false, true, true);
            PrepareTabRS232();
            PrepareTabPhoneLine(true, false, false, true, false, true);
            PrepareTabFirmware();
            PrepareTabRestriction(false, false);
            PrepareTabSecurity(true, true, true);
            PrepareTabCustom();
        }
        /// <summary>
        /// LX20 differs from LX10 in its IO and SMS helpers and in passing 4 to the IO tab; every
        /// other tab gets the same arguments LX10 gets when sleep voltage is hidden.
        /// </summary>
        private void PrepareTabs_Lx20()
        {
            PrepareTabAccess(false, false);
            ArrayList evtConTable = Memory.LxDevice.getEvtConTableForDevice(ENDeviceType.LX20, true);
            PrepareTabInputOutputLX20(evtConTable, false, true, 4, false);
            PrepareTabSMSLX20(evtConTable);
            PrepareTabMonitoring(evtConTable, false, true, false);
            PrepareTabAdvanced(false, true, true);
            PrepareTabRS232();
            PrepareTabPhoneLine(true, false, false, true, false, true);
            PrepareTabFirmware();
            PrepareTabRestriction(false, false);
            PrepareTabSecurity(true, true, true);
            PrepareTabCustom();
        }
        /// <summary>
        /// LX20B uses its own IO helper with 4 and 2, the RS232 helper named for PX200NB, the
        /// eight-argument PhoneLine overload and Security with its first two flags false.
        /// </summary>
        private void PrepareTabs_Lx20B()
        {
            PrepareTabAccess(false, false);
            ArrayList evtConTable = Memory.LxDevice.getEvtConTableForDevice(ENDeviceType.LX20B, true);
            PrepareTabInputOutputLX20B(evtConTable, false, true, 4, 2);
            PrepareTabSMSLX20(evtConTable);
            PrepareTabMonitoring(evtConTable, false, true, false);
            PrepareTabAdvanced(false, true, true);
            PrepareTabRS232PX200NB();
            PrepareTabPhoneLine(true, false, false, true, true, true, false, false);
            PrepareTabFirmware();
            PrepareTabRestriction(false, false);
            PrepareTabSecurity(false, false, true);
            PrepareTabCustom();
        }
        /// <summary>
        /// Shares every call with PrepareTabs_Lx2NB except the IO helper, whose fifth argument is 1
        /// here against 3 there, and the six-argument PhoneLine overload. Compared with LX20, the
        /// Access tab's second flag is true, while PrepareTabAdvanced's third flag and the first
        /// two Security flags are false.
        /// </summary>
        private void PrepareTabs_Lx2N()
        {
            PrepareTabAccess(false, true);
            ArrayList evtConTable = Memory.LxDevice.getEvtConTableForDevice(ENDeviceType.LX2N, true);
            PrepareTabInputOutputL2N(evtConTable, false, false, true, 1, 1);
            PrepareTabSMSLX20(evtConTable);
            PrepareTabMonitoring(evtConTable, false, true, false);
            PrepareTabAdvanced(false, true, false);
            PrepareTabRS232();
            PrepareTabPhoneLine(true, false, false, true, false, false);
            PrepareTabFirmware();
            PrepareTabRestriction(false, false);
            PrepareTabSecurity(false, false, true);
            PrepareTabCustom();
        }
        /// <summary>
        /// The eight-argument PhoneLine overload is called here with both extra flags false.
        /// </summary>
        private void PrepareTabs_Lx2NB()
        {
            PrepareTabAccess(false, true);
            ArrayList evtConTable = Memory.LxDevice.getEvtConTableForDevice(ENDeviceType.LX2NB, true);
            PrepareTabInputOutputL2NB(evtConTable, false, false, true, 3, 1);
            PrepareTabSMSLX20(evtConTable);
            PrepareTabMonitoring(evtConTable, false, true, false);
            PrepareTabAdvanced(false, true, false);
            PrepareTabRS232();
            PrepareTabPhoneLine(true, false, false, true, false, false, false, false);
            PrepareTabFirmware();
            PrepareTabRestriction(false, false);
            PrepareTabSecurity(false, false, true);
            PrepareTabCustom();
        }
        /// <summary>
        /// LX1NB uses the LX1NB5L IO helper with the same numeric arguments as LX2NB. Unlike the
        /// other LX preparations it makes no PrepareTabPhoneLine call.
        /// </summary>
        private void PrepareTabs_LX1NB5L()
        {
            PrepareTabAccess(false, true);
            ArrayList evtConTable = Memory.LxDevice.getEvtConTableForDevice(ENDeviceType.LX1NB, true);
            PrepareTabInputOutputLX1NB5L(evtConTable, false, false, true, 3, 1);
            PrepareTabSMSLX20(evtConTable);
            PrepareTabMonitoring(evtConTable, false, true, false);
            PrepareTabAdvanced(false, true, false);
            PrepareTabRS232();
            PrepareTabFirmware();
            PrepareTabRestriction(false, false);
            PrepareTabSecurity(false, false, true);
            PrepareTabCustom();
        }
        /// <summary>
        /// Forwards to the bool overload with false; the dispatch in
        /// ActionCreateNewDeviceConfiguration calls the bool overload with true instead.
        /// </summary>
        private void PrepareTabs_CPX200N() {
            PrepareTabs_CPX200N(false);
        }
        /// <summary>
        /// CPX200N preparation. The event table is fetched with false as its second argument,
        /// unlike the LX models, and is used only by the SMS tab. Inputs and outputs, monitoring,
        /// SMS notifications, users and system options come from the embedded cpx controls, and
        /// system options receive the model object from DeviceModelFactory.
        /// </summary>
        private void PrepareTabs_CPX200N(bool resetUsers) {
            PrepareTabAccess(false, true);
            ArrayList evtConTable = Memory.LxDevice.getEvtConTableForDevice(ENDeviceType.CPX200N, false);
            // InitTab, InitTabCPX with this form, then SelectTabsForDeviceType: every CPX
            // preparation runs these three calls in this relative order.
            cpxInputsOutputs.InitTab();
            cpxInputsOutputs.InitTabCPX(_lxConfiguration.DeviceType, this);
            cpxInputsOutputs.SelectTabsForDeviceType(_lxConfiguration.DeviceType);
            // Assigned before InitTab, so any use of the type during initialisation sees CPX200N
            // rather than the model prepared previously.
            cpxMonitoring.currentDeviceType = ENDeviceType.CPX200N;
            cpxMonitoring.InitTab();
            cpxSmsNotification.InitTab();
            cpxUsers.InitTab();
            cpxSystemOptions.InitTab(Configurator.Logic.Device.Factory.DeviceModelFactory.GetDeviceModel(ENDeviceType.CPX200N));
            PrepareTabSMSLX20(evtConTable);
            PrepareTabAdvanced_CPX();
            PrepareTabRS232();
            PrepareTabPhoneLine(true, false, false, true, false, false);
            PrepareTabFirmware();
            PrepareTabRestriction(false, true);
            PrepareTabSecurity(false, false, true);
            PrepareTabCustom();
            // The six line-watch output check boxes are hidden last, after PrepareTabAdvanced_CPX
            // and the other helpers, so they stay hidden for CPX models even though captions were
            // written for some of them earlier.
            chkAdvWatchGSMWyjSab.Visible = false;
            chkAdvWatchGSMWyjDod.Visible = false;
            chkAdvWatchGPRSWyjSab.Visible = false;
            chkAdvWatchGPRSWyjDod.Visible = false;
            chkAdvWatchGSMWyjDod2.Visible = false;
            chkAdvWatchGPRSWyjDod2.Visible = false;
        }
        /// <summary>
        /// Forwards to the bool overload with false; the dispatch calls the bool overload with
        /// true.
        /// </summary>
        private void PrepareTabs_CPX200NB() {
            PrepareTabs_CPX200NB(false);
        }
        /// <summary>
        /// Same sequence as CPX200N, with CPX200NB as the type and the users tab initialised
        /// through InitTab(true).
        /// </summary>
        private void PrepareTabs_CPX200NB(bool resetUsers) {
            PrepareTabAccess(false, true);
            ArrayList evtConTable = Memory.LxDevice.getEvtConTableForDevice(ENDeviceType.CPX200NB, false);
            cpxInputsOutputs.InitTab();
            cpxInputsOutputs.InitTabCPX(_lxConfiguration.DeviceType, this);
            cpxInputsOutputs.SelectTabsForDeviceType(_lxConfiguration.DeviceType);
            cpxMonitoring.currentDeviceType = ENDeviceType.CPX200NB;
            cpxMonitoring.InitTab();
            cpxSmsNotification.InitTab();
            cpxUsers.InitTab(true);
            cpxSystemOptions.InitTab(Configurator.Logic.Device.Factory.DeviceModelFactory.GetDeviceModel(ENDeviceType.CPX200NB));
            PrepareTabSMSLX20(evtConTable);
            PrepareTabAdvanced_CPX();
            PrepareTabRS232();
            PrepareTabPhoneLine(true, false, false, true, false, false);
            PrepareTabFirmware();
            PrepareTabRestriction(false, true);
            PrepareTabSecurity(false, false, true);
            PrepareTabCustom();
            chkAdvWatchGSMWyjSab.Visible = false;
            chkAdvWatchGSMWyjDod.Visible = false;
            chkAdvWatchGPRSWyjSab.Visible = false;
            chkAdvWatchGPRSWyjDod.Visible = false;
            chkAdvWatchGSMWyjDod2.Visible = false;
            chkAdvWatchGPRSWyjDod2.Visible = false;
        }
        /// <summary>
        /// Forwards to the bool overload with false; the dispatch calls the bool overload with
        /// true.
        /// </summary>
        private void PrepareTabs_CPX200NW() {
            PrepareTabs_CPX200NW(false);
        }
        /// <summary>
        /// Same sequence as CPX200N, with CPX200NW as the type; users use the parameterless
        /// InitTab.
        /// </summary>
        private void PrepareTabs_CPX200NW(bool resetUsers) {
            PrepareTabAccess(false, true);
            ArrayList evtConTable = Memory.LxDevice.getEvtConTableForDevice(ENDeviceType.CPX200NW, false);
            cpxInputsOutputs.InitTab();
            cpxInputsOutputs.InitTabCPX(_lxConfiguration.DeviceType, this);
            cpxInputsOutputs.SelectTabsForDeviceType(_lxConfiguration.DeviceType);
            cpxMonitoring.currentDeviceType = ENDeviceType.CPX200NW;
            cpxMonitoring.InitTab();
            cpxSmsNotification.InitTab();
            cpxUsers.InitTab();
            cpxSystemOptions.InitTab(Configurator.Logic.Device.Factory.DeviceModelFactory.GetDeviceModel(ENDeviceType.CPX200NW));
            PrepareTabSMSLX20(evtConTable);
            PrepareTabAdvanced_CPX();
            PrepareTabRS232();
            PrepareTabPhoneLine(true, false, false, true, false, false);
            PrepareTabFirmware();
            PrepareTabRestriction(false, true);
            PrepareTabSecurity(false, false, true);
            PrepareTabCustom();
            chkAdvWatchGSMWyjSab.Visible = false;
            chkAdvWatchGSMWyjDod.Visible = false;
            chkAdvWatchGPRSWyjSab.Visible = false;
            chkAdvWatchGPRSWyjDod.Visible = false;
            chkAdvWatchGSMWyjDod2.Visible = false;
            chkAdvWatchGPRSWyjDod2.Visible = false;
        }
        /// <summary>
        /// Forwards to the bool overload with false; the dispatch calls the bool overload with
        /// true.
        /// </summary>
        private void PrepareTabs_CPX200NWB() {
            PrepareTabs_CPX200NWB(false);
        }
        /// <summary>
        /// Same sequence as CPX200NB, with CPX200NWB as the type, including InitTab(true) for
        /// users.
        /// </summary>
        private void PrepareTabs_CPX200NWB(bool resetUsers) {
            PrepareTabAccess(false, true);
            ArrayList evtConTable = Memory.LxDevice.getEvtConTableForDevice(ENDeviceType.CPX200NWB, false);
            cpxInputsOutputs.InitTab();
            cpxInputsOutputs.InitTabCPX(_lxConfiguration.DeviceType, this);
            cpxInputsOutputs.SelectTabsForDeviceType(_lxConfiguration.DeviceType);
            cpxMonitoring.currentDeviceType = ENDeviceType.CPX200NWB;
            cpxMonitoring.InitTab();
            cpxSmsNotification.InitTab();
            cpxUsers.InitTab(true);
            cpxSystemOptions.InitTab(Configurator.Logic.Device.Factory.DeviceModelFactory.GetDeviceModel(ENDeviceType.CPX200NWB));
            PrepareTabSMSLX20(evtConTable);
            PrepareTabAdvanced_CPX();
            PrepareTabRS232();
            PrepareTabPhoneLine(true, false, false, true, false, false);
            PrepareTabFirmware();
            PrepareTabRestriction(false, true);
            PrepareTabSecurity(false, false, true);
            PrepareTabCustom();
            chkAdvWatchGSMWyjSab.Visible = false;
            chkAdvWatchGSMWyjDod.Visible = false;
            chkAdvWatchGPRSWyjSab.Visible = false;
            chkAdvWatchGPRSWyjDod.Visible = false;
            chkAdvWatchGSMWyjDod2.Visible = false;
            chkAdvWatchGPRSWyjDod2.Visible = false;
        }
        /// <summary>
        /// CPX220NWB has no parameterless overload and orders its steps differently: monitoring is
        /// initialised before inputs and outputs, and SetAllControls runs between InitTabCPX and
        /// SelectTabsForDeviceType.
        /// </summary>
        private void PrepareTabs_CPX220NWB(bool resetUsers) {
            PrepareTabAccess(false, true);
            ArrayList evtConTable = Memory.LxDevice.getEvtConTableForDevice(ENDeviceType.CPX220NWB, false);
            cpxMonitoring.currentDeviceType = ENDeviceType.CPX220NWB;
            cpxMonitoring.InitTab();
            cpxInputsOutputs.InitTab();
            cpxInputsOutputs.InitTabCPX(_lxConfiguration.DeviceType, this);
            // Called only in this preparation, after the CPX init and before the tab selection for
            // the device type.
            SetAllControls();
            cpxInputsOutputs.SelectTabsForDeviceType(_lxConfiguration.DeviceType);
            cpxSmsNotification.InitTab();
            cpxUsers.InitTab(true);
            cpxSystemOptions.InitTab(Configurator.Logic.Device.Factory.DeviceModelFactory.GetDeviceModel(ENDeviceType.CPX220NWB));
            PrepareTabSMSLX20(evtConTable);
            PrepareTabAdvanced_CPX();
            PrepareTabRS232();
            PrepareTabPhoneLine(true, false, false, true, false, false);
            PrepareTabFirmware();
            PrepareTabRestriction(false, true);
            PrepareTabSecurity(false, false, true);
            PrepareTabCustom();
            chkAdvWatchGSMWyjSab.Visible = false;
            chkAdvWatchGSMWyjDod.Visible = false;
            chkAdvWatchGPRSWyjSab.Visible = false;
            chkAdvWatchGPRSWyjDod.Visible = false;
            chkAdvWatchGSMWyjDod2.Visible = false;
            chkAdvWatchGPRSWyjDod2.Visible = false;
        }
        /// <summary>
        /// LX20S reuses the LX20 event table and IO setup; its only difference from
        /// PrepareTabs_Lx20 is the fifth PhoneLine flag, which is true here.
        /// </summary>
        private void PrepareTabs_Lx20S()
        {
            PrepareTabAccess(false, false);
            ArrayList evtConTable = Memory.LxDevice.getEvtConTableForDevice(ENDeviceType.LX20, true);
            PrepareTabInputOutputLX20(evtConTable, false, true, 4, false);
            PrepareTabSMSLX20(evtConTable);
            PrepareTabMonitoring(evtConTable, false, true, false);
            PrepareTabAdvanced(false, true, true);
            PrepareTabRS232();
            PrepareTabPhoneLine(true, false, false, true, true, true);
            PrepareTabFirmware();
            PrepareTabRestriction(false, false);
            PrepareTabSecurity(true, true, true);
            PrepareTabCustom();
        }
        /// <summary>
        /// LX20G fetches its own event table and passes true and 2 to the LX20 IO helper. It is the
        /// only preparation here that calls PrepareTabDialer, which gets the same event table as
        /// the IO, SMS and monitoring tabs. It also sets the first flag of Advanced and Restriction
        /// and the second PhoneLine flag to true.
        /// </summary>
        private void PrepareTabs_Lx20G()
        {
            PrepareTabAccess(false, false);
            ArrayList evtConTable = Memory.LxDevice.getEvtConTableForDevice(ENDeviceType.LX20G, true);
            PrepareTabInputOutputLX20(evtConTable, true, true, 2, false);
            PrepareTabSMSLX20(evtConTable);
            // Monitoring uses the LX20G variant, with its first flag true where the other LX
            // models pass false.
            PrepareTabMonitoringLX20G(evtConTable, true, true, false);
            PrepareTabAdvanced(true, true, true);
            PrepareTabRS232();
            PrepareTabPhoneLine(true, true, false, true, true, true);
            PrepareTabDialer(evtConTable);
            PrepareTabFirmware();
            PrepareTabRestriction(true, false);
            PrepareTabSecurity(true, true, true);
            PrepareTabCustom();
        }
    }
}
