using System.Windows.Forms;

namespace Configurator.Forms.Controls
{
    /// <summary>
    /// Text box that keeps one stored copy of its text: StoreText remembers the accepted value,
    /// RestoreText puts it back after an edit that is rolled back (RemoteInputEntry's serial box).
    /// </summary>
    public class TextBoxWithBuffer : TextBox
    {
        private string storedText = string.Empty;

        public void StoreText()
        {
            storedText = Text;
        }

        public void RestoreText()
        {
            Text = storedText;
        }
    }
}
