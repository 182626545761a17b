/*
 * Keeps a byte image of a device's parameter memory and reads and writes typed parameters inside
 * it. The image starts with a configuration-choice record, then a primary block that begins with a
 * configuration header at EFLASH.FIRST_BLOCK_ADDR, and later a second block that mirrors the
 * primary one. For each parameter type, the header's table holds big-endian begin and end offsets
 * relative to the primary block. Fixed-size params live in place, while DTA params keep a 4-byte
 * pointer to a pool record made of an allocated count, a length and the values. Readers refresh
 * the cached header from the map through CheckConfigHeaderTable when
 * _configHeaderNeedsRecalculation is set. PrepareMap writes the records back, optionally
 * XOR-encodes the block, then stores the CRC and copies the block.
 */
#region

using System;
using System.Linq;
using Configurator.Logic.Common;
using Configurator.Logic.Device.Memory.ParamTypes;
using Configurator.Logic.Security;

#endregion

namespace Configurator.Logic.Device.Memory
{
    /// <summary>
    /// Fields of the header and choice records are held byte-reversed and pass through
    /// Functions.ReverseBytes on every read and write, while the uint cursor fields below are in
    /// host order.
    /// </summary>
    public class MemoryMap
    {
        #region Private fields

        /// <summary>
        /// Bit in the host-order value of _config_choice.flags that marks the map from
        /// FIRST_BLOCK_ADDR onward as XOR-encoded; PrepareMap and GetBEIntValue test it after
        /// reversing flags.
        /// </summary>
        public const uint MSK_CONF_CHOICE_ENC = 1u;

        /// <summary>
        /// Choice record written by PrepareMap at map offset 0 and again at EFLASH.SEC_ADDR; its
        /// flags and crc must be updated together, as SetDefaultConfigChoice and setEncodeDecodeMap
        /// do.
        /// </summary>
        private s_conf_choice _config_choice;

        /// <summary>
        /// Cached copy of the header at FIRST_BLOCK_ADDR; it can lag behind _map after SetMap or
        /// ReplaceMap until CheckConfigHeaderTable re-reads it.
        /// </summary>
        private s_config_header _config_header;
        /// <summary>
        /// Whole memory image indexed by absolute address, so header-relative offsets get
        /// EFLASH.FIRST_BLOCK_ADDR added before they index it.
        /// </summary>
        private byte[] _map;
        /// <summary>
        /// Param counts per type; the constructor fills slot 0 with the byte count through slot 10
        /// with the STR count, and other code indexes it by (int)ParamType, so the two orders must
        /// agree.
        /// </summary>
        private uint[] _NrOfParams;


        /// <summary>
        /// Key stream XORed together with sn_xored into the map; the byte at absolute address i
        /// uses entry i modulo the chain length, so encoding and decoding must use the same
        /// absolute addresses.
        /// </summary>
        private static readonly byte[] random_chain = new byte[]
        {
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00
        };

        /// <summary>
        /// Set only by the (DeviceParamCount, uint) constructor; the copy constructor does not set
        /// it.
        /// </summary>
        private DeviceParamCount paramCount;
        /// <summary>
        /// One byte folded from a serial number by XORing its four bytes, mixed into every encoded
        /// byte along with random_chain.
        /// </summary>
        private byte sn_xored;

        /// <summary>
        /// When true, the next CheckConfigHeaderTable re-parses _config_header from _map;
        /// constructors and the methods that rewrite _map in bulk set it.
        /// </summary>
        public bool _configHeaderNeedsRecalculation;
        /// <summary>
        /// Absolute address just past the last DTA record written; GetMap uses it as the end of the
        /// block-3 export, and ResizeDtaParam uses it as the end of the range it moves.
        /// </summary>
        public uint _iLast3BlockAddress;
        /// <summary>
        /// Next free pool byte, counted from FIRST_BLOCK_ADDR in the DTA and CRC code;
        /// SetParam(DtaParam) appends there and SetCRC uses it as the span end.
        /// </summary>
        private uint _iFirstFreeAddressInPool;
        /// <summary>
        /// When true, GetParam(Param) fills the value with 0xFF instead of copying map bytes.
        /// </summary>
        private bool TestAllFF;

        #endregion

        #region Readonly props

        /// <summary>
        /// Fixed value that does not follow EFLASH.FIRST_BLOCK_ADDR or SetMemorySize.
        /// </summary>
        public int Block3Address
        {
            get { return 512; }
        }

        public int LastBlock3Address
        {
            get { return (int) _iLast3BlockAddress; }
        }

        public int FirstFreeAddressInPool
        {
            get { return (int) _iFirstFreeAddressInPool; }
        }

        #endregion

        #region Properties

        /// <summary>
        /// These defaults are replaced by SetMemorySize in every constructor except
        /// MemoryMap(DeviceParamCount) on its own, which also leaves _map and the header table
        /// unset.
        /// </summary>
        public uint memorySize = 15872;

        public uint blockSize = 7680;

        public uint secondBlockAddress = 8192;

        #endregion

        #region Constructors

        /// <summary>
        /// Only copies the per-type counts into _NrOfParams; it builds no map or header table, so
        /// on its own the instance cannot read or write params.
        /// </summary>
        public MemoryMap(DeviceParamCount paramCount)
        {
            // Makes the first GetParam re-read the header from the map before using the table.
            _configHeaderNeedsRecalculation = true;
            _NrOfParams = new uint[11];
            _NrOfParams[0] = paramCount.Byte;
            _NrOfParams[1] = paramCount.Word;
            _NrOfParams[2] = paramCount.Dword;
            _NrOfParams[3] = paramCount.Str8;
            _NrOfParams[4] = paramCount.Str16;
            _NrOfParams[5] = paramCount.Str32;
            _NrOfParams[6] = paramCount.Str64;
            _NrOfParams[7] = paramCount.Str128;
            _NrOfParams[8] = paramCount.Str256;
            _NrOfParams[9] = paramCount.Dta;
            _NrOfParams[10] = paramCount.Str;
        }

        /// <summary>
        /// Uses the model's param counts and passes Caps.MemorySize as the block size, not as the
        /// total memory size.
        /// </summary>
        public MemoryMap(IDeviceModel model) : this(model.Params.Count, model.Caps.MemorySize)
        {
        }

        public MemoryMap(DeviceParamCount paramCount, uint maxBlockSize) : this(paramCount)
        {
            this.paramCount = paramCount;

            // Sizing must come first, because eflashmap_prepare_eflash allocates memorySize bytes
            // and derives the second header address from blockSize.
            SetMemorySize(maxBlockSize);
            eflashmap_prepare_eflash();
        }

        /// <summary>
        /// copy constructor
        /// </summary>
        public MemoryMap(MemoryMap otherMemory, uint maxBlockSize)
        {
            // The sizes come from maxBlockSize, not from otherMemory, so the copy can describe a
            // different block layout than its source.
            SetMemorySize(maxBlockSize);
            _configHeaderNeedsRecalculation = true;


            _NrOfParams = new uint[11];
            // Uses a separate array so that later edits to either map's counts do not affect the
            // other.
            Array.Copy(otherMemory._NrOfParams, _NrOfParams, 11);

            _config_choice = otherMemory._config_choice;

            _config_header = otherMemory._config_header;
            _config_header.table = new s_ptr_tbl[11];
            Array.Copy(otherMemory._config_header.table, _config_header.table, 11);

            _map = new byte[memorySize];
            // Copies memorySize bytes, which requires otherMemory's map to be at least that long
            // or Array.Copy throws.
            Array.Copy(otherMemory._map, _map, memorySize);

            // The pool cursors and the serial byte carry over, so appends and encoding continue
            // where the source left off; paramCount and TestAllFF are not set.
            _iFirstFreeAddressInPool = otherMemory._iFirstFreeAddressInPool;
            _iLast3BlockAddress = otherMemory._iLast3BlockAddress;
            sn_xored = otherMemory.sn_xored;
        }

