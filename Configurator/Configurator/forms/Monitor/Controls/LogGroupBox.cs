using Configurator.Localization;
using Configurator.Logic.Device;
using Configurator.Monitor;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using Configurator.Resources;
using System.Text;
using System.Drawing;

/// <summary>
/// Contrôle de journal des événements à l'aide de la lecture et l'enregistrement du journal
/// Log Event control using playback and record log
/// </summary>
namespace Configurator.Forms.Monitor.Controls
{
    public partial class LogGroupBox : UserControl, ILocalizableControl
    {
        /// <summary>
        /// Record Logs in this file
        /// </summary>
        private string logFileName = "";
        /// <summary>
        /// True while scroll events come from the user. The code clears it while it moves the caret
        /// itself, so the VScroll and MouseWheel handlers do not untick auto-scroll.
        /// </summary>
        private bool insideMode = true;

        private int counter = 0;

        
        private static bool SHOW_QUEUE = false;

        /// <summary>
        /// Enum for log mode, Edit = modify text in window, View = no edit = only reading
        /// Enum per modalità registro, Modifica = modifica il testo nella finestra, Visualizza = nessuna modifica = solo lettura
        /// </summary>
        private enum LogMode
        {
            EDIT,
            VIEW
        }

        /// <summary>
        /// Current log mode
        /// </summary>
        private LogMode currentLogMode = LogMode.EDIT;

        /// <summary>
        /// One queued line. message is shown in the window and messageFile is written to the log
        /// file. By default both flags are false and the colour is black.
        /// </summary>
        private class LogEntry
        {
            public Color color;
            public String message;
            public String messageFile;
            public bool display;
            public bool save;

            public LogEntry()
            {
                message = null;
                messageFile = null;
                color = Color.Black;
                display = false;
                save = false;
            }
        };
        
        /// <summary>
        /// Queue for all Messages to be display in the Log/GUI
        /// Messages can be send by different threads: Monitor, File, L,UDP,T2, etc.
        /// </summary>
        private ConcurrentQueue<LogEntry> logQueue = new ConcurrentQueue<LogEntry>();

        /// <summary>
        /// Get/set display text in Log
        /// </summary>
        public string Log { get { return this.richLog.Text; } set { this.richLog.Text = value; } }

        /// <summary>
        /// Get/set display text in Log
        /// </summary>
        public string LogWithFormat { get { return this.richLog.Rtf; } set { this.richLog.Rtf = value; } }

        /// <summary>
        /// Constructor of the Log Group Box
        /// </summary>
        public LogGroupBox()
        {
            this.InitializeComponent();

            string rtf = @"{\rtf"+ "\a"+@"nsi\deff0{\colortbl;\red255\green128" + "\b" + @"lue0;}\cf1 // NAPIS }";
            richLog.Rtf = rtf;

        }

        /// <summary>
        /// Set the text display in the Log
        /// 
        /// </summary>
        /// <param name="message">message to be diplay</param>
        public void Add(string message)
        {

            if (message != null)
            {

                // Local time to the second, then three spaces, then the message.
                string str = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "   " + message + Environment.NewLine;

                LogEntry entry = new LogEntry
                {
                    message = str,
                    messageFile = str,
                    display = true,
                    save = true
                };

                    // Add touches no control, only the queue and the file. The line appears once
                    // GetProcessedEntries drains it and Display is called.
                    logQueue.Enqueue(entry);

                if (logFileName.Length > 0)
                {
                    // AppendText creates the file if missing and keeps existing content. The file
                    // is opened and closed on every call, and IO exceptions reach the caller.
                    using (StreamWriter sw = File.AppendText(logFileName))
                    {
                        sw.Write(str);
                    }
                }
            }
        }


