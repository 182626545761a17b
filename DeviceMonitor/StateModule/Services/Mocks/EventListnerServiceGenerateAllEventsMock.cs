/*
 * Stands in for the device event listener without reading from a device. It reports a fixed device
 * type. From DoEvents it runs a large prebuilt batch covering every event kind through the event
 * executor, then repeats one raw event every ten seconds. DoEvents pulls events lazily through
 * Listen and ConsumeEvents and checks the stored cancellation token before each event. It shares
 * the mode field with CheckCancellationToken and ChangeOnPlayMode. Device errors lead to a
 * serial-port reconnect loop, cancellation and new-device exceptions escape to the caller, and any
 * other exception clears monitor state before listening starts over.
 */
using System;
using System.Collections.Generic;
using DeviceMonitor.Core.Services;
using DeviceMonitor.Core.Interfaces;
using Configurator.Logic.Monitor;
using System.IO.Ports;
using System.Threading;
using Configurator.Logic.Device;
using System.Threading.Tasks;
using Configurator.Logic.Monitor.MonitorTypes;
using System.Globalization;
using DeviceMonitor.StateModule.Views;
using DeviceMonitor.Core.Utils;
using Prism.Events;
using DeviceMonitor.Core.Events;
using DeviceMonitor.Core.Models;
using System.Diagnostics;
using System.Windows;
using Prism.Regions;
using DeviceMonitor.Core.Styles;
using System.Windows.Documents;
using Resources;
using System.Windows.Threading;
using Configurator.Logic.Device.Factory;
using Configurator.Logic.Device.Factory.Family;
using System.Collections;
using Configurator.Devices.Events;
namespace DeviceMonitor.StateModule.Services.Mocks
{
	public class EventListnerServiceGenerateAllEventsMock : IEventListnerService
	{
		private const int ConnectTimeout = 60000;
		private const int DelayTimeout = 500;

		/// <summary>
		/// Play, Pause or Stop state shared by DoEvents, CheckCancellationToken and
		/// ChangeOnPlayMode; it starts at the enum's default value, and only an error that arrives
		/// in Play opens a dialog.
		/// </summary>
		private ListenMode mode;
		private CancellationToken cancellationToken;

		private IMonitorState monitorState;
		private IDeviceInfoService deviceInfoService;

		private IRegionManager regionManager;
		private IEventAggregator eventAggregator;
		private IEventExecutorService eventExecutorService;
		private ILogViewModel logViewModel;

		public EventListnerServiceGenerateAllEventsMock(
			IMonitorState monitorState, IDeviceInfoService deviceInfoService,
			IRegionManager regionManager, IEventAggregator eventAggregator,
			IEventExecutorService eventExecutorService, ILogViewModel logViewModel)
		{
			this.monitorState = monitorState;
			this.deviceInfoService = deviceInfoService;

			this.regionManager = regionManager;
			this.eventAggregator = eventAggregator;
			this.eventExecutorService = eventExecutorService;
			this.logViewModel = logViewModel;
		}

		public DeviceType CheckDeviceType(Connection connection, CancellationToken cancellationToken)
		{
			return DeviceType.CPX200NWB;
		}

		/// <summary>
		/// Blocks the calling thread until cancellation or a new-device exception; after any
		/// handled exception the outer loop starts a fresh Listen, which rebuilds and replays the
		/// whole generated batch from the start.
		/// </summary>
		public void DoEvents(Connection connection, CancellationToken cancellationToken)
		{
			this.RefreshCultureInfo();

			this.cancellationToken = cancellationToken;
			while (true)
			{
				try
				{
					foreach (var monitorEvent in this.Listen(connection))
					{
						// Checking before Execute means a cancel requested during ConsumeEvents'
						// ten-second sleep is seen only when the next event arrives, and that
						// event is then not executed.
						this.CheckCancellationToken();
						

						this.eventExecutorService.Execute(monitorEvent);
						this.ChangeOnPlayMode(monitorEvent);
					}
				}
				catch (TaskCanceledException cancel)
				{
					throw cancel;
				}
				catch (NewDeviceException newDevice)
				{
					throw newDevice;
				}
				catch (DeviceException exc)
				{
					if (this.mode == ListenMode.Play)
					{
						Application.Current.Dispatcher.Invoke(() =>
						{
							eventAggregator.GetEvent<ShowStateDialogEvent>().Publish(
								new LabelDialogView() { DataContext = new ErrorMessage() { Text = exc.Message } });
						});

						this.mode = ListenMode.Pause;
					}

					// Returns only once the port refreshes; cancellation inside Reconnect is
					// thrown from this catch block, so the sibling catch clauses do not see it and
					// it leaves DoEvents.
					this.Reconnect(connection);
				}
				catch (Exception exc)
				{
					// Any other failure drops accumulated state, and the while loop begins a new
					// Listen pass at once.
					this.monitorState.Clear();
				}
			}
		}

