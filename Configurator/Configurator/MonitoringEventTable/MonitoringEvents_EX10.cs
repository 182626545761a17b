/*
 * Builds the monitoring event list for a device with eight inputs, a tamper input, two outputs,
 * two zones and three communication channel entries. GetEvents returns a new ArrayList filled by a
 * collection initializer, so every call yields the same 33 event_info entries in the order
 * written. Each entry uses the same argument layout as the other table: a label, two state texts,
 * an integer, then a number, LXEventType and byte index for each state. The network and startup
 * entries are the only ones that add four extra strings after the texts.
 */
using System.Collections;

using Memory;
using Configurator.Resources;
using Configurator.Devices.Events;
using Configurator.Logic.Device;

using System.Globalization;



namespace Configurator.MonitoringEventTable
{
    /// <summary>
    /// Takes GetLabel from MonitoringEvents for its labels. The table lives entirely in the single
    /// override below, which builds a fresh list each time it is called, so callers may change the
    /// returned list freely.
    /// </summary>
    class MonitoringEvents_EX10 : MonitoringEvents
    {
        /// <summary>
        /// Input n uses 2n for Naruszenie and 2n+1 for Powrot, so input 1 takes 2 and 3 and input 8
        /// takes 16 and 17. The tamper input fills 0 and 1 with byte index 0, which is why
        /// numbering starts at 2 here. Power (27/26) and battery (29/28) list Zanik before Powrot,
        /// with the higher number first. Outputs use 22 to 25 with byte indexes 0 and 1, zones use
        /// 18 to 21, and the serial ports use 31 and 30. Literals such as 070417 and 069401 are
        /// decimal in C#; the leading zero changes nothing.
        /// </summary>
        public override ArrayList GetEvents(IDeviceModel deviceModel, CultureInfo cul)
        {
            // A collection initializer calls Add once per element in written order, so list
            // positions follow the source. Blocks n = 1 to 8 take 32 + 2n and 33 + 2n, so block 3
            // gets 38 and 39. The tamper block uses 32 and 33 with byte index 0 and shares the
            // WejsciaBlokadaSPT types. Configuration change (65), startup (62), clock (63) and
            // modem restart (64) each repeat one number and type for both states. The Ethernet
            // watchdog uses 75 for both states but switches the second type to STAN_POZYCJA. The
            // channels take 50 to 55 with indexes 0 to 2.
            return new ArrayList
            {
                //Wejście 1
                new event_info(GetLabel("Input1"), LocalResource.Naruszenie, LocalResource.Powrot, 4881, 2, LXEventType.Wejscia_Naruszenie, (byte)1, 3, LXEventType.Wejscia_Powrot, (byte)1),
                //Wejście 2
                new event_info(GetLabel("Input2"), LocalResource.Naruszenie, LocalResource.Powrot, 4881, 4, LXEventType.Wejscia_Naruszenie, (byte)2, 5, LXEventType.Wejscia_Powrot, (byte)2),
                //Wejście 3
                new event_info(GetLabel("Input3"), LocalResource.Naruszenie, LocalResource.Powrot, 4881, 6, LXEventType.Wejscia_Naruszenie, (byte)3, 7, LXEventType.Wejscia_Powrot, (byte)3),
                //Wejście 4
                new event_info(GetLabel("Input4"), LocalResource.Naruszenie, LocalResource.Powrot, 4881, 8, LXEventType.Wejscia_Naruszenie, (byte)4, 9, LXEventType.Wejscia_Powrot, (byte)4),
                //Wejście 5
                new event_info(GetLabel("Input5"), LocalResource.Naruszenie, LocalResource.Powrot, 4881, 10, LXEventType.Wejscia_Naruszenie, (byte)5, 11, LXEventType.Wejscia_Powrot, (byte)5),
                //Wejście 6
                new event_info(GetLabel("Input6"), LocalResource.Naruszenie, LocalResource.Powrot, 4881, 12, LXEventType.Wejscia_Naruszenie, (byte)6, 13, LXEventType.Wejscia_Powrot, (byte)6),
                //Wejście 7
                new event_info(GetLabel("Input7"), LocalResource.Naruszenie, LocalResource.Powrot, 4881, 14, LXEventType.Wejscia_Naruszenie, (byte)7, 15, LXEventType.Wejscia_Powrot, (byte)7),
                //Wejście 8
                new event_info(GetLabel("Input8"), LocalResource.Naruszenie, LocalResource.Powrot, 4881, 16, LXEventType.Wejscia_Naruszenie, (byte)8, 17, LXEventType.Wejscia_Powrot, (byte)8),
                //Tamper
                new event_info(GetLabel("Tamper"), LocalResource.Naruszenie, LocalResource.Powrot, 4881, 0, LXEventType.Wejscia_Naruszenie, (byte)0, 1, LXEventType.Wejscia_Powrot, (byte)0),
                //Zasilanie
                new event_info(GetLabel("Zasilanie"), LocalResource.Zanik, LocalResource.Powrot, 070417, 27, LXEventType.Instalacyjny_Ubytek, (byte)0, 26, LXEventType.Instalacyjny_Przywrocenie, (byte)0),
                //Akumulator
                new event_info(GetLabel("Akumulator"), LocalResource.Zanik, LocalResource.Powrot, 070417, 29, LXEventType.Instalacyjny_Ubytek, (byte)1, 28, LXEventType.Instalacyjny_Przywrocenie, (byte)1),
                //OutputSabotaz
                new event_info(GetLabel("OutputSabotaz"), LocalResource.Zalaczone, LocalResource.Wylaczone, 1049361, 22, LXEventType.Wyjscia_Wlaczenie, (byte)0, 23, LXEventType.Wyjscia_Wylaczenie, (byte)0),
                //OutputDodatkowe
                new event_info(GetLabel("OutputDodatkowe"), LocalResource.Zalaczone, LocalResource.Wylaczone, 1049361, 24, LXEventType.Wyjscia_Wlaczenie, (byte)1, 25, LXEventType.Wyjscia_Wylaczenie, (byte)1),
                //Strefa1
                new event_info(GetLabel("Strefa1"), GetLabel("Arm"), GetLabel("Disarm"), 7963, 18, LXEventType.Partycja_armed, (byte)0, 19, LXEventType.Partycja_disarmed, (byte)0),
                //Strefa2
                new event_info(GetLabel("Strefa2"), GetLabel("Arm"), GetLabel("Disarm"), 7963, 20, LXEventType.Partycja_armed, (byte)1, 21, LXEventType.Partycja_disarmed, (byte)1),
                //Porty szeregowe
                new event_info(GetLabel("RS232Tests"), LocalResource.Zanik, LocalResource.Powrot, 66321, 31, LXEventType.SystemowyDostep_Wylaczenie, (byte)0, 30, LXEventType.SystemowyDostep_Wlaczenie, (byte)0),
                //Blokada1
                new event_info(GetLabel("InputLock1"), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865, 34, LXEventType.WejsciaBlokadaSPT_Wlaczenie, (byte)1, 35, LXEventType.WejsciaBlokadaSPT_Wylaczenie, (byte)1),
                //Blokada2
                new event_info(GetLabel("InputLock2"), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865, 36, LXEventType.WejsciaBlokadaSPT_Wlaczenie, (byte)2, 37, LXEventType.WejsciaBlokadaSPT_Wylaczenie, (byte)2),
                //Blokada3
                new event_info(GetLabel("InputLock3"), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865, 38, LXEventType.WejsciaBlokadaSPT_Wlaczenie, (byte)3, 39, LXEventType.WejsciaBlokadaSPT_Wylaczenie, (byte)3),
                //Blokada4
                new event_info(GetLabel("InputLock4"), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865, 40, LXEventType.WejsciaBlokadaSPT_Wlaczenie, (byte)4, 41, LXEventType.WejsciaBlokadaSPT_Wylaczenie, (byte)4),
                //Blokada5
                new event_info(GetLabel("InputLock5"), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865, 42, LXEventType.WejsciaBlokadaSPT_Wlaczenie, (byte)5, 43, LXEventType.WejsciaBlokadaSPT_Wylaczenie, (byte)5),
                //Blokada6
                new event_info(GetLabel("InputLock6"), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865, 44, LXEventType.WejsciaBlokadaSPT_Wlaczenie, (byte)6, 45, LXEventType.WejsciaBlokadaSPT_Wylaczenie, (byte)6),
                //Blokada7
                new event_info(GetLabel("InputLock7"), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865, 46, LXEventType.WejsciaBlokadaSPT_Wlaczenie, (byte)7, 47, LXEventType.WejsciaBlokadaSPT_Wylaczenie, (byte)7),
                //Blokada8
                new event_info(GetLabel("InputLock8"), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865, 48, LXEventType.WejsciaBlokadaSPT_Wlaczenie, (byte)8, 49, LXEventType.WejsciaBlokadaSPT_Wylaczenie, (byte)8),
                //BlokadaSAB
                new event_info(GetLabel("InputLockTamper"), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865, 32, LXEventType.WejsciaBlokadaSPT_Wlaczenie, (byte)0, 33, LXEventType.WejsciaBlokadaSPT_Wylaczenie, (byte)0),
                //Wejście - zmiana konfiguracji
                new event_info(GetLabel("lblMonitInputCfgChange"), LocalResource.Naruszenie, LocalResource.Powrot, 000785, 65, LXEventType.Operational_Nteraction, 4, 65, LXEventType.Operational_Nteraction, 4),                

                //Kanał komunikacji GSM/DATA
                new event_info(GetLabel("Network"), LocalResource.Zalaczone, LocalResource.Wylaczone, "", "130500997", "", "FA997", 069401, 50, LXEventType.Transmisja_Wlaczenie, (byte)0, 51, LXEventType.Transmisja_Wylaczenie, (byte)0),
                //Kanał komunikacji GPRS
                new event_info(GetLabel("IPAddressObtained"), LocalResource.Zalaczone, LocalResource.Wylaczone, 069401, 52, LXEventType.Transmisja_Wlaczenie, (byte)1, 53, LXEventType.Transmisja_Wylaczenie, (byte)1),
                //Kanał komunikacji z serwerem
                new event_info(GetLabel("Server"), LocalResource.Zalaczone, LocalResource.Wylaczone, 069401, 54, LXEventType.Transmisja_Wlaczenie, (byte)2, 55, LXEventType.Transmisja_Wylaczenie, (byte)2),
                //Uruchomienie CC5070
                new event_info(GetLabel("Startup"), LocalResource.Zalaczone, LocalResource.Wylaczone, "130500999", "", "FF999", "", 003865, 62, LXEventType.Operational_Nteraction, (byte)0, 62, LXEventType.Operational_Nteraction, (byte)0),
                //Uaktualnienie zegara
                new event_info(GetLabel("TimeUpdate"), LocalResource.Zalaczone, LocalResource.Wylaczone, 003865, 63, LXEventType.Operational_Nteraction, (byte)1, 63, LXEventType.Operational_Nteraction, (byte)1),
                //Restart modemu
                new event_info(GetLabel("ModemReset"), LocalResource.Zalaczone, LocalResource.Wylaczone, 003865, 64, LXEventType.Operational_Nteraction, 3, 64, LXEventType.Operational_Nteraction, 3),

                //Watchdog modemu ethernetu
                new event_info(GetLabel("lblEventWatchdogETH"), LocalResource.Zalaczone, LocalResource.Wylaczone, 003857, 75, LXEventType.Operational_Nteraction, 26, 75, LXEventType.STAN_POZYCJA, 26),                
            };
        }
    }
}
