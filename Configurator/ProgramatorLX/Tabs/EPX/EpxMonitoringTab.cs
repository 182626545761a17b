/*
 * A tab for editing per-event reporting: for each listed event, which of Eth, GPRS and SMS send
 * its start and its end, and a skip flag, plus a power-loss delay and an optional voltage-sleep
 * threshold. LoadData has the model read a Memory.Device and then GetModelData rebuilds the grid
 * from the model. SaveData goes the other way: SetModelData copies the grid into the model, then
 * the model writes the device. Grid rows exist only for events whose ShowOnMonitoring is set, so
 * every pass that maps rows to events must filter and count the same way. The Click handlers
 * bulk-edit whole columns.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using System.Resources;
using System.Threading;

using ProgramatorLX.Model;

namespace ProgramatorLX.Tabs.EPX {
    public partial class EpxMonitoringTab : UserControl, IModule {

        ResourceManager resManager;

        /// <summary>
        /// List of Memory.event_info entries, null until SetEvtConvTable stores it. InitModule
        /// hands it to the model, and SetLocale casts and indexes it whenever the grid has rows.
        /// </summary>
        ArrayList convTable;
        private CultureInfo currentCul;

        #region Model Values

        /// <summary>
        /// Holds the values between the device structure and the grid, and is the only source
        /// GetModelData reads and SetModelData writes.
        /// </summary>
        private ProgramatorLX.Model.EPX.EpxMonitoringModel model = new ProgramatorLX.Model.EPX.EpxMonitoringModel();

        #endregion

        #region Constructor/Designer
        public EpxMonitoringTab() {
            InitializeComponent();
            resManager = new ResourceManager(typeof(EpxMonitoringTab));
            currentCul = Thread.CurrentThread.CurrentUICulture;
        }
        #endregion

        /// <summary>
        /// The model is built from convTable first, so the grid rebuilt afterwards reflects its
        /// events.
        /// </summary>
        public void InitModule() {
            this.model.InitModel(convTable);

            this.GetModelData();
        }

        /// <summary>
        /// Clears and rebuilds every row, discarding unsaved grid edits. Row k belongs to the k-th
        /// event with ShowOnMonitoring set, not to event k. For example, with event 0 hidden and
        /// event 1 shown, row 0 holds event 1.
        /// </summary>
        private void GetModelData() {

            this.dgv_EpxMonitoring.Rows.Clear();

            this.num_PowerLoss.Value = this.model.ReportPowerLoss;
            // NumericUpDown.Value throws if given a value outside Minimum..Maximum, which the
            // designer sets to 8..12 here and 0..100000 for power loss.
            this.num_PowerVoltageSleep.Value = this.model.ReportVoltageSleep;
            // The chained assignment drives both the checkbox and the numeric's enabled state from
            // one model flag. The CheckedChanged handler then keeps them in step.
            this.chk_PowerVoltageSleep.Checked = this.num_PowerVoltageSleep.Enabled = this.model.VoltageSleepEnable;

            foreach (ProgramatorLX.Model.EPX.EpxEvent evt in this.model.Events) {
                if (evt.ShowOnMonitoring) {
                    // ADICIONA A LINHA NO DATAGRIDVIEW
                    this.dgv_EpxMonitoring.Rows.Add();

                    // RECUPERA A LINHA QUE FOI ADICIONADA
                    DataGridViewRow _row = this.dgv_EpxMonitoring.Rows[this.dgv_EpxMonitoring.RowCount - 1];

                    // EVENTO
                    _row.Cells["col_Event"].Value = evt.Desc;

                    // An event whose on and off ids differ gets editable end cells. Otherwise the
                    // end cells are read-only and their values are never assigned, so the bulk
                    // buttons, which skip null cells, leave them untouched.
                    if (evt.IdOn != evt.IdOff) {
                        // END
                        _row.Cells["col_EthEnd"].ReadOnly = false;
                        _row.Cells["col_EthEnd"].Value = evt.EthOff;

                        _row.Cells["col_GprsEnd"].ReadOnly = false;
                        _row.Cells["col_GprsEnd"].Value = evt.GprsOff;

                        _row.Cells["col_SmsEnd"].ReadOnly = false;
                        _row.Cells["col_SmsEnd"].Value = evt.SmsOff;
                    }
                    else {
                        // END
                        _row.Cells["col_EthEnd"].ReadOnly = true;

                        _row.Cells["col_GprsEnd"].ReadOnly = true;

                        _row.Cells["col_SmsEnd"].ReadOnly = true;
                    }

                    // START
                    _row.Cells["col_EthStart"].Value = evt.EthOn;

                    _row.Cells["col_GprsStart"].Value = evt.GprsOn;

                    _row.Cells["col_SmsStart"].Value = evt.SmsOn;

                    // SKIP
                    if (evt.SkipInitialVisible) {
                        // The skip cell is editable and filled only when SkipInitialVisible is
                        // set. Otherwise it stays read-only with no value.
                        _row.Cells["col_SkipState"].ReadOnly = false;
                        _row.Cells["col_SkipState"].Value = evt.SkipInitialState;
                    }
                    else {
                        _row.Cells["col_SkipState"].ReadOnly = true;
                    }
                }
            }
        }

        /// <summary>
        /// EndEdit commits a checkbox the user is still editing; without it, the last click would
        /// not be in Value when the cells are read below.
        /// </summary>
        private void SetModelData() {
            dgv_EpxMonitoring.EndEdit();

            this.model.ReportPowerLoss = this.num_PowerLoss.Value;

            this.model.VoltageSleepEnable = this.chk_PowerVoltageSleep.Checked;

            // With voltage sleep disabled the model receives 0 instead of the numeric's value.
            if (this.chk_PowerVoltageSleep.Checked) {
                this.model.ReportVoltageSleep = this.num_PowerVoltageSleep.Value;
            }
            else {
                this.model.ReportVoltageSleep = 0;
            }

            // i walks all events and j walks rows, and j advances only on shown events, mirroring
            // GetModelData. For example, with events 0 and 2 shown, row 0 maps to event 0 and row
            // 1 to event 2.
            for (int i = 0, j = 0; i < this.model.Events.Count; i++) {
                if (this.model.Events[i].ShowOnMonitoring) {
                    // This relies on the grid having been built from the current model events.
                    // Otherwise j can point at the wrong row or past the last one.
                    DataGridViewRow _row = this.dgv_EpxMonitoring.Rows[j++];

                    // End values are read only under the same condition that filled them. For
                    // single-id events those cells have no value, and calling ToString on one
                    // would throw.
                    if (this.model.Events[i].IdOn != this.model.Events[i].IdOff) {
                        // END
                        this.model.Events[i].EthOff = bool.Parse(_row.Cells["col_EthEnd"].Value.ToString());
                        this.model.Events[i].GprsOff = bool.Parse(_row.Cells["col_GprsEnd"].Value.ToString());
                        this.model.Events[i].SmsOff = bool.Parse(_row.Cells["col_SmsEnd"].Value.ToString());
                    }

                    // START
                    this.model.Events[i].EthOn = bool.Parse(_row.Cells["col_EthStart"].Value.ToString());
                    this.model.Events[i].GprsOn = bool.Parse(_row.Cells["col_GprsStart"].Value.ToString());
                    this.model.Events[i].SmsOn = bool.Parse(_row.Cells["col_SmsStart"].Value.ToString());

                    // SKIP
                    if (this.model.Events[i].SkipInitialVisible) {
                        this.model.Events[i].SkipInitialState = bool.Parse(_row.Cells["col_SkipState"].Value.ToString());
                    }
                }
            }
        }//SetModelData

        /// <summary>
        /// Reapplies localized resources for cul to the tab, each direct child, each grid column,
        /// and each child of the three group boxes, all inside SuspendLayout/ResumeLayout. The
        /// event column is refreshed from convTable.
        /// </summary>
        public void SetLocale(System.Globalization.CultureInfo cul) {
            ComponentResourceManager resources = new ComponentResourceManager(GetType());
            SuspendLayout();
            resources.ApplyResources(this, "$this", cul);

            // Se possuir eventos atribuidos atribui o nome do evento.
            if (this.dgv_EpxMonitoring.RowCount > 0) {
                // Rows are matched by counting entries whose showOnMonitoring() is true. This
                // assumes convTable lists the same shown events in the same order as the model
                // used to build the grid.
                for (int i = 0, j = 0; i < this.convTable.Count; i++) {
                    Memory.event_info evt = (Memory.event_info)this.convTable[i];

                    if (evt.showOnMonitoring())
                        this.dgv_EpxMonitoring.Rows[j++].Cells[0].Value = evt.evt_name;
                }
            }

            #region Controle de changelanguage
            // atribui os recursos aos controles
            foreach (Control c in Controls) {
                // Controls holds only direct children, so the buttons inside the group boxes are
                // not reached here. Hence the separate loops below.
                resources.ApplyResources(c, c.Name, cul);
            }

            foreach (DataGridViewColumn dataCol in this.dgv_EpxMonitoring.Columns) {
                resources.ApplyResources(dataCol, dataCol.Name, cul);
            }

            foreach (Control c in cgb_Eth.Controls) {
                resources.ApplyResources(c, c.Name, cul);
            }

            foreach (Control c in cgb_Gprs.Controls) {
                resources.ApplyResources(c, c.Name, cul);
            }

            foreach (Control c in cgb_Sms.Controls) {
                resources.ApplyResources(c, c.Name, cul);
            }
            #endregion

            ResumeLayout();
        }

        /// <summary>
        /// Recupera os dados da interface do usuário e salva na estrutura de memória 
        /// para que a estrutura integral possa ser salva posteriormente em arquivo ou placa.
        /// </summary>
        /// <param name="device">Estrutura completa do sistema na memória.</param>
        public void LoadData(Memory.Device device) {
            // The model is loaded from the device first and the grid then rebuilt from it, so any
            // grid edits not yet saved are lost.
            this.model.LoadDeviceData(device);

            this.GetModelData();
        }

        public void SaveData(Memory.Device device) {
            // The grid must be copied into the model before the model writes the device, or the
            // device gets the previous values.
            this.SetModelData();

            this.model.SaveDeviceData(device);
        }

        public void SetEvtConvTable(System.Collections.ArrayList evtConvTable) {
            this.convTable = evtConvTable;
        }

        /// <summary>
        /// The null checks skip cells that GetModelData never filled, such as the end cells of
        /// single-id events.
        /// </summary>
        private void button_EthClear_Click(object sender, EventArgs e) {
            foreach (DataGridViewRow row in this.dgv_EpxMonitoring.Rows) {
                if ((row.Cells["col_EthStart"].Value != null))
                    row.Cells["col_EthStart"].Value = false;
                if ((row.Cells["col_EthEnd"].Value != null))
                    row.Cells["col_EthEnd"].Value = false;
            }
        }

        /// <summary>
        /// Each filled cell is flipped. For example, "True" is parsed to true and stored as false.
        /// </summary>
        private void button_EthInvert_Click(object sender, EventArgs e) {
            foreach (DataGridViewRow row in this.dgv_EpxMonitoring.Rows) {
                if ((row.Cells["col_EthStart"].Value != null))
                    row.Cells["col_EthStart"].Value = !bool.Parse(row.Cells["col_EthStart"].Value.ToString());
                if ((row.Cells["col_EthEnd"].Value != null))
                    row.Cells["col_EthEnd"].Value = !bool.Parse(row.Cells["col_EthEnd"].Value.ToString());
            }
        }

        private void button_GprsInvert_Click(object sender, EventArgs e) {
            foreach (DataGridViewRow row in this.dgv_EpxMonitoring.Rows) {
                if ((row.Cells["col_GprsStart"].Value != null))
                    row.Cells["col_GprsStart"].Value = !bool.Parse(row.Cells["col_GprsStart"].Value.ToString());
                if ((row.Cells["col_GprsEnd"].Value != null))
                    row.Cells["col_GprsEnd"].Value = !bool.Parse(row.Cells["col_GprsEnd"].Value.ToString());
            }
        }

        private void button_GprsClear_Click(object sender, EventArgs e) {
            foreach (DataGridViewRow row in this.dgv_EpxMonitoring.Rows) {
                if ((row.Cells["col_GprsStart"].Value != null))
                    row.Cells["col_GprsStart"].Value = false;
                if ((row.Cells["col_GprsEnd"].Value != null))
                    row.Cells["col_GprsEnd"].Value = false;
            }
        }

        private void button_SmsInvert_Click(object sender, EventArgs e) {
            foreach (DataGridViewRow row in this.dgv_EpxMonitoring.Rows) {
                if ((row.Cells["col_SmsStart"].Value != null))
                    row.Cells["col_SmsStart"].Value = !bool.Parse(row.Cells["col_SmsStart"].Value.ToString());
                if ((row.Cells["col_SmsEnd"].Value != null))
                    row.Cells["col_SmsEnd"].Value = !bool.Parse(row.Cells["col_SmsEnd"].Value.ToString());
            }
        }

        private void button_SmsClear_Click(object sender, EventArgs e) {
            foreach (DataGridViewRow row in this.dgv_EpxMonitoring.Rows) {
                if ((row.Cells["col_SmsStart"].Value != null))
                    row.Cells["col_SmsStart"].Value = false;
                if ((row.Cells["col_SmsEnd"].Value != null))
                    row.Cells["col_SmsEnd"].Value = false;
            }
        }

        /// <summary>
        /// Only rows whose skip cell was filled, because SkipInitialVisible was set, are affected.
        /// </summary>
        private void button_SkipInvert_Click(object sender, EventArgs e) {
            foreach (DataGridViewRow row in this.dgv_EpxMonitoring.Rows) {
                if ((row.Cells["col_SkipState"].Value != null))
                    row.Cells["col_SkipState"].Value = !bool.Parse(row.Cells["col_SkipState"].Value.ToString());
            }
        }

        private void button_SkipClear_Click(object sender, EventArgs e) {
            foreach (DataGridViewRow row in this.dgv_EpxMonitoring.Rows) {
                if ((row.Cells["col_SkipState"].Value != null))
                    row.Cells["col_SkipState"].Value = false;
            }
        }

        /// <summary>
        /// Copies the Eth values into GPRS for each filled GPRS cell. Start cells are always filled
        /// and end cells are filled together for a row, so the source is filled whenever the target
        /// is.
        /// </summary>
        private void button_EthToGprs_Click(object sender, EventArgs e) {
            foreach (DataGridViewRow row in this.dgv_EpxMonitoring.Rows) {
                if ((row.Cells["col_GprsStart"].Value != null))
                    row.Cells["col_GprsStart"].Value = row.Cells["col_EthStart"].Value;
                if ((row.Cells["col_GprsEnd"].Value != null))
                    row.Cells["col_GprsEnd"].Value = row.Cells["col_EthEnd"].Value;
            }
        }

        private void button_GprsToEth_Click(object sender, EventArgs e) {
            foreach (DataGridViewRow row in this.dgv_EpxMonitoring.Rows) {
                if ((row.Cells["col_EthStart"].Value != null))
                    row.Cells["col_EthStart"].Value = row.Cells["col_GprsStart"].Value;
                if ((row.Cells["col_EthEnd"].Value != null))
                    row.Cells["col_EthEnd"].Value = row.Cells["col_GprsEnd"].Value;
            }
        }

        private void button_GprsToSms_Click(object sender, EventArgs e) {
            foreach (DataGridViewRow row in this.dgv_EpxMonitoring.Rows) {
                if ((row.Cells["col_SmsStart"].Value != null))
                    row.Cells["col_SmsStart"].Value = row.Cells["col_GprsStart"].Value;
                if ((row.Cells["col_SmsEnd"].Value != null))
                    row.Cells["col_SmsEnd"].Value = row.Cells["col_GprsEnd"].Value;
            }
        }

        private void button_SmsToGprs_Click(object sender, EventArgs e) {
            foreach (DataGridViewRow row in this.dgv_EpxMonitoring.Rows) {
                if ((row.Cells["col_GprsStart"].Value != null))
                    row.Cells["col_GprsStart"].Value = row.Cells["col_SmsStart"].Value;
                if ((row.Cells["col_GprsEnd"].Value != null))
                    row.Cells["col_GprsEnd"].Value = row.Cells["col_SmsEnd"].Value;
            }
        }

        /// <summary>
        /// For body cells outside the event column (RowIndex -1 is the header), a read-only cell,
        /// or a DataGridViewDisableCheckBoxCell with ForceReadOnly, is painted as background only.
        /// Setting Handled stops the default drawing, so no checkbox glyph appears and unusable
        /// cells look blank.
        /// </summary>
        private void dgv_EpxMonitoring_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) {
            if (e.RowIndex >= 0 && e.ColumnIndex != 0) {
                if (this.dgv_EpxMonitoring.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly ||
                    ((this.dgv_EpxMonitoring.Rows[e.RowIndex].Cells[e.ColumnIndex] is ProgramatorLX.Forms.DataGridViewDisableCheckBoxCell) &&
                     ((ProgramatorLX.Forms.DataGridViewDisableCheckBoxCell)this.dgv_EpxMonitoring.Rows[e.RowIndex].Cells[e.ColumnIndex]).ForceReadOnly)) {
                    e.PaintBackground(e.ClipBounds, true);
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Enables the voltage numeric only while the checkbox is ticked. SetModelData stores its
        /// value only in that state.
        /// </summary>
        private void chk_PowerVoltageSleep_CheckedChanged(object sender, EventArgs e) {
            this.num_PowerVoltageSleep.Enabled = this.chk_PowerVoltageSleep.Checked;
        }
    }
}
