/*
 * Base constructor for CPX-family models. It registers the CPX-specific parameters with their
 * labels, groups and numbers within each group, then sets default caps, the connector type, the
 * service and installer code parameters and several feature flags. Many labels and groups mirror
 * LXFamily, but the parameter types come from the CPX namespace, while the event-option entries
 * take their masks from the LX EVENT_OPTIONS type. It also holds static tables shared by all CPX
 * models, which the constructor itself does not read. Derived constructors run after all of this,
 * so they can remove or replace what is registered here.
 */
using Configurator.Logic.Common;
using Configurator.Logic.Device.Memory;
using Configurator.Logic.Device.Memory.Parameters.CPX;
using Configurator.Logic.Device.Memory.ParamTypes;
using System.Collections.Generic;

namespace Configurator.Logic.Device.Factory.Family
{
    public abstract class CPXFamily : DeviceModel
    {

        #region Support

        /// <summary>
        /// Each of the three index tables has eight positions. PerConditionIndex and
        /// SpecificTimeIndex hold -1 at positions 0 and 6 and a fixed value elsewhere, while
        /// AlarmMemoryIndex is non-negative only at positions 1 and 7.
        /// </summary>
        public static readonly int[] PerConditionIndex = { -1, 0, 0, 0, 0, 0, -1, 0 };
        public static readonly int[] SpecificTimeIndex = { -1, 1, 1, 1, 1, 1, -1, 1 };
        public static readonly int[] AlarmMemoryIndex = { -1, 2, -1, -1, -1, -1, -1, 2 };
        /// <summary>
        /// This table has six entries, unlike the eight-entry tables above. The first three are 1
        /// and the last three are 10.
        /// </summary>
        public static readonly uint[] MinimumOutputDuration = { 1, 1, 1, 10, 10, 10 };
        public static readonly uint DefaultOutputDuration = 30;
        public static readonly uint AlarmMemoryDurationValue = 1000000;
        
        #endregion

