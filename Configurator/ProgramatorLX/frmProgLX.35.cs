/*
 * Builds the monitoring event list for the CPX200NWB device type and declares private enums and
 * byte-packed header layouts for boot and encrypted firmware images. RefreshEventTables fetches
 * that device's event list through LxDevice, empties it and refills it with event_info entries.
 * Each entry's display name is read from the Monitoring tab's resources, and the entry also
 * carries an EventLocalizationInfo with its resource key prefix and number. The rebuilt CPX200NWB
 * table is then passed to CPX220NWB.
 */
using LXEventType = Configurator.Devices.Events.LXEventType;
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Data;

using Memory;
using ZedGraph;
using ProgramatorLX.Common;

using System.IO.Ports;
using System.Net.NetworkInformation;
using System.Management;

namespace ProgramatorLX
{
    using Tabs.Cpx;
    using Localization;
    
    public partial class frmProgLX : Form
    {
        /// <summary>
        /// Eleven members with implicit values 0 to 10, so adding or reordering a member shifts the
        /// values of those after it.
        /// </summary>
        private enum ENButtonsNavigator
        {
            NAVBUTTON_01,
            NAVBUTTON_02,
            NAVBUTTON_03,
            NAVBUTTON_04,
            NAVBUTTON_05,
            NAVBUTTON_06,
            NAVBUTTON_07,
            NAVBUTTON_08,
            NAVBUTTON_09,
            NAVBUTTON_10,
            NAVBUTTON_11
        }

        /// <summary>
        /// Three members with implicit values 0, 1 and 2.
        /// </summary>
        private enum ENLastOp
        {
            ENLO_READ,
            ENLO_WRITE,
            ENLO_RESTORE
        }

        /// <summary>
        /// Sequential with Pack = 1 inserts no padding, so the marshalled size is the plain sum of
        /// the fields: 4 for crc, four single bytes, ten uints (40) and the 32-byte session_key, 80
        /// bytes in all. Any added, removed or reordered field moves every offset after it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct boot_encrypted_header_t
        {
            private uint crc;
            private byte key_len;
            private byte key_type;
            private byte key_mode;
            private byte key_options;
            private uint decrypted_len;
            private uint decrypted_crc;
            private uint firmware_version;
            private uint boot_version;
            private uint product_vendor_id;
            private uint product_id;
            private uint product_version;
            private uint board_vendor_id;
            private uint board_id;
            private uint board_version;
            /// <summary>
            /// SizeConst fixes the embedded array at 32 bytes in the unmanaged layout. An array of
            /// another length makes structure marshalling fail.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] session_key;
        }

        /// <summary>
        /// Laid out as 4 + 2 + 2 bytes, then the 40-byte plain header inline, then the 80-byte
        /// encrypted header inline, 128 bytes in total.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct boot_file_info_t
        {
            public uint header_crc;
            public ushort header_len;
            public ushort header_type;
            public boot_plain_header_t plain;
            public boot_encrypted_header_t encrypted;
        }

        /// <summary>
        /// Ten uints, 40 bytes. The identity fields from firmware_version to board_version appear
        /// in the same order as in the encrypted header.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct boot_plain_header_t
        {
            public uint encrypted_len;
            public uint encrypted_crc;
            public uint firmware_version;
            public uint boot_version;
            public uint product_vendor_id;
            public uint product_id;
            public uint product_version;
            public uint board_vendor_id;
            public uint board_id;
            public uint board_version;
        }

        /// <summary>
        /// With the default ANSI character set each char marshals as one byte, giving 4 + 20 + 4 +
        /// 4 + 16 + 3 × 128 + 4 + 12 + 32 + 128 = 608 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct ef_encrypted_header
        {
            public uint crc;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] rand1;
            public uint plainLen;
            public uint plainCrc;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public char[] format;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public char[] referenceKey;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public char[] firmwareInfo;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public char[] firmwreVersion;
            public byte keyLen;
            public byte keyType;
            public byte keyMode;
            public byte keyOptions;
            /// <summary>
            /// Three uints, so 12 bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public uint[] rand2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] sessionKey;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public byte[] rand3;
        }

