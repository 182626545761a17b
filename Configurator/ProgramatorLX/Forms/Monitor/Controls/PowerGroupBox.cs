/*
 * Shows power sources as a six-column, two-row grid of status buttons and bar meters inside a
 * group box. InitializeComponent builds the grid with one source per column. The With* properties
 * then show or hide a source by setting its column width and the visibility of its controls, so
 * they can only run after the grid exists. getButton returns some of the buttons by index, and
 * SetLocale reapplies localised resources to the control, the group box and the grid's children.
 */
using Configurator.Forms;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;
using System.Threading;

namespace ProgramatorLX.Forms.Monitor.Controls
{
  public class PowerGroupBox : UserControl, IControls
  {
    /// <summary>
    /// Column positions in tlpPower. AC_INDEX to CHARGER_INDEX run from 0 to 5 with no gaps, one
    /// column per source.
    /// </summary>
    const int AC_INDEX = 0;
    const int DC_INDEX = 1;
    const int BAT_INDEX = 2;
    const int BAT2_INDEX = 3;
    const int PSTN_INDEX = 4;
    const int CHARGER_INDEX = 5;

    /// <summary>
    /// Built from GetType(), so a derived control reads the resources of its own type.
    /// </summary>
    protected ComponentResourceManager resManager;
    protected CultureInfo currentCul;

    bool withAC;
    bool withBAT;
    bool withBAT2;
    bool withDC;
    bool withPSTN;
    bool withCharger;

    private IContainer components;
    private GroupBox grpPower;
    private Button btnAC;
    public Button btnDC;
    public ProgressBarColoredBarsWithMarker prgDC;
    private TableLayoutPanel tlpPower;
    public ProgressBarColoredBarsWithMarker prgBattery;
    public ProgressBarColoredBarsWithMarker prgAC;
    public Button btnBAT;
    public Button btnBAT2;
    public Button btnPSTN;
    public Button btnCharger;
    public Button btnCharging;
    public ProgressBarGradient prgBattery2;

    /// <summary>
    /// Controls keep the designer layout; only WithBAT2 and WithDC go through their setters here,
    /// so only their columns collapse and their controls hide.
    /// </summary>
    public PowerGroupBox()
    {
      InitializeComponent();

      resManager = new ComponentResourceManager(GetType());
      currentCul = Thread.CurrentThread.CurrentUICulture;

      withAC = true;
      withBAT = true;
      // The setters touch tlpPower.ColumnStyles, so they must run after InitializeComponent.
      WithBAT2 = false;
      withCharger = true;
      withPSTN = true;
      WithDC = false;
    }

    /// <summary>
    /// Each *_INDEX constant must match the column the control is added to in InitializeComponent.
    /// The column widths are percentages shared in proportion to their total. With AC, BAT and PSTN
    /// at 25 and the charger at 40, the total is 115, so the charger column gets about 35%.
    /// </summary>
    public bool WithAC
    {
      set
      {
        // A 0% column takes no space, so the remaining sources close up.
        tlpPower.ColumnStyles[AC_INDEX] =
          new ColumnStyle(SizeType.Percent, value ? 25 : 0);
        // The chained assignment runs right to left: it stores the flag first, then gives both
        // controls in the column the same visibility.
        btnAC.Visible = prgAC.Visible = withAC = value;
      }
      get
      {
        return withAC;
      }
    }

    public bool WithBAT
    {
      set
      {
        tlpPower.ColumnStyles[BAT_INDEX] =
          new ColumnStyle(SizeType.Percent, value ? 25 : 0);
        btnBAT.Visible = prgBattery.Visible = withBAT = value;
      }
      get
      {
        return withBAT;
      }
    }

    public bool WithBAT2
    {
      set
      {
        tlpPower.ColumnStyles[BAT2_INDEX] =
          new ColumnStyle(SizeType.Percent, value ? 25 : 0);
        btnBAT2.Visible = prgBattery2.Visible = withBAT2 = value;
      }
      get
      {
        return withBAT2;
      }
    }

