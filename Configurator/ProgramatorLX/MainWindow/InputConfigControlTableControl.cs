using System.Windows.Forms;

namespace ProgramatorLX.Forms.Controls.InputsOutputs
{
    /// <summary>
    /// The inputs table of the LX2N-family tab (grpIOConfigurationL2N): one InputConfigControl row
    /// per input, addressed by the row index the main window passes (wiring type, delay, lock and
    /// temporary lock with its count and time). Visibility shows only the first rows, as many as
    /// the device has inputs.
    /// </summary>
    public class InputConfigControlTableControl : UserControl
    {
        /// <summary>The models whose inputs the table shows.</summary>
        public enum DeviceTypeKind { L2N, LX2NB, LX20B, PX200NB, LX1NB5L, EPX400 }

        const int ROWS = 10;
        readonly InputConfigControl[] _rows = new InputConfigControl[ROWS];

        public InputConfigControlTableControl()
        {
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, AutoScroll = true, WrapContents = false };
            for (int i = 0; i < ROWS; i++)
            {
                _rows[i] = new InputConfigControl { NumerWejscia = i, Text = i.ToString() };
                panel.Controls.Add(_rows[i]);
            }
            Controls.Add(panel);
        }

        public DeviceTypeKind DeviceType { get; set; }

        /// <summary>Number of rows shown.</summary>
        public int Visibility
        {
            set
            {
                for (int i = 0; i < ROWS; i++)
                    _rows[i].Visible = i < value;
            }
        }

        public void SetSelectedItem(int i, object item) { _rows[i].InputTypeSelectedItem = item; }
        public string GetSelectedItem(int i) { return _rows[i].SelectedItem; }
        public void SetOpoznienie(int i, uint value) { _rows[i].Opoznienie = value; }
        public uint GetOpoznienie(int i) { return _rows[i].Opoznienie; }
        public void SetBlokadaTymcz(int i, bool value) { _rows[i].BlokadaTymcz = value; }
        public bool GetBlokadaTymcz(int i) { return _rows[i].BlokadaTymcz; }
        public void SetBlokadaNaruszenia(int i, int value) { _rows[i].BlokadaNaruszenia = value; }
        public int GetBlokadaNaruszenia(int i) { return _rows[i].BlokadaNaruszenia; }
        public void SetBlokadaNaruszeniaCzas(int i, int minutes) { _rows[i].BlokadaCzas = minutes; }
        public int GetBlokadaCzas(int i) { return _rows[i].BlokadaCzas; }
        public void SetBlokadaWlaczona(int i, bool value) { _rows[i].BlokadaWlaczona = value; }
        public bool GetBlokadaWlaczona(int i) { return _rows[i].BlokadaWlaczona; }
    }
}
