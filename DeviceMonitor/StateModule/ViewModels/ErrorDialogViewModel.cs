/*
 * Backs the error dialog: it exposes the ErrorMessage to display and a CloseCommand whose
 * execution publishes CloseGlobalDialogEvent through the shared event aggregator, leaving the
 * actual closing to whichever subscriber handles that event.
 */
using Prism.Mvvm;
using Prism.Events;
using DeviceMonitor.Core.Events;
using Prism.Commands;
using System.Windows.Input;
using DeviceMonitor.Core.Models;

namespace DeviceMonitor.StateModule.ViewModels
{
    public class ErrorDialogViewModel : BindableBase
    {
        private ErrorMessage errorMessage;
        public ErrorMessage ErrorMessage
        {
            get { return errorMessage; }
            set { SetProperty(ref errorMessage, value); }
        }

        private IEventAggregator eventAggregator;

        public ICommand CloseCommand { get; private set; }

        public ErrorDialogViewModel(IEventAggregator eventAggregator)
        {
            this.eventAggregator = eventAggregator;

            CloseCommand = new DelegateCommand(Close);
        }

        private void Close()
        {
            // The event is published without a payload.
            eventAggregator.GetEvent<CloseGlobalDialogEvent>().Publish();
        }
    }
}
