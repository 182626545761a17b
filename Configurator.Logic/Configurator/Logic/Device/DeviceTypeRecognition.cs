/*
 * Works out a controller's DeviceType from four raw identification words: product id, product
 * version, programmed modules and flash size. Each public GetDeviceTypeUsingBasicInfo overload
 * first stores the words in static fields and then calls GetDeviceTypeUsingProdIDAndProdVer, so
 * the fields must be written before any bit-field property is read. That method switches on the
 * family bits of the product id and hands off to one per-family method. Each per-family method
 * tests counts and flags in a fixed order and keeps the first match. DeviceBasicInfo carries the
 * same four words, parsed from hex strings.
 */
namespace Configurator.Logic.Device
{
    using Configurator.Logic.Common;        
    using Configurator.Logic.Device.Memory;
    using Configurator.Logic.Monitor.MonitorTypes;

    public class DeviceBasicInfo
    {
        public uint prodId;            
        public uint prodVer;
        public uint progModules;
        public uint flash;

        public DeviceBasicInfo()
        {
            this.prodId = 0;
            this.prodVer = 0;
            this.progModules = 0;
            this.flash = 0;
        }

        /// <summary>
        /// Parses all four words as hex. If any conversion throws, every field is reset to 0, which
        /// later classifies as family 0 and so DeviceType.NONE.
        /// </summary>
        public DeviceBasicInfo(string strProdId, string strProdVer, string strProgModules, string strFlash)
        {
            try
            {
                this.prodId = Functions.ConvertHexToUInt(strProdId);
                this.prodVer = Functions.ConvertHexToUInt(strProdVer);
                this.progModules = Functions.ConvertHexToUInt(strProgModules);
                this.flash = Functions.ConvertHexToUInt(strFlash);
            }
            catch
            {
                this.prodId = 0;
                this.prodVer = 0;
                this.progModules = 0;
                this.flash = 0;
            }
        }
    }

    public class DeviceTypeRecognition
    {
        /// <summary>
        /// Family 0x02. Five inputs selects a track model, refined by the platform-C flag and,
        /// under platform C, by gps-disabled together with low-current. One input selects a key
        /// model by the fingerprint-disabled flag. Any other count falls to ActiveGuard, so this
        /// family never yields NONE.
        /// </summary>
        private static DeviceType GetDeviceType_AG()
        {
            DeviceType deviceType;

            if (inputs == 5)
            {
                if (hasPlatformCBasedModule)
                {
                    if (gpsDisabled && hasLowCurrentModule)
                    {
                        deviceType = DeviceType.ActiveTrackBP;
                    }
                    else
                    {
                        deviceType = DeviceType.ActiveTrack2;
                    }
                }
                else
                {
                    deviceType = DeviceType.ActiveTrack;
                }
            }
            else if (inputs == 1)
            {
                deviceType = fingerPrintDisabled ? DeviceType.ActiveKey : DeviceType.KeyAG;
            }
            else
            {
                deviceType = DeviceType.ActiveGuard;
            }

            return deviceType;
        }

        /// <summary>
        /// Family 0x06. Without the ISM module, the platform-C flag alone picks the model. With ISM
        /// and platform C, the shape of 2 partitions, 3 outputs and 14 inputs wins before the model
        /// bits are read; a model other than 0 or 1 then leaves NONE.
        /// </summary>
        private static DeviceType GetDeviceType_CP()
        {
            DeviceType deviceType = DeviceType.NONE;

            if (hasISMModule)
            {
                if (hasPlatformCBasedModule)
                {
                    if (part == 2 && outputs == 3 && inputs == 14)
                    {
                        deviceType = DeviceType.CPX230NWB;
                    }
                    else if (model == 0)
                    {
                        deviceType = DeviceType.CPX200NWB;
                    }
                    else if (model == 1)
                    {
                        deviceType = DeviceType.CPX220NWB;
                    }
                }
                else
                {
                    deviceType = DeviceType.CPX200NW;
                }
            }
            else
            {
                deviceType = hasPlatformCBasedModule ? DeviceType.CPX200NB : DeviceType.CPX200N;                                
            }

            return deviceType;
        }

