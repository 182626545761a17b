/*
 * Declares a packet contract: header, data and checksum are held as separate byte lists and can be
 * turned into a flat byte array and back, with validation and a cancel callback.
 */
using System;
using System.Collections.Generic;

namespace Configurator.Logic.Connection.Snap.Packet
{
    internal interface ISnapPacket
    {
        string Name { get; }
        List<byte> Header { get; set; }
        List<byte> Data { get; set; }
        List<byte> Crc { get; set; }
        bool StrictResponseValidation { get; set; }
        bool NoExceptions { get; set; }
        Func<bool> Cancel { get; set; }

        void CheckResponseHeader(byte[] buffer);
        byte[] ToArray();
        void CreateFromArray(byte[] array);
        void Validate();
    }
}
