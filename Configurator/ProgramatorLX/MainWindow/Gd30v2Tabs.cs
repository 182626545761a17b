using System;
using System.Windows.Forms;
using Memory;

namespace ProgramatorLX.Tabs
{
    /// <summary>
    /// Common form of the GD30.2 tabs that edit a table of numbered entries (phones, users): one
    /// grid row per entry; InitTab clears the rows, PopulateGUI reads them from the memory map and
    /// CreateMemory writes them back.
    /// </summary>
    public abstract class Gd30v2GridTab : UserControl
    {
        protected DataGridView grid = new DataGridView();

        /// <summary>
        /// Fixed row count: users can neither add nor delete rows, so row i always stands for entry
        /// i. Its header shows the 1-based number.
        /// </summary>
        protected Gd30v2GridTab(int rows, params DataGridViewColumn[] columns)
        {
            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = grid.AllowUserToDeleteRows = false;
            grid.Columns.AddRange(columns);
            grid.Rows.Add(rows);
            for (int i = 0; i < rows; i++)
                grid.Rows[i].HeaderCell.Value = (i + 1).ToString();
            Controls.Add(grid);
        }

        protected static DataGridViewColumn Text(string header)
        {
            return new DataGridViewTextBoxColumn { HeaderText = header };
        }

        protected static DataGridViewColumn Check(string header)
        {
            return new DataGridViewCheckBoxColumn { HeaderText = header };
        }

        protected string CellText(int row, int column)
        {
            object value = grid.Rows[row].Cells[column].Value;
            // An empty cell reads as "", and surrounding spaces are never stored.
            return value == null ? "" : value.ToString().Trim();
        }

        protected uint CellUInt(int row, int column)
        {
            uint value;
            // Empty, non-numeric, negative or above uint.MaxValue text all become 0, so a blank
            // cell writes 0.
            return uint.TryParse(CellText(row, column), out value) ? value : 0;
        }

        protected bool CellChecked(int row, int column)
        {
            // Only a boxed true counts. Null or any other value reads as unchecked.
            return true.Equals(grid.Rows[row].Cells[column].Value);
        }

        public void InitTab()
        {
            foreach (DataGridViewRow row in grid.Rows)
                foreach (DataGridViewCell cell in row.Cells)
                    cell.Value = cell is DataGridViewCheckBoxCell ? (object)false : "";
        }

        public abstract void PopulateGUI(Device device);

        public abstract void CreateMemory(Device device);

        public virtual bool ValidateConfig()
        {
            return true;
        }
    }

    /// <summary>
    /// GD30.2 phones: name, number, calls and SMS on or off (bit 0 and bit 1 of the phone mode)
    /// and the inputs that notify the phone (bit mask), for the 9 phones of the device.
    /// </summary>
    public class Gd30v2Phones : Gd30v2GridTab
    {
        const int PHONES = 9;

        public Gd30v2Phones() : base(PHONES, Text("Name"), Text("Number"), Check("Call"), Check("SMS"), Text("Inputs")) { }

        public override void PopulateGUI(Device device)
        {
            // Cleared first so that an entry whose read fails shows blank instead of the previous
            // device's values.
            InitTab();
            for (int i = 0; i < PHONES; i++)
            {
                GD30V2_PHONE_NAME name = new GD30V2_PHONE_NAME(i, "");
                GD30V2_PHONE_NUMBER number = new GD30V2_PHONE_NUMBER(i, "");
                GD30V2_PHONE_MODE mode = new GD30V2_PHONE_MODE(i, 0);
                GD30V2_PHONE_INPUTS inputs = new GD30V2_PHONE_INPUTS(i, 0);
                DataGridViewCellCollection cells = grid.Rows[i].Cells;
                if (device.GetParam(name)) cells[0].Value = name.Get();
                if (device.GetParam(number)) cells[1].Value = number.Get();
                if (device.GetParam(mode))
                {
                    // Mode bit 0 is calls and bit 1 is SMS. For example, mode 3 checks both and
                    // mode 2 checks only SMS.
                    cells[2].Value = (mode.Get() & 1) != 0;
                    cells[3].Value = (mode.Get() & 2) != 0;
                }
                if (device.GetParam(inputs)) cells[4].Value = inputs.Get().ToString();
            }
        }

        public override void CreateMemory(Device device)
        {
            for (int i = 0; i < PHONES; i++)
            {
                device.SetParam(new GD30V2_PHONE_NAME(i, CellText(i, 0)));
                device.SetParam(new GD30V2_PHONE_NUMBER(i, CellText(i, 1)));
                // Call and SMS together give 1 | 2 = 3. Any other bit of the mode is written as 0.
                device.SetParam(new GD30V2_PHONE_MODE(i, (byte)((CellChecked(i, 2) ? 1 : 0) | (CellChecked(i, 3) ? 2 : 0))));
                // The input mask is entered as a decimal number, e.g. 5 for bits 0 and 2.
                device.SetParam(new GD30V2_PHONE_INPUTS(i, CellUInt(i, 4)));
            }
        }
    }

    /// <summary>
    /// GD30.2 users 1 to 10: active (bit n of the activeness word), name, code and the partitions
    /// the user may arm (permission bits PART1/PART2).
    /// </summary>
    public class Gd30v2Users : Gd30v2GridTab
    {
        const int USERS = 10;