        /// <summary>
        /// Family 0x04. Only exactly 1 partition, 3 inputs and 3 outputs gives GD30; every other
        /// shape is taken as GD30v2, so NONE is never returned.
        /// </summary>
        private static DeviceType GetDeviceType_GD()
        {
            DeviceType deviceType = DeviceType.NONE;

            if (part == 1 && inputs == 3 && outputs == 3)
            {
                deviceType = DeviceType.GD30;
            }
            else
            {
                deviceType = DeviceType.GD30v2;
            }
            
            return deviceType;
        }

        /// <summary>
        /// Family 0x01. Branches are tried top to bottom and the first match wins, so the order
        /// decides overlapping shapes. A device matching no branch returns NONE.
        /// </summary>
        private static DeviceType GetDeviceType_LX()
        {
            DeviceType deviceType = DeviceType.NONE;

            if (hasDTMFModule && hasGSMDialerModule && inputs == 3 && outputs == 3)
            {
                deviceType = (serverDisabled || dialerDisabled) ? DeviceType.LX1N : DeviceType.LX1;
            }
            else if (inputs == 2 && outputs == 1 && part == 2)
            {
                deviceType = DeviceType.LX2N;
            }
            else if (inputs == 4 && outputs == 1 && part == 2)
            {
                if (modem == 8)
                {
                    deviceType = DeviceType.WX2NB;
                }
                else
                {
                    deviceType = DeviceType.LX2NB;
                }
            }
            else if (inputs == 4 && outputs == 2 && part == 2 && hasPlatformCBasedModule && !hasDTMFModule)
            {
                deviceType = DeviceType.LX1NB;
            }
            else if (((inputs == 5 || inputs == 9) && outputs == 2 && part == 2 && hasDTMFModule) && hasRS232Module)
            {
                if (modem == 4)
                {
                    deviceType = DeviceType.EX20;
                }
                else
                {                  
                    if (hasPlatformCBasedModule)
                    {
                        deviceType = DeviceType.LX20B;
                    }                    
                    else if (_flash == 0x40000)
                    {
                        deviceType = DeviceType.LX20S;
                    }
                    else
                    {
                        deviceType = DeviceType.LX20;
                    }
                }
            }
            else if (inputs == 9 && outputs == 2 && part == 2 && !hasDTMFModule)
            {
                if (modem == 4)
                {
                    deviceType = DeviceType.EX10;
                }
                else
                {                    
                    deviceType = DeviceType.LX10;
                }
            }

            return deviceType;
        }

        /// <summary>
        /// Family 0x03, and the first match wins. The first branch already takes any GSM-dialer
        /// unit without DTMF that has 9 inputs and 2 or 3 outputs, so the final PX100N branch is
        /// reached only when the GSM dialer flag is clear.
        /// </summary>
        private static DeviceType GetDeviceType_PX()
        {
            DeviceType deviceType = DeviceType.NONE;

            if (hasGSMDialerModule && !hasDTMFModule && inputs == 9 && 
                (outputs == 2 || outputs == 3))
            {
                deviceType = DeviceType.PX100D;
            }       
            else
            if (hasGSMDialerModule && hasDTMFModule && inputs == 9 && outputs == 3 && 
                hasPlatformCBasedModule  && modem != 0)
            {
                deviceType = downloadingEnabled ? DeviceType.PX100B_CLIK : DeviceType.PX100B;
            }                                    
            else if (hasDTMFModule && inputs == 9 && outputs == 2)
            {
                deviceType = hasPlatformCBasedModule ? DeviceType.PX50B : DeviceType.PX50; 
            }
            else if (inputs == 9 && outputs == 2 && part == 2 && !hasDTMFModule)
            {
                deviceType = DeviceType.PX100N;
            }

            return deviceType;
        }

