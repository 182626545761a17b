/*
 * Shows a grid of numbered phone-number rows for SMS notifications and moves those numbers to and
 * from a device. The constructor fills the index column, GetDeviceData loads stored parameter
 * values into the number column, edits are reformatted as cells change, and SetDeviceData writes
 * the column back.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Configurator.Logic.Device.Memory.Parameters.CPX;
using Configurator.Localization;
using Configurator.Resources;
using Configurator.Logic.Device;
using Configurator.Logic.Device.Memory;
using Memory;

namespace Configurator.Forms.Controls.SMSNotifications
{
    public partial class PhoneNumbers : UserControl, ILocalizableControl
    {
        public List<string> phoneList
        {
            get
            {
                List<string> result = new List<string>();
                for (int i = 0; i < dgv_PhoneTable.Rows.Count; i++)
                {
                    // Reads the number column in grid order; a cell that was never set stays null,
                    // so the list can hold null entries.
                    result.Add((string)dgv_PhoneTable.Rows[i].Cells[1].Value);
                }
                return result;
            }
        }

        public void SetLocale()
        {
            LocalizationManager.SetLocale(this, null);

            phoneIndex.HeaderText = LocalResource.SMSNotification_Phones_Header_Index;
            dataGridViewTextBoxColumn1.HeaderText = LocalResource.SMSNotification_Phones_Header_Index;

            phoneNumber.HeaderText = LocalResource.SMSNotification_Phones_Header_Number;
            dataGridViewTextBoxColumn2.HeaderText = LocalResource.SMSNotification_Phones_Header_Number;
        }

        public PhoneNumbers(int numberOfPhones)
        {
            InitializeComponent();
            SetLocale();

            // Adds numberOfPhones empty rows and numbers them from 1, so with 3 the index column
            // reads 1, 2, 3.
            dgv_PhoneTable.Rows.Add(numberOfPhones);
            for (int i = 0; i < dgv_PhoneTable.Rows.Count; i++)
            {
                 ((DataGridViewTextBoxCell)dgv_PhoneTable.Rows[i].Cells[0]).Value = (i + 1);
            }   
        }

        public void GetDeviceData(Device device)
        {
            // Commits any pending cell edit before the cells are overwritten.
            dgv_PhoneTable.EndEdit();
            
            // Reads parameter slots 0 to 9 into rows 0 to 9, so the grid needs at least ten rows.
            for (int i = 0; i < 10; i++)
            {
                var p = new CPX_USERS_SMS_TEL_NUMBERS(i, "");
                // Cleared first so a failed read leaves an empty cell rather than the previous
                // value.
                dgv_PhoneTable.Rows[i].Cells[1].Value = "";
                if (device.GetParam(p))
                {
                    string val = p.Get();
                    dgv_PhoneTable.Rows[i].Cells[1].Value = val;
                }
            }
        }

        public void GetDeviceData(IDeviceModel device)
        {
            dgv_PhoneTable.EndEdit();
            
            for (int i = 0; i < 10; i++)
            {
                var p = new CPX_USERS_SMS_TEL_NUMBERS(i, "");
                dgv_PhoneTable.Rows[i].Cells[1].Value = "";
                // Same steps as the other overload, but the read goes through the model's memory
                // map.
                if (device.MemoryMap.GetParam(p, true))
                {
                    string val = p.Get();
                    dgv_PhoneTable.Rows[i].Cells[1].Value = val;
                }
            }
        }

        public void SetDeviceData(Device device)
        {
            dgv_PhoneTable.EndEdit();
            
            for (int i = 0; i < 10; i++)
            {
                // A null cell is written as an empty string, so all ten slots are always written.
                if (dgv_PhoneTable.Rows[i].Cells[1].Value != null)
                {
                    device.SetParam(new CPX_USERS_SMS_TEL_NUMBERS(i, dgv_PhoneTable.Rows[i].Cells[1].Value.ToString()));
                }
                else
                {
                    device.SetParam(new CPX_USERS_SMS_TEL_NUMBERS(i, ""));
                }
            }
        }

        private void dgv_PhoneTable_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is negative for header cells, which hold no number to format.
            if (e.RowIndex < 0) return;

            Functions.TextFormatPhone(dgv_PhoneTable, e);
        }
    }
}
