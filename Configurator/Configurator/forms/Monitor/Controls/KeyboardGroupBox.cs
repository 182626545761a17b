/*
 * A Windows Forms user control that lays out a keypad panel inside one group box: four red lamp
 * buttons on the left, a read-only two-line display and a time box in the middle, and sixteen
 * keypad buttons on the right. The constructor builds every child through InitializeComponent.
 * Callers then reach the buttons through the public fields or the two list getters, and write to
 * the display only through setTextOnDisplay. SetLocale passes the whole control to
 * LocalizationManager.
 */
using Configurator.Localization;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;

namespace Configurator.Forms.Monitor.Controls
{
    public class KeyboardGroupBox : UserControl, ILocalizableControl
    {
        private IContainer components;
        private TextBox txtTime;
        private TextBox txtDisplay;
        private Label lblTime;
        public Button btnKB8;
        public Button btnKB7;
        public Button btnKBSetup;
        public Button btnLEDPow;
        public Button btnLEDBatt;
        public Button btnLEDConn;
        public Button btnLEDArm;
        public Button btnKBHash;
        public Button btnKBDisarm;
        public Button btnKB6;
        public Button btnKB0;
        public Button btnKB5;
        public Button btnKBStar;
        public Button btnKB4;
        public Button btnKBEscape;
        public Button btnKB9;
        public Button btnKBArm;
        public Button btnKB3;
        public Button btnKB2;
        public Button btnKB1;
        private GroupBox grpKB;

        public KeyboardGroupBox()
        {
            // The button fields stay null until this runs, so the list getters return usable
            // buttons only after construction.
            InitializeComponent();
        }

        /// <summary>
        /// Returns a new list of the four lamp buttons on each call, so changes to the list do not
        /// affect the control.
        /// </summary>
        public List<Button> getLeftButtons()
        {
            return new List<Button>()
            {
                btnLEDArm,
                btnLEDBatt,
                btnLEDConn,
                btnLEDPow
            };
        }

        /// <summary>
        /// Returns a new list of all sixteen keypad buttons in a fixed order: digits 0 to 9, then
        /// the named keys.
        /// </summary>
        public List<Button> getRightButtons()
        {
            return new List<Button>()
            {
                btnKB0,
                btnKB1,
                btnKB2,
                btnKB3,
                btnKB4,
                btnKB5,
                btnKB6,
                btnKB7,
                btnKB8,
                btnKB9,
                btnKBArm,
                btnKBDisarm,
                btnKBEscape,
                btnKBHash,
                btnKBSetup,
                btnKBStar
            };
        }

        /// <summary>
        /// Sets one or both lines of the 16-character, two-line display; a null argument keeps that
        /// line's current text. A line shorter than 16 is right-aligned by padding on the left, and
        /// a longer one is cut to its first 16 characters, so "ARMED" shows as eleven spaces
        /// followed by "ARMED".
        /// </summary>
        public void setTextOnDisplay(string line1, string line2)
        {
            // The current text is split so an untouched line survives; if the text holds no
            // newline, the second line starts as empty.
            var lines = txtDisplay.Text.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
            // Split always returns at least one element, so the first line is always taken. Any
            // text after a second newline is dropped on the next write.
            var newLine1 = lines.Length >= 1 ? lines[0] : "";
            var newLine2 = lines.Length >= 2 ? lines[1] : "";

            if (line1 != null)
            {
                // A 20-character line keeps only its first 16 characters. A line that is kept
                // rather than set is not reformatted, so the designer's initial text survives
                // until each line is written once.
                newLine1 = line1.Length > 16 ? line1.Substring(0, 16) : line1.PadLeft(16);
            }
            if (line2 != null)
            {
                newLine2 = line2.Length > 16 ? line2.Substring(0, 16) : line2.PadLeft(16);
            }
            // The lines are joined with the same separator used in the split above, so the next
            // call splits them back into the same two lines.
            txtDisplay.Text = newLine1 + Environment.NewLine + newLine2;
        }

