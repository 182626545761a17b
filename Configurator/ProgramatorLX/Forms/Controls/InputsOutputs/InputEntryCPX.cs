/*
 * Provides one editable row for a CPX input line: a UserControl whose controls hold the line's
 * name, input mode, response type, interlocking, sensitivity and delay settings. A constructor
 * fixes the line number and device flags, then InitEntry trims the input-mode list, fills the
 * response-type list from resources and applies defaults. LoadDeviceData copies a CPXInputModel
 * into the controls and SaveDeviceData writes them back; sensitivity and zone mode are exchanged
 * only for lines numbered 7 or below. Event handlers keep dependent controls consistent, SetLocale
 * reapplies localized texts, and key events are passed to an external FocusChanger for focus
 * movement.
 */
using FocusChanger = Configurator.Common.FocusChanger;
using TextBoxWithByteLimit = Configurator.Forms.TextBoxWithByteLimit;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using ProgramatorLX.Model;
using System.Globalization;
using System.Resources;
using ProgramatorLX.Tabs.Cpx;
using ProgramatorLX.Common;
namespace ProgramatorLX.Forms.Controls.InputsOutputs
{
    public class InputEntryCPX : UserControl
    {
        #region Private fields and properties
        /// <summary>
        /// Pairs a response-type code with its display text; ToString returns the text, so the
        /// ComboBox shows the text while Id keeps the code even when optional entries 8 to 11 are
        /// left out of the list.
        /// </summary>
        private class ResponseTypeItem
        {
            private int val;
            private String Text { get; set; }
            public int Id
            {
                get { return val; }
            }
            public ResponseTypeItem(int id, String text)
            {
                val = id;
                Text = text;
            }
            public override String ToString()
            {
                return Text;
            }
        }
        /// <summary>
        /// Localized label text captured before labelLineId is overwritten with "id.", used as the
        /// prefix of the default line name.
        /// </summary>
        string standardName = "";
        #endregion
        #region Public properties
        /// <summary>
        /// Line number of this row; the constructors also copy it into TabIndex.
        /// </summary>
        public int LineId { get; set; }
        public FocusChanger FocusChanger { get; set; }
        public bool isSelected;
        /// <summary>
        /// Set to true whenever the line-name box loses focus, whether or not the text was edited.
        /// </summary>
        public bool isChanged;
        #endregion
        #region Private fileds
        // mixed Input Mode in MB
        private bool isMixedInput;
        private bool isInputWiLess;
        private bool isCortexDevice;
        private bool isWiLessDevice;
        private bool isWaterLeakageAvailable;
        #endregion
        #region Constructors
        /// <summary>
        /// Runs InitializeComponent before anything else, because the default name and standardName
        /// are read from the resource-loaded label and text box.
        /// </summary>
        public InputEntryCPX(int id, bool mixedMode, bool cortex, bool wiLess, bool isWaterLeakageAvailable)
        {
            InitializeComponent();
            // With label text T and id 3, an empty name box becomes "T 3".
            if (tbLineName.Text == "")
            {
                tbLineName.Text = labelLineId.Text + " " + id.ToString();
            }
            // The label holds its resource text at this point; the check keeps standardName from
            // ever capturing a numbered form such as "3.".
            if (!labelLineId.Text.Contains("."))
            {
                standardName = labelLineId.Text;
            }
            labelLineId.Text = id + ".";
            LineId = id;
            this.TabIndex = id;
            isMixedInput = mixedMode;
            isCortexDevice = cortex;
            isWiLessDevice = wiLess;
            // Lines numbered above 7 are isInputWiLess lines and have no sensitivity setting; this
            // must be set before InitEntry, which relies on it to keep the last input mode.
            if (id > 7)
            {
                isInputWiLess = true;
                numSensitivity.Visible = false;
            }
            this.isWaterLeakageAvailable = isWaterLeakageAvailable;
            InitEntry();
        }
        /// <summary>
        /// Leaves isMixedInput false, so for lines numbered 7 or below InitEntry removes the last
        /// input mode.
        /// </summary>
        public InputEntryCPX(int id, bool cortex, bool wiLess, bool isWaterLeakageAvailable)
        {
            InitializeComponent();
            if (tbLineName.Text == "")
            {
                tbLineName.Text = labelLineId.Text + " " + id.ToString();
            }
            if (!labelLineId.Text.Contains("."))
            {
                standardName = labelLineId.Text;
            }
            labelLineId.Text = id + ".";
            LineId = id;
            this.TabIndex = id;
            isCortexDevice = cortex;
            isWiLessDevice = wiLess;
            if (id > 7)
            {
                isInputWiLess = true;
                numSensitivity.Visible = false;
            }
            this.isWaterLeakageAvailable = isWaterLeakageAvailable;
            InitEntry();
        }
        #endregion
        /// <summary>
        /// Initializes the entry.
        /// </summary>
        private void InitEntry()
        {
            // Drops input mode 6 unless the device is in mixed mode or the line is isInputWiLess;
            // lines above 7 always keep it, which is why index 6 can be selected for them below.
            if (!isMixedInput && !isInputWiLess)
            {
                cbInputMode.Items.RemoveAt(cbInputMode.Items.Count - 1);
            }
            if (LineId > 7)
            {
                isInputWiLess = true;
                numSensitivity.Visible = false;
                cbInputMode.SelectedIndex = 6; // Ustawienie w WSO
                cbInputMode.Enabled = false;
            }
            else
            {
                isInputWiLess = false;
                numSensitivity.Visible = true;
                cbInputMode.SelectedIndex = 2; // Ustawienie w WSO
                cbInputMode.Enabled = true;
            }
            // The list is rebuilt before choosing index 1, so the selection refers to
            // ResponseTypeItem entries rather than the designer's plain strings.
            SetResponseTypeList();
            // The handler is attached again at this point, so this assignment runs it: index 1
            // sets the delay to 20 and enables the delay and both arming checkboxes.
            comboResponseType.SelectedIndex = 1;
            numDisruptions.Value = 10; // 10 Disruptions
            checkIsEnabled.Checked = true;
            checkIsPermanent.Checked = false;
            checkIgnDurArm.Checked = true; // Ustawienie w WSO
            checkAlarmWArmed.Checked = false; // Ustawienie w WSO
            checkBlockAfterTime.Checked = false; // Ustawienie w WSO
        }
        /// <summary>
        /// Sets the list of response types taking in consideration the capabilities list.
        /// </summary>
        private void SetResponseTypeList()
        {
            ComponentResourceManager resources = new ComponentResourceManager(GetType());
            // Item texts come from the thread's CurrentCulture, not from the culture passed to
            // SetLocale.
            CultureInfo cu = System.Threading.Thread.CurrentThread.CurrentCulture;
            int previousSelectedIndex = comboResponseType.SelectedIndex;
            comboResponseType.SelectedIndexChanged -= comboResponseType_SelectedIndexChanged;
            comboResponseType.Items.Clear();
            // Codes 0 to 7 are always added first and in order, so for them the list index equals
            // the Id; the handler relies on this when it tests indices 1 and 5. Key
            // "comboResponseType.Items" has no suffix for item 0.
            for (int i = 0; i < 8; i++)
            {
                comboResponseType.Items.Add(new ResponseTypeItem(i, resources.GetString("comboResponseType.Items" + (i > 0 ? i.ToString() : ""), cu)));
            }
            // Optional codes follow the fixed eight; for a device that is isWiLessDevice but not
            // Cortex, code 10 sits at index 8.
            if (isCortexDevice)
            {
                comboResponseType.Items.Add(new ResponseTypeItem(8, resources.GetString("comboResponseType.Items8", cu)));
                comboResponseType.Items.Add(new ResponseTypeItem(9, resources.GetString("comboResponseType.Items9", cu)));
            }
            if (isWiLessDevice)
            {
                comboResponseType.Items.Add(new ResponseTypeItem(10, resources.GetString("comboResponseType.Items10", cu)));
            }
            if (isWaterLeakageAvailable)
            {
                comboResponseType.Items.Add(new ResponseTypeItem(11, resources.GetString("comboResponseType.Items11", cu)));
            }
            // The handler is detached while the list is rebuilt and the index restored, so the
            // delay and checkboxes keep their current values.
            comboResponseType.SelectedIndex = previousSelectedIndex;
            comboResponseType.SelectedIndexChanged += comboResponseType_SelectedIndexChanged;
        }
        /// <summary>
        /// Sets the locale using specified cultureinfo.
        /// </summary>
        /// <param name="cul">The cultureinfo.</param>
        public void SetLocale(CultureInfo cul)
        {
            ComponentResourceManager resources = new ComponentResourceManager(GetType());
            SuspendLayout();
            // Reapplies layout and texts for the control itself and its direct children only; the
            // combo item lists are rebuilt separately below.
            resources.ApplyResources(this, "$this", cul);
            foreach (Control control in this.Controls)
            {
                resources.ApplyResources(control, control.Name, cul);
            }

            /// It gets list of items in particular combobox and then gets Text for each element using ResourceManager
            /// After that combobox have right texts to elements
            SetResponseTypeList();
            updateCmbTexts(resources, cul, cbInputMode, "cbInputMode");

            // The default name is replaced only when the box still holds the old default; for
            // example, old prefix P, new prefix Q and LineId 4 turn "P 4" into "Q 4", while a
            // user-entered name is left alone.
            string tmpString = standardName;
            standardName = resources.GetString("labelLineId.Text", cul);
            if (tbLineName.Text == tmpString + " " + LineId)
            {
                tbLineName.Text = standardName + " " + LineId.ToString();
            }
            labelLineId.Text = LineId + ".";
            // Recomputed because reapplying resources may reset the enabled state set by the
            // checkbox handlers.
            numDisruptions.Enabled = checkIsEnabled.Checked && !checkIsPermanent.Checked;
            ResumeLayout();
        }
        /// <summary>
        /// Updates the texts in combobox (cbInputMode etc.).
        /// </summary>
        /// <param name="resources">The resources is used to get all items in combobox.</param>
        /// <param name="cu">The culture info. It is only need to ApplyResource method. Without that method has English texts.</param>
        /// <param name="control">The control.</param>
        /// <param name="controlName">Name of the control is needed to get Resource from other combobox. 
        /// Without that method gets resources from this combobox.</param>
        private void updateCmbTexts(ComponentResourceManager resources, CultureInfo cu, ComboBox control, String controlName)
        {
            // Get count of elements in combobox
            int itemsCount = control.Items.Count;
            // Reloads exactly as many keys as the list currently holds, so an input mode removed
            // by InitEntry stays removed. GetString is called without the culture, so the current
            // UI culture decides the texts.
            int previousSelectedIndex = control.SelectedIndex;
            // and clear this
            control.Items.Clear();
            object[] obje = new object[itemsCount];
            for (int i = 0; i < itemsCount; i++)
            {
                string resource = resources.GetString(controlName + ".Items" + ((i > 0) ? i.ToString() : ""));
                obje[i] = resource;
            }
            control.Items.AddRange(obje);
            // Clear deselects the item, so the index is restored afterwards; with cbInputMode this
            // runs its handler again and recomputes the sensitivity state.
            control.SelectedIndex = previousSelectedIndex;
        }
        /// <summary>
        /// Text in form name that contains text must be adjusted to format
        /// It removes not displayed chars
        /// </summary>
        private void CorrectTextFormat()
        {
            if (tbLineName.Text == "")
            {
                // An empty name falls back to the default "standardName LineId".
                tbLineName.Text = standardName + " " + LineId;
            }
            else
            {
                // The limit is measured in UTF-8 bytes, not characters, so names with multi-byte
                // characters are cut after fewer characters.
                byte[] messageBytes = Encoding.UTF8.GetBytes(tbLineName.Text);
                /// If a text has got more than 30 bytes then it's truncated.
                if (messageBytes.Length > 30)
                {
                    Encoding utfEncoder = new UTF8Encoding();
                    // Holds the 30 kept bytes plus a zero byte, which decodes as a NUL character
                    // at the end of the text; for example, a 40-byte ASCII name becomes its first
                    // 30 characters followed by that character.
                    byte[] chars = new byte[30 + 1];
                    // first 30 bytes are copied
                    for (int i = 0; i < 30; i++)
                    {
                        chars[i] = messageBytes[i];
                    }
                    // and next char must be null to end this string
                    chars[30] = 0x00;
                    tbLineName.Text = utfEncoder.GetString(chars);
                }
            }
            // Clears any selection left by the text change so the caret returns to the start.
            tbLineName.SelectionStart = tbLineName.SelectionLength = 0;
        }
        public void LoadDeviceData(CPXInputModel inputModel)
        {
            // Selects the item with a matching Id, which works whatever index it sits at; if no
            // item matches, the current selection stays.
            foreach (ResponseTypeItem item in comboResponseType.Items)
            {
                if (item.Id == inputModel.ResponseType)
                {
                    // Changing the selection runs comboResponseType_SelectedIndexChanged, which
                    // sets default delay and checkbox values; the model values assigned below are
                    // written after it, so they take precedence.
                    comboResponseType.SelectedItem = item;
                }
            }
            checkAlarmWArmed.Checked = inputModel.AlarmAfterTimeForExit;
            numDelay.Value = inputModel.Delay;
            numDisruptions.Value = inputModel.Disruptions;
            checkIgnDurArm.Checked = inputModel.IgnoreDuringArming;
            checkIsEnabled.Checked = inputModel.InterlockingEnabled;
            checkIsPermanent.Checked = inputModel.InterlockingPermanent;
            // A null or empty stored name keeps the default name built by the constructor.
            if (inputModel.LineName != null && inputModel.LineName != "")
            {
                tbLineName.Text = inputModel.LineName;
            }
            tbLineName.Enabled = inputModel.LineNameEditable;
            checkBlockAfterTime.Checked = inputModel.BlockAfterTimeForExit;
            // Lines above 7 keep input mode 6 and the hidden sensitivity control from InitEntry.
            if(!isInputWiLess)
            {
                numSensitivity.Value = inputModel.Sensitivity;
                cbInputMode.SelectedIndex = inputModel.ZoneMode;
            }
        }
        public void SaveDeviceData(ref CPXInputModel inputModel)
        {
            // Przypisanie do obiektu danych zaalarmowanej linii
            // Obiekt modelu danych linii jest wskaźnikiem do elementu w obiekcie modelu danych centrali
            inputModel.AlarmAfterTimeForExit = checkAlarmWArmed.Checked;
            inputModel.Delay = numDelay.Value;
            inputModel.Disruptions = numDisruptions.Value;
            inputModel.IgnoreDuringArming = checkIgnDurArm.Checked;
            inputModel.InterlockingEnabled = checkIsEnabled.Checked;
            inputModel.InterlockingPermanent = checkIsPermanent.Checked;
            // The code saved is the item's Id, not its list index, so optional types keep their
            // codes however many precede them.
            ResponseTypeItem tmpItem = comboResponseType.SelectedItem as ResponseTypeItem;
            inputModel.ResponseType = tmpItem.Id;
            inputModel.BlockAfterTimeForExit = checkBlockAfterTime.Checked;
            // GetLineName returns null for an unchanged default name, which LoadDeviceData later
            // treats as "keep the default".
            inputModel.LineName = this.GetLineName();
            if(!isInputWiLess)
            {
                inputModel.Sensitivity = numSensitivity.Value;
                inputModel.ZoneMode = cbInputMode.SelectedIndex;
            }
        }
        #region Event handlers
        /// <summary>
        /// Interlocking enabled and permanent exclude each other: checking one disables the other,
        /// and the disruption count is editable only when enabled is checked and permanent is not.
        /// </summary>
        private void checkIsEnabled_CheckedChanged(object sender, EventArgs e)
        {
            numDisruptions.Enabled = checkIsEnabled.Checked && !checkIsPermanent.Checked;
            checkIsPermanent.Enabled = !checkIsEnabled.Checked;
        }
        private void checkIsPermanent_CheckedChanged(object sender, EventArgs e)
        {
            numDisruptions.Enabled = checkIsEnabled.Checked && !checkIsPermanent.Checked;
            checkIsEnabled.Enabled = !checkIsPermanent.Checked;
        }
        /// <summary>
        /// Runs on every selection change, including those made by LoadDeviceData and InitEntry,
        /// and overwrites the delay value and the arming checkboxes.
        /// </summary>
        private void comboResponseType_SelectedIndexChanged(object sender, EventArgs e)
        {
            /// Jeżeli wybrany jest typ Entrance lub Entrance 2 to ustawiane jest Delay = 20.
            /// Jeżeli wybrany jest typ PIR to ustawiane jest Delay na 0 i blokowany jest checkbox
            /// z uzbrojonym - zgodnie z dokumentacją
            ResponseTypeItem selectedItem = comboResponseType.SelectedItem as ResponseTypeItem;
            // Falls back to the index when the item is not a ResponseTypeItem, as with the
            // designer's plain-string items before the list is first rebuilt.
            int selectedId = selectedItem != null ? selectedItem.Id : comboResponseType.SelectedIndex;
            // Indices 1 and 5 are tested by position; because codes 0 to 7 are listed at their own
            // index, this matches codes 1 and 5.
            if (comboResponseType.SelectedIndex == 1 || comboResponseType.SelectedIndex == 5)
            {
                numDelay.Enabled = true;
                numDelay.Value = 20;
                checkAlarmWArmed.Enabled = true;
                checkIgnDurArm.Enabled = true;
            }
            else if (selectedId == 8)
            {
                numDelay.Enabled = false;
                numDelay.Value = 0;
                checkAlarmWArmed.Checked = false;
                checkAlarmWArmed.Enabled = false;
                checkIgnDurArm.Checked = false;
                checkIgnDurArm.Enabled = false;
            }
            else if (selectedId == 9)
            {
                numDelay.Enabled = true;
                numDelay.Value = 20;
                checkAlarmWArmed.Checked = false;
                checkAlarmWArmed.Enabled = false;
                checkIgnDurArm.Checked = false;
                checkIgnDurArm.Enabled = false;
            }
            else
            {
                numDelay.Enabled = false;
                numDelay.Value = 0;
                checkAlarmWArmed.Enabled = true;
                checkIgnDurArm.Enabled = true;
            }
        }
        private void cbInputMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Jeżeli wybrane wejścia mixed to czułość jest wyszarzona
            if(cbInputMode.SelectedIndex == 6)
            {
                numSensitivity.Enabled = false;
            }
            else
            {
                numSensitivity.Enabled = true;
            }
        }
        private void tbLineName_Leave(object sender, EventArgs e)
        {
            // Runs CorrectTextFormat each time the box loses focus, so the 30-byte limit and the
            // empty-name default apply to every edit.
            isChanged = true;
            CorrectTextFormat();
        }
        private void KeyDownTable(object sender, KeyEventArgs e)
        {
            // FocusChanger must be assigned before the user presses keys in the row; when it moves
            // focus, the key is marked handled so the control does not process it too.
            if (FocusChanger.ChangeFocus(sender as Control, e.KeyCode))
                e.Handled = true;
        }