    public bool WithDC
    {
      set
      {
        tlpPower.ColumnStyles[DC_INDEX] =
          new ColumnStyle(SizeType.Percent, value ? 25 : 0);
        btnDC.Visible = prgDC.Visible = withDC = value;
      }
      get
      {
        return withDC;
      }
    }

    public bool WithPSTN
    {
      set
      {
        // Unlike the other setters, this one leaves column 4's width unchanged and only hides or
        // shows btnPSTN.
        btnPSTN.Visible = withPSTN = value;
      }
      get
      {
        return withPSTN;
      }
    }

    public bool WithCharger
    {
      set
      {
        // This restores 40, the width InitializeComponent gives this column, rather than the 25
        // used by the other sources.
        tlpPower.ColumnStyles[CHARGER_INDEX] =
          new ColumnStyle(SizeType.Percent, value ? 40 : 0);
        // Both buttons sit in column 5, one in each row, so they are hidden or shown together.
        btnCharger.Visible = btnCharging.Visible = withCharger = value;
      }
      get
      {
        return withCharger;
      }
    }

    /// <summary>
    /// Any index not matched below returns null, so callers must check.
    /// </summary>
    public Button getButton(int index)
    {
      switch (index)
      {
        case DC_INDEX:
          // The result follows the last WithBAT value: btnBAT when it is true, otherwise btnBAT2.
          return withBAT ? btnBAT : btnBAT2;
        case BAT_INDEX:
          return btnAC;
        case BAT2_INDEX:
          return btnPSTN;
        default:
          return null;
      }
    }

