/*
 * Builds and keeps a byte image of the device's flash: a config choice record at address 0, copied
 * at SEC_ADDR, and a config block at FIRST_BLOCK_ADDR that starts with a header whose pointer
 * table gives a begin/end range for each parameter type, followed by the fixed-size slots and a
 * pool for variable-length DTA data. The constructors record per-type counts and lay out that
 * table; SetParam and GetParam find a slot from the table and Index × Length. PrepareMap
 * serializes choice and header into the map, can XOR-encode everything from the first block onward
 * with random_chain and a serial-derived byte, writes a CRC32 and copies the block to the second
 * block address. SetMap and ReplaceMap load bytes back and mark the header for the lazy reparse
 * that checkConfigHeaderTable performs before reads. Multi-byte fields go through
 * Common.ReverseBytes, so the stored header and choice fields hold reversed byte order.
 */
using System;
using Configurator.Logic.Device;
using Configurator.Logic.Device.Memory;

namespace Memory
{
    public class Memory
    {
        #region   params
        
        /// <summary>
        /// 15872 equals secondBlockAddress 0x2000 plus blockSize 0x1E00; SetMemorySize recomputes
        /// all three together.
        /// </summary>
        public uint memorySize = 15872;

        public uint blockSize = 0x1E00; 
            // 0x1E00(7680) = 7K + 512b
        public uint secondBlockAddress = 0x2000;
            // 0x2000(8192) = 8K

        public const uint MSK_CONF_CHOICE_ENC = 1;
        #endregion

        #region    variables
        /// <summary>
        /// Record written plain at address 0 and SEC_ADDR; its flags decide whether PrepareMap
        /// encodes and GetBEIntValue decodes.
        /// </summary>
        private s_conf_choice _config_choice;
        private s_config_header _config_header;
        /// <summary>
        /// The whole image, memorySize bytes; every absolute address used in this class indexes
        /// into it.
        /// </summary>
        private byte[] _map;
        /// <summary>
        /// The constructors fill this by position, while the layout and the default values index it
        /// by (int)ParamType, so the positions must follow ParamType's numeric order, which is why
        /// DTA goes to 9 and STR to 10.
        /// </summary>
        private uint[] _NrOfParams;
        /// <summary>
        /// XOR of the four bytes of a serial number, set by setEncodeDecodeMap and mixed into every
        /// encoded byte.
        /// </summary>
        private byte sn_xored;
        /// <summary>
        /// Starts true, so the first GetParam reparses the header from _map; SetMap and ReplaceMap
        /// set it again whenever raw bytes change.
        /// </summary>
        internal bool _configHeaderNeedsRecalculation = true;
        private DeviceCaps info;
        /// <summary>
        /// Absolute map address just past the last DTA data written; GetMap uses it to size the
        /// returned block, and 0 means none was written.
        /// </summary>
        private uint _iLast3BlockAddress;
        #endregion

        public int GetNrOfPartitions()
        {
            return info.PartitionCount;
        }

        public int GetLast3BlockAddress()
        {
            return (int)_iLast3BlockAddress;
        }

        #region    variables helper
        /// <summary>
        /// Offset, counted from FIRST_BLOCK_ADDR, of the next unused pool byte; the header layout
        /// starts it after the last table and each DTA write advances it.
        /// </summary>
        private uint _iFirstFreeAddressInPool;
        #endregion

        #region   static objects

        /// <summary>
        /// 64 key bytes, indexed by map address modulo the length, so encoding and decoding the
        /// same address always use the same key byte.
        /// </summary>
        private static readonly byte[] random_chain = 
        {
             154,177,30, 109,73, 119,160,30, 148,97, 70, 95, 
             177,127,38, 19, 4,  1,  44, 233,190,218,90, 137,
             243,180,13, 105,183,174,241,188,20, 182,25, 171,
             154,64, 2,  189,212,91, 246,23, 242,248,6,  87,
             149,27, 56, 202,107,188,101,243,19, 18, 10, 99,
             8,  240,125,145 
        };

        #endregion

        #region   constructors

        /// <summary>
        /// Creates a new eFlash map with the given parameter information.
        /// </summary>
        public Memory(uint iByteSize, uint iWordSize, uint iDWordSize, 
                        uint iStr8Size, uint iStr16Size, uint iStr32Size, 
                        uint iStr64Size, uint iStr128Size, uint iStr256Size,
                        uint iStrSize, uint iDtaSize, DeviceCaps info)
        {
            // The slot order differs from the argument order: iDtaSize goes to 9 and iStrSize to
            // 10.
            _NrOfParams = new uint[11];
            _NrOfParams[0] = iByteSize;
            _NrOfParams[1] = iWordSize;
            _NrOfParams[2] = iDWordSize;
            _NrOfParams[3] = iStr8Size;
            _NrOfParams[4] = iStr16Size;
            _NrOfParams[5] = iStr32Size;
            _NrOfParams[6] = iStr64Size;
            _NrOfParams[7] = iStr128Size;
            _NrOfParams[8] = iStr256Size;
            _NrOfParams[9] = iDtaSize;
            _NrOfParams[10] = iStrSize;
            this.info = info;
            // Must come after the counts and info are stored, because the layout reads
            // _NrOfParams; the default memorySize and blockSize are used here.
            eflashmap_prepare_eflash();
        }