        #endregion

        #region Get & Set params

        /// <summary>
        /// SET normal params
        /// </summary>
        public void SetParam(Param parameter)
        {
            // Writes a fixed-size param into its slot at table begin + FIRST_BLOCK_ADDR + Index *
            // Length, either whole or through a bit mask.
            ParamType type = parameter.Type;

            uint typeBeginPtr = _config_header.table[(int) type].begin;
            uint typeEndPtr = _config_header.table[(int) type].end;
            // A zero pointer in either field makes the call a no-op; byte reversal keeps zero and
            // non-zero apart, so testing before reversal gives the same result.
            if (typeBeginPtr <= 0 || typeEndPtr <= 0)
                return;

            typeBeginPtr = Functions.ReverseBytes(typeBeginPtr) + EFLASH.FIRST_BLOCK_ADDR;
            typeEndPtr = Functions.ReverseBytes(typeEndPtr) + EFLASH.FIRST_BLOCK_ADDR;

            // Example: table begin 0x40, Index 3, Length 4 gives FIRST_BLOCK_ADDR + 0x40 + 12.
            uint iAddr = typeBeginPtr + (uint) (parameter.Index*(int)parameter.Length);
            if (iAddr >= typeEndPtr)
                return;

            // Without a mask, Value replaces the map bytes; with one, Mask must be at least as
            // long as Value.
            if (parameter.Mask == null)
            {
                for (int i = 0; i < parameter.Value.Length; i++)
                    _map[i + iAddr] = parameter.Value[i];
                return;
            }

            // Each set bit in Mask[i] takes Value's bit and each clear bit keeps the map's bit:
            // map 0xAA, mask 0x0F, value 0x05 gives (0xAA & 0xF0) | 0x05 = 0xA5.
            for (int i = 0; i < parameter.Value.Length; i++)
                _map[i + iAddr] = (byte) (((_map[i + iAddr] & ~parameter.Mask[i]) |
                                           (parameter.Value[i] & parameter.Mask[i])) & 0xFF);
        }

        /// <summary>
        /// GET normal params
        /// </summary>
        public bool GetParam(Param parameter, bool checkConfigHeader = true)
        {
            // Re-parses the header when flagged, so reads after SetMap or ReplaceMap see the new
            // table; callers may skip this if the header is known to be current.
            if (checkConfigHeader)
                CheckConfigHeaderTable();

            uint typeBeginPtr = Functions.ReverseBytes(_config_header.table[(int) parameter.Type].begin);
            uint typeEndPtr = Functions.ReverseBytes(_config_header.table[(int) parameter.Type].end);

            // On success AfterGet decodes the raw bytes; on failure Value is zeroed and false is
            // returned.
            bool was_read = false;
            if (typeBeginPtr > 0 && typeEndPtr > 0)
            {
                typeBeginPtr += EFLASH.FIRST_BLOCK_ADDR;
                typeEndPtr += EFLASH.FIRST_BLOCK_ADDR;

                uint iAddr = typeBeginPtr + (uint) (parameter.Index*(int)parameter.Length);
                // The read must start inside the type's table and end strictly before the map end,
                // so a value whose last byte is the map's last byte also counts as out of range.
                if (iAddr < typeEndPtr && (iAddr + parameter.Value.Length) < _map.Length)
                {
                    for (int i = 0; i < parameter.Value.Length; i++)
                        parameter.Value[i] = TestAllFF ? (byte) 0xFF : _map[i + iAddr];
                    was_read = true;
                }
            }

            // Zeroes an existing Value so that a failed read leaves no stale bytes behind.
            if (!was_read)
                if (parameter.Value != null)
                    for (int i = 0; i < parameter.Value.Length; i++)
                        parameter.Value[i] = 0;

            // AfterGet gets this map and null, so the param can turn its raw bytes into its typed
            // form.
            if (was_read)
                parameter.AfterGet(this, null);

            return was_read;
        }

        /// <summary>
        /// Each typed overload reads the raw bytes and then has the param convert them; when the
        /// read fails, the ref value is left untouched.
        /// </summary>
        public bool GetParam(Param parameter, ref string value)
        {
            bool retValue = GetParam(parameter, true);
            if (retValue)
                parameter.Get(ref value);

            return retValue;
        }

        public bool GetParam(Param parameter, ref uint value)
        {
            bool retValue = GetParam(parameter, true);
            if (retValue)
                parameter.Get(ref value);

            return retValue;
        }

        public bool GetParam(Param parameter, ref ushort value)
        {
            bool retValue = GetParam(parameter, true);
            if (retValue)
                parameter.Get(ref value);

            return retValue;
        }


        public bool GetParam(Param parameter, ref byte value)
        {
            bool retValue = GetParam(parameter, true);
            if (retValue)
                parameter.Get(ref value);

            return retValue;
        }

        /// <summary>
        /// TenMiliSeconds is filled through a uint read, and value.Value is set only when the read
        /// succeeds.
        /// </summary>
        public bool GetParam(Param parameter, ref TenMiliSeconds value)
        {
            bool retValue = GetParam(parameter, true);
            uint x = 0;
            if (retValue)
            {
                parameter.Get(ref x);
                value.Value = x;
            }
            return retValue;
        }

        public bool GetParam(Param parameter, ref bool value)
        {
            bool retValue = GetParam(parameter, true);
            if (retValue)
                parameter.Get(ref value);

            return retValue;
        }

        #endregion

        #region Set & Get by Dta

        /// <summary>
        /// Appends a new DTA record at the pool cursor and points the param's table slot at it;
        /// each call adds a record, so repeated calls for one index grow the pool.
        /// </summary>
        public void SetParam(DtaParam parameter, IDeviceModel deviceModel)
        {
            // A false result from BeforeSet cancels the write before anything in the map changes.
            if (parameter.BeforeSet(this, deviceModel) == false)
                return;

            /*
             * The DTA table holds for every param a pointer into the DTA pool.
             * At that pointer the DTA has following structure:
             * DTA{int allocated; int length; byte[] vals}
             * pointer, allocated and length are in BigEndian form
             */
            uint typeBeginPtr = _config_header.table[(int) parameter.Type].begin;
            uint typeEndPtr = _config_header.table[(int) parameter.Type].end;

            typeBeginPtr = Functions.ReverseBytes(typeBeginPtr);
            typeEndPtr = Functions.ReverseBytes(typeEndPtr);

            if (typeBeginPtr > 0 && typeEndPtr > 0)
            {
                typeBeginPtr += EFLASH.FIRST_BLOCK_ADDR;
                typeEndPtr += EFLASH.FIRST_BLOCK_ADDR;

                // dataPtrAddr is the absolute address of the 4-byte pointer slot inside the DTA
                // table.
                uint dataPtrAddr = typeBeginPtr + (uint) (parameter.Index*(int)parameter.Length);
                if (dataPtrAddr < typeEndPtr)
                {
                    // The pointer stored is the header-relative pool offset in big-endian form,
                    // and the record itself goes at that offset plus FIRST_BLOCK_ADDR. Example:
                    // cursor 0x100 and allocated 16 put allocated at 0x100, length at 0x104 and
                    // the values at 0x108, leaving the cursor at 0x118.
                    uint dataBeginAddress = _iFirstFreeAddressInPool;

                    byte[] tmp = Functions.ObjToBytes(Functions.ReverseBytes(dataBeginAddress));
                    Functions.Copy(tmp, _map, (Int32) (dataPtrAddr), tmp.Length);

                    dataBeginAddress += EFLASH.FIRST_BLOCK_ADDR;
                    // allocated
                    uint dataAllocated = (uint) parameter.GetDtaAllocated();
                    tmp = Functions.ObjToBytes(Functions.ReverseBytes((UInt32) dataAllocated));
                    Functions.Copy(tmp, _map, (Int32) dataBeginAddress, tmp.Length);

                    // The relative cursor and the absolute write address advance together by the
                    // same counts.
                    _iFirstFreeAddressInPool += (uint) tmp.Length;
                    dataBeginAddress += (uint) tmp.Length;

                    // length
                    tmp = Functions.ObjToBytes(Functions.ReverseBytes((UInt32) (parameter.GetDtaLength())));
                    Functions.Copy(tmp, _map, (Int32) dataBeginAddress, tmp.Length);

                    _iFirstFreeAddressInPool += (uint) tmp.Length;
                    dataBeginAddress += (uint) tmp.Length;

                    // values
                    Functions.Copy(parameter.Value, _map, (Int32) dataBeginAddress, parameter.Value.Length);

                    // Advances by allocated rather than by Value.Length, so the spare capacity
                    // stays reserved; Value is copied at its full length.
                    _iFirstFreeAddressInPool += dataAllocated;
                    dataBeginAddress += dataAllocated;

                    // update last3block address
                    _iLast3BlockAddress = dataBeginAddress;
                }
            }
        }

