/*
 * User control showing a vertical stack of text boxes, one per row, whose number is set through
 * Count. Count rebuilds all rows from scratch, keeping them in the textBoxes list in creation
 * order while they are docked top-down. Each box's TextChanged handler applies the selected
 * Filter. MaxLength is pushed to every existing box and is also used for boxes created later. The
 * control can be indexed and enumerated like a list of its boxes.
 */
using Functions = Configurator.Functions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ProgramatorLX.Forms.Controls
{
    public partial class AutoGeneratingTextBoxRowsControl : UserControl, IEnumerable<TextBox>
    {
        #region Settings

        private int _maxLength = Int16.MaxValue;

        [Browsable(true)]
        public int MaxLength
        {
            get
            {
                return _maxLength;
            }
            set
            {
                _maxLength = value;
                // Controls holds exactly the boxes that Count created, so each row gets the new
                // limit.
                foreach (TextBox tb in Controls)
                    tb.MaxLength = value;
            }
        }

        public enum FilterKind { NoFilter, Phone };
        [Browsable(true)]
        public FilterKind Filter { get; set; }
        #endregion

        [Browsable(true)]
        public int Count
        {
            get
            {
                return textBoxes.Count;
            }
            set
            {
                // Handlers are detached before the boxes are dropped, so discarded boxes no longer
                // call tb_TextChanged.
                foreach (Control tb in Controls)
                    tb.TextChanged -= new EventHandler(tb_TextChanged);

                textBoxes.Clear();
                Controls.Clear();
                Size = new Size(Size.Width, 0);
                for (int i = 0; i < value; ++i)
                    CreateTextBox(i);

                textBoxes.TrimExcess();

                // WinForms docks the last control in the collection first, so it lands at the top.
                // The list is reversed for AddRange and then restored, which puts textBox0 on top
                // while index i still maps to row i.
                textBoxes.Reverse();
                Controls.AddRange(textBoxes.ToArray());
                textBoxes.Reverse();
            }
        }

        [Browsable(false)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                // Row text is set through the individual boxes. Setting the control's own Text
                // throws.
                throw new InvalidOperationException("Niedozwolona operacja - ustawianie tekstu");
            }
        }

        private void CreateTextBox(int i)
        {
            TextBox tb = new TextBox();
            tb.TabIndex = i;
            tb.Name = "textBox" + i.ToString();
            tb.Dock = DockStyle.Top;
            tb.MaxLength = MaxLength;
            textBoxes.Add(tb);
            tb.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            tb.TextChanged += new EventHandler(tb_TextChanged);
        }

        private void tb_TextChanged(object sender, EventArgs e)
        {
            switch (Filter)
            {
                case FilterKind.NoFilter: { break; }
                case FilterKind.Phone:
                {
                    TextBox tbox = (TextBox)sender;
                    // The sender box is passed by ref to Functions.TextFormatPhone on every text
                    // change.
                    Functions.TextFormatPhone(ref tbox);
                    break;
                }
                // Any Filter value outside the two enum members throws on the next text change.
                default: { throw new NotImplementedException("Nie zaimplementowana Rola"); }
            }
        }

        private readonly List<TextBox> textBoxes;

        /// <summary>
        /// The setter replaces only the list entry. The box shown in Controls stays the same.
        /// </summary>
        public TextBox this[int index] { get { return textBoxes[index]; } set { textBoxes[index] = value; } }

        public AutoGeneratingTextBoxRowsControl()
        {
            InitializeComponent();

            Filter = FilterKind.NoFilter;

            // textBoxes must exist before Count = 1 runs. That rebuild also removes the textBox0
            // created by InitializeComponent.
            textBoxes = new List<TextBox>();

            Count = 1;
            this.Size = new System.Drawing.Size(100, 20);
        }

        protected override void OnLoad(EventArgs e)
        {
            // AutoSize is turned on only at load, after the constructor has set a fixed 100x20
            // size.
            this.AutoSize = true;
            base.OnLoad(e);
        }

        public IEnumerator<TextBox> GetEnumerator()
        {
            return textBoxes.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            // Unlike the generic enumerator, this one skips null entries.
            foreach (TextBox textBox in textBoxes)
                if (textBox != null)
                    yield return textBox; 
        }

        public override string ToString()
        {
            // Produces, for example, [[textBox0: "abc"][textBox1: ""]].
            string ret = "[";
            foreach (TextBox i in textBoxes)
            {
                ret += String.Format("[{0}: \"{1}\"]", i.Name, (i.Text == null ? "NULL" : i.Text));
            }
            ret += "]";
            return ret;
        }
    }
}
