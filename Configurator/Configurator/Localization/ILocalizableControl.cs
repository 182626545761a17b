/*
 * Contract for controls that reapply their localized text through SetLocale.
 */
namespace Configurator.Localization
{
    public interface ILocalizableControl
    {
        void SetLocale();
    }
}