        /// <summary>
        /// Convert a MonitorEvent to LogEntry to be display
        /// </summary>
        /// <param name="deviceType">Device Type, some messages need it</param>
        /// <param name="ev">MonitorEvent to be display</param>
        /// <returns>LogEntry or null if nothing must be display</returns>
        private LogEntry EventToLogEntry(Configurator.Logic.Device.DeviceType deviceType, Configurator.Monitor.MonitorEvent ev)
        {
            LogEntry entry = null;

            string msg = Configurator.Monitor.EventName.ToString(deviceType, ev);

            // Events with no name or marked ToFileOnly give null, so nothing is queued or written
            // for them here.
            if ((msg != null) && (!ev.ToFileOnly()))
            {
                entry = new LogEntry();

                msg = specialChanges(deviceType, msg);

                entry.display = true;
                entry.save = true;
                // Device time plus two-digit hundredths (5 gives ".05"), then SQ and BER in
                // parentheses and a tab. The file line also carries CSQ before the text.
                string str = ev.getDeviceTime().ToString("yyyy-MM-dd HH:mm:ss") + "." + ev.getHundreth().ToString("D2")+
                    " ("+ev.getSQ+","+ ev.getBER+")\t" ;
                entry.message = str +  msg + Environment.NewLine;
                entry.messageFile = str + " " + ev.getCSQ()+"  " + msg + Environment.NewLine;

                entry.color = ev.getColorForLogGUI();
            }
            return entry;
        }

        /// <summary>
        /// Display a list of Events, event are processed and convert in message to be display. Some of them are save in Log file
        /// 
        /// </summary>
        /// <param name="events">List of event to be process</param>
        public void Process(Configurator.Logic.Device.DeviceType devType, ArrayList events)
        {
            if (events != null)
            {
                StringBuilder sb = new StringBuilder();

                // Each element is cast to MonitorEvent, so any other element type throws.
                foreach (MonitorEvent ev in events)
                {
                    LogEntry entry = EventToLogEntry(devType, ev);

                    if (entry != null)
                    {
                        if (entry.save)
                        {
                            sb.Append(entry.messageFile);
                            // The file text now lives in sb. The queued entry only needs message
                            // for display.
                            entry.messageFile = null;
                        }

                        
                            logQueue.Enqueue(entry);
                    }

                }

            if (sb.Length > 0)
            {
                // The whole batch goes to the file in one open, not one per event. An empty
                // logFileName means saving is off.
                if (logFileName.Length > 0)
                {
                    using (StreamWriter sw = File.AppendText(logFileName))
                    {
                        sw.Write(sb.ToString());
                    }
                }
            }
            }
        }

        public void SetLocale()
        {
            LocalizationManager.SetLocale(this);

            // Only the literal "{0}" is replaced with the path.
            chbSaveToFile.Text = (logFileName.Length == 0)? LocalResource.LogFilenameNotActive
                : LocalResource.LogFilename.Replace("{0}", this.logFileName);

            chbAutoScroll.Text = LocalResource.AutomaticScrolling;
        }

        /// <summary>
        /// Getter for AutoScroll CheckBox, allow external view to act upon it
        /// </summary>
        /// <returns></returns>
        public CheckBox GetAutoScrollCheckBox()
        {
            return this.chbAutoScroll;
        }

        /// <summary>
        /// This clears only the window. Queued entries and the log file are left as they are.
        /// </summary>
        private void btnClearLog_Click(object sender, EventArgs e)
        {
            this.richLog.Clear();
            counter = 0;
        }

        private void moveToEndRichTextbox(Boolean keepOnEnd=true)
        {
            // Stops the caret move from being read as a user scroll.
            insideMode = false;
            if (keepOnEnd)
            {
                richLog.SelectionStart = richLog.Text.Length;
                richLog.SelectionLength = 0;
                richLog.ScrollToCaret();
            }
            insideMode = true;
        }

        private string specialChanges(Configurator.Logic.Device.DeviceType devType,string msg)
        {
            // For ALPHA devices every "GPRS" in the text is shown as "IP".
            if (devType == Configurator.Logic.Device.DeviceType.ALPHA)
            {
                msg = msg.Replace("GPRS", "IP");
            }
            return msg;
        }

        /// <summary>
        /// Takes up to maxToDisplay entries off the queue; 0 or less means no cap. With 120 queued
        /// and a cap of 50, 50 are returned and 70 wait for the next call.
        /// </summary>
        public ArrayList GetProcessedEntries(int maxToDisplay = 0)
        {
            ArrayList arrayList = null;
            int count = 0;

            // The count is a snapshot. Entries enqueued by other threads during the loop are left
            // for the next call.
            int howmany = logQueue.Count;

            if (howmany > 0)
            {

                if (maxToDisplay > 0)
                {
                    if (howmany > maxToDisplay)
                    {
                        howmany = maxToDisplay;
                    }
                }

                arrayList = new ArrayList(howmany);



                for (int i = 0; i < howmany; i++)
                {
                    LogEntry entry = new LogEntry();
                    if (logQueue.TryDequeue(out entry))
                    {
                        arrayList.Add(entry);
                        count++;
                    }
                    else
                    {
                        // Ends the loop early once the queue runs dry.
                        i = howmany;
                        // If nothing was dequeued the caller gets null, not an empty list.
                        if (count == 0) arrayList = null;
                    }
                }
            }

            return arrayList;
        }


