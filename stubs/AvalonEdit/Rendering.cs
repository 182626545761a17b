// Stand-in for ICSharpCode.AvalonEdit.Rendering (TextView, IVisualLineTransformer,
// DocumentColorizingTransformer, VisualLineElement): the text view asks each line transformer how
// to draw each line. In this stand-in a line is one element, so a colorizer colours whole lines.
using System;
using System.Collections.ObjectModel;
using System.Windows.Media;
using ICSharpCode.AvalonEdit.Document;

namespace ICSharpCode.AvalonEdit.Rendering
{
    public interface IVisualLineTransformer
    {
        void Transform(DocumentLine line, VisualLineElement element);
    }

    public abstract class DocumentColorizingTransformer : IVisualLineTransformer
    {
        private DocumentLine currentLine;
        private VisualLineElement currentElement;

        public void Transform(DocumentLine line, VisualLineElement element)
        {
            currentLine = line;
            currentElement = element;
            ColorizeLine(line);
        }

        protected abstract void ColorizeLine(DocumentLine line);

        /// <summary>
        /// Applies the action to the line being drawn when the range lies on it.
        /// </summary>
        protected void ChangeLinePart(int startOffset, int endOffset, Action<VisualLineElement> action)
        {
            if (startOffset <= currentLine.EndOffset && endOffset >= currentLine.Offset)
            {
                action(currentElement);
            }
        }
    }

    public class VisualLineElement
    {
        public VisualLineElementTextRunProperties TextRunProperties { get; } = new VisualLineElementTextRunProperties();
    }

    public class VisualLineElementTextRunProperties
    {
        public Brush ForegroundBrush { get; private set; }

        public void SetForegroundBrush(Brush foregroundBrush)
        {
            ForegroundBrush = foregroundBrush;
        }
    }

    public class TextView
    {
        public ObservableCollection<IVisualLineTransformer> LineTransformers { get; } = new ObservableCollection<IVisualLineTransformer>();
    }
}