		/// <summary>
		/// Marshals to the UI thread with a blocking Invoke and appends a red entry that is both
		/// shown in the log and saved to file.
		/// </summary>
		public void AddErrorToLog(string errorMessage)
		{
			Application.Current.Dispatcher.Invoke(() =>
			 {
				 this.logViewModel.AddNewEvent(new LogEvent()
				 {
					 Foreground = OwnBrushes.Red,
					 Text = "[DEGUB] Error: " + errorMessage + Environment.NewLine,
					 ShowOnLog = true,
					 SaveToFile = true,
				 });
			 });
		}
        
		/// <summary>
		/// Nothing is generated until DoEvents first advances this enumerator; each new Listen call
		/// starts a fresh ConsumeEvents with a newly built batch.
		/// </summary>
		private IEnumerable<MonitorEvent> Listen(Connection connection)
		{
			while (true)
			{
				#region if need to read initial frame and only then read continuos frame

				foreach (var monitorEvent in this.ConsumeEvents())
				{
					yield return monitorEvent;
				}

				Thread.Sleep(50);

				#endregion
			}
		}

		/// <summary>
		/// Reads one buffer on a pool thread and hands it to monitorState.Feed; if ConnectTimeout
		/// passes first, state is cleared and a DeviceException is thrown, which is not an
		/// AggregateException and so passes the catch unchanged.
		/// </summary>
		private void FeedEvents(SerialPort serialPort)
		{
			try
			{
				var task = Task.Run(() => ReadBuffer(serialPort));

				#region if need to wait initial frame

				if (!task.Wait(ConnectTimeout))
				{
					this.monitorState.Clear();
					throw new DeviceException(Resource.DeviceNotResponse, true);
				}

				#endregion

				this.monitorState.Feed(task.Result);
			}
			catch (AggregateException exc)
			{
				// A cancellation thrown inside ReadBuffer arrives wrapped by the task, so it is
				// unwrapped and rethrown to stay a TaskCanceledException for DoEvents; any other
				// read failure becomes a device-not-responding error.
				if (exc.InnerExceptions[0] is TaskCanceledException)
				{
					throw exc.InnerExceptions[0];
				}

				throw new DeviceException(Resource.DeviceNotResponse, true);
			}
		}

		/// <summary>
		/// Yields the generated batch once, then loops forever yielding the same raw event after
		/// every ten-second sleep, so it ends only when an exception stops enumeration.
		/// </summary>
		private IEnumerable<MonitorEvent> ConsumeEvents()
		{
			ICollection<MonitorEvent> monitorEventGeneral = this.GenereteAllEvents();

			foreach (MonitorEvent monitorEvent in monitorEventGeneral)
			{
				yield return monitorEvent;
			}

			while (true)
			{
				Thread.Sleep(10000);

				yield return new MonitorEventEvent(DateTime.Now, (byte)12, (byte)12, new byte[] { 1, 2, 3 }, 0);
			}
		}

