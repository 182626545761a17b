/*
 * Keeps the status panel's clock running while a connection is active. A dispatcher timer is
 * started by StartConnectionEvent and stopped by StopConnectionEvent, and each tick advances
 * Status.DateTime by the interval rather than reading the system clock.
 */
using DeviceMonitor.Core.Events;
using DeviceMonitor.Core.Interfaces;
using DeviceMonitor.Core.Models;
using System;
using System.Windows.Threading;
using Prism.Events;
using Prism.Mvvm;
using Configurator.Logic.Device;

namespace DeviceMonitor.StateModule.ViewModels
{
    public class StatusViewModel : BindableBase, IStatusViewModel, IInitializableView
    {
        private Status status;
        public Status Status
        {
            get { return status; }
            set { SetProperty(ref status, value); }
        }

        private readonly int InvervalInMiliseconds = 500;
        DispatcherTimer dispatcherTimer;

        IEventAggregator eventAggregator;

        public StatusViewModel(IEventAggregator eventAggregator)
        {
            this.eventAggregator = eventAggregator;
            Status = new Status();

            InitTimePicker();

            eventAggregator.GetEvent<StartConnectionEvent>().Subscribe(StartConnection);
            eventAggregator.GetEvent<StopConnectionEvent>().Subscribe(StopConnection);
        }

        /// <summary>
        /// Replaces the status with a fresh one; the timer writes through the field, so later ticks
        /// advance the new object.
        /// </summary>
        public void Initialize(IDeviceModel deviceModel)
        {
            Status = new Status();
        }

        private void InitTimePicker()
        {
            dispatcherTimer = new DispatcherTimer();
            dispatcherTimer.Tick += new EventHandler(UpdateTime);
            dispatcherTimer.Interval = new TimeSpan(0, 0, 0, 0, InvervalInMiliseconds);
        }

        private void UpdateTime(object sender, EventArgs e)
        {
            // Every 500 ms tick adds 500 ms, so four ticks move the displayed time forward two
            // seconds.
            status.DateTime = status.DateTime.AddMilliseconds(InvervalInMiliseconds);
        }

        private void StartConnection()
        {
            // The check keeps a repeated start event from restarting the running timer.
            if (!dispatcherTimer.IsEnabled)
            {
                dispatcherTimer.Start();
            }
        }

        private void StopConnection()
        {
            dispatcherTimer.Stop();
        }
    }
}
