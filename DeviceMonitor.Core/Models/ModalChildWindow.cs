/*
 * Wraps a child window with a modality flag that the constructor sets to true by default.
 */
using MahApps.Metro.SimpleChildWindow;

namespace DeviceMonitor.Core.Models
{
    public class ModalChildWindow
    {
        public ChildWindow ChildWindow { get; set; }

        public bool IsModal { get; set; }

        public ModalChildWindow()
        {
            IsModal = true; 
        }
    }
}