		/// <summary>
		/// Builds 30 identical rounds. Each round adds one event per EventDataType member for five
		/// kinds (plain, GPRS report, SMS report, ETH report, wireless), one per CommunicationType,
		/// StateGeneral and StatePSTN member, two per StateInHasDescription member, and nine single
		/// events. For example, with 4, 2, 3, 2 and 3 members a round holds 20+2+3+2+6+9 = 42
		/// events, 1260 in all. Timestamps are taken while building, not when emitted.
		/// </summary>
		private ICollection<MonitorEvent> GenereteAllEvents()
		{
			ICollection<MonitorEvent> allEvents = new List<MonitorEvent>();

			for (int i = 0; i < 30; i++)
			{
				// j runs from zero to the member count minus one and is cast to the enum, so it
				// lands on named members only when they are numbered contiguously from zero; the
				// same holds for the later enum loops.
				for (int j = 0; j < Enum.GetNames(typeof(EventDataType)).Length; j++)
				{
					allEvents.Add(new MonitorEventEvent(DateTime.Now, (byte)0, (byte)0)
					{
						Type    = (EventDataType)j,
						Number  = 1,
						Data    = new MixedValue(1),
					});
				}

				allEvents.Add(new MonitorEventDebugString(DateTime.Now, (byte)0, (byte)0)
				{ 
					Level   = 2,
					Message = "Debug string message"
				});

				allEvents.Add(new MonitorEventString(DateTime.Now, (byte)0, (byte)0)
				{
					Level = 1,
					Message = "String message"
				});

				allEvents.Add(new MonitorEventStatus(DateTime.Now, (byte)0, (byte)0)
				{
					Inputs         = 3,
					Lock           = 4,
					Outputs        = 1,
					Partitions     = 1,
					BatteryVoltage = 12,
					AcVoltage      = 123,
					PstnThreshold  = 32,
					Failures       = 12,
					Timeouts       = 43,
					InputTampers   = 1,
				});

				var reportVoice = new MonitorEventReportVoice(DateTime.Now, (byte)0, (byte)0);
				((MonitorEventFragmentedMessage)reportVoice).Info = "Report Voice";
				allEvents.Add(reportVoice);

				for (int j = 0; j < Enum.GetNames(typeof(EventDataType)).Length; j++)
				{
					allEvents.Add(new MonitorEventReportGPRS(DateTime.Now, (byte)0, (byte)0)
					{
						Type     = (EventDataType)j,
						Number   = 1,
						Counter  = 1,
						Protocol = 0,
					});
				}

				for (int j = 0; j < Enum.GetNames(typeof(EventDataType)).Length; j++)
				{
					allEvents.Add(new MonitorEventReportSMS(DateTime.Now, (byte)0, (byte)0)
					{
						Type     = (EventDataType)j,
						Number   = 1,
						Counter  = 1,
						Protocol = 0,
					});
				}

				for (int j = 0; j < Enum.GetNames(typeof(CommunicationType)).Length; j++)
				{
					allEvents.Add(new MonitorEventCommunication(DateTime.Now, (byte)0, (byte)0)
					{
						Type = (CommunicationType)j,
						Info = String.Format("Number {0}", j)
					});
				}

				var gprs = new MonitorEventGPRS(DateTime.Now, (byte)0, (byte)0);
				((MonitorEventFragmentedMessage)gprs).Info = "SMS";
				allEvents.Add(gprs);

				var sms = new MonitorEventSMS(DateTime.Now, (byte)0, (byte)0);
				((MonitorEventFragmentedMessage)sms).Info = "GPRS";
				allEvents.Add(sms);

				allEvents.Add(new MonitorEventCMDArgs(DateTime.Now, (byte)0, (byte)0)
				{
					Info = "CMDArgs"
				});

				var modemResponse = new MonitorEventModemResponse(DateTime.Now, (byte)0, (byte)0);
				((MonitorEventFragmentedMessage)modemResponse).Info = "ModemResponse";
				allEvents.Add(modemResponse);

				for (int j = 0; j < Enum.GetNames(typeof(StateGeneral)).Length; j++)
				{
					allEvents.Add(new MonitorEventState(DateTime.Now, (byte)0, (byte)0)
					{
						Category = StateCategory.General,
						State    = (byte)j,
					});
				}

				for (int j = 0; j < Enum.GetNames(typeof(StatePSTN)).Length; j++)
				{
					allEvents.Add(new MonitorEventState(DateTime.Now, (byte)0, (byte)0)
					{
						Category = StateCategory.PSTN,
						State    = (byte)j,
					});
				}

				// Each flag bit 1 << j (1, 2, 4, ...) is emitted twice under InHas, first with
				// State 1 and then with State 0.
				for (int j = 0; j < Enum.GetNames(typeof(StateInHasDescription)).Length; j++)
				{
					allEvents.Add(new MonitorEventState(DateTime.Now, (byte)0, (byte)0)
					{
						Category    = StateCategory.InHas,
						State       = 1,
						Description = new MixedValue(1 << j)
					});
					
					allEvents.Add(new MonitorEventState(DateTime.Now, (byte)0, (byte)0)
					{
						Category    = StateCategory.InHas,
						State       = 0,
						Description = new MixedValue(1 << j)
					});
				}

				for (int j = 0; j < Enum.GetNames(typeof(EventDataType)).Length; j++)
				{
					allEvents.Add(new MonitorEventReportETH(DateTime.Now, (byte)0, (byte)0)
					{
						Type     = (EventDataType)j,
						Number   = 1,
						Counter  = 1,
						Protocol = 0,
					});
				}

				var eth = new MonitorEventETH(DateTime.Now, (byte)0, (byte)0);
				((MonitorEventFragmentedMessage)eth).Info = "ETH";
				allEvents.Add(eth);

				for (int j = 0; j < Enum.GetNames(typeof(EventDataType)).Length; j++)
				{
					allEvents.Add(new MonitorEventWireless(DateTime.Now, (byte)0, (byte)0)
					{
						Type        = (EventDataType)j,
						Number      = 1,
						Data        = new MixedValue(1),
						SignalLevel = 12,
					});
				}
			}

			return allEvents;
		}