        /// <summary>
        /// Bits 20 to 25 of the product id. Example: product id 0x00100000 gives (0x00100000
        /// &gt;&gt; 20) &amp; 0x3F = 1, the family handled by GetDeviceType_LX.
        /// </summary>
        private static ushort family
        {
            get
            {
                return (ushort)((_prodId >> 20) & 0x3F);
            }
        }

        /// <summary>
        /// Bits 26 to 31 of the product id; only GetDeviceType_CP reads it.
        /// </summary>
        private static ushort model
        {
            get
            {
                return (ushort)((_prodId >> 26) & 0x3F);
            }
        }

        /// <summary>
        /// Low bits of the product id holding the hardware module flags tested by the module
        /// properties below. The cast keeps the low 16 bits, which include every flag tested; the
        /// highest is 0x1000.
        /// </summary>
        private static ushort modules
        {
            get
            {
                return (ushort)(_prodId & 0xFFFFFF);
            }
        }

        /// <summary>
        /// Product version layout, high to low: modem type in bits 24 to 27, partition count in
        /// bits 16 to 23, output count in bits 8 to 15 and input count in bits 0 to 7.
        /// </summary>
        private static byte modem
        {
            get
            {
                return (byte)((_prodVer >> 24) & 0x0F);
            }
        }

        private static byte part
        {
            get
            {
                return (byte)((_prodVer >> 16) & 0xFF);
            }
        }

        private static byte outputs
        {
            get
            {
                return (byte)((_prodVer >> 8) & 0xFF);
            }
        }

        private static byte inputs
        {
            get
            {
                return (byte)(_prodVer & 0xFF);
            }
        }

        /// <summary>
        /// Each hardware module property tests a single bit of modules.
        /// </summary>
        private static bool hasRS232Module
        {
            get
            {
                return ((modules & 0x01) != 0);
            }
        }

        private static bool hasDTMFModule
        {
            get
            {
                return ((modules & 0x02) != 0);
            }
        }

        private static bool hasVoiceModule
        {
            get
            {
                return ((modules & 0x04) != 0);
            }
        }

        private static bool hasRFIDModule
        {
            get
            {
                return ((modules & 0x08) != 0);
            }
        }

        private static bool hasHardwareElectricCntModule
        {
            get
            {
                return ((modules & 0x08) != 0);
            }
        }

        private static bool hasGSMDialerModule
        {
            get
            {
                return ((modules & 0x10) != 0);
            }
        }

        private static bool hasEthernetModule
        {
            get
            {
                return ((modules & 0x20) != 0);
            }
        }

        private static bool hasWiegandModule
        {
            get
            {
                return ((modules & 0x40) != 0);
            }
        }

        private static bool hasGPSModule
        {
            get
            {
                return ((modules & 0x80) != 0);
            }
        }

        private static bool hasFingerprintModule
        {
            get
            {
                return ((modules & 0x100) != 0);
            }
        }

        private static bool hasKeypadModule
        {
            get
            {
                return ((modules & 0x200) != 0);
            }
        }
        private static bool hasISMModule
        {
            get
            {
                return ((modules & 0x400) != 0);
            }
        }
        private static bool hasDualSIMModule
        {
            get
            {
                return ((modules & 0x800) != 0);
            }
        }
        private static bool hasRingerModule
        {
            get
            {
                return ((modules & 0x1000) != 0);
            }
        }

        /// <summary>
        /// Properties from here read the programmed-modules word instead of the product id. The
        /// bits are: 2 server disabled, 3 dialer disabled, 9 downloading, 12 GPS disabled, 13
        /// fingerprint disabled, 14 RFID, 15 platform C and 17 low current.
        /// </summary>
        private static bool serverDisabled
        {
            get
            {
                return (((_progModules & 4) != 0));
            }
        }

        private static bool dialerDisabled
        {
            get
            {
                return (((_progModules & 8) != 0));
            }
         }

