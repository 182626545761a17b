/*
 * Adapter whose public delegate fields default to no-ops. Three Delegate* methods forward to those
 * fields, and the other four do nothing or return an empty string or false.
 */
using System;

namespace Configurator.Connection.GPRS
{
    public class TCPServerDelegates
    {
        /// <summary>
        /// Callers replace these fields directly; the forwarding methods call whatever is assigned.
        /// </summary>
        public Action<Memory.Device> ReplaceMemory = delegate(Memory.Device device) { /* NOOP */ };
        public void DelegateReplaceDeviceMemory(Memory.Device device) {
            ReplaceMemory(device);
        }

        public Action<string> DisplayMsg = delegate(string msg) { /* NOOP */ };
        /// <summary>
        /// Only the text is forwarded, and the status type is dropped.
        /// </summary>
        public void DelegateAddMessage(string strInfo, Functions.StatusType type) {
            DisplayMsg(strInfo);
        }

        public Action<bool> Finished = delegate(bool cancelled) { /* NOOP */ };
        public void DelegateFinished(bool bCancel) {
            Finished(bCancel);
        }

        public void DelegateSetTypeVersionAndSN(
            Logic.Device.DeviceType type, string strSN, string strFirmwareVersion,
            string strHardwareVersion, string strHardwareName
        ) {
            // NOOP
        }

        /// <summary>
        /// Always returns an empty string.
        /// </summary>
        public string DelegatAskAboutSOLTAZOPassword()
        {
            // NOOP
            return "";
        }

        /// <summary>
        /// Always returns false, whatever phone number is given.
        /// </summary>
        public bool DelegatShowCSDMessage(string phone)
        {
            // NOOP
            return false;
        }

        public void DelegatMakeArchivizationStep(Memory.Device device, string serialNo, bool isRead, string method)
        {
            //NOOP
        }
    }
}
