/*
 * Typed view over GraphicTable: it casts stored entries to Brush and gives null for missing keys,
 * while stores go through the base setter.
 */
using System.Drawing;

namespace ProgramatorLX.Forms
{
    public class BrushTable : GraphicTable
    {
        public new Brush this[string Key]
        {
            get
            {
                if (base[Key] == null)
                {
                    return null;
                }
                else
                {
                     return (Brush)base[Key];
                }
            }
            set { base[Key] = value; }
        }
    }
}