        private static bool downloadingEnabled
        {
            get
            {
                return (((_progModules & 512) != 0));
            }
        }

        private static bool gpsDisabled
        {
            get
            {
                return (((_progModules & 4096) != 0));
            }
        }

        private static bool fingerPrintDisabled
        {
            get
            {
                return (((_progModules & 8192) != 0));
            }
        }

        private static bool RFIDEnabled
        {
            get
            {
                return (((_progModules & 16384) != 0));
            }
        }

        private static bool hasPlatformCBasedModule
        {
            get
            {
                return ((_progModules & 0x8000) != 0);
            }
        }

        private static bool hasLowCurrentModule
        {
            get
            {
                return ((_progModules & 0x20000) != 0);
            }
        }

        /// <summary>
        /// Static working copy of the identification words. Every public entry point overwrites all
        /// four before classifying, and the private properties read them directly.
        /// </summary>
        static uint _prodId;
        static uint _prodVer;
        static uint _progModules;
        static uint _flash;
    

        /// <summary>
        /// Takes already parsed words, so no hex conversion can fail here. A null info throws
        /// NullReferenceException before any field is written.
        /// </summary>
        public static DeviceType GetDeviceTypeUsingBasicInfo(DeviceBasicInfo info)
        {
            _prodId = info.prodId;
            _prodVer = info.prodVer;
            _progModules = info.progModules;
            _flash = info.flash;

            return GetDeviceTypeUsingProdIDAndProdVer();
        }

        /// <summary>
        /// used only for old style controller e.g LXes, PXes
        /// </summary>
        public static DeviceType GetDeviceTypeUsingBasicInfo(string strProdId, 
            string strProdVer, string strProgModules, string strFlash)
        {
            // Any conversion or classification that throws yields NONE. Fields set before the
            // failure keep their new values until the next call.
            try
            {
                _prodId = Functions.ConvertHexToUInt(strProdId);
                _prodVer = Functions.ConvertHexToUInt(strProdVer);
                _progModules = Functions.ConvertHexToUInt(strProgModules);
                _flash = Functions.ConvertHexToUInt(strFlash);

                return GetDeviceTypeUsingProdIDAndProdVer();
            }
            catch
            {
                return DeviceType.NONE;
            }
        }

        public static DeviceType GetDeviceTypeUsingBasicInfo(MonitorEventDesc monitorEventDesc)
        {
            // The literal 0 for flash binds to the uint overload, so the flash word is 0. The
            // LX20S branch, which needs 0x40000, therefore cannot be reached from a monitor event.
            return GetDeviceTypeUsingBasicInfo(monitorEventDesc.ProductId, monitorEventDesc.ProductVersion, monitorEventDesc.SoftModules, 0);
        }

        public static DeviceType GetDeviceTypeUsingBasicInfo(uint prodId, uint prodVer,
                                                               uint progModules, uint flash = 0)
        {
            try
            {

                _prodId = prodId;
                _prodVer = prodVer;
                _progModules = progModules;
                _flash = flash;

                return GetDeviceTypeUsingProdIDAndProdVer();
            }
            catch
            {
                return DeviceType.NONE;
            }
        }

        private static DeviceType GetDeviceTypeUsingProdIDAndProdVer()
        {
            DeviceType deviceType;

            // Family values other than 1, 2, 3, 4 and 6 give NONE. A product id of 0, as left by a
            // failed DeviceBasicInfo parse, has family 0.
            switch (family)
            {
                case 0x02:
                    deviceType = GetDeviceType_AG();
                    break;

                case 0x06:
                    deviceType = GetDeviceType_CP();
                    break;

                case 0x04:
                    deviceType = GetDeviceType_GD();
                    break;

                case 0x01:
                    deviceType = GetDeviceType_LX();
                    break;

                case 0x03:
                    deviceType = GetDeviceType_PX();
                    break;

                default:
                    deviceType = DeviceType.NONE;
                    break;
            }

            return deviceType;
        }
    }
}
