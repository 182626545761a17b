// Stand-in for Prism.Commands.DelegateCommand and DelegateCommand<T> (Prism.Core): an ICommand
// that runs the delegate it was built with.
using System;
using System.Windows.Input;

namespace Prism.Commands
{
    public class DelegateCommand : ICommand
    {
        private readonly Action executeMethod;

        public DelegateCommand(Action executeMethod)
        {
            this.executeMethod = executeMethod ?? throw new ArgumentNullException(nameof(executeMethod));
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter) => true;

        public void Execute(object parameter) => executeMethod();
    }

    public class DelegateCommand<T> : ICommand
    {
        private readonly Action<T> executeMethod;

        /// <summary>
        /// Any T is accepted, where Prism throws for a non-nullable value type; a null parameter
        /// then arrives as default(T).
        /// </summary>
        public DelegateCommand(Action<T> executeMethod)
        {
            this.executeMethod = executeMethod ?? throw new ArgumentNullException(nameof(executeMethod));
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter) => true;

        public void Execute(object parameter) => executeMethod(parameter == null ? default(T) : (T)parameter);
    }
}
