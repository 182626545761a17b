/*
 * Saves changed settings through one ConfigurationService into a fresh temp folder, then reads
 * them with a second service. The test checks that DeviceMonitor.set exists and that both the
 * changed values and untouched defaults come back, such as the width and the split tab layout.
 */
using System;
using System.IO;
using System.Linq;
using DeviceMonitor.Core.Models;
using DeviceMonitor.Core.Services;
using DeviceMonitor.Core.Utils;
using Domain.Services;
using Prism.Events;
using Xunit;

namespace DeviceMonitor.Tests
{
    public class ConfigurationServiceTests
    {
        private class TempApplication : IApplicationService
        {
            /// <summary>
            /// A new GUID for each instance means no earlier .set file exists, so the first service
            /// starts from its defaults.
            /// </summary>
            public string Directory { get; } = Path.Combine(Path.GetTempPath(), "dm-core-" + Guid.NewGuid().ToString("N"));

            public string GetApplicationName() => "DeviceMonitor";

            public string GetBaseDirectory() => Directory;
        }

        [Fact]
        public void SettingsAndTabLayoutAreSavedToTheSetFileAndLoadedBack()
        {
            var application = new TempApplication();
            // No .set file yet: the service starts from its defaults.
            var service = new ConfigurationService(new EventAggregator(), new FIleIOService(), application);
            var configuration = service.GetConfiguration();
            configuration.Theme = Theme.Dark;
            configuration.LanguageShortcut = "pl-PL";
            configuration.OwnPortName = "Panel";

            service.SaveConfiguration();
            var loaded = new ConfigurationService(new EventAggregator(), new FIleIOService(), application).GetConfiguration();

            Assert.True(File.Exists(Path.Combine(application.Directory, "DeviceMonitor.set")));
            Assert.Equal(Theme.Dark, loaded.Theme);
            Assert.Equal("pl-PL", loaded.LanguageShortcut);
            Assert.Equal("Panel", loaded.OwnPortName);
            // The test never sets the width, splitter length or tabs, so these values are defaults
            // written and reloaded. They describe a branch with the main region first and the log
            // region alone second.
            Assert.Equal(1070, loaded.Width);
            Assert.True(loaded.Layout.IsBranch);
            Assert.Equal(426, loaded.Layout.BranchModel.FirstItemLength);
            Assert.Equal(RegionNames.MainRegion, loaded.Layout.BranchModel.FirstItem.TabNames.First());
            Assert.Equal(new[] { RegionNames.LogRegion }, loaded.Layout.BranchModel.SecondItem.TabNames);
        }
    }
}