		/// <summary>
		/// Polls with no delay until at least one byte is waiting, checking cancellation on every
		/// pass, then reads the count BytesToRead reported at that moment.
		/// </summary>
		private byte[] ReadBuffer(SerialPort serialPort)
		{
			byte[] buffer;

			do
			{
				this.CheckCancellationToken();

				buffer = new byte[serialPort.BytesToRead];
				serialPort.Read(buffer, 0, buffer.Length);
			}
			while (buffer.Length == 0);

			return buffer;
		}

		/// <summary>
		/// Tries every DelayTimeout milliseconds and swallows any refresh failure; the loop ends
		/// only on success or when CheckCancellationToken, outside the try, throws.
		/// </summary>
		private void Reconnect(Connection connection)
		{
			while (true)
			{
				Thread.Sleep(DelayTimeout);
				this.CheckCancellationToken();

				try 
				{
					this.RefreshSerialPort(connection.SerialPort);
				} 
				catch 
				{ 
					continue;
				}

				break;
			}
		}

		/// <summary>
		/// An open port with carrier detect held is left alone; otherwise an open port is closed
		/// and reopened, and a failing Open throws back to Reconnect.
		/// </summary>
		private void RefreshSerialPort(SerialPort serialPort)
		{
			if ((serialPort.IsOpen && serialPort.CDHolding))
			{
				return;
			}

			if (serialPort.IsOpen)
			{
				serialPort.Close();
			}

			serialPort.Open();
		}

		/// <summary>
		/// Applies the application-wide default culture, when one is set, to the calling thread for
		/// formatting and UI resources; otherwise the thread keeps its own cultures.
		/// </summary>
		private void RefreshCultureInfo()
		{
			var culture = CultureInfo.DefaultThreadCurrentCulture;
			if (culture != null)
			{
				Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = culture;
			}
		}

		private void CheckDeviceTypeIsSupported(DeviceType deviceType)
		{
			bool isSupported = deviceType == DeviceType.CPX200N ||
						deviceType == DeviceType.CPX200NB ||
						deviceType == DeviceType.CPX200NW ||
						deviceType == DeviceType.CPX220NWB ||
						deviceType == DeviceType.CPX230NWB ||
						deviceType == DeviceType.CPX200NWB;

			if (!isSupported)
			{
				throw new DeviceException(Resource.DeviceIsNotSupported, true);
			}
		}

		/// <summary>
		/// Sets mode to Stop before throwing, so the mode already reads Stop when the
		/// TaskCanceledException passes out through DoEvents.
		/// </summary>
		private void CheckCancellationToken()
		{
			if (cancellationToken.IsCancellationRequested)
			{
				this.mode = ListenMode.Stop;
				throw new TaskCanceledException();
			}
		}

		/// <summary>
		/// In Play nothing changes. Otherwise a MonitorEventDesc switches to Play, and the error
		/// dialog is closed on the UI thread only when coming from Pause, not from Stop or the
		/// initial value.
		/// </summary>
		private void ChangeOnPlayMode(MonitorEvent monitorEvent)
		{
			if (this.mode == ListenMode.Play)
				return;

			if (monitorEvent is MonitorEventDesc)
			{
				if (this.mode == ListenMode.Pause)
				{
					Application.Current.Dispatcher.Invoke(() =>
					{
						eventAggregator.GetEvent<CloseStateDialogEvent>().Publish();
					});
				}

				this.mode = ListenMode.Play;
			}
		}
	}
}
