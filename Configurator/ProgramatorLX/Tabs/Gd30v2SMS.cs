/*
 * Moves SMS settings between a Memory.Device and this tab: fourteen message text boxes and a grid
 * of up to five forwarding entries, each a sender and a receiver. InitTab blanks every field,
 * PopulateGUI fills them from the device's parameters, and CreateMemory writes the current UI
 * state back as parameters. Prepare_Gd30v2SMS keeps the Add, Delete and Delete All buttons in step
 * with the grid. It runs after each change the code makes to the grid and on the grid's
 * SelectionChanged and CellEnter events. Every text box runs a TextChanged filter: the message
 * boxes pass through UICheck.striptoASCII, and the two forwarding number boxes pass through
 * UICheck.stripToNumber.
 */
using IConfigurationTab = Configurator.Tabs.IConfigurationTab;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Memory;
using ProgramatorLX.Localization;
using System.Globalization;

namespace ProgramatorLX.Tabs
{
    public partial class Gd30v2SMS : UserControl, IConfigurationTab
    {
        public Gd30v2SMS()
        {
            InitializeComponent();
        }

        #region IConfigurationTab Members

        /// <summary>
        /// The deviceModel argument is not read. Blanking the boxes also raises their TextChanged
        /// filters. Clearing the grid and then calling Prepare_Gd30v2SMS leaves Add enabled and
        /// Delete All disabled.
        /// </summary>
        public void InitTab(Configurator.Logic.Device.IDeviceModel deviceModel = null)
        {
            txtGd30v2SMSInput1.Text = "";
            txtGd30v2SMSInput2.Text = "";
            txtGd30v2SMSInput3.Text = "";
            txtGd30v2SMSInput4.Text = "";
            txtGd30v2SMSInput5.Text = "";
            txtGd30v2SMSInput6.Text = "";
            txtGd30v2SMSInput7.Text = "";
            txtGd30v2SMSInput8.Text = "";
            txtGd30v2SMSTamper.Text = "";
            txtGd30v2SMSTest.Text = "";

            txtGD30v2SmsFwNum.Text = "";
            txtGD30v2SmsFwRec.Text = "";
            txtGd30v2SMSPart1.Text = "";
            txtGd30v2SMSPart2.Text = "";

            dgvGD30v2SMSFw.Rows.Clear();
            Prepare_Gd30v2SMS();
        }

        public void InitLocale(System.Globalization.CultureInfo cu)
        {
            LocalizationUtils.ApplyResources(this, cu);
        }

        public void PopulateGUI(Memory.Device device)
        {
            UITools.PopulateGUI_setTxtBoxValue(device, new Memory.GD30V2_TAMPER_MESSAGE(""), txtGd30v2SMSTamper);
            UITools.PopulateGUI_setTxtBoxValue(device, new Memory.GD30V2_TEST_MESSAGE(""), txtGd30v2SMSTest);
            UITools.PopulateGUI_setTxtBoxValue(device, new Memory.GD30V2_INPUT_MESSAGE(1, ""), txtGd30v2SMSInput1);
            UITools.PopulateGUI_setTxtBoxValue(device, new Memory.GD30V2_INPUT_MESSAGE(2, ""), txtGd30v2SMSInput2);
            UITools.PopulateGUI_setTxtBoxValue(device, new Memory.GD30V2_INPUT_MESSAGE(3, ""), txtGd30v2SMSInput3);
            UITools.PopulateGUI_setTxtBoxValue(device, new Memory.GD30V2_INPUT_MESSAGE(4, ""), txtGd30v2SMSInput4);
            UITools.PopulateGUI_setTxtBoxValue(device, new Memory.GD30V2_INPUT_MESSAGE(5, ""), txtGd30v2SMSInput5);
            UITools.PopulateGUI_setTxtBoxValue(device, new Memory.GD30V2_INPUT_MESSAGE(6, ""), txtGd30v2SMSInput6);
            UITools.PopulateGUI_setTxtBoxValue(device, new Memory.GD30V2_INPUT_MESSAGE(7, ""), txtGd30v2SMSInput7);
            UITools.PopulateGUI_setTxtBoxValue(device, new Memory.GD30V2_INPUT_MESSAGE(8, ""), txtGd30v2SMSInput8);

            UITools.PopulateGUI_setTxtBoxValue(device, new Memory.GD30V2_PARTITION1_MESSAGE(""), txtGd30v2SMSPart1);
            UITools.PopulateGUI_setTxtBoxValue(device, new Memory.GD30V2_PARTITION2_MESSAGE(""), txtGd30v2SMSPart2);


            dgvGD30v2SMSFw.Rows.Clear();
            // Slots 1 to 5 match the five slots that CreateMemory writes and the five-row limit
            // enforced by Prepare_Gd30v2SMS.
            for (int i = 1; i <= 5; i++)
            {
                Memory.GD30V2_SMS_FORWARD_RECEIVER smsRec = new Memory.GD30V2_SMS_FORWARD_RECEIVER(i, "");
                Memory.GD30V2_SMS_FORWARD_SENDER smsSender = new Memory.GD30V2_SMS_FORWARD_SENDER(i, "");
                // A slot is shown only when both its receiver and sender parameters are read from
                // the device and the trimmed receiver is not empty. An empty sender is allowed.
                if (device.GetParam(smsRec) && device.GetParam(smsSender))
                {
                    string strRec = smsRec.Get().Trim();
                    string strSender = smsSender.Get().Trim();
                    if (strRec != "")
                    {
                        // The first cell holds the device slot number, not the row position, so
                        // the numbers can skip. For example, if only slots 1 and 3 are filled, the
                        // rows show 1 and 3.
                        dgvGD30v2SMSFw.Rows.Add(i, strSender, strRec);
                    }
                }
            }
            Prepare_Gd30v2SMS();

        }

