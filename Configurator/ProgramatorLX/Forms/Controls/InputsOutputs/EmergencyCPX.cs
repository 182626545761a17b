/*
 * Edits three alarm button rows (fire, emergency, panic) as a grid of checkboxes with four per
 * row: the first column under the button label, then outputs 1 to 3. Each row is packed into one
 * byte and stored as its own device parameter. GetDeviceData fills the grid from a Device,
 * SetDeviceData writes it back, and Init clears it. The BistableOut methods lock the emergency and
 * panic boxes of one output. Up, Down and Return move focus through the grid via FocusChanger.
 */
using FocusChanger = Configurator.Common.FocusChanger;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
using System.ComponentModel;
using Memory;
using ProgramatorLX.Forms.Controls.InputsOutputs;
using System.Resources;

namespace ProgramatorLX.Forms.Controls.InputsOutputs
{
    public partial class EmergencyCPX : UserControl
    {
		/// <summary>
		/// Built for this control's type in the constructor and reused by SetLocale to reload
		/// localized text and layout.
		/// </summary>
		protected ComponentResourceManager resManager;
		protected CultureInfo currentCul;
		
		/// <summary>
		/// Row width handed to FocusChanger; it must match the four checkboxes per row in the
		/// constructor's list.
		/// </summary>
		const int CHECKBOX_IN_LINE = 4; 
		const int START_TABINDEX = 4;
		FocusChanger focusChanger;



        public EmergencyCPX()
		{ 
            InitializeComponent();

            // Listed row by row, four per row, in the same column order as the bit layout of each
            // parameter byte.
            List<Control> controlList = new List<Control>()	{ cb_Fire, cb_On1Fire, cb_On2Fire, cb_On3Fire,
															  cb_Emergency, cb_On1Emergency, cb_On2Emergency, cb_On3Emergency,
															  cb_Panic, cb_On1Panic, cb_On2Panic, cb_On3Panic};		

			resManager = new ComponentResourceManager(this.GetType());
			currentCul = Thread.CurrentThread.CurrentUICulture;

			focusChanger = new FocusChanger(controlList, CHECKBOX_IN_LINE);

                   
        }

        /// <summary>
        /// Only unchecks the boxes; Enabled is left alone, so any bistable lock set earlier stays
        /// in force.
        /// </summary>
        public void Init()
        {
            cb_Fire.Checked = false;
            cb_On1Fire.Checked = false;
            cb_On2Fire.Checked = false;
            cb_On3Fire.Checked = false;
           
            cb_Emergency.Checked = false;
            cb_On1Emergency.Checked = false;
            cb_On2Emergency.Checked = false;
            cb_On3Emergency.Checked = false;
          
            cb_Panic.Checked = false;
            cb_On1Panic.Checked = false;
            cb_On2Panic.Checked = false;
            cb_On3Panic.Checked = false;
 		}


        /// <summary>
        /// Bit 0 is the first column and bits 1 to 3 are outputs 1 to 3, so the upper four bits are
        /// always zero. For example, a fire row with the first column and output 2 checked gives
        /// 0x01 | 0x04 = 0x05.
        /// </summary>
        public virtual void SetDeviceData(Device device)
        {
            byte value = 0;
            if (cb_Fire.Checked)    value |= 0x01;
            if (cb_On1Fire.Checked) value |= 0x02;
            if (cb_On2Fire.Checked) value |= 0x04;
            if (cb_On3Fire.Checked) value |= 0x08;
            device.SetParam(new CPX_BUTTON_FIRE(value));

            value = 0;
            if (cb_Emergency.Checked)    value |= 0x01;
            if (cb_On1Emergency.Checked) value |= 0x02;
            if (cb_On2Emergency.Checked) value |= 0x04;
            if (cb_On3Emergency.Checked) value |= 0x08;
            device.SetParam(new CPX_BUTTON_HELP(value));
            

            value = 0;
            if (cb_Panic.Checked)    value |= 0x01;
            if (cb_On1Panic.Checked) value |= 0x02;
            if (cb_On2Panic.Checked) value |= 0x04;
            if (cb_On3Panic.Checked) value |= 0x08;
            device.SetParam(new CPX_BUTTON_PANIC(value));
        }



