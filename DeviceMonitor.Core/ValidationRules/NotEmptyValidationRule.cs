using System.Windows.Controls;

namespace DeviceMonitor.Core.ValidationRules
{
    /// <summary>
    /// Fails with the required-field message when the value is null or its ToString text is empty
    /// or whitespace: "  " fails and "a" passes.
    /// </summary>
    public class NotEmptyValidationRule : ValidationRule
    {
        public override ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
        {
            if (!string.IsNullOrWhiteSpace((value ?? "").ToString()))
            {
                return ValidationResult.ValidResult;
            }
            return new ValidationResult(false, Resources.Resource.FieldIsRequired);
        }
    }
}
