using DeviceMonitor.Core.Events;
using Resources;
using MahApps.Metro.SimpleChildWindow;
using Prism.Commands;
using Prism.Events;
using Prism.Mvvm;
using System;
using System.Globalization;
using System.Reflection;
using System.Windows.Input;

namespace DeviceMonitor.MenuModule.ViewModels
{
    public class InformationViewModel : BindableBase
    {
        private readonly string ProjectStartYear = "2017";
        private IEventAggregator eventAggregator;
        public string Version { get; private set; }
        public string LastChanges { get; private set; }
        public string Copyright { get; private set; }
        public ICommand CloseCommand { get; private set; }

        public InformationViewModel(IEventAggregator eventAggregator)
        {
            this.eventAggregator = eventAggregator;

            var version = Assembly.GetEntryAssembly().GetName().Version;

            this.Version = $"{version.Major}.{version.Minor}.{version.Build}.{version.Revision}";
            // The build date string must be in dd.MM.yyyy form or ParseExact throws; it is then
            // shown in the current culture's long date format.
            this.LastChanges = DateTime.ParseExact(
                BuildDate._strBuildDate, 
                "dd.MM.yyyy", 
                CultureInfo.InvariantCulture).ToLongDateString();
            // The range runs from the fixed start year to the current year at construction time.
            this.Copyright = $"{Resource.Copyright} {ProjectStartYear}-{DateTime.Now.Year}";
            this.CloseCommand = new DelegateCommand(Close);
        }

        private void Close()
        {
            // Exits dialog window
            this.eventAggregator.GetEvent<CloseGlobalDialogEvent>().Publish();
        }
    }
}