        /// <summary>
        /// Creates a new eFlash map with the given parameter information based on device info.
        /// </summary>
        public Memory(uint iByteSize, uint iWordSize, uint iDWordSize,
                        uint iStr8Size, uint iStr16Size, uint iStr32Size,
                        uint iStr64Size, uint iStr128Size, uint iStr256Size,
                        uint iStrSize, uint iDtaSize, DeviceCaps info, uint maxBlockSize)
        {
            _NrOfParams = new uint[11];
            _NrOfParams[0] = iByteSize;
            _NrOfParams[1] = iWordSize;
            _NrOfParams[2] = iDWordSize;
            _NrOfParams[3] = iStr8Size;
            _NrOfParams[4] = iStr16Size;
            _NrOfParams[5] = iStr32Size;
            _NrOfParams[6] = iStr64Size;
            _NrOfParams[7] = iStr128Size;
            _NrOfParams[8] = iStr256Size;
            _NrOfParams[9] = iDtaSize;
            _NrOfParams[10] = iStrSize;
            this.info = info;
            // SetMemorySize runs before the map is prepared, because that step allocates _map with
            // memorySize and the config choice uses blockSize.
            SetMemorySize(maxBlockSize);
            eflashmap_prepare_eflash();
        }
        /// <summary>
        /// Creates a new eFlash map based on another eFlash object.
        /// </summary>
        public Memory(Memory otherMemory)
        {
            _NrOfParams = new uint[11];
            // Copies the counts into a new array so later changes to either object's counts stay
            // separate.
            System.Array.Copy(otherMemory._NrOfParams, _NrOfParams, _NrOfParams.Length);

            info = otherMemory.info;

            _config_choice = otherMemory._config_choice;
            _config_header = otherMemory._config_header;
            // Gives this copy a table array of its own, then copies the other map's pointer
            // entries into it.
            _config_header.table = new s_ptr_tbl[_NrOfParams.Length];
            System.Array.Copy(otherMemory._config_header.table, _config_header.table, _config_header.table.Length);

            memorySize = otherMemory.memorySize;
            blockSize = otherMemory.blockSize;
            secondBlockAddress = otherMemory.secondBlockAddress;
            sn_xored = otherMemory.sn_xored;
            _map = new byte[memorySize];
            // The map is copied byte for byte with the source's sizes, so both maps start
            // identical and change independently.
            System.Array.Copy(otherMemory._map, _map, memorySize);
            _iFirstFreeAddressInPool = otherMemory._iFirstFreeAddressInPool;
            _iLast3BlockAddress = otherMemory._iLast3BlockAddress;
        }
        /// <summary>
        /// Creates a new eFlash map based on another eFlash object using block size for local memory.
        /// </summary>
        public Memory(Memory otherMemory, uint maxBlockSize)
        {
            // Sizes are set first so _map below is allocated at the new size; counts, header and
            // pool state come from the other map.
            SetMemorySize(maxBlockSize);

            _NrOfParams = new uint[11];
            System.Array.Copy(otherMemory._NrOfParams, _NrOfParams, _NrOfParams.Length);

            info = otherMemory.info;

            _config_choice = otherMemory._config_choice;
            _config_header = otherMemory._config_header;
            _config_header.table = new s_ptr_tbl[_NrOfParams.Length];
            System.Array.Copy(otherMemory._config_header.table, _config_header.table, _config_header.table.Length);

            sn_xored = otherMemory.sn_xored;
            _map = new byte[memorySize];
            // Copies only as many bytes as both maps hold; when the new map is larger, its extra
            // bytes stay 0 from the array allocation and are not set to the empty value.
            System.Array.Copy(otherMemory._map, _map, Math.Min(memorySize, otherMemory.memorySize));
            _iFirstFreeAddressInPool = otherMemory._iFirstFreeAddressInPool;
            _iLast3BlockAddress = otherMemory._iLast3BlockAddress;
        }
        #endregion

        #region   properties 
        /// <summary>
        /// These accessors read the DeviceCaps given at construction or later through setInfo.
        /// </summary>
        public int getInputCount()
        {
            return info.InputCount;
        }

        public int getOutputCount()
        {
            return info.OutputCount;
        }

        public int getEventCount()
        {
            return info.EventCount;
        }

        public bool isEthernetDevice()
        {
            return info.IsEthernetDevice;
        }
        #endregion

        #region InitializeMap
        /// <summary>
        /// Prepares a new eFlash map with default information.
        /// </summary>
        private void eflashmap_prepare_eflash()
        {
            // The order matters: the map is cleared first, the choice needs blockSize, and the
            // header with true then writes default values through SetParam into the cleared map.
            _config_choice = new s_conf_choice();
            _config_header = new s_config_header();
            _config_header.table = new s_ptr_tbl[_NrOfParams.Length];
            _map = new byte[memorySize];

            ResetMap();
            SetDefaultConfigChoice();
            SetDefaultConfigHeader( true );
        }

        /// <summary>
        /// Resets all bytes in the memory map back to their default value.
        /// </summary>
        private void ResetMap()
        {
            for (int i=0; i<_map.Length; i++)
            {
                // Unused map regions, including the pool and the DTA and STR slots, keep this
                // empty value until written.
                _map[i] = EFLASH.DEFAULT_MAP_MEMORY_EMPTY_VALUE;
            }
        }

