/*
 * Builds the LX10 model's monitored-event table in the same row format as EX20, using its own
 * event numbers and hex values. Eight inputs use numbers 2 to 17 with indexes 1 to 8. InputLock
 * rows 1 to 8 and InputLockTamper use 32 to 49. Link rows GSM, GPRSChannel, Server and SMSChannel
 * use 50 to 57 with indexes 0 to 3. The eight input rows, both power rows, OutputDodatkowe,
 * lblMonitInputLimitSMS, GSM, SMSChannel and Startup also carry four strings ahead of the hex
 * value. The other rows use the shorter form.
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
	/// Monitored-event table for the LX10 model: eight inputs, three outputs, SMS limit, CLIP, GSM
	/// and SMS channels, jamming and two watchdogs. Event numbers differ from EX20 for the same
	/// labels, so rows cannot be copied between the two tables without renumbering.
	/// </summary>
	class MonitoringEvents_LX10 : MonitoringEvents
	{
		#region IMonitoringEvents Members
		/// <summary>
		/// As in EX20, deviceModel and cul are unused, and the returned list is rebuilt on each
		/// call.
		/// </summary>
		public override ArrayList GetEvents(IDeviceModel deviceModel,System.Globalization.CultureInfo cul)
		{
			// Every row is built again on each call, so a caller that changes the list affects
			// only its own copy. Event numbers are unique across rows except TestMessage, which
			// uses -2 with type None in both triples. NMI rows such as Startup (62, index 0) and
			// GSM_WATCHDOG (73, index 6) repeat one triple. Zasilanie, Akumulator and RS232Tests
			// list the higher number first, for example Trouble 27 before TroubleRestore 26. Input
			// rows use 0x1F1B here but 0x1311 in EX20, so hex values are kept per model. The same
			// label can have a different number per model, for example Startup is 62 here and 50
			// in EX20.
			return new ArrayList() {
				#region INPUT
				new event_info(GetLabel("Input1"), LocalResource.Naruszenie, LocalResource.Powrot,
																				"114000999","314000999", "BA999", "BH999", 
																				0x1F1B,
																				2, LXEventType.InputViolation, 1,
																				3, LXEventType.InputRestore, 1),

				new event_info(GetLabel("Input2"), LocalResource.Naruszenie, LocalResource.Powrot,
																			"112000999","312000999", "PA999", "PH999", 
																			0x1F1B,
																			4, LXEventType.InputViolation, 2,
																			5, LXEventType.InputRestore, 2),

				new event_info(GetLabel("Input3"), LocalResource.Naruszenie, LocalResource.Powrot,
																			"140000999","340000999", "CL999", "OP999", 
																			0x1F1B,
																			6, LXEventType.InputViolation, 3,
																			7, LXEventType.InputRestore, 3),

				new event_info(GetLabel("Input4"), LocalResource.Naruszenie, LocalResource.Powrot,
																			"130000999","330000999", "AT999", "AR999", 
																			0x1F1B,
																			8, LXEventType.InputViolation, 4,
																			9, LXEventType.InputRestore, 4),

				new event_info(GetLabel("Input5"), LocalResource.Naruszenie, LocalResource.Powrot,
																			"111000999","311000999", "FA999", "FH999", 
																			0x1F1B,
																			10, LXEventType.InputViolation, 5,
																			11, LXEventType.InputRestore, 5),

				new event_info(GetLabel("Input6"), LocalResource.Naruszenie, LocalResource.Powrot,
																			"134100999","334100999", "YX999", "YZ999", 
																			0x1F1B,
																			12, LXEventType.InputViolation, 6,
																			13, LXEventType.InputRestore, 6),

				new event_info(GetLabel("Input7"), LocalResource.Naruszenie, LocalResource.Powrot,
																			"115100999","315100999", "TA998", "TR998", 
																			0x1F1B,
																			14, LXEventType.InputViolation, 7,
																			15, LXEventType.InputRestore, 7),

				new event_info(GetLabel("Input8"), LocalResource.Naruszenie, LocalResource.Powrot,
																			"135700999","335700999", "TA999", "TR999", 
																			0x1F1B,
																			16, LXEventType.InputViolation, 8,
																			17, LXEventType.InputRestore, 8),

				new event_info(GetLabel("Tamper"), LocalResource.Naruszenie, LocalResource.Powrot,
																			0x1F1B,
																			0, LXEventType.InputViolation, 0,
																			1, LXEventType.InputRestore, 0),

				new event_info(GetLabel("Zasilanie"), LocalResource.Zanik, LocalResource.Powrot,
																			"330100999","130100999", "AT998", "AR998", 
																			0x11F1B,
																			27, LXEventType.Trouble, 0,
																			26, LXEventType.TroubleRestore, 0),

				new event_info(GetLabel("Akumulator"), LocalResource.Zanik, LocalResource.Powrot,
																			"330200999","130200999", "YT999", "YR999", 
																			0x11F1B,
																			29, LXEventType.Trouble, 1,
																			28, LXEventType.TroubleRestore, 1),
				#endregion

				#region OUTPUTS
				new event_info(GetLabel("OutputSabotaz"), LocalResource.Zalaczone, LocalResource.Wylaczone,
																				0x100F1B,
																				22, LXEventType.OutputOn, 0,
																				23, LXEventType.OutputOff, 0),

				new event_info(GetLabel("OutputDodatkowe"), LocalResource.Zalaczone, LocalResource.Wylaczone,
																				"131200999","331200999", "YP999", "YQ999",
																				0x100F1B,
																				24, LXEventType.OutputOn, 1,
																				25, LXEventType.OutputOff, 1),

				new event_info(GetLabel("OutputDodatkowe2"), LocalResource.Zalaczone, LocalResource.Wylaczone,
																				0x300F1B,
																				67, LXEventType.OutputOn, 2,
																				68, LXEventType.OutputOff, 2),

				#endregion

				#region TAMPER
				new event_info(GetLabel("Strefa1"), GetLabel("Arm"), GetLabel("Disarm"),
																	0x1F1B,
																	18, LXEventType.AlarmOn, 0,
																	19, LXEventType.AlarmOff, 0),

				new event_info(GetLabel("Strefa2"), GetLabel("Arm"), GetLabel("Disarm"),
																	0x1F1B,
																	20, LXEventType.AlarmOn, 1,
																	21, LXEventType.AlarmOff, 1),

				#endregion

				new event_info(GetLabel("RS232Tests"), LocalResource.Zanik, LocalResource.Powrot,
																							0x10F1B,
																							31, LXEventType.StateOff, 0,
																							30, LXEventType.StateOn, 0),

				#region INPUT CONFIG
				new event_info(GetLabel("InputLock1"), LocalResource.Zalaczone, LocalResource.Wylaczone,
																				0xF19,
																				34, LXEventType.BlockedInputConfigOn, 1,
																				35, LXEventType.BlockedInputConfigOff, 1),
				new event_info(GetLabel("InputLock2"), LocalResource.Zalaczone, LocalResource.Wylaczone,
																				0xF19,
																				36, LXEventType.BlockedInputConfigOn, 2,
																				37, LXEventType.BlockedInputConfigOff, 2),
				new event_info(GetLabel("InputLock3"), LocalResource.Zalaczone, LocalResource.Wylaczone,
																				0xF19,
																				38, LXEventType.BlockedInputConfigOn, 3,
																				39, LXEventType.BlockedInputConfigOff, 3),
				new event_info(GetLabel("InputLock4"), LocalResource.Zalaczone, LocalResource.Wylaczone,
																				0xF19,
																				40, LXEventType.BlockedInputConfigOn, 4,
																				41, LXEventType.BlockedInputConfigOff, 4),

				new event_info(GetLabel("InputLock5"), LocalResource.Zalaczone, LocalResource.Wylaczone,
																				0xF19,
																				42, LXEventType.BlockedInputConfigOn, 5,
																				43, LXEventType.BlockedInputConfigOff, 5),
				new event_info(GetLabel("InputLock6"), LocalResource.Zalaczone, LocalResource.Wylaczone,
																				0xF19,
																				44, LXEventType.BlockedInputConfigOn, 6,
																				45, LXEventType.BlockedInputConfigOff, 6),
				new event_info(GetLabel("InputLock7"), LocalResource.Zalaczone, LocalResource.Wylaczone,
																				0xF19,
																				46, LXEventType.BlockedInputConfigOn, 7,
																				47, LXEventType.BlockedInputConfigOff, 7),
				new event_info(GetLabel("InputLock8"), LocalResource.Zalaczone, LocalResource.Wylaczone,
																				0xF19,
																				48, LXEventType.BlockedInputConfigOn, 8,
																				49, LXEventType.BlockedInputConfigOff, 8),

				new event_info(GetLabel("InputLockTamper"),LocalResource.Zalaczone, LocalResource.Wylaczone,
																				0xF19,
																				32, LXEventType.BlockedInputConfigOn, 0,
																				33, LXEventType.BlockedInputConfigOff, 0),


				new event_info(GetLabel("lblMonitInputLimitSMS"), LocalResource.Zalaczone, LocalResource.Wylaczone,
																				"190100999","", "XX999", "",
																				0x20F1B,
																				60, LXEventType.SmsLimitOn, 0,
																				61, LXEventType.SmsLimitOff, 0),


				new event_info(GetLabel("lblMonitInputCfgChange"), LocalResource.Naruszenie, LocalResource.Powrot,
																				0xF19,
																				65, LXEventType.NMI, 4,
																				65, LXEventType.NMI, 4),

				new event_info(GetLabel("lblMonitInputCLIP"), LocalResource.Naruszenie, LocalResource.Powrot,
																0xF19,
																66, LXEventType.NMI, 5,
																66, LXEventType.NMI, 5),

				#endregion

				#region NETWORK
				new event_info(GetLabel("GSM"), LocalResource.Zalaczone, LocalResource.Wylaczone,
																					"", "130500997","", "FA997",
																					0x10F19,
																					50, LXEventType.LinkOk, 0,
																					51, LXEventType.LinkFault, 0),

				new event_info(GetLabel("GPRSChannel"), LocalResource.Zalaczone, LocalResource.Wylaczone,
																							0x10F19,
																							52, LXEventType.LinkOk, 1,
																							53, LXEventType.LinkFault, 1),

				new event_info(GetLabel("Server"), LocalResource.Zalaczone, LocalResource.Wylaczone,
																					0x10F19,
																					54, LXEventType.LinkOk, 2,
																					55, LXEventType.LinkFault, 2),

				new event_info(GetLabel("SMSChannel"), LocalResource.Zalaczone, LocalResource.Wylaczone,
																					"", "130500998","", "FA998",
																					0x10F19,
																					56, LXEventType.LinkOk, 3,
																					57, LXEventType.LinkFault, 3),
				#endregion

				#region STARTUP / TIMEUPDATE / RESET
				new event_info(GetLabel("Startup"), LocalResource.Zalaczone, LocalResource.Wylaczone,
																					"130500999","", "FF999", "",
																					0xF19,
																					62, LXEventType.NMI, 0,
																					62, LXEventType.NMI, 0),

				new event_info(GetLabel("TimeUpdate"), LocalResource.Zalaczone, LocalResource.Wylaczone,
																				0xF19,
																				63, LXEventType.NMI, 1,
																				63, LXEventType.NMI, 1),

				new event_info(GetLabel("ModemReset"), LocalResource.Zalaczone, LocalResource.Wylaczone,
																				0xF19,
																				64, LXEventType.NMI, 3,
																				64, LXEventType.NMI, 3),

				new event_info(GetLabel("TestMessage"), LocalResource.Zalaczone, LocalResource.Wylaczone,
																				0x4,
																				-2, LXEventType.None, 0,
																				-2, LXEventType.None, 0),
				#endregion

				new event_info(GetLabel("Jamming"), LocalResource.Zalaczone, LocalResource.Wylaczone,
																				0x15,
																				71, LXEventType.JammingOn, 8,
																				72, LXEventType.JammingOff, 8),

				new event_info(GetLabel("GSM_WATCHDOG"), LocalResource.Zalaczone, LocalResource.Wylaczone,
																				0xF01,
																				73, LXEventType.NMI, 6,
																				73, LXEventType.NMI, 6),

				new event_info(GetLabel("GPRS_WATCHDOG"), LocalResource.Zalaczone, LocalResource.Wylaczone,
																				0xF01,
																				74, LXEventType.NMI, 7,
																				74, LXEventType.NMI, 7),
            };
		}
		#endregion

	}
}
