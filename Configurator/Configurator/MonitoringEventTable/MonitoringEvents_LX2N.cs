/*
 * Builds the monitoring event list for a second device model through the same GetEvents override
 * pattern, returning event_info entries in Add order from a new ArrayList. Most entries use the
 * ten-argument form. GSM, SMSChannel and Startup use the fourteen-argument form with four strings,
 * some of them empty. Compared with the other table it has no Tamper, supply-battery or RS232
 * entries, and it adds entries for PilotInputBits and for two ActivityBits watchdog bits. The ints
 * in the triples are renumbered, so entries with the same label here and in the other table carry
 * different ints.
 */
using System.Collections;
using System;
using System.Globalization;
using Memory;
using Configurator.Devices.Events;
using Configurator.Resources;
using Configurator.Logic.Device;

namespace Configurator.MonitoringEventTable
{
    /// <summary>
    /// Overrides only GetEvents; labels come from the GetLabel member inherited from the base
    /// class.
    /// </summary>
    class MonitoringEvents_LX2N : MonitoringEvents
    {
        /// <summary>
        /// Builds a new list on every call and looks up all texts while building it, keeping
        /// nothing between calls.
        /// </summary>
        public override ArrayList GetEvents(IDeviceModel deviceModel, CultureInfo cul)
        {
            // An untyped ArrayList whose elements are all event_info, so readers must cast them.
            ArrayList tab = new ArrayList();

            // Service uses ints 37 and 38 here, with the same Start/Stop types and
            // InputBits.Service bit.
            tab.Add(new event_info(
                GetLabel("Service"),
                LocalResource.Naruszenie,
                LocalResource.Powrot,
                3857u,
                37,
                LXEventType.LX2131_Service_Start,
                (byte)InputBits.Service,
                38,
                LXEventType.LX2231_Service_Stop,
                (byte)InputBits.Service));

            //wejœcia

            tab.Add(new event_info(
                GetLabel("Input1"),
                LocalResource.Naruszenie,
                LocalResource.Powrot,
                7955u,
                0,
                LXEventType.LX2100_Input_Changed,
                (byte)InputBits.Input1,
                1,
                LXEventType.LX2101_Input_Changed,
                (byte)InputBits.Input1));

            // Input1 and Input2 share 7955u and use the ten-argument form with no extra strings.
            // Their ints run 0/1 and 2/3.
            tab.Add(new event_info(
                GetLabel("Input2"),
                LocalResource.Naruszenie,
                LocalResource.Powrot,
                7955u,
                2,
                LXEventType.LX2100_Input_Changed,
                (byte)InputBits.Input2,
                3,
                LXEventType.LX2101_Input_Changed,
                (byte)InputBits.Input2));



            // The larger int comes first, 11 ahead of 10, with 73491u and the LX2107/LX2106 pair
            // on SystemBits.Supply.
            tab.Add(new event_info(
                GetLabel("Zasilanie"),
                LocalResource.Zanik,
                LocalResource.Powrot,
                73491u,
                11,
                LXEventType.LX2107_ErrSupply_Changed,
                (byte)SystemBits.Supply,
                10,
                LXEventType.LX2106_ErrSupply_Changed,
                (byte)SystemBits.Supply));

            // Uses 1052435u and ints 8 and 9 on ConfirmBits.Output; it is the only Confirm-type
            // entry in this list.
            tab.Add(new event_info(
                GetLabel("OutputSabotaz"),
                LocalResource.Zalaczone,
                LocalResource.Wylaczone,
                1052435u,
                8,
                LXEventType.LX2104_Confirm_Activity,
                (byte)ConfirmBits.Output,
                9,
                LXEventType.LX2105_Confirm_Activity,
                (byte)ConfirmBits.Output));

            // Strefa1 and Strefa2 keep 7963u and take their state texts from GetLabel. Their ints
            // are 4/5 and 6/7.
            tab.Add(new event_info(
                GetLabel("Strefa1"),
                GetLabel("Arm"),
                GetLabel("Disarm"),
                7963u,
                4,
                LXEventType.LX2102_Arm_Changed,
                (byte)ArmBits.Area1,
                5,
                LXEventType.LX2103_Arm_Changed,
                (byte)ArmBits.Area1));

            tab.Add(new event_info(
                GetLabel("Strefa2"),
                GetLabel("Arm"),
                GetLabel("Disarm"),
                7963u,
                6,
                LXEventType.LX2102_Arm_Changed,
                (byte)ArmBits.Area2,
                7,
                LXEventType.LX2103_Arm_Changed,
                (byte)ArmBits.Area2));

            // Offhook and OffhookIdle share 3859u, with LX2110 first and LX2111 second, and ints
            // 12 to 15.
            tab.Add(new event_info(
                GetLabel("Offhook"),
                LocalResource.Zalaczone,
                LocalResource.Wylaczone,
                3859u,
                12,
                LXEventType.LX2110_ErrCommunication_Changed,
                (byte)InputBits.OffHook,
                13,
                LXEventType.LX2111_ErrCommunication_Changed,
                (byte)InputBits.OffHook));
            // Differs from Offhook only in the label, the ints 14 and 15 and
            // InputBits.OffHookIdle.
            tab.Add(new event_info(
                GetLabel("OffhookIdle"),
                LocalResource.Zalaczone,
                LocalResource.Wylaczone,
                3859u,
                14,
                LXEventType.LX2110_ErrCommunication_Changed,
                (byte)InputBits.OffHookIdle,
                15,
                LXEventType.LX2111_ErrCommunication_Changed,
                (byte)InputBits.OffHookIdle));
            // The two InputLock entries share 3865u and the LX2133/LX2233 pair, with ints 16/17
            // and 18/19. No InputLock entry exists for Tamper.
            tab.Add(new event_info(
                GetLabel("InputLock1"),
                LocalResource.Zalaczone,
                LocalResource.Wylaczone,
                3865u,
                16,
                LXEventType.LX2133_InputLock_Start,
                (byte)InputBits.Input1,
                17,
                LXEventType.LX2233_InputLock_Stop,
                (byte)InputBits.Input1));

            // Uses the same form as InputLock1 above, shifted to Input2 and ints 18 and 19.
            tab.Add(new event_info(
                GetLabel("InputLock2"),
                LocalResource.Zalaczone,
                LocalResource.Wylaczone,
                3865u,
                18,
                LXEventType.LX2133_InputLock_Start,
                (byte)InputBits.Input2,
                19,
                LXEventType.LX2233_InputLock_Stop,
                (byte)InputBits.Input2));

            // The loop starts at 1, so it runs for i = 1 and i = 2 and adds two entries.
            for (byte i = 1; i < 3; i++)
            {
                // The label comes from Configurator.Functions.GetLabel("InputTamper") with {0}
                // replaced by the digit of i. The ints trace as i=1 giving 39 and 41 and i=2
                // giving 40 and 42, and the byte i is passed directly as the bit.
                tab.Add(new event_info(
                    Configurator.Functions.GetLabel("InputTamper").Replace("{0}", i == 0 ? LocalResource.Tamper : i.ToString()),
                    LocalResource.Zalaczone,
                    LocalResource.Wylaczone,
                    3865u,
                    39 + i - 1,
                    LXEventType.LX2119_TamperMonitor_Start,
                    i,
                    41 + i - 1,
                    LXEventType.LX2219_TamperMonitor_Stop,
                    i));
            }


            // The only call entry in this list. It shares 16u and LX2121/LX2221, and here the
            // second int is the first plus one, 46 and 47.
            tab.Add(new event_info(
                GetLabel("IncomingDataCall"),
                LocalResource.Naruszenie,
                LocalResource.Powrot,
                16u,
                46,
                LXEventType.LX2121_ErrGSM_Start,
                (byte)CommunicationBits.DataIn,
                47,
                LXEventType.LX2221_ErrGSM_Stop,
                (byte)CommunicationBits.DataIn));

            // LimitSMS uses the ten-argument form here with 134931u and ints 28 and 29, so it has
            // no code strings.
            tab.Add(new event_info(
                GetLabel("lblMonitInputLimitSMS"),
                LocalResource.Zalaczone,
                LocalResource.Wylaczone,
                134931u,
                28,
                LXEventType.LX2114_InternalLimitSMS_Changed,
                (byte)InternalBits.LimitSMS,
                29,
                LXEventType.LX2115_InternalLimitSMS_Changed,
                (byte)InternalBits.LimitSMS));

            // CfgChange and CLIP below repeat the int and bit in the second triple (33, and 34 for
            // CLIP), with Undefined as the second type rather than a second LX2118.
            tab.Add(new event_info(
                GetLabel("lblMonitInputCfgChange"),
                LocalResource.Naruszenie,
                LocalResource.Powrot,
                3857u,
                33,
                LXEventType.LX2118_Initialisation_Start,
                (byte)InputBits.CfgChanged,
                33,
                LXEventType.Undefined,
                (byte)InputBits.CfgChanged));

            tab.Add(new event_info(
                GetLabel("lblMonitInputCLIP"),
                LocalResource.Naruszenie,
                LocalResource.Powrot,
                3857u,
                34,
                LXEventType.LX2118_Initialisation_Start,
                (byte)InputBits.SMSCLIP,
                34,
                LXEventType.Undefined,
                (byte)InputBits.SMSCLIP));

            // Only the second code and second short string are set, "130500997" and "FA997"; the
            // first pair is empty.
            tab.Add(new event_info(
                GetLabel("GSM"),
                LocalResource.Zalaczone,
                LocalResource.Wylaczone,
                "",
                "130500997",
                "",
                "FA997",
                65560u,
                20,
                LXEventType.LX2117_ErrorFServer_Changed,
                (byte)FServerBits.GSMCSQ,
                21,
                LXEventType.LX2116_ErrorFServer_Changed,
                (byte)FServerBits.GSMCSQ));

            // GPRSChannel and Server share 65560u and the LX2117/LX2116 pair with GSM, on
            // FServerBits.ConReport and GSMServer. Their ints run 22/23 and 24/25.
            tab.Add(new event_info(
                GetLabel("GPRSChannel"),
                LocalResource.Zalaczone,
                LocalResource.Wylaczone,
                65560u,
                22,
                LXEventType.LX2117_ErrorFServer_Changed,
                (byte)FServerBits.ConReport,
                23,
                LXEventType.LX2116_ErrorFServer_Changed,
                (byte)FServerBits.ConReport));

            tab.Add(new event_info(
                GetLabel("Server"),
                LocalResource.Zalaczone,
                LocalResource.Wylaczone,
                65560u,
                24,
                LXEventType.LX2117_ErrorFServer_Changed,
                (byte)FServerBits.GSMServer,
                25,
                LXEventType.LX2116_ErrorFServer_Changed,
                (byte)FServerBits.GSMServer));

            // Follows the GSM pattern with an empty first pair and "130500998"/"FA998" in the
            // second, on FServerBits.SMS with ints 26 and 27.
            tab.Add(new event_info(
                GetLabel("SMSChannel"),
                LocalResource.Zalaczone,
                LocalResource.Wylaczone,
                "",
                "130500998",
                "",
                "FA998",
                65560u,
                26,
                LXEventType.LX2117_ErrorFServer_Changed,
                (byte)FServerBits.SMS,
                27,
                LXEventType.LX2116_ErrorFServer_Changed,
                (byte)FServerBits.SMS));

            // The reverse of GSM: the first code and short string are set and the second pair is
            // empty. Both triples are LX2118 with int 30 on InputBits.System1.
            tab.Add(new event_info(
                GetLabel("Startup"),
                LocalResource.Zalaczone,
                LocalResource.Wylaczone,
                "130500999",
                "",
                "FF999",
                "",
                24u,
                30,
                LXEventType.LX2118_Initialisation_Start,
                (byte)InputBits.System1,
                30,
                LXEventType.LX2118_Initialisation_Start,
                (byte)InputBits.System1));


            // TimeUpdate passes 3865u, while Startup above and ModemReset below pass 24u. The int
            // 31 is repeated in both triples.
            tab.Add(new event_info(
                GetLabel("TimeUpdate"),
                LocalResource.Zalaczone,
                LocalResource.Wylaczone,
                3865u,
                31,
                LXEventType.LX2118_Initialisation_Start,
                (byte)InputBits.System2,
                31,
                LXEventType.LX2118_Initialisation_Start,
                (byte)InputBits.System2));

            tab.Add(new event_info(
                GetLabel("ModemReset"),
                LocalResource.Zalaczone,
                LocalResource.Wylaczone,
                24u,
                32,
                LXEventType.LX2118_Initialisation_Start,
                (byte)InputBits.System3,
                32,
                LXEventType.LX2118_Initialisation_Start,
                (byte)InputBits.System3));

            // The single TestMessage entry uses the ten-argument form with 4u, -2 in both triples,
            // Undefined types and a bit of 0. It holds the only negative int in this list.
            tab.Add(new event_info(
                GetLabel("TestMessage"),
                LocalResource.Zalaczone,
                LocalResource.Wylaczone,
                4u,
                -2,
                LXEventType.Undefined,
                0,
                -2,
                LXEventType.Undefined,
                0));

            // Jamming uses 21u and the LX2121/LX2221 pair on ActivityBits.Jamming1, with ints 35
            // and 36.
            tab.Add(new event_info(
                GetLabel("Jamming"),
                LocalResource.Zalaczone,
                LocalResource.Wylaczone,
                21u,
                35,
                LXEventType.LX2121_ErrGSM_Start,
                (byte)ActivityBits.Jamming1,
                36,
                LXEventType.LX2221_ErrGSM_Stop,
                (byte)ActivityBits.Jamming1));


            // The three startup-state entries share 3857u and LX2318_State_Start. Each repeats its
            // int (43, 44, 45) and StartupBits member in the second triple, which has the
            // Undefined type.
            tab.Add(new event_info(
                GetLabel("lblMonitInputCfgChangeStart"),
                LocalResource.Naruszenie,
                LocalResource.Powrot,
                3857u,
                43,
                LXEventType.LX2318_State_Start,
                (byte)StartupBits.CfgChanged,
                43,
                LXEventType.Undefined,
                (byte)StartupBits.CfgChanged));

            tab.Add(new event_info(
                GetLabel("lblMonitInputFirmwareUpgradeStart"),
                LocalResource.Naruszenie,
                LocalResource.Powrot,
                3857u,
                44,
                LXEventType.LX2318_State_Start,
                (byte)StartupBits.FwUpgrade,
                44,
                LXEventType.Undefined,
                (byte)StartupBits.FwUpgrade));

            tab.Add(new event_info(
                GetLabel("lblMonitInputFirmwareChanged"),
                LocalResource.Naruszenie,
                LocalResource.Powrot,
                3857u,
                45,
                LXEventType.LX2318_State_Start,
                (byte)StartupBits.FwChanged,
                45,
                LXEventType.Undefined,
                (byte)StartupBits.FwChanged));

            // The two pilot entries use PilotInputBits with LX2100_Input_Changed first and
            // Undefined second. Each repeats one int, 48 for input 3 and 49 for input 4.
            tab.Add(new event_info(
                GetLabel("input3Pilot"),
                LocalResource.Naruszenie,
                LocalResource.Powrot,
                3857u,
                48,
                LXEventType.LX2100_Input_Changed,
                (byte)PilotInputBits.Input3,
                48,
                LXEventType.Undefined,
                (byte)PilotInputBits.Input3));

            tab.Add(new event_info(
                GetLabel("input4Pilot"),
                LocalResource.Naruszenie,
                LocalResource.Powrot,
                3857u,
                49,
                LXEventType.LX2100_Input_Changed,
                (byte)PilotInputBits.Input4,
                49,
                LXEventType.Undefined,
                (byte)PilotInputBits.Input4));

            // The two watchdog entries share 3841u, put LX2118 in both triples and repeat one int
            // each, 50 and 51, on ActivityBits.
            tab.Add(new event_info(
                GetLabel("GSM_WATCHDOG"),
                LocalResource.Zalaczone,
                LocalResource.Wylaczone,
                3841u,
                50,
                LXEventType.LX2118_Initialisation_Start,
                (byte)ActivityBits.GSM_WATCHDOG,
                50,
                LXEventType.LX2118_Initialisation_Start,
                (byte)ActivityBits.GSM_WATCHDOG));

            tab.Add(new event_info(
                GetLabel("GPRS_WATCHDOG"),
                LocalResource.Zalaczone,
                LocalResource.Wylaczone,
                3841u,
                51,
                LXEventType.LX2118_Initialisation_Start,
                (byte)ActivityBits.GPRS_WATCHDOG,
                51,
                LXEventType.LX2118_Initialisation_Start,
                (byte)ActivityBits.GPRS_WATCHDOG));

            // The list holds 33 entries. Every int from 0 to 51, plus -2, appears in exactly one
            // entry.
            return tab;


        }
    }
}