    public void SetLocale(CultureInfo cul)
    {
      currentCul = cul;

      // All resources are applied before a single layout pass.
      SuspendLayout();

      // "$this" is the resource key the Windows Forms designer uses for the control itself.
      resManager.ApplyResources(this, "$this", cul);
      resManager.ApplyResources(grpPower, grpPower.Name, cul);

      // Only direct children of tlpPower are localised, matched by Name.
      foreach (Control c in tlpPower.Controls)
        resManager.ApplyResources(c, c.Name, cul);

      ResumeLayout();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Each Controls.Add call places a control at (column, row), with buttons in row 0 and bars in
    /// row 1. The columns must match the *_INDEX constants used by the With* setters. All six
    /// column styles must be added here before any setter indexes ColumnStyles.
    /// </summary>
    private void InitializeComponent()
    {
      ProgressBarColoredBarsWithMarker.ColorPercentPair colorPercentPair1 = new ProgressBarColoredBarsWithMarker.ColorPercentPair();
      ProgressBarColoredBarsWithMarker.ColorPercentPair colorPercentPair2 = new ProgressBarColoredBarsWithMarker.ColorPercentPair();
      ProgressBarColoredBarsWithMarker.ColorPercentPair colorPercentPair3 = new ProgressBarColoredBarsWithMarker.ColorPercentPair();
      ProgressBarColoredBarsWithMarker.ColorPercentPair colorPercentPair4 = new ProgressBarColoredBarsWithMarker.ColorPercentPair();
      grpPower = new GroupBox();
      tlpPower = new TableLayoutPanel();
      btnCharging = new Button();
      btnCharger = new Button();
      btnPSTN = new Button();
      prgBattery2 = new ProgressBarGradient();
      btnBAT2 = new Button();
      btnBAT = new Button();
      prgDC = new ProgressBarColoredBarsWithMarker();
      btnDC = new Button();
      prgAC = new ProgressBarColoredBarsWithMarker();
      btnAC = new Button();
      prgBattery = new ProgressBarColoredBarsWithMarker();
      grpPower.SuspendLayout();
      tlpPower.SuspendLayout();
      SuspendLayout();
      //
      // grpPower
      //
      grpPower.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      grpPower.Controls.Add(tlpPower);
      grpPower.Location = new Point(0, 0);
      grpPower.Name = "grpPower";
      grpPower.Size = new Size(364, 128);
      grpPower.TabIndex = 0;
      grpPower.TabStop = false;
      grpPower.Text = "Zasilanie";
      //
      // tlpPower
      //
      tlpPower.ColumnCount = 6;
      tlpPower.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
      tlpPower.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
      tlpPower.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
      tlpPower.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
      tlpPower.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
      tlpPower.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
      tlpPower.Controls.Add(btnCharging, 5, 1);
      tlpPower.Controls.Add(btnCharger, 5, 0);
      tlpPower.Controls.Add(btnPSTN, 4, 0);
      tlpPower.Controls.Add(prgBattery2, 3, 1);
      tlpPower.Controls.Add(btnBAT2, 3, 0);
      tlpPower.Controls.Add(btnBAT, 2, 0);
      tlpPower.Controls.Add(prgDC, 1, 1);
      tlpPower.Controls.Add(btnDC, 1, 0);
      tlpPower.Controls.Add(prgAC, 0, 1);
      tlpPower.Controls.Add(btnAC, 0, 0);
      tlpPower.Controls.Add(prgBattery, 2, 1);
      tlpPower.Dock = DockStyle.Fill;
      tlpPower.Location = new Point(3, 16);
      tlpPower.Name = "tlpPower";
      tlpPower.RowCount = 2;
      tlpPower.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
      tlpPower.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
      tlpPower.Size = new Size(358, 109);
      tlpPower.TabIndex = 1;
      //
      // btnCharging
      //
      btnCharging.BackColor = Color.Gainsboro;
      btnCharging.Dock = DockStyle.Fill;
      btnCharging.FlatStyle = FlatStyle.Flat;
      btnCharging.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
      btnCharging.ForeColor = Color.Black;
      btnCharging.Location = new Point(280, 55);
      btnCharging.Margin = new Padding(10, 1, 5, 1);
      btnCharging.Name = "btnCharging";
      btnCharging.Size = new Size(73, 53);
      btnCharging.TabIndex = 12;
      btnCharging.Text = "CHARGING";
      btnCharging.UseVisualStyleBackColor = false;
      //
      // btnCharger
      //
      btnCharger.BackColor = Color.Gainsboro;
      btnCharger.Dock = DockStyle.Fill;
      btnCharger.FlatStyle = FlatStyle.Flat;
      btnCharger.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
      btnCharger.ForeColor = Color.Black;
      btnCharger.Location = new Point(280, 1);
      btnCharger.Margin = new Padding(10, 1, 5, 1);
      btnCharger.Name = "btnCharger";
      btnCharger.Size = new Size(73, 52);
      btnCharger.TabIndex = 6;
      btnCharger.Text = "CHARGER";
      btnCharger.UseVisualStyleBackColor = false;
      //
      // btnPSTN
      //
      btnPSTN.BackColor = Color.Red;
      btnPSTN.Dock = DockStyle.Fill;
      btnPSTN.FlatStyle = FlatStyle.Flat;
      btnPSTN.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
      btnPSTN.ForeColor = Color.White;
      btnPSTN.Location = new Point(217, 1);
      btnPSTN.Margin = new Padding(1);
      btnPSTN.Name = "btnPSTN";
      btnPSTN.Size = new Size(52, 52);
      btnPSTN.TabIndex = 5;
      btnPSTN.Text = "PSTN";
      btnPSTN.UseVisualStyleBackColor = false;
      //
      // prgBattery2
      //
      prgBattery2.BackColor = SystemColors.ButtonFace;
      prgBattery2.BorderColor = Color.DimGray;
      prgBattery2.BorderType = BorderTypes.Single;
      prgBattery2.ColorProgressMax = Color.Lime;
      prgBattery2.ColorProgressMin = Color.Red;
      prgBattery2.DisplayProgress = false;
      prgBattery2.Dock = DockStyle.Fill;
      prgBattery2.ForeColor = Color.White;
      prgBattery2.GradientPercent = 100;
      prgBattery2.GradientType = ProgressBarGradient.GradientTypes.FullWidthGradient;
      prgBattery2.Location = new Point(165, 57);
      prgBattery2.Maximum = 100;
      prgBattery2.Minimum = 0;
      prgBattery2.Name = "prgBattery2";
      prgBattery2.RollBlockPercent = 20;
      prgBattery2.RollingType = RollingTypes.None;
      prgBattery2.RollTimer = 200;
      prgBattery2.Size = new Size(48, 49);
      prgBattery2.Step = 5;
      prgBattery2.TabIndex = 0;
      prgBattery2.Text = "0V";
      prgBattery2.TextAlign = TextAlignmentTypes.Center;
      prgBattery2.TextColorType = TextColorTypes.Automatic;
      prgBattery2.Value = 0;
      //
      // btnBAT2
      //
      btnBAT2.BackColor = Color.Red;
      btnBAT2.Dock = DockStyle.Fill;
      btnBAT2.FlatStyle = FlatStyle.Flat;
      btnBAT2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
      btnBAT2.ForeColor = Color.White;
      btnBAT2.Location = new Point(163, 1);
      btnBAT2.Margin = new Padding(1);
      btnBAT2.Name = "btnBAT2";
      btnBAT2.Size = new Size(52, 52);
      btnBAT2.TabIndex = 4;
      btnBAT2.Text = "BAT";
      btnBAT2.UseVisualStyleBackColor = false;
      //
      // btnBAT
      //
      btnBAT.BackColor = Color.Red;
      btnBAT.Dock = DockStyle.Fill;
      btnBAT.FlatStyle = FlatStyle.Flat;
      btnBAT.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
      btnBAT.ForeColor = Color.White;
      btnBAT.Location = new Point(109, 1);
      btnBAT.Margin = new Padding(1);
      btnBAT.Name = "btnBAT";
      btnBAT.Size = new Size(52, 52);
      btnBAT.TabIndex = 3;
      btnBAT.Text = "BAT";
      btnBAT.UseVisualStyleBackColor = false;
      //
      // prgDC
      //
      prgDC.BackColor = SystemColors.Control;
      prgDC.BorderColor = Color.Black;
      prgDC.BorderType = BorderTypes.Single;
      colorPercentPair1.Color = Color.OrangeRed;
      colorPercentPair1.ColorPercent = 20;
      colorPercentPair2.Color = Color.YellowGreen;
      colorPercentPair2.ColorPercent = 36;
      colorPercentPair3.Color = Color.LawnGreen;
      colorPercentPair3.ColorPercent = 84;
      colorPercentPair4.Color = Color.OrangeRed;
      colorPercentPair4.ColorPercent = 100;
      prgDC.ColorBlocksPercents = new ProgressBarColoredBarsWithMarker.ColorPercentPair[] {
        colorPercentPair1,
        colorPercentPair2,
        colorPercentPair3,
        colorPercentPair4};
      prgDC.ColorProgressMax = Color.White;
      prgDC.ColorProgressMin = Color.Blue;
      prgDC.DisplayProgress = false;
      prgDC.Dock = DockStyle.Fill;
      prgDC.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
      prgDC.ForeColor = SystemColors.Control;
      prgDC.Location = new Point(57, 57);
      prgDC.Maximum = 100;
      prgDC.Minimum = 0;
      prgDC.Name = "prgDC";
      prgDC.NumericFormat = "##.0";
      prgDC.NumericValue = new decimal(new int[] { 0, 0, 0, 0 });
      prgDC.RollBlockPercent = 20;
      prgDC.RollingType = RollingTypes.None;
      prgDC.RollTimer = 200;
      prgDC.ShowNumericValue = false;
      prgDC.Size = new Size(48, 49);
      prgDC.Step = 5;
      prgDC.TabIndex = 0;
      prgDC.Text = "progressBarColoredBarsWithMarker1";
      prgDC.TextAlign = TextAlignmentTypes.Center;
      prgDC.TextColorType = TextColorTypes.Automatic;
      prgDC.UnitName = "V";
      prgDC.Value = 0;
      //
      // btnDC
      //
      btnDC.BackColor = Color.Red;
      btnDC.Dock = DockStyle.Fill;
      btnDC.FlatStyle = FlatStyle.Flat;
      btnDC.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
      btnDC.ForeColor = Color.White;
      btnDC.Location = new Point(55, 1);
      btnDC.Margin = new Padding(1);
      btnDC.Name = "btnDC";
      btnDC.Size = new Size(52, 52);
      btnDC.TabIndex = 2;
      btnDC.Text = "DC";
      btnDC.UseVisualStyleBackColor = false;
      //
      // prgAC
      //
      prgAC.BackColor = SystemColors.Control;
      prgAC.BorderColor = Color.Black;
      prgAC.BorderType = BorderTypes.Single;
      prgAC.ColorBlocksPercents = new ProgressBarColoredBarsWithMarker.ColorPercentPair[] {
        colorPercentPair1,
        colorPercentPair2,
        colorPercentPair3,
        colorPercentPair4};
      prgAC.ColorProgressMax = Color.White;
      prgAC.ColorProgressMin = Color.Blue;
      prgAC.DisplayProgress = false;
      prgAC.Dock = DockStyle.Fill;
      prgAC.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
      prgAC.ForeColor = SystemColors.Control;
      prgAC.Location = new Point(3, 57);
      prgAC.Maximum = 100;
      prgAC.Minimum = 0;
      prgAC.Name = "prgAC";
      prgAC.NumericFormat = "##.0";
      prgAC.NumericValue = new decimal(new int[] { 0, 0, 0, 0 });
      prgAC.RollBlockPercent = 20;
      prgAC.RollingType = RollingTypes.None;
      prgAC.RollTimer = 200;
      prgAC.ShowNumericValue = false;
      prgAC.Size = new Size(48, 49);
      prgAC.Step = 5;
      prgAC.TabIndex = 0;
      prgAC.Text = "progressBarColoredBarsWithMarker1";
      prgAC.TextAlign = TextAlignmentTypes.Center;
      prgAC.TextColorType = TextColorTypes.Automatic;
      prgAC.UnitName = "V";
      prgAC.Value = 0;
      //
      // btnAC
      //
      btnAC.BackColor = Color.Red;
      btnAC.Dock = DockStyle.Fill;
      btnAC.FlatStyle = FlatStyle.Flat;
      btnAC.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
      btnAC.ForeColor = Color.White;
      btnAC.Location = new Point(1, 1);
      btnAC.Margin = new Padding(1);
      btnAC.Name = "btnAC";
      btnAC.Size = new Size(52, 52);
      btnAC.TabIndex = 1;
      btnAC.Text = "AC";
      btnAC.UseVisualStyleBackColor = false;
      //
      // prgBattery
      //
      prgBattery.BackColor = SystemColors.Control;
      prgBattery.BorderColor = Color.Black;
      prgBattery.BorderType = BorderTypes.Single;
      prgBattery.ColorBlocksPercents = new ProgressBarColoredBarsWithMarker.ColorPercentPair[] {
        colorPercentPair1,
        colorPercentPair2,
        colorPercentPair3,
        colorPercentPair4};
      prgBattery.ColorProgressMax = Color.White;
      prgBattery.ColorProgressMin = Color.Blue;
      prgBattery.DisplayProgress = false;
      prgBattery.Dock = DockStyle.Fill;
      prgBattery.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
      prgBattery.ForeColor = SystemColors.Control;
      prgBattery.Location = new Point(111, 57);
      prgBattery.Maximum = 100;
      prgBattery.Minimum = 0;
      prgBattery.Name = "prgBattery";
      prgBattery.NumericFormat = "##.0";
      prgBattery.NumericValue = new decimal(new int[] { 0, 0, 0, 0 });
      prgBattery.RollBlockPercent = 20;
      prgBattery.RollingType = RollingTypes.None;
      prgBattery.RollTimer = 200;
      prgBattery.ShowNumericValue = false;
      prgBattery.Size = new Size(48, 49);
      prgBattery.Step = 5;
      prgBattery.TabIndex = 0;
      prgBattery.Text = "progressBarColoredBarsWithMarker1";
      prgBattery.TextAlign = TextAlignmentTypes.Center;
      prgBattery.TextColorType = TextColorTypes.Automatic;
      prgBattery.UnitName = "V";
      prgBattery.Value = 0;
      //
      // PowerGroupBox
      //
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Inherit;
      Controls.Add(grpPower);
      Name = "PowerGroupBox";
      Size = new Size(364, 128);
      grpPower.ResumeLayout(false);
      tlpPower.ResumeLayout(false);
      ResumeLayout(false);
    }
  }
}
