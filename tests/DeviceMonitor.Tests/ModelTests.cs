/*
 * Tests plain models and helpers: an input's state set from three status flags, a firmware word
 * shown as a version string, an input that stops reporting through a list it was cleared from, and
 * an unknown language refused.
 */
using DeviceMonitor.Core.Models;
using DeviceMonitor.Core.Services;
using DeviceMonitor.Core.Utils;
using Xunit;

namespace DeviceMonitor.Tests
{
    // The monitor events themselves (Configurator.Logic MonitorEvent holds WPF colours) and the brush-holding
    // models cannot be loaded by Mono, so these tests stop at what the event executor hands on.
    public class ModelTests
    {
        [Fact]
        public void StatusFlagsSetTheInputStateLockFirstAndAKnownInputFallsBackToNoViolation()
        {
            var input = new Input(false) { State = InputState.NoInformation };

            input.SetInputStateFromStatus(false, false, false);
            Assert.Equal(InputState.NoInformation, input.State);

            // With all three flags set the result is Lock; clearing only the third drops it to
            // Tamper.
            input.SetInputStateFromStatus(true, true, true);
            Assert.Equal(InputState.Lock, input.State);
            input.SetInputStateFromStatus(true, true, false);
            Assert.Equal(InputState.Tamper, input.State);

            // The all-clear flags that left NoInformation untouched now give NoViolation, because
            // the input already had a known state.
            input.SetInputStateFromStatus(false, false, false);
            Assert.Equal(InputState.NoViolation, input.State);
        }

        [Theory]
        [InlineData(0x010282u, "1.2.2")]
        [InlineData(0x010205u, "1.2RC5")]
        public void FirmwareWordIsShownAsReleaseOrReleaseCandidate(uint firmware, string expected)
        {
            // The two words differ only in their low byte, 0x82 against 0x05, and that byte alone
            // turns 1.2.2 into 1.2RC5.
            Assert.Equal(expected, FirmwareHelper.ParseVersionNumber(FirmwareHelper.GetFirmware(firmware)));
        }

        [Fact]
        public void AnInputClearedFromItsListNoLongerReportsItsChangesThroughTheList()
        {
            var input = new Input(false) { State = InputState.NoInformation };
            var inputs = new TrulyObservableCollection<Input> { input };
            // Clear runs before the handler is attached, so a count of zero means a change to a
            // removed item is not relayed.
            inputs.Clear();
            var changes = 0;
            inputs.CollectionChanged += (sender, e) => changes++;

            input.State = InputState.Violation;

            Assert.Equal(0, changes);
        }

        [Fact]
        public void AnUnknownLanguageShortcutIsRejected()
        {
            Assert.Throws<System.ArgumentException>(() => new LanguageService().SetLanguage("xx-XX"));
        }
    }
}
