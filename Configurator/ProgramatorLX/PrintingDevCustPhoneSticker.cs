/*
 * Prints TextToPrint as one page of text. OnBeginPrint falls back to bold 9-point Arial when no
 * font was set, and OnPrintPage draws the text into the page area inside the margins. ShowPreview
 * opens a modal preview of the same document, which goes through the same print events.
 */
namespace ProgramatorLX
{
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    internal class PrintingDevCustPhoneSticker : PrintDocument
    {
        private Font _font;
        private string _text;

        public string TextToPrint
        {
            get => 
                this._text;
            set
            {
                this._text = value;
            }
        }

        public Font PrinterFont
        {
            get => 
                this._font;
            set
            {
                this._font = value;
            }
        }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            if (this._font == null)
            {
                this._font = new Font("Arial", 9f, FontStyle.Bold);
            }
        }

        public void ShowPreview()
        {
            PrintPreviewDialog dialog = new PrintPreviewDialog();
            dialog.Document = this;
            dialog.ShowDialog();
        }

        /// <summary>
        /// The layout size is the paper size minus the margins: a 400 by 300 page with margins of
        /// 100 leaves 200 by 100. Width and height are swapped when DefaultPageSettings, not the
        /// page's own settings, is landscape. LineLimit draws only lines that fit whole, and
        /// HasMorePages is false, so text that does not fit is not printed.
        /// </summary>
        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            int layoutHeight = (e.PageSettings.PaperSize.Height - e.PageSettings.Margins.Top) - e.PageSettings.Margins.Bottom;
            int layoutWidth = (e.PageSettings.PaperSize.Width - e.PageSettings.Margins.Left) - e.PageSettings.Margins.Right;
            int x = e.PageSettings.Margins.Left;
            int y = e.PageSettings.Margins.Top;
            if (DefaultPageSettings.Landscape)
            {
                int swap = layoutHeight;
                layoutHeight = layoutWidth;
                layoutWidth = swap;
            }
            RectangleF layoutRectangle = new RectangleF(x, y, layoutWidth, layoutHeight);
            StringFormat format = new StringFormat(StringFormatFlags.LineLimit);
            e.Graphics.DrawString(this._text, this.PrinterFont, Brushes.Black, layoutRectangle, format);
            e.HasMorePages = false;
        }
    }
}