        public void CreateMemory(Memory.Device deviceRet)
        {
            Memory.GD30V2_TAMPER_MESSAGE tamper = new Memory.GD30V2_TAMPER_MESSAGE(txtGd30v2SMSTamper.Text);
            deviceRet.SetParam(tamper);

            Memory.GD30V2_TEST_MESSAGE reg = new Memory.GD30V2_TEST_MESSAGE(txtGd30v2SMSTest.Text);
            deviceRet.SetParam(reg);

            Memory.GD30V2_INPUT_MESSAGE in1 = new Memory.GD30V2_INPUT_MESSAGE(1, txtGd30v2SMSInput1.Text);
            deviceRet.SetParam(in1);

            Memory.GD30V2_INPUT_MESSAGE in2 = new Memory.GD30V2_INPUT_MESSAGE(2, txtGd30v2SMSInput2.Text);
            deviceRet.SetParam(in2);

            Memory.GD30V2_INPUT_MESSAGE in3 = new Memory.GD30V2_INPUT_MESSAGE(3, txtGd30v2SMSInput3.Text);
            deviceRet.SetParam(in3);

            Memory.GD30V2_INPUT_MESSAGE in4 = new Memory.GD30V2_INPUT_MESSAGE(4, txtGd30v2SMSInput4.Text);
            deviceRet.SetParam(in4);

            Memory.GD30V2_INPUT_MESSAGE in5 = new Memory.GD30V2_INPUT_MESSAGE(5, txtGd30v2SMSInput5.Text);
            deviceRet.SetParam(in5);

            Memory.GD30V2_INPUT_MESSAGE in6 = new Memory.GD30V2_INPUT_MESSAGE(6, txtGd30v2SMSInput6.Text);
            deviceRet.SetParam(in6);

            Memory.GD30V2_INPUT_MESSAGE in7 = new Memory.GD30V2_INPUT_MESSAGE(7, txtGd30v2SMSInput7.Text);
            deviceRet.SetParam(in7);

            Memory.GD30V2_INPUT_MESSAGE in8 = new Memory.GD30V2_INPUT_MESSAGE(8, txtGd30v2SMSInput8.Text);
            deviceRet.SetParam(in8);

            Memory.GD30V2_PARTITION1_MESSAGE part1 = new Memory.GD30V2_PARTITION1_MESSAGE(txtGd30v2SMSPart1.Text);
            deviceRet.SetParam(part1);

            Memory.GD30V2_PARTITION2_MESSAGE part2 = new Memory.GD30V2_PARTITION2_MESSAGE(txtGd30v2SMSPart2.Text);
            deviceRet.SetParam(part2);


            // Rows are written by position, not by the number in their first cell. Row k goes to
            // slot k, so in the example above, the slot-3 entry is written to slot 2. With 2 rows,
            // slots 1 and 2 get the row values and slots 3 to 5 are written as empty strings,
            // clearing any old entries.
            for (int i = 1; i <= 5; i++)
            {
                if (i <= dgvGD30v2SMSFw.Rows.Count)
                {
                    DataGridViewRow r = dgvGD30v2SMSFw.Rows[i-1];
                    // The cells always hold strings, because both row-adding paths pass strings,
                    // so ToString does not meet a null Value.
                    string sender = r.Cells[1].Value.ToString();
                    string receiver = r.Cells[2].Value.ToString();

                    deviceRet.SetParam(new Memory.GD30V2_SMS_FORWARD_RECEIVER(i, receiver));
                    deviceRet.SetParam(new Memory.GD30V2_SMS_FORWARD_SENDER(i, sender));
                }
                else
                {
                    deviceRet.SetParam(new Memory.GD30V2_SMS_FORWARD_RECEIVER(i, ""));
                    deviceRet.SetParam(new Memory.GD30V2_SMS_FORWARD_SENDER(i, ""));
                }
            }
        }