        public void SetLocale()
        {
            LocalizationManager.SetLocale(this, null);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the component container only when Dispose is called from code and the
            // container exists. It runs before the base control disposes its children.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended on both the group box and this control while the children are added
        /// and placed, then resumed once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            grpKB = new GroupBox();
            txtTime = new TextBox();
            txtDisplay = new TextBox();
            lblTime = new Label();
            btnKB8 = new Button();
            btnKB7 = new Button();
            btnKBSetup = new Button();
            btnLEDPow = new Button();
            btnLEDBatt = new Button();
            btnLEDConn = new Button();
            btnLEDArm = new Button();
            btnKBHash = new Button();
            btnKBDisarm = new Button();
            btnKB6 = new Button();
            btnKB0 = new Button();
            btnKB5 = new Button();
            btnKBStar = new Button();
            btnKB4 = new Button();
            btnKBEscape = new Button();
            btnKB9 = new Button();
            btnKBArm = new Button();
            btnKB3 = new Button();
            btnKB2 = new Button();
            btnKB1 = new Button();
            grpKB.SuspendLayout();
            SuspendLayout();
            // 
            // grpKB
            // 
            grpKB.Controls.Add(txtTime);
            grpKB.Controls.Add(txtDisplay);
            grpKB.Controls.Add(lblTime);
            grpKB.Controls.Add(btnKB8);
            grpKB.Controls.Add(btnKB7);
            grpKB.Controls.Add(btnKBSetup);
            grpKB.Controls.Add(btnLEDPow);
            grpKB.Controls.Add(btnLEDBatt);
            grpKB.Controls.Add(btnLEDConn);
            grpKB.Controls.Add(btnLEDArm);
            grpKB.Controls.Add(btnKBHash);
            grpKB.Controls.Add(btnKBDisarm);
            grpKB.Controls.Add(btnKB6);
            grpKB.Controls.Add(btnKB0);
            grpKB.Controls.Add(btnKB5);
            grpKB.Controls.Add(btnKBStar);
            grpKB.Controls.Add(btnKB4);
            grpKB.Controls.Add(btnKBEscape);
            grpKB.Controls.Add(btnKB9);
            grpKB.Controls.Add(btnKBArm);
            grpKB.Controls.Add(btnKB3);
            grpKB.Controls.Add(btnKB2);
            grpKB.Controls.Add(btnKB1);
            grpKB.Location = new Point(0, 0);
            grpKB.Name = "grpKB";
            grpKB.Size = new Size(386, 128);
            grpKB.TabIndex = 0;
            grpKB.TabStop = false;
            grpKB.Text = "Klawiatura";
            // 
            // txtTime
            // 
            txtTime.BorderStyle = BorderStyle.FixedSingle;
            txtTime.Location = new Point(110, 100);
            txtTime.Name = "txtTime";
            txtTime.ReadOnly = true;
            txtTime.Size = new Size(125, 20);
            txtTime.TabIndex = 22;
            txtTime.Text = "0000-00-00 00:00:00";
            txtTime.TextAlign = HorizontalAlignment.Right;
            // 
            // txtDisplay
            // 
            txtDisplay.BackColor = Color.PowderBlue;
            txtDisplay.Cursor = Cursors.Default;
            txtDisplay.Font = new Font("Lucida Console", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtDisplay.Location = new Point(70, 17);
            txtDisplay.Multiline = true;
            txtDisplay.Name = "txtDisplay";
            txtDisplay.ReadOnly = true;
            txtDisplay.Size = new Size(165, 41);
            txtDisplay.TabIndex = 0;
            txtDisplay.Text = " 234567890123456\r\n1W34567890123456";
            txtDisplay.TextAlign = HorizontalAlignment.Center;
            // 
            // lblTime
            // 
            lblTime.Location = new Point(68, 103);
            lblTime.Name = "lblTime";
            lblTime.Size = new Size(37, 13);
            lblTime.TabIndex = 0;
            lblTime.Text = "Czas";
            lblTime.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnKB8
            // 
            btnKB8.BackColor = Color.PaleGoldenrod;
            btnKB8.FlatStyle = FlatStyle.Flat;
            btnKB8.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            btnKB8.ForeColor = Color.Black;
            btnKB8.Location = new Point(267, 71);
            btnKB8.Name = "btnKB8";
            btnKB8.Size = new Size(22, 22);
            btnKB8.TabIndex = 18;
            btnKB8.Text = "8";
            btnKB8.UseVisualStyleBackColor = false;
            // 
            // btnKB7
            // 
            btnKB7.BackColor = Color.PaleGoldenrod;
            btnKB7.FlatStyle = FlatStyle.Flat;
            btnKB7.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            btnKB7.ForeColor = Color.Black;
            btnKB7.Location = new Point(240, 71);
            btnKB7.Name = "btnKB7";
            btnKB7.Size = new Size(22, 22);
            btnKB7.TabIndex = 17;
            btnKB7.Text = "7";
            btnKB7.UseVisualStyleBackColor = false;
            // 
            // btnKBSetup
            // 
            btnKBSetup.BackColor = Color.PaleGoldenrod;
            btnKBSetup.FlatStyle = FlatStyle.Flat;
            btnKBSetup.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            btnKBSetup.ForeColor = Color.Black;
            btnKBSetup.Location = new Point(323, 98);
            btnKBSetup.Name = "btnKBSetup";
            btnKBSetup.Size = new Size(56, 22);
            btnKBSetup.TabIndex = 26;
            btnKBSetup.Text = "SETUP";
            btnKBSetup.UseVisualStyleBackColor = false;
            // 
            // btnLEDPow
            // 
            btnLEDPow.BackColor = Color.Red;
            btnLEDPow.FlatStyle = FlatStyle.Flat;
            btnLEDPow.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            btnLEDPow.ForeColor = Color.White;
            btnLEDPow.Location = new Point(5, 98);
            btnLEDPow.Name = "btnLEDPow";
            btnLEDPow.Size = new Size(58, 22);
            btnLEDPow.TabIndex = 21;
            btnLEDPow.Text = "POWER";
            btnLEDPow.UseVisualStyleBackColor = false;
            // 
            // btnLEDBatt
            // 
            btnLEDBatt.BackColor = Color.Red;
            btnLEDBatt.FlatStyle = FlatStyle.Flat;
            btnLEDBatt.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            btnLEDBatt.ForeColor = Color.White;
            btnLEDBatt.Location = new Point(5, 71);
            btnLEDBatt.Name = "btnLEDBatt";
            btnLEDBatt.Size = new Size(58, 22);
            btnLEDBatt.TabIndex = 16;
            btnLEDBatt.Text = "BATTERY";
            btnLEDBatt.UseVisualStyleBackColor = false;
            // 
            // btnLEDConn
            // 
            btnLEDConn.BackColor = Color.Red;
            btnLEDConn.FlatStyle = FlatStyle.Flat;
            btnLEDConn.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            btnLEDConn.ForeColor = Color.White;
            btnLEDConn.Location = new Point(5, 44);
            btnLEDConn.Name = "btnLEDConn";
            btnLEDConn.Size = new Size(58, 22);
            btnLEDConn.TabIndex = 6;
            btnLEDConn.Text = "CONN.";
            btnLEDConn.UseVisualStyleBackColor = false;
            // 
            // btnLEDArm
            // 
            btnLEDArm.BackColor = Color.Red;
            btnLEDArm.FlatStyle = FlatStyle.Flat;
            btnLEDArm.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            btnLEDArm.ForeColor = Color.White;
            btnLEDArm.Location = new Point(5, 17);
            btnLEDArm.Name = "btnLEDArm";
            btnLEDArm.Size = new Size(58, 22);
            btnLEDArm.TabIndex = 1;
            btnLEDArm.Text = "ARMED";
            btnLEDArm.UseVisualStyleBackColor = false;
            // 
            // btnKBHash
            // 
            btnKBHash.BackColor = Color.PaleGoldenrod;
            btnKBHash.FlatStyle = FlatStyle.Flat;
            btnKBHash.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            btnKBHash.ForeColor = Color.Black;
            btnKBHash.Location = new Point(294, 98);
            btnKBHash.Name = "btnKBHash";
            btnKBHash.Size = new Size(22, 22);
            btnKBHash.TabIndex = 25;
            btnKBHash.Text = "#";
            btnKBHash.UseVisualStyleBackColor = false;
            // 
            // btnKBDisarm
            // 
            btnKBDisarm.BackColor = Color.PaleGoldenrod;
            btnKBDisarm.FlatStyle = FlatStyle.Flat;
            btnKBDisarm.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            btnKBDisarm.ForeColor = Color.Black;
            btnKBDisarm.Location = new Point(323, 44);
            btnKBDisarm.Name = "btnKBDisarm";
            btnKBDisarm.Size = new Size(56, 22);
            btnKBDisarm.TabIndex = 10;
            btnKBDisarm.Text = "DISARM";
            btnKBDisarm.UseVisualStyleBackColor = false;
            // 
            // btnKB6
            // 
            btnKB6.BackColor = Color.PaleGoldenrod;
            btnKB6.FlatStyle = FlatStyle.Flat;
            btnKB6.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            btnKB6.ForeColor = Color.Black;
            btnKB6.Location = new Point(294, 44);
            btnKB6.Name = "btnKB6";
            btnKB6.Size = new Size(22, 22);
            btnKB6.TabIndex = 9;
            btnKB6.Text = "6";
            btnKB6.UseVisualStyleBackColor = false;
            // 
            // btnKB0
            // 
            btnKB0.BackColor = Color.PaleGoldenrod;
            btnKB0.FlatStyle = FlatStyle.Flat;
            btnKB0.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            btnKB0.ForeColor = Color.Black;
            btnKB0.Location = new Point(267, 98);
            btnKB0.Name = "btnKB0";
            btnKB0.Size = new Size(22, 22);
            btnKB0.TabIndex = 24;
            btnKB0.Text = "0";
            btnKB0.UseVisualStyleBackColor = false;
            // 
            // btnKB5
            // 
            btnKB5.BackColor = Color.PaleGoldenrod;
            btnKB5.FlatStyle = FlatStyle.Flat;
            btnKB5.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            btnKB5.ForeColor = Color.Black;
            btnKB5.Location = new Point(267, 44);
            btnKB5.Name = "btnKB5";
            btnKB5.Size = new Size(22, 22);
            btnKB5.TabIndex = 8;
            btnKB5.Text = "5";
            btnKB5.UseVisualStyleBackColor = false;
            // 
            // btnKBStar
            // 
            btnKBStar.BackColor = Color.PaleGoldenrod;
            btnKBStar.FlatStyle = FlatStyle.Flat;
            btnKBStar.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            btnKBStar.ForeColor = Color.Black;
            btnKBStar.Location = new Point(240, 98);
            btnKBStar.Name = "btnKBStar";
            btnKBStar.Size = new Size(22, 22);
            btnKBStar.TabIndex = 23;
            btnKBStar.Text = "*";
            btnKBStar.TextAlign = ContentAlignment.TopCenter;
            btnKBStar.UseCompatibleTextRendering = true;
            btnKBStar.UseVisualStyleBackColor = false;
            // 
            // btnKB4
            // 
            btnKB4.BackColor = Color.PaleGoldenrod;
            btnKB4.FlatStyle = FlatStyle.Flat;
            btnKB4.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            btnKB4.ForeColor = Color.Black;
            btnKB4.Location = new Point(240, 44);
            btnKB4.Name = "btnKB4";
            btnKB4.Size = new Size(22, 22);
            btnKB4.TabIndex = 7;
            btnKB4.Text = "4";
            btnKB4.UseVisualStyleBackColor = false;
            // 
            // btnKBEscape
            // 
            btnKBEscape.BackColor = Color.PaleGoldenrod;
            btnKBEscape.FlatStyle = FlatStyle.Flat;
            btnKBEscape.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            btnKBEscape.ForeColor = Color.Black;
            btnKBEscape.Location = new Point(323, 71);
            btnKBEscape.Name = "btnKBEscape";
            btnKBEscape.Size = new Size(56, 22);
            btnKBEscape.TabIndex = 20;
            btnKBEscape.Text = "ESCAPE";
            btnKBEscape.UseVisualStyleBackColor = false;
            // 
            // btnKB9
            // 
            btnKB9.BackColor = Color.PaleGoldenrod;
            btnKB9.FlatStyle = FlatStyle.Flat;
            btnKB9.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            btnKB9.ForeColor = Color.Black;
            btnKB9.Location = new Point(294, 71);
            btnKB9.Name = "btnKB9";
            btnKB9.Size = new Size(22, 22);
            btnKB9.TabIndex = 19;
            btnKB9.Text = "9";
            btnKB9.UseVisualStyleBackColor = false;
            // 
            // btnKBArm
            // 
            btnKBArm.BackColor = Color.PaleGoldenrod;
            btnKBArm.FlatStyle = FlatStyle.Flat;
            btnKBArm.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            btnKBArm.ForeColor = Color.Black;
            btnKBArm.Location = new Point(323, 17);
            btnKBArm.Name = "btnKBArm";
            btnKBArm.Size = new Size(56, 22);
            btnKBArm.TabIndex = 5;
            btnKBArm.Text = "ARM";
            btnKBArm.UseVisualStyleBackColor = false;
            // 
            // btnKB3
            // 
            btnKB3.BackColor = Color.PaleGoldenrod;
            btnKB3.FlatStyle = FlatStyle.Flat;
            btnKB3.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            btnKB3.ForeColor = Color.Black;
            btnKB3.Location = new Point(294, 17);
            btnKB3.Name = "btnKB3";
            btnKB3.Size = new Size(22, 22);
            btnKB3.TabIndex = 4;
            btnKB3.Text = "3";
            btnKB3.UseVisualStyleBackColor = false;
            // 
            // btnKB2
            // 
            btnKB2.BackColor = Color.PaleGoldenrod;
            btnKB2.FlatStyle = FlatStyle.Flat;
            btnKB2.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            btnKB2.ForeColor = Color.Black;
            btnKB2.Location = new Point(267, 17);
            btnKB2.Name = "btnKB2";
            btnKB2.Size = new Size(22, 22);
            btnKB2.TabIndex = 3;
            btnKB2.Text = "2";
            btnKB2.UseVisualStyleBackColor = false;
            // 
            // btnKB1
            // 
            btnKB1.BackColor = Color.PaleGoldenrod;
            btnKB1.FlatStyle = FlatStyle.Flat;
            btnKB1.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            btnKB1.ForeColor = Color.Black;
            btnKB1.Location = new Point(240, 17);
            btnKB1.Name = "btnKB1";
            btnKB1.Size = new Size(22, 22);
            btnKB1.TabIndex = 2;
            btnKB1.Text = "1";
            btnKB1.UseVisualStyleBackColor = false;
            // 
            // KeyboardGroupBox
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Inherit;
            Controls.Add(grpKB);
            Name = "KeyboardGroupBox";
            Size = new Size(386, 128);
            grpKB.ResumeLayout(false);
            grpKB.PerformLayout();
            ResumeLayout(false);
        }
    }
}