        /// <summary>
        /// Rewrites an existing DTA record in place, first shifting the pool data that follows when
        /// the allocated size changes.
        /// </summary>
        public void ReplaceParam(DtaParam parameter, IDeviceModel deviceModel)
        {
            // The result of BeforeSet is not checked here, so the replace goes ahead whatever it
            // returns.
            parameter.BeforeSet(this, deviceModel);

            /*
             * DTA{int allocated; int length; byte[] vals}
             * pointer, allocated and length are in BigEndian form
             */
            uint typeBeginPtr = _config_header.table[(int) parameter.Type].begin;
            uint typeEndPtr = _config_header.table[(int) parameter.Type].end;

            typeBeginPtr = Functions.ReverseBytes(typeBeginPtr);
            typeEndPtr = Functions.ReverseBytes(typeEndPtr);

            // Besides being non-zero, both table offsets must lie inside the map before the slot
            // is used.
            if (typeBeginPtr > 0 && typeEndPtr > 0 && typeBeginPtr < _map.Length && typeEndPtr < _map.Length)
            {
                typeBeginPtr += EFLASH.FIRST_BLOCK_ADDR;
                typeEndPtr += EFLASH.FIRST_BLOCK_ADDR;
                uint dataPtrAddr = typeBeginPtr + (uint) (parameter.Index*(int)parameter.Length);
                if (dataPtrAddr < typeEndPtr)
                {
                    // Reads the big-endian pool offset stored in the param's pointer slot.
                    byte[] dst = new byte[4];
                    for (int i = 0; i < dst.Length; i++)
                        dst[i] = _map[dataPtrAddr + i];

                    // need BigEndianForm
                    uint dataBeginAddress = Functions.ReverseBytes((uint) Functions.BytesToObj(dst, typeof (uint), 0));

                    // From here dataBeginAddress is absolute and points at the record's allocated
                    // field.
                    dataBeginAddress += EFLASH.FIRST_BLOCK_ADDR;
                    // get present DTA allocated and length

                    byte[] dst_alloc = new byte[4];
                    byte[] dst_length = new byte[4];

                    // Size of the record's two 4-byte fields, allocated and length, that come
                    // before the values.
                    int old_dst_dta_len = dst_alloc.Length + dst_length.Length;

                    // Stops if the record's first 4 bytes would fall past the map.
                    if (((uint) dataBeginAddress + dst.Length) > _map.Length)
                        return;

                    for (int i = 0; i < dst_alloc.Length; i++)
                        dst_alloc[i] = _map[dataBeginAddress + i];
                    for (int i = 0; i < dst_length.Length; i++)
                        dst_length[i] = _map[dataBeginAddress + dst_alloc.Length + i];

                    int dtaAlloc = Functions.ReverseBytes((Int32) Functions.BytesToObj(dst_alloc, typeof (Int32), 0));
                    int dtaLength = Functions.ReverseBytes((Int32) Functions.BytesToObj(dst_length, typeof (Int32), 0));

                    int newDtaAlloc = parameter.GetDtaAllocated();
                    int newDtaLength = parameter.GetDtaLength();

                    // Allocated must cover length in both the stored and the new record; stored
                    // allocated 8 with length 10, for example, throws.
                    if (dtaAlloc < dtaLength || newDtaAlloc < newDtaLength)
                        throw new Exception("bad dta param info (allocated < length)");

                    int delta_dta_bytes = 0;
                    uint minAddr = 0;
                    // Only a change in allocated size moves data, so a new length within the same
                    // capacity is rewritten in place. Example: allocated going from 16 to 24 gives
                    // delta 8, and the pool data after the record's start shifts up by 8.
                    if (dtaAlloc != newDtaAlloc)
                    {
                        delta_dta_bytes = newDtaAlloc - dtaAlloc;
                        minAddr = dataBeginAddress;
                    }

                    // The old record, with its 8 field bytes and its allocated values, must lie
                    // inside the map, otherwise nothing is written.
                    if (((uint) dataBeginAddress + old_dst_dta_len + dtaAlloc) <= _map.Length)
                    {
                        if (delta_dta_bytes != 0)
                            ResizeDtaParam(minAddr - EFLASH.FIRST_BLOCK_ADDR, delta_dta_bytes);

                        byte[] tmp = Functions.ObjToBytes(Functions.ReverseBytes((UInt32) (newDtaAlloc)));
                        Functions.Copy(tmp, _map, (Int32) dataBeginAddress, tmp.Length);

                        dataBeginAddress += (uint) tmp.Length;

                        tmp = Functions.ObjToBytes(Functions.ReverseBytes((UInt32) (newDtaLength)));
                        Functions.Copy(tmp, _map, (Int32) dataBeginAddress, tmp.Length);

                        dataBeginAddress += (uint) tmp.Length;

                        Functions.Copy(parameter.Value, _map, (Int32) dataBeginAddress, newDtaLength);

                        dataBeginAddress += (uint) newDtaLength;

                        // Unused capacity after the new values is filled with 0xFF.
                        for (int i = newDtaLength; i < newDtaAlloc; i++)
                            _map[dataBeginAddress++] = 0xFF;
                    }
                }
            }
        }

