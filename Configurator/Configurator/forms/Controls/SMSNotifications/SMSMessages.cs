/*
 * Shows an editable grid of numbered SMS texts, loaded from and saved to a device's memory as
 * CPX_SMS_TYPE parameters. The constructor creates a fixed number of rows with 1-based labels in
 * column 0, and column 1 holds the text. GetDeviceData and SetDeviceData each walk rows 0 to 31,
 * so the grid needs at least 32 rows. CellValidating limits the characters of edited text unless
 * the active device type supports UTF-8 SMS.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Configurator;
using Configurator.Logic.Device.Memory.Parameters.CPX;
using Configurator.Logic.Device.Memory.ParamTypes;
using Configurator.Logic.Device;
using Configurator.Localization;
using System.Text.RegularExpressions;
using Pm = Configurator.Logic.Device.Memory;
using Configurator.Logic.Device.Memory;

namespace Configurator.Forms.Controls.SMSNotifications
{
    /// <summary>
    /// Pairs a message id with its text; ToString returns the text so list controls display it.
    /// </summary>
    public class UserDefinedSMSMessage
    {
        public int msgId { get; set; }
        public string msgText { get; set; }

        public UserDefinedSMSMessage()
        {
            msgId = 0;
            msgText = "";
        }

        public UserDefinedSMSMessage(int id, String text)
        {
            this.msgId = id;
            this.msgText = text;
        }

        public override String ToString()
        {
            return this.msgText;
        }
    }

    public class SMSMessages : UserControl, ILocalizableControl
    {
        /// <summary>
        /// Returns column 1 of every row in row order; cells never filled give null, while cleared
        /// or loaded cells give a string.
        /// </summary>
        public List<string> messagesList
        {
            get
            {
                List<string> retList = new List<string>();
                for (int i = 0; i < this.dgv_SMSMessages.Rows.Count; i++)
                {
                    retList.Add((string)(dgv_SMSMessages.Rows[i].Cells[1].Value));
                }
                return retList;
            }
        }

        #region Localization
        public void SetLocale()
        {
            LocalizationManager.SetLocale(this);
            // Column headers are set from resources after the control-wide localization call.
            this.msgIndex.HeaderText = Configurator.Resources.LocalResource.SMSNotification_Messages_Header_Index;
            this.msgContent.HeaderText = Configurator.Resources.LocalResource.SMSNotification_Messages_Header_Content;

        }
        #endregion

        public SMSMessages(int numberOfMessages)
        {
            InitializeComponent();
            SetLocale();

            // Rows.Add(int) appends that many empty rows; AllowUserToAddRows is false, so the grid
            // holds exactly numberOfMessages rows.
            this.dgv_SMSMessages.Rows.Add(numberOfMessages);

            for (int i = 0; i < dgv_SMSMessages.Rows.Count; i++)
            {
                // Labels are 1-based: row 0 shows "1".
                dgv_SMSMessages.Rows[i].Cells[0].Value = (i + 1).ToString();
                dgv_SMSMessages.Rows[i].ErrorText = "";
            }
        }

        #region Clear_data
        public void ClearMessages()
        {
            // Ends any pending cell edit first, so the loop works on committed values.
            dgv_SMSMessages.EndEdit();
            for (int i = 0; i < dgv_SMSMessages.Rows.Count; i++)
            {
                dgv_SMSMessages.Rows[i].Cells[1].Value = "";
                dgv_SMSMessages.Rows[i].ErrorText = "";
            }             
        }
        #endregion

        #region Get_device_data        

        public void GetDeviceData(Pm.Device device)
        {
            dgv_SMSMessages.EndEdit();

            // Reads slots 0 to 31; each cell is emptied first, so a slot whose GetParam returns
            // false shows empty rather than its earlier text.
            for (int i = 0; i < 32; i++)
            {
                CPX_SMS_TYPE prm = new CPX_SMS_TYPE(i, "");
                dgv_SMSMessages.Rows[i].Cells[1].Value = "";
                if (device.GetParam(prm) == true)
                {
                    string txt = prm.Get();
                    dgv_SMSMessages.Rows[i].Cells[1].Value = txt;
                }
                
            }
        }

        /// <summary>
        /// Same loop as the Pm.Device overload, reading through the model's MemoryMap.
        /// </summary>
        public void GetDeviceData(IDeviceModel device)
        {
            dgv_SMSMessages.EndEdit();

            for (int i = 0; i < 32; i++)
            {
                CPX_SMS_TYPE prm = new CPX_SMS_TYPE(i, "");
                dgv_SMSMessages.Rows[i].Cells[1].Value = "";
                if (device.MemoryMap.GetParam(prm) == true)
                {
                    string txt = prm.Get();
                    dgv_SMSMessages.Rows[i].Cells[1].Value = txt;
                }

            }
        }
        #endregion

        #region Set_device_data
        public void SetDeviceData(Pm.Device device)
        {
            dgv_SMSMessages.EndEdit();

            // All 32 slots are written; a null cell, never edited or loaded, is stored as empty
            // text.
            for (int i = 0; i < 32; i++)
            {
                if (dgv_SMSMessages.Rows[i].Cells[1].Value != null)
                {
                    device.SetParam(new CPX_SMS_TYPE(i, dgv_SMSMessages.Rows[i].Cells[1].Value.ToString()));
                }
                else
                {
                    device.SetParam(new CPX_SMS_TYPE(i, ""));
                }
            }
        }
        #endregion

        #region Message_validation
        private void dgv_SMSMessages_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // No character check when DeviceHas.SMSInUtf8Standard is true for the active device's
            // type.
            if (DeviceHas.SMSInUtf8Standard(Pm.Device.ActiveInstance.getDeviceType()))
                return;
            // Only the content column is checked, found by matching its header text with that of
            // column 1.
            if (!dgv_SMSMessages.Columns[e.ColumnIndex].HeaderText.Equals(dgv_SMSMessages.Columns[1].HeaderText))
                return;
            // Matches any character outside ASCII letters, digits, whitespace and the listed
            // punctuation.
            Regex r = new Regex(@"[^a-zA-Z0-9\s\r\n\-!@#$%\""\<\>\&*()+:?`;'\=,./]");
            if (r.IsMatch(e.FormattedValue.ToString()))
            {
                // A disallowed character among "[]{}\^_|~" gives the special-character message,
                // and any other one gives the regional-character message: "Hi~" triggers the
                // first, "Café" the second. e.Cancel keeps the user in the cell until the text is
                // fixed.
                if (e.FormattedValue.ToString().IndexOfAny("[]{}\\^_|~".ToCharArray()) != -1)
                {
                    dgv_SMSMessages.Rows[e.RowIndex].ErrorText = Configurator.Resources.LocalResource.errorSpecialCharacterText;
                    MessageBox.Show(Configurator.Resources.LocalResource.errorSpecialCharacterText);
                }
                else
                {
                    dgv_SMSMessages.Rows[e.RowIndex].ErrorText = Configurator.Resources.LocalResource.errorRegionalCharacterText;
                    MessageBox.Show(Configurator.Resources.LocalResource.errorRegionalCharacterText);
                }
                e.Cancel = true;
            }
            else
            {
                // Valid text clears any earlier row error.
                dgv_SMSMessages.Rows[e.RowIndex].ErrorText = "";
            }
        }
        #endregion

        #region Component_designer_generated_code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The index column is read-only, neither column sorts, and the content column accepts at
        /// most 31 typed characters.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle gridStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle indexStyle = new System.Windows.Forms.DataGridViewCellStyle();
            DataGridViewCellStyle contentStyle = new System.Windows.Forms.DataGridViewCellStyle();

            this.dgv_SMSMessages = new System.Windows.Forms.DataGridView();
            this.msgIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.msgContent = new Configurator.Forms.Controls.SMSNotifications.DataGridViewTextWithByteLimitBoxColumn();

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

            gridStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            gridStyle.BackColor = System.Drawing.SystemColors.Window;
            gridStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            gridStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            gridStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            gridStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            gridStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_SMSMessages.DefaultCellStyle = gridStyle;
            this.dgv_SMSMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_SMSMessages.Location = new System.Drawing.Point(0, 0);
            this.dgv_SMSMessages.Name = "dgv_SMSMessages";
            this.dgv_SMSMessages.Size = new System.Drawing.Size(574, 401);
            this.dgv_SMSMessages.TabIndex = 0;
            this.dgv_SMSMessages.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgv_SMSMessages_CellValidating);
            // 
            // msgIndex
            // 
            indexStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.msgIndex.DefaultCellStyle = indexStyle;
            this.msgIndex.HeaderText = "Index";
            this.msgIndex.Name = "msgIndex";
            this.msgIndex.ReadOnly = true;
            this.msgIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // msgContent
            // 
            this.msgContent.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            contentStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.msgContent.DefaultCellStyle = contentStyle;
            this.msgContent.MaxInputLength = 31;
            this.msgContent.HeaderText = "Content";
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

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridView dgv_SMSMessages;
        private System.Windows.Forms.DataGridViewTextBoxColumn msgIndex;
        private Configurator.Forms.Controls.SMSNotifications.DataGridViewTextWithByteLimitBoxColumn msgContent;
    }
}
