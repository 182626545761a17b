/*
 * Decodes a device model from the product ID, product version, soft-module mask and flash size
 * read from hardware, or from a signature string, and keeps one static event conversion list per
 * model. Those lists are shared by every instance: setEvtConTableForDevice replaces them, and
 * getEvtConTableForDevice hands back the stored list itself, optionally running an id check first.
 * An instance turns its model's list into an EVENT_TRANSLATION_TBL, caches it, and maps an event
 * id to the slot holding the same type and number in a table read from the device. Static helpers
 * also decide firmware compatibility and test soft-module bits.
 */
using ProgramatorLX.Common;
using System;
using LXEventType = Configurator.Devices.Events.LXEventType;
using Configurator.Logic.Device;
using System.Collections;

namespace Memory
{
    /// <summary>
    /// Device subclass whose static members serve every model the decoder below can return;
    /// instances add the cached translation table and the test-support check.
    /// </summary>
    public class LxDevice : Device
    {
        /// <summary>
        /// Family codes compared with bits 20 to 25 of the product ID in the decoder; the explicit
        /// values matter, since CP is 6 rather than the next value in sequence.
        /// </summary>
        public enum FAMILY_TYPE
        {
            FAMILY_LX = 1,
            FAMILY_AG,
            FAMILY_PX,
            FAMILY_GD,
            FAMILY_CP = 6,
        }
        /// <summary>
        /// Modem identifiers numbered 0 to 4 in declaration order.
        /// </summary>
        private enum DeviceModems
        {
            UNKNOWN_MODEM = 0,
            SIMCOM_SIM300C_MODEM,
            SIEMENS_MC55I_MODEM,
            WAVECOM_Q2686_MODEM,
            TIBBO_EM203A_MODEM
        }
        public const int CONST_INPUT_COUNT_LX10 = 9;
        public const int CONST_INPUT_COUNT_LX20 = 5;
        public const int CONST_INPUT_COUNT_LX20G = 3;
        public const int CONST_INPUT_COUNT_LX2N = 2;
        public const int CONST_INPUT_COUNT_LX2NB = 4;
        public const int CONST_INPUT_COUNT_LX1NB5L = 4;
        public const int CONST_INPUT_COUNT_CPX200N = 7;
        public const int CONST_INPUT_COUNT_CPX200NW = 16;
        public const int CONST_INPUT_COUNT_EPX400 = 9;

        public const int CONST_PARTITIONS_COUNT = 2;

				public const int CONST_OUTPUT_COUNT_LX = 2;
				public const int CONST_OUTPUT_COUNT_PX100D = 3;
		public const int CONST_OUTPUT_COUNT_LX20G = 3;
		public const int CONST_OUTPUT_COUNT_LX2N = 1;
		public const int CONST_OUTPUT_COUNT_LX1NB5L = 2;
        public const int CONST_OUTPUT_COUNT_CPX200N = 3;
        public const int CONST_OUTPUT_COUNT_EPX400 = 3;


        public const int CONST_EVENT_COUNT_LX10 = 73;
        public const int CONST_EVENT_COUNT_LX20 = 68;
        public const int CONST_EVENT_COUNT_LX2N = 68;
        public const int CONST_EVENT_COUNT_LX20G = 70;
        public const int CONST_EVENT_COUNT_PX200N = 75;
        public const int CONST_EVENT_COUNT_PX200NB = 97;
        public const int CONST_EVENT_COUNT_EPX400 = 114;
        public const int CONST_EVENT_COUNT_LX20B = 77;
        /// <summary>
        /// Largest of four event counts: max(max(73, 77), max(70, 97)) = 97. PX200N's 75 and
        /// EPX400's 114 are not operands of this expression.
        /// </summary>
        public static int CONST_MAX_LX_EVENT_COUNT = System.Math.Max(System.Math.Max(CONST_EVENT_COUNT_LX10,CONST_EVENT_COUNT_LX20B),System.Math.Max(CONST_EVENT_COUNT_LX20G,CONST_EVENT_COUNT_PX200NB));

        // max dial freq. for alarm centers
        public const int CONST_MAX_DIALTTONE_FREQ = 2000;
        
