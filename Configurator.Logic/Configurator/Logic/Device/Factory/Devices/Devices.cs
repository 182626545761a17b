/*
 * Defines one class per controller model; each one fixes its capacities by passing a DeviceCaps
 * and a Memory.DeviceParamCount to a family base class (LXFamily, FRFamily, EXFamily or
 * CPXFamily). It then adjusts per-model settings in the constructor body. That body runs after the
 * base constructor, so its assignments to Properties, Has and Params override or extend whatever
 * the family base set up. The usual tweaks are a blank template file name, a default event
 * translation table version, feature flags on Has, and extra phone-line parameters registered
 * through Params.AddProperties. Every value is a literal fixed when the object is built, except in
 * CPX230NWB, which reads a global setting at construction.
 */
using System;

using Configurator.Logic.Device.Factory.Family;
using Configurator.Logic.Common;

namespace Configurator.Logic.Device.Factory.Devices
{
    /// <summary>
    /// LX2N Optiflex NEO
    /// </summary>
    public class LX2NB : LXFamily
    {
        /// <summary>
        /// Differs from LX2N below only in having two more inputs (4 vs 2), one more Word parameter
        /// and nine more Str32 parameters (14 vs 5). It also adds the two SMS options and the
        /// low-power flag in its body.
        /// </summary>
        public LX2NB()
            : base(DeviceType.LX2NB,
            new DeviceCaps() { InputCount = 4, OutputCount = 1, PartitionCount = 2, EventCount = 71, IsEthernetDevice = false, UsersCount = 9, MemorySize = 7680 },
            new Memory.DeviceParamCount() { Byte = 9, Word = 4, Dword = 65, Str8 = 9, Str16 = 7, Str32 = 14, Str64 = 2, Str128 = 0, Str256 = 0, Dta = 35, Str = 0 })
        {
            Properties.BlankFileName = "_blank.cmi";


            // Registers an SMS-forwarding option for phone number 1 in the PhoneLine group with
            // display order 1. The call has the label/group/order shape, and the DeviceParameters
            // overload of that shape stores 0 as Default, Min and Max. The same pair of calls is
            // repeated in PX200NB, PX200N and LX20, so a change to these options has to be made in
            // each of them.
            Params.AddProperties(new Memory.Parameters.LX.PSTN_TELNUM_OPTIONS0_SEND_AS_SMS(false), "Numer 1: zezwól na wysyłkę jako wiadomość SMS", Memory.ParamGroup.PhoneLine, 1);
            // Order 2 sorts number 2 after number 1 within the PhoneLine group.
            Params.AddProperties(new Memory.Parameters.LX.PSTN_TELNUM_OPTIONS1_SEND_AS_SMS(false), "Numer 2: zezwól na wysyłkę jako wiadomość SMS", Memory.ParamGroup.PhoneLine, 2);
            
            // LX2NB is the only model here that turns LowPowerMonitoring on; the others keep
            // whatever the family base leaves.
            Has.LowPowerMonitoring = true;
        }
    }

    /// <summary>
    /// LX2N Optiflex
    /// </summary>
    public class LX2N : LXFamily
    {
        /// <summary>
        /// Same parameter counts and event count as LX20, LX20S and EX20, but with fewer inputs (2
        /// vs 5) and outputs (1 vs 2).
        /// </summary>
        public LX2N()
            : base(DeviceType.LX2N,
            new DeviceCaps() { InputCount = 2, OutputCount = 1, PartitionCount = 2, EventCount = 71, IsEthernetDevice = false, UsersCount = 9, MemorySize = 7680 },
            new Memory.DeviceParamCount() { Byte = 9, Word = 3, Dword = 65, Str8 = 9, Str16 = 7, Str32 = 5, Str64 = 2, Str128 = 0, Str256 = 0, Dta = 35, Str = 0 })
        {
            // Most LX-family models share this blank template. LX20G/LX20GL, EPX400 and the CPX
            // models name their own, while FPX, RPX and EX20 leave the name as the base sets it.
            Properties.BlankFileName = "_blank.cmi";
        }
    }

