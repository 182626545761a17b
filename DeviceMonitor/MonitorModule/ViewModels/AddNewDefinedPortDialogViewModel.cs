/*
 * Backs the dialog for defining a new port. It asks the port service for the system's ports, keeps
 * in SelectedAvailablePorts those whose type suits the chosen connection type, and turns the
 * chosen port and name into a DefinedPort. Add and Cancel both end by publishing
 * CloseDefinedPortsDialogEvent, with the new port or with null, and the hosting view uses that
 * payload as the dialog result. The unfiltered list is held in availablePorts and is replaced on
 * each refresh, which reruns the filter; changing SelectedConnectionType reruns it too.
 */
using Configurator.Logic.Common;
using DeviceMonitor.Core.Events;
using Domain.Connection;
using Domain.Models;
using Domain.Services;
using Prism.Commands;
using Prism.Events;
using Prism.Mvvm;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;


namespace DeviceMonitor.MonitorModule.ViewModels
{
    public class AddNewDefinedPortDialogViewModel : BindableBase
    {

        #region Properities

        private ConnectionType selectedConnectionType;
        private ICollection<SystemPort> availablePorts;
        /// <summary>
        /// Backing field of SelectedAvailablePorts: the filtered subset of availablePorts that the
        /// view lists.
        /// </summary>
        public ICollection<SystemPort> selectedAvailablePorts;
        private SystemPort selectedPort;
        private string ownName;
        private bool isPleaseWaitMode;

        #endregion

        #region Properities description

        public ICollection<ConnectionType> ConnectionTypes
        {
            get
            {
                // Builds a new list on each read, so the choices offered are Auto and
                // PositiveLogic only.
                return new List<ConnectionType> { ConnectionType.Auto, ConnectionType.PositiveLogic };
            }
        }

        public ConnectionType SelectedConnectionType
        {
            get { return selectedConnectionType; }
            set 
            {
                SetProperty(ref selectedConnectionType, value);
                // Re-filters the port list whenever the connection type changes.
                SetSelectedAvaliablePorts(value);
            }
        }

        public ICollection<SystemPort> SelectedAvailablePorts
        {
            get { return selectedAvailablePorts; }
            set { SetProperty(ref selectedAvailablePorts, value); }
        }

        public SystemPort SelectedPort
        {
            get { return selectedPort; }
            set { SetProperty(ref selectedPort, value); }
        }

        public string OwnName
        {
            get { return ownName; }
            set { SetProperty(ref ownName, value); }
        }

        public bool IsPleaseWaitMode
        {
            get { return isPleaseWaitMode; }
            set { SetProperty(ref isPleaseWaitMode, value); }
        }

        #endregion

        #region Commands

        public ICommand CancelCommand { get; private set; }
        public ICommand AddCommand { get; private set; }
        public ICommand RefreshAvaliablePortsCommand { get; private set; }
        public ICommand InitCommand { get; private set; }
                
        #endregion

        #region Constructors
        private IPortService portService;
        private IEventAggregator eventAggregator;

        public AddNewDefinedPortDialogViewModel(IPortService portService, IEventAggregator eventAggregator)
        {
            this.portService = portService;
            this.eventAggregator = eventAggregator;

            // Set while availablePorts is still null, so the filter in the setter returns early
            // here; the explicit call after the query does the filtering.
            SelectedConnectionType = ConnectionType.Auto;
            availablePorts = portService.GetAllAvailablePorts();
            SetSelectedAvaliablePorts(SelectedConnectionType);
            

            CancelCommand = new DelegateCommand(Cancel);
            AddCommand = new DelegateCommand(Add);
            RefreshAvaliablePortsCommand = new DelegateCommand(RefreshAvaliablePorts);
            // The view runs InitCommand when it loads; it queries the ports again only if
            // availablePorts is still null at that point.
            InitCommand = new DelegateCommand(InitAvailablePorts);
        }

        private void InitAvailablePorts()
        {
            if (availablePorts == null)
            {
                RefreshAvaliablePorts();
            }
        }

        #endregion

        #region Methods

        private void Cancel()
        {
            // A null payload tells the hosting view to close without a result, so no port is
            // added.
            eventAggregator.GetEvent<CloseDefinedPortsDialogEvent>().Publish(null);
        }

        private void Add()
        {
            // Without a selected port there is nothing to add.
            if (SelectedPort == null)
            {
                return;
            }
            // OwnName is taken as typed and may be null or empty; the port's name and type come
            // from the chosen SystemPort.
            DefinedPort newDefinedPort = new DefinedPort { OwnName = OwnName, ConnectionType = SelectedConnectionType, PortName = SelectedPort.PortName, PortType = SelectedPort.PortType };
            eventAggregator.GetEvent<CloseDefinedPortsDialogEvent>().Publish(newDefinedPort);
        }

        private async void RefreshAvaliablePorts()
        {
            // The flag is raised and the dispatcher drained first, so the wait state is shown
            // before the slow refresh starts.
            IsPleaseWaitMode = true;
            DoEvents();

            // The service refresh and the re-query run on a pool thread, keeping the UI thread
            // free; the method resumes after the await to clear the flag.
            await Task.Factory.StartNew(() =>
            {
                portService.RefreshAvaliablePorts();
                availablePorts = portService.GetAllAvailablePorts();
                SetSelectedAvaliablePorts(SelectedConnectionType);

            });

            IsPleaseWaitMode = false;
            DoEvents();
        }

        private void DoEvents()
        {
            // Invoking an empty delegate at ApplicationIdle priority waits until the dispatcher
            // has worked through higher-priority queued items, such as bindings and rendering.
            Application.Current.Dispatcher.Invoke(DispatcherPriority.ApplicationIdle, new Action(delegate { }));
        }


        #endregion

        #region private methods

        private void SetSelectedAvaliablePorts(ConnectionType connectionType)
        {
            // There is nothing to filter until the service has returned a list.
            if (availablePorts == null)
            {
                return;
            }

            if (connectionType == ConnectionType.Auto || connectionType == ConnectionType.PositiveLogic)
            {
                // Auto and PositiveLogic show the same ports: those whose type is RS232,
                // USB or Bluetooth. Other connection types leave the list unchanged.
                SelectedAvailablePorts = availablePorts
                    .Where(avaliablePort => avaliablePort.PortType == PortType.RS232 || avaliablePort.PortType == PortType.USB || avaliablePort.PortType == PortType.Bluetooth)
                    .ToList();
            }
        }
        #endregion

    }
}