        /// <summary>
        /// Per-model lists of event_info entries, static and so shared by every instance. The
        /// number passed to each constructor is only an initial capacity; every list starts empty.
        /// </summary>
        private static System.Collections.ArrayList LX10_EvtConvTable = new ArrayList(73);
        private static System.Collections.ArrayList LX20_EvtConvTable = new ArrayList(68);
        private static System.Collections.ArrayList LX20S_EvtConvTable = new ArrayList(68);
        private static System.Collections.ArrayList LX20B_EvtConvTable = new ArrayList(77);
        private static System.Collections.ArrayList LX2N_EvtConvTable = new ArrayList(50);
        private static System.Collections.ArrayList LX2NB_EvtConvTable = new ArrayList(62);
        private static System.Collections.ArrayList LX1NB_EvtConvTable = new ArrayList(62);
        private static System.Collections.ArrayList LX20G_EvtConvTable = new ArrayList(70);
        private static System.Collections.ArrayList EPX400_EvtConvTable = new ArrayList(114);
        private static System.Collections.ArrayList LX20GL_EvtConvTable = new ArrayList(70);
        private static System.Collections.ArrayList PX100D_EvtConvTable = new ArrayList(73);
        private static System.Collections.ArrayList EX10_EvtConvTable = new ArrayList(73);
        private static System.Collections.ArrayList EX20_EvtConvTable = new ArrayList(73);
        private static System.Collections.ArrayList PX200N_EvtConvTable = new ArrayList(75);
        private static System.Collections.ArrayList PX200NB_EvtConvTable = new ArrayList(97);
        private static System.Collections.ArrayList PX100N_EvtConvTable = new ArrayList(73);
        private static System.Collections.ArrayList CPX_EvtConvTable = new ArrayList();
        private static System.Collections.ArrayList CPXNW_EvtConvTable = new ArrayList();
        private static System.Collections.ArrayList CPXNB_EvtConvTable = new ArrayList();
        private static System.Collections.ArrayList CPXNWB_EvtConvTable = new ArrayList();
        private static System.Collections.ArrayList CPX220NWB_EvtConvTable = new ArrayList();
        public static int SOFT_MODULES_INFO_NOT_AVAILABLE = 0;
        public static string FLASH_SIZE_INFO_NOT_AVAILABLE = "0";
        /// <summary>
        /// Translation table built from this instance's model list on the first useful call to
        /// getTranslatedEventIdForDevice and kept afterwards; null until then.
        /// </summary>
        private EVENT_TRANSLATION_TBL _event_translation_orig = null;
 
        /// <summary>
        /// Returns the stored list itself, not a copy, so changes made by the caller are seen by
        /// later lookups. With reindex set, models outside the skip list below get their event ids
        /// checked against the unknown-slot rules; the check does not alter the list.
        /// </summary>
        public static System.Collections.ArrayList getEvtConTableForDevice(ENDeviceType type, bool reindex)
        {
            System.Collections.ArrayList retArr = _getEvtConTableForDevice(type);


            // NONE, GD30, GD30v2, the three Active models, every CPX variant and EPX400 are never
            // checked, even with reindex set.
            if (reindex && type != ENDeviceType.NONE && type != ENDeviceType.GD30 && type != ENDeviceType.ActiveTrack
                && type != ENDeviceType.ActiveGuard && type != ENDeviceType.ActiveTrack2 && type != ENDeviceType.GD30v2
                && type != ENDeviceType.CPX200N && type != ENDeviceType.CPX200NB && type != ENDeviceType.CPX200NW
                && type != ENDeviceType.CPX200NWB && type != ENDeviceType.CPX220NWB && type != ENDeviceType.EPX400)
            {
                validateEvents(retArr, DeviceCapsFactory.GetDeviceCaps(type).EventCount, type);
            }

            return retArr;
        }

