/*
 * Enables a control only while a running count of validation errors is zero. Update moves the
 * count by one for each WPF validation Added or Removed event, AddErrors adds a batch, and Clear
 * resets the count. Each of these calls sets IsEnabled from the new count.
 */
using System;
using System.Windows.Controls;

namespace DeviceMonitor.Core.Utils
{
    public class ActiveButtonIfErrorNotOccured
    {
        private int errorCount;
        private Control targetControl;

        public ActiveButtonIfErrorNotOccured(Control targetControl)
        {
            this.targetControl = targetControl;
        }

        public void Update(ValidationErrorEventArgs validationEventArgs)
        {
            if (validationEventArgs == null)
            {
                return;
            }

            switch (validationEventArgs.Action)
            {
                case ValidationErrorEventAction.Added:
                    errorCount++;
                    break;
                case ValidationErrorEventAction.Removed:
                    // If removals outnumber additions the count goes negative, and the control
                    // stays disabled until the count is back at zero.
                    errorCount--;
                    break;
                default:
                    return;
            }
            targetControl.IsEnabled = (errorCount == 0);
        }

        public void AddErrors(int errorsCount)
        {
            // A negative argument subtracts: a count of 2 plus -2 gives 0 and enables the control.
            errorCount += errorsCount;
            targetControl.IsEnabled = (errorCount == 0);
        }

        public void Clear()
        {
            errorCount = 0;
            targetControl.IsEnabled = true;
        }
    }
}
