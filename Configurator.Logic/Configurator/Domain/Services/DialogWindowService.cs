/*
 * Shows a modal error box with the unhandled-exception text and, in place of {0}, the path of the
 * file holding the details.
 */
using System;
using System.Windows;

namespace Domain.Services
{
	public class DialogWindowService : IDialogWindowService
	{
		public void ShowErrorMessageBox(string errorFilePath)
		{
			MessageBox.Show(Resources.Resource.UnhandledExceptionMessage + Environment.NewLine + Environment.NewLine + Resources.Resource.MoreInformationAboutErrorInFile.Replace("{0}", errorFilePath),
				Resources.Resource.UnknownError, MessageBoxButton.OK, MessageBoxImage.Hand);
		}
	}
}
