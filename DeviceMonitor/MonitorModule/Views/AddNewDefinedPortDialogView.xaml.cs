/*
 * Code-behind for the add-port dialog: it enables AddButton according to the validation errors its
 * bindings report.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using DeviceMonitor.Core.Utils;
using DeviceMonitor.MonitorModule.ViewModels;
using MahApps.Metro.SimpleChildWindow;
using MahApps.Metro;

namespace DeviceMonitor.MonitorModule.Views
{
    /// <summary>
    /// Interaction logic for AddNewDefinedPortDialogView.xaml
    /// </summary>
    public partial class AddNewDefinedPortDialogView : ChildWindow
    {
        private ActiveButtonIfErrorNotOccured changingAddButton;
        /// <summary>
        /// Counts errors raised before changingAddButton exists, so they can be handed over right
        /// after it is created.
        /// </summary>
        private int begginingErrorsOccured = 0;


        public AddNewDefinedPortDialogView()
        {
            InitializeComponent();
             changingAddButton = new ActiveButtonIfErrorNotOccured(AddButton);
             changingAddButton.AddErrors(begginingErrorsOccured);
        }

        private void OnErrorEvent(object sender, RoutedEventArgs e)
        {
            // The field is null only while InitializeComponent is still running, since it is
            // assigned right after that call.
            if (changingAddButton == null)
            {
                begginingErrorsOccured += 1;
                return;
            }

            changingAddButton.Update(e as ValidationErrorEventArgs);
        }

        /// <summary>
        /// Loads the port list when the dialog opens, if the view model has none yet.
        /// </summary>
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            ((DataContext as AddNewDefinedPortDialogViewModel)?.InitCommand)?.Execute(null);
        }
    }
}
