/*
 * Six ByteParam settings at indices 0 to 5, each taking a byte unchanged. UART_OPTIONS defines
 * seven single-bit flags from 0x01 to 0x40 that combine with OR.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    public class UART_DATA_BITS : ByteParam
    {
        public UART_DATA_BITS(byte bValue) : base(0, bValue) {}
    }
    public class UART_STOP_BITS : ByteParam
    {
        public UART_STOP_BITS(byte bValue) : base(1, bValue) { }
    }
    public class UART_PARITY : ByteParam
    {
        public UART_PARITY(byte bValue) : base(2, bValue) { }
    }
    public class UART_FLOW_CONTROL : ByteParam
    {
        public UART_FLOW_CONTROL(byte bValue) : base(3, bValue) { }
    }
    public class UART_OPTIONS : ByteParam
    {
        /// <summary>
        /// The flags are int, so a combined value must be cast to byte for the constructor. For
        /// example, RX_DISABLE | HALF_DUPLEX gives 0x11.
        /// </summary>
        public const int EF_UART_OPTIONS_MSK_RX_DISABLE = 0x01;
        public const int EF_UART_OPTIONS_MSK_TX_DISABLE = 0x02;
        public const int EF_UART_OPTIONS_MSK_CHR_ENABLE = 0x04;
        public const int EF_UART_OPTIONS_MSK_REMOVE_TEST = 0x08;
        public const int EF_UART_OPTIONS_MSK_HALF_DUPLEX = 0x10;
        public const int EF_UART_OPTIONS_MSK_MODEM = 0x20;
        public const int EF_UART_OPTIONS_MSK_TERMINAL = 0x40;

        public UART_OPTIONS(byte bValue) : base(4, bValue) { }
    }
    public class UART_SEND_CHR : ByteParam
    {
        public UART_SEND_CHR(byte bValue) : base(5, bValue) { }
    }
}