    public class LX20S : LXFamily
    {
        /// <summary>
        /// Capacities and parameter counts are identical to LX20; the two differ only in DeviceType
        /// and in LX20 adding the SMS phone options.
        /// </summary>
        public LX20S()
            : base(DeviceType.LX20S,
            new DeviceCaps() { InputCount = 5, OutputCount = 2, PartitionCount = 2, EventCount = 71, IsEthernetDevice = false, UsersCount = 9, MemorySize = 7680 },
            new Memory.DeviceParamCount() { Byte = 9, Word = 3, Dword = 65, Str8 = 9, Str16 = 7, Str32 = 5, Str64 = 2, Str128 = 0, Str256 = 0, Dta = 35, Str = 0 })
        {
            Properties.BlankFileName = "_blank.cmi";
            // Ver2 is the table shared by LX20S, LX20 and EX20; models that never assign a table
            // keep the base-class value.
            Properties.DefaultEventTranslationTable = Configurator.Devices.Events.DefaultEventTranslationTable.Ver2;
        }
    }

    public class LX20GL : LXFamily
    {
        /// <summary>
        /// LX20GL and LX20G are built from identical literals and differ only in DeviceType, so a
        /// change meant for both must be made in both. EventCount 72 is one more than in the other
        /// LX20 models.
        /// </summary>
        public LX20GL()
            : base(DeviceType.LX20GL,
            new DeviceCaps() { InputCount = 3, OutputCount = 3, PartitionCount = 2, EventCount = 72, IsEthernetDevice = false, UsersCount = 9, MemorySize = 7680 },
            new Memory.DeviceParamCount() { Byte = 15, Word = 3, Dword = 65, Str8 = 13, Str16 = 12, Str32 = 7, Str64 = 2, Str128 = 0, Str256 = 0, Dta = 35, Str = 0 })
        {
            // This template is used only by the two LX20G models, which are also the only ones
            // with Byte 15, Str8 13 and Str16 12.
            Properties.BlankFileName = "_blankLX20Gx.cmi";
            // Ver3 is set only by LX20GL and LX20G.
            Properties.DefaultEventTranslationTable = Configurator.Devices.Events.DefaultEventTranslationTable.Ver3;
        }
    }

    public class LX20G : LXFamily
    {
        public LX20G()
            : base(DeviceType.LX20G,
            new DeviceCaps() { InputCount = 3, OutputCount = 3, PartitionCount = 2, EventCount = 72, IsEthernetDevice = false, UsersCount = 9, MemorySize = 7680 },
            new Memory.DeviceParamCount() { Byte = 15, Word = 3, Dword = 65, Str8 = 13, Str16 = 12, Str32 = 7, Str64 = 2, Str128 = 0, Str256 = 0, Dta = 35, Str = 0 })
        {
            Properties.BlankFileName = "_blankLX20Gx.cmi";
            Properties.DefaultEventTranslationTable = Configurator.Devices.Events.DefaultEventTranslationTable.Ver3;
        }
    }

    public class FPX : FRFamily
    {
        /// <summary>
        /// FPX and RPX share every literal except DeviceType, derive from FRFamily and declare no
        /// inputs or outputs. Together with EPX400 they are the only models given DefaultPin
        /// "1111". Their DeviceParamCount never sets Str, which therefore keeps the uint default of
        /// 0, the same as the explicit Str = 0 elsewhere.
        /// </summary>
        public FPX()
            : base(DeviceType.FPX,
            new DeviceCaps() { InputCount = 0, OutputCount = 0, PartitionCount = 2, EventCount = 76, IsEthernetDevice = false, UsersCount = 9, MemorySize = 7680, DefaultPin = "1111" },
            new Memory.DeviceParamCount() { Byte = 22, Word = 9, Dword = 41, Str8 = 7, Str16 = 15, Str32 = 5, Str64 = 2, Str128 = 1, Str256 = 0, Dta = 5 })
        {
        }
    }

    public class PX200NB : LXFamily
    {
        /// <summary>
        /// Parameter counts match PX200N except Str32, which is 14 instead of 5, and EventCount is
        /// 99 instead of 77. Both models add the same SMS options.
        /// </summary>
        public PX200NB()
            : base(DeviceType.PX200NB,
            new DeviceCaps() { InputCount = 9, OutputCount = 2, PartitionCount = 2, EventCount = 99, IsEthernetDevice = false, UsersCount = 9, MemorySize = 7680 },
            new Memory.DeviceParamCount() { Byte = 9, Word = 3, Dword = 65, Str8 = 9, Str16 = 7, Str32 = 14, Str64 = 2, Str128 = 0, Str256 = 0, Dta = 35, Str = 0 })
        {
            Properties.BlankFileName = "_blank.cmi";

            Params.AddProperties(new Memory.Parameters.LX.PSTN_TELNUM_OPTIONS0_SEND_AS_SMS(false), "Numer 1: zezwól na wysyłkę jako wiadomość SMS", Memory.ParamGroup.PhoneLine, 1);
            Params.AddProperties(new Memory.Parameters.LX.PSTN_TELNUM_OPTIONS1_SEND_AS_SMS(false), "Numer 2: zezwól na wysyłkę jako wiadomość SMS", Memory.ParamGroup.PhoneLine, 2);
        }
    }