        /// <summary>
        /// Sets default values for the configuration choice.
        /// </summary>
        private void SetDefaultConfigChoice()
        {
            // The primary pointer is FIRST_BLOCK_ADDR and the secondary one is the sector-aligned
            // second block; flags are cleared so nothing is encoded, and the CRC comes last
            // because it covers the fields set before it.
            _config_choice.prim_conf_header = Common.ReverseBytes(EFLASH.FIRST_BLOCK_ADDR);
            _config_choice.sec_conf_header = Common.ReverseBytes( GetSecondAddr( EFLASH.FIRST_BLOCK_ADDR, blockSize ) );
            _config_choice.flags = Common.ReverseBytes(0x00000000u);
            _config_choice.crc = Common.ReverseBytes( CalculateConfigChoiceCRC() );
        }

        private uint CalculateConfigChoiceCRC()
        {
            // The CRC covers only the first 12 serialized bytes, which leaves out crc itself as
            // long as it follows the three 4-byte fields.
            byte[] crcBytes = Common.ObjToBytes(_config_choice);
            Configurator.Logic.Security.Crc32 crc32 = new Configurator.Logic.Security.Crc32();
            crc32.Reset();
            crc32.Update(crcBytes, 0, 12);
            return (uint)crc32.Value;
        }

        /// <summary>
        /// Sets default values for the configuration header
        /// </summary>
        private void SetDefaultConfigHeader(bool setupDefaultValues)
        {
            this._config_header.version = Common.ReverseBytes(0x00000000u);

            // Tables are laid out from BLOCK_START_DATA_IDX, largest element type first, each
            // region taking count × element length bytes; addresses are relative to
            // FIRST_BLOCK_ADDR. For example, 2 STR256 and 3 STR128 give a STR256 region of 512
            // bytes starting at the aligned address A and a STR128 region of 384 bytes starting at
            // A + 512.
            uint addr = EFLASH.BLOCK_START_DATA_IDX;
            uint length;

            length = _NrOfParams[(int)ParamType.STR256] * (int)ParamLength.STR256;
            SetBeginEndPointers(ref _config_header.table[(int)ParamType.STR256], ref addr, length, (int)ParamLength.STR256);
            addr += length;

            length = _NrOfParams[(int)ParamType.STR128] * (int)ParamLength.STR128;
            SetBeginEndPointers(ref _config_header.table[(int)ParamType.STR128], ref addr, length, (int)ParamLength.STR128);
            addr += length;

            length = _NrOfParams[(int)ParamType.STR64] * (int)ParamLength.STR64;
            SetBeginEndPointers(ref _config_header.table[(int)ParamType.STR64], ref addr, length, (int)ParamLength.STR64);
            addr += length;

            //---
            length = _NrOfParams[(int)ParamType.STR32] * (int)ParamLength.STR32;
            SetBeginEndPointers(ref _config_header.table[(int)ParamType.STR32], ref addr, length, (int)ParamLength.STR32);
            addr += length;

            length = _NrOfParams[(int)ParamType.STR16] * (int)ParamLength.STR16;
            SetBeginEndPointers(ref _config_header.table[(int)ParamType.STR16], ref addr, length, (int)ParamLength.STR16);
            addr += length;

            length = _NrOfParams[(int)ParamType.STR8] * (int)ParamLength.STR8;
            SetBeginEndPointers(ref _config_header.table[(int)ParamType.STR8], ref addr, length, (int)ParamLength.STR8);
            addr += length;

            //---
            length = _NrOfParams[(int)ParamType.DWORD] * (int)ParamLength.DWORD;
            SetBeginEndPointers(ref _config_header.table[(int)ParamType.DWORD], ref addr, length, (int)ParamLength.DWORD);
            addr += length;

            length = _NrOfParams[(int)ParamType.WORD] * (int)ParamLength.WORD;
            SetBeginEndPointers(ref _config_header.table[(int)ParamType.WORD], ref addr, length, (int)ParamLength.WORD);
            addr += length;
            
            length = _NrOfParams[(int)ParamType.BYTE] * (int)ParamLength.BYTE;
            SetBeginEndPointers(ref _config_header.table[(int)ParamType.BYTE], ref addr, length, (int)ParamLength.BYTE);
            addr += length;

            
            length = _NrOfParams[(int)ParamType.DTA] * (int)ParamLength.DTA;
            SetBeginEndPointers(ref _config_header.table[(int)ParamType.DTA], ref addr, length, (int)ParamLength.DTA);
            addr += length;
            length = _NrOfParams[(int)ParamType.STR] * (int)ParamLength.STR;
            SetBeginEndPointers(ref _config_header.table[(int)ParamType.STR], ref addr, length, (int)ParamLength.STR);
            addr += length;

            // The pool starts right after the last table, and end equals pool because the pool is
            // still empty; both are stored reversed.
            this._config_header.pool = Common.ReverseBytes(addr);
            _iFirstFreeAddressInPool = addr;
            this._config_header.end = _config_header.pool;

            this._config_header.reserved = Common.ReverseBytes(EFLASH.DEFAULT_PTR_NULL);

            // checkConfigHeaderTable passes false, which rebuilds only the pointers and leaves the
            // map contents as loaded.
            if ( setupDefaultValues )
                SetupDefaultValues();
        }
        
