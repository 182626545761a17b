/*
 * Checks that a port's OwnName is unique within a collection supplied from XAML. ComparisonValue
 * is a DependencyObject so that its Value can be bound. BindingProxy is a Freezable that can carry
 * bound data into places outside the element tree, such as a rule declaration. The value passed is
 * a BindingExpression only when the rule's ValidationStep is UpdatedValue or CommittedValue; any
 * other value passes.
 */
using Domain.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace DeviceMonitor.Core.ValidationRules
{
    public class UniqueValidationRule: ValidationRule
    {
        /// <summary>
        /// This must be set: when a BindingExpression arrives and it is null, reading its Value
        /// throws.
        /// </summary>
        public ComparisonValue ComparisonValue { get; set; }

        public override ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
        {
            BindingExpression element = value as BindingExpression;
            if (element == null)
            {
                return ValidationResult.ValidResult;
            }

            // Any other pairing of comparison value and data item passes.
            if(ComparisonValue.Value is ICollection<DefinedPort> && element.DataItem is DefinedPort)
            {
                ICollection<DefinedPort> definedPorts = ComparisonValue.Value as ICollection<DefinedPort>;
                DefinedPort validateObject = element.DataItem as DefinedPort;
                
                // More than one match is required because the port itself, being in the
                // collection, matches its own name: two ports named A fail, while one passes.
                if (definedPorts.Where(port => port.OwnName == validateObject.OwnName).Count() > 1)
                {
                    return new ValidationResult(false, Resources.Resource.NameMustBeUnique);
                }
                return ValidationResult.ValidResult;
            }
            return ValidationResult.ValidResult;
        }
    }

    public class ComparisonValue : DependencyObject
    {
        public object Value
        {
            get { return (object)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }
        /// <summary>
        /// The default is null, so an unbound Value fails both type tests and the rule passes.
        /// </summary>
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(object), typeof(ComparisonValue), new PropertyMetadata(null));
    }

    public class BindingProxy : Freezable
    {
        /// <summary>
        /// Freezable requires this factory for cloning; the proxy's only state, Data, is a
        /// dependency property.
        /// </summary>
        protected override Freezable CreateInstanceCore()
        {
            return new BindingProxy();
        }


        public object Data
        {
            get { return GetValue(DataProperty); }
            set { SetValue(DataProperty, value); }
        }

        // Using a DependencyProperty as the backing store for Data.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty DataProperty =
            DependencyProperty.Register("Data", typeof(object), typeof(BindingProxy), new UIPropertyMetadata(null));
    }
}