    public class RPX : FRFamily
    {
        public RPX()
            : base(DeviceType.RPX,
            new DeviceCaps() { InputCount = 0, OutputCount = 0, PartitionCount = 2, EventCount = 76, IsEthernetDevice = false, UsersCount = 9, MemorySize = 7680, DefaultPin = "1111" },
            new Memory.DeviceParamCount() { Byte = 22, Word = 9, Dword = 41, Str8 = 7, Str16 = 15, Str32 = 5, Str64 = 2, Str128 = 1, Str256 = 0, Dta = 5 })
        {
        }
    }

    /// <summary>
    /// Caps match PX100N apart from a third output. The parameter counts differ in Byte (6 vs 9),
    /// Str16 (12 vs 7) and Str32 (7 vs 5).
    /// </summary>
    public class PX100D : LXFamily
    {
        /// <summary>
        /// The only model here that sets an SOLTAZO connector type.
        /// </summary>
        public PX100D()
            : base(DeviceType.PX100D,
            new DeviceCaps() { InputCount = 9, OutputCount = 3, PartitionCount = 2, EventCount = 76, IsEthernetDevice = false, UsersCount = 9, MemorySize = 7680 },
            new Memory.DeviceParamCount() { Byte = 6, Word = 3, Dword = 57, Str8 = 9, Str16 = 12, Str32 = 7, Str64 = 2, Str128 = 0, Str256 = 0, Dta = 35, Str = 0 })
        {
            Properties.BlankFileName = "_blank.cmi";

            SOLTAZOConnector = SOLTAZOConnectorType.PX;
            // Ver1 goes to PX100D, PX100N and LX10, the only three models whose Dword count is 57
            // rather than 65 or more.
            Properties.DefaultEventTranslationTable = Configurator.Devices.Events.DefaultEventTranslationTable.Ver1;
        }
    }

    public class EX20 : EXFamily
    {
        /// <summary>
        /// The only model here with IsEthernetDevice true and the only one deriving from EXFamily.
        /// Otherwise its caps and counts equal LX20S, and it does not assign a blank template name.
        /// </summary>
        public EX20()
            : base(DeviceType.EX20,
              new DeviceCaps() { InputCount = 5, OutputCount = 2, PartitionCount = 2, EventCount = 71, IsEthernetDevice = true, UsersCount = 9, MemorySize = 7680 },
              new Memory.DeviceParamCount() { Byte = 9, Word = 3, Dword = 65, Str8 = 9, Str16 = 7, Str32 = 5, Str64 = 2, Str128 = 0, Str256 = 0, Dta = 35, Str = 0 })
        {
            Properties.DefaultEventTranslationTable = Configurator.Devices.Events.DefaultEventTranslationTable.Ver2;
        }
    }

    public class PX200N : LXFamily
    {
        public PX200N()
            : base(DeviceType.PX200N,
            new DeviceCaps() { InputCount = 9, OutputCount = 2, PartitionCount = 2, EventCount = 77, IsEthernetDevice = false, UsersCount = 9, MemorySize = 7680 },
            new Memory.DeviceParamCount() { Byte = 9, Word = 3, Dword = 65, Str8 = 9, Str16 = 7, Str32 = 5, Str64 = 2, Str128 = 0, Str256 = 0, Dta = 35, Str = 0 })
        {
            Properties.BlankFileName = "_blank.cmi";

            Params.AddProperties(new Memory.Parameters.LX.PSTN_TELNUM_OPTIONS0_SEND_AS_SMS(false), "Numer 1: zezwól na wysyłkę jako wiadomość SMS", Memory.ParamGroup.PhoneLine, 1);
            Params.AddProperties(new Memory.Parameters.LX.PSTN_TELNUM_OPTIONS1_SEND_AS_SMS(false), "Numer 2: zezwól na wysyłkę jako wiadomość SMS", Memory.ParamGroup.PhoneLine, 2);
        }
    }

