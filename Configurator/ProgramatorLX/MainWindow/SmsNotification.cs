using System.Collections.Generic;
using System.Windows.Forms;
using Memory;
using ProgramatorLX.Model;

namespace ProgramatorLX.Forms.Controls.SMSNotifications
{
    /// <summary>
    /// The SMS notification tab of the CPX models (tabCPXSMS): the 10 phone numbers, the 32 SMS
    /// texts and the events that send them (PhoneNumbers, SMSMessages, SMSEvents), and the option
    /// to flush the SMS queue on disarming (a bit of GLOBAL_OPTIONS the main window reads and
    /// writes through IsFlushFifoEnabled).
    /// </summary>
    public class SmsNotification : UserControl
    {
        PhoneNumbers phoneNumbers = new PhoneNumbers(10) { Dock = DockStyle.Top };
        SMSMessages smsMessages = new SMSMessages(32) { Dock = DockStyle.Top };
        SMSEvents smsEvents = new SMSEvents { Dock = DockStyle.Top };
        CheckBox chkFlushFifo = new CheckBox { Dock = DockStyle.Bottom, Text = "Flush the SMS queue on disarming" };

        /// <summary>The main window; its device type and CPX event options are the events' base.</summary>
        public frmProgLX frm
        {
            get { return smsEvents.frm; }
            set { smsEvents.frm = value; }
        }

        public SmsNotification()
        {
            AutoScroll = true;
            Controls.AddRange(new Control[] { smsEvents, smsMessages, phoneNumbers, chkFlushFifo });
            // The events list stands from the start: the inputs tab renames the events (UpdateEventList)
            // before the window's InitTab of this tab runs.
            smsEvents.InitLocale(ENDeviceType.CPX200N);
            smsEvents.messagesList = smsMessages.messagesList;
            smsEvents.InitControl();
            smsEvents.SetDeviceType(ENDeviceType.CPX200N);
            // The events' message lists offer the texts as they stand in the messages grid now.
            smsEvents.Enter += (s, e) => { smsEvents.messagesList = smsMessages.messagesList; smsEvents.RefreshMessageTexts(); };
        }

        public bool IsFlushFifoEnabled
        {
            get { return chkFlushFifo.Checked; }
            set { chkFlushFifo.Checked = value; }
        }

        /// <summary>Empties the tab for a new configuration of the main window's model.</summary>
        public void InitTab()
        {
            chkFlushFifo.Checked = false;
            smsMessages.ClearMessages();
            smsEvents.InitLocale(frm._lxConfiguration.DeviceType);
            smsEvents.messagesList = smsMessages.messagesList;
            smsEvents.InitControl();
            smsEvents.SetDeviceType(frm._lxConfiguration.DeviceType);
        }

        public void ResetListFromDevice()
        {
            smsEvents.ResetListFromDevice();
        }

        public void UpdateEventList(CPXInputModule inputModule, List<string> outputModule)
        {
            smsEvents.UpdateEventList(inputModule, outputModule);
        }

        public void PopulateGUI(Device device)
        {
            phoneNumbers.GetDeviceData(device);
            smsMessages.GetDeviceData(device);
            smsEvents.messagesList = smsMessages.messagesList;
            smsEvents.GetDeviceData(device);
            smsEvents.SetDeviceType(frm._lxConfiguration.DeviceType);
        }

        public void CreateMemory(Device device)
        {
            phoneNumbers.SetDeviceData(device);
            smsMessages.SetDeviceData(device);
            smsEvents.SetDeviceData(device);
        }
    }
}
