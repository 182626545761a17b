/*
 * Defines a pair of source and destination indexes, and a parameter whose Value is filled from a
 * given byte message at construction. GetBytes returns a newly allocated array holding a copy of
 * the data, so changing the result does not touch the stored Value.
 */
using System;
using Configurator.Logic.Device.Memory.ParamTypes;
using Configurator.Logic.Common;

namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    public struct s_pair_t
    {
        public  UInt16 source_idx;
        public  UInt16 destination_idx;
        public s_pair_t(UInt16 usSourceIdx, UInt16 usDestinationIdx)
        {
            source_idx = usSourceIdx;
            destination_idx = usDestinationIdx;
        }

	}



    public class UART_TEST_RECV_MSG : DtaParam
    {
        public UART_TEST_RECV_MSG(byte[] mesg) :
            base((int)LxElementIndex.UART_TEST_RECV_MSG, true)
        {
            PrepareValue(mesg, mesg.Length);
        }

        public byte[] GetBytes()
        {
            byte[] bytes = new byte[GetDtaLength()];
            Functions.Copy(Value, bytes, 0, GetDtaLength());

            return bytes;
        }

    }
}