        /// <summary>
        /// Maps a model to its list; LX20S shares LX20's list, and any model without a case,
        /// including NONE, LX10, GD30 and the Active models, gets the LX10 list.
        /// </summary>
        private static System.Collections.ArrayList _getEvtConTableForDevice(ENDeviceType type)
        {
            switch( type ) 
            {
                case ENDeviceType.LX20:
                    return LX20_EvtConvTable;
                case ENDeviceType.LX20S:
                    return LX20_EvtConvTable;
                case ENDeviceType.LX20B:
                    return LX20B_EvtConvTable;
                case ENDeviceType.LX2N:
                    return LX2N_EvtConvTable;
                case ENDeviceType.LX2NB:
                    return LX2NB_EvtConvTable;
                case ENDeviceType.LX1NB:
                    return LX1NB_EvtConvTable;
                case ENDeviceType.EX20:
                    return EX20_EvtConvTable;
                case ENDeviceType.EX10:
                    return EX10_EvtConvTable;
                case ENDeviceType.PX100D:
                    return PX100D_EvtConvTable;
                case ENDeviceType.PX100N:
                    return PX100N_EvtConvTable;
                case ENDeviceType.PX200N:
                    return PX200N_EvtConvTable;
                case ENDeviceType.PX200NB:
                    return PX200NB_EvtConvTable;
                case ENDeviceType.LX20G:
					return LX20G_EvtConvTable;
                case ENDeviceType.EPX400:
                    return EPX400_EvtConvTable;
                case ENDeviceType.LX20GL:
					return LX20GL_EvtConvTable;
                case ENDeviceType.CPX200N:
                    return CPX_EvtConvTable;
                case ENDeviceType.CPX200NW:
                    return CPXNW_EvtConvTable;
                case ENDeviceType.CPX200NB:
                    return CPXNB_EvtConvTable;
                case ENDeviceType.CPX200NWB:
                    return CPXNWB_EvtConvTable;
                case ENDeviceType.CPX220NWB:
                    return CPX220NWB_EvtConvTable;
                default:
                    return LX10_EvtConvTable;
            } 
        }

        /// <summary>
        /// Replaces the static list the type is looked up in. Unlisted types overwrite the LX10
        /// list; LX20S writes its own field, which lookups do not read.
        /// </summary>
        public static void setEvtConTableForDevice(ENDeviceType type, System.Collections.ArrayList arry)
        {
			switch(type) 
			{
                case ENDeviceType.LX20:
					LX20_EvtConvTable = arry;
					break;
                case ENDeviceType.LX20S:
					LX20S_EvtConvTable = arry;
					break;
                case ENDeviceType.LX20B:
					LX20B_EvtConvTable = arry;
					break;
                case ENDeviceType.LX2N:
					LX2N_EvtConvTable = arry;
					break;
                case ENDeviceType.LX2NB:
					LX2NB_EvtConvTable = arry;
					break;
                case ENDeviceType.LX1NB:
					LX1NB_EvtConvTable = arry;
					break;
				case ENDeviceType.EX20:
					EX20_EvtConvTable = arry;
					break;
				case ENDeviceType.EX10:
					EX10_EvtConvTable = arry;
					break;
				case ENDeviceType.PX100D:
					PX100D_EvtConvTable = arry;
					break;
				case ENDeviceType.PX100N:
					PX100N_EvtConvTable = arry;
					break;
				case ENDeviceType.PX200N:
					PX200N_EvtConvTable = arry;
					break;
				case ENDeviceType.PX200NB:
					PX200NB_EvtConvTable = arry;
					break;
				case ENDeviceType.LX20G:
					LX20G_EvtConvTable = arry;
					break;
				case ENDeviceType.EPX400:
					EPX400_EvtConvTable = arry;
					break;
				case ENDeviceType.LX20GL:
					LX20GL_EvtConvTable = arry;
					break;
				case ENDeviceType.CPX200N:
					CPX_EvtConvTable = arry;
					break;
				case ENDeviceType.CPX200NW:
					CPXNW_EvtConvTable = arry;
					break;
				case ENDeviceType.CPX200NB:
					CPXNB_EvtConvTable = arry;
					break;
				case ENDeviceType.CPX200NWB:
					CPXNWB_EvtConvTable = arry;
					break;
				case ENDeviceType.CPX220NWB:
					CPX220NWB_EvtConvTable = arry;
					break;
				default:
					LX10_EvtConvTable = arry;
					break;
			} 
		}

        /// <summary>
        /// A default-constructed device starts with type NONE.
        /// </summary>
        public LxDevice() : this(ENDeviceType.NONE)
        {
        }

        /// <summary>
        /// Copy constructor; what is taken from the other device is decided by the base class.
        /// </summary>
        public LxDevice(Device otherDevice) : base(otherDevice)
        {
          
        }

        public LxDevice(ENDeviceType devType) : base(devType)
        {
        }