        /// <summary>
        /// Moves the pool bytes from minAddr by moveBytes into a new array, updates every DTA
        /// pointer that lay after minAddr, then rebuilds the pool end and writes the header back
        /// into the map.
        /// </summary>
        private void ResizeDtaParam(uint minAddr, Int32 moveBytes)
        {
            // Refreshes _iLast3BlockAddress from the header, because it bounds the range moved
            // below.
            RecalcConfigInfoInHeader();

            uint lastAddr =
                _iLast3BlockAddress;
            byte[] new_map = new byte[_map.Length];

            uint common1 = minAddr + EFLASH.FIRST_BLOCK_ADDR;
            // Bytes before the record's absolute start are copied unchanged.
            Array.Copy(_map, new_map, common1);

            uint common2 = lastAddr - minAddr;
            // When growing, the source range is copied moveBytes later and the gap it leaves is
            // zero; when shrinking, the source starts -moveBytes further on, so that many bytes
            // drop out.
            if (moveBytes > 0)
            {
                Array.Copy(_map, common1, new_map, common1 + moveBytes, common2);
            }
            else
            {
                Array.Copy(_map, common1 - moveBytes, new_map, common1, common2 + moveBytes);
            }
            // Bytes in the new array beyond the moved range stay zero rather than taking the map's
            // empty value.
            _map = new_map;

            // Slot 9 is the DTA table, matching _NrOfParams[9] = Dta in the constructor.
            uint begin = _config_header.table[9].begin;
            uint end = _config_header.table[9].end;
            uint arr_addr = Functions.ReverseBytes(begin) + EFLASH.FIRST_BLOCK_ADDR;
            uint arr_addr_end = Functions.ReverseBytes(end) + EFLASH.FIRST_BLOCK_ADDR;
            for (uint addr = arr_addr; addr < arr_addr_end; addr += 4)
            {
                byte[] dst = new byte[4];
                for (int i = 0; i < dst.Length; i++)
                    dst[i] = _map[addr + i];

                // need BigEndianForm
                uint dataPtrAddr = Functions.ReverseBytes((uint) Functions.BytesToObj(dst, typeof (uint), 0));

                // Only pointers strictly after minAddr move, so the resized record keeps its own
                // pointer. Example: minAddr 0x100, moveBytes +8, pointer 0x140 becomes 0x148.
                if (dataPtrAddr > minAddr)
                {
                    dst = Functions.ObjToBytes(Functions.ReverseBytes((UInt32) (dataPtrAddr + moveBytes)));
                    for (int i = 0; i < dst.Length; i++)
                        _map[addr + i] = dst[i];
                }
            }
            // Re-reads the header from the new map, then recomputes the pool end from the moved
            // pointers.
            _configHeaderNeedsRecalculation = true;
            CheckConfigHeaderTable();
            RecalcConfigInfoInHeader();

            // Write the header to the map
            byte[] header = Functions.ObjToBytes(_config_header);
            // Writes the updated header into the map so that the map and the cached header agree.
            Array.Copy(header, 0, _map, EFLASH.FIRST_BLOCK_ADDR, header.Length);
        }

        /// <summary>
        /// Finds the highest header-relative address in use: fixed-size types contribute their
        /// table end, and DTA and STR slots contribute their record end (pointer + 8 + allocated).
        /// When that is non-zero it becomes header.end and resets both pool cursors; the value is
        /// returned either way.
        /// </summary>
        public int RecalcConfigInfoInHeader()
        {
            int endAddr = 0;
            // header.pool is the pool start; pointers below it are not treated as records.
            uint iFirstFreeAddress = Functions.ReverseBytes(_config_header.pool);
            uint mapLength = (uint) _map.Length;

            byte[] tmp_bytes = new byte[4];
            for (int i = 0; i < 11; i++)
            {
                uint begin = Functions.ReverseBytes(_config_header.table[i].begin);
                uint end = Functions.ReverseBytes(_config_header.table[i].end);

                ParamType pType = (ParamType) i;
                switch (pType)
                {
                    case ParamType.DTA:
                    case ParamType.STR:
                        if (begin > 0 && end > 0 && begin < end)
                        {
                            uint step = 4;
                            for (uint pos = begin; pos < end; pos += step)
                            {
                                // Fills tmp_bytes in reverse, so BytesToObj already gives the
                                // big-endian value without a later ReverseBytes.
                                for (int tmp_bytes_idx = 0; tmp_bytes_idx < 4; tmp_bytes_idx++)
                                {
                                    // read BigEndian bytes
                                    tmp_bytes[3 - tmp_bytes_idx] = _map[EFLASH.FIRST_BLOCK_ADDR + pos + tmp_bytes_idx];
                                }
                                uint dataPtrAddr = (UInt32) Functions.BytesToObj(tmp_bytes, typeof (uint), 0);

                                // Pointers below the pool start or past the map are skipped, which
                                // also skips zero pointers whenever the pool starts above 0.
                                if ((dataPtrAddr < iFirstFreeAddress) || (dataPtrAddr >= mapLength))
                                    continue;

                                // fetch BigEndian DTA allocated
                                uint cnt =
                                    Functions.ReverseBytes((uint) Functions.BytesToObj(_map, typeof (uint), (Int32) (dataPtrAddr + EFLASH.FIRST_BLOCK_ADDR)));

                                // Example: pointer 0x200 with allocated 32 ends at 0x200 + 8 + 32
                                // = 0x228.
                                uint dataEndPtr = dataPtrAddr + 2*sizeof (uint)/*DtaAllocated DtaLength*/ + cnt;
                                if ((dataEndPtr < mapLength) && (endAddr < dataEndPtr))
                                {
                                    endAddr = (int) dataEndPtr;
                                }
                            }
                        }
                        break;
                    default:
                        // Fixed-size types contribute their reversed table end.
                        if (endAddr < end)
                            endAddr = (int) end;
                        break;
                }
            }


            // A zero result leaves the header and the cursors unchanged.
            if (endAddr > 0)
            {
                _config_header.pool = Functions.ReverseBytes(iFirstFreeAddress);

                _config_header.end = Functions.ReverseBytes((UInt32) endAddr);

                SetSizesFromConfigChoice();
            }
            return endAddr;
        }

        /// <summary>
        /// Reads header.end, not the choice record: it sets the pool cursor header-relative and
        /// _iLast3BlockAddress absolute from the same value.
        /// </summary>
        public void SetSizesFromConfigChoice()
        {
            _iFirstFreeAddressInPool = Functions.ReverseBytes(_config_header.end);
            _iLast3BlockAddress = _iFirstFreeAddressInPool + EFLASH.FIRST_BLOCK_ADDR;
        }

        /// <summary>
        /// Follows the slot's pointer to its record and loads allocated, length and allocated-many
        /// value bytes into the param; each stage checks that its bytes lie inside the map.
        /// </summary>
        public bool GetParam(DtaParam parameter)
        {
            /*
             * DTA{int allocated; int length; byte[] vals}
             * pointer, allocated and length are in BigEndian form
             */

            CheckConfigHeaderTable();
            uint typeBeginPtr = _config_header.table[(int) parameter.Type].begin;
            uint typeEndPtr = _config_header.table[(int) parameter.Type].end;

            typeBeginPtr = Functions.ReverseBytes(typeBeginPtr);
            typeEndPtr = Functions.ReverseBytes(typeEndPtr);
            bool was_read = false;
            if (typeBeginPtr > 0 && typeEndPtr > 0 && typeBeginPtr < _map.Length && typeEndPtr < _map.Length)
            {
                typeBeginPtr += EFLASH.FIRST_BLOCK_ADDR;
                typeEndPtr += EFLASH.FIRST_BLOCK_ADDR;

                uint dataPtrAddr = typeBeginPtr + (uint) (parameter.Index*(int)parameter.Length);
                if (dataPtrAddr < typeEndPtr)
                {
                    byte[] tmp_bytes = new byte[4];

                    for (int tmp_bytes_idx = 0; tmp_bytes_idx < 4; tmp_bytes_idx++)
                    {
                        tmp_bytes[tmp_bytes_idx] = _map[dataPtrAddr + tmp_bytes_idx];
                    }

                    // need BigEndian Form
                    uint dataBeginAddress = (uint) Functions.BytesToObj(tmp_bytes, typeof (uint), 0);
                    dataBeginAddress = Functions.ReverseBytes(dataBeginAddress);

                    dataBeginAddress += EFLASH.FIRST_BLOCK_ADDR;

                    tmp_bytes = new byte[4];
                    if (((uint) dataBeginAddress + tmp_bytes.Length) <= _map.Length)
                    {
                        for (int tmp_bytes_idx = 0; tmp_bytes_idx < 4; tmp_bytes_idx++)
                        {
                            tmp_bytes[tmp_bytes_idx] = _map[dataBeginAddress + tmp_bytes_idx];
                        }

                        // set param DTA allocated
                        parameter.SetDtaAllocated(Functions.ReverseBytes((Int32) Functions.BytesToObj(tmp_bytes, typeof (Int32), 0)));

                        dataBeginAddress += (uint) tmp_bytes.Length;

                        tmp_bytes = new byte[4];
                        if (((uint) dataBeginAddress + tmp_bytes.Length) <= _map.Length)
                        {
                            for (int tmp_bytes_idx = 0; tmp_bytes_idx < 4; tmp_bytes_idx++)
                            {
                                tmp_bytes[tmp_bytes_idx] = _map[dataBeginAddress + tmp_bytes_idx];
                            }

                            // need BigEndian Form
                            int cnt = Functions.ReverseBytes((Int32) Functions.BytesToObj(tmp_bytes, typeof (Int32), 0));

                            // A length outside 0..31999 counts as unreadable, as does an allocated
                            // count outside that range below.
                            if (cnt >= 0 && cnt < 32000)
                            {
                                // set param DTA length
                                parameter.SetDtaLength(cnt);

                                dataBeginAddress += (uint) tmp_bytes.Length;

                                if (parameter.GetDtaAllocated() >= 0 && parameter.GetDtaAllocated() < 32000)
                                {
                                    // Value is sized by allocated, not by length, so it includes
                                    // the spare capacity.
                                    parameter.Value = new byte[parameter.GetDtaAllocated()];

                                    if (((uint) dataBeginAddress + parameter.Value.Length) <= _map.Length)
                                    {
                                        for (int i = 0; i < parameter.Value.Length; i++)
                                            parameter.Value[i] = _map[i + dataBeginAddress];
                                        was_read = true;
                                    }
                                }
                            }
                        }
                    }
                }

            }

            // On failure an existing Value is zeroed and AfterGet is skipped.
            if (!was_read)
                if (parameter.Value != null)
                    for (int i = 0; i < parameter.Value.Length; i++)
                        parameter.Value[i] = 0;

            // let param be read & interpreted from _map
            if (was_read)
                parameter.AfterGet(this, null);

            return was_read;
        }

