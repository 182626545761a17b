/*
 * Shows log text in an AvalonEdit editor, fed only by the two Prism events the log view model
 * publishes. Each appended text gets its own LineColorizer in the editor's line transformers, so
 * that list runs parallel to the document lines and both must be trimmed and cleared together.
 * AppendCollection rebuilds the whole display; AppendText appends one message or handles the
 * empty-text clear and scroll messages.
 */
using DeviceMonitor.Core.Events;
using ICSharpCode.AvalonEdit.Rendering;
using Prism.Events;
using DeviceMonitor.Core.Models;
using DeviceMonitor.Core.Utils;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media;

namespace DeviceMonitor.LogModule.Views
{
    public partial class LogView : UserControl
    {
        public LogView(IEventAggregator eventAggregator)
        {
            InitializeComponent();
            eventAggregator.GetEvent<AppendTextEvent>().Subscribe(AppendText);
            eventAggregator.GetEvent<AppendCollectionEvent>().Subscribe(AppendCollection);
            // A transparent caret hides the cursor in the read-only style display.
            AvalonLog.TextArea.Caret.CaretBrush = Brushes.Transparent;
        }

        public void AppendCollection(ICollection<AppendTextModel> appendTextCollection)
        {
            AvalonLog.Clear();
            AvalonLog.TextArea.TextView.LineTransformers.Clear();

            foreach (var appendText in appendTextCollection)
            {
                AvalonLog.AppendText(appendText.ColoredText.Text);
                AvalonLog.TextArea.TextView.LineTransformers.Add(new LineColorizer(AvalonLog.Document.LineCount - 1, appendText.ColoredText.Foreground));
            }
            // Scrolling follows the first item's flag; an empty collection leaves the cleared view
            // unscrolled.
            if (appendTextCollection.Count > 0 && appendTextCollection.First().IsAutoScrolling)
            {
                AvalonLog.ScrollToEnd();
            }
        }

        public void AppendText(AppendTextModel appendText)
        {
            // While there are too much lines makes transition to the upper lines. This will prevent large memory using in log.
            while (AvalonLog.LineCount > Constants.LogEventsLimit)
            {
                // Deleting the top line moves every later line up by one, so the first colorizer
                // is dropped and each remaining LineNumber is decremented to stay on its text.
                var line = AvalonLog.Document.GetLineByOffset(0);
                AvalonLog.Select(line.Offset, line.NextLine.Offset);
                AvalonLog.SelectedText = "";
                AvalonLog.TextArea.TextView.LineTransformers.RemoveAt(0);

                for (int i = 0; i < AvalonLog.TextArea.TextView.LineTransformers.Count; i++)
                {
                    ((AvalonLog.TextArea.TextView.LineTransformers[i]) as LineColorizer).LineNumber--;
                }
            }
            // Empty text without auto-scroll is the clear command; empty text with auto-scroll
            // falls through to scrolling only.
            if (appendText.ColoredText.Text == string.Empty && !appendText.IsAutoScrolling)
            {
                AvalonLog.Clear();
                AvalonLog.TextArea.TextView.LineTransformers.Clear();
            }
            if (appendText.ColoredText.Text != string.Empty)
            {
                AvalonLog.AppendText(appendText.ColoredText.Text);
                AvalonLog.TextArea.TextView.LineTransformers.Add(new LineColorizer(AvalonLog.Document.LineCount - 1, appendText.ColoredText.Foreground));
            }
            if (appendText.IsAutoScrolling)
            {
                AvalonLog.ScrollToEnd();
            }
        }
    }
}
