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
                var tail = TextLength - selstart - SelectionLength;
                Text = GetStringValidate(Clipboard.GetText(), MaxLength);
                // Put the caret after the pasted text, which may have been trimmed, before the kept
                // text that followed the selection.
                SelectionStart = TextLength - tail;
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

            // Trim the pasted text one char at a time until the UTF-8 size fits; with maxSize 3,
            // pasting "aéé" (5 bytes) into an empty box gives "aé" (3).
            var end = SelectionStart + name.Length;
            while (Encoding.UTF8.GetBytes(newStr.ToString()).Length > maxSize && end > SelectionStart)
            {
                newStr.Remove(end - 1, 1);
                end--;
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