        /// <summary>
        /// Hex-string overload: the ID, version and soft-module strings are converted to integers
        /// with GPRSXMLCmd.ConvertHexToInt, while the flash string is passed on unchanged and later
        /// compared as text.
        /// </summary>
        public static ENDeviceType getDeviceTypeUsingProdIDAndProdVer(string strRetProdID, string strRetProdVer, string strSoftModules, string flash)
        {
            return getDeviceTypeUsingProdIDAndProdVer(ProgramatorLX.GPRSXMLCmd.ConvertHexToInt(strRetProdID), ProgramatorLX.GPRSXMLCmd.ConvertHexToInt(strRetProdVer), ProgramatorLX.GPRSXMLCmd.ConvertHexToInt(strSoftModules), flash);
        }

        /// <summary>
        /// Always reports LX10, whatever type the instance was built with.
        /// </summary>
        public override ENDeviceType getDeclaredType()
        {
            return ENDeviceType.LX10;
        }

        /// <summary>
        /// Pairs accepted beyond plain equality: EX20 and LX20 either way, an LX20S device with
        /// LX20 or EX20 firmware (not the reverse), EX10 and LX10 either way, and LX20G and LX20GL
        /// either way. Every other pair must match exactly.
        /// </summary>
        public static bool isFirmwareCompatible(ENDeviceType device, ENDeviceType firmware)
        {
            if ((device == ENDeviceType.EX20 && firmware == ENDeviceType.LX20) ||
                (device == ENDeviceType.LX20 && firmware == ENDeviceType.EX20) ||
                (device == ENDeviceType.LX20S && firmware == ENDeviceType.LX20) ||
                (device == ENDeviceType.LX20S && firmware == ENDeviceType.EX20))
                return true;
            else if ((device == ENDeviceType.EX10 && firmware == ENDeviceType.LX10) ||
  (device == ENDeviceType.LX10 && firmware == ENDeviceType.EX10))
                return true;
            else if ((device == ENDeviceType.LX20G && firmware == ENDeviceType.LX20GL) ||
            (device == ENDeviceType.EPX400 && firmware == ENDeviceType.EPX400) ||
              (device == ENDeviceType.LX20GL && firmware == ENDeviceType.LX20G))
                return true;

            return device == firmware;
        }

