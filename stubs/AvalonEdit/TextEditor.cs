// Stand-in for ICSharpCode.AvalonEdit (TextEditor, Editing.TextArea, Editing.Caret) and its XAML
// namespace: a scrollable, read-only view of a TextDocument, each line drawn in the brush its line
// transformers give it; text is changed through AppendText, Clear and the selection.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;
using System.Windows.Media;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Editing;
using ICSharpCode.AvalonEdit.Rendering;

[assembly: XmlnsDefinition("http://icsharpcode.net/sharpdevelop/avalonedit", "ICSharpCode.AvalonEdit")]

namespace ICSharpCode.AvalonEdit.Editing
{
    public class Caret
    {
        /// <summary>
        /// The brush is only stored: this stub draws no caret, while AvalonEdit paints its caret
        /// with it.
        /// </summary>
        public Brush CaretBrush { get; set; }
    }

    public class TextArea
    {
        public Caret Caret { get; } = new Caret();

        public TextView TextView { get; } = new TextView();
    }
}

namespace ICSharpCode.AvalonEdit
{
    public class TextEditor : ContentControl
    {
        /// <summary>
        /// All text goes into one TextBlock with no input handling, so the user cannot type or
        /// select as in AvalonEdit's editor; only calls change the text.
        /// </summary>
        private readonly TextBlock textBlock = new TextBlock();
        private readonly ScrollViewer scrollViewer;
        private TextDocument document;
        private int selectionStart;
        private int selectionLength;

        public TextEditor()
        {
            scrollViewer = new ScrollViewer { Content = textBlock, HorizontalScrollBarVisibility = ScrollBarVisibility.Auto };
            Content = scrollViewer;
            TextArea.TextView.LineTransformers.CollectionChanged += (sender, e) => Redraw();
            Document = new TextDocument();
        }

        public TextArea TextArea { get; } = new TextArea();

        public TextDocument Document
        {
            get => document;
            set
            {
                if (document != null)
                {
                    document.Changed -= OnDocumentChanged;
                }
                document = value;
                document.Changed += OnDocumentChanged;
                Redraw();
            }
        }

        public string Text
        {
            get => document.Text;
            set => document.Text = value;
        }

        public int LineCount => document.LineCount;

        public string SelectedText
        {
            get => document.GetText(selectionStart, selectionLength);
            set
            {
                document.Replace(selectionStart, selectionLength, value);
                selectionLength = value?.Length ?? 0;
            }
        }

        public void AppendText(string textData) => document.Insert(document.TextLength, textData);

        public void Clear()
        {
            selectionStart = selectionLength = 0;
            document.Text = string.Empty;
        }

        public void Select(int start, int length)
        {
            selectionStart = start;
            selectionLength = length;
        }

        public void ScrollToEnd() => scrollViewer.ScrollToEnd();

        private void OnDocumentChanged(object sender, System.EventArgs e)
        {
            selectionStart = System.Math.Min(selectionStart, document.TextLength);
            selectionLength = System.Math.Min(selectionLength, document.TextLength - selectionStart);
            Redraw();
        }

        /// <summary>
        /// Each change redraws every line and runs every transformer on each one, where AvalonEdit
        /// builds only the visible lines.
        /// </summary>
        private void Redraw()
        {
            if (document == null)
            {
                return;
            }
            textBlock.Inlines.Clear();
            foreach (var line in document.Lines)
            {
                var element = new VisualLineElement();
                foreach (var transformer in TextArea.TextView.LineTransformers)
                {
                    transformer.Transform(line, element);
                }
                var run = new Run(document.GetText(line.Offset, line.Length));
                if (element.TextRunProperties.ForegroundBrush != null)
                {
                    run.Foreground = element.TextRunProperties.ForegroundBrush;
                }
                textBlock.Inlines.Add(run);
                if (line.NextLine != null)
                {
                    textBlock.Inlines.Add(new LineBreak());
                }
            }
        }
    }
}
