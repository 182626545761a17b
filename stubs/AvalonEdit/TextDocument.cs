// Stand-in for ICSharpCode.AvalonEdit.Document (TextDocument, DocumentLine): a text split into
// lines; line numbers are one-based and a line's EndOffset excludes its line break.
using System;
using System.Collections.Generic;
using System.Linq;

namespace ICSharpCode.AvalonEdit.Document
{
    public class TextDocument
    {
        private string text = string.Empty;
        private List<DocumentLine> lines;

        public TextDocument()
        {
            SplitLines();
        }

        public event EventHandler Changed;

        public string Text
        {
            get => text;
            set
            {
                // A null text becomes an empty one here, whereas AvalonEdit's TextDocument throws
                // ArgumentNullException for null.
                text = value ?? string.Empty;
                SplitLines();
                Changed?.Invoke(this, EventArgs.Empty);
            }
        }

        public int TextLength => text.Length;

        public int LineCount => lines.Count;

        public IList<DocumentLine> Lines => lines;

        public DocumentLine GetLineByOffset(int offset)
        {
            if (offset < 0 || offset > text.Length)
            {
                throw new ArgumentOutOfRangeException(nameof(offset));
            }
            return lines.Last(line => line.Offset <= offset);
        }

        public string GetText(int offset, int length) => text.Substring(offset, length);

        /// <summary>
        /// Every edit here goes through the Text setter, so the whole line list is rebuilt and any
        /// DocumentLine handed out before goes stale; AvalonEdit edits its lines in place and keeps
        /// the untouched ones.
        /// </summary>
        public void Replace(int offset, int length, string newText) => Text = text.Substring(0, offset) + newText + text.Substring(offset + length);

        public void Insert(int offset, string newText) => Replace(offset, 0, newText);

        private void SplitLines()
        {
            lines = new List<DocumentLine>();
            int start = 0;
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == '\r' || text[i] == '\n')
                {
                    int delimiter = (text[i] == '\r' && i + 1 < text.Length && text[i + 1] == '\n') ? 2 : 1;
                    AddLine(start, i - start, delimiter);
                    i += delimiter - 1;
                    start = i + 1;
                }
            }
            AddLine(start, text.Length - start, 0);
        }

        private void AddLine(int offset, int length, int delimiterLength)
        {
            var line = new DocumentLine(lines.Count + 1, offset, length, delimiterLength);
            if (lines.Count > 0)
            {
                lines[lines.Count - 1].NextLine = line;
            }
            lines.Add(line);
        }
    }

    public class DocumentLine
    {
        internal DocumentLine(int lineNumber, int offset, int length, int delimiterLength)
        {
            LineNumber = lineNumber;
            Offset = offset;
            Length = length;
            DelimiterLength = delimiterLength;
        }

        public int LineNumber { get; }

        public int Offset { get; }

        public int Length { get; }

        public int DelimiterLength { get; }

        public int EndOffset => Offset + Length;

        public int TotalLength => Length + DelimiterLength;

        public DocumentLine NextLine { get; internal set; }

        /// <summary>
        /// Lines are rebuilt on every change, so a line handed out is never one that was deleted.
        /// </summary>
        public bool IsDeleted => false;
    }
}