        public Gd30v2Users() : base(USERS, Check("Active"), Text("Name"), Text("Code"), Check("Partition 1"), Check("Partition 2")) { }

        public override void PopulateGUI(Device device)
        {
            InitTab();
            GD30V2_USER_ACTIVENESS active = new GD30V2_USER_ACTIVENESS(0);
            // Read once for all users. If it fails, every Active box stays unchecked from InitTab.
            bool hasActive = device.GetParam(active);
            for (int i = 0; i < USERS; i++)
            {
                // Users are numbered from 1, so user 1 uses bit 1 (value 2) and user 10 uses bit
                // 10 (1024). Bit 0 is never set.
                int n = i + 1;
                GD30V2_USER_NAME name = new GD30V2_USER_NAME(n, "");
                GD30V2_USER_CODE code = new GD30V2_USER_CODE(n, 0);
                GD30V2_USER_PART_PERMISSION permission = new GD30V2_USER_PART_PERMISSION(n, 0);
                DataGridViewCellCollection cells = grid.Rows[i].Cells;
                if (hasActive) cells[0].Value = (active.Get() & (1u << n)) != 0;
                if (device.GetParam(name)) cells[1].Value = name.Get();
                if (device.GetParam(code)) cells[2].Value = code.Get().ToString();
                if (device.GetParam(permission))
                {
                    cells[3].Value = (permission.Get() & GD30V2_USER_PART_PERMISSION.PART1_MASK) != 0;
                    cells[4].Value = (permission.Get() & GD30V2_USER_PART_PERMISSION.PART2_MASK) != 0;
                }
            }
        }

        public override void CreateMemory(Device device)
        {
            // Built from all rows and written once after the loop. Bits outside 1 to 10 are always
            // written as 0.
            uint active = 0;
            for (int i = 0; i < USERS; i++)
            {
                int n = i + 1;
                if (CellChecked(i, 0)) active |= 1u << n;
                device.SetParam(new GD30V2_USER_NAME(n, CellText(i, 1)));
                device.SetParam(new GD30V2_USER_CODE(n, CellUInt(i, 2)));
                device.SetParam(new GD30V2_USER_PART_PERMISSION(n, (byte)((CellChecked(i, 3) ? GD30V2_USER_PART_PERMISSION.PART1_MASK : 0)
                    | (CellChecked(i, 4) ? GD30V2_USER_PART_PERMISSION.PART2_MASK : 0))));
            }
            device.SetParam(new GD30V2_USER_ACTIVENESS(active));
        }
    }

    /// <summary>
    /// GD30.2 voice calls: how many times a phone is dialled, how many times the message is
    /// repeated, and the DTMF key the called person presses to confirm.
    /// </summary>
    public class Gd30v2VoiceCalls : UserControl
    {
        /// <summary>
        /// Minimum defaults to 0, so with Maximum 255 the byte casts in CreateMemory never
        /// truncate.
        /// </summary>
        NumericUpDown nudAttempts = new NumericUpDown { Maximum = 255 };
        NumericUpDown nudRepeats = new NumericUpDown { Maximum = 255 };
        NumericUpDown nudConfirmationKey = new NumericUpDown { Maximum = 255 };

        public Gd30v2VoiceCalls()
        {
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            table.Controls.Add(new Label { Text = "Dial attempts", AutoSize = true });
            table.Controls.Add(nudAttempts);
            table.Controls.Add(new Label { Text = "Message repeats", AutoSize = true });
            table.Controls.Add(nudRepeats);
            table.Controls.Add(new Label { Text = "DTMF confirmation key", AutoSize = true });
            table.Controls.Add(nudConfirmationKey);
            Controls.Add(table);
        }

        public void InitTab()
        {
            nudAttempts.Value = nudRepeats.Value = nudConfirmationKey.Value = 0;
        }

        public void PopulateGUI(Device device)
        {
            // Unlike the grid tabs, nothing is cleared here, so a value whose read fails keeps
            // what the control showed before.
            GD30V2_PHONE_CONNECTION_ATTEMPTS attempts = new GD30V2_PHONE_CONNECTION_ATTEMPTS(0);
            GD30V2_PHONE_MESSAGE_REPEATS repeats = new GD30V2_PHONE_MESSAGE_REPEATS(0);
            GD30V2_DTMF_CONFIRMATION_KEY key = new GD30V2_DTMF_CONFIRMATION_KEY(0);
            if (device.GetParam(attempts)) nudAttempts.Value = attempts.Get();
            if (device.GetParam(repeats)) nudRepeats.Value = repeats.Get();
            if (device.GetParam(key)) nudConfirmationKey.Value = key.Get();
        }

        public void CreateMemory(Device device)
        {
            device.SetParam(new GD30V2_PHONE_CONNECTION_ATTEMPTS((byte)nudAttempts.Value));
            device.SetParam(new GD30V2_PHONE_MESSAGE_REPEATS((byte)nudRepeats.Value));
            device.SetParam(new GD30V2_DTMF_CONFIRMATION_KEY((byte)nudConfirmationKey.Value));
        }

        public bool ValidateConfig()
        {
            return true;
        }
    }
}
