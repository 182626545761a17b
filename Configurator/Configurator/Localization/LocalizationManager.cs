using System.Windows.Forms;
using Configurator.Resources;
using System.Threading;

namespace Configurator.Localization
{
    /// <summary>
    /// LocalizationManager realizes all application logic for localization nad translation
    /// </summary>
    public static class LocalizationManager
    {
        /// <summary>
        /// set translation for control and all it's child control
        /// </summary>
        /// <param name="control">Form to translate</param>
        public static void SetLocale(Control control, OtherDefaultCultureComponentResourceManager resManager=null)
        {
            control.SuspendLayout();

            // One resource manager, built from the top control's type, is passed down so every
            // child is looked up in that type's resources.
            if (resManager == null)
                resManager = new OtherDefaultCultureComponentResourceManager(control.GetType());
            // Children are looked up by their own Name in the top type's resources, under the
            // current thread culture.
            resManager.ApplyResources(control, control.Name, Thread.CurrentThread.CurrentCulture);

            foreach (Control c in  control.Controls)
                // in the new apply method we skip controls that implements ILocalizableControl interface
                // because they have to take care about own localization
                if (c is ILocalizableControl)
                    (c as ILocalizableControl).SetLocale();
                else
                    SetLocale(c, resManager);

            control.ResumeLayout();
        }
    }
}
