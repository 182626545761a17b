namespace DeviceMonitor.Core.Interfaces
{
    ///<summary>
    /// just some iterface for dialogs
    ///</summary>
    public interface IDialogView
    {
        /// <summary>
        /// closes view
        /// </summary>
        void CloseDialog();
    }
}