        /// <summary>
        /// Rounds x up to a multiple of a, which must be a power of two: Align(13, 8) = (13 + 7)
        /// &amp; ~7 = 16, and Align(16, 8) stays 16.
        /// </summary>
        public static uint Align(uint x, uint a)
        {
            return (x + (a - 1)) & ~(a - 1);
        }

        /// <summary>
        /// The second block starts at the first sector boundary at or after header address plus
        /// area size; with a 1024-byte sector, 512 + 7000 = 7512 rounds up to 8192.
        /// </summary>
        public static uint GetSecondAddr(uint headerSize, uint maxAreaSize)
        {
            return Align(headerSize + maxAreaSize, EFLASH.SECTOR_SIZE);
        }

        #endregion

        #region Misc functions

        /// <summary>
        /// Writes the records into the map in order: header.end from the pool cursor, the choice
        /// record at 0 and at EFLASH.SEC_ADDR, the header at FIRST_BLOCK_ADDR, optional XOR
        /// encoding, then the CRC and the block copy.
        /// </summary>
        public void PrepareMap()
        {
            _config_header.end = Functions.ReverseBytes(_iFirstFreeAddressInPool);

            byte[] eflash_data_bytes = Functions.ObjToBytes(_config_choice);
            for (int i = 0; i < (eflash_data_bytes.Length); i++)
            {
                _map[i] = eflash_data_bytes[i];
                _map[i + EFLASH.SEC_ADDR] = eflash_data_bytes[i];
            }

            byte[] eflash_header_bytes = Functions.ObjToBytes(_config_header);
            for (int i = 0; i < eflash_header_bytes.Length; i++)
                _map[i + EFLASH.FIRST_BLOCK_ADDR] = eflash_header_bytes[i];

            // The encoding covers every byte from FIRST_BLOCK_ADDR to the end of the map, while
            // the choice record at the start stays readable so that its flag can be checked.
            if ((Functions.ReverseBytes(_config_choice.flags) & MSK_CONF_CHOICE_ENC) == MSK_CONF_CHOICE_ENC)
            {
                for (uint i = EFLASH.FIRST_BLOCK_ADDR; i < _map.Length; i++)
                {
                    // Indexes the chain by absolute address, which GetBEIntValue and decodeMap
                    // must reproduce.
                    _map[i] = (byte) (_map[i] ^ random_chain[i%(uint) random_chain.Length] ^ sn_xored);
                }
            }

            // Runs after the XOR loop, so the CRC covers the encoded bytes and the second block
            // receives the encoded copy.
            SetCRC_andCopyBlock3to4();
        }

        /// <summary>
        /// Stores a CRC-32 of the primary block, skipping its own 4-byte crc field, in the block's
        /// first 4 bytes, then copies blockSize bytes to the second block.
        /// </summary>
        public void SetCRC_andCopyBlock3to4()
        {
            int crc32_begin = (int) EFLASH.FIRST_BLOCK_ADDR + 4; // exclude header.crc
            // The CRC covers header-relative bytes 4 up to the pool cursor; a cursor of 0x300
            // gives 0x2FC bytes.
            int crc32_length = (int) _iFirstFreeAddressInPool - 4;
            // A cursor of 4 or less skips the CRC, but the block copy still happens.
            if (crc32_length > 0)
            {
                // Reversed so that the CRC is stored big-endian.
                byte[] crc32_ieee = Functions.ObjToBytes(Functions.ReverseBytes(new Crc32(_map, crc32_begin, crc32_length).Value));

                for (int i = 0; i < crc32_ieee.Length; i++)
                {
                    _map[i + EFLASH.FIRST_BLOCK_ADDR] = crc32_ieee[i];
                }
            }

            // Do a byte copy of block1 to block2 
            uint secondBlockAddress = GetSecondAddr(EFLASH.FIRST_BLOCK_ADDR, blockSize);
            // The destination is recomputed from blockSize and matches what SetMemorySize stored
            // in secondBlockAddress.
            for (uint i = 0; i < blockSize; i++)
            {
                _map[i + secondBlockAddress] = _map[i + EFLASH.FIRST_BLOCK_ADDR];
            }
        }

        /// <summary>
        /// Same CRC as SetCRC_andCopyBlock3to4, but without the length check and without the block
        /// copy.
        /// </summary>
        public void SetCRC()
        {
            int crc32_begin = (int) EFLASH.FIRST_BLOCK_ADDR + 4; // exclude header.crc
            int crc32_length = (int) _iFirstFreeAddressInPool - 4;
            byte[] crc32_ieee =
                Functions.ObjToBytes(Functions.ReverseBytes(new Crc32(_map, crc32_begin, crc32_length).Value));
            for (int i = 0; i < crc32_ieee.Length; i++)
            {
                _map[i + EFLASH.FIRST_BLOCK_ADDR] = crc32_ieee[i];
            }
        }