		private void PreviewKeyDownComboBox(object sender, PreviewKeyDownEventArgs e)
		{
			// Marking the key as an input key makes the control receive it instead of the form
			// using it for dialog navigation; this handler is attached to both combo boxes and
			// numeric fields.
			if(FocusChanger.OwnComboBoxMove(e.KeyCode))
				e.IsInputKey = true;
		}

		private void PreviewKeyDownCheckBox(object sender, PreviewKeyDownEventArgs e)
		{
			if (FocusChanger.OwnCheckBoxMove(e.KeyCode))
				e.IsInputKey = true;
		}
		#endregion
		#region Code editor generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputEntryCPX));
			this.numDelay = new System.Windows.Forms.NumericUpDown();
			this.numSensitivity = new System.Windows.Forms.NumericUpDown();
			this.numDisruptions = new System.Windows.Forms.NumericUpDown();
			this.checkIgnDurArm = new System.Windows.Forms.CheckBox();
			this.checkAlarmWArmed = new System.Windows.Forms.CheckBox();
			this.checkIsPermanent = new System.Windows.Forms.CheckBox();
			this.checkIsEnabled = new System.Windows.Forms.CheckBox();
			this.cbInputMode = new System.Windows.Forms.ComboBox();
			this.comboResponseType = new System.Windows.Forms.ComboBox();
			this.labelLineId = new System.Windows.Forms.Label();
			this.checkBlockAfterTime = new System.Windows.Forms.CheckBox();
			this.tbLineName = new Configurator.Forms.TextBoxWithByteLimit();
			((System.ComponentModel.ISupportInitialize)(this.numDelay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numSensitivity)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numDisruptions)).BeginInit();
			this.SuspendLayout();
			// 
			// numDelay
			// 
			resources.ApplyResources(this.numDelay, "numDelay");
			this.numDelay.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			this.numDelay.Name = "numDelay";
			this.numDelay.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
			this.numDelay.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownComboBox);
			// 
			// numSensitivity
			// 
			resources.ApplyResources(this.numSensitivity, "numSensitivity");
			this.numSensitivity.Maximum = new decimal(new int[] {
            600000,
            0,
            0,
            0});
			this.numSensitivity.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.numSensitivity.Name = "numSensitivity";
			this.numSensitivity.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.numSensitivity.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
			this.numSensitivity.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownComboBox);
			// 
			// numDisruptions
			// 
			resources.ApplyResources(this.numDisruptions, "numDisruptions");
			this.numDisruptions.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
			this.numDisruptions.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numDisruptions.Name = "numDisruptions";
			this.numDisruptions.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numDisruptions.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
			this.numDisruptions.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownComboBox);
			// 
			// checkIgnDurArm
			// 
			resources.ApplyResources(this.checkIgnDurArm, "checkIgnDurArm");
			this.checkIgnDurArm.Name = "checkIgnDurArm";
			this.checkIgnDurArm.UseVisualStyleBackColor = true;
			this.checkIgnDurArm.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
			this.checkIgnDurArm.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownCheckBox);
			// 
			// checkAlarmWArmed
			// 
			resources.ApplyResources(this.checkAlarmWArmed, "checkAlarmWArmed");
			this.checkAlarmWArmed.Name = "checkAlarmWArmed";
			this.checkAlarmWArmed.UseVisualStyleBackColor = true;
			this.checkAlarmWArmed.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
			this.checkAlarmWArmed.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownCheckBox);
			// 
			// checkIsPermanent
			// 
			resources.ApplyResources(this.checkIsPermanent, "checkIsPermanent");
			this.checkIsPermanent.Name = "checkIsPermanent";
			this.checkIsPermanent.UseVisualStyleBackColor = true;
			this.checkIsPermanent.CheckedChanged += new System.EventHandler(this.checkIsPermanent_CheckedChanged);
			this.checkIsPermanent.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
			this.checkIsPermanent.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownCheckBox);
			// 
			// checkIsEnabled
			// 
			resources.ApplyResources(this.checkIsEnabled, "checkIsEnabled");
			this.checkIsEnabled.Name = "checkIsEnabled";
			this.checkIsEnabled.UseVisualStyleBackColor = true;
			this.checkIsEnabled.CheckedChanged += new System.EventHandler(this.checkIsEnabled_CheckedChanged);
			this.checkIsEnabled.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
			this.checkIsEnabled.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownCheckBox);
			// 
			// cbInputMode
			// 
			this.cbInputMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbInputMode.FormattingEnabled = true;
			this.cbInputMode.Items.AddRange(new object[] {
            resources.GetString("cbInputMode.Items"),
            resources.GetString("cbInputMode.Items1"),
            resources.GetString("cbInputMode.Items2"),
            resources.GetString("cbInputMode.Items3"),
            resources.GetString("cbInputMode.Items4"),
            resources.GetString("cbInputMode.Items5"),
            resources.GetString("cbInputMode.Items6")});
			resources.ApplyResources(this.cbInputMode, "cbInputMode");
			this.cbInputMode.Name = "cbInputMode";
			this.cbInputMode.SelectedIndexChanged += new System.EventHandler(this.cbInputMode_SelectedIndexChanged);
			this.cbInputMode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
			this.cbInputMode.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownComboBox);
			// 
			// comboResponseType
			// 
			this.comboResponseType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboResponseType.FormattingEnabled = true;
			this.comboResponseType.Items.AddRange(new object[] {
            resources.GetString("comboResponseType.Items"),
            resources.GetString("comboResponseType.Items1"),
            resources.GetString("comboResponseType.Items2"),
            resources.GetString("comboResponseType.Items3"),
            resources.GetString("comboResponseType.Items4"),
            resources.GetString("comboResponseType.Items5"),
            resources.GetString("comboResponseType.Items6"),
            resources.GetString("comboResponseType.Items7"),
            resources.GetString("comboResponseType.Items8"),
            resources.GetString("comboResponseType.Items9"),
            resources.GetString("comboResponseType.Items10"),
            resources.GetString("comboResponseType.Items11")});
			resources.ApplyResources(this.comboResponseType, "comboResponseType");
			this.comboResponseType.Name = "comboResponseType";
			this.comboResponseType.SelectedIndexChanged += new System.EventHandler(this.comboResponseType_SelectedIndexChanged);
			this.comboResponseType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
			this.comboResponseType.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownComboBox);
			// 
			// labelLineId
			// 
			resources.ApplyResources(this.labelLineId, "labelLineId");
			this.labelLineId.Name = "labelLineId";
			// 
			// checkBlockAfterTime
			// 
			resources.ApplyResources(this.checkBlockAfterTime, "checkBlockAfterTime");
			this.checkBlockAfterTime.Name = "checkBlockAfterTime";
			this.checkBlockAfterTime.UseVisualStyleBackColor = true;
			this.checkBlockAfterTime.CheckedChanged += new System.EventHandler(this.checkIsPermanent_CheckedChanged);
			this.checkBlockAfterTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
			this.checkBlockAfterTime.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownCheckBox);
			// 
			// tbLineName
			// 
			resources.ApplyResources(this.tbLineName, "tbLineName");
			this.tbLineName.Name = "tbLineName";
			this.tbLineName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownTable);
			this.tbLineName.Leave += new System.EventHandler(this.tbLineName_Leave);
			this.checkIsEnabled.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PreviewKeyDownCheckBox);
			// 
			// InputEntryCPX
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tbLineName);
			this.Controls.Add(this.numDelay);
			this.Controls.Add(this.numSensitivity);
			this.Controls.Add(this.numDisruptions);
			this.Controls.Add(this.checkIgnDurArm);
			this.Controls.Add(this.checkAlarmWArmed);
			this.Controls.Add(this.checkBlockAfterTime);
			this.Controls.Add(this.checkIsPermanent);
			this.Controls.Add(this.checkIsEnabled);
			this.Controls.Add(this.cbInputMode);
			this.Controls.Add(this.comboResponseType);
			this.Controls.Add(this.labelLineId);
			this.Name = "InputEntryCPX";
			((System.ComponentModel.ISupportInitialize)(this.numDelay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numSensitivity)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numDisruptions)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }
        #endregion
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.NumericUpDown numSensitivity;
        private System.Windows.Forms.NumericUpDown numDisruptions;
        private System.Windows.Forms.CheckBox checkIsPermanent;
        private System.Windows.Forms.CheckBox checkIsEnabled;
        /// <summary>
        /// Filled with strings by InitializeComponent, then replaced by ResponseTypeItem objects in
        /// SetResponseTypeList.
        /// </summary>
        private System.Windows.Forms.ComboBox comboResponseType;
        private System.Windows.Forms.Label labelLineId;
        private System.Windows.Forms.ComboBox cbInputMode;
        private System.Windows.Forms.NumericUpDown numDelay;
        private System.Windows.Forms.CheckBox checkAlarmWArmed;
        private System.Windows.Forms.CheckBox checkIgnDurArm;
        private System.Windows.Forms.CheckBox checkBlockAfterTime;
        private TextBoxWithByteLimit tbLineName;
        #endregion
        /// <summary>
        /// It is used in FocusChanger
        /// </summary>
        /// <returns>Array of controls</returns>
        internal Control[] GetControls()
        {
            // Lists the row's editable controls for FocusChanger; labelLineId is not included.
            return new Control[] { tbLineName, cbInputMode, comboResponseType, checkIsEnabled, numDisruptions, 
                                   checkIsPermanent, checkBlockAfterTime, numSensitivity, numDelay, checkAlarmWArmed, 
                                   checkIgnDurArm };
        }
        public string GetLineName()
        {
            // The default name checked here comes from the resources of
            // ProgramatorLX.Tabs.Cpx.InputsOutputs ("cblPartInput.Text"), not from this control's
            // standardName, read in the current UI culture.
            var manager = new System.ComponentModel.ComponentResourceManager(typeof(ProgramatorLX.Tabs.Cpx.InputsOutputs));
            // For example, prefix P and LineId 5: text "P 5" returns null, while any other text is
            // returned unchanged.
            if (tbLineName.Text == (manager.GetString("cblPartInput.Text") + " " + LineId))
            {
                return null;
            }
            else
            {
                return tbLineName.Text;
            }
        }
    }
}