        /// <summary>
        /// Tests bit 7 (value 128) of the soft-module mask.
        /// </summary>
        public static Boolean isExtSMSEnabled(int softModules)
        {
            return (softModules & 128) != 0;
        }
        public static ENDeviceType getDeviceTypeUsingProdIDAndProdVer(int prodID, int prodVer, int softModules, string flash)
        {
            return _getDeviceTypeUsingProdIDAndProdVer(prodID, prodVer, softModules, flash);
        }
        /// <summary>
        /// Checks run in a fixed order and the first match wins, so moving a block can change
        /// results. Family blocks come first; the LX, PX and some CP paths can fall through without
        /// returning, after which the later checks, several of which ignore the family, get their
        /// turn. NONE means nothing matched.
        /// </summary>
        private static ENDeviceType _getDeviceTypeUsingProdIDAndProdVer(int prodID, int prodVer, int softModules, string flash)
        {
            // Version split into four bytes, most significant first; byte 0 keeps only the low
            // four bits of the top byte. Example: prodVer 0x00020209 gives byte 1 = 2, byte 2 = 2
            // and byte 3 = 9.
            byte prod_byte_0 = (byte)(prodVer >> 24 & 15);
            byte prod_byte_1 = (byte)(prodVer >> 16 & 255);
            byte prod_byte_2 = (byte)(prodVer >> 8 & 255);
            byte prod_byte_3 = (byte)(prodVer & 255);
            // Bits 20 to 25 of the product ID hold the family code; bits 26 to 31 are compared
            // with 0 and 1 to tell CPX200NWB from CPX220NWB.
            ushort prod_id_NW = (ushort)(prodID >> 20 & 0x3F);
            ushort prod_id_NWB = (ushort)(prodID >> 26 & 0x3F);
            // The ushort cast keeps only the low 16 bits; every flag tested below (bits 0, 1, 4
            // and 10) lies within them.
            ushort prod_id = (ushort)(prodID & 16777215); //0xFFFFFF
            Boolean INT_MEM_BIT = (prod_id & 2) != 0;//0x000002
            Boolean EXT_SPV_BIT = (prod_id & 16) != 0;//0x000010
            Boolean EVT_MEM_TYPE_BIT = (prod_id & 1) != 0;// 0x000001
            Boolean PX_MODEM_TYPE_BIT = (prod_id & 1024) != 0;//0x000400

            // Soft-module flags taken from bits 2, 3, 15 and 13 of the mask.
            Boolean PEI_BIT = ((softModules & 4) != 0);
            Boolean LITE_BIT = ((softModules & 8) != 0);
            Boolean NEWBIN_BIT = ((softModules & 32768) != 0);
            Boolean EXTSMS_BIT = ((softModules & 8192) != 0);

                // CP family: with the modem bit and the new-binary bit, bits 26 to 31 must be 0 or
                // 1; any other value there leaves this block and continues with the checks further
                // down. Without the modem bit, the new-binary bit alone picks CPX200NB over
                // CPX200N.
                if (prod_id_NW == (ushort)FAMILY_TYPE.FAMILY_CP)
                {
                    if (PX_MODEM_TYPE_BIT)
                    {
                        if (NEWBIN_BIT)
                        {
                            if (prod_id_NWB == 0)
                            {
                                return ENDeviceType.CPX200NWB;
                            }
                            else if (prod_id_NWB == 1)
                            {
                                return ENDeviceType.CPX220NWB;
                            }
                        }
                        else
                        {
                            return ENDeviceType.CPX200NW;
                        }
                    }
                    else
                    {
                        if (NEWBIN_BIT)
                        {
                            return ENDeviceType.CPX200NB;
                        }
                        else
                            return ENDeviceType.CPX200N;
                    }
                }

            else if (prod_id_NW == (ushort)FAMILY_TYPE.FAMILY_GD)
            {
                // GD30 only when bytes 1, 2 and 3 are 1, 3 and 3; any other version in the GD
                // family is GD30v2.
                if (prod_byte_1 == 1 && prod_byte_3 == 0x03 && prod_byte_2 == 3)
                    return ENDeviceType.GD30;
                else
                    return ENDeviceType.GD30v2;
            }
            else if (prod_id_NW == (ushort)FAMILY_TYPE.FAMILY_PX)
            {
				// PX100D needs bit 4 set, bit 1 clear, byte 3 equal to 9 and byte 2 equal to 2 or
				// 3; otherwise the PX checks go on.
				if(EXT_SPV_BIT && !INT_MEM_BIT && prod_byte_3 == 0x09)
				{
					if(prod_byte_2 == 0x02 || prod_byte_2 == 0x03){
						return ENDeviceType.PX100D;
					}
					
				}
						
								
                // EPX400 needs bits 1 and 4, byte 2 = 3, byte 3 = 9, the new-binary bit and a
                // nonzero byte 0.
                if (INT_MEM_BIT)
                    if (EXT_SPV_BIT && prod_byte_3 == 0x09 && prod_byte_2 == 0x03)
                        if (NEWBIN_BIT && prod_byte_0 != 0)
                            return ENDeviceType.EPX400;

                // With bit 1 set, byte 2 = 2 and byte 3 = 9, the new-binary bit picks PX200NB over
                // PX200N. A PX device matching none of these falls through to the generic checks,
                // where it can still become PX100N.
                if (INT_MEM_BIT && prod_byte_3 == 0x09 && prod_byte_2 == 0x02) 
                {
                    if (NEWBIN_BIT)
                        return ENDeviceType.PX200NB;
                    else
                        return ENDeviceType.PX200N;
                }
            }
            else if (prod_id_NW == (ushort)FAMILY_TYPE.FAMILY_LX)
            {
                // LX family with bits 1 and 4 and bytes 2 and 3 both 3: soft-module bit 2 or bit 3
                // gives LX20GL, otherwise LX20G. Example: prodID 0x00100012 gives family 1 with
                // bits 1 and 4, so with prodVer 0x00000303 and mask 0 it decodes to LX20G.
                if (INT_MEM_BIT && EXT_SPV_BIT && prod_byte_2 == 0x03 && prod_byte_3 == 0x03)
                {
                    if (PEI_BIT || LITE_BIT )
                    {
                        return ENDeviceType.LX20GL;
                    }

                    else
                        return ENDeviceType.LX20G;
                }
                    
            }

            // LX family with byte 1 = 2: bytes 2 and 3 of 1 and 2 give LX2N, 1 and 4 give LX2NB,
            // and 2 and 4 give LX1NB only when the new-binary bit is set and bit 1 is clear.
            if (prod_id_NW == (ushort)FAMILY_TYPE.FAMILY_LX && prod_byte_3 == 0x02 && prod_byte_2 == 0x01 && prod_byte_1 == 0x02)
                return ENDeviceType.LX2N;
            if (prod_id_NW == (ushort)FAMILY_TYPE.FAMILY_LX && prod_byte_3 == 0x04 && prod_byte_2 == 0x01 && prod_byte_1 == 0x02)
                return ENDeviceType.LX2NB;
            if (prod_id_NW == (ushort)FAMILY_TYPE.FAMILY_LX &&
                prod_byte_3 == 0x04 && prod_byte_2 == 0x02 && prod_byte_1 == 0x02)
            {
                if (NEWBIN_BIT && !INT_MEM_BIT)
                    return ENDeviceType.LX1NB;
            }
            
            // This check ignores the family. With bits 1 and 0 both set, byte 0 = 4 gives EX20,
            // else the new-binary bit gives LX20B, else the flash text "00040000" gives LX20S,
            // else LX20. If bit 1 or bit 0 is clear nothing is returned here.
            if ((prod_byte_3 == 0x05 || prod_byte_3 == 0x09) && prod_byte_2 == 0x02 && prod_byte_1 == 0x02)
            {
                if (INT_MEM_BIT)
                    if (EVT_MEM_TYPE_BIT)
                    {
                        if (prod_byte_0 == 4)  
                            return ENDeviceType.EX20;
                        if (NEWBIN_BIT)
                            {
                                return ENDeviceType.LX20B;
                            }
                            if (flash == "00040000")
                            {
                                return ENDeviceType.LX20S;
                            }
                            else return ENDeviceType.LX20;
                        }
                    }
                
            
            // Bytes 1, 2 and 3 of 2, 2 and 9 with bit 1 clear give PX100N in the PX family; in any
            // other family byte 0 = 4 gives EX10 and anything else LX10.
            if (prod_byte_3 == 0x9 && prod_byte_2 == 0x02 && prod_byte_1 == 0x02 && !INT_MEM_BIT)
            {
                if (prod_id_NW == (ushort)FAMILY_TYPE.FAMILY_PX)
                    return ENDeviceType.PX100N;
                if (prod_byte_0 == (byte)4) return ENDeviceType.EX10;
                return ENDeviceType.LX10;
            }
            
            // AG family: byte 3 = 5 gives ActiveTrack2 with the new-binary bit or ActiveTrack
            // without it; byte 3 = 1 gives RPX when soft-module bit 13 is set, else FPX; any other
            // AG version is ActiveGuard.
            if (prod_id_NW == (ushort)FAMILY_TYPE.FAMILY_AG)
            {
                if (prod_byte_3 == 0x05)
                {
                    if (NEWBIN_BIT)
                    {
                        return ENDeviceType.ActiveTrack2;
                    } else 
                        return ENDeviceType.ActiveTrack;
                }
            }

            if (prod_id_NW == (ushort)FAMILY_TYPE.FAMILY_AG)
            {
                if (prod_byte_3 == 0x01)
                {
                    if (EXTSMS_BIT)
                    {
                        return ENDeviceType.RPX;
                    }
                    return ENDeviceType.FPX;
                }
            }

            if (prod_id_NW == (ushort)FAMILY_TYPE.FAMILY_AG)
            {
                return ENDeviceType.ActiveGuard;
            }

            return ENDeviceType.NONE;
        }

