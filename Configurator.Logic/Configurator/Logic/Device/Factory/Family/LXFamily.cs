/*
 * Base constructor for LX-family models such as LX1NB, LX20B and WX2NB. It registers the shared LX
 * parameters under their access, server, APN, input, monitoring, restriction and watchdog groups.
 * It then sets the default PIN, the LX connector and the service and installer code parameters.
 * Some entries are built from the model's caps, so each derived model gets input and event
 * parameters built from its own counts. The derived constructors run afterwards, so they can drop
 * entries, as LX1NB and WX2NB do with the sleep-voltage parameter.
 */
using Configurator.Logic.Common;
using Configurator.Logic.Device.Memory;
using Configurator.Logic.Device.Memory.Parameters.LX;
using Configurator.Logic.Device.Memory.ParamTypes;
using System.Collections.Generic;

namespace Configurator.Logic.Device.Factory.Family
{
    public abstract class LXFamily : DeviceModel
    {
        /// <summary>
        /// DeviceModel's constructor runs first with the same arguments, so the registrations below
        /// act on an already constructed model.
        /// </summary>
        public LXFamily(DeviceType deviceType, DeviceCaps caps, DeviceParamCount paramsCount) : base(deviceType, caps, paramsCount)
        {
			this.Params.AddProperties(
				new GPRS_TEST_PERIOD(), "Okres testu GPRS",
				ParamGroup.Access, 2);

			this.Params.AddProperties(
				new SMSMODE_DELAY(), "Tryb SMS po ilości nieudanych prób połączenia do serwera",
				ParamGroup.Access, 3);

			this.Params.AddProperties(
				new SMS_TEST_PERIOD(), "Okres testu SMS",
				ParamGroup.Access, 4);

			this.Params.AddProperties(
				new OPT_FAST_SMS(), "Wysyłaj natychmiast zdarzenia SMS",
				ParamGroup.Access, 6);

			this.Params.AddProperties(
				new SERVER(), "Adres IP serwera",
				ParamGroup.AccessServerPrimary, 1);

			this.Params.AddProperties(
				new CONNECTION_DELAY(), "Odstęp pomiędzy kolejnymi próbami łączenia się",
				ParamGroup.AccessServerPrimary, 3);

			this.Params.AddProperties(
				new CONNECTION_REPEATS(), "Ilość prób połączeń",
				ParamGroup.AccessServerPrimary, 4);

			this.Params.AddProperties(
				new SERVER_SECONDARY(), "Adres IP serwera",
				ParamGroup.AccessServerSecondary, 1);

			this.Params.AddProperties(
				new DNS0(), "DNS1",
				ParamGroup.AccessAPN, 1);

			this.Params.AddProperties(
				new DNS1(), "DNS2",
				ParamGroup.AccessAPN, 2);

			// The input limit count and period are constructed with caps.InputCount: 4 for LX1NB
			// and WX2NB, 5 for LX20B.
			this.Params.AddProperties(
				new GroupParam(new List<Param> {
					new INPUT_LOCK(), 
					new INPUT_LIMIT_COUNT(caps.InputCount),
					new INPUT_LIMIT_PERIOD(caps.InputCount)}),
				"Parametry blokad wejść",
				ParamGroup.Inputs, 3);

			// Each of the three event-option entries gets this.Caps.EventCount cast to ushort plus
			// one mask. The casts keep only the low 16 bits, which the counts used here, 71 and
			// 87, fit within.
			this.Params.AddProperties(
				new EVENT_OPTIONS_SELECTED((ushort)Caps.EventCount, EVENT_OPTIONS_SELECTED.MSK_GPRS_ENABLE), "Ustawienia wysyłki powiadomień GPRS (kolumny GPRS Wł i Wył)",
				ParamGroup.Monitoring, 1);

			this.Params.AddProperties(
				new EVENT_OPTIONS_SELECTED((ushort)Caps.EventCount, EVENT_OPTIONS_SELECTED.MSK_SMS_ENABLE), "Ustawienia wysyłki powiadomień SMS (kolumny SMS Wł i Wył)",
				ParamGroup.Monitoring, 2);

			this.Params.AddProperties(
				new EVENT_OPTIONS_SELECTED((ushort)Caps.EventCount, EVENT_OPTIONS_SELECTED.MSK_SKIP_INITIAL_STATE), "Ustawienia wysyłki powiadomień (kolumna Pomiń stan początkowy)",
				ParamGroup.Monitoring, 3);

			// Registered for every LX model. LX1NB and WX2NB remove it afterwards with
			// DelProperty, while LX20B keeps it.
			this.Params.AddProperties(
				new DEVICE_SLEEP_VOLTAGE(), "Uśpienie przy napięciu akumulatora poniżej", 
				ParamGroup.Monitoring, 3);

			// Unlike CPXFamily, which groups five numbered slots, LX registers the permitted SMS
			// numbers and the permitted CSD numbers each as a single parameter.
			this.Params.AddProperties(
				new PERMITTED_SMS_NUMBERS(), "Autoryzowane telefony SMS",
				ParamGroup.Restrictions, 1);

			this.Params.AddProperties(
				new PERMITTED_CSD_NUMBERS(), "Autoryzowane numery modemów GSM",
                ParamGroup.Restrictions, 2);

			// Mirrors the CPXFamily SMS limit group in shape, with LX count and timeout
			// parameters.
			this.Params.AddProperties(
				new GroupParam(new List<Param> {
					new SMSLIMIT_CNT(), 
					new SMSLIMIT_TIMEOUT(),
					new OPT_SMSLIMIT_TEST(), 
					new OPT_SMSLIMIT_EVENTS(), 
					new OPT_SMSLIMIT_USER(), 
					new OPT_SMSLIMIT_CMD()}),
				"Ograniczenia wychodzących SMS",
				ParamGroup.Restrictions, 3);
            
			this.Params.AddProperties(
				new GroupParam(new List<Param> {
					new GSM_WATCHDOG_OPTIONS(), 
					new GSM_WATCHDOG_TIMEOUT()}),
				"Ustawienia watchdog GSM",
				ParamGroup.Watchdog, 1);

			this.Params.AddProperties(
				new GroupParam(new List<Param> {
					new GPRS_WATCHDOG_OPTIONS(), 
					new GPRS_WATCHDOG_TIMEOUT()}), 
				"Ustawienia watchdog GPRS",
				ParamGroup.Watchdog, 2);

            // ====================== Caps ====================== 
            this.Caps.DefaultPin = "1111"; // LX has 4-digit code

            // ====================== Properties ======================
            this.SOLTAZOConnector = SOLTAZOConnectorType.LX;
            // LX models get both SERVICE_CODE and SERVICE_CODE_INSTALLER, whereas the GD30 models
            // set only a service-code parameter, one per model.
            this.Properties.ServiceCodeParam = new SERVICE_CODE();
            this.Properties.InstallerCodeParam = new SERVICE_CODE_INSTALLER();
        }
    }
}