        /// <summary>
        /// Re-parses the header when flagged. A null table, more than 11 entries, or any begin or
        /// end past the map rebuilds the table from the param counts without writing default
        /// values, so the map bytes stay as they are.
        /// </summary>
        public void CheckConfigHeaderTable()
        {
            if (_configHeaderNeedsRecalculation)
            {
                _config_header = (s_config_header) Functions.BytesToObj(_map, typeof (s_config_header),
                                                                        (int) EFLASH.FIRST_BLOCK_ADDR);

                _configHeaderNeedsRecalculation = false;

                bool fixHeader = _config_header.table == null || _config_header.table.Length > 11;
                if (!fixHeader)
                {
                    foreach (s_ptr_tbl table in _config_header.table)
                    {
                        // Uses long so that adding FIRST_BLOCK_ADDR to a large offset cannot wrap
                        // before the compare.
                        long begin = (long)Functions.ReverseBytes(table.begin) + EFLASH.FIRST_BLOCK_ADDR;
                        long end = (long)Functions.ReverseBytes(table.end) + EFLASH.FIRST_BLOCK_ADDR;

                        if (begin > _map.Length || end > _map.Length)
                        {
                            fixHeader = true;
                            break;
                        }
                    }
                }

                if (fixHeader)
                {
                    // Passing false avoids SetParam calls, and the rebuilt header is not written
                    // into the map here.
                    SetDefaultConfigHeader(false);
                }
            }
        }
        /// <summary>
        /// gets Memory sector or Block3 of Memory array  
        /// </summary>
        public byte[] GetMap(bool bOnlyBlock3, bool useFirstAddressInPoolAsBlockSize = false)
        {
            // The block-3 export runs from FIRST_BLOCK_ADDR to an end address: the pool cursor
            // when asked, otherwise _iLast3BlockAddress, or FIRST_BLOCK_ADDR plus the cursor while
            // that is still 0.
            if (bOnlyBlock3)
            {
                uint bytesLength;

                if (useFirstAddressInPoolAsBlockSize)
                    bytesLength = (uint) _iFirstFreeAddressInPool;
                else
                    bytesLength = (uint) ((_iLast3BlockAddress < 1) ? EFLASH.FIRST_BLOCK_ADDR + _iFirstFreeAddressInPool : _iLast3BlockAddress);

                // Each end is treated as absolute here and must be at least FIRST_BLOCK_ADDR; with
                // _iLast3BlockAddress 0 and cursor 0x300 the length is 0x300.
                bytesLength -= EFLASH.FIRST_BLOCK_ADDR;
                byte[] bytes = new byte[bytesLength];
                for (uint i = 0; i < bytesLength; i++)
                {
                    bytes[i] = _map[i + EFLASH.FIRST_BLOCK_ADDR];
                }
                return bytes;
            }
            else
            {
                // The full export is memorySize bytes from address 0, so it includes the choice
                // record and both blocks.
                byte[] bytes = new byte[memorySize];
                for (uint i = 0; i < memorySize; i++)
                {
                    bytes[i] = _map[i];
                }
                return bytes;
            }
        }

        /// <summary>
        /// Loads either a whole image at 0 or block-3 data at FIRST_BLOCK_ADDR, checking the header
        /// CRC before any byte is copied.
        /// </summary>
        public void SetMap(byte[] newMap, bool bOnlyBlock3, bool ignoreCrcError = false)
        {
            int start = bOnlyBlock3 ? (int)EFLASH.FIRST_BLOCK_ADDR : 0;
            // For block-3 data the map must hold start plus twice the data length, enough for the
            // data and a second copy of it.
            int max = bOnlyBlock3 ? (int)(start + 2 * newMap.Length) : newMap.Length;

            // A map that has to grow is replaced by a new zeroed array, so its old contents are
            // not kept.
            if (max > _map.Length)
                _map = new byte[max];

            _configHeaderNeedsRecalculation = true;

            // Either way CheckCrcAndMapLength gets a buffer that begins with the header: block-3
            // data as it is, or the full image without its first FIRST_BLOCK_ADDR bytes.
            CheckCrcAndMapLength(bOnlyBlock3 ? newMap : newMap.Skip((int)EFLASH.FIRST_BLOCK_ADDR).ToArray(), ignoreCrcError);

            for (int i = 0; i < newMap.Length; i++)
            {
                _map[start + i] = newMap[i];
            }

            // The cursor becomes the absolute end of the loaded bytes.
            _iFirstFreeAddressInPool = (uint)(start + newMap.Length);
        }

        /// <summary>
        /// Parses the header at EFLASH.PRI_ADDR in the buffer and compares its crc with a CRC-32 of
        /// bytes 4 up to header.end; a mismatch throws WrongCrcException unless ignoreCrcError is
        /// set.
        /// </summary>
        private void CheckCrcAndMapLength(byte[] newMap, bool ignoreCrcError = false)
        {
            s_config_header confHeader = (s_config_header)Functions.BytesToObj(newMap,
                                                                              typeof(s_config_header),
                                                                              (int)EFLASH.PRI_ADDR);

            confHeader.crc = Functions.ReverseBytes(confHeader.crc);
            confHeader.pool = Functions.ReverseBytes(confHeader.pool);
            confHeader.end = Functions.ReverseBytes(confHeader.end);

            // Example: end 0x300 gives a CRC over 0x2FC bytes from offset 4, the same span that
            // SetCRC uses; end must be at least 4.
            var crc32 = new Configurator.Logic.Security.Crc32(newMap.Skip(4).Take((int)confHeader.end - 4).ToArray());

            if (confHeader.crc != crc32.Value && ignoreCrcError == false)
                throw new Domain.Exceptions.WrongCrcException();
        }

        /// <summary>
        /// Copies iNewLength bytes of pNewBytes from iNewStartIndex into the map at
        /// iStartMapAddress; when asked, the cursor becomes the absolute address just past the last
        /// byte written.
        /// </summary>
        public void ReplaceMap(byte[] pNewBytes, Int32 iNewStartIndex, Int32 iNewLength, Int32 iStartMapAddress, bool bUpdateFirstFreeAddrInPool)
        {
            _configHeaderNeedsRecalculation = true;

            int iEndNewIndex = iNewStartIndex + iNewLength;
            int j = iStartMapAddress;
            for (int i = iNewStartIndex; i < iEndNewIndex; i++)
            {
                _map[j] = pNewBytes[i];
                ++j;
            }
            if (bUpdateFirstFreeAddrInPool)
                _iFirstFreeAddressInPool = (uint)j;
        }

        /// <summary>
        /// Example: with a 1024-byte sector, FIRST_BLOCK_ADDR 512 and block size 7000, the second
        /// block sits at 8192 and memorySize becomes 15192.
        /// </summary>
        public void SetMemorySize(uint maxBlockSize)
        {
            blockSize = maxBlockSize;
            secondBlockAddress = GetSecondAddr(EFLASH.FIRST_BLOCK_ADDR, maxBlockSize);
            memorySize = secondBlockAddress + blockSize;
        }
        #endregion



        /// <summary>
        /// Also replaces _config_choice with the record read from the map, which GetBEIntValue then
        /// relies on for the encoding flag.
        /// </summary>
        public int GetPrimaryConfigHeaderAddress()
        {
            _config_choice = ((s_conf_choice)Functions.BytesToObj(_map, typeof(s_conf_choice),
                                                                  (int)EFLASH.PRI_ADDR));

            return Functions.ReverseBytes(
                (int)_config_choice.prim_conf_header);
        }

        public int GetEndPoolAddress()
        {
            return GetBEIntValue((int)EFLASH.FIRST_BLOCK_ADDR + (int)EFLASH.CONFIG_HEADER_END_POOL_ADDRESS);
        }

        /// <summary>
        /// gets Int32 number with inverted bytes, decoding if needed
        /// </summary>
        public int GetBEIntValue(int offset)
        {
            // Decodes the 4 bytes on the fly, leaving the map as it is, and uses the same
            // absolute-address chain index as PrepareMap.
            if ((Functions.ReverseBytes(_config_choice.flags) & MSK_CONF_CHOICE_ENC) == MSK_CONF_CHOICE_ENC)
            {
                Byte[] b = new byte[4];

                for (int i = 0; i < b.Length; i++)
                {
                    b[i] = (byte)(_map[i + offset] ^ random_chain[(i + offset) % random_chain.Length] ^ sn_xored);
                }

                return (int)Functions.ReverseBytes((uint)Functions.BytesToObj(b, typeof(uint), 0));
            }

            return (int)Functions.ReverseBytes(
                (uint)Functions.BytesToObj(_map, typeof(uint), offset));
        }

