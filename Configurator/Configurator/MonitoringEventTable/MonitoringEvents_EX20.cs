/*
 * Builds the EX20 model's fixed table of monitored events as a new ArrayList of event_info rows.
 * Each row pairs a label from the inherited GetLabel and two state texts with one hex value and
 * two (event number, LXEventType, index) triples. Two rows, Network and Startup, also pass four
 * strings ahead of the hex value, and some of those strings are empty. No state is kept between
 * calls, so only the texts can differ from one call to the next.
 */
using System.Collections;
using System.Windows.Forms;

using Configurator.Resources;

using Memory;
using Configurator.Devices.Events;
using Configurator.Logic.Device;

namespace Configurator.MonitoringEventTable
{
    /// <summary>
    /// Monitored-event table for the EX20 model. It overrides GetEvents from MonitoringEvents and
    /// fills in only the rows this model supports. Compared with LX10 it has four inputs instead of
    /// eight, a network group where LX10 has GSM, and three phone-line rows.
    /// </summary>
    class MonitoringEvents_EX20 : MonitoringEvents
    {
        #region IMonitoringEvents Members

        /// <summary>
        /// Both deviceModel and cul are ignored, so every call builds the same list. Texts still
        /// follow the UI culture because they come from GetLabel and LocalResource.
        /// </summary>
        public override ArrayList GetEvents(IDeviceModel deviceModel, System.Globalization.CultureInfo cul)
        {
            // Event numbers here run 0 to 53 plus 70. No number is shared between rows, so a new
            // row needs an unused number. The inputs use numbers 2 to 9 with indexes 1 to 4, and
            // Tamper takes number 0 and 1 at index 0. A triple is not always listed in ascending
            // order: Zasilanie lists Trouble 19 before TroubleRestore 18. NMI rows repeat the same
            // triple twice because they have one state, and lblEventWatchdogETH gives its second
            // triple the type None. Rows come out in the order written, not in number order.
            return new ArrayList() {
				#region INPUT
				new event_info(GetLabel("Input1"), LocalResource.Naruszenie, LocalResource.Powrot,
																				0x1311,
																				2, LXEventType.InputViolation, 1,
																				3, LXEventType.InputRestore, 1),

				new event_info(GetLabel("Input2"), LocalResource.Naruszenie, LocalResource.Powrot,
																			0x1311,
																			4, LXEventType.InputViolation, 2,
																			5, LXEventType.InputRestore, 2),

				new event_info(GetLabel("Input3"), LocalResource.Naruszenie, LocalResource.Powrot,
																			0x1311,
																			6, LXEventType.InputViolation, 3,
																			7, LXEventType.InputRestore, 3),

				new event_info(GetLabel("Input4"), LocalResource.Naruszenie, LocalResource.Powrot,
																			0x1311,
																			8, LXEventType.InputViolation, 4,
																			9, LXEventType.InputRestore, 4),

				new event_info(GetLabel("Tamper"), LocalResource.Naruszenie, LocalResource.Powrot,
																			0x1311,
																			0, LXEventType.InputViolation, 0,
																			1, LXEventType.InputRestore, 0),

				new event_info(GetLabel("Zasilanie"), LocalResource.Zanik, LocalResource.Powrot,
																			0x11311,
																			19, LXEventType.Trouble, 0,
																			18, LXEventType.TroubleRestore, 0),

				new event_info(GetLabel("Akumulator"), LocalResource.Zanik, LocalResource.Powrot,
																			0x11311,
																			21, LXEventType.Trouble, 1,
																			20, LXEventType.TroubleRestore, 1),
				#endregion

				#region OUTPUTS
				new event_info(GetLabel("OutputSabotaz"), LocalResource.Zalaczone, LocalResource.Wylaczone,
																				0x100311,
																				14, LXEventType.OutputOn, 0,
																				15, LXEventType.OutputOff, 0),

				new event_info(GetLabel("OutputDodatkowe"), LocalResource.Zalaczone, LocalResource.Wylaczone,
																				0x100311,
																				16, LXEventType.OutputOn, 1,
																				17, LXEventType.OutputOff, 1),

				#endregion

				#region TAMPER
				new event_info(GetLabel("Strefa1"), GetLabel("Arm"), GetLabel("Disarm"),
																	0x1F1B,
																	10, LXEventType.AlarmOn, 0,
																	11, LXEventType.AlarmOff, 0),

				new event_info(GetLabel("Strefa2"), GetLabel("Arm"), GetLabel("Disarm"),
																	0x1F1B,
																	12, LXEventType.AlarmOn, 1,
																	13, LXEventType.AlarmOff, 1),

				#endregion

				new event_info(GetLabel("RS232Tests"), LocalResource.Zanik, LocalResource.Powrot,
																							0x10311,
																							25, LXEventType.StateOff, 0,
																							24, LXEventType.StateOn, 0),


				#region TELEPHONE
				new event_info(GetLabel("btnTabPhoneLine"), LocalResource.Zanik, LocalResource.Powrot,
																							0x10311,
																							23, LXEventType.Trouble, 2,
																							22, LXEventType.TroubleRestore, 2),

				new event_info(GetLabel("Offhook"), LocalResource.Zalaczone, LocalResource.Wylaczone,
																				0x311,
																				26, LXEventType.StateOn, 1,
																				27, LXEventType.StateOff, 1),

				new event_info(GetLabel("OffhookIdle"), LocalResource.Zalaczone, LocalResource.Wylaczone,
																				0x311,
																				28, LXEventType.StateOn, 2,
																				29, LXEventType.StateOff, 2),
				#endregion

				#region INPUT CONFIG
				new event_info(GetLabel("InputLock1"), LocalResource.Zalaczone, LocalResource.Wylaczone,
																				0xF19,
																				32, LXEventType.BlockedInputConfigOn, 1,
																				33, LXEventType.BlockedInputConfigOff, 1),
				new event_info(GetLabel("InputLock2"), LocalResource.Zalaczone, LocalResource.Wylaczone,
																				0xF19,
																				34, LXEventType.BlockedInputConfigOn, 2,
																				35, LXEventType.BlockedInputConfigOff, 2),
				new event_info(GetLabel("InputLock3"), LocalResource.Zalaczone, LocalResource.Wylaczone,
																				0xF19,
																				36, LXEventType.BlockedInputConfigOn, 3,
																				37, LXEventType.BlockedInputConfigOff, 3),
				new event_info(GetLabel("InputLock4"), LocalResource.Zalaczone, LocalResource.Wylaczone,
																				0xF19,
																				38, LXEventType.BlockedInputConfigOn, 4,
																				39, LXEventType.BlockedInputConfigOff, 4),

				new event_info(GetLabel("InputLockTamper"),LocalResource.Zalaczone, LocalResource.Wylaczone,
																				0xF19,
																				30, LXEventType.BlockedInputConfigOn, 0,
																				31, LXEventType.BlockedInputConfigOff, 0),

				new event_info(GetLabel("lblMonitInputCfgChange"), LocalResource.Naruszenie, LocalResource.Powrot,
																				0x311,
																				53, LXEventType.NMI, 4,
																				53, LXEventType.NMI, 4),

				#endregion

				#region NETWORK
				new event_info(GetLabel("Network"), LocalResource.Zalaczone, LocalResource.Wylaczone,
																					"", "130500997", "", "FA997",
																					0x10F19,
																					40, LXEventType.LinkOk, 0,
																					41, LXEventType.LinkFault, 0),

				new event_info(GetLabel("IPAddressObtained"), LocalResource.Zalaczone, LocalResource.Wylaczone,
																							0x10F19,
																							42, LXEventType.LinkOk, 1,
																							43, LXEventType.LinkFault, 1),

				new event_info(GetLabel("Server"), LocalResource.Zalaczone, LocalResource.Wylaczone,
																					0x10F19,
																					44, LXEventType.LinkOk, 2,
																					45, LXEventType.LinkFault, 2),
				#endregion

				#region STARTUP / TIMEUPDATE / RESET
				new event_info(GetLabel("Startup"), LocalResource.Zalaczone, LocalResource.Wylaczone,
																					"130500999","", "FF999", "",
																					0xF19,
																					50, LXEventType.NMI, 0,
																					50, LXEventType.NMI, 0),

				new event_info(GetLabel("TimeUpdate"), LocalResource.Zalaczone, LocalResource.Wylaczone,
																				0xF19,
																				51, LXEventType.NMI, 1,
																				51, LXEventType.NMI, 1),

				new event_info(GetLabel("ModemReset"), LocalResource.Zalaczone, LocalResource.Wylaczone,
																				0xF19,
																				52, LXEventType.NMI, 3,
																				52, LXEventType.NMI, 3),
				#endregion

				new event_info(GetLabel("lblEventWatchdogETH"), LocalResource.Zalaczone, LocalResource.Wylaczone,
																				0xF11,
																				70, LXEventType.NMI, 26,
																				70, LXEventType.None, 26),
            };
        }

        #endregion
    }
}
