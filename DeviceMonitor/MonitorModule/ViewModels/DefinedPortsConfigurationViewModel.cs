/*
 * Edits the list of defined ports in a dialog. The constructor loads clones of the configured
 * ports into DefinedPorts and subscribes to AddNewDefinedPortEvent, through which ports built in
 * the add dialog arrive; RemoveDefinedPort drops one. Accept writes the list back to the shared
 * configuration, publishes RefreshDefinedPortsEvent and closes the dialog, while Close leaves the
 * configuration untouched. After every add or remove, Refresh pushes bound values back into the
 * own-name text boxes the view registers, and ClosingAction drops the event subscription when the
 * window closes.
 */
using DeviceMonitor.Core.Events;
using Domain.Models;
using Domain.Services;
using Prism.Commands;
using Prism.Events;
using Prism.Mvvm;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;

using DeviceMonitor.Core.Interfaces;
using System.ComponentModel;
using DeviceMonitor.MonitorModule.Views;
using Domain.Connection;

namespace DeviceMonitor.MonitorModule.ViewModels
{
    public class DefinedPortsConfigurationViewModel : BindableBase, IClosingWindow
    {
   
        #region Properities

		private ObservableCollection<DefinedPort> definedPorts;

        public ObservableCollection<DefinedPort> DefinedPorts
        {
            get { return definedPorts; }
            set { SetProperty(ref definedPorts, value); }
        }

        #endregion

        #region Commands

        public ICommand OpenDialogToAddNewCommand { get; private set; }
        public ICommand CloseCommand { get; private set; }
        public ICommand AcceptCommand { get; private set; }
        public ICommand RemoveDefinedPortCommand { get; private set; }
        public ICommand RefreshCommand { get; private set; }
        public ICommand AddOwnNameTextBoxCommand { get; private set; }

        #endregion

        #region Constructors

        private IEventAggregator eventAggregator;
        private ISharedConfigurationService sharedConfigurationService;
        /// <summary>
        /// Own-name boxes registered by the view as rows load; Refresh walks them after each list
        /// change.
        /// </summary>
        private ICollection<TextBox> ownNameTextBoxes;

        public DefinedPortsConfigurationViewModel(IEventAggregator eventAggregator, ISharedConfigurationService sharedConfigurationService)
        {
           this.eventAggregator = eventAggregator;
           this.sharedConfigurationService = sharedConfigurationService;
           // Must exist before the loading loop, because each AddNewDefinedPort call ends in
           // Refresh, which enumerates this list.
           this.ownNameTextBoxes = new List<TextBox>();
  
           eventAggregator.GetEvent<AddNewDefinedPortEvent>().Subscribe(AddNewDefinedPort);


           DefinedPorts = new ObservableCollection<DefinedPort>();
           // Adds each configured port's Clone() result rather than the configured object itself;
           // the configuration's list is replaced only in Accept.
           foreach(DefinedPort definedPort in sharedConfigurationService.GetConfiguration().DefinedPorts)
           {
               AddNewDefinedPort(definedPort.Clone() as DefinedPort);
           }
        
     
           
           OpenDialogToAddNewCommand = new DelegateCommand(OpenDialogToAddNew);
           CloseCommand = new DelegateCommand(Close);
           AcceptCommand = new DelegateCommand(Accept);
           RemoveDefinedPortCommand = new DelegateCommand<DefinedPort>(RemoveDefinedPort);
           RefreshCommand = new DelegateCommand(Refresh);
           AddOwnNameTextBoxCommand = new DelegateCommand<TextBox>(AddOwnNameTextBox);
        }

        public void AddNewDefinedPort(DefinedPort newDefinedPort)
        {
            DefinedPorts.Add(newDefinedPort);
            Refresh();
        }

       #endregion

        #region Methods

        private void OpenDialogToAddNew()
        {
            // The view subscribed to this event shows the new dialog and, when the dialog returns
            // a port, publishes AddNewDefinedPortEvent, which reaches AddNewDefinedPort.
            eventAggregator.GetEvent<ShowDefinedPortsDialogEvent>().Publish(new AddNewDefinedPortDialogView());
        }

        private void Close()
        {
            eventAggregator.GetEvent<CloseGlobalDialogEvent>().Publish();
        }

        private void Accept()
        {
            // Replaces the configuration's list before the refresh event is published, so
            // listeners of RefreshDefinedPortsEvent read the new list.
            sharedConfigurationService.GetConfiguration().DefinedPorts = DefinedPorts;
            eventAggregator.GetEvent<RefreshDefinedPortsEvent>().Publish();
            Close();
        }

        private void RemoveDefinedPort(DefinedPort selectedDefinedPort)
        {
            DefinedPorts.Remove(selectedDefinedPort);
            Refresh();
        }

        private void Refresh()
        {
            foreach(var ownNameTextBox in ownNameTextBoxes)
            {
                // Empty boxes are skipped; every other box re-reads the value from its binding
                // source.
                if(ownNameTextBox.Text != string.Empty)
                {
                    ownNameTextBox.GetBindingExpression(TextBox.TextProperty).UpdateTarget();
                }
            }
        }

        private void AddOwnNameTextBox(TextBox ownNameTextBox)
        {
            ownNameTextBoxes.Add(ownNameTextBox);
        }


        /// <summary>
        /// Attached to the view's Closing event; it drops the subscription, so ports published
        /// later no longer reach this instance.
        /// </summary>
        public void ClosingAction(object sender, CancelEventArgs e)
        {
            eventAggregator.GetEvent<AddNewDefinedPortEvent>().Unsubscribe(AddNewDefinedPort);

        }
        #endregion


    }
}
