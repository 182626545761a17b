/*
 * Edits a list of SMS forwarding rules, each a two-element string array (source at index 0,
 * destination at index 1) kept in the model's SMSForwardNumbers ArrayList. Init and LoadData fill
 * the model and rebuild the grid from that list. The add and remove buttons change the list first
 * and then rebuild the grid, so the list is the only source of truth and the grid rows follow its
 * order. Grid cell edits are written straight back into the list by row index.
 * _LastGridStringValue carries a cell's old text from the begin-edit handler to the end-edit
 * handler so a rejected edit can be undone. SaveData then passes the model to the device.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Data;
using Configurator.Forms;
using Configurator.Localization;
using Configurator.Resources;
using Memory;
using Configurator.Model.ActiveTrackBP;

namespace Configurator.Tabs.ActiveTrackBP
{
    /// <summary>
    /// Configuration tab that shows the forwarding rules in a grid, with two text boxes to enter a
    /// new pair and three buttons to add, remove selected and remove all.
    /// </summary>
    public class ActiveTrackBPNotificationsTab : ConfigurationSection
    {
        #region constants

        #endregion

        #region global variables

        // Model stored device data
        private ActiveTrackBPNotificationsModel Model = new ActiveTrackBPNotificationsModel();

        private System.ComponentModel.IContainer components;

        #region GroupBox SMS forwarding

        private GroupBox grpAGSMSForward;

        private Button btnAGSMSForwardAdd;
        private Label lblAGSMSForwardInfo;
        private TextBox txtAGSMSForwardDst;
        private TextBox txtAGSMSForwardSrc;
        private DataGridView dgvAGSMSForward;
        private DataGridViewTextBoxColumn dgvAGColSMSForwardSrc;
        private DataGridViewTextBoxColumn dgvAGColSMSForwardDst;
        private Label lblAGSMSForwardDst;
        private Button btnAGSMSForwardRemove;
        private Label lblAGSMSForwardSrc;
        private Button btnAGSMSForwardRemoveAll;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        /// <summary>
        /// Text a grid cell held when its edit began; the end-edit handler writes it back when the
        /// new value is rejected. It is cleared on Init and on every model reload.
        /// </summary>
        private string _LastGridStringValue = "";
        #endregion
        #endregion

        #region constructors

        /// <summary>
        /// Initializes ActiveTrackBPNotificationsTab
        /// </summary>
        public ActiveTrackBPNotificationsTab()
        {
            InitializeComponent();
        }

        #endregion

        #region methods

        #region Configurator Standard Functions
        /// <summary>
        /// Initializes controls after parents construction
        /// <param name="setInstallerMode">If true, controls will be locked/hidded, if false they will be free for changing</param>
        /// </summary>
        public override void Init(bool setInstallerMode = false, Device defaultDevice = null)
        {
            // The model must be initialised before GetModelData, because the grid is rebuilt from
            // Model.SMSForwardNumbers.
            Model.InitModel();
            GetModelData();
            _LastGridStringValue = "";
        }

        /// <summary>
        /// Retrieves combo and list boxes data from Model
        /// </summary>
        private void GetModelData()
        {
            // Rebuilds the grid and the button states from the model's list, so it must run after
            // any load or init.
            RefreshActiveGuardSMSForwardTable();
            _LastGridStringValue = "";
        }

        /// <summary>
        /// Stores combo and list boxes data in Model
        /// </summary>
        private void SetModelData()
        {

        }

        /// <summary>
        /// Perform localization on every controll in tab
        /// </summary>
        public override void SetLocale()
        {
            // Layout is suspended so that changing the texts of several controls triggers only one
            // relayout.
            this.SuspendLayout();
            // Active Guard
            lblAGSMSForwardInfo.Text = LocalResource.lblSMSForwardInfo;
            lblAGSMSForwardSrc.Text = LocalResource.lblSMSForwardPhoneSrc;
            lblAGSMSForwardDst.Text = LocalResource.lblSMSForwardPhoneDst;

            // Columns are addressed by index, which relies on the designer order: source column
            // first, destination second.
            dgvAGSMSForward.Columns[0].HeaderText = LocalResource.colSMSForwardPhoneSrc;
            dgvAGSMSForward.Columns[1].HeaderText = LocalResource.colSMSForwardPhoneDst;
            btnAGSMSForwardAdd.Text = LocalResource.Add;
            btnAGSMSForwardRemove.Text = LocalResource.Remove;
            btnAGSMSForwardRemoveAll.Text = LocalResource.RemoveAll;
            this.ResumeLayout();
        }

        /// <summary>
        /// Reads data from given device, then loads this data to the appropriate form
        /// </summary>
        /// <param name="device">Device from which data is to be loaded</param>
        public override void LoadData(Device device)
        {
            // Reading into the model comes first so that the grid rebuilt by GetModelData shows
            // the device's data.
            Model.LoadDeviceData(device);
            GetModelData();
        }

        /// <summary>
        /// Validates data in tab
        /// </summary>
        /// <returns></returns>
        public override Control ValidateConfig()
        {
            // No check is made, so this returns null, which tells the caller that no control holds
            // an invalid value.
            Control errorControl = null;

            return errorControl;
        }

        /// <summary>
        /// Saves user configuration in given device
        /// </summary>
        /// <param name="device">Device in which configuration will be saved</param>
        public override void SaveData(Device device)
        {
            // The model is updated from the controls before it is written to the device; list
            // edits already went into the model directly.
            SetModelData();
            Model.SaveDeviceData(device);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Appends a trimmed source and destination pair to arrayList when there is room and the
        /// pair is not already present, then refreshes the grid in every case except an empty
        /// destination. The column, button and grid parameters are not read here; the refresh uses
        /// the tab's own fields.
        /// </summary>
        private void AddNewSMSForwardPhoneToArray(string strPhoneNumberSrc, string strPhoneNumberDst, ArrayList arrayList, ref DataGridViewTextBoxColumn colPhoneSrc, ref DataGridViewTextBoxColumn colPhoneDst, int iMaxSize, ref Button btnPhoneAdd, ref Button btnRemoveChoosen, ref Button btnRemoveAll, ref DataGridView dgvPhone)
        {
            // trim whitespace
            strPhoneNumberSrc = strPhoneNumberSrc.Trim();
            strPhoneNumberDst = strPhoneNumberDst.Trim();

            // An empty destination (after trimming) is ignored without refreshing; an empty source
            // is accepted.
            if (strPhoneNumberDst.Length == 0)
            {
                return;
            }

            // When the list is full the pair is dropped without a message, but the grid is still
            // refreshed.
            if (arrayList.Count < iMaxSize)
            {
                string[] arrTemp = new string[2];
                arrTemp[0] = strPhoneNumberSrc;
                arrTemp[1] = strPhoneNumberDst;

                bool notInArray = false;

                // Duplicate check compares both fields exactly; for example, if the list holds
                // ["", "555"], entering " " and "555" trims to the same pair and nothing is added.
                // The flag is set to true when a match is found.
                foreach (string[] strTemp in arrayList)
                {
                    if (arrTemp[0] == strTemp[0] && arrTemp[1] == strTemp[1])
                    {
                        notInArray = true;
                    }
                }

                if (notInArray == false)
                {
                    arrayList.Add(arrTemp);
                }
            }

            RefreshActiveGuardSMSForwardTable();
        }


        /// <summary>
        /// Refreshes the grid and buttons from the model's list using this tab's own grid, columns
        /// and buttons.
        /// </summary>
        private void RefreshActiveGuardSMSForwardTable()
        {
            RefreshPhoneTableSMSForward(Model.SMSForwardNumbers, ref dgvAGColSMSForwardSrc, ref dgvAGColSMSForwardDst, ref btnAGSMSForwardAdd, ref btnAGSMSForwardRemove, ref btnAGSMSForwardRemoveAll, ref dgvAGSMSForward);
        }

        /// <summary>
        /// Rebuilds a new DataTable from the list and binds it to the grid, then sets the button
        /// states; earlier bindings are replaced, not updated.
        /// </summary>
        private void RefreshPhoneTableSMSForward(ArrayList ary, ref DataGridViewTextBoxColumn columnSrc, ref DataGridViewTextBoxColumn columnDst, ref Button btnAdd, ref Button btnRemove, ref Button btnRemoveAll, ref DataGridView dataGridView)
        {
            DataRow dataRow = null;

            DataTable dataTable = new DataTable("Phone");

            dataTable.Columns.Add("Src", typeof(string));
            dataTable.Columns.Add("Dst", typeof(string));

            // Rows are added in list order, so row i in the grid is entry i in the list; the
            // end-edit handler depends on this.
            for (int i = 0; i < ary.Count; ++i)
            {
                dataRow = dataTable.NewRow();
                dataRow[0] = ((string[])ary[i])[0];
                dataRow[1] = ((string[])ary[i])[1];

                dataTable.Rows.Add(dataRow);
            }

            // Add stays enabled only while the count is below the model maximum, and both remove
            // buttons only while the list has entries; with zero entries both remove buttons are
            // disabled.
            btnAdd.Enabled = ary.Count < ActiveTrackBPNotificationsModel.SMSForwardNumbers_MAX;
            btnRemove.Enabled = btnRemoveAll.Enabled = (ary.Count > 0);

            // Binds the designer columns to the DataTable columns by name so that cell 0 shows Src
            // and cell 1 shows Dst.
            columnSrc.DataPropertyName = "Src";
            columnDst.DataPropertyName = "Dst";
            dataGridView.DataSource = dataTable;
            dataGridView.Refresh();
        }

        /// <summary>
        /// For each selected grid row, removes from the list every entry equal to that row's pair,
        /// then rebuilds the grid once. It returns -1 in all cases.
        /// </summary>
        private int RemoveSelectedPhonesSMSForward(ArrayList ary, ref DataGridViewTextBoxColumn colPhoneSrc, ref DataGridViewTextBoxColumn colPhoneDst, ref Button btnAdd, ref Button btnRemove, ref Button btnRemoveAll, ref DataGridView dataGridView)
        {
            if (dataGridView.SelectedRows.Count > 0)
            {
                // The grid is rebound only after this loop, so SelectedRows stays the same while
                // the list is being changed.
                for (int i = 0; i < dataGridView.SelectedRows.Count; i++)
                {
                    DataGridViewRow dgvRow = dataGridView.SelectedRows[i];

                    string[] strArray = new string[2];
                    strArray[0] = dgvRow.Cells[0].Value.ToString();
                    strArray[1] = dgvRow.Cells[1].Value.ToString();

                    bool foundElement = false;

                    // Each pass removes at most one match and starts again, because changing an
                    // ArrayList while a foreach enumerates it throws; the loop ends when a pass
                    // finds nothing, so all duplicates of the pair go.
                    do
                    {
                        foundElement = false;

                        foreach (string[] strTemp in ary)
                        {
                            if (strTemp[0] == strArray[0] && strTemp[1] == strArray[1])
                            {
                                foundElement = true;

                                // delete from array
                                ary.Remove(strTemp);
                                break;
                            }
                        }

                    }
                    while (foundElement == true);
                }

                // refresh on visible list
                this.RefreshPhoneTableSMSForward(ary, ref colPhoneSrc, ref colPhoneDst, ref btnAdd, ref btnRemove, ref btnRemoveAll, ref dataGridView);
            }

            return (-1);
        }

        /// <summary>
        /// Stores the cell's current displayed text before an edit so it can be restored if the
        /// edit is rejected.
        /// </summary>
        private void PhoneCellBegindEdit(ref DataGridView dataGrid, ref DataGridViewCellCancelEventArgs e)
        {
            // column Change header only, because row change header
            // is responsible for select whole row to allow it delete by FullRowOnly select
            if (e.RowIndex < 0)
            {
                return;
            }

            // The row index is checked first because a negative index means a header cell, which
            // has no cell to read.
            string strTemp = dataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].FormattedValue.ToString();

            if (strTemp != null)
            {
                _LastGridStringValue = strTemp;
                e.Cancel = false;
            }
            else
            {
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Writes an edited cell back into the list entry at the same index, using grid row order
        /// equal to list order and cell column 0 or 1 equal to array index 0 or 1.
        /// </summary>
        private void PhoneCellEndEditSMSForward(ArrayList ary, ref DataGridView dataGrid, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }

            string strTemp = dataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();

            // An empty or whitespace destination (column 1) is rejected by restoring the saved
            // text. The source column may be left empty, matching the add rule. Accepted text is
            // stored without trimming.
            if (strTemp == null || ((e.ColumnIndex == 1) && (strTemp != null) && (strTemp.Trim().Length == 0)))
            {
                dataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = _LastGridStringValue;
                return;
            }

            ((string[])ary[e.RowIndex])[e.ColumnIndex] = strTemp;
        }

        /// <summary>
        /// Clears the whole list and rebuilds the grid only after the user confirms; the return
        /// value tells whether anything was cleared.
        /// </summary>
        private bool RemoveAllPhonesSMSForward(ArrayList ary, ref DataGridViewTextBoxColumn colPhoneSrc, ref DataGridViewTextBoxColumn colPhoneDst, ref Button btnAdd, ref Button btnRemove, ref Button btnRemoveAll, ref DataGridView dataGridView)
        {
            if (Functions.Question(LocalResource.ARRAY_REMOVE_ALL_PHONES, LocalResource.ARRAY_REMOVE_ALL_PHONES_TITLE, MessageBoxIcon.Question) == true)
            {
                // remove all from array
                ary.Clear();

                // refresh on visible list
                this.RefreshPhoneTableSMSForward(ary, ref colPhoneSrc, ref colPhoneDst, ref btnAdd, ref btnRemove, ref btnRemoveAll, ref dataGridView);

                return true;
            }

            return false;
        }

        #endregion

        #endregion

        #region Events

        /// <summary>
        /// Shared TextChanged handler for both phone text boxes; the sender box is passed by ref to
        /// Functions.TextFormatPhone on every change.
        /// </summary>
        private void TextPhone_TextChanged(object sender, EventArgs e)
        {
            var strTemp = (TextBox)sender;
            Functions.TextFormatPhone(ref strTemp);
        }

        #region SMS FORWARD

        /// <summary>
        /// Passes the model's maximum as the size limit, the same limit the refresh uses to enable
        /// the Add button.
        /// </summary>
        private void btnAGSMSForwardAdd_Click(object sender, EventArgs e)
        {
            AddNewSMSForwardPhoneToArray(txtAGSMSForwardSrc.Text, txtAGSMSForwardDst.Text, Model.SMSForwardNumbers, ref dgvAGColSMSForwardSrc, ref dgvAGColSMSForwardDst,
                                                                    ActiveTrackBPNotificationsModel.SMSForwardNumbers_MAX, ref btnAGSMSForwardAdd, ref btnAGSMSForwardRemove, ref btnAGSMSForwardRemoveAll, ref dgvAGSMSForward);
        }
        private void btnAGSMSForwardRemove_Click(object sender, EventArgs e)
        {
            RemoveSelectedPhonesSMSForward(Model.SMSForwardNumbers, ref dgvAGColSMSForwardSrc, ref dgvAGColSMSForwardDst, ref btnAGSMSForwardAdd, ref btnAGSMSForwardRemove, ref btnAGSMSForwardRemoveAll, ref dgvAGSMSForward);
        }
        private void btnAGSMSForwardRemoveAll_Click(object sender, EventArgs e)
        {
            RemoveAllPhonesSMSForward(Model.SMSForwardNumbers, ref dgvAGColSMSForwardSrc, ref dgvAGColSMSForwardDst, ref btnAGSMSForwardAdd, ref btnAGSMSForwardRemove, ref btnAGSMSForwardRemoveAll, ref dgvAGSMSForward);
        }

        /// <summary>
        /// EVENTS: 
        /// - dgvAGSMSForward_CellBeginEdit()
        /// - dgvAGSMSForward_CellEndEdit()
        /// </summary>
        private void dgvAGSMSForward_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // The event args are passed by ref so the helper can set Cancel on the same object the
            // grid reads back.
            PhoneCellBegindEdit(ref dgvAGSMSForward, ref e);
        }
        private void dgvAGSMSForward_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Edits update Model.SMSForwardNumbers at once; no grid rebuild follows, so the row
            // order stays in step with the list.
            PhoneCellEndEditSMSForward(Model.SMSForwardNumbers, ref dgvAGSMSForward, e);
        }

        #endregion

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit Dispose call, not during finalisation;
            // the base Dispose always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grpAGSMSForward = new System.Windows.Forms.GroupBox();
            this.btnAGSMSForwardAdd = new System.Windows.Forms.Button();
            this.lblAGSMSForwardInfo = new System.Windows.Forms.Label();
            this.txtAGSMSForwardDst = new System.Windows.Forms.TextBox();
            this.txtAGSMSForwardSrc = new System.Windows.Forms.TextBox();
            this.dgvAGSMSForward = new System.Windows.Forms.DataGridView();
            this.dgvAGColSMSForwardSrc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvAGColSMSForwardDst = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblAGSMSForwardDst = new System.Windows.Forms.Label();
            this.btnAGSMSForwardRemove = new System.Windows.Forms.Button();
            this.lblAGSMSForwardSrc = new System.Windows.Forms.Label();
            this.btnAGSMSForwardRemoveAll = new System.Windows.Forms.Button();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpAGSMSForward.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAGSMSForward)).BeginInit();
            this.SuspendLayout();
            // 
            // grpAGSMSForward
            // 
            this.grpAGSMSForward.Controls.Add(this.btnAGSMSForwardAdd);
            this.grpAGSMSForward.Controls.Add(this.lblAGSMSForwardInfo);
            this.grpAGSMSForward.Controls.Add(this.txtAGSMSForwardDst);
            this.grpAGSMSForward.Controls.Add(this.txtAGSMSForwardSrc);
            this.grpAGSMSForward.Controls.Add(this.dgvAGSMSForward);
            this.grpAGSMSForward.Controls.Add(this.lblAGSMSForwardDst);
            this.grpAGSMSForward.Controls.Add(this.btnAGSMSForwardRemove);
            this.grpAGSMSForward.Controls.Add(this.lblAGSMSForwardSrc);
            this.grpAGSMSForward.Controls.Add(this.btnAGSMSForwardRemoveAll);
            this.grpAGSMSForward.ForeColor = System.Drawing.Color.Black;
            this.grpAGSMSForward.Location = new System.Drawing.Point(76, 79);
            this.grpAGSMSForward.Name = "grpAGSMSForward";
            this.grpAGSMSForward.Size = new System.Drawing.Size(474, 317);
            this.grpAGSMSForward.TabIndex = 1;
            this.grpAGSMSForward.TabStop = false;
            this.grpAGSMSForward.Text = "Przekazywanie SMS";
            // 
            // btnAGSMSForwardAdd
            // 
            this.btnAGSMSForwardAdd.Location = new System.Drawing.Point(361, 88);
            this.btnAGSMSForwardAdd.Name = "btnAGSMSForwardAdd";
            this.btnAGSMSForwardAdd.Size = new System.Drawing.Size(98, 23);
            this.btnAGSMSForwardAdd.TabIndex = 3;
            this.btnAGSMSForwardAdd.Text = "Dodaj";
            this.btnAGSMSForwardAdd.UseVisualStyleBackColor = true;
            this.btnAGSMSForwardAdd.Click += new System.EventHandler(this.btnAGSMSForwardAdd_Click);
            // 
            // lblAGSMSForwardInfo
            // 
            this.lblAGSMSForwardInfo.Location = new System.Drawing.Point(17, 19);
            this.lblAGSMSForwardInfo.Name = "lblAGSMSForwardInfo";
            this.lblAGSMSForwardInfo.Size = new System.Drawing.Size(439, 33);
            this.lblAGSMSForwardInfo.TabIndex = 0;
            this.lblAGSMSForwardInfo.Text = "Przekazuj odebrane wiadomości SMS (np. wysłane przez operatora GSM informujące o " +
                "stanie konta) wg poniższych kryteriów.";
            // 
            // txtAGSMSForwardDst
            // 
            this.txtAGSMSForwardDst.Location = new System.Drawing.Point(189, 89);
            this.txtAGSMSForwardDst.MaxLength = 15;
            this.txtAGSMSForwardDst.Name = "txtAGSMSForwardDst";
            this.txtAGSMSForwardDst.Size = new System.Drawing.Size(130, 20);
            this.txtAGSMSForwardDst.TabIndex = 2;
            this.txtAGSMSForwardDst.TextChanged += new System.EventHandler(this.TextPhone_TextChanged);
            // 
            // txtAGSMSForwardSrc
            // 
            this.txtAGSMSForwardSrc.Location = new System.Drawing.Point(17, 90);
            this.txtAGSMSForwardSrc.MaxLength = 15;
            this.txtAGSMSForwardSrc.Name = "txtAGSMSForwardSrc";
            this.txtAGSMSForwardSrc.Size = new System.Drawing.Size(130, 20);
            this.txtAGSMSForwardSrc.TabIndex = 1;
            this.txtAGSMSForwardSrc.TextChanged += new System.EventHandler(this.TextPhone_TextChanged);
            // 
            // dgvAGSMSForward
            // 
            this.dgvAGSMSForward.AllowUserToAddRows = false;
            this.dgvAGSMSForward.AllowUserToDeleteRows = false;
            this.dgvAGSMSForward.AllowUserToResizeColumns = false;
            this.dgvAGSMSForward.AllowUserToResizeRows = false;
            this.dgvAGSMSForward.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAGSMSForward.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvAGSMSForward.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvAGSMSForward.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvAGColSMSForwardSrc,
            this.dgvAGColSMSForwardDst});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAGSMSForward.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvAGSMSForward.Location = new System.Drawing.Point(17, 116);
            this.dgvAGSMSForward.Name = "dgvAGSMSForward";
            this.dgvAGSMSForward.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAGSMSForward.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvAGSMSForward.RowHeadersVisible = false;
            this.dgvAGSMSForward.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvAGSMSForward.RowTemplate.Height = 24;
            this.dgvAGSMSForward.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAGSMSForward.Size = new System.Drawing.Size(442, 161);
            this.dgvAGSMSForward.TabIndex = 4;
            this.dgvAGSMSForward.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvAGSMSForward_CellBeginEdit);
            this.dgvAGSMSForward.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAGSMSForward_CellEndEdit);
            // 
            // dgvAGColSMSForwardSrc
            // 
            this.dgvAGColSMSForwardSrc.HeaderText = "Nadawca";
            this.dgvAGColSMSForwardSrc.MaxInputLength = 15;
            this.dgvAGColSMSForwardSrc.Name = "dgvAGColSMSForwardSrc";
            this.dgvAGColSMSForwardSrc.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAGColSMSForwardSrc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgvAGColSMSForwardDst
            // 
            this.dgvAGColSMSForwardDst.HeaderText = "Odbiorca";
            this.dgvAGColSMSForwardDst.MaxInputLength = 15;
            this.dgvAGColSMSForwardDst.Name = "dgvAGColSMSForwardDst";
            this.dgvAGColSMSForwardDst.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAGColSMSForwardDst.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // lblAGSMSForwardDst
            // 
            this.lblAGSMSForwardDst.Location = new System.Drawing.Point(189, 67);
            this.lblAGSMSForwardDst.Name = "lblAGSMSForwardDst";
            this.lblAGSMSForwardDst.Size = new System.Drawing.Size(144, 20);
            this.lblAGSMSForwardDst.TabIndex = 0;
            this.lblAGSMSForwardDst.Text = "Numer telefonu odbiorcy:";
            // 
            // btnAGSMSForwardRemove
            // 
            this.btnAGSMSForwardRemove.Location = new System.Drawing.Point(17, 283);
            this.btnAGSMSForwardRemove.Name = "btnAGSMSForwardRemove";
            this.btnAGSMSForwardRemove.Size = new System.Drawing.Size(115, 23);
            this.btnAGSMSForwardRemove.TabIndex = 5;
            this.btnAGSMSForwardRemove.Text = "Usuń";
            this.btnAGSMSForwardRemove.UseVisualStyleBackColor = true;
            this.btnAGSMSForwardRemove.Click += new System.EventHandler(this.btnAGSMSForwardRemove_Click);
            // 
            // lblAGSMSForwardSrc
            // 
            this.lblAGSMSForwardSrc.Location = new System.Drawing.Point(17, 41);
            this.lblAGSMSForwardSrc.Name = "lblAGSMSForwardSrc";
            this.lblAGSMSForwardSrc.Size = new System.Drawing.Size(166, 46);
            this.lblAGSMSForwardSrc.TabIndex = 0;
            this.lblAGSMSForwardSrc.Text = "Fragment numeru telefonu nadawcy (pusty=dowolny numer):";
            this.lblAGSMSForwardSrc.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btnAGSMSForwardRemoveAll
            // 
            this.btnAGSMSForwardRemoveAll.Location = new System.Drawing.Point(344, 283);
            this.btnAGSMSForwardRemoveAll.Name = "btnAGSMSForwardRemoveAll";
            this.btnAGSMSForwardRemoveAll.Size = new System.Drawing.Size(115, 23);
            this.btnAGSMSForwardRemoveAll.TabIndex = 6;
            this.btnAGSMSForwardRemoveAll.Text = "Usuń wszystkie";
            this.btnAGSMSForwardRemoveAll.UseVisualStyleBackColor = true;
            this.btnAGSMSForwardRemoveAll.Click += new System.EventHandler(this.btnAGSMSForwardRemoveAll_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Nadawca";
            this.dataGridViewTextBoxColumn1.MaxInputLength = 15;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 220;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Odbiorca";
            this.dataGridViewTextBoxColumn2.MaxInputLength = 15;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn2.Width = 219;
            // 
            // ActiveTrackBPNotificationsTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.grpAGSMSForward);
            this.Name = "ActiveTrackBPNotificationsTab";
            this.Size = new System.Drawing.Size(626, 476);
            this.grpAGSMSForward.ResumeLayout(false);
            this.grpAGSMSForward.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAGSMSForward)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
