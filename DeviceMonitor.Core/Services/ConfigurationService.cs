/*
 * Keeps one Configuration object in memory and stores it as JSON in a file in the application's
 * base directory, named after the application with a .set extension. The constructor builds that
 * path and loads at once, so GetConfiguration returns an object right after construction. Loading
 * falls back to built-in defaults whenever reading or parsing throws or the result is null. Saving
 * publishes the current object through SaveConfigurationEvent, then serializes it, formats it and
 * writes it back to the same path.
 */
using Domain.Services;
using Prism.Events;
using System.Collections.Generic;

using System.Web.Script.Serialization;
using Configurator.Logic.Device;
using Configurator.Logic.Common;
using DeviceMonitor.Core.Models;
using DeviceMonitor.Core.Utils;
using System.Threading;
using DeviceMonitor.Core.Events;
using System.Reflection;

namespace DeviceMonitor.Core.Services
{
    public class ConfigurationService : IConfigurationService
    {
        private readonly string Path;
        private DeviceMonitor.Core.Models.Configuration configuration;
        private IFileIOService fIleIOService;
        private IEventAggregator eventAggregator;

        public ConfigurationService(IEventAggregator eventAggregator, IFileIOService fileIOService, IApplicationService applicationService)
        {
            this.eventAggregator = eventAggregator;
            fIleIOService = fileIOService;
            // The backslash is inserted here, so a base directory C:\App and a name Monitor give
            // C:\App\Monitor.set.
            Path = applicationService.GetBaseDirectory() + "\\" + applicationService.GetApplicationName() + ".set";
            // Every branch of LoadConfiguration ends with either a parsed object or the defaults,
            // so configuration is not null once the constructor returns.
            LoadConfiguration();
        }

        public DeviceMonitor.Core.Models.Configuration GetConfiguration()
        {
            return configuration;
        }

        public void LoadConfiguration()
        {
            try
            {
                var savedData = fIleIOService.LoadData(Path);
                // The 'as' cast yields null rather than throwing when the result is not a
                // Configuration, and the null check below handles that case too.
                configuration = new JavaScriptSerializer().Deserialize(savedData, typeof(DeviceMonitor.Core.Models.Configuration)) as DeviceMonitor.Core.Models.Configuration;
                // An empty file or JSON null deserializes to null, so the defaults are used instead.
                if (configuration == null)
                {
                    ResetConfiguration();
                }
            }
            catch
            {
                // Any exception from reading or parsing is swallowed and replaced by the defaults.
                ResetConfiguration();
            }
        }

        public void SaveConfiguration()
        {
            // The event carries the same instance that is serialized on the next line.
            eventAggregator.GetEvent<SaveConfigurationEvent>().Publish(configuration);
            string savedData = new JavaScriptSerializer().Serialize(configuration);
            savedData = Functions.FormatOutput(savedData);
            
            fIleIOService.SaveData(Path, savedData);
        }

        /// <summary>
        /// Replaces the object in memory only; nothing reaches the file until SaveConfiguration
        /// runs. The language comes from the current thread's culture name. The layout is a
        /// horizontal split whose first pane is 426 wide and holds the main region plus an empty
        /// tab name, and whose second pane holds the log region.
        /// </summary>
        public void ResetConfiguration()
        {
            configuration = new DeviceMonitor.Core.Models.Configuration()
            {
                Theme = Theme.Light,
                LanguageShortcut = Thread.CurrentThread.CurrentCulture.Name,
                Height = 567,
                Width = 1070,
                OwnPortName = string.Empty,
                IsMaximized = false,
                Layout = new ChildBranch
                {
                    IsBranch = true,
                    BranchModel = new BranchModel
                    {
                        Orientation = System.Windows.Controls.Orientation.Horizontal,
                        FirstItemLength = 426,
                        FirstItem = new ChildBranch()
                        {
                            TabNames = new List<string> { RegionNames.MainRegion, ""},
                            },
                        SecondItem = new ChildBranch
                        {
                            TabNames = new List<string> { RegionNames.LogRegion}
                        }
                    }
                }
            };
        }
    }
}