        /// <summary>
        /// A row is updated only when GetParam returns true; otherwise its checkboxes keep their
        /// current state. Each box tests one bit, using the same layout as SetDeviceData.
        /// </summary>
        public virtual void GetDeviceData(Device device)
        {
            CPX_BUTTON_FIRE tp_fire = new CPX_BUTTON_FIRE(0);
            if(device.GetParam(tp_fire))
            {
                cb_Fire.Checked = (tp_fire.Get() & 0x01) == 0x01; cb_On1Fire.Checked = (tp_fire.Get() & 0x02) == 0x02;
                cb_On2Fire.Checked = (tp_fire.Get() & 0x04) == 0x04; cb_On3Fire.Checked = (tp_fire.Get() & 0x08) == 0x08;
            }
            CPX_BUTTON_HELP tp_help = new CPX_BUTTON_HELP(0);
            if(device.GetParam(tp_help))
            {
                cb_Emergency.Checked = (tp_help.Get() & 0x01) == 0x01; cb_On1Emergency.Checked = (tp_help.Get() & 0x02) == 0x02;
                cb_On2Emergency.Checked = (tp_help.Get() & 0x04) == 0x04; cb_On3Emergency.Checked = (tp_help.Get() & 0x08) == 0x08;
            }
            CPX_BUTTON_PANIC tp_panic = new CPX_BUTTON_PANIC(0);
            if(device.GetParam(tp_panic))
            {
                cb_Panic.Checked = (tp_panic.Get() & 0x01) == 0x01; cb_On1Panic.Checked = (tp_panic.Get() & 0x02) == 0x02;
                cb_On2Panic.Checked = (tp_panic.Get() & 0x04) == 0x04; cb_On3Panic.Checked = (tp_panic.Get() & 0x08) == 0x08;
            }
            

        }

        /// <summary>
        /// Reapplies resources for the chosen culture to the control and to each direct child by
        /// Name. Layout is suspended so it is recalculated only once at the end.
        /// </summary>
        public virtual void SetLocale(CultureInfo cul)
		{
			this.currentCul = cul;
			SuspendLayout();
			
			resManager.ApplyResources(this, "$this", cul);

			foreach (Control ctl in Controls)
			{
				resManager.ApplyResources(ctl, ctl.Name, cul);
			}

			ResumeLayout();
            
		}

        /// <summary>
        /// While true, the emergency and panic boxes for output 1 are disabled and unchecked, so
        /// SetDeviceData writes 0 in their bit 0x02. Fire stays editable. Passing false re-enables
        /// them but does not restore earlier checks.
        /// </summary>
        public void BistableOut1(bool enabled)
        {
            cb_On1Emergency.Enabled = !enabled;
            cb_On1Panic.Enabled     = !enabled;
            if (enabled)
            {
                cb_On1Emergency.Checked = false;
                cb_On1Panic.Checked = false;
            }
        }

        /// <summary>
        /// Same rule as BistableOut1 for output 2, bit 0x04.
        /// </summary>
        public void BistableOut2(bool enabled)
        {
            cb_On2Emergency.Enabled = !enabled;
            cb_On2Panic.Enabled     = !enabled;

            if (enabled)
            {
                cb_On2Emergency.Checked = false;
                cb_On2Panic.Checked = false;
            }
        }

        /// <summary>
        /// Same rule as BistableOut1 for output 3, bit 0x08.
        /// </summary>
        public void BistableOut3(bool enabled)
        {
            cb_On3Emergency.Enabled = !enabled;
            cb_On3Panic.Enabled     = !enabled;

            if (enabled)
            {
                cb_On3Emergency.Checked = false;
                cb_On3Panic.Checked = false;
            }
        }

        public void setBistableNoteVisible(bool visible)
        {
            this.lblBistableNote.Visible = visible;
        }

        /// <summary>
        /// Attached to all twelve checkboxes despite its name. Marking these keys as input keys
        /// lets KeyDownTable receive them instead of the default dialog navigation.
        /// </summary>
        private void cb_Fire_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Return)
            {
                e.IsInputKey = true;
            }

        }

        // dodano za tipkanje s puscicami
        private void KeyDownTable(object sender, KeyEventArgs e)
        {
            // ChangeFocus reports whether it moved focus; only then is the key marked handled, so
            // other keys keep their normal behaviour.
            if (focusChanger.ChangeFocus(sender as Control, e.KeyCode))
                e.Handled = true;  //do not change focus to a checkbox directly below (because of above statement we can change focus instead)
        }
	
    }
}
