using System.Windows.Forms;

namespace Configurator.Forms
{
    /// <summary>
    /// Прозрачная панель.
    /// </summary>
    public class TransparentPanel : Panel
    {
        /// <summary>
        /// Конструктор.
        /// </summary>
        public TransparentPanel()
        {
        }

        /// <summary>
        /// Задний план прозрачный.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        { }

        /// <summary>
        /// Ex стиль окна как прозрачный.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams baseParams = base.CreateParams;
                // 0x20 is WS_EX_TRANSPARENT, so sibling windows beneath paint first and show
                // through this panel.
                baseParams.ExStyle |= 0x20;
                return baseParams;
            }
        }
    }
}
