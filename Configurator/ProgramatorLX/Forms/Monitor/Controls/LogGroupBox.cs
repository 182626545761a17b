/*
 * Shows a read-only rich-text log of timestamped messages and device events, and can also append
 * the same entries to a text file the user picks. Both Add overloads build lines that start with a
 * newline only when the box already holds text. They pass these lines to addToRichText, which
 * colours and appends them and then restores the caret, and call moveToEndRichTextbox to scroll
 * when auto-scroll is on. File output goes through withFileSeparator and File.AppendText whenever
 * logFileName is non-empty. The insideMode flag is cleared during programmatic appends and
 * scrolls, and the scroll handlers turn auto-scroll off only while it is true.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using ProgramatorLX.Common;
using ProgramatorLX.Monitor;
using System.ComponentModel.Design;

namespace ProgramatorLX.Forms.Monitor.Controls
{
    /// <summary>
    /// Summary description for LogGroupBox.
    /// </summary>
    public class LogGroupBox : System.Windows.Forms.UserControl, IControls
    {
        #region Components
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpLog;
        private System.Windows.Forms.Button btnClearLog;
        private System.Windows.Forms.RichTextBox richLog;
        private System.Windows.Forms.TableLayoutPanel tlpLog;
        private System.Windows.Forms.Label lblLogFilename;
        /// <summary>
        /// EDIT leaves the caret and view where they are. VIEW moves to the end after every append.
        /// </summary>
        private enum LogMode { EDIT, VIEW }
        protected ComponentResourceManager resManager = null;
        protected CultureInfo currentCul = null;
        /// <summary>
        /// Empty means file logging is off, and every file write checks Length &gt; 0. It is set by
        /// the save dialog and cleared when the save box is unchecked.
        /// </summary>
        private string logFileName;
        /// <summary>
        /// True except while this control moves the caret or appends text. The VScroll and
        /// MouseWheel handlers uncheck auto-scroll only when it is true, so programmatic scrolling
        /// does not switch VIEW mode off.
        /// </summary>
        private bool insideMode;
        private System.Windows.Forms.TableLayoutPanel tlpLogOptions;
        private System.Windows.Forms.CheckBox chbAutoScroll;
        private System.Windows.Forms.CheckBox chbSaveToFile;
        /// <summary>
        /// Starts in EDIT, matching the initially unchecked auto-scroll box.
        /// </summary>
        private LogMode currentLogMode = LogMode.EDIT;
        [System.Runtime.InteropServices.DllImport("user32.dll")] 
        static extern bool HideCaret(System.IntPtr hWnd);
        #endregion
        #region Public Properties
        /// <summary>
        /// Setting this replaces the whole content directly, bypassing Add, so nothing is written
        /// to the log file.
        /// </summary>
        public string Log
        {
            get
            {
                return richLog.Text;
            }

            set
            {
                richLog.Text = value;
            }
        }
        /// <summary>
        /// The RTF form keeps the per-line colours that addToRichText applies.
        /// </summary>
        public string LogWithFormat
        {
            get
            {
                return richLog.Rtf;
            }

            set
            {
                richLog.Rtf = value;
            }
        }
        #endregion
        #region Constructors and Destructor
        /// <summary>
        /// The resource manager is keyed by the runtime type. logFileName starts empty, so nothing
        /// reaches a file until the user picks one.
        /// </summary>
        public LogGroupBox()
        {
            InitializeComponent();
            resManager = new System.ComponentModel.ComponentResourceManager(this.GetType());
            currentCul = System.Threading.Thread.CurrentThread.CurrentUICulture;

            logFileName = "";
            insideMode = true;
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// A null message returns before any change. With addToFileOnly set, the box is left
        /// untouched, but the file is still written when logging is active.
        /// </summary>
        public void Add(string message, bool addToFileOnly)
        {
            if (message == null)
                return;
            int currSelect = richLog.SelectionStart;
            // The designer sets the text to a single space, so the box counts as empty only after
            // Clear or a Log assignment of "".
            bool moveToEnd = (richLog.Text.Length == 0 || currentLogMode == LogMode.VIEW);
            // Produces local time as "yyyy-MM-dd HH:mm:ss" followed by three spaces and the
            // message. The newline is omitted for the first line of an empty box.
            string normalMsgWithCrLf = (richLog.Text.Length == 0 ? "" : Environment.NewLine)
                + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss   ") + message;
            if (!addToFileOnly)
            {
                addToRichText(new string[] { normalMsgWithCrLf }, new Color[] { Color.Brown }, currSelect, moveToEnd);
                moveToEndRichTextbox(moveToEnd);
            }
            if (logFileName.Length > 0)
            {
                // Leading CR/LF is stripped because the file's separator depends on the file's own
                // length, not on the box.
                string fileMsg = withFileSeparator(normalMsgWithCrLf.TrimStart('\r', '\n'));
                StreamWriter w = File.AppendText(logFileName);
                w.Write(fileMsg);
                w.Close();
            }
        }
        /// <summary>
        /// Arrays are sized to events.Count but filled only for events shown in the box.
        /// normalCount is the next free slot, and addToRichText stops at the first null slot.
        /// </summary>
        public void Add(ENDeviceType devType, ArrayList events)
        {
            if (events == null)
                return;
            int currSelect = richLog.SelectionStart;
            bool moveToEnd = (richLog.Text.Length == 0 || currentLogMode == LogMode.VIEW);
            string[] messages = new string[events.Count];
            Color[] colors = new Color[events.Count];
            StringBuilder logInFile = new StringBuilder();
            int normalCount = 0;
            // The foreach casts every element to MonitorEvent, so an element of another type
            // throws InvalidCastException.
            foreach (MonitorEvent ev in events)
            {
                string txt = null;

                #region Event to String
                // GD30 formats event-type entries with ToStringGD30; every other event falls back
                // to ToString.
                if (devType == ENDeviceType.GD30)
                {
                    ProgramatorLX.Monitor.MonitorEventEvent evOld = ev as ProgramatorLX.Monitor.MonitorEventEvent;
                    if (evOld != null)
                    {
                        txt = evOld.ToStringGD30();
                    }
                    else
                    {
                        txt = ev.ToString();
                    }
                }
                else if (devType == ENDeviceType.EPX400)
                {
                    // EPX400 formats each recognised event class with outputs numbered from 1;
                    // unrecognised classes use ToString.
                    if (ev is ProgramatorLX.Monitor.MonitorEventEvent)
                    {
                        MonitorEventEvent evCpx = ev as MonitorEventEvent;
                        if (evCpx != null)
                        {
                            txt = evCpx.ToStringByFirstOutputNum(1);
                        }
                    }
                    else if (ev is ProgramatorLX.Monitor.MonitorEventWireless)
                    {
                        MonitorEventWireless evWiCpx = ev as MonitorEventWireless;
                        if (evWiCpx != null)
                        {
                            txt = evWiCpx.ToStringByFirstOutputNum(1);
                        }
                    }
                    else if (ev is ProgramatorLX.Monitor.MonitorEventReportGPRS)
                    {
                        MonitorEventReportGPRS evGprsCpx = ev as MonitorEventReportGPRS;
                        if (evGprsCpx != null)
                        {
                            txt = evGprsCpx.ToStringByFirstOutputNum(1);
                        }
                    }
                    else if (ev is ProgramatorLX.Monitor.MonitorEventReportSMS)
                    {
                        MonitorEventReportSMS evSmsCpx = ev as MonitorEventReportSMS;
                        if (evSmsCpx != null)
                        {
                            txt = evSmsCpx.ToStringByFirstOutputNum(1);
                        }
                    }
                    else if (ev is ProgramatorLX.Monitor.MonitorEventReportETH)
                    {
                        MonitorEventReportETH evEthCpx = ev as MonitorEventReportETH;
                        if (evEthCpx != null)
                        {
                            txt = evEthCpx.ToStringByFirstOutputNum(1);
                        }
                    }
                    else
                    {
                        txt = ev.ToString();
                    }
                }
                else if ((devType == ENDeviceType.GD30v2)
                    || (devType == ENDeviceType.CPX200N) || (devType == ENDeviceType.CPX200NB)
                    || (devType == ENDeviceType.CPX200NW) || (devType == ENDeviceType.CPX200NWB) || (devType == ENDeviceType.CPX220NWB))
                {
                    // For GD30v2 and the CPX200 family, wireless events use ToString and GPRS
                    // reports use ToStringCPX. Anything else uses ToStringCPX if it is an
                    // event-type entry, otherwise ToString.
                    if (ev is ProgramatorLX.Monitor.MonitorEventWireless)
                    {
                        ProgramatorLX.Monitor.MonitorEventWireless evWiCpx = ev as ProgramatorLX.Monitor.MonitorEventWireless;
                        if (evWiCpx != null)
                        {
                            txt = evWiCpx.ToString();
                        }
                        else
                        {
                            txt = ev.ToString();
                        }
                    }
                    else if (ev is ProgramatorLX.Monitor.MonitorEventReportGPRS)
                    {
                        ProgramatorLX.Monitor.MonitorEventReportGPRS evRgCpx = ev as ProgramatorLX.Monitor.MonitorEventReportGPRS;
                        if (evRgCpx != null)
                        {
                            txt = evRgCpx.ToStringCPX();
                        }
                        else
                        {
                            txt = ev.ToString();
                        }
                    }
                    else
                    {
                        ProgramatorLX.Monitor.MonitorEventEvent evCpx = ev as ProgramatorLX.Monitor.MonitorEventEvent;
                        if (evCpx != null)
                        {
                            txt = evCpx.ToStringCPX();
                        }
                        else
                        {
                            txt = ev.ToString();
                        }
                    }
                }
                else if ((devType == ENDeviceType.ActiveTrack)||(devType==ENDeviceType.ActiveTrack2)
                         || (devType == ENDeviceType.ActiveGuard))
                {
                    // These tracker types delegate all formatting to ToStringDt with the device
                    // type.
                    txt = ev.ToStringDt(devType);
                }
                else if (devType == ENDeviceType.LX20B)
                {
                    // LX20B numbers outputs from 1 for event and GPRS-report entries; all other
                    // classes use ToString.
                    if (ev is ProgramatorLX.Monitor.MonitorEventEvent)
                    {
                        ProgramatorLX.Monitor.MonitorEventEvent evLX20B = ev as ProgramatorLX.Monitor.MonitorEventEvent;
                        txt = evLX20B.ToStringByFirstOutputNum(1);
                    }
                    else if (ev is ProgramatorLX.Monitor.MonitorEventReportGPRS)
                    {
                        ProgramatorLX.Monitor.MonitorEventReportGPRS evGprsLX20b = ev as ProgramatorLX.Monitor.MonitorEventReportGPRS;
                        txt = evGprsLX20b.ToStringByFirstOutputNum(1);
                    }
                    else
                    {
                        txt = ev.ToString();
                    }
                }
                else
                {
                    txt = ev.ToStringDt(devType);
                }
                #endregion

                // An event whose text comes out null is skipped for both the box and the file.
                if (txt != null)
                {
                    txt = specialChanges(devType, txt);
                    // Device time plus two-digit hundredths, for example 7 becomes ".07", then
                    // three spaces. The newline is skipped only for the first shown line when the
                    // box is empty.
                    string normalMsgWithCrLf = (((richLog.Text.Length == 0) && (normalCount == 0)) ? "" : Environment.NewLine)
                        + ev.getDeviceTime().ToString("yyyy-MM-dd HH:mm:ss") + "." + ev.getHundreth().ToString("D2") + "   " + txt;
                    // The file form adds the CSQ value. Newlines go only between entries of this
                    // batch; the separator before the batch comes from withFileSeparator.
                    string eventInFile = ((logInFile.Length == 0) ? "" : Environment.NewLine)
                        + ev.getDeviceTime().ToString("yyyy-MM-dd HH:mm:ss") + "." + ev.getHundreth().ToString("D2") + " " + ev.getCSQ()
                        + "  " + txt;
                    // File-only events stay out of the box but still reach the file below.
                    if (!ev.ToFileOnly())
                    {
                        // The colour and message share the index normalCount, so each shown line
                        // keeps its own colour.
                        colors[normalCount] = ev.getColorForLogGUI();
                        messages[normalCount++] = normalMsgWithCrLf;
                    }
                    if (logFileName.Length > 0)
                    {
                        logInFile.Append(eventInFile);
                    }
                }
            }
            // When no event is visible, the box, caret and scroll position are left untouched.
            if (normalCount > 0)
            {
                addToRichText(messages, colors, currSelect, moveToEnd);
                moveToEndRichTextbox(moveToEnd);
            }
            if (logInFile.Length > 0)
            {
                if (logFileName.Length > 0)
                {
                    string fileText = withFileSeparator(logInFile.ToString());
                    StreamWriter w = File.AppendText(logFileName);
                    w.Write(fileText);
                    w.Close();
                }
            }
        }
        /// <summary>
        /// ApplyResources is applied to this control, the group box and the direct children of
        /// tlpLog. The checkbox texts are then set explicitly from resource strings, with "{0}"
        /// replaced by the file name.
        /// </summary>
        public void SetLocale(System.Globalization.CultureInfo cul)
        {
            currentCul = cul;
            SuspendLayout();
            resManager.ApplyResources(this, "$this", cul);
            resManager.ApplyResources(grpLog, grpLog.Name, cul);
            foreach (Control c in tlpLog.Controls)
            {
                resManager.ApplyResources(c, c.Name, cul);
            }
            chbSaveToFile.Text = logFileName.Length == 0 ? resManager.GetString("LogFilenameNotActive") : resManager.GetString("LogFilename").Replace("{0}", logFileName);
            chbAutoScroll.Text = resManager.GetString("AutomaticScrolling");
            ResumeLayout();
        }
        /// <summary>
        /// Returns the live checkbox. Setting Checked on it raises CheckedChanged and so changes
        /// the log mode.
        /// </summary>
        public CheckBox GetAutoScrollCheckBox()
        {
            return chbAutoScroll;
        }
        #endregion
        #region Private methods
        /// <summary>
        /// Puts a newline before the text only when the log file already holds something.
        /// </summary>
        private string withFileSeparator(string text)
        {
            // Called before the file is opened for append, so the length check reflects the
            // content before this write. A missing file gets no leading newline.
            FileInfo fi = new FileInfo(logFileName);
            return ((fi.Exists && fi.Length > 0) ? Environment.NewLine : "") + text;
        }
        private void btnClearLog_Click(object sender, System.EventArgs e)
        {
            // Clearing to "" rather than the designer's single space means the next Add starts
            // without a leading newline and scrolls to the end.
            richLog.Text = "";
        }
        /// <summary>
        /// insideMode is cleared so the VScroll raised by ScrollToCaret does not uncheck
        /// auto-scroll.
        /// </summary>
        private void moveToEndRichTextbox(bool isOnEnd)
        {
            insideMode = false;
            if (isOnEnd)
            {
                richLog.SelectionStart = richLog.Text.Length;
                richLog.ScrollToCaret();
            }
            insideMode = true;
        }
        /// <summary>
        /// Only EX20 changes anything: "GPRS" becomes "IP" in the event text, not in the timestamp.
        /// </summary>
        private string specialChanges(ENDeviceType devType, string msg)
        {
            if (devType == ENDeviceType.EX20)
            {
                msg = msg.Replace("GPRS", "IP");
            }
         return msg;
        }
        /// <summary>
        /// The caret is moved to the end so each SelectionColor applies to the text appended next.
        /// Any message past the end of colors is drawn in black.
        /// </summary>
        private void addToRichText(string[] msg, Color[] colors, int selStart, bool isOnEnd)
        {
            insideMode = false;
            richLog.SelectionStart = richLog.TextLength;
            // The loop stops at the first null, which is where Add's partly filled arrays end.
            for (int i = 0; (i < msg.Length) && (msg[i] != null); i++)
            {
                if (i < colors.Length)
                {
                    switch (colors[i])
                    {
                        default:
                            richLog.SelectionColor = colors[i];
                            break;
                    }
                }
                else
                {
                    richLog.SelectionColor = Color.Black;
                }
                richLog.AppendText(msg[i]);
            }
            // Puts the caret back where the user had it. In VIEW mode the caller then moves it to
            // the end.
            richLog.SelectionStart = selStart;
            insideMode = true;
        }
        /// <summary>
        /// Repeated calls with the current mode do nothing. Entering VIEW jumps to the end at once,
        /// while EDIT keeps the current position.
        /// </summary>
        private void changeMode(LogMode mode)
        {
            if (mode != currentLogMode)
            {
                currentLogMode = mode;
                switch (currentLogMode)
                {
                    case LogMode.VIEW:
                        moveToEndRichTextbox(true);
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion

        #region Designed code
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Lays out the log box across both columns of the top row. The 40-pixel bottom row holds
        /// the option checkboxes and a 100-pixel Clear button column. Designer texts remain until
        /// SetLocale replaces them.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpLog = new System.Windows.Forms.GroupBox();
            this.tlpLog = new System.Windows.Forms.TableLayoutPanel();
            this.btnClearLog = new System.Windows.Forms.Button();
            this.richLog = new System.Windows.Forms.RichTextBox();
            this.tlpLogOptions = new System.Windows.Forms.TableLayoutPanel();
            this.chbAutoScroll = new System.Windows.Forms.CheckBox();
            this.chbSaveToFile = new System.Windows.Forms.CheckBox();
            this.lblLogFilename = new System.Windows.Forms.Label();
            this.grpLog.SuspendLayout();
            this.tlpLog.SuspendLayout();
            this.tlpLogOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpLog
            // 
            this.grpLog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.grpLog.Controls.Add(this.tlpLog);
            this.grpLog.Location = new System.Drawing.Point(0, 0);
            this.grpLog.Name = "grpLog";
            this.grpLog.Size = new System.Drawing.Size(612, 483);
            this.grpLog.TabIndex = 0;
            this.grpLog.TabStop = false;
            this.grpLog.Text = "LOG";
            // 
            // tlpLog
            // 
            this.tlpLog.ColumnCount = 2;
            this.tlpLog.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpLog.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpLog.Controls.Add(this.btnClearLog, 1, 1);
            this.tlpLog.Controls.Add(this.richLog, 0, 0);
            this.tlpLog.Controls.Add(this.tlpLogOptions, 0, 1);
            this.tlpLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpLog.Location = new System.Drawing.Point(3, 16);
            this.tlpLog.Name = "tlpLog";
            this.tlpLog.RowCount = 2;
            this.tlpLog.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpLog.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpLog.Size = new System.Drawing.Size(606, 464);
            this.tlpLog.TabIndex = 14;
            // 
            // btnClearLog
            // 
            this.btnClearLog.Dock = DockStyle.Fill;
            this.btnClearLog.Location = new System.Drawing.Point(512, 432);
            this.btnClearLog.Margin = new Padding(6, 8, 6, 8);
            this.btnClearLog.Name = "btnClearLog";
            this.btnClearLog.Size = new System.Drawing.Size(88, 24);
            this.btnClearLog.TabIndex = 2;
            this.btnClearLog.Text = "Czyść log";
            this.btnClearLog.UseVisualStyleBackColor = true;
            this.btnClearLog.Click += new System.EventHandler(this.btnClearLog_Click);
            // 
            // richLog
            // 
            this.tlpLog.SetColumnSpan(this.richLog, 2);
            this.richLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richLog.Location = new Point(3, 3);
            this.richLog.Name = "richLog";
            this.richLog.ReadOnly = true;
            this.richLog.Size = new System.Drawing.Size(600, 418);
            this.richLog.TabIndex = 0;
            this.richLog.Text = " ";
            this.richLog.WordWrap = false;
            this.richLog.VScroll += new System.EventHandler(this.richLog_VScroll);
            this.richLog.Click += new System.EventHandler(this.richLog_Click);
            this.richLog.Enter += new System.EventHandler(this.richLog_Enter);
            this.richLog.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.richLog_MouseWheel);
            // 
            // tlpLogOptions
            // 
            this.tlpLogOptions.ColumnCount = 1;
            this.tlpLogOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpLogOptions.Controls.Add(this.chbAutoScroll, 0, 0);
            this.tlpLogOptions.Controls.Add(this.chbSaveToFile, 0, 1);
            this.tlpLogOptions.Location = new Point(3, 427);
            this.tlpLogOptions.Name = "tlpLogOptions";
            this.tlpLogOptions.RowCount = 2;
            this.tlpLogOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpLogOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpLogOptions.Size = new System.Drawing.Size(500, 34);
            this.tlpLogOptions.TabIndex = 3;
            // 
            // chbAutoScroll
            // 
            this.chbAutoScroll.AutoSize = true;
            this.chbAutoScroll.Location = new Point(0, 0);
            this.chbAutoScroll.Margin = new Padding(0);
            this.chbAutoScroll.Name = "chbAutoScroll";
            this.chbAutoScroll.Size = new System.Drawing.Size(148, 17);
            this.chbAutoScroll.TabIndex = 0;
            this.chbAutoScroll.Text = "Przewijanie automatyczne";
            this.chbAutoScroll.UseVisualStyleBackColor = true;
            this.chbAutoScroll.CheckedChanged += new System.EventHandler(this.chbAutoScroll_CheckedChanged);
            // 
            // chbSaveToFile
            // 
            this.chbSaveToFile.AutoSize = true;
            this.chbSaveToFile.Location = new Point(0, 17);
            this.chbSaveToFile.Margin = new Padding(0);
            this.chbSaveToFile.Name = "chbSaveToFile";
            this.chbSaveToFile.Size = new System.Drawing.Size(92, 17);
            this.chbSaveToFile.TabIndex = 1;
            this.chbSaveToFile.Text = "Zapis do pliku";
            this.chbSaveToFile.UseVisualStyleBackColor = true;
            this.chbSaveToFile.CheckedChanged += new System.EventHandler(this.chbSaveToFile_CheckedChanged);
            // 
            // lblLogFilename
            // 
            this.lblLogFilename.AutoSize = true;
            this.lblLogFilename.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLogFilename.Location = new Point(3, 132);
            this.lblLogFilename.Name = "lblLogFilename";
            this.lblLogFilename.Size = new System.Drawing.Size(480, 35);
            this.lblLogFilename.TabIndex = 0;
            this.lblLogFilename.Text = "Zapis do pliku: nieaktywny";
            // 
            // LogGroupBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.grpLog);
            this.Name = "LogGroupBox";
            this.Size = new System.Drawing.Size(612, 486);
            this.grpLog.ResumeLayout(false);
            this.tlpLog.ResumeLayout(false);
            this.tlpLogOptions.ResumeLayout(false);
            this.tlpLogOptions.PerformLayout();
            this.ResumeLayout(false);

        }
        private void chbAutoScroll_CheckedChanged(object sender, EventArgs e)
        {
            // Checked means VIEW (follow new lines) and unchecked means EDIT.
            changeMode(chbAutoScroll.Checked ? LogMode.VIEW : LogMode.EDIT);
        }
        private void chbSaveToFile_CheckedChanged(object sender, EventArgs e)
        {
            // Checking opens a save dialog prefilled with the current name; OverwritePrompt asks
            // before an existing file is chosen.
            if (chbSaveToFile.Checked)
            {
                SaveFileDialog fileDialog = new SaveFileDialog();
                fileDialog.OverwritePrompt = true;
                fileDialog.DefaultExt = "log";
                fileDialog.Filter = "Log files (*.log)|*.log";
                fileDialog.FileName = logFileName;
                if (DialogResult.OK == fileDialog.ShowDialog())
                {
                    logFileName = fileDialog.FileName;
                    chbSaveToFile.Text = resManager.GetString("LogFilename").Replace("{0}", logFileName);
                }
                else
                {
                    // Unchecking raises CheckedChanged again and runs the else branch, which
                    // clears logFileName and resets the label.
                    chbSaveToFile.Checked = false;
                }
            }
            else
            {
                logFileName = string.Empty;
                chbSaveToFile.Text = resManager.GetString("LogFilenameNotActive");
            }
        }
        /// <summary>
        /// A click in the log switches auto-scroll off, and through its handler switches to EDIT
        /// mode.
        /// </summary>
        private void richLog_Click(object sender, EventArgs e)
        {
            chbAutoScroll.Checked = false;
        }
        private void richLog_Enter(object sender, EventArgs e)
        {
            // Mono's user32 has no HideCaret.
            if (currentLogMode == LogMode.VIEW && System.Type.GetType("Mono.Runtime") == null)
            {
                // The handle passed is the user control's own, not the RichTextBox's.
                HideCaret(this.Handle);
            }
        }
        private void richLog_VScroll(object sender, EventArgs e)
        {
            // Only user-driven scrolling, while insideMode is true, stops auto-scroll.
            if (insideMode)
            {
                chbAutoScroll.Checked = false;
            }
        }
        private void richLog_MouseWheel(object sender, MouseEventArgs e)
        {
            // Wheel scrolling by the user stops auto-scroll, the same as the scrollbar.
            if (insideMode)
            {
                chbAutoScroll.Checked = false;
            }
        }
        #endregion
    }
}
