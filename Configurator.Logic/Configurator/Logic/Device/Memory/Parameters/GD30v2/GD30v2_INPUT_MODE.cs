/*
 * Stores one mode byte per input in a DtaParam at index 0. The names table maps each byte to text:
 * position i matches MODE_ constant i, and position 0 is empty.
 */
using System;
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.GD30v2
{
    public class GD30V2_INPUT_MODE : DtaParam
    {
        public const int MODE_NO = 1;
        public const int MODE_NC = 2;
        public const int MODE_EOL = 3;
        public const int MODE_2EOL_NC = 4;
        public const int MODE_2EOL_NO = 5;
        public const int MODE_ANALOG = 6;
        public static readonly string[] names = { "", "NO", "NC", "EOL", "2EOL NC", "2EOL NO", "Analog" };

        public GD30V2_INPUT_MODE() : base(0, true) { }
        /// <summary>
        /// Returns empty text for an index at or past GetDtaLength. Otherwise the stored byte
        /// selects the name, so that byte must be 0 to 6.
        /// </summary>
        public string GetModeText(int index)
        {
            var count = (int)GetDtaLength();
            if (index >= count) return "";
            return names[Value[index]];
        }
        /// <summary>
        /// Uses a case-sensitive exact match. Text that is not in names leaves Value unchanged, and
        /// empty text writes 0.
        /// </summary>
        public void SetModeText(int index, string value)
        {
            for (var i = 0; i < names.Length; i++)
                if (value == names[i])
                {
                    Value[index] = (byte)i;
                    return;
                }
        }
        public void Prepare(int len) { PrepareValue(new byte[len], len); }
    }
}