        public static ENDeviceType getDeviceTypeUsingSignature(string signature)
        {
            return _getDeviceTypeUsingSignature(signature);
        }

        /// <summary>
        /// Lower-cases the signature and tests substrings in the order below, returning the first
        /// hit; null, empty or unmatched signatures give NONE. Because these are substring tests,
        /// the order decides the result when one text holds more than one key.
        /// </summary>
        private static ENDeviceType _getDeviceTypeUsingSignature(string signature)
        {
            if (!String.IsNullOrEmpty(signature))
            {
                signature = signature.ToLower();

                if (signature.Contains("cpx2nb"))
                {
                    return ENDeviceType.CPX200NB;
                }
                else if (signature.Contains("cpx200nwb"))
                {
                    return ENDeviceType.CPX200NWB;
                }
                else if (signature.Contains("cpx220nwb"))
                {
                    return ENDeviceType.CPX220NWB;
                }
                else if (signature.Contains("px200nb"))
                {
                    return ENDeviceType.PX200NB;
                }
                else if (signature.Contains("exp400"))
                {
                    return ENDeviceType.EPX400;
                        
                }
                else if (signature.Contains("at2"))
                {
                    return ENDeviceType.ActiveTrack2;
                    
                }
            }
            return ENDeviceType.NONE;

        }

