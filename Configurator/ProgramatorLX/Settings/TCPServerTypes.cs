using DeviceInfo = Configurator.Logic.Device.DeviceInfo;
using Configurator.Logic.Device;

namespace ProgramatorLX.Konfiguracja
{
    /// <summary>
    /// What a TCPServer thread does with the device it reaches through the receiver server.
    /// </summary>
    public enum TCPServerWorkingMode
    {
        Read,
        Write,
        Firmware,
        History
    }

    /// <summary>
    /// Numbers of the device attributes asked for through the receiver server; they are the
    /// attribute ids the serial protocol uses (DeviceInfo).
    /// </summary>
    public enum STypeOfSnapCommand
    {
        SNAP_COMMAND_GET_FVERSION = (int)DeviceInfo.SCMD_ID_FVERSION,
        SNAP_COMMAND_GET_FLASH_SIZE = (int)DeviceInfo.SCMD_ID_FLASH_SIZE,
        SNAP_COMMAND_GET_SERIAL = (int)DeviceInfo.SCMD_ID_SERIAL,
        SNAP_COMMAND_GET_PROD_ID = (int)DeviceInfo.SCMD_ID_PROD_ID,
        SNAP_COMMAND_GET_PROD_VER = (int)DeviceInfo.SCMD_ID_PROD_VER,
        SNAP_COMMAND_GET_BOARD_VER = (int)DeviceInfo.SCMD_ID_BOARD_VER,
        SNAP_COMMAND_GET_BOARD_DESC = (int)DeviceInfo.SCMD_ID_BOARD_DESC,
        SNAP_COMMAND_GET_EXT_CONFIG_ENCODED = (int)DeviceInfo.SCMD_ID_CONFIG_ENCODED,
        SNAP_COMMAND_GET_SNAP_SOFT_MODULES = (int)DeviceInfo.SCMD_ID_SNAP_SOFT_MODULES,
        SNAP_COMMAND_GET_SYS_FIFO_BEGIN = (int)DeviceInfo.SCMD_ID_EFIFO_BEGIN,
        SNAP_COMMAND_GET_SYS_FIFO_END = (int)DeviceInfo.SCMD_ID_EFIFO_END,
        SNAP_COMMAND_GET_LX_EFIFO_BEGIN = (int)DeviceInfo.SCMD_ID_LX_EFIFO_BEGIN,
        SNAP_COMMAND_GET_SYS_EVENTS_BEGIN = (int)DeviceInfo.SCMD_ID_SYS_EVENTS_BEGIN,
        SNAP_COMMAND_GET_SYS_EVENTS_END = (int)DeviceInfo.SCMD_ID_SYS_EVENTS_END,
        SNAP_COMMAND_GET_FIFO_VER = (int)DeviceInfo.SCMD_ID_EFIFO_VERSION,
        // The reply is parsed after "(44):" (TCPServer).
        SNAP_COMMAND_GET_DEV_SIGNATURE = (int)DeviceInfo.SCMD_ID_REF_STRING,
        // As the serial path reads the CPX NV table (TCPServer): version, users begin, and the
        // LX event FIFO begin as its end.
        SNAP_COMMAND_GET_CPX_NVTABLE_VER = (int)DeviceInfo.SCMD_ID_NVTABLE_VERSION,
        SNAP_COMMAND_GET_CPX_NVTABLE_START = (int)DeviceInfo.SCMD_ID_USERS_BEGIN,
        SNAP_COMMAND_GET_CPX_NVTABLE_END = (int)DeviceInfo.SCMD_ID_LX_EFIFO_BEGIN
    }
}
