using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Configurator.Common;
using Configurator.Localization;

namespace Configurator.Forms.Controls.InputsOutputs
{
    public partial class EmergencyCPX : UserControl, ILocalizableControl
    {
        readonly FocusChanger focusChanger;
        readonly Logic.Device.IDeviceModel _deviceModel;

        int _wirelessOutputsCount;

        bool _bistable1 = false;
        bool _bistable2 = false;
        bool _bistable3 = false;
        bool _bistable4 = false;
        bool _bistable5 = false;
        bool _bistable6 = false;


        public EmergencyCPX(Logic.Device.IDeviceModel deviceModel)
        {
            InitializeComponent();

            _deviceModel = deviceModel;
            _wirelessOutputsCount = deviceModel.Caps.WirelessOutputCount;
            if (_wirelessOutputsCount > 3)
                _wirelessOutputsCount = 3;

            List<Control> cbList = new List<Control>() { cb_Fire, cb_Emergency, cb_Panic,
                                                         cb_On1Fire, cb_On1Emergency, cb_On1Panic,
                                                         cb_On2Fire, cb_On2Emergency, cb_On2Panic,
                                                         cb_On3Fire, cb_On3Emergency, cb_On3Panic,
                                                         cb_On4Fire, cb_On4Emergency, cb_On4Panic,
                                                         cb_On5Fire, cb_On5Emergency, cb_On5Panic,
                                                         cb_On6Fire, cb_On6Emergency, cb_On6Panic};

            focusChanger = new FocusChanger(cbList, 3);

            Init();

            SetupIcons();
        }

        public void Init()
        {
            cb_Fire.Checked = false;
            cb_Emergency.Checked = false;
            cb_Panic.Checked = false;

            InitOutputGroup(true, ref lb_Out1, ref tb_Out1, ref cb_On1Fire, ref cb_On1Emergency, ref cb_On1Panic);
            InitOutputGroup(true, ref lb_Out2, ref tb_Out2, ref cb_On2Fire, ref cb_On2Emergency, ref cb_On2Panic);
            InitOutputGroup(true, ref lb_Out3, ref tb_Out3, ref cb_On3Fire, ref cb_On3Emergency, ref cb_On3Panic);
            InitOutputGroup(_wirelessOutputsCount > 0, ref lb_Out4, ref tb_Out4, ref cb_On4Fire, ref cb_On4Emergency, ref cb_On4Panic);
            InitOutputGroup(_wirelessOutputsCount > 1, ref lb_Out5, ref tb_Out5, ref cb_On5Fire, ref cb_On5Emergency, ref cb_On5Panic);
            InitOutputGroup(_wirelessOutputsCount > 2, ref lb_Out6, ref tb_Out6, ref cb_On6Fire, ref cb_On6Emergency, ref cb_On6Panic);
        }

        void InitOutputGroup(bool visible, ref Label lbl, ref TextBox text, ref CheckBox chk1, ref CheckBox chk2, ref CheckBox chk3)
        {
            lbl.Visible = visible;
            text.Visible = visible;
            chk1.Visible = visible;
            chk2.Visible = visible;
            chk3.Visible = visible;

            chk1.Checked = false;
            chk2.Checked = false;
            chk3.Checked = false;
        }

        byte MakeButtonsParam(CheckBox masterOpt, CheckBox btn1, CheckBox btn2, CheckBox btn3, CheckBox btn4, CheckBox btn5, CheckBox btn6)
        {
            byte val = 0;

            if (masterOpt.Checked) val |= 0x01;
            if (btn1.Checked) val |= 0x02;
            if (btn2.Checked) val |= 0x04;
            if (btn3.Checked) val |= 0x08;
            if (btn4.Checked) val |= 0x10;
            if (btn5.Checked) val |= 0x20;
            if (btn6.Checked) val |= 0x40;

            return val;
        }