        /// <summary>
        /// Clears the encoding flag and refreshes the choice CRC in the cached record, then XORs
        /// every byte from FIRST_BLOCK_ADDR. Because XOR undoes itself, this reverses PrepareMap's
        /// encoding when given the same serial; sn_xored is not changed.
        /// </summary>
        public void decodeMap(uint sn)
        {
            uint x = sn;
            // Folds the four serial bytes into one: 0x11223344 gives 0x11 ^ 0x22 ^ 0x33 ^ 0x44 =
            // 0x44.
            byte xored = (byte)((x >> 24) ^ (x >> 16) ^ (x >> 8) ^ x);

            _config_choice.flags = Functions.ReverseBytes(0u);
            _config_choice.crc = Functions.ReverseBytes(this.CalculateConfigChoiceCRC());


            for (uint i = EFLASH.FIRST_BLOCK_ADDR; i < _map.Length; i++)
            {
                _map[i] = (byte)(_map[i] ^ random_chain[i % (uint)random_chain.Length] ^ xored);
            }
        }

        /// <summary>
        /// Static form of the same decoding for a chunk whose first byte sits at absolute map
        /// address `address`; the input array is left unchanged.
        /// </summary>
        public static byte[] decodeData(uint sn, byte[] dta, int address)
        {
            // where address should be the current address from start
            uint x = sn;
            byte sn_xored = (byte)((x >> 24) ^ (x >> 16) ^ (x >> 8) ^ x);

            byte[] result = new byte[dta.Length];
            for (int i = 0; i < dta.Length; i++)
            {
                result[i] = (byte)(dta[i] ^ random_chain[(i + address) % random_chain.Length] ^ sn_xored);
            }
            return result;
        }

        /// <summary>
        /// Folding a single byte, whose high bytes are zero, returns it unchanged (0x44 gives
        /// 0x44), so this re-arms encoding with the stored serial byte.
        /// </summary>
        public void setEncodeDecodeMap()
        {
            setEncodeDecodeMap(sn_xored);
        }


        /// <summary>
        /// Stores the folded serial and sets the encoding flag, so the next PrepareMap encodes the
        /// map.
        /// </summary>
        public void setEncodeDecodeMap(uint sn)
        {
            sn_xored = (byte)((sn >> 24) ^ (sn >> 16) ^ (sn >> 8) ^ sn);
            _config_choice.flags = Functions.ReverseBytes(MSK_CONF_CHOICE_ENC);
            _config_choice.crc = Functions.ReverseBytes(this.CalculateConfigChoiceCRC());
        }

        public static bool isFifoVersionValid(int version)
        {
            return (version == 0) || (version == 1) || (version == 2);
        }

        /// <summary>
        /// Versions 0 and 1 use the first page size; any other value, including ones that
        /// isFifoVersionValid rejects, gets the V2 size.
        /// </summary>
        public static int getFifoPageSize(int fifoVersion)
        {
            return ((fifoVersion == 0) || (fifoVersion == 1)) ? (int)EFLASH.EFIFO_SYSLOG_PAGE_SIZE : (int)EFLASH.EFIFO_SYSLOG_PAGE_SIZE_V2;
        }

        #region Mapping from device programers - eflash.c

        /// <summary>
        /// Builds a fresh map filled with the empty value, then writes a default choice record and
        /// a header laid out from _NrOfParams with default param values.
        /// </summary>
        private void eflashmap_prepare_eflash()
        {
            _config_choice = new s_conf_choice();
            _config_header = new s_config_header();

            _config_header.table = new s_ptr_tbl[11];

            _map = new byte[memorySize];

            ResetMap();
            SetDefaultConfigChoice();
            // Must follow ResetMap, because the default values are written into the map that
            // ResetMap has just filled.
            SetDefaultConfigHeader(true);
        }

        private void ResetMap()
        {
            for (int i = 0; i < _map.Length; i++)
                _map[i] = EFLASH.DEFAULT_MAP_MEMORY_EMPTY_VALUE;
        }

        private void SetDefaultConfigChoice()
        {
            _config_choice.prim_conf_header = Functions.ReverseBytes(EFLASH.FIRST_BLOCK_ADDR);
            _config_choice.sec_conf_header = Functions.ReverseBytes(GetSecondAddr(EFLASH.FIRST_BLOCK_ADDR, blockSize));
            _config_choice.flags = Functions.ReverseBytes(0u);
            _config_choice.crc = Functions.ReverseBytes(CalculateConfigChoiceCRC());
        }

        /// <summary>
        /// CRC-32 of the first 12 bytes of the serialized choice record; callers store it reversed
        /// into _config_choice.crc after changing flags.
        /// </summary>
        private uint CalculateConfigChoiceCRC()
        {
            return
                new Configurator.Logic.Security.Crc32(Functions.ObjToBytes(_config_choice), 0,
                                                                 12).Value;
        }

        /// <summary>
        /// Lays the type tables out back to back from BLOCK_START_DATA_IDX in the order STR256 down
        /// to STR8, then DWORD, WORD, BYTE, DTA and STR, each sized count times element size, with
        /// DTA and STR slots as 4-byte pointers; the pool starts right after the last table.
        /// </summary>
        private void SetDefaultConfigHeader(bool setupDefaultValues)
        {
            _config_header.version = Functions.ReverseBytes(0u);

            uint iFirstFreeAddressInPool = EFLASH.BLOCK_START_DATA_IDX;

            // initialize begin/end pointers of every param type table in BigEndian form
            uint i32_to_pos = _NrOfParams[(int) ParamType.STR256]*256;
            // Example: with BLOCK_START_DATA_IDX 40, 2 STR256 and 3 DWORD, STR256 aligns to
            // 256..768, DWORD follows at 768..780, and the pool starts at 780.
            SetBeginEndPointers(ref _config_header.table[(int) ParamType.STR256], ref iFirstFreeAddressInPool, i32_to_pos,
                                256);
            iFirstFreeAddressInPool += i32_to_pos;

            uint i16_to_pos = _NrOfParams[(int) ParamType.STR128]*128;
            SetBeginEndPointers(ref _config_header.table[(int) ParamType.STR128], ref iFirstFreeAddressInPool, i16_to_pos,
                                128);
            iFirstFreeAddressInPool += i16_to_pos;

            uint i8_to_pos = _NrOfParams[(int) ParamType.STR64]*64;
            SetBeginEndPointers(ref _config_header.table[(int) ParamType.STR64], ref iFirstFreeAddressInPool, i8_to_pos,
                                64);
            iFirstFreeAddressInPool += i8_to_pos;

            uint i4_to_pos = _NrOfParams[(int) ParamType.STR32]*32;
            SetBeginEndPointers(ref _config_header.table[(int) ParamType.STR32], ref iFirstFreeAddressInPool, i4_to_pos,
                                32);
            iFirstFreeAddressInPool += i4_to_pos;

            uint i2_to_pos = _NrOfParams[(int) ParamType.STR16]*16;
            SetBeginEndPointers(ref _config_header.table[(int) ParamType.STR16], ref iFirstFreeAddressInPool, i2_to_pos,
                                16);
            iFirstFreeAddressInPool += i2_to_pos;

            uint i1_to_pos = _NrOfParams[(int) ParamType.STR8]*8;
            SetBeginEndPointers(ref _config_header.table[(int) ParamType.STR8], ref iFirstFreeAddressInPool, i1_to_pos, 8);
            iFirstFreeAddressInPool += i1_to_pos;

            uint i4_to_pos_dword = _NrOfParams[(int) ParamType.DWORD]*sizeof (uint);
            SetBeginEndPointers(ref _config_header.table[(int) ParamType.DWORD], ref iFirstFreeAddressInPool,
                                i4_to_pos_dword, 4);
            iFirstFreeAddressInPool += i4_to_pos_dword;

            uint i2_to_pos_word = _NrOfParams[(int) ParamType.WORD]*sizeof (UInt16);
            SetBeginEndPointers(ref _config_header.table[(int) ParamType.WORD], ref iFirstFreeAddressInPool, i2_to_pos_word,
                                2);
            iFirstFreeAddressInPool += i2_to_pos_word;

            uint i1_to_pos_byte = _NrOfParams[(int) ParamType.BYTE];
            SetBeginEndPointers(ref _config_header.table[(int) ParamType.BYTE], ref iFirstFreeAddressInPool, i1_to_pos_byte,
                                1);
            iFirstFreeAddressInPool += i1_to_pos_byte;

            uint i32_to_pos_ptr = _NrOfParams[(int) ParamType.DTA]*sizeof (uint);
            SetBeginEndPointers(ref _config_header.table[(int) ParamType.DTA], ref iFirstFreeAddressInPool,
                                i32_to_pos_ptr, 4);
            iFirstFreeAddressInPool += i32_to_pos_ptr;

            uint i32_to_pos_ptr_str = _NrOfParams[(int) ParamType.STR]*4;
            SetBeginEndPointers(ref _config_header.table[(int) ParamType.STR], ref iFirstFreeAddressInPool, i32_to_pos_ptr_str,
                                4);
            iFirstFreeAddressInPool += i32_to_pos_ptr_str;

            _config_header.pool = Functions.ReverseBytes(iFirstFreeAddressInPool);
            _iFirstFreeAddressInPool = iFirstFreeAddressInPool;

            // The pool starts empty, so its end equals its start.
            _config_header.end = _config_header.pool;
            _config_header.reserved = Functions.ReverseBytes(EFLASH.DEFAULT_PTR_NULL);

            // Default values are written only for a fresh map, never when CheckConfigHeaderTable
            // rebuilds the table.
            if (setupDefaultValues)
                SetupDefaultValues();
        }

