/*
 * Builds the fixed list of monitoring events for one device model and returns it from a single
 * GetEvents override. Each entry is an event_info. It holds a label from GetLabel and two state
 * texts, taken from LocalResource or from GetLabel. Then comes an unsigned number and two triples,
 * each made of an int, an LXEventType and a byte from one of the bit enums. Some entries use a
 * longer constructor form that adds four strings after the texts, and some of those strings are
 * empty. Nothing is kept between calls, and the returned order is the order of the Add calls.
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
    /// Derives from MonitoringEvents and overrides only GetEvents; the unqualified GetLabel calls
    /// resolve to a member inherited from the base class.
    /// </summary>
    class MonitoringEvents_LX20GL : MonitoringEvents
    {
        /// <summary>
        /// Creates a new list on every call and looks up all label and state texts while building
        /// it, so nothing is cached here.
        /// </summary>
        public override ArrayList GetEvents(IDeviceModel deviceModel, CultureInfo cul)
        {
            // An untyped ArrayList: every element added is an event_info, and a reader has to cast
            // each element back.
            ArrayList tab = new ArrayList();

            // Uses the ten-argument form with no extra strings. The two triples carry different
            // ints, 59 and 60, with the Start and Stop types on the same InputBits.Service bit.
            tab.Add(new event_info(
                GetLabel("Service"),
                LocalResource.Naruszenie,
                LocalResource.Powrot,
                3857u,
                59,
                LXEventType.LX2131_Service_Start,
                (byte)InputBits.Service,
                60,
                LXEventType.LX2231_Service_Stop,
                (byte)InputBits.Service));


            //wejœcia

            tab.Add(new event_info(
                GetLabel("Input1"),
                LocalResource.Naruszenie,
                LocalResource.Powrot,
                "114000999",
                "314000999",
                "BA999",
                "BH999",
                7963u,
                2,
                LXEventType.LX2100_Input_Changed,
                (byte)InputBits.Input1,
                3,
                LXEventType.LX2101_Input_Changed,
                (byte)InputBits.Input1));

            // Input1 above and Input2 both use the fourteen-argument form, with the four strings
            // placed between the texts and 7963u. They share 7963u and both LXEventType values,
            // and they differ only in the strings, the ints (2/3 against 4/5) and the InputBits
            // member.
            tab.Add(new event_info(
                GetLabel("Input2"),
                LocalResource.Naruszenie,
                LocalResource.Powrot,
                "112000999",
                "312000999",
                "PA999",
                "PH999",
                7963u,
                4,
                LXEventType.LX2100_Input_Changed,
                (byte)InputBits.Input2,
                5,
                LXEventType.LX2101_Input_Changed,
                (byte)InputBits.Input2));

            // Gets the lowest ints, 0 and 1, although it is added after both inputs, so position
            // in the list and these ints do not follow each other.
            tab.Add(new event_info(
                GetLabel("Tamper"),
                LocalResource.Naruszenie,
                LocalResource.Powrot,
                7963u,
                0,
                LXEventType.LX2100_Input_Changed,
                (byte)InputBits.Tamper,
                1,
                LXEventType.LX2101_Input_Changed,
                (byte)InputBits.Tamper));

            // The first triple carries the larger int, 15 ahead of 14, and the LX2107 type comes
            // before LX2106. Akumulator below follows the same pattern with 17 and 16.
            tab.Add(new event_info(
                GetLabel("Zasilanie"),
                LocalResource.Zanik,
                LocalResource.Powrot,
                "330100999",
                "130100999",
                "AT998",
                "AR998",
                73499u,
                15,
                LXEventType.LX2107_ErrSupply_Changed,
                (byte)SystemBits.Supply,
                14,
                LXEventType.LX2106_ErrSupply_Changed,
                (byte)SystemBits.Supply));

            // Shares 73499u and both LXEventType values with Zasilanie above; only the strings,
            // the ints and the SystemBits member differ.
            tab.Add(new event_info(
                GetLabel("Akumulator"),
                LocalResource.Zanik,
                LocalResource.Powrot,
                "330200999",
                "130200999",
                "YT999",
                "YR999",
                73499u,
                17,
                LXEventType.LX2107_ErrSupply_Changed,
                (byte)SystemBits.Accu,
                16,
                LXEventType.LX2106_ErrSupply_Changed,
                (byte)SystemBits.Accu));

            // Uses the ten-argument form with ConfirmBits.Output. The next entry has the same
            // 1052443u and the same pair of Confirm types, but uses the fourteen-argument form
            // with ConfirmBits.Output2 and ints 12 and 13.
            tab.Add(new event_info(
                GetLabel("OutputSabotaz"),
                LocalResource.Zalaczone,
                LocalResource.Wylaczone,
                1052443u,
                10,
                LXEventType.LX2104_Confirm_Activity,
                (byte)ConfirmBits.Output,
                11,
                LXEventType.LX2105_Confirm_Activity,
                (byte)ConfirmBits.Output));

            tab.Add(new event_info(
                GetLabel("OutputDodatkowe"),
                LocalResource.Zalaczone,
                LocalResource.Wylaczone,
                "131200999",
                "331200999",
                "YP999",
                "YQ999",
                1052443u,
                12,
                LXEventType.LX2104_Confirm_Activity,
                (byte)ConfirmBits.Output2,
                13,
                LXEventType.LX2105_Confirm_Activity,
                (byte)ConfirmBits.Output2));

            // Pairs the two Confirm types with InputBits.Output3, and its ints 49 and 50 stand
            // apart from the 10 to 13 of the two output entries above.
            tab.Add(new event_info(
                GetLabel("OutputDodatkowe2"),
                LocalResource.Zalaczone,
                LocalResource.Wylaczone,
                3149595u,
                49,
                LXEventType.LX2104_Confirm_Activity,
                (byte)InputBits.Output3,
                50,
                LXEventType.LX2105_Confirm_Activity,
                (byte)InputBits.Output3));



            // Both state texts come from GetLabel instead of LocalResource. Strefa2 below repeats
            // this form with ArmBits.Area2 and ints 8 and 9, while Strefa1 has 6 and 7.
            tab.Add(new event_info(
                GetLabel("Strefa1"),
                GetLabel("Arm"),
                GetLabel("Disarm"),
                7963u,
                6,
                LXEventType.LX2102_Arm_Changed,
                (byte)ArmBits.Area1,
                7,
                LXEventType.LX2103_Arm_Changed,
                (byte)ArmBits.Area1));

            tab.Add(new event_info(
                GetLabel("Strefa2"),
                GetLabel("Arm"),
                GetLabel("Disarm"),
                7963u,
                8,
                LXEventType.LX2102_Arm_Changed,
                (byte)ArmBits.Area2,
                9,
                LXEventType.LX2103_Arm_Changed,
                (byte)ArmBits.Area2));

            // The larger int again comes first: 21 goes with LX2111 and 20 with LX2110.
            tab.Add(new event_info(
                GetLabel("RS232Tests"),
                LocalResource.Zanik,
                LocalResource.Powrot,
                69403u,
                21,
                LXEventType.LX2111_ErrCommunication_Changed,
                (byte)CommunicationBits.RS232Test,
                20,
                LXEventType.LX2110_ErrCommunication_Changed,
                (byte)CommunicationBits.RS232Test));

            // Shares 69403u with the RS232 entry above and also puts the larger int first, 19
            // ahead of 18.
            tab.Add(new event_info(
                GetLabel("btnTabPhoneLine"),
                LocalResource.Zanik,
                LocalResource.Powrot,
                69403u,
                19,
                LXEventType.LX2107_ErrSupply_Changed,
                (byte)CommunicationBits.Line,
                18,
                LXEventType.LX2106_ErrSupply_Changed,
                (byte)CommunicationBits.Line));


            // Offhook and OffhookIdle share 3867u and use LX2110 in the first triple and LX2111 in
            // the second. Their ints run 22/23 and 24/25.
            tab.Add(new event_info(
                GetLabel("Offhook"),
                LocalResource.Zalaczone,
                LocalResource.Wylaczone,
                3867u,
                22,
                LXEventType.LX2110_ErrCommunication_Changed,
                (byte)InputBits.OffHook,
                23,
                LXEventType.LX2111_ErrCommunication_Changed,
                (byte)InputBits.OffHook));
            // Differs from the entry above only in the label, the ints 24 and 25 and the InputBits
            // member.
            tab.Add(new event_info(
                GetLabel("OffhookIdle"),
                LocalResource.Zalaczone,
                LocalResource.Wylaczone,
                3867u,
                24,
                LXEventType.LX2110_ErrCommunication_Changed,
                (byte)InputBits.OffHookIdle,
                25,
                LXEventType.LX2111_ErrCommunication_Changed,
                (byte)InputBits.OffHookIdle));

            // The three InputLock entries share 3865u and the LX2133/LX2233 pair, and they reuse
            // the Input1, Input2 and Tamper bits of the input entries. InputLockTamper is added
            // last but holds the lowest ints, 26 and 27.
            tab.Add(new event_info(
                GetLabel("InputLock1"),
                LocalResource.Zalaczone,
                LocalResource.Wylaczone,
                3865u,
                28,
                LXEventType.LX2133_InputLock_Start,
                (byte)InputBits.Input1,
                29,
                LXEventType.LX2233_InputLock_Stop,
                (byte)InputBits.Input1));

            tab.Add(new event_info(
                GetLabel("InputLock2"),
                LocalResource.Zalaczone,
                LocalResource.Wylaczone,
                3865u,
                30,
                LXEventType.LX2133_InputLock_Start,
                (byte)InputBits.Input2,
                31,
                LXEventType.LX2233_InputLock_Stop,
                (byte)InputBits.Input2));

            tab.Add(new event_info(
                GetLabel("InputLockTamper"),
                LocalResource.Zalaczone,
                LocalResource.Wylaczone,
                3865u,
                26,
                LXEventType.LX2133_InputLock_Start,
                (byte)InputBits.Tamper,
                27,
                LXEventType.LX2233_InputLock_Stop,
                (byte)InputBits.Tamper));



            // The byte loop runs for i = 0, 1 and 2, so it adds three entries in that order.
            for (byte i = 0; i < 3; i++)
            {
                // The label comes from Configurator.Functions.GetLabel("InputTamper") with {0}
                // replaced by LocalResource.Tamper when i is 0, otherwise by the digit. The byte i
                // itself is passed as the bit, with no enum cast. The ints trace as i=0 giving
                // 61/64, i=1 giving 62/65 and i=2 giving 63/66, so the six values never overlap.
                tab.Add(new event_info(
                    Configurator.Functions.GetLabel("InputTamper").Replace("{0}", i == 0 ? LocalResource.Tamper : i.ToString()),
                    LocalResource.Zalaczone,
                    LocalResource.Wylaczone,
                    3865u,
                    61 + i,
                    LXEventType.LX2119_TamperMonitor_Start,
                    i,
                    64 + i,
                    LXEventType.LX2219_TamperMonitor_Stop,
                    i));
            }



            // Fourteen-argument form in which only the first code and the first short string are
            // filled and the second two are empty strings. GSM further down fills only the second
            // pair instead.
            tab.Add(new event_info(
                GetLabel("lblMonitInputLimitSMS"),
                LocalResource.Zalaczone,
                LocalResource.Wylaczone,
                "190100999",
                "",
                "XX999",
                "",
                134939u,
                42,
                LXEventType.LX2114_InternalLimitSMS_Changed,
                (byte)InternalBits.LimitSMS,
                43,
                LXEventType.LX2115_InternalLimitSMS_Changed,
                (byte)InternalBits.LimitSMS));

            // Both triples are identical here: int 47, LX2118_Initialisation_Start and
            // InputBits.CfgChanged. CLIP below does the same with 48 and SMSCLIP.
            tab.Add(new event_info(
                GetLabel("lblMonitInputCfgChange"),
                LocalResource.Naruszenie,
                LocalResource.Powrot,
                3857u,
                47,
                LXEventType.LX2118_Initialisation_Start,
                (byte)InputBits.CfgChanged,
                47,
                LXEventType.LX2118_Initialisation_Start,
                (byte)InputBits.CfgChanged));

            tab.Add(new event_info(
                GetLabel("lblMonitInputCLIP"),
                LocalResource.Naruszenie,
                LocalResource.Powrot,
                3857u,
                48,
                LXEventType.LX2118_Initialisation_Start,
                (byte)InputBits.SMSCLIP,
                48,
                LXEventType.LX2118_Initialisation_Start,
                (byte)InputBits.SMSCLIP));

            // The three call entries share 16u and the LX2121/LX2221 pair. Their ints interleave:
            // outgoing voice takes 51/54, incoming voice 53/56 and incoming data 52/55, so each
            // second int is the first plus three. The list order differs from the numeric order.
            tab.Add(new event_info(
                GetLabel("OutgoingVoiceCall"),
                LocalResource.Naruszenie,
                LocalResource.Powrot,
                16u,
                51,
                LXEventType.LX2121_ErrGSM_Start,
                (byte)CommunicationBits.VoiceOut,
                54,
                LXEventType.LX2221_ErrGSM_Stop,
                (byte)CommunicationBits.VoiceOut));

            tab.Add(new event_info(
                GetLabel("IncomingVoiceCall"),
                LocalResource.Naruszenie,
                LocalResource.Powrot,
                16u,
                53,
                LXEventType.LX2121_ErrGSM_Start,
                (byte)CommunicationBits.VoiceIn,
                56,
                LXEventType.LX2221_ErrGSM_Stop,
                (byte)CommunicationBits.VoiceIn));

            tab.Add(new event_info(
                GetLabel("IncomingDataCall"),
                LocalResource.Naruszenie,
                LocalResource.Powrot,
                16u,
                52,
                LXEventType.LX2121_ErrGSM_Start,
                (byte)CommunicationBits.DataIn,
                55,
                LXEventType.LX2221_ErrGSM_Stop,
                (byte)CommunicationBits.DataIn));

            // The reverse of the LimitSMS entry: the first code and first short string are empty,
            // and only "130500997" and "FA997" are set.
            tab.Add(new event_info(
                GetLabel("GSM"),
                LocalResource.Zalaczone,
                LocalResource.Wylaczone,
                "",
                "130500997",
                "",
                "FA997",
                65560u,
                32,
                LXEventType.LX2117_ErrorFServer_Changed,
                (byte)FServerBits.GSMCSQ,
                33,
                LXEventType.LX2116_ErrorFServer_Changed,
                (byte)FServerBits.GSMCSQ));

            // Shares 65560u and both FServer types with GSM above, with ints 40 and 41 on
            // FServerBits.VoiceChan.
            tab.Add(new event_info(
                GetLabel("VoiceChannel"),
                LocalResource.Zalaczone,
                LocalResource.Wylaczone,
                65560u,
                40,
                LXEventType.LX2117_ErrorFServer_Changed,
                (byte)FServerBits.VoiceChan,
                41,
                LXEventType.LX2116_ErrorFServer_Changed,
                (byte)FServerBits.VoiceChan));


            // Startup, TimeUpdate and ModemReset share 24u, put LX2118 in both triples and repeat
            // one int each (44, 45, 46) on System1 to System3. Only Startup uses the
            // fourteen-argument form.
            tab.Add(new event_info(
                GetLabel("Startup"),
                LocalResource.Zalaczone,
                LocalResource.Wylaczone,
                "130500999",
                "",
                "FF999",
                "",
                24u,
                44,
                LXEventType.LX2118_Initialisation_Start,
                (byte)InputBits.System1,
                44,
                LXEventType.LX2118_Initialisation_Start,
                (byte)InputBits.System1));


            tab.Add(new event_info(
                GetLabel("TimeUpdate"),
                LocalResource.Zalaczone,
                LocalResource.Wylaczone,
                24u,
                45,
                LXEventType.LX2118_Initialisation_Start,
                (byte)InputBits.System2,
                45,
                LXEventType.LX2118_Initialisation_Start,
                (byte)InputBits.System2));

            tab.Add(new event_info(
                GetLabel("ModemReset"),
                LocalResource.Zalaczone,
                LocalResource.Wylaczone,
                24u,
                46,
                LXEventType.LX2118_Initialisation_Start,
                (byte)InputBits.System3,
                46,
                LXEventType.LX2118_Initialisation_Start,
                (byte)InputBits.System3));


            // The two TestMessage entries share a label and are the only entries with negative
            // ints and Undefined types, each with a bit of 0. This one uses 8u and -1 and passes
            // "160100999" as both codes. The next one uses the ten-argument form with 4u and -2.
            tab.Add(new event_info(
                GetLabel("TestMessage"),
                LocalResource.Zalaczone,
                LocalResource.Wylaczone,
                "160100999",
                "160100999",
                "RP999",
                "",
                8u,
                -1,
                LXEventType.Undefined,
                0,
                -1,
                LXEventType.Undefined,
                0));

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


            // Uses ActivityBits.Jamming1 with the same LX2121/LX2221 pair as the call entries, but
            // 21u and ints 57 and 58.
            tab.Add(new event_info(
                GetLabel("Jamming"),
                LocalResource.Zalaczone,
                LocalResource.Wylaczone,
                21u,
                57,
                LXEventType.LX2121_ErrGSM_Start,
                (byte)ActivityBits.Jamming1,
                58,
                LXEventType.LX2221_ErrGSM_Stop,
                (byte)ActivityBits.Jamming1));


            // The three startup-state entries share 3857u and LX2318_State_Start. Each second
            // triple repeats the int and the StartupBits member, with the type set to Undefined,
            // and the ints 67, 68 and 69 are the highest in the list.
            tab.Add(new event_info(
                GetLabel("lblMonitInputCfgChangeStart"),
                LocalResource.Naruszenie,
                LocalResource.Powrot,
                3857u,
                67,
                LXEventType.LX2318_State_Start,
                (byte)StartupBits.CfgChanged,
                67,
                LXEventType.Undefined,
                (byte)StartupBits.CfgChanged));

            tab.Add(new event_info(
                GetLabel("lblMonitInputFirmwareUpgradeStart"),
                LocalResource.Naruszenie,
                LocalResource.Powrot,
                3857u,
                68,
                LXEventType.LX2318_State_Start,
                (byte)StartupBits.FwUpgrade,
                68,
                LXEventType.Undefined,
                (byte)StartupBits.FwUpgrade));

            tab.Add(new event_info(
                GetLabel("lblMonitInputFirmwareChanged"),
                LocalResource.Naruszenie,
                LocalResource.Powrot,
                3857u,
                69,
                LXEventType.LX2318_State_Start,
                (byte)StartupBits.FwChanged,
                69,
                LXEventType.Undefined,
                (byte)StartupBits.FwChanged));
            // The list holds 38 entries. Apart from repeats inside a single entry, no int appears
            // in two entries.
            return tab;
        }
    }
}
