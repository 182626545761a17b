/*
 * Keeps a capped in-memory buffer of log events, optionally appends them to a user-chosen file,
 * and drives the log view only through Prism events. AddNewEvent writes, buffers and publishes one
 * AppendTextEvent; Refresh re-sends the whole buffer as an AppendCollectionEvent. An
 * AppendTextEvent with empty text is a control message: with IsAutoScrolling false the view
 * clears, with true it only scrolls to the end. Foregrounds are fitted to the configured theme
 * before each publish.
 */
using DeviceMonitor.Core.Interfaces;
using DeviceMonitor.Core.Models;
using Domain.Common;
using Domain.Services;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using DeviceMonitor.Core.Utils;
using Prism.Commands;
using Prism.Mvvm;
using DeviceMonitor.Core.Services;
using DeviceMonitor.Core.Events;
using Prism.Events;

namespace DeviceMonitor.LogModule.ViewModels
{
    public class LogViewModel : BindableBase, ILogViewModel
    {
        private string filePath;
        private Visibility isSaveToFile;
        private Visibility isStopSaveToFile;
        private bool isAppendText;
        private bool isAutoScrolling;

        private readonly IFileIOService fileIOService;
        private readonly IConfigurationService configurationService;
        private readonly IEventAggregator eventAggregator;

        private ICollection<LogEvent> logEvents;

        public string FilePath
        {
            get { return filePath; }
            private set
            {
                SetProperty(ref filePath, value);
                // IsSaveToFile is Visible while a path is set and IsStopSaveToFile is Visible
                // while none is, so the two always show opposite states.
                IsSaveToFile = FilePath == null ? Visibility.Hidden : Visibility.Visible;
                IsStopSaveToFile = FilePath != null ? Visibility.Hidden : Visibility.Visible;
            }
        }
        public Visibility IsSaveToFile
        {
            get { return isSaveToFile; }
            private set { SetProperty(ref isSaveToFile, value); }
        }
        public Visibility IsStopSaveToFile
        {
            get { return isStopSaveToFile; }
            private set { SetProperty(ref isStopSaveToFile, value); }
        }
        public bool IsAppendText
        {
            get { return isAppendText; }
            set { SetProperty(ref isAppendText, value); }
        }
        public bool IsAutoScrolling
        {
            get { return isAutoScrolling; }
            set
            {
                SetProperty(ref isAutoScrolling, value);
                // Runs on every set, even for an unchanged value; turning it on publishes a
                // scroll-only message so the view jumps to the end at once.
                SetAutoScrolling(isAutoScrolling);
            }
        }

        public ICommand ClearLogCommand { get; private set; }
        public ICommand SelectSaveFileCommand { get; private set; }
        public ICommand StopSaveFileCommand { get; private set; }
        public ICommand StopAutoScrollingCommand { get; private set; }

        public LogViewModel(IFileIOService fileIOService, IConfigurationService configurationService, IEventAggregator eventAggregator)
        {
            ClearLogCommand = new DelegateCommand(ClearLog);
            SelectSaveFileCommand = new DelegateCommand(SelectSaveFile);
            StopSaveFileCommand = new DelegateCommand(StopSaveFile);
            StopAutoScrollingCommand = new DelegateCommand(StopAutoScrolling);
            this.eventAggregator = eventAggregator;

            FilePath = null;
            logEvents = new List<LogEvent>();
            // Must come after the eventAggregator assignment, because this setter publishes an
            // event through it.
            IsAutoScrolling = true;
            this.fileIOService = fileIOService;
            this.configurationService = configurationService;
        }
        public void AddNewEvent(LogEvent logEvent)
        {
            // Saving to file is independent of ShowOnLog, so an event can be written to disk
            // without being displayed, and nothing is written while FilePath is null.
            if (logEvent.SaveToFile && FilePath != null)
            {
                fileIOService.Append(FilePath, logEvent.Text);
            }
            if (logEvent.ShowOnLog)
            {
                logEvents.Add(logEvent);

                // Only one item is dropped per add, which is enough because each add grows the
                // list by one; with a limit of N, the N+1th event evicts the oldest.
                if (logEvents.Count > Constants.LogEventsLimit)
                {
                    logEvents.Remove(logEvents.First());
                }

                ShowOnLog(logEvent);
            }
        }

        public void Refresh()
        {
            // The view also clears itself in AppendCollection; every buffered event is recolored
            // here so a theme change made since it was added takes effect.
            ClearView();
            List<AppendTextModel> appendTextCollection = new List<AppendTextModel>();

            foreach (var logEvent in logEvents)
            {
                SetEventColor(logEvent);
                appendTextCollection.Add(new AppendTextModel { ColoredText = new ColoredText { Text = logEvent.Text, Foreground = logEvent.Foreground }, IsAutoScrolling = IsAutoScrolling });
            }

            eventAggregator.GetEvent<AppendCollectionEvent>().Publish(appendTextCollection);
        }

        private void ShowOnLog(LogEvent logEvent)
        {
            SetEventColor(logEvent);
            eventAggregator.GetEvent<AppendTextEvent>().Publish(new AppendTextModel { ColoredText = new ColoredText { Text = logEvent.Text, Foreground = logEvent.Foreground }, IsAutoScrolling = IsAutoScrolling });

        }

        private void SetEventColor(LogEvent logEvent)
        {
            // Only pure white text on a light theme or pure black text on a dark theme is swapped,
            // and the new brush is written back into the stored event.
            if (configurationService.GetConfiguration().Theme == Theme.Light && logEvent.Foreground.BrushToColor() == Brushes.White.Color)
            {
                logEvent.Foreground = Brushes.Black;
            }
            if (configurationService.GetConfiguration().Theme == Theme.Dark && logEvent.Foreground.BrushToColor() == Brushes.Black.Color)
            {
                logEvent.Foreground = Brushes.White;
            }
        }

        private void SetAutoScrolling(bool isAutoScrolling)
        {
            // Empty text with IsAutoScrolling true adds nothing in the view and just scrolls to
            // the end; turning scrolling off publishes nothing.
            if (isAutoScrolling)
                eventAggregator.GetEvent<AppendTextEvent>().Publish(new AppendTextModel { ColoredText = new ColoredText { Text = string.Empty }, IsAutoScrolling = isAutoScrolling });
        }

        private void StopAutoScrolling()
        {
            IsAutoScrolling = false;
        }

        private void ClearLog()
        {
            ClearView();
            // Clears both the displayed text and the buffer, so a later Refresh does not bring
            // these events back.
            logEvents.Clear();
        }

        private void ClearView()
        {
            eventAggregator.GetEvent<AppendTextEvent>().Publish(new AppendTextModel { ColoredText = new ColoredText { Text = string.Empty }, IsAutoScrolling = false });
        }
        private void SelectSaveFile()
        {
            // Assigning FilePath here also updates both visibility flags through its setter.
            FilePath = fileIOService.GetPathToNewFile("Log files (*.log)|*.log", "log", FilePath);
        }
        private void StopSaveFile()
        {
            FilePath = null;
        }
    }
}