        /// <summary>
        /// Writes zero or an empty string into every fixed-size slot and zeroes every DTA pointer;
        /// STR slots keep the map's fill value.
        /// </summary>
        private void SetupDefaultValues()
        {
            //setup default values
            for (int type_nr = 0; type_nr < 11; type_nr++)
            {
                ParamType type = (ParamType) type_nr;
                if (_NrOfParams[type_nr] > 0)
                {
                    for (uint index = 0; index < _NrOfParams[type_nr]; index++)
                    {
                        switch (type)
                        {
                            case ParamType.STR:
                                break;
                            case ParamType.BYTE:
                                SetParam(new ByteParam((int) index, 0));
                                break;
                            case ParamType.WORD:
                                SetParam(new WordParam((int) index, 0));
                                break;
                            case ParamType.DWORD:
                                SetParam(new DWordParam((int) index, 0));
                                break;
                            case ParamType.STR8:
                                SetParam(new Str8Param((int) index, ""));
                                break;
                            case ParamType.STR16:
                                SetParam(new Str16Param((int) index, ""));
                                break;
                            case ParamType.STR32:
                                SetParam(new Str32Param((int) index, ""));
                                break;
                            case ParamType.STR64:
                                SetParam(new Str64Param((int) index, ""));
                                break;
                            case ParamType.STR128:
                                SetParam(new Str128Param((int) index, ""));
                                break;
                            case ParamType.STR256:
                                SetParam(new Str256Param((int) index, ""));
                                break;
                            case ParamType.DTA:
                                ZeroParam(new DtaParam((int) index, false));
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A type with no params stores EFLASH.DEFAULT_PTR_NULL as it is, without byte reversal.
        /// </summary>
        private void SetBeginEndPointers(ref s_ptr_tbl ptr_tbl, ref uint iBeginAddress, uint iLengthToEndAddress,
                                         int iTypeLength)
        {
            // if we have no parameters 
            // set pointer to EFLASH.DEFAULT_PTR_NULL
            if (iLengthToEndAddress == 0)
            {
                ptr_tbl.begin = (EFLASH.DEFAULT_PTR_NULL);
                ptr_tbl.end = (EFLASH.DEFAULT_PTR_NULL);
                return;
            }

            // first time
            if (iBeginAddress == EFLASH.BLOCK_START_DATA_IDX)
            {
                // align position
                iBeginAddress =
                    (uint)
                    ((EFLASH.BLOCK_START_DATA_IDX/iTypeLength +
                      ((EFLASH.BLOCK_START_DATA_IDX%iTypeLength > 0) ? 1 : 0))*iTypeLength);
            }

            ptr_tbl.begin = Functions.ReverseBytes(iBeginAddress);
            ptr_tbl.end = Functions.ReverseBytes(iBeginAddress + iLengthToEndAddress);
        }

        #endregion

#region Other functions
        /// <summary>
        /// Writes Length zero bytes over the param's slot; for a DTA param this is its pointer,
        /// which then refers to no record.
        /// </summary>
        public void ZeroParam(DtaParam parameter)
        {
            uint typeBeginPtr = _config_header.table[(int) parameter.Type].begin;
            uint typeEndPtr = _config_header.table[(int) parameter.Type].end;

            typeBeginPtr = Functions.ReverseBytes(typeBeginPtr);
            typeEndPtr = Functions.ReverseBytes(typeEndPtr);
            if (typeBeginPtr > 0 && typeEndPtr > 0 && typeBeginPtr < _map.Length && typeEndPtr < _map.Length)
            {
                typeBeginPtr += EFLASH.FIRST_BLOCK_ADDR;
                typeEndPtr += EFLASH.FIRST_BLOCK_ADDR;

                uint iAddr = typeBeginPtr + (uint) (parameter.Index*(int)parameter.Length);
                if (iAddr < typeEndPtr)
                {
                    for (uint i = 0; i < (uint)parameter.Length; i++)
                        _map[i + iAddr] = 0x00;
                }
            }
        }

        public void Dump(bool onlyBlock3 = false)
        {
        }

        public void DebugInfo(byte[] bytes, bool block3)
        {
            uint secondHeader = secondBlockAddress;
            int dtaPoolAddr = FirstFreeAddressInPool;

            if (!block3)
            {
                uint crc1 = new Crc32(bytes, 516, dtaPoolAddr - 4)
                    .Value;
                uint crc2 = new Crc32(bytes, (int) secondHeader + 4, dtaPoolAddr - 4).Value;
            }
            else
            {
                uint crc2 = new Crc32(bytes, 4, bytes.Length-4)
                    .Value;
            }
        }

        /// <summary>
        /// Returns a copy with every field in host order for inspection; the map and _config_header
        /// are not changed, and table entries before (int)ParamType.BYTE are left at their
        /// defaults.
        /// </summary>
        public s_config_header GetRealHeader()
        {
            s_config_header s = new s_config_header();
            s.crc = Functions.ReverseBytes(_config_header.crc);
            s.pool = Functions.ReverseBytes(_config_header.pool);
            s.version = Functions.ReverseBytes(_config_header.version);
            s.end = Functions.ReverseBytes(_config_header.end);
            s.reserved = Functions.ReverseBytes(_config_header.reserved);
            s.table = new s_ptr_tbl[11];
            for (int i = ((int) ParamType.BYTE); i < 11; i++)
            {
                s.table[i].begin = Functions.ReverseBytes(_config_header.table[i].begin);
                s.table[i].end = Functions.ReverseBytes(_config_header.table[i].end);
            }
            return s;
        }
#endregion
    }
}