        /// <summary>
        /// Always reports the configuration as valid.
        /// </summary>
        public bool ValidateConfig()
        {
            return true;
        }

        #endregion

        /// <summary>
        /// Add is enabled only below five rows, because CreateMemory stores at most five. Delete
        /// needs a selected row, and Delete All needs at least one row.
        /// </summary>
        void Prepare_Gd30v2SMS()
        {
            btnGd30v2AddSmsFw.Enabled = dgvGD30v2SMSFw.Rows.Count < 5;
            btnGd30v2DelAllSmsFw.Enabled = dgvGD30v2SMSFw.Rows.Count > 0;
            btnGd30v2DelSmsFw.Enabled = dgvGD30v2SMSFw.SelectedRows.Count > 0;
        }

        private void btnGd30v2AddSmsFw_Click(object sender, EventArgs e)
        {
            string strNum = txtGD30v2SmsFwNum.Text.Trim();
            string strRec = txtGD30v2SmsFwRec.Text.Trim();
            // Only the receiver is required; the sender number may be empty. The input boxes are
            // cleared only when a row is actually added.
            if(strRec != "")
            {
                txtGD30v2SmsFwNum.Text = "";
                txtGD30v2SmsFwRec.Text = "";
                // The new row is numbered Rows.Count + 1, and existing rows are never renumbered.
                // After rows 1, 2, 3 have row 2 deleted, the grid shows 1 and 3, and the next add
                // also shows 3. This number is for display only, since CreateMemory uses row
                // position.
                dgvGD30v2SMSFw.Rows.Add(dgvGD30v2SMSFw.Rows.Count + 1, strNum, strRec);
                Prepare_Gd30v2SMS();
            }
        }
        
        private void dgvGD30v2SMSFw_SelectionChanged(object sender, EventArgs e)
        {
            Prepare_Gd30v2SMS();
        }
        private void dgvGD30v2SMSFw_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            Prepare_Gd30v2SMS();
        }
        
        private void btnGd30v2DelSmsFw_Click(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one row is selected and removed here.
            foreach(DataGridViewRow r in dgvGD30v2SMSFw.SelectedRows)
            {
                dgvGD30v2SMSFw.Rows.Remove(r);
            }
            Prepare_Gd30v2SMS();
        }

        private void btnGd30v2DelAllSmsFw_Click(object sender, EventArgs e)
        {
            dgvGD30v2SMSFw.Rows.Clear();
            Prepare_Gd30v2SMS();
        }

        private void PhoneNum_TextChanged(object sender, EventArgs e)
        {
            TextBox txt = sender as TextBox;
            if (txt != null)
            {
                // Assigning Text inside TextChanged raises the event again. That repeat stops once
                // the filtered text equals the current text, because an unchanged value raises no
                // event.
                txt.Text = UICheck.stripToNumber(txt.Text);
            }
        }

        private void StripToAscii(object sender, EventArgs e)
        {
            TextBox txt = sender as TextBox;
            if (txt != null)
            {
                // Same re-entry pattern as PhoneNum_TextChanged. Clearing a box in InitTab also
                // passes through this filter.
                txt.Text = UICheck.striptoASCII(txt.Text);
            }
        }
    }
}