        /// <summary>
        /// fills in all params their default values
        /// </summary>
        private void SetupDefaultValues()
        {
            // Writes zero or an empty string into every fixed-size slot; DTA and STR slots are
            // skipped and keep the empty value from ResetMap.
            for (int p = 0; p < (int)ParamType.NUMBER_TYPES; p++)
            {
                if (_NrOfParams[p] > 0)
                {
                    for (int i = 0; i < _NrOfParams[p]; i++)
                    {
                        switch ((ParamType)p)
                        {
                            case ParamType.DTA:
                            case ParamType.STR:
                            default:
                                break;
                            case ParamType.BYTE:
                                SetParam(new ByteParam(i, 0));
                                break;
                            case ParamType.WORD:
                                SetParam(new WordParam(i, 0));
                                break;
                            case ParamType.DWORD:
                                SetParam(new DWordParam(i, 0));
                                break;
                            case ParamType.STR8:
                                SetParam(new Str8Param(i, ""));
                                break;
                            case ParamType.STR16:
                                SetParam(new Str16Param(i, ""));break;
                            case ParamType.STR32:
                                SetParam(new Str32Param(i, "")); break;
                            case ParamType.STR64:
                                SetParam(new Str64Param(i, "")); break;
                            case ParamType.STR128:
                                SetParam(new Str128Param(i, "")); break;
                            case ParamType.STR256:
                                SetParam(new Str256Param(i, "")); break;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Call this function to set the address parameter of any parameter of the configuration choice.
        /// </summary>
        private void SetBeginEndPointers(ref s_ptr_tbl ptr_tbl, ref uint iBeginAddress, uint iLengthToEndAddress, int iTypeLength)
        {
            // An empty region gets DEFAULT_PTR_NULL for both pointers and leaves the address
            // unchanged, so the next non-empty type is still aligned to its own length.
            if (iLengthToEndAddress == 0)
            {
                ptr_tbl.begin = EFLASH.DEFAULT_PTR_NULL;
                ptr_tbl.end = EFLASH.DEFAULT_PTR_NULL;
                return;
            }

            // Rounds up to a multiple of the type length, e.g. if the start were 40 and the length
            // 16, the result would be (2 + 1) × 16 = 48. Only the first non-empty region can match
            // this address, so later regions follow their predecessor directly.
            if (iBeginAddress == EFLASH.BLOCK_START_DATA_IDX)      //begin aligned to the type length after header
                iBeginAddress = (uint)(((EFLASH.BLOCK_START_DATA_IDX / iTypeLength) + ((EFLASH.BLOCK_START_DATA_IDX % iTypeLength) > 0 ? 1 : 0)) * iTypeLength);

            // end is exclusive: begin plus count × element length.
            ptr_tbl.begin = Common.ReverseBytes(iBeginAddress);
            ptr_tbl.end = Common.ReverseBytes((iBeginAddress + iLengthToEndAddress));
        }
        #endregion

        #region ParameterCommunication
        /// <summary>
        /// Sets a parameter.
        /// </summary>
        /// <param name="parameter">Parameter to be set.</param>
        internal void SetParam(Param parameter)
        {
            //get the fromAddress of the data
            uint beginAdress = Common.ReverseBytes(_config_header.table[(int)parameter.Type].begin);
            // A begin or end of 0 means the type has no table, and nothing is written.
            uint endAddress = Common.ReverseBytes(_config_header.table[(int)parameter.Type].end);

            if (beginAdress > 0 && endAddress > 0)
            {
                // Table pointers are block-relative; adding FIRST_BLOCK_ADDR turns them into map
                // indexes.
                beginAdress += EFLASH.FIRST_BLOCK_ADDR;  //set the correct block address
                endAddress += EFLASH.FIRST_BLOCK_ADDR;

                //check if the index is within the range
                uint address = beginAdress + (uint)((int)parameter.Index * (int)parameter.Length);
                // Only the slot start is checked against end; Value.Length bytes are copied from
                // there, so Value must be no longer than Length to stay inside its slot.
                if (address < endAddress)
                {
                    for (int i = 0; i < parameter.Value.Length; i++)
                        _map[i + address] = parameter.Value[i];
                }
            }
        }

        /// <summary>
        /// Retrieves a parameter.
        /// </summary>
        /// <param name="parameter">Parameter to be loaded.</param>
        /// <returns>Success of the operation</returns>
        internal bool GetParam(Param parameter)
        {
            // Reparses the header first if raw bytes were loaded since the last read.
            checkConfigHeaderTable();
            
            //get the fromAddress of the data
            uint beginAdress = Common.ReverseBytes(_config_header.table[(int)parameter.Type].begin);
            uint endAddress = Common.ReverseBytes(_config_header.table[(int)parameter.Type].end);

            bool result = false;
            if (beginAdress > 0 && endAddress > 0)
            {
                beginAdress += EFLASH.FIRST_BLOCK_ADDR;  //set the correct block address
                endAddress += EFLASH.FIRST_BLOCK_ADDR;

                //check if the index is within the range
                uint address = beginAdress + (uint)((int)parameter.Index * (int)parameter.Length);

                // Value's current length decides how many bytes are read, so it must be allocated
                // at the slot size beforehand; the read must also end strictly before the map's
                // last byte.
                if (address < endAddress && (address + parameter.Value.Length) < _map.Length)
                {
                    for (int i = 0; i < parameter.Value.Length; i++)
                        parameter.Value[i] = _map[i + address];
                    result = true;
                }
            }

            // On failure Value is zeroed instead of keeping stale bytes, and the method returns
            // false.
            if (!result && parameter.Value != null)
            {
                for (int i = 0; i < parameter.Value.Length; i++)
                    parameter.Value[i] = 0;
            }
            return result;
        }

        /// <summary>
        /// Sets a parameter.
        /// </summary>
        /// <param name="parameter">Parameter to be set.</param>
        internal void SetParam(DtaParam parameter)
        {
            //get the fromAddress of the data
            uint beginAdress = Common.ReverseBytes(_config_header.table[(int)parameter.Type].begin);
            uint endAdress = Common.ReverseBytes(_config_header.table[(int)parameter.Type].end);

            if (beginAdress > 0 && endAdress > 0)
            {
                beginAdress += EFLASH.FIRST_BLOCK_ADDR;  //set the correct block address
                endAdress += EFLASH.FIRST_BLOCK_ADDR;

                //check if the index is within the range
                uint address = beginAdress + (uint)((int)parameter.Index * (int)parameter.Length);
                // The slot stores a 4-byte block-relative pool pointer; the pool entry holds the
                // 4-byte size, the 4-byte length, then Value. With 4-byte integers, a free pool at
                // 500 and 10 value bytes, the slot gets 500, the size goes to
                // FIRST_BLOCK_ADDR+500, the length to +504, the data to +508…+517, and the free
                // pool becomes 518.
                if (address < endAdress)
                {
                    uint iPoolAddr = _iFirstFreeAddressInPool;
                    byte[] bPoolAddr = Common.ObjToBytes(Common.ReverseBytes(iPoolAddr));
                    Common.Copy(bPoolAddr, _map, (int)address, bPoolAddr.Length);

                    iPoolAddr += EFLASH.FIRST_BLOCK_ADDR;
                    bPoolAddr = Common.ObjToBytes(Common.ReverseBytes(parameter.GetDtaSize ()));
                    Common.Copy(bPoolAddr, _map, (int)iPoolAddr, bPoolAddr.Length);
                    _iFirstFreeAddressInPool += (uint)bPoolAddr.Length;
                    // Every call appends a new entry and repoints the slot; writing the same index
                    // again leaves the old entry's bytes in the pool.
                    iPoolAddr += (uint)bPoolAddr.Length;

                    bPoolAddr = Common.ObjToBytes(Common.ReverseBytes(parameter.GetDtaLength()));
                    Common.Copy(bPoolAddr, _map, (int)iPoolAddr, bPoolAddr.Length);
                    _iFirstFreeAddressInPool += (uint)bPoolAddr.Length;
                    iPoolAddr += (uint)bPoolAddr.Length;

                    Common.Copy(parameter.Value, _map, (int)iPoolAddr, parameter.Value.Length);
                    _iFirstFreeAddressInPool += (uint)parameter.Value.Length;
                    iPoolAddr += (uint)parameter.Value.Length;

                    // Absolute address, FIRST_BLOCK_ADDR + 518 in the example, which GetMap
                    // converts back to a block length.
                    _iLast3BlockAddress = iPoolAddr;
                }
            }
        }

        /// <summary>
        /// Retrieves a parameter.
        /// </summary>
        /// <param name="parameter">Parameter to be loaded.</param>
        /// <returns>Success of the operation</returns>
        internal bool GetParam(DtaParam parameter)
        {
            checkConfigHeaderTable();
            //get the fromAddress of the data
            uint beginAdress = Common.ReverseBytes(_config_header.table[(int)parameter.Type].begin);
            uint endAddress = Common.ReverseBytes(_config_header.table[(int)parameter.Type].end);
            bool result = false;

            // Unlike the fixed-size read, the relative pointers are also checked against the map
            // length before use.
            if (beginAdress > 0 && endAddress > 0 && beginAdress < _map.Length && endAddress < _map.Length)
            {
                beginAdress += EFLASH.FIRST_BLOCK_ADDR;  //set the correct block address
                endAddress += EFLASH.FIRST_BLOCK_ADDR;

                //check if the index is within the range
                uint address = beginAdress + (uint)((int)parameter.Index * (int)parameter.Length);
                if (address < endAddress)
                {
                    //retrieve pool addr where this param is stored
                    byte[] buff = new byte[sizeof(uint)];
                    for (int i = 0; i < buff.Length; i++)
                        buff[i] = _map[i + address];

                    // The slot pointer is reversed to host order and made absolute before the pool
                    // entry is read.
                    uint iAddr = Common.ReverseBytes((uint)Common.BytesToObj(buff, typeof(uint), 0));
                    iAddr += EFLASH.FIRST_BLOCK_ADDR;

                    //retrieve param size
                    buff = new byte[sizeof(uint)];
                    if (iAddr + buff.Length <= _map.Length)
                    {
                        for (int i = 0; i < buff.Length; i++)
                            buff[i] = _map[i + iAddr];
                        // Size is read before length, in the order SetParam(DtaParam) wrote them.
                        parameter.SetDtaSize(Common.ReverseBytes((int)Common.BytesToObj(buff, typeof(int), 0)));
                        iAddr += (uint)buff.Length;

                        //retrieve length effective
                        buff = new byte[sizeof(uint)];
                        if (iAddr + buff.Length <= _map.Length)
                        {
                            for (int i = 0; i < buff.Length; i++)
                                buff[i] = _map[i + iAddr];
                            int iTmp = Common.ReverseBytes((int)Common.BytesToObj(buff, typeof(int), 0));
                            // Length and size are each accepted only within 0 to 31999, so corrupt
                            // or still-encoded pool data cannot make the code allocate a huge
                            // array.
                            if (iTmp >= 0 && iTmp < 32000)
                            {
                                parameter.SetDtaLength(iTmp);
                                iAddr += (uint)buff.Length;

                                if (parameter.GetDtaSize() >= 0 &&
                                    parameter.GetDtaSize() < 32000)
                                {
                                    // Value is replaced by an array of size bytes; length is kept
                                    // separately through SetDtaLength.
                                    parameter.Value = new byte[parameter.GetDtaSize()];
                                    if ((iAddr + parameter.Value.Length) <= _map.Length)
                                    {
                                        for (int i = 0; i < parameter.Value.Length; i++)
                                            parameter.Value[i] = _map[i + iAddr];

                                        result = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Any failure zeroes whatever Value holds at that point, including an array just
            // allocated above.
            if (!result && parameter.Value != null)
            {
                for (int i = 0; i < parameter.Value.Length; i++)
                    parameter.Value[i] = 0;
            }
            return result;
        }
        #endregion

        #region HelperFunctions
        public static uint Align(uint x, uint a)
        {
            // Rounds x up to a multiple of a, which must be a power of two: Align(5, 4) = (5 + 3)
            // & ~3 = 8, and Align(8, 4) stays 8.
            return (x + (a - 1)) & ~(a - 1);
        }

        public static uint GetSecondAddr(uint headerSize, uint maxAreaSize)
        {
            // The result is the first multiple of SECTOR_SIZE not below headerSize + maxAreaSize,
            // so a second block starts on a sector boundary after the first block ends.
            return Align(headerSize + maxAreaSize, EFLASH.SECTOR_SIZE);
        }

        /// <summary>
        /// Prepares the first and second configuration block and their config choices for writing on the device.
        /// </summary>
        /// <remarks>Also calculates the pointer to last empty byte (end index)</remarks>
        public void PrepareMap()
        {
            // Records the current pool fill as the header's end, which is also where the CRC below
            // stops.
            _config_header.end = Common.ReverseBytes(_iFirstFreeAddressInPool);
            byte[] hBuff;

            //setup the config choice entry
            hBuff = Common.ObjToBytes(this._config_choice);
            // The choice record is written at 0 and at SEC_ADDR; encoding below starts at
            // FIRST_BLOCK_ADDR, so the copy at 0 stays plain and its flags can be read before
            // decoding.
            for (int i = 0; i < hBuff.Length; i++)
            {
                _map[i] = hBuff[i];
                _map[i + EFLASH.SEC_ADDR] = hBuff[i];
            }

            //prepare the configuration header as per specification
            hBuff = Common.ObjToBytes(this._config_header);
            for (int i = 0; i < hBuff.Length; i++)
            {
                _map[i + EFLASH.FIRST_BLOCK_ADDR] = hBuff[i];
            }

            //on sn write random chain into eFlash
            if ((Common.ReverseBytes(this._config_choice.flags) & MSK_CONF_CHOICE_ENC) == MSK_CONF_CHOICE_ENC)
            {
                for (int i = (int)EFLASH.FIRST_BLOCK_ADDR; i < _map.Length; i++)
                {
                    _map[i] = (byte)(_map[i] ^ random_chain[i % random_chain.Length] ^ sn_xored);
                }
            }
            //prepare the CRC checksum, starting after the checksum field until the end of the pool
            int crcStart = (int)EFLASH.FIRST_BLOCK_ADDR + 4;
            int crcLength = (int)_iFirstFreeAddressInPool - 4;
            Configurator.Logic.Security.Crc32 crc32 = new Configurator.Logic.Security.Crc32();
            crc32.Reset();
            crc32.Update(_map, crcStart, crcLength);
            uint crcValue = (uint)crc32.Value;

            hBuff = Common.ObjToBytes(Common.ReverseBytes(crcValue));
            for (int i = 0; i < hBuff.Length; i++)
            {
                _map[i + EFLASH.FIRST_BLOCK_ADDR] = hBuff[i];
            }

            //copy the first block into the second block

            uint addr = GetSecondAddr( EFLASH.FIRST_BLOCK_ADDR, blockSize );
            for (int i = 0; i < blockSize; i++)
            {
                _map[i + addr] = _map[i + EFLASH.FIRST_BLOCK_ADDR];
            }
        }
        #endregion

        public void checkConfigHeaderTable()
        {
            if (_configHeaderNeedsRecalculation)
            {
                // Parses the raw header at FIRST_BLOCK_ADDR as it stands, without decoding, and
                // clears the flag so it parses only once per load.
                _config_header = (s_config_header)Common.BytesToObj(_map, typeof(s_config_header), (int)EFLASH.FIRST_BLOCK_ADDR);
                _configHeaderNeedsRecalculation = false;

                bool valid = _config_header.table != null;
                if (valid)
                {
                    // The header is rejected if its table is missing, has more entries than
                    // NUMBER_TYPES, or has a pointer past the map end; sums are computed as long
                    // so adding FIRST_BLOCK_ADDR cannot wrap.
                    if (_config_header.table.Length > (int)ParamType.NUMBER_TYPES)
                        valid = false;
                }
                if (valid)
                {
                    long beginAdress, endAddress;
                    foreach (s_ptr_tbl aTmp in _config_header.table)
                    {
                        beginAdress = (long)Common.ReverseBytes(aTmp.begin) + EFLASH.FIRST_BLOCK_ADDR;
                        endAddress = (long)Common.ReverseBytes(aTmp.end) + EFLASH.FIRST_BLOCK_ADDR;
                        if (beginAdress > _map.Length || endAddress > _map.Length)
                        {
                            valid = false;
                            break;
                        }
                    }
                }
                if (!valid)
                {
                    // A rejected header is rebuilt from the counts alone, leaving the loaded bytes
                    // untouched.
                    SetDefaultConfigHeader(false);
                }
            }
        }

        /// <summary>
        /// Gets the first configuration block or the whole memory map
        /// </summary>
        /// <returns>The first configuration block or the whole memory map</returns>
        internal byte[] GetMap(bool bOnlyBlock3, bool useFirstAddressInPoolAsBlockSize)
        {
            if (bOnlyBlock3)
            {
                //ask only first 3rd Block 
                uint iSize;
                // With the flag set, the block size is the pool fill; otherwise it is the end of
                // the last DTA write converted to a block offset (FIRST_BLOCK_ADDR + 518 gives
                // 518), or the pool fill when no DTA was written.
                if (useFirstAddressInPoolAsBlockSize)
                {
                    iSize = _iFirstFreeAddressInPool;
                }
                else
                {
                    iSize = _iLast3BlockAddress < 1 ? _iFirstFreeAddressInPool : _iLast3BlockAddress - EFLASH.FIRST_BLOCK_ADDR;
                }

                byte[] iret = new byte[iSize];
                for (int i = 0; i < iret.Length; i++)
                {
                    iret[i] = _map[i + EFLASH.FIRST_BLOCK_ADDR];
                }
                return iret;
            }
            else
            {
                // Without bOnlyBlock3, a copy of the whole map is returned.
                byte[] iret = new byte[memorySize];
                for (int i = 0; i < iret.Length; i++)
                {
                    iret[i] = _map[i];
                }
                return iret;
            }
        }

        /// <summary>
        /// Sets the map of the first configuration block or of the whole memory.
        /// </summary>
        /// <param name="newMap">The new map of the block.</param>
        /// <param name="bOnlyBlock3">True to write only the first configuration block.</param>
        internal void SetMap(byte[] newMap, bool bOnlyBlock3)
        {
            // The header must be reparsed because its bytes may have changed.
            _configHeaderNeedsRecalculation = true;
            int offset = bOnlyBlock3 ? (int)EFLASH.FIRST_BLOCK_ADDR : 0;
            for (int i = 0; i < newMap.Length; i++)
            {
                _map[offset + i] = newMap[i];
            }
            // The pool fill becomes newMap.Length, i.e. the block length in block mode, or the
            // full length for a whole-map load.
            _iFirstFreeAddressInPool = (uint)newMap.Length;
        }

        /// <summary>
        /// SetMap, then the CRC at the head of the first configuration block is checked over the
        /// block as PrepareMap counts it (from after the CRC up to the end of the pool).
        /// </summary>
        internal void SetMap(byte[] newMap, bool bOnlyBlock3, bool ignoreCrcError)
        {
            SetMap(newMap, bOnlyBlock3);
            if (ignoreCrcError)
                return;

            // The check uses the header's end value, decoded when the choice flags say so, and
            // compares it with the CRC stored plain in the first 4 block bytes, computed over the
            // bytes as loaded.
            int crcStart = (int)EFLASH.FIRST_BLOCK_ADDR + 4;
            int crcLength = GetEndPoolAddress() - 4;
            uint crc = Common.ReverseBytes((uint)Common.BytesToObj(_map, typeof(uint), (int)EFLASH.FIRST_BLOCK_ADDR));
            // A negative length or one running past the map is rejected before computing, and any
            // mismatch throws WrongCrcException.
            if (crcLength < 0 || crcLength > _map.Length - crcStart ||
                crc != new Configurator.Logic.Security.Crc32(_map, crcStart, crcLength).Value)
                throw new Domain.Exceptions.WrongCrcException();
        }

        internal void ReplaceMap(byte[] pNewBytes, int iNewStartIndex, int iNewLength, 
                                    int iStartMapAddress, bool bUpdateFirstFreeAddrInPool)
        {
            // Copies iNewLength bytes from pNewBytes[iNewStartIndex…] to _map[iStartMapAddress…]
            // and marks the header for reparsing.
            _configHeaderNeedsRecalculation = true;
            int iStop = iNewStartIndex + iNewLength;
            int iMapIndex = iStartMapAddress;
            for (int i = iNewStartIndex; i < iStop; i++)
            {
                _map[iMapIndex] = pNewBytes[i];
                ++iMapIndex;
            }

            if (bUpdateFirstFreeAddrInPool)
            {
                // The pool fill becomes the map index just past the last copied byte.
                _iFirstFreeAddressInPool = (uint)iMapIndex;
            }
        }

        /// <summary>
        /// Sets memory size and block size and block addresses.
        /// </summary>
        /// <param name="maxBlockSize">Maximum size of a configuration block.</param>
        public void SetMemorySize(uint maxBlockSize)
        {
            // The second block address is sector-aligned after the first block, and the map size
            // is that address plus one block; _map itself is not resized here.
            blockSize = maxBlockSize;
            secondBlockAddress = GetSecondAddr( EFLASH.FIRST_BLOCK_ADDR, maxBlockSize );
            memorySize = secondBlockAddress + blockSize;
        }

        internal int GetPrimaryConfigHeaderAddress()
        {
            // Also replaces _config_choice with the record read at PRI_ADDR, so the encoding flag
            // follows the loaded map.
            _config_choice = (s_conf_choice)Common.BytesToObj(_map, typeof(s_conf_choice), (int)EFLASH.PRI_ADDR);
            return Common.ReverseBytes((int)_config_choice.prim_conf_header);
        }

        internal int GetEndPoolAddress()
        {
            //this should be called only after all parameters have been retrieved
            return GetBEIntValue((int)EFLASH.FIRST_BLOCK_ADDR + (int)EFLASH.CONFIG_HEADER_END_POOL_ADDRESS);
        }

        /// <summary>
        /// Reads 4 bytes at an absolute map offset; when the flag is set, it XORs them with the key
        /// bytes for those same addresses before reversing to host order, so _config_choice and
        /// sn_xored must already match the map.
        /// </summary>
        public int GetBEIntValue(int offset)
        {
            if ((Common.ReverseBytes(this._config_choice.flags) & MSK_CONF_CHOICE_ENC) == MSK_CONF_CHOICE_ENC)
            {
                //decode first
                byte[] hBuffDecoded = new byte[4];
                for (int i = 0; i < hBuffDecoded.Length; i++)
                {
                    hBuffDecoded[i] = (byte)(_map[i + offset] ^ random_chain[(i + offset) % random_chain.Length] ^ sn_xored);
                }
                uint uTemp = (uint)Common.BytesToObj(hBuffDecoded, typeof(uint), 0);
                return (int)Common.ReverseBytes(uTemp);
            }
            else
            {
                uint uTemp = (uint)Common.BytesToObj(_map, typeof(uint), offset);
                return (int)Common.ReverseBytes(uTemp);
            }
            
        }

        public void decodeMap(uint sn)
        {
            //on sn write random chain into eFlash
            byte sn_xored = (byte)(((byte)(sn >> 24) ^ (byte)(sn >> 16) ^ (byte)(sn >> 8) ^ (byte)(sn)));
            // Clears the encoding flag and recomputes the choice CRC, then XORs from
            // FIRST_BLOCK_ADDR on, which undoes PrepareMap's encoding when the serial matches.
            _config_choice.flags = Common.ReverseBytes(0x00000000u);
            _config_choice.crc = Common.ReverseBytes(CalculateConfigChoiceCRC());

            for (int i = (int)EFLASH.FIRST_BLOCK_ADDR; i < _map.Length; i++)
            {
                _map[i] = (byte)(_map[i] ^ random_chain[i % random_chain.Length] ^ sn_xored);
            }
        }

        /// <summary>
        /// Decodes given data
        /// </summary>
        public static byte[] decodeData(uint sn, byte[] dta, int address)
        {
            //on sn write random chain into eFlash
            byte sn_xored = (byte)(((byte)(sn >> 24) ^ (byte)(sn >> 16) ^ (byte)(sn >> 8) ^ (byte)(sn)));
            // address is the map address of dta[0], so each byte meets the key byte PrepareMap
            // used at that address; no object state is touched.
            byte[] b = new byte[dta.Length];
            for (int i = 0; i < dta.Length; i++)
            {
                b[i] = (byte)(dta[i] ^ random_chain[(i + address) % random_chain.Length] ^ sn_xored);
            }
            return b;
        }

        public void setEncodeDecodeMap(uint sn)
        {
            //on sn write random chain into eFlash
            sn_xored = (byte)((byte)(sn >> 24) ^ (byte)(sn >> 16) ^ (byte)(sn >> 8) ^ (byte)(sn));
            _config_choice.flags = Common.ReverseBytes(MSK_CONF_CHOICE_ENC);
            _config_choice.crc = Common.ReverseBytes(CalculateConfigChoiceCRC());
        }

        /// <summary>
        /// The configuration header with its fields in host byte order.
        /// </summary>
        public s_config_header GetRealHeader()
        {
            // Returns a new header whose fields and table entries are reversed to host order; the
            // table is a new array, so changing it leaves this map untouched.
            s_config_header s = new s_config_header();
            s.crc = Common.ReverseBytes(_config_header.crc);
            s.pool = Common.ReverseBytes(_config_header.pool);
            s.version = Common.ReverseBytes(_config_header.version);
            s.end = Common.ReverseBytes(_config_header.end);
            s.reserved = Common.ReverseBytes(_config_header.reserved);
            s.table = new s_ptr_tbl[_config_header.table.Length];
            for (int i = 0; i < s.table.Length; i++)
            {
                s.table[i].begin = Common.ReverseBytes(_config_header.table[i].begin);
                s.table[i].end = Common.ReverseBytes(_config_header.table[i].end);
            }
            return s;
        }

        internal void setInfo(DeviceCaps deviceCaps)
        {
            // Replaces the capabilities the count accessors read; the map layout does not change.
            info = deviceCaps;
        }
    }
}
