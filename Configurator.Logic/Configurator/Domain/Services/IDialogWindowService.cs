/*
 * Shows an error message box, given the path of an error file.
 */
namespace Domain.Services
{
    public interface IDialogWindowService
    {
        void ShowErrorMessageBox(string errorFilePath);
    }
}