        public void Display(ArrayList list)
        {
            //list can have null entries at the end!!!
            addToRichText(list);
        }


        /// <summary>
        /// Appends straight to the window, bypassing the queue and the file, in black.
        /// </summary>
        public void Display(string msg)
        {
            LogEntry entry = new LogEntry
            {
                message = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "   " + msg + Environment.NewLine,
                display = true
            };

            addToRichText(new ArrayList() { entry });
        }


        [DllImport("user32.dll", EntryPoint = "HideCaret")]
        private static extern bool HideCaret(IntPtr hWnd);

        [DllImport("user32", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, IntPtr lParam);

        [DllImport("user32", CharSet = CharSet.Auto)]
        private static extern int GetScrollPos(int hWnd, int nBar);

        /// <summary>
        /// Get the Horizontal Scroll position
        /// </summary>
        internal int HScrollPos
        {
            // GetScrollPos gets the handle cast to int.
            private get
            {
                return GetScrollPos((int)richLog.Handle, SB_HORZ);
            }
            set
            {
                SetScrollPos(richLog.Handle, SB_HORZ, value, true);
                // wParam holds SB_THUMBPOSITION in the low word and the position in the high word.
                // For position 7 that is 4 + 0x70000 = 0x70004.
                PostMessageA(richLog.Handle, WM_HSCROLL, SB_THUMBPOSITION + 0x10000 * value, 0);
            }
        }

        /// <summary>
        /// Get the Vertical Scroll position
        /// </summary>
        internal int VScrollPos
        {
            private get
            {
                return GetScrollPos((int)richLog.Handle, SB_VERT);
            }
            set
            {
                SetScrollPos(richLog.Handle, SB_VERT, value, false);
                PostMessageA(richLog.Handle, WM_VSCROLL, SB_THUMBPOSITION + 0x10000 * value, 0);
            }
        }

        [DllImport("user32")]
        private static extern int SetScrollPos(IntPtr hWnd, int nBar, int nPos, bool bRedraw);

        [DllImport("user32")]
        private static extern bool PostMessageA(IntPtr hWnd, int nBar, int wParam, int lParam);

        const int WM_SETREDRAW = 0x0B;

        /// <summary>
        /// Add messages to the Log
        /// If AutoScroll is true, move to the end of the Log file
        /// Remember position where are users if AutoScroll is false (users read the Log at the time)      
        /// </summary>
        /// <param name="list">Log entries to display</param>
        // http://stackoverflow.com/questions/322697/how-to-scroll-richtextbox
        // http://www.codeproject.com/Tips/790903/Set-RichTextBox-Scroll-Position-Handling-Backgroun
        private void addToRichText(ArrayList list)
        {
            // Read once, so the restore step below follows the setting at the start of this
            // append.
            bool asCh = chbAutoScroll.Checked;

            int vscroll = this.VScrollPos;
            int hscroll = this.HScrollPos;
            // Appending moves the selection to the end. It is saved so it can be put back when
            // auto-scroll is off.
            int selectionStart = richLog.SelectionStart;
            int selectionLength = richLog.SelectionLength;

            IntPtr eventMask = IntPtr.Zero;
            try
            {
                // Painting is suspended while text is added, so the view does not jump line by
                // line. Redraw is re-enabled in finally.
                SendMessage(richLog.Handle, WM_SETREDRAW, 0, IntPtr.Zero);
                const int EM_GETEVENTMASK = (WM_USER + 59);
                const int EM_SETEVENTMASK = (WM_USER + 69);
                eventMask = SendMessage(richLog.Handle, EM_GETEVENTMASK, 0, IntPtr.Zero);

                // Appending fires VScroll. Without this, every append would untick auto-scroll.
                insideMode = false; 

                
                    // SelectionColor applies to text appended at the caret, so the caret goes to
                    // the end first.
                    richLog.SelectionStart = richLog.TextLength;
                    richLog.SelectionLength = 0;

                // Stops at the first null entry.
                for (int i = 0; (i < list.Count) && (list[i] != null); i++)
                {
                    LogEntry entry = (LogEntry)list[i];
                    richLog.SelectionColor = entry.color;
                    richLog.AppendText(entry.message);
                }
                
                insideMode = true; 
            }
            finally
            {
                // Runs even if an append throws, so redraw, event mask and caret are always
                // restored.
                if (asCh == false)
                {
                    
                        richLog.SelectionStart = selectionStart;
                        richLog.SelectionLength = selectionLength;
                    
                }
                else
                {
                    //move and put cursor in the end if AternatoScrolling !!!
                    moveToEndRichTextbox();
                }

                // Restores the event mask read before appending.
                SendMessage(richLog.Handle, EM_SETEVENTMASK, 0, eventMask);
                SendMessage(richLog.Handle, WM_SETREDRAW, 1, IntPtr.Zero);

                // position presvered
                if (asCh == false)
                {
                        // Scroll positions are set only after redraw is back on, then the control
                        // is repainted.
                        HScrollPos = hscroll;
                        VScrollPos = vscroll;
                    
                }
                richLog.Invalidate();
            }
        }


        /// <summary>
        /// Change the log view mode, required to change event
        /// </summary>
        private void changeMode(LogMode mode)
        {
            // Choosing the current mode again does nothing, so the caret is not moved.
            if (mode == this.currentLogMode)
            {
                return;
            }

            currentLogMode = mode;

            switch (this.currentLogMode)
            {
                case LogMode.VIEW:
                    moveToEndRichTextbox();
                    break;
               
                default:
                    break;

                    
            }
            
        }

        /// <summary>
        /// Click CheckBox ChbAutscroll, Change Log mode in Edit or View
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chbAutoScroll_CheckedChanged(object sender, EventArgs e)
        {
            changeMode(chbAutoScroll.Checked ? LogMode.VIEW : LogMode.EDIT);

            // moving all the time to end scroll
            if (chbAutoScroll.Checked)
            {
                moveToEndRichTextbox();
            }
        }

        /// <summary>
        /// Saving Log messages in file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chbSaveToFile_CheckedChanged(object sender, EventArgs e)
        {
           
            if (chbSaveToFile.Checked)
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.OverwritePrompt = true;
                saveFileDialog.DefaultExt = "log";
                saveFileDialog.Filter = "Log files (*.log)|*.log";
                // The previous file is preselected. OverwritePrompt still asks, but writes append
                // to the chosen file.
                saveFileDialog.FileName = this.logFileName;

                if (DialogResult.OK == saveFileDialog.ShowDialog())
                {
                    logFileName = saveFileDialog.FileName;
                    chbSaveToFile.Text = LocalResource.LogFilename.Replace("{0}", this.logFileName);
                }
                else
                {
                    // Unticking re-raises CheckedChanged, and that call clears logFileName.
                    chbSaveToFile.Checked = false;
                }

            }
            else
            {
                // An empty name turns off writes in both Add and Process.
                logFileName = String.Empty;
                chbSaveToFile.Text = LocalResource.LogFilenameNotActive;
            }
            
        }