        /// <summary>
        /// Builds a scratch table sized to the highest on or off id plus one, fills it from the
        /// list by the same rules as prepareTranslationTable, and passes each slot left UNKNOWN to
        /// the unknown-slot check. Example: ids up to 72 give a 73-slot table; an empty list gives
        /// maxId 0 and one UNKNOWN slot.
        /// </summary>
        private static void validateEvents(System.Collections.ArrayList list, int evt, ENDeviceType dt)
        {
            ushort count_on_off = 0;
            int maxId = 0;

            foreach (event_info ei in list)
            {
                if (ei.evt_id_on > maxId)
                    maxId = ei.evt_id_on;

                if (ei.evt_id_off > maxId)
                    maxId = ei.evt_id_off;

                if (ei.type_on != LXEventType.UNKNOWN)
                {
                    count_on_off++;
                }

                if (ei.type_off != LXEventType.UNKNOWN && ei.evt_id_on != ei.evt_id_off)
                {
                    count_on_off++;
                }
            }

            // Sizing by maxId + 1 makes the highest id a valid index into the table.
            EVENT_TRANSLATION_TBL tbl = new EVENT_TRANSLATION_TBL((ushort)(maxId + 1));
            for (int i = 0; i < maxId + 1; i++)
            {
                tbl.setEventType(i, (byte)LXEventType.UNKNOWN);
                tbl.setEventNr(i, 0);
            }

            foreach (event_info ei in list)
            {
                if (ei.type_on != LXEventType.UNKNOWN)
                {
                    tbl.setEventType(ei.evt_id_on, (byte)ei.type_on);
                    tbl.setEventNr(ei.evt_id_on, ei.nr_on);
                }

                // An entry whose off type and number equal its on ones fills only the on slot,
                // matching reindexEvents, which gives such entries one shared id.
                if (ei.type_on == ei.type_off && ei.nr_on == ei.nr_off)
                {
                    // Do nothing.
                }
                else
                {
                    if (ei.type_off != LXEventType.UNKNOWN)
                    {
                        tbl.setEventType(ei.evt_id_off, (byte)ei.type_off);
                        tbl.setEventNr(ei.evt_id_off, ei.nr_off);
                    }
                }
            }

            // Only slots that no entry wrote are passed on, with their index.
            for (int i = 0; i < maxId + 1; i++)
            {
                if (tbl.getEventType(i) == (byte)LXEventType.UNKNOWN)
                {
                    ValidateEventNumberOfDeviceForLXEventTypeUnknown(dt, i);
                }
            }
        }

        /// <summary>
        /// Checks whether an unknown event slot is expected for the given device
        /// </summary>
        private static void ValidateEventNumberOfDeviceForLXEventTypeUnknown(ENDeviceType dt, int i)
        {
            bool matches = false;
            bool status = true;

            switch (dt)
            {
                case ENDeviceType.LX20GL:
                    matches = (i == 35) || (i == 34) || (i == 37) || (i == 36) || (i == 38) || (i == 39);
                    break;

                case ENDeviceType.LX10:
                    matches = ((i == 58) || (i == 59) || (i == 69) || (i == 70));
                    break;
                case ENDeviceType.EPX400:
                    matches = ((i == 59) || (i == 58) || (i == 61) || (i == 60) || (i == 62) || (i == 63));
                    break;

                case ENDeviceType.PX200NB:
                    matches = (i >= 77) && !(i > 96);
                    break;

                case ENDeviceType.LX20B:
                    matches = (i == 63);
                    break;

                default:
                    status = false;
                    break;
            }

            if (matches)
            {
                return;
            }
        }        

        /// <summary>
        /// Renumbers ids in list order and returns how many ids were used. An on id is consumed
        /// only when the on type is known; a distinct off id only when the off type is known and
        /// differs in type or number from the on event, otherwise the off id equals the on id.
        /// Example: entry A with different known on and off gets 0 and 1, entry B with equal on and
        /// off gets 2 and 2, and the result is 3.
        /// </summary>
        public static ushort reindexEvents(System.Collections.ArrayList list)
        {
            ushort evt = 0;

            foreach (event_info ei in list)
            {
                ei.evt_id_on = evt;

                if (ei.type_on != LXEventType.UNKNOWN)
                {
                    evt++;
                }

                // Taken after the on increment, so a distinct off event gets the next id; when the
                // on type is unknown, both ids start from the same value.
                ei.evt_id_off = evt;

                if (ei.type_on == ei.type_off && ei.nr_on == ei.nr_off)
                {
                    ei.evt_id_off = ei.evt_id_on;
                }
                else
                {
                    if (ei.type_off != LXEventType.UNKNOWN)
                    {
                        evt++;
                    }
                }
            }

            return evt;
        }

