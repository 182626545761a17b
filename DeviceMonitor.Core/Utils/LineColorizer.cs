/*
 * Paints one line of an AvalonEdit document in a given brush. As a DocumentColorizingTransformer,
 * ColorizeLine is called for each line being rendered. It acts only on the line whose number
 * matches LineNumber, and there it sets the foreground of every element from the line's start
 * offset to its end offset.
 */
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Rendering;
using System.Windows.Media;

namespace DeviceMonitor.Core.Utils
{
    public class LineColorizer : DocumentColorizingTransformer
    {
        /// <summary>
        /// A new value is used only when the view next renders; this class does not trigger a
        /// redraw.
        /// </summary>
        public int LineNumber;
        private Brush brush;

        public LineColorizer(int lineNumber, Brush brush)
        {
            LineNumber = lineNumber;
            this.brush = brush;
        }

        protected override void ColorizeLine(DocumentLine line)
        {
            // Deleted lines are skipped, so no change is applied through offsets of a line that
            // has left the document.
            if (!line.IsDeleted && line.LineNumber == LineNumber)
            {
                ChangeLinePart(line.Offset,
                               line.EndOffset,
                               ApplyChanges);
            }
        }

        void ApplyChanges(VisualLineElement element)
        {
            element.TextRunProperties.SetForegroundBrush(brush);
        }
    }
}