    public class PX100N : LXFamily
    {
        /// <summary>
        /// Caps match LX10, and the parameter counts match except Byte (9 instead of 6); both
        /// models also use Ver1 and the shared blank template.
        /// </summary>
        public PX100N()
            : base(DeviceType.PX100N,
            new DeviceCaps() { InputCount = 9, OutputCount = 2, PartitionCount = 2, EventCount = 76, IsEthernetDevice = false, UsersCount = 9, MemorySize = 7680 },
            new Memory.DeviceParamCount() { Byte = 9, Word = 3, Dword = 57, Str8 = 9, Str16 = 7, Str32 = 5, Str64 = 2, Str128 = 0, Str256 = 0, Dta = 35, Str = 0 })
        {
            Properties.BlankFileName = "_blank.cmi";
            Properties.DefaultEventTranslationTable = Configurator.Devices.Events.DefaultEventTranslationTable.Ver1;
        }
    }

    public class LX20 : LXFamily
    {
        public LX20()
            : base(DeviceType.LX20,
            new DeviceCaps() { InputCount = 5, OutputCount = 2, PartitionCount = 2, EventCount = 71, IsEthernetDevice = false, UsersCount = 9, MemorySize = 7680 },
            new Memory.DeviceParamCount() { Byte = 9, Word = 3, Dword = 65, Str8 = 9, Str16 = 7, Str32 = 5, Str64 = 2, Str128 = 0, Str256 = 0, Dta = 35, Str = 0 })
        {
            Properties.BlankFileName = "_blank.cmi";

            // LX20 is the only model that both registers the SMS options and sets an event
            // translation table.
            Params.AddProperties(new Memory.Parameters.LX.PSTN_TELNUM_OPTIONS0_SEND_AS_SMS(false), "Numer 1: zezwól na wysyłkę jako wiadomość SMS", Memory.ParamGroup.PhoneLine, 1);
            Params.AddProperties(new Memory.Parameters.LX.PSTN_TELNUM_OPTIONS1_SEND_AS_SMS(false), "Numer 2: zezwól na wysyłkę jako wiadomość SMS", Memory.ParamGroup.PhoneLine, 2);

            Properties.DefaultEventTranslationTable = Configurator.Devices.Events.DefaultEventTranslationTable.Ver2;
        }
    }

    public class LX10 : LXFamily
    {
        public LX10()
            : base(DeviceType.LX10,
            new DeviceCaps() { InputCount = 9, OutputCount = 2, PartitionCount = 2, EventCount = 76, IsEthernetDevice = false, UsersCount = 9, MemorySize = 7680 },
            new Memory.DeviceParamCount() { Byte = 6, Word = 3, Dword = 57, Str8 = 9, Str16 = 7, Str32 = 5, Str64 = 2, Str128 = 0, Str256 = 0, Dta = 35, Str = 0x0 })
        {
            Properties.BlankFileName = "_blank.cmi";
            Properties.DefaultEventTranslationTable = Configurator.Devices.Events.DefaultEventTranslationTable.Ver1;
        }
    }

    /// <summary>
    /// EVOLUTION 10.4 EPX400
    /// </summary>
    public class EPX400 : LXFamily
    {
        /// <summary>
        /// EventCount 119 is the highest of any model here. RemoteDeviceCaps and WirelessDeviceCaps
        /// are given explicitly as 0 even though the class derives from LXFamily.
        /// </summary>
        public EPX400()
            : base(DeviceType.EPX400,
            new DeviceCaps() { InputCount = 9, OutputCount = 3, PartitionCount = 2, RemoteDeviceCaps = 0, WirelessDeviceCaps = 0, EventCount = 119, IsEthernetDevice = false, UsersCount = 9, MemorySize = 7680, DefaultPin = "1111" },
            new Memory.DeviceParamCount() { Byte = 24, Word = 3, Dword = 83, Str8 = 16, Str16 = 21, Str32 = 14, Str64 = 3, Str128 = 0, Str256 = 0, Dta = 35, Str = 0 })
        {
            Properties.BlankFileName = "_blankEPX.cmi";
            // No other model assigns Grade3, UseBcsIfConfigurationLocksSet or LTE. Grade3 is the
            // one forced off rather than on.
            Has.Grade3 = false;
            Has.UseBcsIfConfigurationLocksSet = true;
            Has.LTE = true;
        }
    }