        public virtual void SetDeviceData(Memory.Device device)
        {
            device.SetParam(new Logic.Device.Memory.Parameters.CPX.CPX_BUTTON_FIRE(MakeButtonsParam(cb_Fire, cb_On1Fire, cb_On2Fire, cb_On3Fire, cb_On4Fire, cb_On5Fire, cb_On6Fire)));
            device.SetParam(new Logic.Device.Memory.Parameters.CPX.CPX_BUTTON_HELP(MakeButtonsParam(cb_Emergency, cb_On1Emergency, cb_On2Emergency, cb_On3Emergency, cb_On4Emergency, cb_On5Emergency, cb_On6Emergency)));
            device.SetParam(new Logic.Device.Memory.Parameters.CPX.CPX_BUTTON_PANIC(MakeButtonsParam(cb_Panic, cb_On1Panic, cb_On2Panic, cb_On3Panic, cb_On4Panic, cb_On5Panic, cb_On6Panic)));
        }

        void SetCheckboxesState(byte opt, ref CheckBox masterOpt, ref CheckBox btn1, ref CheckBox btn2, ref CheckBox btn3, ref CheckBox btn4, ref CheckBox btn5, ref CheckBox btn6)
        {
            masterOpt.Checked = (opt & 0x01) > 0;
            btn1.Checked = (opt & 0x02) > 0;
            btn2.Checked = (opt & 0x04) > 0;
            btn3.Checked = (opt & 0x08) > 0;
            btn4.Checked = (opt & 0x10) > 0;
            btn5.Checked = (opt & 0x20) > 0;
            btn6.Checked = (opt & 0x40) > 0;
        }

        public virtual void GetDeviceData(Memory.Device device)
        {
            var fire = new Logic.Device.Memory.Parameters.CPX.CPX_BUTTON_FIRE(0);
            var emergency = new Logic.Device.Memory.Parameters.CPX.CPX_BUTTON_HELP(0);
            var panic = new Logic.Device.Memory.Parameters.CPX.CPX_BUTTON_PANIC(0);

            if (device.GetParam(fire))
                SetCheckboxesState(fire.Get(), ref cb_Fire, ref cb_On1Fire, ref cb_On2Fire, ref cb_On3Fire,
                                   ref cb_On4Fire, ref cb_On5Fire, ref cb_On6Fire);

            if (device.GetParam(emergency))
                SetCheckboxesState(emergency.Get(), ref cb_Emergency, ref cb_On1Emergency, ref cb_On2Emergency, ref cb_On3Emergency,
                                   ref cb_On4Emergency, ref cb_On5Emergency, ref cb_On6Emergency);

            if (device.GetParam(panic))
                SetCheckboxesState(panic.Get(), ref cb_Panic, ref cb_On1Panic, ref cb_On2Panic, ref cb_On3Panic,
                                   ref cb_On4Panic, ref cb_On5Panic, ref cb_On6Panic);
        }

        public virtual void SetLocale()
        {
            LocalizationManager.SetLocale(this);
            SetupIcons();
        }

        void SetEnableCheckboxes(bool useBistable, ref CheckBox mainOpt, ref CheckBox btn1, ref CheckBox btn2, ref CheckBox btn3, ref CheckBox btn4, ref CheckBox btn5, ref CheckBox btn6)
        {
            bool bistable = _bistable1 && _bistable2 && _bistable3;
            if (_wirelessOutputsCount > 0)
                bistable &= _bistable4;

            if (_wirelessOutputsCount > 1)
                bistable &= _bistable5;

            if (_wirelessOutputsCount > 2)
                bistable &= _bistable6;


            mainOpt.Enabled = !(useBistable && bistable);
            if (!mainOpt.Enabled)
                mainOpt.Checked = false;


            btn1.Enabled = mainOpt.Checked && (!useBistable || !_bistable1);
            if (!btn1.Enabled) btn1.Checked = false;
            btn2.Enabled = mainOpt.Checked && (!useBistable || !_bistable2);
            if (!btn2.Enabled) btn2.Checked = false;
            btn3.Enabled = mainOpt.Checked && (!useBistable || !_bistable3);
            if (!btn3.Enabled) btn3.Checked = false;


            if (_wirelessOutputsCount > 0)
            {
                btn4.Enabled = mainOpt.Checked && (!useBistable || !_bistable4);
                if (!btn4.Enabled) btn4.Checked = false;
            }

            if (_wirelessOutputsCount > 1)
            {
                btn5.Enabled = mainOpt.Checked && (!useBistable || !_bistable5);
                if (!btn5.Enabled) btn5.Checked = false;
            }

            if (_wirelessOutputsCount > 2)
            {
                btn6.Enabled = mainOpt.Checked && (!useBistable || !_bistable6);
                if (!btn6.Enabled) btn6.Checked = false;
            }
        }

