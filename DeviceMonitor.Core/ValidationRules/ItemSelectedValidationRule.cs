using System.Windows.Controls;

namespace DeviceMonitor.Core.ValidationRules
{
    /// <summary>
    /// Passes any non-null value, including an empty string, and fails with the localized
    /// required-field message only when the bound value is null.
    /// </summary>
    public class ItemSelectedValidationRule: ValidationRule
    {
        public override ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
        {
            if(value != null)
            {
                return ValidationResult.ValidResult;
            }
            return new ValidationResult(false, Resources.Resource.FieldIsRequired);
        }
    }
}
