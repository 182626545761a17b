/*
 * A Windows Forms control that shows a fixed set of numbered SMS texts in a two-column grid, plus
 * a small id and text holder class. The constructor builds the grid, loads localized header and
 * error strings, and adds one row per message. GetDeviceData and SetDeviceData copy the text
 * column to and from a Memory.Device for slots 0 through 31. Each of them first ends any pending
 * cell edit so that a half-typed value is committed or rejected. Cell validation rejects text that
 * contains characters outside an allowed set and shows a localized error.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using System.Text.RegularExpressions;
using System.Resources;
using System.Globalization;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace ProgramatorLX.Forms.Controls.SMSNotifications
{
    /// <summary>
    /// Class representing user-defined SMS message
    /// </summary>
    public class UserDefinedSMSMessage
    {
        public int msgId { get; set; }
        public string msgText { get; set; }

        /// <summary>
        /// The default constructor
        /// </summary>
        public UserDefinedSMSMessage()
        {
            msgId = 0;
            msgText = "";
        }
        /// <summary>
        /// The basic constructor
        /// </summary>
        public UserDefinedSMSMessage(int id, string text)
        {
            msgId = id;
            msgText = text;
        }
        /// <summary>
        /// Overriden ToString() method
        /// </summary>
        public override string ToString()
        {
            // Returns only the text, so lists and combo boxes that display this object show the
            // message rather than its id.
            return msgText;
        }
    }

    /// <summary>
    /// Represents Data Grid View object for SMS messages only, showing index and content of the message
    /// </summary>
    public class SMSMessages : UserControl
    {
        private CultureInfo currentCul;
        private ResourceManager resManager;

        /// <summary>
        /// These are filled from resources by SetLocale and shown by the cell validator, both as a
        /// row error and in a message box.
        /// </summary>
        string errorRegionalCharacterText;
        string errorSpecialCharacterText;

        private IContainer components;
        private DataGridView dgv_SMSMessages;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn msgIndex;
        private DataGridViewTextBoxColumn msgContent;

        #region SMS Messages getter
        /// <summary>
        /// Gets the list of the messages from the DataGridView
        /// </summary>
        public List<string> messagesList
        {
            get
            {
                List<string> lst = new List<string>();
                for (int i = 0; i < this.dgv_SMSMessages.Rows.Count; i++)
                {
                    // Column 1 holds the text. A content cell that was never set or edited is
                    // null, so the list can contain null entries.
                    lst.Add((string)dgv_SMSMessages.Rows[i].Cells[1].Value);
                }
                return lst;
            }
        }
        #endregion

        #region Set locale
        /// <summary>
        /// Sets current locale for the control
        /// </summary>
        /// <param name="cul">Object containing cultural info</param>
        public void SetLocale(CultureInfo cul)
        {
            currentCul = cul;

            this.msgIndex.HeaderText = resManager.GetString("msgIndex", cul);
            this.msgContent.HeaderText = resManager.GetString("msgContent", cul);

            this.errorRegionalCharacterText = resManager.GetString("errorRegionalCharacterText", cul);
            this.errorSpecialCharacterText = resManager.GetString("errorSpecialCharacterText", cul);
        }
        #endregion

        #region SMS Messages Constructor
        /// <summary>
        /// SMS Messages constructor
        /// </summary>
        /// <param name="numberOfMessages">Number of the messages stored on the device</param>
        public SMSMessages(int numberOfMessages)
        {
            InitializeComponent();

            // This must run before SetLocale, because SetLocale reads every string through
            // resManager.
            resManager = new ResourceManager(typeof(SMSMessages));
            SetLocale(Thread.CurrentThread.CurrentUICulture);

            this.errorRegionalCharacterText = resManager.GetString("errorRegionalCharacterText", Thread.CurrentThread.CurrentUICulture);
            this.errorSpecialCharacterText = resManager.GetString("errorSpecialCharacterText", Thread.CurrentThread.CurrentUICulture);

            //set indexes for the messages
            dgv_SMSMessages.Rows.Add(numberOfMessages);
            // AllowUserToAddRows is false, so no placeholder row exists and Rows.Count equals
            // numberOfMessages. Row 0 is labelled "1", row 1 is labelled "2", and so on.
            for (int i = 0; i < dgv_SMSMessages.Rows.Count; i++)
            {
                dgv_SMSMessages.Rows[i].Cells[0].Value = (i + 1).ToString();
            }
        }
        #endregion

        #region Clear Messages
        /// <summary>
        /// Deletes the messages from the list
        /// </summary>
        public void ClearMessages()
        {
            // Committing the active edit first stops an open editing control from writing its text
            // back over the cleared cell.
            dgv_SMSMessages.EndEdit();
            for (int i = 0; i < dgv_SMSMessages.Rows.Count; i++)
            {
                dgv_SMSMessages.Rows[i].Cells[1].Value = "";
            }
        }
        #endregion

        #region GetDeviceData
        /// <summary>
        /// Downloads SMS messages from the device and loads them to the DataGridView
        /// </summary>
        /// <param name="device">Device to read from</param>
        public void GetDeviceData(Memory.Device device)
        {
            dgv_SMSMessages.EndEdit();

            // The slot count is fixed at 32, regardless of numberOfMessages. The grid must
            // therefore hold at least 32 rows, or Rows[i] throws.
            for (int i = 0; i < 32; i++)
            {
                Memory.CPX_SMS_TYPE msg = new Memory.CPX_SMS_TYPE(i, "");
                // The cell is cleared before the read so that a slot whose GetParam fails shows
                // empty rather than keeping stale text.
                dgv_SMSMessages.Rows[i].Cells[1].Value = "";
                // The text is read back from msg only when GetParam reports success.
                if (device.GetParam(msg))
                {
                    string text = msg.Get();
                    dgv_SMSMessages.Rows[i].Cells[1].Value = text;
                }
            }
        }
        #endregion

        #region SetDeviceData
        /// <summary>
        /// Uploads SMS messages from the DataGridView to the device
        /// </summary>
        /// <param name="device">Device to upload data to</param>
        public void SetDeviceData(Memory.Device device)
        {
            dgv_SMSMessages.EndEdit();

            for (int i = 0; i < 32; i++)
            {
                // A cell that was never given a value is sent as an empty string, so every one of
                // the 32 slots is written on each upload.
                if (dgv_SMSMessages.Rows[i].Cells[1].Value != null)
                {
                    device.SetParam(new Memory.CPX_SMS_TYPE(i, dgv_SMSMessages.Rows[i].Cells[1].Value.ToString()));
                }
                else
                {
                    device.SetParam(new Memory.CPX_SMS_TYPE(i, ""));
                }
            }
        }
        #endregion

        private void dgv_SMSMessages_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            //validation ignores rows with numbers, so check only column with the content
            string currentColumnName = dgv_SMSMessages.Columns[e.ColumnIndex].HeaderText;
            // Columns are told apart by header text. If the localized resources gave both columns
            // the same header, the index column would be validated too.
            if (!currentColumnName.Equals(this.dgv_SMSMessages.Columns[1].HeaderText))
            {
                return;
            }

            //V2.1.1n - wszystkie inne znaki jak kropki itp.
            string smsPattern = @"[^a-zA-Z0-9\s\r\n\-!@#$%""\<\>\&*()+:?`;'\=,./]";     

            //Regex to match only alphanumeric chars
            /*
    [^a-zA-Z0-9\s\r\n-!@#$%""\<\>\&*()+:?`;'\=,]     - matches all characters except alphanumeric, control characters and
                                                      special characters available on polish keyboard (and quotes, that are
                                                      sparsed in other message) 
    a-z                                             - small letters
    A-Z                                             - capital letters
    0-9                                             - digits
    \r\n                                            - carriege return and new line characters
    \s                                              - whitespace characters(SP, \t)
    -!@#$%&*()+:?`;'\=,./                           - special characters, note: some characters escaped by \ 
            */


            Regex rx = new Regex(smsPattern);
            // The pattern is a negated character class, so IsMatch is true as soon as one
            // character falls outside the allowed set. For example, "Zone 3 open!" passes, while
            // "Ąlarm" matches on "Ą". An empty cell never matches.
            if (rx.IsMatch(e.FormattedValue.ToString()))
            {
                //check if there is any force special character and print apropriate error message
                if (e.FormattedValue.ToString().IndexOfAny(@"[]{}\^_|~".ToCharArray()) != -1)
                {
                    // Characters in this list get their own message. For example, "a[1]" or "a_b"
                    // fail here because "[" and "_" are neither in the allowed set nor regional
                    // letters.
                    dgv_SMSMessages.Rows[e.RowIndex].ErrorText = errorSpecialCharacterText;
                    MessageBox.Show(errorSpecialCharacterText);
                }
                else
                {
                    // Any other rejected character, such as an accented letter, falls back to the
                    // regional-character message.
                    dgv_SMSMessages.Rows[e.RowIndex].ErrorText = errorRegionalCharacterText;
                    MessageBox.Show(errorRegionalCharacterText);
                }

                // Cancelling keeps the focus in the cell until the text passes, so an invalid
                // value never reaches the grid or the upload.
                e.Cancel = true;
            }
        }

        private void dgv_SMSMessages_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // This removes the row error icon set by the validator once editing of the cell ends.
            dgv_SMSMessages.Rows[e.RowIndex].ErrorText = String.Empty;
        }

        #region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgv_SMSMessages = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.msgIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.msgContent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_SMSMessages)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv_SMSMessages
            // 
            this.dgv_SMSMessages.AllowUserToAddRows = false;
            this.dgv_SMSMessages.AllowUserToDeleteRows = false;
            this.dgv_SMSMessages.AllowUserToResizeRows = false;
            this.dgv_SMSMessages.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_SMSMessages.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.msgIndex,
            this.msgContent});
            this.dgv_SMSMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_SMSMessages.Location = new System.Drawing.Point(0, 0);
            this.dgv_SMSMessages.Name = "dgv_SMSMessages";
            this.dgv_SMSMessages.Size = new System.Drawing.Size(574, 401);
            this.dgv_SMSMessages.TabIndex = 0;
            this.dgv_SMSMessages.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_SMSMessages_CellEndEdit);
            this.dgv_SMSMessages.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgv_SMSMessages_CellValidating);
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewTextBoxColumn1.HeaderText = "Index";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewTextBoxColumn2.HeaderText = "Content";
            this.dataGridViewTextBoxColumn2.MaxInputLength = 31;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // msgIndex
            // 
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.msgIndex.DefaultCellStyle = dataGridViewCellStyle3;
            this.msgIndex.HeaderText = "Index";
            this.msgIndex.Name = "msgIndex";
            this.msgIndex.ReadOnly = true;
            this.msgIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // msgContent
            // 
            this.msgContent.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.msgContent.DefaultCellStyle = dataGridViewCellStyle4;
            this.msgContent.HeaderText = "Content";
            this.msgContent.MaxInputLength = 31;
            this.msgContent.Name = "msgContent";
            this.msgContent.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SMSMessages
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgv_SMSMessages);
            this.Name = "SMSMessages";
            this.Size = new System.Drawing.Size(574, 401);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_SMSMessages)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
