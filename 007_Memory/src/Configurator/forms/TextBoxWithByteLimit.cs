using System.Text;
using System.Windows.Forms;

namespace Configurator.Forms
{
    /// <summary>
    /// Text box whose MaxLength counts UTF-8 bytes rather than characters, for both typing and
    /// pasting.
    /// </summary>
    public class TextBoxWithByteLimit : TextBox
    {
        protected override void WndProc(ref Message m)
        {
            // Перехватываем вставку из буфера обмена.
            if (m.Msg == 0x0302 && Clipboard.ContainsText())
            {
                // Capture the caret before Text is replaced, because assigning Text moves it.
                var selstart = SelectionStart;
                Text = GetStringValidate(Clipboard.GetText(), MaxLength);
                // Put the caret after the pasted text, but never past the end when the paste was
                // trimmed.
                SelectionStart = System.Math.Min(TextLength, selstart + Clipboard.GetText().Length);
                return;
            }
            // Обрабатываем всё остальное без вмешательства.
            base.WndProc(ref m);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            var tmp = Text.Substring(0, SelectionStart) + e.KeyChar + Text.Substring(SelectionStart + SelectionLength);
            // Control characters such as backspace always pass, so text can still be shortened at
            // the limit.
            if (!StringSizeValidate(tmp, this.MaxLength) && e.KeyChar > ' ') { e.Handled = true; }
        }

        /// <summary>
        /// Урезание строки по размеру.
        /// </summary>
        /// <param name="name">Имя.</param>
        /// <param name="maxSize">Максимальный размер.</param>
        /// <returns>Строка.</returns>
        private string GetStringValidate(string name, int maxSize)
        {
            var newStr = new StringBuilder(Text.Substring(0, SelectionStart) + name + Text.Substring(SelectionStart + SelectionLength));

            // Trim one char at a time until the UTF-8 size fits; with maxSize 3, "aéé" (5 bytes)
            // becomes "aé" (3).
            while (Encoding.UTF8.GetBytes(newStr.ToString()).Length > maxSize)
            {
                newStr.Remove(newStr.Length - 1, 1);
            }

            return newStr.ToString();
        }

        /// <summary>
        /// Проверка размера строки.
        /// </summary>
        /// <param name="name">Имя.</param>
        /// <param name="maxSize">Максимальный размер.</param>
        /// <returns>true-если успешное завершение.</returns>
        private bool StringSizeValidate(string name, int maxSize)
        {
            return Encoding.UTF8.GetBytes(name).Length <= maxSize;
        }
    }
}