    /// <summary>
    /// Cerberus PRO PX200N
    /// </summary>
    public class CPX200N : CPXFamily
    {
        /// <summary>
        /// Differs from CPX200NB in WirelessInputsOffset (1 vs 0), Str32 (37 vs 60) and the Has
        /// flags set in the body. All CPX models except CPX230NWB use MemorySize 7680 and 9 users.
        /// </summary>
        public CPX200N()
            : base(DeviceType.CPX200N,
            new DeviceCaps() { InputCount = 7, OutputCount = 3, PartitionCount = 2, RemoteDeviceCaps = 9, WirelessDeviceCaps = 0, WirelessInputsOffset = 1, EventCount = 71, IsEthernetDevice = false, UsersCount = 9, MemorySize = 7680 },
            new Memory.DeviceParamCount() { Byte = 64, Word = 2, Dword = 95, Str8 = 17, Str16 = 32, Str32 = 37, Str64 = 2, Str128 = 0, Str256 = 0, Dta = 1, Str = 0 })
        {
            Properties.BlankFileName = "_blankCPX200N.cmi";

            // CPX200N and CPX200NW switch off the same four features, whereas CPX200NB and
            // CPX200NWB switch on ArmDisarmBiState.
            Has.AlarmAuth = false;
            Has.InterlockingDisplay = false;
            Has.TempKeyboardLock = false;
            Has.UserDuressCode = false;
        }
    }

    /// <summary>
    /// Cerberus PRO PX200NB
    /// </summary>
    public class CPX200NB : CPXFamily
    {
        public CPX200NB()
            : base(DeviceType.CPX200NB,
            new DeviceCaps() { InputCount = 7, OutputCount = 3, PartitionCount = 2, RemoteDeviceCaps = 9, WirelessDeviceCaps = 0, WirelessInputsOffset = 0, EventCount = 71, IsEthernetDevice = false, UsersCount = 9, MemorySize = 7680 },
            new Memory.DeviceParamCount() { Byte = 64, Word = 2, Dword = 95, Str8 = 17, Str16 = 32, Str32 = 60, Str64 = 2, Str128 = 0, Str256 = 0, Dta = 1, Str = 0 })
        {
            Properties.BlankFileName = "_blankCPX200N.cmi";

            // ZoneStatusUseIndexAsLineNumber is set only on this model.
            Has.ArmDisarmBiState = true;
            Has.ZoneStatusUseIndexAsLineNumber = true;
        }
    }

    /// <summary>
    /// Cerberus PRO PX200NW 
    /// </summary>
    public class CPX200NW : CPXFamily
    {
        /// <summary>
        /// Only CPX200NW and CPX200NWB set UsersSectorSize (256 here, 4096 there).
        /// WirelessInputsOffset is 8 here, against 1 for every other wireless CPX model.
        /// </summary>
        public CPX200NW()
            : base(DeviceType.CPX200NW,
                new DeviceCaps() { InputCount = 16, OutputCount = 3, PartitionCount = 2, RemoteDeviceCaps = 9, WirelessDeviceCaps = 16, WirelessInputsOffset = 8, EventCount = 71, IsEthernetDevice = false, UsersCount = 9, MemorySize = 7680, UsersSectorSize = 256 },
                new Memory.DeviceParamCount() { Byte = 64, Word = 2, Dword = 96, Str8 = 17, Str16 = 32, Str32 = 84, Str64 = 2, Str128 = 0, Str256 = 0, Dta = 1, Str = 0 })
        {
            Properties.BlankFileName = "_blankCPX200N.cmi";

            // Integrated wireless configuration is turned on only here. CPX200NWB, CPX220NWB and
            // CPX230NWB set WirelessDevicesSeparateLocalConfiguration instead, and no model sets
            // both.
            Has.WirelessDevicesIntegratedConfiguration = true;

            Has.AlarmAuth = false;
            Has.InterlockingDisplay = false;
            Has.TempKeyboardLock = false;
            Has.UserDuressCode = false;
        }
    }

