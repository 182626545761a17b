/*
 * A DtaParam built with 0 and true, in which each byte of Value holds one mode code; the class
 * translates these codes to and from the display strings in names.
 */
using System;

namespace Memory
{
    public class GD30V2_INPUT_MODE : DtaParam
    {
        public const int MODE_NO = 1;
        public const int MODE_NC = 2;
        public const int MODE_EOL = 3;
        public const int MODE_2EOL_NC = 4;
        public const int MODE_2EOL_NO = 5;
        public const int MODE_ANALOG = 6;
        /// <summary>
        /// names is indexed by mode code, so MODE_NC (2) maps to NC and MODE_ANALOG (6) maps to
        /// Analog.
        /// </summary>
        public static readonly string[] names = { "", "NO", "NC", "EOL", "2EOL NC", "2EOL NO", "Analog" };

        public GD30V2_INPUT_MODE()
            : base(0, true)
        {
        }

        /// <summary>
        /// Only indexes below GetDtaLength() are looked up in names; any index at or beyond that
        /// length returns an empty string.
        /// </summary>
        public string GetModeText(int index)
        {
            int n = GetDtaLength();
            if (index < n)
            {
                return names[Value[index]];
            }
            return "";
        }

        /// <summary>
        /// Writes the code of the first name equal to value, so 2EOL NO writes 5; a string matching
        /// no name leaves the byte unchanged.
        /// </summary>
        public void SetModeText(int index, string value)
        {
            for (int i = 0; i < names.Length; i++)
            {
                if (value == names[i])
                {
                    Value[index] = (byte)i;
                    break;
                }
            }
        }

        /// <summary>
        /// Gives the parameter a zero-filled buffer of len bytes through PrepareValue.
        /// </summary>
        internal void Prepare(int len)
        {
            PrepareValue(new byte[len], len);
        }
    }
}