        private void cb_Fire_CheckedChanged(object sender, EventArgs e)
        {
            SetEnableCheckboxes(false, ref cb_Fire, ref cb_On1Fire, ref cb_On2Fire, ref cb_On3Fire,
                                ref cb_On4Fire, ref cb_On5Fire, ref cb_On6Fire);
        }

        private void cb_Emergency_CheckedChanged(object sender, EventArgs e)
        {
            SetEnableCheckboxes(true, ref cb_Emergency, ref cb_On1Emergency, ref cb_On2Emergency, ref cb_On3Emergency, 
                                ref cb_On4Emergency, ref cb_On5Emergency, ref cb_On6Emergency);
        }

        private void cb_Panic_CheckedChanged(object sender, EventArgs e)
        {
            SetEnableCheckboxes(true, ref cb_Panic, ref cb_On1Panic, ref cb_On2Panic, ref cb_On3Panic, 
                                ref cb_On4Panic, ref cb_On5Panic, ref cb_On6Panic);
        }

        void SetEnableAll()
        {
            cb_Fire_CheckedChanged(null, null);
            cb_Emergency_CheckedChanged(null, null);
            cb_Panic_CheckedChanged(null, null);
        }

        public void BistableOut1(bool enabled)
        {
            _bistable1 = enabled;
            SetEnableAll();
        }

        public void BistableOut2(bool enabled)
        {
            _bistable2 = enabled;
            SetEnableAll();
        }

        public void BistableOut3(bool enabled)
        {
            _bistable3 = enabled;
            SetEnableAll();
        }

        public void BistableOut4(bool enabled)
        {
            _bistable4 = enabled;
            SetEnableAll();
        }

        public void BistableOut5(bool enabled)
        {
            _bistable5 = enabled;
            SetEnableAll();
        }

        public void BistableOut6(bool enabled)
        {
            _bistable6 = enabled;
            SetEnableAll();
        }

        public void setBistableNoteVisible(bool visible)
        {
            lblBistableNote.Visible = visible;
        }
        

        void SetupIcons()
        {
            var UICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
            bool isTurkish = UICulture != null && UICulture.ToString() == "tr-TR";
            bool kp32 = _deviceModel.Has.KP32;

            var emergencyImage = kp32 && isTurkish ? Properties.Resources.KP32_medic_button_TR : Properties.Resources.KP32_medic_button;

            pictureBox1.Image = kp32 ? Properties.Resources.KP32_fire_button : Properties.Resources.KP_fire_button;
            pictureBox2.Image = kp32 ? emergencyImage : Properties.Resources.KP_emergency_button;
            pictureBox3.Image = kp32 ? Properties.Resources.KP32_panic_button : Properties.Resources.KP_panic_button;

            PictureBoxSizeMode sizeMode = kp32 ? PictureBoxSizeMode.CenterImage : PictureBoxSizeMode.StretchImage;
            pictureBox1.SizeMode = sizeMode;
            pictureBox2.SizeMode = sizeMode;
            pictureBox3.SizeMode = sizeMode;
        }

        private void cb_Fire_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Return)
                e.IsInputKey = true;
        }

        private void KeyDownTable(object sender, KeyEventArgs e)
        {
            if (focusChanger.ChangeFocus(sender as Control, e.KeyCode))
                e.Handled = true;
        }
    }
}