    /// <summary>
    /// Cerberus PRO PX200NWB 
    /// </summary>
    public class CPX200NWB : CPXFamily
    {
        /// <summary>
        /// Dword is 244 here versus 96 on CPX200NW; inputs and wireless caps are the same, but the
        /// users sector size and wireless input offset differ.
        /// </summary>
        public CPX200NWB()
            : base(DeviceType.CPX200NWB,
            new DeviceCaps() { InputCount = 16, OutputCount = 3, PartitionCount = 2, RemoteDeviceCaps = 9, WirelessDeviceCaps = 16, WirelessInputsOffset = 1, EventCount = 71, IsEthernetDevice = false, UsersCount = 9, MemorySize = 7680, UsersSectorSize = 4096 },
            new Memory.DeviceParamCount() { Byte = 64, Word = 2, Dword = 244, Str8 = 17, Str16 = 32, Str32 = 84, Str64 = 2, Str128 = 0, Str256 = 0, Dta = 1, Str = 0 })
        {
            Properties.BlankFileName = "_blankCPX200N.cmi";

            Has.WirelessDevicesSeparateLocalConfiguration = true;
            Has.ArmDisarmBiState = true;
        }
    }

    /// <summary>
    /// Cerberus PRO PX220NWB 
    /// </summary>
    public class CPX220NWB : CPXFamily
    {
        /// <summary>
        /// Shares Byte 142, Dword 244 and Str8/Str16/Str32/Str64 of 20/36/88/3 with CPX230NWB,
        /// which has Word 6 instead of 2 and larger inputs, users and memory. WirelessOutputCount
        /// is fixed at 0 here.
        /// </summary>
        public CPX220NWB()
            : base(DeviceType.CPX220NWB,
            new DeviceCaps() { InputCount = 16, OutputCount = 3, PartitionCount = 2, RemoteDeviceCaps = 9, WirelessDeviceCaps = 16, WirelessInputsOffset = 1, WirelessOutputCount = 0, EventCount = 71, IsEthernetDevice = false, UsersCount = 9, MemorySize = 7680},
            new Memory.DeviceParamCount() { Byte = 142, Word = 2, Dword = 244, Str8 = 20, Str16 = 36, Str32 = 88, Str64 = 3, Str128 = 0, Str256 = 0, Dta = 1, Str = 0 })
        {
            Properties.BlankFileName = "_blankCPX200N.cmi";
            // MinWirelessSirenDuration is assigned only on CPX220NWB and CPX230NWB, both with the
            // value 10.
            Properties.MinWirelessSirenDuration = 10;

            Has.WirelessDevicesSeparateLocalConfiguration = true;
            // ImmediateArming and AlarmMemory are turned on only by CPX220NWB and CPX230NWB.
            Has.ImmediateArming = true;
            Has.ArmDisarmBiState = true;
            Has.AlarmMemory = true;
        }
    }

    /// <summary>
    /// Cerberus PRO PX230NWB 
    /// </summary>
    public class CPX230NWB : CPXFamily
    {
        /// <summary>
        /// HideWirelessOutputs is read once per construction: true gives 0 wireless outputs and
        /// false gives 3, and an instance keeps the count chosen when it was built. MemorySize
        /// 15872 and 32 users are the largest values of any model here.
        /// </summary>
        public CPX230NWB()
            : base(DeviceType.CPX230NWB,
            new DeviceCaps() { InputCount = 32, OutputCount = 3, PartitionCount = 2, RemoteDeviceCaps = 32, WirelessDeviceCaps = 32, WirelessInputsOffset = 1, EventCount = 71, IsEthernetDevice = false, UsersCount = 32, MemorySize = 15872, WirelessOutputCount = Configurator.Settings.Settings.HideWirelessOutputs ? 0 : 3 },
            new Memory.DeviceParamCount() { Byte = 142, Word = 6, Dword = 244, Str8 = 20, Str16 = 36, Str32 = 88, Str64 = 3, Str128 = 0, Str256 = 0, Dta = 1, Str = 0 })
        {
            Properties.BlankFileName = "_blankCPX230NWB.cmi";
            Properties.MinWirelessSirenDuration = 10;

            // Setting KP32 and turning off ShowPartitionArmingMode and
            // AskForCommunicationSettingsLock happen only on this model.
            Has.KP32 = true;
            Has.WirelessDevicesSeparateLocalConfiguration = true;
            Has.ImmediateArming = true;
            Has.ArmDisarmBiState = true;
            Has.AlarmMemory = true;
            Has.ShowPartitionArmingMode = false;
            Has.AskForCommunicationSettingsLock = false;
        }
    }
}
