/*
 * Builds the fixed list of monitoring events shown for this device, as an ArrayList of event_info
 * entries. GetEvents creates a new list on each call, appends the entries in a set order and
 * returns it, so nothing is shared between calls. Each entry joins a label and two state texts
 * with two event descriptions, one per state, each made of a number, an LXEventType and a byte
 * index. Most entries are written out one by one. The nine tamper-block entries come from a loop.
 * One condition on deviceModel.Has.LTE decides whether the 4G modem entry is added, so the list
 * length depends on the model passed in.
 */
using System;
using System.Collections;


using Memory;
using Configurator.Resources;
using Configurator.Devices.Events;
using Configurator.Logic.Device;

using System.Globalization;

namespace Configurator.MonitoringEventTable
{
    /// <summary>
    /// Supplies this device's table through the MonitoringEvents base class. The inherited GetLabel
    /// provides most label texts, and the whole table is built inside the single override below.
    /// </summary>
    class MonitoringEvents_EPX400 : MonitoringEvents
    {
        /// <summary>
        /// Expects a non-null deviceModel, because its Has.LTE is read near the end. The list is
        /// filled in this order: service, nine inputs, power and battery, three outputs, two
        /// partitions, serial ports, phone line and two off-hook entries, nine input blocks, nine
        /// tamper blocks, notification limit, incoming call and data call, five channels, startup,
        /// clock, modem restart, two test messages, GNSS, configuration and firmware change events,
        /// modem presence and three watchdogs. ArrayList keeps insertion order, so inserting an
        /// entry shifts the index of every entry after it.
        /// </summary>
        public override ArrayList GetEvents(IDeviceModel deviceModel, CultureInfo cul)
        {
            // This list is non-generic, so its elements come back as object and readers have to
            // cast them to event_info. Two constructor shapes are used below. The first is label,
            // first text, second text, an integer, then first number, first LXEventType, first
            // byte, second number, second LXEventType, second byte. The second shape is the same
            // with four strings placed after the two texts: two long numeric strings followed by
            // two short codes. The integer after the texts repeats across related entries, for
            // example 7963 for the inputs and partitions and 3865 for the block entries.
            ArrayList monitoringsEvents = new ArrayList();

            // Service entry: 87 and 88, both with byte 9. In the nine input entries that follow,
            // input n uses the even number 2(n-1) for Naruszenie and the odd number 2n-1 for
            // Powrot, so input 9 gets 16 and 17, and the partitions continue at 18 to 21. Inputs
            // 1, 3, 5 and 7 carry the strings starting 114/314, while 2, 4, 6, 8 and 9 carry the
            // 112/312 set. Leading zeros do not make octal literals in C#, so 073499 is 73499,
            // 069403 and 69403 below are equal, and (0x10 | 0x01) is 17.
            monitoringsEvents.Add(new event_info(GetLabel("Service"), LocalResource.Naruszenie, LocalResource.Powrot, 3857, 87, LXEventType.Serwisowe_Naruszenie, 9, 88, LXEventType.Serwisowe_Powrot, 9));

            //Centrala - wejście 1 - Okablowanie
            monitoringsEvents.Add(new event_info(GetLabel("Input1"), LocalResource.Naruszenie, LocalResource.Powrot, "114000999", "314000999", "BA999", "BH999", 7963, 0, LXEventType.Wejscia_Naruszenie, (byte)1, 1, LXEventType.Wejscia_Powrot, (byte)1));
            //Centrala - wejście 2 - Okablowanie
            monitoringsEvents.Add(new event_info(GetLabel("Input2"), LocalResource.Naruszenie, LocalResource.Powrot, "112000999", "312000999", "PA999", "PH999", 7963, 2, LXEventType.Wejscia_Naruszenie, (byte)2, 3, LXEventType.Wejscia_Powrot, (byte)2));
            //Centrala - wejście 3 - Okablowanie
            monitoringsEvents.Add(new event_info(GetLabel("Input3"), LocalResource.Naruszenie, LocalResource.Powrot, "114000999", "314000999", "BA999", "BH999", 7963, 4, LXEventType.Wejscia_Naruszenie, (byte)3, 5, LXEventType.Wejscia_Powrot, (byte)3));
            //Centrala - wejście 4 - Okablowanie
            monitoringsEvents.Add(new event_info(GetLabel("Input4"), LocalResource.Naruszenie, LocalResource.Powrot, "112000999", "312000999", "PA999", "PH999", 7963, 6, LXEventType.Wejscia_Naruszenie, (byte)4, 7, LXEventType.Wejscia_Powrot, (byte)4));
            //Centrala - wejście 5 - Okablowanie
            monitoringsEvents.Add(new event_info(GetLabel("Input5"), LocalResource.Naruszenie, LocalResource.Powrot, "114000999", "314000999", "BA999", "BH999", 7963, 8, LXEventType.Wejscia_Naruszenie, (byte)5, 9, LXEventType.Wejscia_Powrot, (byte)5));
            //Centrala - wejście 6 - Okablowanie
            monitoringsEvents.Add(new event_info(GetLabel("Input6"), LocalResource.Naruszenie, LocalResource.Powrot, "112000999", "312000999", "PA999", "PH999", 7963, 10, LXEventType.Wejscia_Naruszenie, (byte)6, 11, LXEventType.Wejscia_Powrot, (byte)6));
            //Centrala - wejście 7 - Okablowanie
            monitoringsEvents.Add(new event_info(GetLabel("Input7"), LocalResource.Naruszenie, LocalResource.Powrot, "114000999", "314000999", "BA999", "BH999", 7963, 12, LXEventType.Wejscia_Naruszenie, (byte)7, 13, LXEventType.Wejscia_Powrot, (byte)7));
            //Centrala - wejście 8 - Okablowanie
            monitoringsEvents.Add(new event_info(GetLabel("Input8"), LocalResource.Naruszenie, LocalResource.Powrot, "112000999", "312000999", "PA999", "PH999", 7963, 14, LXEventType.Wejscia_Naruszenie, (byte)8, 15, LXEventType.Wejscia_Powrot, (byte)8));
            //Centrala - wejście 9 - Okablowanie
            monitoringsEvents.Add(new event_info(GetLabel("Input9"), LocalResource.Naruszenie, LocalResource.Powrot, "112000999", "312000999", "PA999", "PH999", 7963, 16, LXEventType.Wejscia_Naruszenie, (byte)9, 17, LXEventType.Wejscia_Powrot, (byte)9));

            //Centrala - Zasilanie
            //Teraz bieguny są odwrócone?????? (Przed 1.02 było: brak zasilania - powrót zasilania sieciowego?????)
            monitoringsEvents.Add(new event_info(GetLabel("Zasilanie"), LocalResource.Powrot, LocalResource.Zanik, "330100999", "130100999", "AT998", "AR998", 073499, 27, LXEventType.Instalacyjny_Ubytek, (byte)0, 26, LXEventType.Instalacyjny_Przywrocenie, (byte)0));
            //Centrala - Akumulator
            //Teraz bieguny są odwrócone?????? (Przed 1.02 było: brak zasilania - powrót zasilania sieciowego?????)
            monitoringsEvents.Add(new event_info(GetLabel("Akumulator"), LocalResource.Powrot, LocalResource.Zanik, "330200999", "130200999", "YT999", "YR999", 073499, 29, LXEventType.Instalacyjny_Ubytek, (byte)1, 28, LXEventType.Instalacyjny_Przywrocenie, (byte)1));

            //Centrala - Wyjście 1 - Sygnalizator
            monitoringsEvents.Add(new event_info(GetLabel("Output1EPX"), LocalResource.Zalaczone, LocalResource.Wylaczone, 1052443, 22, LXEventType.Wyjscia_Wlaczenie, (byte)1, 23, LXEventType.Wyjscia_Wylaczenie, (byte)1));
            //Centrala - Wyjście 2 - Przekaźnik
            monitoringsEvents.Add(new event_info(GetLabel("Output2EPX"), LocalResource.Zalaczone, LocalResource.Wylaczone, "131200999", "331200999", "YP999", "YQ999", 1052443, 24, LXEventType.Wyjscia_Wlaczenie, (byte)2, 25, LXEventType.Wyjscia_Wylaczenie, (byte)2));
            //Centrala - Wyjście Dodatkowe2
            monitoringsEvents.Add(new event_info(GetLabel("OutputDodatkowe2"), LocalResource.Zalaczone, LocalResource.Wylaczone, 1052443, 77, LXEventType.Wyjscia_Wlaczenie, (byte)3, 78, LXEventType.Wyjscia_Wylaczenie, (byte)3));

            //Partycja 1
            monitoringsEvents.Add(new event_info(GetLabel("Partycja1"), GetLabel("Arm"), GetLabel("Disarm"), 7963, 18, LXEventType.Partycja_armed, (byte)0, 19, LXEventType.Partycja_disarmed, (byte)0));
            //Partycja 2
            monitoringsEvents.Add(new event_info(GetLabel("Partycja2"), GetLabel("Arm"), GetLabel("Disarm"), 7963, 20, LXEventType.Partycja_armed, (byte)1, 21, LXEventType.Partycja_disarmed, (byte)1));

            //Centrala - Porty szeregowe
            monitoringsEvents.Add(new event_info(GetLabel("RS232Tests"), LocalResource.Zanik, LocalResource.Powrot, 069403, 33, LXEventType.SystemowyDostep_Wylaczenie, (byte)0, 32, LXEventType.SystemowyDostep_Wlaczenie, (byte)0));

            //Linia telefoniczna
            monitoringsEvents.Add(new event_info(GetLabel("btnTabPhoneLine"), LocalResource.Powrot , LocalResource.Zanik, 69403, 31, LXEventType.Instalacyjny_Ubytek, (byte)2, 30, LXEventType.Instalacyjny_Przywrocenie, (byte)2));
            //Offhook
            monitoringsEvents.Add(new event_info(GetLabel("Offhook"), LocalResource.Zalaczone, LocalResource.Wylaczone, 3867, 34, LXEventType.SystemowyDostep_Wlaczenie, (byte)1, 35, LXEventType.SystemowyDostep_Wylaczenie, (byte)1));
            //Offhook (tylko w stanie spoczynku)
            monitoringsEvents.Add(new event_info(GetLabel("OffhookIdle"), LocalResource.Zalaczone, LocalResource.Wylaczone, 3867, 36, LXEventType.SystemowyDostep_Wlaczenie, (byte)2, 37, LXEventType.SystemowyDostep_Wylaczenie, (byte)2));

            //Wejście - blokada 1
            monitoringsEvents.Add(new event_info(GetLabel("InputLock1"), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865, 38, LXEventType.WejsciaBlokadaSPT_Wlaczenie, (byte)1, 39, LXEventType.WejsciaBlokadaSPT_Wylaczenie, (byte)1));
            //Wejście - blokada 2
            monitoringsEvents.Add(new event_info(GetLabel("InputLock2"), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865, 40, LXEventType.WejsciaBlokadaSPT_Wlaczenie, (byte)2, 41, LXEventType.WejsciaBlokadaSPT_Wylaczenie, (byte)2));
            //Wejście - blokada 3
            monitoringsEvents.Add(new event_info(GetLabel("InputLock3"), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865, 42, LXEventType.WejsciaBlokadaSPT_Wlaczenie, (byte)3, 43, LXEventType.WejsciaBlokadaSPT_Wylaczenie, (byte)3));
            //Wejście - blokada 4
            monitoringsEvents.Add(new event_info(GetLabel("InputLock4"), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865, 44, LXEventType.WejsciaBlokadaSPT_Wlaczenie, (byte)4, 45, LXEventType.WejsciaBlokadaSPT_Wylaczenie, (byte)4));
            //Wejście - blokada 5
            monitoringsEvents.Add(new event_info(GetLabel("InputLock5"), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865, 46, LXEventType.WejsciaBlokadaSPT_Wlaczenie, (byte)5, 47, LXEventType.WejsciaBlokadaSPT_Wylaczenie, (byte)5));
            //Wejście - blokada 6
            monitoringsEvents.Add(new event_info(GetLabel("InputLock6"), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865, 48, LXEventType.WejsciaBlokadaSPT_Wlaczenie, (byte)6, 49, LXEventType.WejsciaBlokadaSPT_Wylaczenie, (byte)6));
            //Wejście - blokada 7
            monitoringsEvents.Add(new event_info(GetLabel("InputLock7"), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865, 50, LXEventType.WejsciaBlokadaSPT_Wlaczenie, (byte)7, 51, LXEventType.WejsciaBlokadaSPT_Wylaczenie, (byte)7));
            //Wejście - blokada 8
            monitoringsEvents.Add(new event_info(GetLabel("InputLock8"), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865, 52, LXEventType.WejsciaBlokadaSPT_Wlaczenie, (byte)8, 53, LXEventType.WejsciaBlokadaSPT_Wylaczenie, (byte)8));
            //Wejście - blokada 9
            monitoringsEvents.Add(new event_info(GetLabel("InputLock9"), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865, 54, LXEventType.WejsciaBlokadaSPT_Wlaczenie, (byte)9, 55, LXEventType.WejsciaBlokadaSPT_Wylaczenie, (byte)9));
            //Wejście - blokada anty-sabotażowa, wszystkie dziewięć wejść
            {
                // Adds the tamper-block entries for inputs 1 to 9; a byte counter is enough
                // because the loop stops at 10. The first number is 89 + i - 1 and the second is
                // 98 + i - 1, giving 89 to 97 and 98 to 106; for i = 3 that is 91 and 100. These
                // ranges sit between the service pair 87/88 and the configuration-change number
                // 107. Raising the bound to 11 would give input 10 the first number 98, which
                // input 1 already uses as its second number.
                for (byte i = 1; i < 10; i++)
                {
                    // The label comes from Logic.Functions.GetLabel rather than the inherited
                    // GetLabel. string.Replace swaps every "{0}" for the input number. Unlike
                    // string.Format, it leaves other braces untouched, and a text without "{0}"
                    // gives all nine entries the same label. In C#, byte plus int already yields
                    // int, so the int casts leave both numbers unchanged.
                    monitoringsEvents.Add(new event_info(Logic.Functions.GetLabel("InputTamper").Replace("{0}", i.ToString()), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865, ((int)(89 + i - 1)), LXEventType.WejsciaBlokadaSAB_Wlaczenie, (byte)i, ((int)(98 + i - 1)), LXEventType.WejsciaBlokadaSAB_Wylaczenie, (byte)i));
                }
            }

            //Blokada powiadomień po przekroczeniu limitu wysyłanych wiadomości w jednostce czasu
            monitoringsEvents.Add(new event_info(GetLabel("lblMonitInputLimitSMS"), LocalResource.Zalaczone, LocalResource.Wylaczone, "190100999", "", "XX999", "", 3865, 70, LXEventType.TransmisjaPelna_Wlaczenie, 0, 71, LXEventType.TransmisjaPelna_Wylaczenie, 0));
            //Wykryto przychodzące połączenie głosowe
            monitoringsEvents.Add(new event_info(GetLabel("lblMonitInputCLIP"), LocalResource.Naruszenie, LocalResource.Powrot, 003857, 76, LXEventType.Operational_Nteraction, 5, 76, LXEventType.Operational_Nteraction, 5));

            //Przychodząca transmisja danych
            monitoringsEvents.Add(new event_info(GetLabel("IncomingDataCall"), LocalResource.Naruszenie, LocalResource.Powrot, (int)(0x10 | 0x01), 80, LXEventType.Serwisowe_Naruszenie, 2, 83, LXEventType.Serwisowe_Powrot, 2));

            //Kanał komunikacji GSM/DATA
            monitoringsEvents.Add(new event_info(GetLabel("GSM"), LocalResource.Zalaczone, LocalResource.Wylaczone, "", "130500997", "", "FA997", 065561, 56, LXEventType.Transmisja_Wlaczenie, (byte)0, 57, LXEventType.Transmisja_Wylaczenie, (byte)0));
            //Kanał komunikacji GPRS
            monitoringsEvents.Add(new event_info(GetLabel("GPRSChannel"), LocalResource.Zalaczone, LocalResource.Wylaczone, 065561, 58, LXEventType.Transmisja_Wlaczenie, (byte)1, 59, LXEventType.Transmisja_Wylaczenie, (byte)1));
            //Kanał komunikacji z serwerem
            monitoringsEvents.Add(new event_info(GetLabel("Server"), LocalResource.Zalaczone, LocalResource.Wylaczone, 065561, 60, LXEventType.Transmisja_Wlaczenie, (byte)2, 61, LXEventType.Transmisja_Wylaczenie, (byte)2));
            //Kanał komunikacji SMS
            monitoringsEvents.Add(new event_info(GetLabel("SMSChannel"), LocalResource.Zalaczone, LocalResource.Wylaczone, "", "130500998", "", "FA998", 065561, 62, LXEventType.Transmisja_Wlaczenie, (byte)3, 63, LXEventType.Transmisja_Wylaczenie, (byte)3));
            //Kanał komunikacji ETH
            monitoringsEvents.Add(new event_info(GetLabel("EthernetChannel"), LocalResource.Zalaczone, LocalResource.Wylaczone, 065561, 64, LXEventType.Transmisja_Wlaczenie, (byte)6, 65, LXEventType.Transmisja_Wylaczenie, (byte)6));
            //Uruchomienie CC5070
            monitoringsEvents.Add(new event_info(GetLabel("Startup"), LocalResource.Zalaczone, LocalResource.Wylaczone, "130500999", "", "FF999", "", 000025, 72, LXEventType.Operational_Nteraction, (byte)0, 72, LXEventType.Operational_Nteraction, (byte)0));
            //Uaktualnienie zegara
            monitoringsEvents.Add(new event_info(GetLabel("TimeUpdate"), LocalResource.Zalaczone, LocalResource.Wylaczone, 000025, 73, LXEventType.Operational_Nteraction, (byte)1, 73, LXEventType.Operational_Nteraction, (byte)1));
            //Restart modemu
            monitoringsEvents.Add(new event_info(GetLabel("ModemReset"), LocalResource.Zalaczone, LocalResource.Wylaczone, 000024, 74, LXEventType.Operational_Nteraction, 3, 74, LXEventType.Operational_Nteraction, 3));
            //Wiadomość testowa
            monitoringsEvents.Add(new event_info(GetLabel("TestMessage"), LocalResource.Zalaczone, LocalResource.Wylaczone, "160100999", "160100999", "RP999", "", 000008, -1, LXEventType.STAN_POZYCJA, 0, -1, LXEventType.STAN_POZYCJA, 0));
            //Wiadomość testowa z DTMF - o ile mi wiadomo to nie jest generowane przez urządzenie
            monitoringsEvents.Add(new event_info(GetLabel("TestMessage"), LocalResource.Zalaczone, LocalResource.Wylaczone, 000004, -2, LXEventType.STAN_POZYCJA, 0, -2, LXEventType.STAN_POZYCJA, 0));

            //Blokada GNSS
            monitoringsEvents.Add(new event_info(GetLabel("Jamming"), LocalResource.Zalaczone, LocalResource.Wylaczone, 21, 85, LXEventType.Serwisowe_Naruszenie, 8, 86, LXEventType.Serwisowe_Powrot, 8));

            //Wykryto zmianę stanu wejścia
            monitoringsEvents.Add(new event_info(GetLabel("lblMonitInputCfgChangeStart"), LocalResource.Naruszenie, LocalResource.Powrot, 3857, 107, LXEventType.Operational_Nteraction, 15, 107, LXEventType.STAN_POZYCJA, 15));
            //Wejście zostało zmienione
            monitoringsEvents.Add(new event_info(GetLabel("lblMonitInputCfgChange"), LocalResource.Naruszenie, LocalResource.Powrot, 3857, 75, LXEventType.Operational_Nteraction, 4, 75, LXEventType.Operational_Nteraction, 4));
            //Wykryto zmianę firmware
            monitoringsEvents.Add(new event_info(GetLabel("lblMonitInputFirmwareUpgradeStart"), LocalResource.Naruszenie, LocalResource.Powrot, 3857, 108, LXEventType.Operational_Nteraction, 16, 108, LXEventType.STAN_POZYCJA, 16));
            //Firmware zostało zmienione
            monitoringsEvents.Add(new event_info(GetLabel("lblMonitInputFirmwareChanged"), LocalResource.Naruszenie, LocalResource.Powrot, 3857, 109, LXEventType.Operational_Nteraction, 17, 109, LXEventType.STAN_POZYCJA, 17));

            //Brak modemu 2G
            monitoringsEvents.Add(new event_info(GetLabel("Restore2G"), LocalResource.Zalaczone, LocalResource.Wylaczone, 065553, 66, LXEventType.Transmisja_Wlaczenie, 7, 68, LXEventType.Transmisja_Wylaczenie, 7));
            //Brak modemu 3G
            monitoringsEvents.Add(new event_info(GetLabel("Restore3G"), LocalResource.Zalaczone, LocalResource.Wylaczone, 065553, 67, LXEventType.Transmisja_Wlaczenie, 8, 69, LXEventType.Transmisja_Wylaczenie, 8));
            //Brak modemu 4G
            if (deviceModel.Has.LTE) //Uwaga, na wszelki wypadek by nie wywalało błędu sami badamy czy to EPX500 LTE.
            {
                // This entry is added only when deviceModel.Has.LTE is true. Otherwise the list is
                // one entry shorter and the watchdog entries after it move up by one position.
                // Here the first number, 118, is higher than the second, 117. In the 2G pair 66/68
                // and the 3G pair 67/69 the first number is the lower one. The three modem entries
                // use byte indexes 7, 8 and 9.
                monitoringsEvents.Add(new event_info(GetLabel("Restore4G"), LocalResource.Zalaczone, LocalResource.Wylaczone, 065553, 118, LXEventType.Transmisja_Wlaczenie, 9, 117, LXEventType.Transmisja_Wylaczenie, 9));
            }

            //Watchdog modemu 2G
            monitoringsEvents.Add(new event_info(GetLabel("lblEventWatchdogGSM"), LocalResource.Zalaczone, LocalResource.Wylaczone, 003857, 114, LXEventType.Operational_Nteraction, 6, 114, LXEventType.STAN_POZYCJA, 6));
            //Watchdog modemu 3G
            monitoringsEvents.Add(new event_info(GetLabel("lblEventWatchdogGPRS"), LocalResource.Zalaczone, LocalResource.Wylaczone, 003857, 115, LXEventType.Operational_Nteraction, 7, 115, LXEventType.STAN_POZYCJA, 7));
            //Watchdog modemu ethernetu
            monitoringsEvents.Add(new event_info(GetLabel("lblEventWatchdogETH"), LocalResource.Zalaczone, LocalResource.Wylaczone, 003857, 116, LXEventType.Operational_Nteraction, 26, 116, LXEventType.STAN_POZYCJA, 26));

            // The caller receives the list exactly as built, with no sorting or filtering. Several
            // entries give both states the same number. Startup 72, clock 73, modem restart 74,
            // incoming call 76 and input change 75 also repeat the type. The configuration-start,
            // firmware and watchdog entries (107 to 109 and 114 to 116) switch the second type to
            // STAN_POZYCJA. The two test messages use -1 and -2, the only negative numbers in the
            // table.
            return monitoringsEvents;
        }
    }
}
