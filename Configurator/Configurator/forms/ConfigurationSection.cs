using System;
using System.Windows.Forms;

namespace Configurator.Forms
{
    /// <summary>
    /// Base of the newer-generation configuration tabs that a DeviceController places in the main
    /// form's tab pages: each section is set up from a blank device (Init), moves its values from
    /// and to the device's map (LoadData, SaveData), validates them (ValidateConfig returns the
    /// first failing control, null when all pass) and relabels itself (SetLocale).
    /// </summary>
    public class ConfigurationSection : UserControl
    {
        public virtual void Init(bool setInstallerMode = false, Memory.Device defaultDevice = null)
        {
        }

        public virtual void SetLocale()
        {
        }

        public virtual void LoadData(Memory.Device device)
        {
        }

        public virtual void SaveData(Memory.Device device)
        {
        }

        public virtual Control ValidateConfig()
        {
            return null;
        }

        /// <summary>
        /// Merges the section's bits into the global options word; the word is returned unchanged
        /// by sections that hold none.
        /// </summary>
        public virtual UInt32 SetGlobalOptions(UInt32 options)
        {
            return options;
        }

        /// <summary>
        /// Grade 3 mode switched on or off; sections without grade 3 settings ignore it.
        /// </summary>
        public virtual void SetGrade3(bool grade3On, bool reset)
        {
        }
    }
}
