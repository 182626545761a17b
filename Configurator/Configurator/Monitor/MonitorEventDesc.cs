/*
 * Decodes a device description record from a raw buffer into part, serial number, product,
 * firmware, board and soft-module values, which getters and a one-line summary expose. The
 * constructor reads a fixed little-endian layout starting at offset. ToFileOnly returns true,
 * marking the event for file output only.
 */
namespace Configurator.Monitor
{
using System;
using Configurator.Logic.Device.Events;

public class MonitorEventDesc : MonitorEvent
{
    private readonly uint board_version;
    private readonly uint firmware_version;
    private readonly ushort part;
    private readonly uint product_id;
    private readonly uint product_version;
    private readonly uint serial_number;
    private readonly uint soft_modules;

    public MonitorEventDesc(IDeviceEventManager deviceEventManager, DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber, byte[] input, int offset)
        : base(deviceEventManager, ev, hundreth, sq_Sq, sq_Ber)
    {
        soft_modules = 0u;
        // The base record needs 22 bytes: a 2-byte part, then five 4-byte values at offsets 2, 6,
        // 10, 14 and 18. With a shorter buffer every field stays at zero.
        if (input.Length >= offset + 22)
        {
            part = Configurator.Memory.Common.getLEUshort(input, offset);
            serial_number = Configurator.Memory.Common.getLEUint(input, offset + 2);
            product_id = Configurator.Memory.Common.getLEUint(input, offset + 6);
            product_version = Configurator.Memory.Common.getLEUint(input, offset + 10);
            firmware_version = Configurator.Memory.Common.getLEUint(input, offset + 14);
            board_version = Configurator.Memory.Common.getLEUint(input, offset + 18);
            // Soft modules are optional. They are read only when 4 more bytes follow and otherwise
            // stay 0.
            if (input.Length >= offset + 22 + 4)
            {
                soft_modules = Configurator.Memory.Common.getLEUint(input, offset + 22);
            }
        }
    }

    public uint getSerialNo()
    {
        return serial_number;
    }

    public uint getProductID()
    {
        return product_id;
    }

    public uint getProductVersion()
    {
        return product_version;
    }

    public uint getBoardVersion()
    {
        return board_version;
    }

    public uint getFirmwareVersion()
    {
        return firmware_version;
    }

    public uint getSoftModules()
    {
        return soft_modules;
    }

    public override string ToString()
    {
        return "Desc: SN " + serial_number + " part " + part + " prod id " + product_id + " prod ver " + product_version +
               " firmware ver " + firmware_version + " board ver " + board_version + " soft modules " + soft_modules;
    }

    internal override bool ToFileOnly()
    {
        return true;
    }
}
}