        /// <summary>
        /// Clicking into the log stops auto-scroll so the user can read or select text.
        /// </summary>
        private void richLog_Click(object sender, EventArgs e)
        {
            this.chbAutoScroll.Checked = false;
        }

        private void richLog_Enter(object sender, EventArgs e)
        {
            if (currentLogMode == LogMode.VIEW)
            {
                HideCaret(this.Handle);
            }
        }

        private void richLog_VScroll(object sender, EventArgs e)
        {
            if (insideMode)
            {
                this.chbAutoScroll.Checked = false;
            }
            
        }

        private void richLog_MouseWheel(object sender, MouseEventArgs e)
        {
            if (insideMode)
            {
                this.chbAutoScroll.Checked = false;
            }
        }

        

        private void richLog_SelectionChanged(object sender, EventArgs e)
        {
        }

        #region Win32 SendMessage values
        private const int WM_USER = 0x400;
        private const int EM_GETEVENTMASK = WM_USER + 59;
        private const int EM_SETEVENTMASK = WM_USER + 69;
        #endregion

        #region Win32 Constants

        private const int SB_HORZ = 0x0;
        private const int SB_VERT = 0x1;
        private const int WM_HSCROLL = 0x114;
        private const int WM_VSCROLL = 0x115;
        private const int SB_THUMBPOSITION = 4;
        #endregion
    }
}
