/*
 * Holds one of three arming behaviours for when the system is not ready, together with a localized
 * display name.
 */
using System.Text;
using Configurator.Resources;

namespace Configurator.Model
{
    public class WhenSystemAreNotReadyInput
    {
        public enum Mode
        {
            ArmWithoutConfirmation = 0, // Uzbrojenie bez potwierdzenia
            ConfirmArming = 1, //Uzbrojenie z potwierdzeniem
            PreventArming = 2, //Brak uzbrojenia
        }

        private Mode inputMode;

        public WhenSystemAreNotReadyInput(Mode inputMode)
        {
            this.inputMode = inputMode;
        }

        public Mode Value
        {
            get { return inputMode; }
        }

        public string Name
        {
            // The resource key is the prefix plus the enum name, for example
            // "WhenSystemAreNotReadyInput_ConfirmArming". A key that is not found gives null.
            get { return LocalResource.ResourceManager.GetString("WhenSystemAreNotReadyInput_" + inputMode.ToString()); }

        }
    }
}
