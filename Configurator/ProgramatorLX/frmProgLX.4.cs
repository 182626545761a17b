/*
 * Fills and resets the inputs and outputs pages of the device configuration form. Each
 * device-specific preparer selects one configuration group, sets default values, and then calls
 * the shared builders for outputs, partitions and input tests, passing the device's input and
 * output counts. Every builder turns the skipTmp flag into one of two list shapes. When it is
 * true, one extra numbered input is added and no tamper entry appears. When it is false, the
 * numbered inputs are followed by, or preceded by, a tamper entry. The radio and checkbox handlers
 * at the end enable or disable related controls, and they reset delay values only when the form is
 * not loading.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing.Printing;
using Microsoft.Win32;
using System.Drawing;
using System.Xml.Serialization;
using System.Media;
using ProgramatorLX.Forms;
using ProgramatorLX.Forms.Controls;
using ProgramatorLX.Forms.Controls.InputsOutputs;
using Memory;
using ZedGraph;

namespace ProgramatorLX
{
    public partial class frmProgLX : Form
    {

        #region "Wejscia/Wyjscia"

        /// <summary>
        /// Przygotowuje zakladke partycji
        /// </summary>
        /// <param name="inputCount_"></param>
        private void PrepareTabPartitions(int inputCount_, bool skipTmp)
        {
            // Rebuilds the input lists and the arm-input choices for both partitions, starting
            // from empty lists, so the method can be called again when the device changes without
            // leaving stale entries.
            chklstIOPart1Inputs.Items.Clear();
            chklstIOPart1InputsDelayed.Items.Clear();
            this.cmbexIOPart1ArmInput.Items.Clear();

            chklstIOPart2Inputs.Items.Clear();
            chklstIOPart2InputsDelayed.Items.Clear();
            this.cmbexIOPart2ArmInput.Items.Clear();

            int inputCount;
            // With skipTmp the count grows by one to take the place of the tamper entry. For
            // example, inputCount_ = 4 with skipTmp gives Input 1..5. Without it, the lists show
            // Input 1..4 followed by Tamper. Either way the list has five entries.
            if (skipTmp)
                inputCount = inputCount_ + 1;
            else
                inputCount = inputCount_;

            for (int i = 1; i <= inputCount; i++)
            {
                chklstIOPart1Inputs.Items.Add(new CheckedListBoxEx.CheckedListBoxItem(ResourceConstans.InputX.Replace("{0}", i.ToString()), false));
                chklstIOPart1InputsDelayed.Items.Add(new CheckedListBoxEx.CheckedListBoxItem(ResourceConstans.InputX.Replace("{0}", i.ToString()), false));
            }
            // In the partition lists, the tamper entry is appended after the numbered inputs, so
            // its index equals the number of numbered inputs.
            if (!skipTmp)
            {
                chklstIOPart1Inputs.Items.Add(new CheckedListBoxEx.CheckedListBoxItem(ResourceConstans.Tamper, false));
                chklstIOPart1InputsDelayed.Items.Add(new CheckedListBoxEx.CheckedListBoxItem(ResourceConstans.Tamper, false));
            }

            // The blank first entry means "no arm input". Setting SelectedIndex to 0 below selects
            // that blank, and the numbered inputs start at combo index 1.
            cmbexIOPart1ArmInput.Items.Add("");
            for (int i = 1; i <= inputCount; i++)
            {
                cmbexIOPart1ArmInput.Items.Add(ResourceConstans.InputX.Replace("{0}", i.ToString()));
            }
            if (!skipTmp)
            {
                cmbexIOPart1ArmInput.Items.Add(ResourceConstans.Tamper);
            }
            // Restores the partition's arm and disarm delay defaults, with both checkboxes cleared
            // and both delays set to 30.
            cmbexIOPart1ArmInput.SelectedIndex = 0;
            chkIOPart1ArmDelay.Checked = false;
            nudIOPart1ArmDelay.Value = 30;
            chkIOPart1DisarmDelay.Checked = false;
            nudIOPart1DisarmDelay.Value = 30;


            // Partition 2 gets the same entries and defaults as partition 1, so an item at a given
            // index means the same input in both partitions.
            for (int i = 1; i <= inputCount; i++)
            {
                chklstIOPart2Inputs.Items.Add(new CheckedListBoxEx.CheckedListBoxItem(ResourceConstans.InputX.Replace("{0}", i.ToString()), false));
                chklstIOPart2InputsDelayed.Items.Add(new CheckedListBoxEx.CheckedListBoxItem(ResourceConstans.InputX.Replace("{0}", i.ToString()), false));
            }
            if (!skipTmp)
            {
                chklstIOPart2Inputs.Items.Add(new CheckedListBoxEx.CheckedListBoxItem(ResourceConstans.Tamper, false));
                chklstIOPart2InputsDelayed.Items.Add(new CheckedListBoxEx.CheckedListBoxItem(ResourceConstans.Tamper, false));
            }

            cmbexIOPart2ArmInput.Items.Clear();
            cmbexIOPart2ArmInput.Items.Add("");
            for (int i = 1; i <= inputCount; i++)
            {
                cmbexIOPart2ArmInput.Items.Add(ResourceConstans.InputX.Replace("{0}", i.ToString()));
            }
            if (!skipTmp)
            {
                cmbexIOPart2ArmInput.Items.Add(ResourceConstans.Tamper);
            }
            cmbexIOPart2ArmInput.SelectedIndex = 0;
            chkIOPart2ArmDelay.Checked = false;
            nudIOPart2ArmDelay.Value = 30;
            chkIOPart2DisarmDelay.Checked = false;
            nudIOPart2DisarmDelay.Value = 30;

        }

        /// <summary>
        /// Przygotowuje zakladke wyjsc
        /// </summary>
        /// <param name="convTable"></param>
        /// <param name="inputs_"></param>
        private void PrepareTabOutputs(ArrayList convTable, bool showAux2, int inputs_, bool showModemEvents, bool showServer, bool showAux1, bool skipTmp)
        {
            // Convenience overload for callers that do not give a phone-number count. It passes 1,
            // which selects the single-number CLIP layout when modem events are shown.
            this.PrepareTabOutputs(convTable, showAux2, inputs_, showModemEvents, showServer, showAux1, skipTmp, 1);
        }

        private void PrepareTabOutputs(ArrayList convTable, bool showAux2, int inputs_, bool showModemEvents, bool showServer, bool showAux1, bool skipTmp, int howManyPhoneNumbers)
        {
            // The two auxiliary output pages follow the caller's flags. The steerage page is
            // passed to showHideTabs twice, first with false and then with true.
            showHideTabs(tabControlIO, tabPageIOOutputAux1, showAux1);
            showHideTabs(tabControlIO, tabPageIOOutputAux2, showAux2);
            showHideTabs(tabControlIO, tabPageIOOutputSteerage, false);
            showHideTabs(tabControlIO, tabPageIOOutputSteerage, true);

            // Same skipTmp rule as for the partitions. One extra numbered input is added, and no
            // tamper row appears.
            int inputCount;
            if (skipTmp)
                inputCount = inputs_ + 1;
            else
                inputCount = inputs_;

            // Wyjscie Sab
            chkIOOutputSabNoServ.Checked = false;
            chkIOOutputSabNoGSM.Checked = false;
            chkIOOutputSabCLIP.Checked = false;
            chkIOOutputSabInputs.Checked = false;
            // The CLIP phone-number row control gets one row per phone number. This count is set
            // before the layout branch below checks it, so an invalid count is assigned before the
            // exception is thrown.
            txtRowsIOOutputSabCLIP.Count = howManyPhoneNumbers;

            // Old rows are cleared, and the new rows are added between the two disableEnableDGV
            // calls.
            dgvIOOutputSab.Rows.Clear();
            disableEnableDGV(dgvIOOutputSab, true);
            // Each new row's condition cell starts with bsOutputs[1], an item of the same list
            // bound as the column's data source. This keeps the cell value among the column's
            // choices.
            colIOOutputSabCondition.DataSource = bsOutputs;
            // Unlike the partition lists, the tamper row comes first here, so numbered inputs
            // start at row 1 when skipTmp is false and at row 0 when it is true.
            if (!skipTmp)
                dgvIOOutputSab.Rows.Add(new object[] { ResourceConstans.Tamper, bsOutputs[1] });
            for (int i = 1; i <= inputCount; i++)
            {
                dgvIOOutputSab.Rows.Add(new object[] { ResourceConstans.InputX.Replace("{0}", i.ToString()), bsOutputs[1] });
            }
            disableEnableDGV(dgvIOOutputSab, false);
            // The no-GSM and CLIP options and the phone-number rows are only shown when modem
            // events apply. The no-service and inputs checkboxes stay visible.
            chkIOOutputSabNoGSM.Visible = chkIOOutputSabCLIP.Visible = txtRowsIOOutputSabCLIP.Visible = showModemEvents;

            // Wyjscie Dodatkowe
            chkIOOutputAux1NoServ.Checked = false;
            chkIOOutputAux1NoGSM.Checked = false;
            chkIOOutputAux1CLIP.Checked = false;
            chkIOOutputAux1Inputs.Checked = false;
            txtRowsIOOutputAux1CLIP.Count = howManyPhoneNumbers;

            dgvIOOutputAux1.Rows.Clear();
            disableEnableDGV(dgvIOOutputAux1, true);
            colIOOutputAux1Condition.DataSource = bsOutputs;
            if (!skipTmp)
                dgvIOOutputAux1.Rows.Add(new object[] { ResourceConstans.Tamper, bsOutputs[1] });
            for (int i = 1; i <= inputCount; i++)
            {
                dgvIOOutputAux1.Rows.Add(new object[] { ResourceConstans.InputX.Replace("{0}", i.ToString()), bsOutputs[1] });
            }
            disableEnableDGV(dgvIOOutputAux1, false);
            chkIOOutputAux1NoGSM.Visible = chkIOOutputAux1CLIP.Visible = txtRowsIOOutputAux1CLIP.Visible = showModemEvents;

            // Wyjscie Dodatkowe
            chkIOOutputAux2NoServ.Checked = false;
            chkIOOutputAux2NoGSM.Checked = false;
            chkIOOutputAux2CLIP.Checked = false;
            chkIOOutputAux2Inputs.Checked = false;
            txtRowsIOOutputAux2CLIP.Count = howManyPhoneNumbers;

            dgvIOOutputAux2.Rows.Clear();
            disableEnableDGV(dgvIOOutputAux2, true);
            colIOOutputAux2Condition.DataSource = bsOutputs;
            if (!skipTmp)
                dgvIOOutputAux2.Rows.Add(new object[] { ResourceConstans.Tamper, bsOutputs[1] });
            for (int i = 1; i <= inputCount; i++)
            {
                dgvIOOutputAux2.Rows.Add(new object[] { ResourceConstans.InputX.Replace("{0}", i.ToString()), bsOutputs[1] });
            }
            disableEnableDGV(dgvIOOutputAux2, false);
            chkIOOutputAux2NoGSM.Visible = chkIOOutputAux2CLIP.Visible = txtRowsIOOutputAux2CLIP.Visible = showModemEvents;

            // jesli nie jest wlaczony modem to schowaj 2 lewe checkboxy i podniesc DGV o wysokosc wiersza
            if (!showModemEvents)
            {
                // Zeby mial to samo polozenie co CLIP
                chkIOOutputSabInputs.Top = chkIOOutputSabNoGSM.Top;
                // With modem events hidden, the inputs checkbox takes over the slot of the hidden
                // no-GSM checkbox, and the grid takes over the slot of the CLIP checkbox. This
                // closes the gap left by the hidden controls. These positions are read from the
                // current Top values of sibling controls, so the result depends on where earlier
                // calls left them.
                dgvIOOutputSab.Top = chkIOOutputSabCLIP.Top;

                chkIOOutputAux1Inputs.Top = chkIOOutputAux1NoGSM.Top;
                dgvIOOutputAux1.Top = chkIOOutputAux1CLIP.Top;

                chkIOOutputAux2Inputs.Top = chkIOOutputAux2NoGSM.Top;
                dgvIOOutputAux2.Top = chkIOOutputAux2CLIP.Top;
            }
            else
            {
                // For one phone number, the vertical step is NoGSM.Top minus NoServ.Top. With
                // NoServ at 10 and NoGSM at 35, the step is 25. CLIP moves to 60, its number box
                // sits 2 px higher at 58 at a fixed left and width, the inputs checkbox goes to
                // 85, and the grid goes to 110.
                if (howManyPhoneNumbers == 1)
                {
                    chkIOOutputSabCLIP.Top = chkIOOutputSabNoGSM.Top + (chkIOOutputSabNoGSM.Top - chkIOOutputSabNoServ.Top);
                    txtRowsIOOutputSabCLIP.Top = chkIOOutputSabCLIP.Top - 2;
                    txtRowsIOOutputSabCLIP.Left = 371;
                    txtRowsIOOutputSabCLIP.Width = 114;
                    chkIOOutputSabInputs.Top = chkIOOutputSabCLIP.Top + (chkIOOutputSabCLIP.Top - chkIOOutputSabNoGSM.Top);
                    dgvIOOutputSab.Top = chkIOOutputSabInputs.Top + (chkIOOutputSabCLIP.Top - chkIOOutputSabNoGSM.Top);

                    chkIOOutputAux1CLIP.Top = chkIOOutputAux1NoGSM.Top + (chkIOOutputAux1NoGSM.Top - chkIOOutputAux1NoServ.Top);
                    txtRowsIOOutputAux1CLIP.Top = chkIOOutputAux1CLIP.Top - 2;
                    txtRowsIOOutputAux1CLIP.Left = 371;
                    txtRowsIOOutputAux1CLIP.Width = 114;
                    chkIOOutputAux1Inputs.Top = chkIOOutputAux1CLIP.Top + (chkIOOutputAux1CLIP.Top - chkIOOutputAux1NoGSM.Top);
                    dgvIOOutputAux1.Top = chkIOOutputAux1Inputs.Top + (chkIOOutputAux1CLIP.Top - chkIOOutputAux1NoGSM.Top);

                    chkIOOutputAux2CLIP.Top = chkIOOutputAux2NoGSM.Top + (chkIOOutputAux2NoGSM.Top - chkIOOutputAux2NoServ.Top);
                    txtRowsIOOutputAux2CLIP.Top = chkIOOutputAux2CLIP.Top - 2;
                    txtRowsIOOutputAux2CLIP.Left = 371;
                    txtRowsIOOutputAux2CLIP.Width = 114;
                    chkIOOutputAux2Inputs.Top = chkIOOutputAux2CLIP.Top + (chkIOOutputAux2CLIP.Top - chkIOOutputAux2NoGSM.Top);
                    dgvIOOutputAux2.Top = chkIOOutputAux2Inputs.Top + (chkIOOutputAux2CLIP.Top - chkIOOutputAux2NoGSM.Top);
                }
                else if (howManyPhoneNumbers > 1)
                {
                    // For several phone numbers, the inputs checkbox and the grid each move one
                    // step below no-GSM. CLIP then goes under the grid, leaving the same gap that
                    // separates the grid from the inputs checkbox. The number rows go one step
                    // below CLIP, aligned with the grid's left edge. For example, with a step of
                    // 25 and NoGSM at 35, the inputs checkbox goes to 60 and the grid to 85. If
                    // the inputs checkbox is 17 high, the gap is 8. If the grid is 150 high, CLIP
                    // goes to 243 and the rows to 268.
                    int leftDGV = dgvIOOutputSab.Left;
                    chkIOOutputSabInputs.Top = chkIOOutputSabNoGSM.Top + (chkIOOutputSabNoGSM.Top - chkIOOutputSabNoServ.Top);
                    dgvIOOutputSab.Top = chkIOOutputSabInputs.Top + (chkIOOutputSabNoGSM.Top - chkIOOutputSabNoServ.Top);
                    chkIOOutputSabCLIP.Top = dgvIOOutputSab.Bottom + (dgvIOOutputSab.Top - chkIOOutputSabInputs.Bottom);
                    txtRowsIOOutputSabCLIP.Top = chkIOOutputSabCLIP.Top + (chkIOOutputSabNoGSM.Top - chkIOOutputSabNoServ.Top);
                    txtRowsIOOutputSabCLIP.Width = 214;
                    txtRowsIOOutputSabCLIP.Left = leftDGV;

                    chkIOOutputAux1Inputs.Top = chkIOOutputAux1NoGSM.Top + (chkIOOutputAux1NoGSM.Top - chkIOOutputAux1NoServ.Top);
                    dgvIOOutputAux1.Top = chkIOOutputAux1Inputs.Top + (chkIOOutputAux1NoGSM.Top - chkIOOutputAux1NoServ.Top);
                    chkIOOutputAux1CLIP.Top = dgvIOOutputAux1.Bottom + (dgvIOOutputAux1.Top - chkIOOutputAux1Inputs.Bottom);
                    txtRowsIOOutputAux1CLIP.Top = chkIOOutputAux1CLIP.Top + (chkIOOutputAux1NoGSM.Top - chkIOOutputAux1NoServ.Top);
                    txtRowsIOOutputAux1CLIP.Width = 214;
                    txtRowsIOOutputAux1CLIP.Left = leftDGV;

                    chkIOOutputAux2Inputs.Top = chkIOOutputAux2NoGSM.Top + (chkIOOutputAux2NoGSM.Top - chkIOOutputAux2NoServ.Top);
                    dgvIOOutputAux2.Top = chkIOOutputAux2Inputs.Top + (chkIOOutputAux2NoGSM.Top - chkIOOutputAux2NoServ.Top);
                    chkIOOutputAux2CLIP.Top = dgvIOOutputAux2.Bottom + (dgvIOOutputAux2.Top - chkIOOutputAux2Inputs.Bottom);
                    txtRowsIOOutputAux2CLIP.Top = chkIOOutputAux2CLIP.Top + (chkIOOutputAux2NoGSM.Top - chkIOOutputAux2NoServ.Top);
                    txtRowsIOOutputAux2CLIP.Width = 214;
                    txtRowsIOOutputAux2CLIP.Left = leftDGV;
                }
                else
                {
                    // A count of zero or less is rejected only when modem events are shown. With
                    // modem events hidden, this check is never reached.
                    throw new Exception("Nieprawidlowa liczba numerów telefonow!");
                }
            }

            // The no-service condition can only be ticked for all three outputs when the device
            // supports a server.
            chkIOOutputSabNoServ.Enabled = chkIOOutputAux1NoServ.Enabled = chkIOOutputAux2NoServ.Enabled = showServer;

            // Wyjscia
            string zalaczone = "[" + ResourceConstans.ZalaczoneSkrot + "] ";
            // These bracketed prefixes tell apart the two rows made for an event that has separate
            // on and off ids.
            string wylaczone = "[" + ResourceConstans.WylaczoneSkrot + "] ";
            // Each element of convTable is cast to event_info by the foreach, so any other element
            // type raises an InvalidCastException. Only events meant for the IO page that are not
            // output events get a row.
            dgvOutputsControl.Rows.Clear();
            foreach (event_info ei in convTable)
            {
                // An event whose on and off ids are equal gets one unprefixed row. Otherwise it
                // gets an on row and an off row. The three output columns start at the first
                // control option, and the last column holds the event id for that row.
                if (ei.showOnIO() && !ei.IsOutputEvent())
                {
                    if (ei.evt_id_on == ei.evt_id_off)
                        dgvOutputsControl.Rows.Add(new object[] { ei.evt_name, _bsOutputsControl[0], _bsOutputsControl[0], _bsOutputsControl[0], ei.evt_id_on });
                    else
                    {
                        // The on row keeps evt_id_on and the off row keeps evt_id_off, so each row
                        // maps to exactly one event id.
                        dgvOutputsControl.Rows.Add(new object[] { zalaczone + ei.evt_name, _bsOutputsControl[0], _bsOutputsControl[0], _bsOutputsControl[0], ei.evt_id_on });
                        dgvOutputsControl.Rows.Add(new object[] { wylaczone + ei.evt_name, _bsOutputsControl[0], _bsOutputsControl[0], _bsOutputsControl[0], ei.evt_id_off });
                    }
                }
            }

            // The Aux2 and Aux1 columns and their reset buttons follow the same flags as the
            // auxiliary output pages. The control timer is reset to its default of 60.
            btnOutputsControlAux2Reset.Visible = showAux2;
            colOutputsControlAux2.Visible = showAux2;
            btnOutputsControlAux1Reset.Visible = showAux1;
            colOutputsControlAux1.Visible = showAux1;
            nudOutputsControlTimer.Value = 60;
        }

        /// <summary>
        /// Przygotowuje zakladke INFORMACJE DODATKOWE dla LX20
        /// </summary>
        /// <param name="convTable"></param>
        private void PrepareTabInputOutputLX20(ArrayList convTable, bool showAux2, bool showModemEvents, int inputCount, bool skipTmp)
        {
            // Prepares the IO pages for LX20. It shows only the LX20 group, resets every per-input
            // setting, and then rebuilds the outputs, partitions and input tests, with the test
            // page shown.
            tabControlIO.SelectedTab = tabPageIOInputs;

            grpIOConfiguration.Visible = false;
            grpIOConfigurationL2N.Visible = false;
            grpIOConfigurationLX20.Visible = true;
            grpIOConfigurationLX20.BringToFront();

            // Wlasciwosci ogolne
            rdoIOSabotazMotostab.Checked = rdoIOWyjscieDodMonostab.Checked = rdoIOWyjscieDod2Monostab.Checked = true;
            // The delay values are set after the radios change. If any Bistab handler runs as a
            // result, these explicit defaults still end up in place.
            nudIOSabotaz.Value = 30;
            nudIOWyjscieDod.Value = 60;
            nudIOWyjscieDod2.Value = 60;

            // Wejscia
            // Polaryzacja
            rdoIOInput1NCLX20.Checked = true;
            // Every input, including tamper, starts with the NC polarity radio selected, a delay
            // of 400, and no lock.
            rdoIOInput2NCLX20.Checked = true;
            rdoIOInput3NCLX20.Checked = true;
            rdoIOInput4NCLX20.Checked = true;
            rdoIOInputTNCLX20.Checked = true;

            // Opoznienie
            nudIOInput1OpoznienieLX20.Value = 400;
            nudIOInput2OpoznienieLX20.Value = 400;
            nudIOInput3OpoznienieLX20.Value = 400;
            nudIOInput4OpoznienieLX20.Value = 400;
            nudIOInputTOpoznienieLX20.Value = 400;

            // Blokada
            chkIOInput1BlokadaLX20.Checked = false;
            chkIOInput2BlokadaLX20.Checked = false;
            chkIOInput3BlokadaLX20.Checked = false;
            chkIOInput4BlokadaLX20.Checked = false;
            chkIOInputTBlokadaLX20.Checked = false;

            // Blokada tym.
            chkIOInput1BlokadaTymczLX20.Checked = false;
            chkIOInput2BlokadaTymczLX20.Checked = false;
            chkIOInput3BlokadaTymczLX20.Checked = false;
            chkIOInput4BlokadaTymczLX20.Checked = false;
            chkIOInputTBlokadaTymczLX20.Checked = false;

            // Each row's lock-time and violation-lock fields start at 5 and 30 respectively.
            nudIOInput1BlokadaCzasLX20.Value = 5;
            nudIOInput2BlokadaCzasLX20.Value = 5;
            nudIOInput3BlokadaCzasLX20.Value = 5;
            nudIOInput4BlokadaCzasLX20.Value = 5;
            nudIOInputTBlokadaCzasLX20.Value = 5;
            nudIOInput1BlokadaNaruszeniaLX20.Value = 30;
            nudIOInput2BlokadaNaruszeniaLX20.Value = 30;
            nudIOInput3BlokadaNaruszeniaLX20.Value = 30;
            nudIOInput4BlokadaNaruszeniaLX20.Value = 30;
            nudIOInputTBlokadaNaruszeniaLX20.Value = 30;

            // Rows for inputs beyond inputCount are hidden. For example, inputCount = 2 shows
            // inputs 1 and 2 and hides 3 and 4. The tamper row is not affected by this.
            lblIOInput1LX20.Visible = pnlIOInput1LX20.Visible = chkIOInput1BlokadaLX20.Visible = inputCount > 0;
            lblIOInput2LX20.Visible = pnlIOInput2LX20.Visible = chkIOInput2BlokadaLX20.Visible = inputCount > 1;
            lblIOInput3LX20.Visible = pnlIOInput3LX20.Visible = chkIOInput3BlokadaLX20.Visible = inputCount > 2;
            lblIOInput4LX20.Visible = pnlIOInput4LX20.Visible = chkIOInput4BlokadaLX20.Visible = inputCount > 3;

            // Aux1 output is always shown for LX20, and server support is read from the current
            // configuration. skipTmp is passed through unchanged.
            PrepareTabOutputs(convTable, showAux2, inputCount, showModemEvents, _lxConfiguration.DeviceSupportsServer(), true/*wyjscia dodatkowe*/, skipTmp);
            PrepareTabPartitions(inputCount, skipTmp);
            // The test page gets three outputs when Aux2 is shown and two otherwise.
            PrepareTabInputTests(true, inputCount, showAux2 ? /*3 jeśli wyjscia Aux2 wlaczone*/3 : /*w przeciwnym przypadku 2*/2, skipTmp);
        }

        /// <summary>
        /// Przygotowuje zakladke INFORMACJE DODATKOWE dla LX20B
        /// </summary>
        /// <param name="convTable"></param>
        private void PrepareTabInputOutputLX20B(ArrayList convTable, bool showAux2, bool showModemEvents, int inputCount, int outputCount)
        {
            // Prepares the IO pages for LX20B. It uses the shared table group with the LX20B
            // device type, and the general output radios and delays are not reset here.
            tabControlIO.SelectedTab = tabPageIOInputs;

            grpIOConfiguration.Visible = false;
            grpIOConfigurationLX20.Visible = false;
            grpIOConfigurationL2N.Visible = true;
            grpIOConfigurationL2N.BringToFront();
            grpIOConfiguration.Visible = false;
            // The device type is set on the input table before the lists are rebuilt.
            inputConfigControlTableControl1.DeviceType =  ProgramatorLX.Forms.Controls.InputsOutputs.InputConfigControlTableControl.DeviceTypeKind.LX20B;
            // LX20B always uses the no-tamper shape: skipTmp is true for all three builders, and
            // the input test page is hidden.
            PrepareTabOutputs(convTable, showAux2, inputCount, showModemEvents, _lxConfiguration.DeviceSupportsServer(), /*wyjscia dodatkowe*/true, true);
            PrepareTabPartitions(inputCount, true);
            PrepareTabInputTests(false, inputCount, outputCount, true);
        }

        /// <summary>
        /// Przygotowuje zakladke INFORMACJE DODATKOWE dla L2
        /// </summary>
        /// <param name="convTable"></param>
        private void PrepareTabInputOutputL2N(ArrayList convTable, bool showAux1, bool showAux2, bool showModemEvents, int inputCount, int outputCount)
        {
            // Prepares the IO pages for L2N. It shows the shared table group, sets the L2N device
            // type, and resets the general output settings.
            tabControlIO.SelectedTab = tabPageIOInputs;

            grpIOConfiguration.Visible = false;
            grpIOConfigurationLX20.Visible = false;
            grpIOConfigurationL2N.Visible = true;
            grpIOConfigurationL2N.BringToFront();
            grpIOConfiguration.Visible = false;
            inputConfigControlTableControl1.DeviceType = ProgramatorLX.Forms.Controls.InputsOutputs.InputConfigControlTableControl.DeviceTypeKind.L2N;

            // Wlasciwosci ogolne
            rdoIOSabotazMotostab.Checked = rdoIOWyjscieDodMonostab.Checked = rdoIOWyjscieDod2Monostab.Checked = true;
            // Sabotage and both auxiliary outputs start as monostable, with delays of 30, 60 and
            // 60.
            nudIOSabotaz.Value = 30;
            nudIOWyjscieDod.Value = 60;
            nudIOWyjscieDod2.Value = 60;

            // Aux1 visibility comes from the caller. All builders use the no-tamper shape, and the
            // input test page is hidden.
            PrepareTabOutputs(convTable, showAux2, inputCount, showModemEvents, _lxConfiguration.DeviceSupportsServer(), /*wyjscia dodatkowe*/showAux1, true);
            PrepareTabPartitions(inputCount, true);
            PrepareTabInputTests(false, inputCount, outputCount, true);
        }

        /// <summary>
        /// Przygotowuje zakladke INFORMACJE DODATKOWE dla PX200N-B
        /// </summary>
        /// <param name="convTable"></param>
        private void PrepareTabInputOutputPX200NB(ArrayList convTable, bool showAux1, bool showAux2, bool showModemEvents, int inputCount, int outputCount)
        {
            // Only selects the inputs page and shows the shared table group. No device type,
            // defaults, lists or grids are set here, so they keep what an earlier preparation
            // left.
            tabControlIO.SelectedTab = tabPageIOInputs;

            grpIOConfiguration.Visible = false;
            grpIOConfigurationLX20.Visible = false;
            grpIOConfigurationL2N.Visible = true;
            grpIOConfigurationL2N.BringToFront();
        }

        /// <summary>
        /// Przygotowuje zakladke INFORMACJE DODATKOWE dla L2N-B
        /// </summary>
        /// <param name="convTable"></param>
        private void PrepareTabInputOutputL2NB(ArrayList convTable, bool showAux1, bool showAux2, bool showModemEvents, int inputCount, int outputCount)
        {
            // Prepares the IO pages for L2N-B. It follows the same steps as L2N, but the table is
            // set to the LX2NB device type.
            tabControlIO.SelectedTab = tabPageIOInputs;

            grpIOConfiguration.Visible = false;
            grpIOConfigurationLX20.Visible = false;
            grpIOConfigurationL2N.Visible = true;
            grpIOConfigurationL2N.BringToFront();
            inputConfigControlTableControl1.DeviceType = InputConfigControlTableControl.DeviceTypeKind.LX2NB;

            // Wlasciwosci ogolne
            rdoIOSabotazMotostab.Checked = rdoIOWyjscieDodMonostab.Checked = rdoIOWyjscieDod2Monostab.Checked = true;
            nudIOSabotaz.Value = 30;
            nudIOWyjscieDod.Value = 60;
            nudIOWyjscieDod2.Value = 60;

            PrepareTabOutputs(convTable, showAux2, inputCount, showModemEvents, _lxConfiguration.DeviceSupportsServer(), /*wyjscia dodatkowe*/showAux1, true);
            PrepareTabPartitions(inputCount, true);
            PrepareTabInputTests(false, inputCount, outputCount, true);
        }

        /// <summary>
        /// Przygotowuje zakladke INFORMACJE DODATKOWE dla EPX400
        /// </summary>
        /// <param name="convTable"></param>
        private void PrepareTabInputOutputEPX400(ArrayList convTable, bool showAux1, bool showAux2, bool showModemEvents, int inputCount, int outputCount)
        {
            // Prepares the IO pages for EPX400. It removes the relay page, which the LX-1NB-5L
            // preparer adds.
            tabControlIO.SelectedTab = tabPageIOInputs;
            HideTabPage(tabControlIO, tabLXRelay);
            grpIOConfiguration.Visible = false;
            grpIOConfigurationLX20.Visible = false;
            grpIOConfigurationL2N.Visible = true;
            grpIOConfigurationL2N.BringToFront();
            inputConfigControlTableControl1.DeviceType = InputConfigControlTableControl.DeviceTypeKind.EPX400;

            // Wlasciwosci ogolne
            rdoIOSabotazMotostab.Checked = rdoIOWyjscieDodMonostab.Checked = rdoIOWyjscieDod2Monostab.Checked = true;
            nudIOSabotaz.Value = 30;
            nudIOWyjscieDod.Value = 60;
            nudIOWyjscieDod2.Value = 60;

            // One is taken off inputCount, and each builder adds it back because skipTmp is true.
            // For example, inputCount = 8 is passed on as 7, and the lists show Input 1..8 with no
            // tamper entry.
            PrepareTabOutputs(convTable, showAux2, inputCount - 1, showModemEvents, _lxConfiguration.DeviceSupportsServer(), /*wyjscia dodatkowe*/showAux1, true);
            PrepareTabPartitions(inputCount - 1, true);
            PrepareTabInputTests(false, inputCount - 1, outputCount, true);
        }

        /// <summary>
        /// Removes page from TabControl if it is visible there
        /// </summary>
        /// <param name="container"></param>
        /// <param name="page"></param>
        private void HideTabPage(TabControl container, TabPage page)
        {
            // Removes the page only when it is present, so hiding an already hidden page does
            // nothing.
            bool shouldRemove = container.TabPages.Contains(page);
            if (shouldRemove)
                tabControlIO.TabPages.Remove(page);
        }

        /// <summary>
        /// Adds page to TabControl if it is not there yet
        /// </summary>
        /// <param name="container"></param>
        /// <param name="page"></param>
        private void ShowTabPage(TabControl container, TabPage page)
        {
            // Adds the page only when it is absent, so repeated calls never add a page twice.
            // Re-added pages go to the end of the tab list.
            bool shouldShow = container.TabPages.Contains(page);
            if (!shouldShow)
                tabControlIO.TabPages.Add(page);
        }

        /// <summary>
        /// Przygotowuje zakladke INFORMACJE DODATKOWE dla LX-1NB-5L
        /// </summary>
        /// <param name="convTable"></param>
        private void PrepareTabInputOutputLX1NB5L(ArrayList convTable, bool showAux1, bool showAux2, bool showModemEvents, int inputCount, int outputCount)
        {
            // Prepares the IO pages for LX-1NB-5L. This is the only preparer shown that adds the
            // relay page and initialises its control before the inputs page is selected.
            ShowTabPage(tabControlIO, tabLXRelay);
            ctrl_lX2NBGRelay.Init();
            tabControlIO.SelectedTab = tabPageIOInputs;

            grpIOConfiguration.Visible = false;
            grpIOConfigurationLX20.Visible = false;
            grpIOConfigurationL2N.Visible = true;
            grpIOConfigurationL2N.BringToFront();
            // The input table is given the input count before the device type is set.
            inputConfigControlTableControl1.Visibility = inputCount; 
            inputConfigControlTableControl1.DeviceType =  ProgramatorLX.Forms.Controls.InputsOutputs.InputConfigControlTableControl.DeviceTypeKind.LX1NB5L;


            // Wlasciwosci ogolne
            rdoIOSabotazMotostab.Checked = rdoIOWyjscieDodMonostab.Checked = rdoIOWyjscieDod2Monostab.Checked = true;
            nudIOSabotaz.Value = 30;
            nudIOWyjscieDod.Value = 60;
            nudIOWyjscieDod2.Value = 60;

            PrepareTabOutputs(convTable, showAux2, inputCount, showModemEvents, _lxConfiguration.DeviceSupportsServer(), /*wyjscia dodatkowe*/showAux1, true);
            PrepareTabPartitions(inputCount, true);
            PrepareTabInputTests(false, inputCount, outputCount, true);
        }

        /// <summary>
        /// Przygotowuje zakladke informacji dodatkowych
        /// </summary>
        /// <param name="showTab"></param>
        /// <param name="outputCount"></param>
        private void PrepareTabInputTests(bool showTab, int inputCount_, int outputCount, bool skipTmp)
        {
            // Rebuilds the input test page's input and output checklists and resets the test
            // timing. showTab decides whether the page is shown at all.
            int inputCount;
            if (skipTmp)
                inputCount = inputCount_ + 1;
            else
                inputCount = inputCount_;

            // The page visibility is set first, and the lists are then refilled whether or not the
            // page is shown.
            showHideTabs(tabControlIO, tabInputTests, showTab);

            cblInputTestsInputs.Items.Clear();
            cblInputTestsOutputs.Items.Clear();

            // Here tamper is listed first, before the numbered inputs. With skipTmp, the extra
            // numbered input replaces it.
            if (!skipTmp)
                cblInputTestsInputs.Items.Add(ResourceConstans.Tamper);
            for (int i = 1; i <= inputCount; i++)
                cblInputTestsInputs.Items.Add(ResourceConstans.InputX.Replace("{0}", i.ToString()));

            // Outputs are numbered from 1. An outputCount of zero or less leaves the output list
            // empty.
            for (int i = 1; i <= outputCount; i++)
                cblInputTestsOutputs.Items.Add(ResourceConstans.OutputX.Replace("{0}", i.ToString()));

            // Restores the default test period of 4.8 and duration of 0.2, and puts both fields
            // back to black text.
            nuTestInputsPeriod.Value = 4.8M;
            nuTestInputsPeriod.ForeColor = Color.Black;
            nuTestInputsDuration.Value = 0.2M;
            nuTestInputsDuration.ForeColor = Color.Black;
        }

        /// <summary>
        /// Wlaczenie i wyłączenie blokady strefy dla LX20
        /// </summary>
        private void chkIOInput1Blokada_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking an input's lock checkbox disables that input's settings panel, and clearing
            // it enables the panel again. The handlers below do the same for inputs 2 to 8 and the
            // tamper input.
            pnlIOInput1.Enabled = !chkIOInput1Blokada.Checked;
        }
        private void chkIOInput2Blokada_CheckedChanged(object sender, EventArgs e)
        {
            pnlIOInput2.Enabled = !chkIOInput2Blokada.Checked;
        }
        private void chkIOInput3Blokada_CheckedChanged(object sender, EventArgs e)
        {
            pnlIOInput3.Enabled = !chkIOInput3Blokada.Checked;
        }
        private void chkIOInput4Blokada_CheckedChanged(object sender, EventArgs e)
        {
            pnlIOInput4.Enabled = !chkIOInput4Blokada.Checked;
        }
        private void chkIOInput5Blokada_CheckedChanged(object sender, EventArgs e)
        {
            pnlIOInput5.Enabled = !chkIOInput5Blokada.Checked;
        }
        private void chkIOInput6Blokada_CheckedChanged(object sender, EventArgs e)
        {
            pnlIOInput6.Enabled = !chkIOInput6Blokada.Checked;
        }
        private void chkIOInput7Blokada_CheckedChanged(object sender, EventArgs e)
        {
            pnlIOInput7.Enabled = !chkIOInput7Blokada.Checked;
        }
        private void chkIOInput8Blokada_CheckedChanged(object sender, EventArgs e)
        {
            pnlIOInput8.Enabled = !chkIOInput8Blokada.Checked;
        }
        private void chkIOInputTBlokada_CheckedChanged(object sender, EventArgs e)
        {
            pnlIOInputTamper.Enabled = !chkIOInputTBlokada.Checked;
        }

        private void rdoIOSabotazBistab_CheckedChanged(object sender, EventArgs e)
        {
            // A bistable sabotage output has no duration, so its field is disabled. When the user
            // switches mode, the value is forced to 0 for bistable and back to 30 for monostable.
            nudIOSabotaz.Enabled = !rdoIOSabotazBistab.Checked;
            // While _bLoading is set, the value is left untouched, so a value loaded from a
            // configuration is not overwritten when the radio is set.
            if (!_bLoading)
                nudIOSabotaz.Value = rdoIOSabotazBistab.Checked ? 0 : 30;
        }

        private void rdoIOWyjscieDodBilstab_CheckedChanged(object sender, EventArgs e)
        {
            // Same rule for the first auxiliary output: the field is disabled when bistable, and
            // outside loading the value becomes 0 for bistable and 60 for monostable.
            nudIOWyjscieDod.Enabled = !rdoIOWyjscieDodBilstab.Checked;
            if(!_bLoading)
                nudIOWyjscieDod.Value = rdoIOWyjscieDodBilstab.Checked ? 0 : 60;
        }

        private void rdoIOWyjscieDod2Bilstab_CheckedChanged(object sender, EventArgs e)
        {
            // Same rule for the second auxiliary output, with 0 for bistable and 60 for monostable
            // when the form is not loading.
            nudIOWyjscieDod2.Enabled = !rdoIOWyjscieDod2Bilstab.Checked;
            if (!_bLoading)
                nudIOWyjscieDod2.Value = rdoIOWyjscieDod2Bilstab.Checked ? 0 : 60;
        }

        #endregion
    }
}