        /// <summary>
        /// Derived models call this with their own caps and counts. DeviceModel's constructor runs
        /// first, so everything it initializes is in place before the registrations below.
        /// </summary>
        public CPXFamily(DeviceType deviceType, DeviceCaps caps, DeviceParamCount paramsCount) : base(deviceType, caps, paramsCount)
        {
            // Each AddProperties call passes the parameter, its label, the group it belongs to and
            // a number within that group.
            this.Params.AddProperties(
				new CPX_GPRS_TEST_PERIOD(), "Okres testu GPRS",
				ParamGroup.Access, 2);

			this.Params.AddProperties(
				new CPX_SMSMODE_DELAY(), "Tryb SMS po ilości nieudanych prób połączenia do serwera",
				ParamGroup.Access, 3);

			this.Params.AddProperties(
				new CPX_SMS_TEST_PERIOD(), "Okres testu SMS",
				ParamGroup.Access, 4);

			this.Params.AddProperties(
				new CONNECTION_FAST_SMS(), "Wysyłaj natychmiast zdarzenia SMS",
				ParamGroup.Access, 6);

			this.Params.AddProperties(
				new CPX_SERVER(), "Adres IP serwera",
				ParamGroup.AccessServerPrimary, 1);

			this.Params.AddProperties(
				new CPX_CONNECTION_DELAY(), "Odstęp między kolejnymi próbami połączeń",
				ParamGroup.AccessServerPrimary, 9);

			this.Params.AddProperties(
				new CPX_CONNECTION_RPT(), "Ilość prób połączeń",
				ParamGroup.AccessServerPrimary, 10);

			this.Params.AddProperties(
				new CPX_SERVER_SECONDARY0(), "Adres IP serwera",
				ParamGroup.AccessServerSecondary, 1);

			this.Params.AddProperties(
				new CPX_DNS0(), "DNS1",
				ParamGroup.AccessAPN, 1);

			this.Params.AddProperties(
				new CPX_DNS1(), "DNS2",
				ParamGroup.AccessAPN, 2);

			// Both event-option entries use the same parameter type with different LX masks, one
			// for the GPRS columns and one for the SMS columns.
			this.Params.AddProperties(
				new CPX_EVENT_OPTIONS_SELECTED(Memory.Parameters.LX.EVENT_OPTIONS.MSK_GPRS_ENABLE), "Ustawienia wysyłki powiadomień GPRS (kolumny GPRS Wł i Wył)",
				ParamGroup.Monitoring, 2);

			this.Params.AddProperties(
				new CPX_EVENT_OPTIONS_SELECTED(Memory.Parameters.LX.EVENT_OPTIONS.MSK_SMS_ENABLE), "Ustawienia wysyłki powiadomień SMS (kolumny SMS Wł i Wył)",
				ParamGroup.Monitoring, 2);

			this.Params.AddProperties(
				new OPT_IGNORE_ATS(), "Ignruj awarię ATS",
				ParamGroup.Options, 2);

			// GroupParam bundles the five allowed-number slots, indices 0 to 4, under one label,
			// so they are registered as a single entry.
			this.Params.AddProperties(
				new GroupParam(new List<Param> {
					new CPX_SMS_ALLOWED_NUMBER(0), 
					new CPX_SMS_ALLOWED_NUMBER(1),
					new CPX_SMS_ALLOWED_NUMBER(2), 
					new CPX_SMS_ALLOWED_NUMBER(3),
					new CPX_SMS_ALLOWED_NUMBER(4)}),
				"Autoryzowane telefony SMS",
				ParamGroup.Restrictions, 1);

			this.Params.AddProperties(
				new GroupParam(new List<Param> {
					new CPX_CSD_ALLOWED_NUMBER(0), 
					new CPX_CSD_ALLOWED_NUMBER(1),
					new CPX_CSD_ALLOWED_NUMBER(2), 
					new CPX_CSD_ALLOWED_NUMBER(3), 
					new CPX_CSD_ALLOWED_NUMBER(4)}),
				"Autoryzowane numery modemów GSM",
				ParamGroup.Restrictions, 2);

			// Combines two numeric limits with four option flags, so all outgoing-SMS limit
			// settings are registered as one group.
			this.Params.AddProperties(
				new GroupParam(new List<Param> {
					new CPX_SMSLIMIT_CNT(), 
					new CPX_SMSLIMIT_TIMEOUT(),
					new OPT_SMSLIMIT_TEST(), 
					new OPT_SMSLIMIT_EVENTS(), 
					new OPT_SMSLIMIT_USER(), 
					new OPT_SMSLIMIT_CMD()}),
				"Ograniczenia wychodzących SMS",
				ParamGroup.Restrictions, 3);

			this.Params.AddProperties(
				new GroupParam(new List<Param> {
					new CPX_GSM_WATCHDOG_OPTIONS(), 
					new CPX_GSM_WATCHDOG_TIMEOUT()}),
				"Ustawienia watchdog GSM",
				ParamGroup.Watchdog, 1);

			this.Params.AddProperties(
				new GroupParam(new List<Param> {
					new CPX_GPRS_WATCHDOG_OPTIONS(), 
					new CPX_GPRS_WATCHDOG_TIMEOUT()}), 
				"Ustawienia watchdog GPRS",
				ParamGroup.Watchdog, 2);



			// ====================== Caps ====================== 

            this.Caps.DefaultPin = "0000";
            // Set to 4096 for every CPX model, whatever caps the derived class passes in.
            this.Caps.UsersSectorSize = 4096;

            // ====================== Properties ======================

            this.SOLTAZOConnector = SOLTAZOConnectorType.CP_GD;
            // The CPX code parameter types take the place of the SERVICE_CODE types that LXFamily
            // uses, so the two families read codes through different parameter classes.
            this.Properties.ServiceCodeParam = new CPX_SERVICE_CODE();
            this.Properties.InstallerCodeParam = new CPX_INSTALLER_CODE();
            
            

            // ====================== Has ====================== 

            this.Has.AlarmAuth = true;
            this.Has.InterlockingDisplay = true;
            this.Has.TempKeyboardLock = true;
            this.Has.UserDuressCode = true;
            // Taken from the caps argument rather than this.Caps. A WirelessOutputCount of 0
            // leaves the flag false, and any positive count sets it true.
            this.Has.WirelessOutputs = caps.WirelessOutputCount > 0;
            this.Has.ShowPartitionArmingMode = true;
        }
    }
}