        /// <summary>
        /// Builds a fresh table of getEventCount() slots, all UNKNOWN with number 0, then writes
        /// each list entry's on and off events at their ids; slots no entry names stay UNKNOWN. The
        /// list is fetched with reindex false, so no id check runs.
        /// </summary>
        public EVENT_TRANSLATION_TBL prepareTranslationTable()
        {
            ArrayList retArr = getEvtConTableForDevice(this.getDeviceType(), false );

            ushort evtCount = getEventCount() ;  

            EVENT_TRANSLATION_TBL tbl = new EVENT_TRANSLATION_TBL( evtCount );
            for (int i = 0; i < evtCount; i++)
            {
                tbl.setEventType(i, (byte)LXEventType.UNKNOWN);
                tbl.setEventNr(i, 0);
            }

            foreach (event_info ei in retArr)
            {
                if (ei.type_on != LXEventType.UNKNOWN)
                {
                    tbl.setEventType(ei.evt_id_on, (byte)ei.type_on);
                    tbl.setEventNr(ei.evt_id_on, ei.nr_on);
                }

                if (ei.type_on == ei.type_off && ei.nr_on == ei.nr_off)
                {

                }
                else
                {
                    if (ei.type_off != LXEventType.UNKNOWN)
                    {
                        tbl.setEventType(ei.evt_id_off, (byte)ei.type_off);
                        tbl.setEventNr(ei.evt_id_off, ei.nr_off);
                    }
                }
            }

            // Called once every slot has been written.
            tbl.PrepareValue();

            return tbl;
        }

        /// <summary>
        /// Returns the slot in the device's table whose type and number equal those this model
        /// gives to id, or -1 if none of the scanned slots match; only the first GetSize()/2 slots
        /// are scanned. With no table, or an id at or past its size, id comes back unchanged.
        /// </summary>
        public int getTranslatedEventIdForDevice(EVENT_TRANSLATION_TBL tblReadFromDevice, int id)
        {
            int retEvtId = -1;

            if (tblReadFromDevice == null || tblReadFromDevice.GetSize() <= id)
            {
		        //se non mi passano la tabella dell'identificatore di un evento del device versione
                //piu' aggiornata (e' accaduto) ritorno l'id non modificato.
                retEvtId = id;
	        }
            else
            {
                // Built once per instance, so it reflects the device type at the first call and is
                // not rebuilt if the type changes later.
                if (_event_translation_orig == null)
                {
                    _event_translation_orig = prepareTranslationTable();
                }
                byte type = _event_translation_orig.getEventType(id);
                byte index = _event_translation_orig.getEventNr(id);

                for (int i = 0; i < tblReadFromDevice.GetSize() / 2; i++)
                {
                    byte devEvtType = tblReadFromDevice.getEventType(i);
                    byte devEvtInd = tblReadFromDevice.getEventNr(i);
                    if (type == devEvtType && index == devEvtInd)
                    {
                        retEvtId = i;
                        break;
                    }
                }
            }
            return retEvtId;
        }

        /// <summary>
        /// True only for LX20, LX20G, LX20GL and LX20S.
        /// </summary>
        public bool hasTests()
        {
            return _devType == ENDeviceType.LX20 || _devType == ENDeviceType.LX20G || _devType == ENDeviceType.LX20GL || _devType == ENDeviceType.LX20S;
        }

        /// <summary>
        /// Case-insensitive match against five fixed keys; anything else gives false, and a null
        /// key throws on ToLower.
        /// </summary>
        internal static bool CheckEFI2Compatibility(string referenceKey)
        {
            switch (referenceKey.ToLower())
            {
                case "lx2nba2_bgs2":
                case "lx1nb-5l_lx2nba2_bgs2":
                case "lx2nb5ra2_bgs2":
                case "cpx2nb2_bgs2":
                case "cpx200nwb_b2_bgs2":
                    return true;
            }

            return false;
        }
    }
}
