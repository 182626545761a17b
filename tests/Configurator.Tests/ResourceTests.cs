/*
 * Checks the generated resource texts: a lookup under a Polish culture still yields English
 * through OtherDefaultCultureResourceManager, and the siren on and off event texts each name their
 * own state.
 */
using System.Globalization;
using Xunit;

namespace Configurator.Tests
{
    public class ResourceTests
    {
        [Fact]
        public void ResourceTextFallsBackToEnglishForAnotherCulture()
        {
            // Culture is a static property, so pl-PL stays set for later tests in the process.
            Resources.Resource.Culture = new CultureInfo("pl-PL");
            Assert.Equal("Accept changes", Resources.Resource.AcceptChanges);
            Assert.IsType<Resources.OtherDefaultCultureResourceManager>(Resources.Resource.ResourceManager);
        }

        [Fact]
        public void SirenOnAndOffEventTextsSayTheirOwnState()
        {
            Assert.Equal("Siren turned on", Resources.Resource.MonitorEventEvent_SIREN_ON);
            Assert.Equal("Siren turned off", Resources.Resource.MonitorEventEvent_SIREN_OFF);
        }
    }
}
