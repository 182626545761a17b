using System.Windows.Forms;

namespace Configurator.Localization
{
    /// <summary>
    /// EventLocalizationInfo
    /// </summary>
    public class EventLocalizationInfo
    {
        /// <summary>
        /// const name
        /// </summary>
        public string constName { get; set; }

        /// <summary>
        /// order number in print
        /// </summary>
        public int? posValue { get; set; }

        /// <summary>
        /// Ctor
        /// </summary>
        public EventLocalizationInfo(string constName, int? posValue = null)
        {
            // posValue may stay null when no print order is given.
            this.constName = constName;
            this.posValue = posValue;
        }
    }

}
