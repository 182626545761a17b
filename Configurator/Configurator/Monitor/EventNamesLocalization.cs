/*
 * Pushes the current language's display texts for monitor events into the event classes. These
 * texts are output patterns, event type names, extra names tied to specific event numbers, state
 * names, command names and category names. Every target is reached through static setters, so one
 * call updates the texts held by these classes as a whole rather than by single event objects.
 * Fixed texts come from LocalResource properties. Numbered texts are looked up with
 * Functions.GetLabel under composed keys, and each numbered series is read until its first missing
 * label.
 */
using System;

using Configurator.Resources;
using Configurator.Logic.Device;
using Configurator.Logic.Device.Events;
using ProgramatorLX.Monitor;
using Configurator.Logic.Device.Memory;

namespace Configurator.Monitor
{
	/// <summary>
	/// Localization of «human-readable» names of Events for GUI
	/// </summary>
	public class EventNamesLocalization
	{
		/// <summary>
		/// Its whole effect lies in the static setters it calls, so running it again after a
		/// language switch passes the newly resolved strings to the same setters.
		/// </summary>
		public static void ChangeLanguageOfEventNames()
		{
			// Change Patterns
			MonitorEventEvent			.setPattern(LocalResource.MonitorEventEventPattern		.Replace("\\t", "\t"));
			// Resource strings hold the tab as the two characters backslash and t. Replace turns
			// each such pair into one real tab, so a pattern stored as name\tvalue reaches
			// setPattern as name, a tab character, and value. Only the Event class has a separate
			// Ex resource. Every other Ex class below is given the same resource as its plain
			// counterpart.
			MonitorEventEventEx			.setPattern(LocalResource.MonitorEventEventPatternEx	.Replace("\\t", "\t"));
			MonitorEventReportGPRS		.setPattern(LocalResource.MonitorEventReportGPRSPattern	.Replace("\\t", "\t"));
			MonitorEventReportGPRSEx	.setPattern(LocalResource.MonitorEventReportGPRSPattern	.Replace("\\t", "\t"));
			MonitorEventReportETH		.setPattern(LocalResource.MonitorEventReportETHPattern	.Replace("\\t", "\t"));
			MonitorEventReportSMS		.setPattern(LocalResource.MonitorEventReportSMSPattern	.Replace("\\t", "\t"));
			MonitorEventReportSMSEx		.setPattern(LocalResource.MonitorEventReportSMSPattern	.Replace("\\t", "\t"));
			MonitorEventReportVoice		.setPattern(LocalResource.MonitorEventReportVoicePattern.Replace("\\t", "\t"));
			MonitorEventReportVoiceEx	.setPattern(LocalResource.MonitorEventReportVoicePattern.Replace("\\t", "\t"));
			// The Communication and State classes take patterns from resources whose names carry
			// an extra Report part that their class names lack.
			MonitorEventCommunication	.setPattern(LocalResource.MonitorEventReportCommunicationPattern.Replace("\\t", "\t"));
			MonitorEventState			.setPattern(LocalResource.MonitorEventReportStatePattern.Replace("\\t", "\t"));
			MonitorEventStateEx			.setPattern(LocalResource.MonitorEventReportStatePattern.Replace("\\t", "\t"));
			MonitorEventSMS				.setPattern(LocalResource.MonitorEventSMSPattern		.Replace("\\t", "\t"));
			MonitorEventSMSEx			.setPattern(LocalResource.MonitorEventSMSPattern		.Replace("\\t", "\t"));
			MonitorEventGPRS			.setPattern(LocalResource.MonitorEventGPRSPattern		.Replace("\\t", "\t"));
			// ETH events, like ETH reports, have no Ex class set here.
			MonitorEventETH				.setPattern(LocalResource.MonitorEventETHPattern        .Replace("\\t", "\t"));
			MonitorEventGPRSEx			.setPattern(LocalResource.MonitorEventGPRSPattern		.Replace("\\t", "\t"));
			MonitorEventCMDArgs			.setPattern(LocalResource.MonitorEventCMDArgsPattern	.Replace("\\t", "\t"));
			MonitorEventCMDArgsEx		.setPattern(LocalResource.MonitorEventCMDArgsPattern	.Replace("\\t", "\t"));
			MonitorEventModemResponse	.setPattern(LocalResource.MonitorEventModemResponsePattern.Replace("\\t", "\t"));
			MonitorEventModemResponseEx	.setPattern(LocalResource.MonitorEventModemResponsePattern.Replace("\\t", "\t"));

			// Change Event and Alarms type names
			MonitorEventEvent.setEventName(MonitorEventEvent.Type.InputOn,			LocalResource.MonitorEventEventINPUT_ON);
			// Each call binds one MonitorEventEvent.Type member to its localized label. A Type
			// member missing from this list gets no text from this method.
			MonitorEventEvent.setEventName(MonitorEventEvent.Type.InputOff,			LocalResource.MonitorEventEventINPUT_OFF);
			MonitorEventEvent.setEventName(MonitorEventEvent.Type.ZoneArm,			LocalResource.MonitorEventEventZONE_ARM);
			MonitorEventEvent.setEventName(MonitorEventEvent.Type.ZoneDisarm,		LocalResource.MonitorEventEventZONE_DISARM);
			MonitorEventEvent.setEventName(MonitorEventEvent.Type.OutputOn,			LocalResource.MonitorEventEventOUTPUT_ON);
			MonitorEventEvent.setEventName(MonitorEventEvent.Type.OutputOff,		LocalResource.MonitorEventEventOUTPUT_OFF);
			MonitorEventEvent.setEventName(MonitorEventEvent.Type.MalfunctionOn,	LocalResource.MonitorEventEventMALFUNCTION_ON);
			MonitorEventEvent.setEventName(MonitorEventEvent.Type.MalfunctionOff,	LocalResource.MonitorEventEventMALFUNCTION_OFF);
			MonitorEventEvent.setEventName(MonitorEventEvent.Type.ServiceBegin,		LocalResource.MonitorEventEventSERVICE_BEGIN);
			MonitorEventEvent.setEventName(MonitorEventEvent.Type.ServiceEnd,		LocalResource.MonitorEventEventSERVICE_END);
			MonitorEventEvent.setEventName(MonitorEventEvent.Type.TimeoutOff,		LocalResource.MonitorEventEventTIMEOUT_OFF);
			MonitorEventEvent.setEventName(MonitorEventEvent.Type.TimeoutOn,		LocalResource.MonitorEventEventTIMEOUT_ON);
			MonitorEventEvent.setEventName(MonitorEventEvent.Type.InputUnlock,		LocalResource.MonitorEventEventINPUT_UNLOCK);
			MonitorEventEvent.setEventName(MonitorEventEvent.Type.InputLock,		LocalResource.MonitorEventEventINPUT_LOCK);
			MonitorEventEvent.setEventName(MonitorEventEvent.Type.FacilityLock,		LocalResource.MonitorEventEventFACILITY_LOCK);
			MonitorEventEvent.setEventName(MonitorEventEvent.Type.FacilityUnlock,	LocalResource.MonitorEventEventFACILITY_UNLOCK);
			MonitorEventEvent.setEventName(MonitorEventEvent.Type.BearerRestore,	LocalResource.MonitorEventEventBEARER_RESTORE);
			MonitorEventEvent.setEventName(MonitorEventEvent.Type.BearerLost,		LocalResource.MonitorEventEventBEARER_LOST);
			MonitorEventEvent.setEventName(MonitorEventEvent.Type.Notification,		LocalResource.MonitorEventEventNOTIFICATION);
			MonitorEventEvent.setEventName(MonitorEventEvent.Type.Rfid125kReadout,	LocalResource.MonitorEventEventRFID125K_READOUT);

			MonitorEventEvent.setEventName(MonitorEventEvent.Type.StateBegin,		LocalResource.MonitorEventEventSTATE_BEGIN);
			MonitorEventEvent.setEventName(MonitorEventEvent.Type.StateEnd,			LocalResource.MonitorEventEventSTATE_END);

			// InputTamperBegin takes the INPUT_TAMPER text and InputTamperEnd the TAMPER_RESTORE
			// text, so here the resource names do not follow the Type names.
			MonitorEventEvent.setEventName(MonitorEventEvent.Type.InputTamperBegin,	LocalResource.MonitorEventEventINPUT_TAMPER);
			MonitorEventEvent.setEventName(MonitorEventEvent.Type.InputTamperEnd,	LocalResource.MonitorEventEventTAMPER_RESTORE);

			// Change Event and Alarms type names (Extended)
			MonitorEventEventEx.setEventName(MonitorEventEvent.Type.InputOn,		LocalResource.MonitorEventEventINPUT_ON);
			// The extended class is keyed by the same MonitorEventEvent.Type members and gets the
			// same texts as the plain class, one call per member. A type added to the plain list
			// needs a matching line here to be named in both classes.
			MonitorEventEventEx.setEventName(MonitorEventEvent.Type.InputOff,		LocalResource.MonitorEventEventINPUT_OFF);
			MonitorEventEventEx.setEventName(MonitorEventEvent.Type.ZoneArm,		LocalResource.MonitorEventEventZONE_ARM);
			MonitorEventEventEx.setEventName(MonitorEventEvent.Type.ZoneDisarm,		LocalResource.MonitorEventEventZONE_DISARM);
			MonitorEventEventEx.setEventName(MonitorEventEvent.Type.OutputOn,		LocalResource.MonitorEventEventOUTPUT_ON);
			MonitorEventEventEx.setEventName(MonitorEventEvent.Type.OutputOff,		LocalResource.MonitorEventEventOUTPUT_OFF);
			MonitorEventEventEx.setEventName(MonitorEventEvent.Type.MalfunctionOn,	LocalResource.MonitorEventEventMALFUNCTION_ON);
			MonitorEventEventEx.setEventName(MonitorEventEvent.Type.MalfunctionOff,	LocalResource.MonitorEventEventMALFUNCTION_OFF);
			MonitorEventEventEx.setEventName(MonitorEventEvent.Type.ServiceBegin,	LocalResource.MonitorEventEventSERVICE_BEGIN);
			MonitorEventEventEx.setEventName(MonitorEventEvent.Type.ServiceEnd,		LocalResource.MonitorEventEventSERVICE_END);
			MonitorEventEventEx.setEventName(MonitorEventEvent.Type.TimeoutOff,		LocalResource.MonitorEventEventTIMEOUT_OFF);
			MonitorEventEventEx.setEventName(MonitorEventEvent.Type.TimeoutOn,		LocalResource.MonitorEventEventTIMEOUT_ON);
			MonitorEventEventEx.setEventName(MonitorEventEvent.Type.InputUnlock,	LocalResource.MonitorEventEventINPUT_UNLOCK);
			MonitorEventEventEx.setEventName(MonitorEventEvent.Type.InputLock,		LocalResource.MonitorEventEventINPUT_LOCK);
			MonitorEventEventEx.setEventName(MonitorEventEvent.Type.FacilityLock,	LocalResource.MonitorEventEventFACILITY_LOCK);
			MonitorEventEventEx.setEventName(MonitorEventEvent.Type.FacilityUnlock,	LocalResource.MonitorEventEventFACILITY_UNLOCK);
			MonitorEventEventEx.setEventName(MonitorEventEvent.Type.BearerRestore,	LocalResource.MonitorEventEventBEARER_RESTORE);
			MonitorEventEventEx.setEventName(MonitorEventEvent.Type.BearerLost,		LocalResource.MonitorEventEventBEARER_LOST);
			MonitorEventEventEx.setEventName(MonitorEventEvent.Type.Notification,	LocalResource.MonitorEventEventNOTIFICATION);
			MonitorEventEventEx.setEventName(MonitorEventEvent.Type.Rfid125kReadout,LocalResource.MonitorEventEventRFID125K_READOUT);

			MonitorEventEventEx.setEventName(MonitorEventEvent.Type.StateBegin,		LocalResource.MonitorEventEventSTATE_BEGIN);
			MonitorEventEventEx.setEventName(MonitorEventEvent.Type.StateEnd,		LocalResource.MonitorEventEventSTATE_END);

			MonitorEventEventEx.setEventName(MonitorEventEvent.Type.InputTamperBegin,LocalResource.MonitorEventEventINPUT_TAMPER);
			MonitorEventEventEx.setEventName(MonitorEventEvent.Type.InputTamperEnd,	LocalResource.MonitorEventEventTAMPER_RESTORE);

			// Add optional names from Flash Console
			MonitorEventEventEx.setEventName(Memory.ENAGEventType.EVENT_TYPE_KEYPAD_ALARM, "", 10, Functions.GetLabel(String.Format("EvtOptName_{0}_{1}_FPX", (int)Memory.ENAGEventType.EVENT_TYPE_KEYPAD_ALARM, 10)));
			// These calls use the other setEventName overload, which takes a Memory.ENAGEventType
			// value, an empty string, a number and a label, and only the extended class receives
			// them. The key joins the enum's integer value with the same number, so for 20 it
			// reads EvtOptName_, that value, _20_FPX. Keypad alarm keys end in _FPX and the bearer
			// keys below do not, so the two groups need differently named labels.
			MonitorEventEventEx.setEventName(Memory.ENAGEventType.EVENT_TYPE_KEYPAD_ALARM, "", 20, Functions.GetLabel(String.Format("EvtOptName_{0}_{1}_FPX", (int)Memory.ENAGEventType.EVENT_TYPE_KEYPAD_ALARM, 20)));
			MonitorEventEventEx.setEventName(Memory.ENAGEventType.EVENT_TYPE_KEYPAD_ALARM, "", 30, Functions.GetLabel(String.Format("EvtOptName_{0}_{1}_FPX", (int)Memory.ENAGEventType.EVENT_TYPE_KEYPAD_ALARM, 30)));

			// Bearer restore and bearer lost each get names for the numbers 7 and 8, with keys
			// made of EvtOptName_, the type value, an underscore and the number.
			MonitorEventEventEx.setEventName(Memory.ENAGEventType.EVENT_TYPE_BEARER_RESTORE, "", 7, Functions.GetLabel(String.Format("EvtOptName_{0}_{1}", (int)Memory.ENAGEventType.EVENT_TYPE_BEARER_RESTORE, 7)));
			MonitorEventEventEx.setEventName(Memory.ENAGEventType.EVENT_TYPE_BEARER_LOST, "", 7, Functions.GetLabel(String.Format("EvtOptName_{0}_{1}", (int)Memory.ENAGEventType.EVENT_TYPE_BEARER_LOST, 7)));
			MonitorEventEventEx.setEventName(Memory.ENAGEventType.EVENT_TYPE_BEARER_RESTORE, "", 8, Functions.GetLabel(String.Format("EvtOptName_{0}_{1}", (int)Memory.ENAGEventType.EVENT_TYPE_BEARER_RESTORE, 8)));
			MonitorEventEventEx.setEventName(Memory.ENAGEventType.EVENT_TYPE_BEARER_LOST, "", 8, Functions.GetLabel(String.Format("EvtOptName_{0}_{1}", (int)Memory.ENAGEventType.EVENT_TYPE_BEARER_LOST, 8)));

			// Change state names
			MonitorEventState.setAcFailure				(LocalResource.MonitorEventStateAC_FAILURE);
			// Each state has its own static setter on MonitorEventState, and the StateEx class
			// gets no state names from this method.
			MonitorEventState.setArmed					(LocalResource.MonitorEventStateARMED);
			MonitorEventState.setAtsFailure				(LocalResource.MonitorEventStateATS_FAILURE);
			MonitorEventState.setBatteryFailure			(LocalResource.MonitorEventStateBATTERY_FAILURE);
			MonitorEventState.setIcFailureOrTamper		(LocalResource.MonitorEventStateIC_FAILURE_OR_TAMPER);
			MonitorEventState.setInputArmed				(LocalResource.MonitorEventStateINPUT_ARMED);
			MonitorEventState.setOtherFailures			(LocalResource.MonitorEventStateOTHER_FAILURES);
			MonitorEventState.setPrevention				(LocalResource.MonitorEventStatePREVENTION);
			MonitorEventState.setPremisesLock			(LocalResource.MonitorEventStatePREMISES_LOCKED);
			MonitorEventState.setPreventionOverrided	(LocalResource.MonitorEventStatePREVENTION_OVERRIDED);
			MonitorEventState.setWdActiveOrFailure		(LocalResource.MonitorEventStateWD_ACTIVE_OR_FAILURE);

			// Change command names
			for(int n = 0; n < 256; n++)
			{
				// Keys are MonitorEventCommunication followed by the decimal index, such as
				// MonitorEventCommunication0, then MonitorEventCommunication1.
				string name = Functions.GetLabel("MonitorEventCommunication"+n);
				// The first null or empty label ends the series, so command labels must be
				// numbered without gaps from 0. If labels exist for 0, 1 and 3, only 0 and 1 are
				// set and 3 is never read. At most 256 indexes, 0 to 255, are tried.
				if(name == null || name.Length == 0) break;
				// The command number passed is the same n that formed the key, so label number and
				// command number match.
				MonitorEventCommunication.setCommandName(n, name);
			}

			// Change category names
			MonitorEventState.setCategoryName(0, LocalResource.MonitorEventStateGeneral);
			// Category 0 is named from the General resource and category 1 from the PSTN resource.
			// The loops below fill messages for these same indexes, so the numbers here must stay
			// in step with their setCategoryEvent calls.
			MonitorEventState.setCategoryName(1, LocalResource.MonitorEventStatePSTN);

			// Change category message names
			for(int n = 0; n < 256; n++)
			{
				// General messages come from keys MonitorEventStateGeneral0 upward and are stored
				// under category 0 with message index n.
				string name = Functions.GetLabel("MonitorEventStateGeneral"+n);
				if(name == null || name.Length == 0) break;
				MonitorEventState.setCategoryEvent(0, n, name);
			}

			for(int n = 0; n < 256; n++)
			{
				// PSTN messages follow the same scheme under category 1. The two series stop
				// independently, so a gap in one does not cut the other short.
				string name = Functions.GetLabel("MonitorEventStatePSTN"+n);
				if(name == null || name.Length == 0) break;
				MonitorEventState.setCategoryEvent(1, n, name);
			}
		}
	}
}
