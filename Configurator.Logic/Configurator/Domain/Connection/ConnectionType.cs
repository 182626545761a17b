/*
 * Ways of connecting to a device; BasicProg and MiniProg carry Description display text.
 */
using System.ComponentModel;

namespace Domain.Connection
{
    public enum ConnectionType
    {
        [Description("GD/SP/LX-PROG")]
        BasicProg,
        GPRS,
        [Description("MINI-PROG")]
        MiniProg,
        Modem,
        Auto,
        PositiveLogic,
        Bluetooth
    }
}