        /// <summary>
        /// A 16-byte format field, four uints (16 bytes) and three 128-byte text fields (384 bytes)
        /// make 416 bytes. The 608-byte encrypted header follows inline, for 1024 bytes in total.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct ef_header
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public char[] format;
            public uint encHeaderCrc;
            public uint encryptedLen;
            public uint encryptedCrc;
            public uint dummy;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public char[] referenceKey;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public char[] firmwareInfo;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public char[] firmwareVersion;
            public ef_encrypted_header encryptedHeader;
        }


        /// <summary>
        /// Metoda modyfikuje listę przypisanych zdarzeń na zasadzie odświeżenia powiązań
        /// z lokalizacją. 
        /// </summary>
        public void RefreshEventTables()
        {
            // ci drives most lookups below. The GetString calls that omit it use the calling
            // thread's CurrentUICulture instead.
            System.Globalization.CultureInfo ci = GetCultureInfo();
            // Every display name is read from the resources of the Monitoring tab type, under keys
            // such as Input.Text and Strefa.Text.
            ComponentResourceManager componentResources = new ComponentResourceManager(typeof(ProgramatorLX.Tabs.Cpx.Monitoring));

            // The existing CPX200NWB list is emptied and refilled in place rather than replaced.
            // Afterwards it holds 86 entries in this order: 48 per-input (16 each of state, tamper
            // and lock), 4 zone, 6 output (3 state, 3 tamper) and 28 unnumbered events.
            ArrayList ar = LxDevice.getEvtConTableForDevice(ENDeviceType.CPX200NWB, false);
            ar.Clear();
            // Inputs are numbered 1 to 16, and the number is the event parameter of both the
            // INPUT_ON and INPUT_OFF codes. The name is the Input.Text resource, a space and the
            // number, e.g. i = 3 gives that text followed by " 3".
            for (int i = 1; i <= 16; i++)
            {
                ar.Add(new event_info(
                        String.Concat(componentResources.GetString("Input.Text", ci), " ", i),
                        ResourceConstans.Naruszenie, ResourceConstans.Powrot, 0x1F13,
                        LXEventType.INPUT_ON, (byte)i, LXEventType.INPUT_OFF, (byte)i,
                        new EventLocalizationInfo("Input", i)));
            }

            for (byte i = 1; i <= 16; i++)
            {
                // The {0} placeholder in the resource text is replaced by the input number, e.g. i
                // = 5 puts "5" in place of {0}.
                ar.Add(new event_info(
                        componentResources.GetString("InputTamper.Text").Replace("{0}", (i == 0) ? ResourceConstans.Tamper : i.ToString()),
                        ResourceConstans.Zalaczone, ResourceConstans.Wylaczone, 0xF19, LXEventType.INPUT_TAMPER, i,
                        LXEventType.INPUT_TAMPER_RESTORE, i,
                        new EventLocalizationInfo("InputTamper", i)));
            }

            for (byte i = 1; i <= 16; i++)
            {
                // Same naming as the tamper entries, with INPUT_LOCK and INPUT_UNLOCK codes for
                // inputs 1 to 16.
                ar.Add(new event_info(
                        componentResources.GetString("InputLock.Text").Replace("{0}", (i == 0) ? ResourceConstans.Tamper : i.ToString()),
                        ResourceConstans.Zalaczone, ResourceConstans.Wylaczone, 0xF01,
                        LXEventType.INPUT_LOCK, i, LXEventType.INPUT_UNLOCK, i,
                        new EventLocalizationInfo("InputLock", i)));
            }

            // Zone entries show 1-based numbers but pass 0-based parameters: zone 1 uses 0x00 and
            // zone 2 uses 0x01. The two stay entries continue with 0x02 and 0x03. The
            // EventLocalizationInfo keeps the shown number, not the parameter.
            ar.Add(new event_info(componentResources.GetString("Strefa.Text", ci).Replace("{0}", "1"),
                                  componentResources.GetString("Arm", ci),
                                  componentResources.GetString("Disarm", ci), 0x1F13, LXEventType.ZONE_ARM, 0x00, LXEventType.ZONE_DISARM, 0x00,
                                  new EventLocalizationInfo("Strefa", 1)));
            ar.Add(new event_info(componentResources.GetString("Strefa.Text", ci).Replace("{0}", "2"),
                                  componentResources.GetString("Arm", ci),
                                  componentResources.GetString("Disarm", ci), 0x1F13, LXEventType.ZONE_ARM, 0x01, LXEventType.ZONE_DISARM, 0x01,
                                  new EventLocalizationInfo("Strefa", 2)));
            ar.Add(new event_info(componentResources.GetString("StrefaStay.Text", ci).Replace("{0}", "1"),
                                  componentResources.GetString("Arm", ci),
                                  componentResources.GetString("Disarm", ci), 0x1F13, LXEventType.ZONE_ARM, 0x02, LXEventType.ZONE_ARM, 0x02,
                                  new EventLocalizationInfo("StrefaStay", 1)));
            ar.Add(new event_info(componentResources.GetString("StrefaStay.Text", ci).Replace("{0}", "2"),
                                  componentResources.GetString("Arm", ci),
                                  componentResources.GetString("Disarm", ci), 0x1F13, LXEventType.ZONE_ARM, 0x03, LXEventType.ZONE_ARM, 0x03,
                                  new EventLocalizationInfo("StrefaStay", 2)));

            for (byte i = 1; i <= 3; i++)
            {
                // Outputs 1 to 3 pass their number to OUTPUT_ON and OUTPUT_OFF. Here the name is
                // joined with a space rather than filled into a {0} placeholder.
                ar.Add(new event_info(componentResources.GetString("Output.Text", ci) + " " + ((i == 0) ? ResourceConstans.Tamper : i.ToString()),
                        ResourceConstans.Zalaczone, ResourceConstans.Wylaczone, 0x100F13,
                        LXEventType.OUTPUT_ON, i, LXEventType.OUTPUT_OFF, i,
                        new EventLocalizationInfo("Output", i)));
            }

            for (byte i = 1; i <= 3; i++)
            {
                // Output tamper entries for outputs 1 to 3, named through the {0} placeholder.
                ar.Add(new event_info(componentResources.GetString("OutputTamper.Text").Replace("{0}", (i == 0) ? ResourceConstans.Tamper : i.ToString()),
                        ResourceConstans.Zalaczone, ResourceConstans.Wylaczone, 0xF19,
                        LXEventType.OUTPUT_TAMPER, i, LXEventType.OUTPUT_TAMPER_RESTORE, i,
                        new EventLocalizationInfo("OutputTamper", i)));
            }

            // Unnumbered events follow, each with a null posValue. Mains power and battery share
            // the MALFUNCTION codes and differ only by parameter 0 or 1. The NOTIFICATION rows
            // below likewise differ only by parameter (0, 1, 3, 4, 5, 6, 7, 9, 10 and 18), so
            // within that type the parameter tells them apart.
            ar.Add(new event_info(componentResources.GetString("Zasilanie.Text", ci), ResourceConstans.Zanik, ResourceConstans.Powrot, 0x100F13, LXEventType.MALFUNCTION_ON, 0, LXEventType.MALFUNCTION_OFF, 0, new EventLocalizationInfo("Zasilanie", null)));
            ar.Add(new event_info(componentResources.GetString("Akumulator.Text", ci), ResourceConstans.Zanik, ResourceConstans.Powrot, 0x100F13, LXEventType.MALFUNCTION_ON, 1, LXEventType.MALFUNCTION_OFF, 1, new EventLocalizationInfo("Akumulator", null)));
            ar.Add(new event_info(componentResources.GetString("Startup.Text", ci), ResourceConstans.Zalaczone, ResourceConstans.Wylaczone, 0xF19, LXEventType.NOTIFICATION, 0, LXEventType.NOTIFICATION, 0, new EventLocalizationInfo("Startup", null)));
            ar.Add(new event_info(componentResources.GetString("TimeUpdate.Text", ci), ResourceConstans.Zalaczone, ResourceConstans.Wylaczone, 0xF19, LXEventType.NOTIFICATION, 1, LXEventType.NOTIFICATION, 1, new EventLocalizationInfo("TimeUpdate", null)));
            // Keypad alarms use KEYPAD_ALARM for both codes, with parameters 10, 20 and 30 on the
            // on side.
            ar.Add(new event_info(componentResources.GetString("EmergencyFire.Text", ci), ResourceConstans.Zalaczone, ResourceConstans.Wylaczone, 0xF19, LXEventType.KEYPAD_ALARM, 10, LXEventType.KEYPAD_ALARM, 40, new EventLocalizationInfo("EmergencyFire", null)));
            ar.Add(new event_info(componentResources.GetString("EmergencyHelp.Text", ci), ResourceConstans.Zalaczone, ResourceConstans.Wylaczone, 0xF19, LXEventType.KEYPAD_ALARM, 20, LXEventType.KEYPAD_ALARM, 20, new EventLocalizationInfo("EmergencyHelp", null)));
            ar.Add(new event_info(componentResources.GetString("EmergencyPanic.Text", ci), ResourceConstans.Zalaczone, ResourceConstans.Wylaczone, 0xF19, LXEventType.KEYPAD_ALARM, 30, LXEventType.KEYPAD_ALARM, 30, new EventLocalizationInfo("EmergencyPanic", null)));
            ar.Add(new event_info(componentResources.GetString("ModemReset.Text", ci), ResourceConstans.Zalaczone, ResourceConstans.Wylaczone, 0xF19, LXEventType.NOTIFICATION, 3, LXEventType.NOTIFICATION, 3, new EventLocalizationInfo("ModemReset", null)));
            ar.Add(new event_info(componentResources.GetString("lblMonitInputCfgChange.Text", ci), ResourceConstans.Zalaczone, ResourceConstans.Wylaczone, 0xF19, LXEventType.NOTIFICATION, 4, LXEventType.NOTIFICATION, 4, new EventLocalizationInfo("lblMonitInputCfgChange", null)));
            ar.Add(new event_info(componentResources.GetString("lblMonitInputCLIP.Text", ci), ResourceConstans.Zalaczone, ResourceConstans.Wylaczone, 0xF19, LXEventType.NOTIFICATION, 5, LXEventType.NOTIFICATION, 5, new EventLocalizationInfo("lblMonitInputCLIP", null)));
            ar.Add(new event_info(componentResources.GetString("CPX_GSM_WATCHDOG.Text", ci), ResourceConstans.Zalaczone, ResourceConstans.Wylaczone, 0xF01, LXEventType.NOTIFICATION, 6, LXEventType.NOTIFICATION, 6, new EventLocalizationInfo("CPX_GSM_WATCHDOG", null)));
            ar.Add(new event_info(componentResources.GetString("CPX_GPRS_WATCHDOG.Text", ci), ResourceConstans.Zalaczone, ResourceConstans.Wylaczone, 0xF01, LXEventType.NOTIFICATION, 7, LXEventType.NOTIFICATION, 7, new EventLocalizationInfo("CPX_GPRS_WATCHDOG", null)));
            ar.Add(new event_info(componentResources.GetString("CPX_FIFO_FAILURE.Text", ci), ResourceConstans.Zalaczone, ResourceConstans.Wylaczone, 0xF01, LXEventType.NOTIFICATION, 9, LXEventType.NOTIFICATION, 9, new EventLocalizationInfo("CPX_FIFO_FAILURE", null)));
            ar.Add(new event_info(componentResources.GetString("CPX_FIFO_OVERFLOW.Text", ci), ResourceConstans.Zalaczone, ResourceConstans.Wylaczone, 0xF01, LXEventType.NOTIFICATION, 10, LXEventType.NOTIFICATION, 10, new EventLocalizationInfo("CPX_FIFO_OVERFLOW", null)));
            // STATE_BEGIN and STATE_END pairs: parameter 9 for the service entry, 0x02 for the
            // incoming data call and 8 for jamming.
            ar.Add(new event_info(componentResources.GetString("CPX_Service.Text", ci), ResourceConstans.Naruszenie, ResourceConstans.Powrot, 0xF11, LXEventType.STATE_BEGIN, 9, LXEventType.STATE_END, 9, new EventLocalizationInfo("CPX_Service", null)));
            ar.Add(new event_info(componentResources.GetString("IncomingDataCall.Text", ci), ResourceConstans.Naruszenie, ResourceConstans.Powrot, 0xF11, LXEventType.STATE_BEGIN, 0x02, LXEventType.STATE_END, 0x02, new EventLocalizationInfo("IncomingDataCall", null)));
            ar.Add(new event_info(componentResources.GetString("Jamming.Text", ci), ResourceConstans.Zalaczone, ResourceConstans.Wylaczone, 0x0015, LXEventType.STATE_BEGIN, 8, LXEventType.STATE_END, 8, new EventLocalizationInfo("Jamming", null)));
            // Access code events use ACCESS_CODE with parameter 0 for a bad code and 1 for duress.
            ar.Add(new event_info(componentResources.GetString("BadCode.Text", ci), ResourceConstans.Zalaczone, ResourceConstans.Wylaczone, 0xF19, LXEventType.ACCESS_CODE, 0, LXEventType.ACCESS_CODE, 0, new EventLocalizationInfo("BadCode", null)));
            ar.Add(new event_info(componentResources.GetString("DuressCode.Text", ci), ResourceConstans.Zalaczone, ResourceConstans.Wylaczone, 0xF19, LXEventType.ACCESS_CODE, 1, LXEventType.ACCESS_CODE, 1, new EventLocalizationInfo("DuressCode", null)));
            // Power output failures share POWER_OUT_FAILURE and POWER_OUT_RESTORE. Parameter 0 is
            // the CPX_EVENT_KPOUT_FAILURE entry, and 1 and 2 are the two EVENT_AUX_FAILURE
            // entries, whose EventLocalizationInfo numbers match the parameter.
            ar.Add(new event_info(componentResources.GetString("CPX_EVENT_KPOUT_FAILURE.Text"), ResourceConstans.Zalaczone, ResourceConstans.Wylaczone, 0xF19, LXEventType.POWER_OUT_FAILURE, 0, LXEventType.POWER_OUT_RESTORE, 0, new EventLocalizationInfo("CPX_EVENT_KPOUT_FAILURE", null)));
            ar.Add(new event_info(componentResources.GetString("EVENT_AUX_FAILURE.Text").Replace("{0}", "1"), ResourceConstans.Zalaczone, ResourceConstans.Wylaczone, 0xF19, LXEventType.POWER_OUT_FAILURE, 1, LXEventType.POWER_OUT_RESTORE, 1, new EventLocalizationInfo("EVENT_AUX_FAILURE", 1)));
            ar.Add(new event_info(componentResources.GetString("EVENT_AUX_FAILURE.Text").Replace("{0}", "2"), ResourceConstans.Zalaczone, ResourceConstans.Wylaczone, 0xF19, LXEventType.POWER_OUT_FAILURE, 2, LXEventType.POWER_OUT_RESTORE, 2, new EventLocalizationInfo("EVENT_AUX_FAILURE", 2)));
            // The three keypad 0 peripheral pairs (lost, tamper, power) all pass parameter 0.
            ar.Add(new event_info(componentResources.GetString("CPX_EVENT_KEYPAD0_COMMUNICATION_LOST.Text"), ResourceConstans.Zalaczone, ResourceConstans.Wylaczone, 0xF19, LXEventType.PERIPHERAL_LOST, 0, LXEventType.PERIPHERAL_RETURN, 0, new EventLocalizationInfo("CPX_EVENT_KEYPAD0_COMMUNICATION_LOST", null)));
            ar.Add(new event_info(componentResources.GetString("CPX_EVENT_KEYPAD0_TAMPER.Text"), ResourceConstans.Zalaczone, ResourceConstans.Wylaczone, 0xF19, LXEventType.PERIPHERAL_TAMPER, 0, LXEventType.PERIPHERAL_TAMPER_RESTORE, 0, new EventLocalizationInfo("CPX_EVENT_KEYPAD0_TAMPER", null)));
            ar.Add(new event_info(componentResources.GetString("CPX_EVENT_KEYPAD0_POWER_FAILURE.Text"), ResourceConstans.Zalaczone, ResourceConstans.Wylaczone, 0xF19, LXEventType.PERIPHERAL_POWER_FAILURE, 0, LXEventType.PERIPHERAL_POWER_RESTORE, 0, new EventLocalizationInfo("CPX_EVENT_KEYPAD0_POWER_FAILURE", null)));
            
            // Both wireless entries pass parameter 8, one with the INPUT_LOST pair and one with
            // the INPUT_POWER_FAILURE pair.
            ar.Add(new event_info(componentResources.GetString("CPX_WiLess_conn.Text", ci), ResourceConstans.Zanik, ResourceConstans.Powrot, 0x100F13, LXEventType.INPUT_LOST, 8, LXEventType.INPUT_RESTORE, 8, new EventLocalizationInfo("CPX_WiLess_conn", null)));
            ar.Add(new event_info(componentResources.GetString("CPX_WiLess_battery.Text", ci), ResourceConstans.Zanik, ResourceConstans.Powrot, 0x100F13, LXEventType.INPUT_POWER_FAILURE, 8, LXEventType.INPUT_POWER_RESTORE, 8, new EventLocalizationInfo("CPX_WiLess_battery", null)));

            ar.Add(new event_info(componentResources.GetString("CPX_TIME_LOST.Text"), ResourceConstans.Zalaczone, ResourceConstans.Wylaczone, 0xF11, LXEventType.NOTIFICATION, 18, LXEventType.NOTIFICATION, 18, new EventLocalizationInfo("CPX_TIME_LOST", null)));

            // CPX220NWB receives the table just rebuilt for CPX200NWB, read back through the same
            // getter. Both device types therefore get these entries, and no separate CPX220NWB
            // list is built here.
            LxDevice.setEvtConTableForDevice(ENDeviceType.CPX220NWB, LxDevice.getEvtConTableForDevice(ENDeviceType.CPX200NWB, false));
        }
    }
}
