/*
 * Exception carrying SNAP error codes. Status is the general category and Detail the specific
 * cause; the two are equal unless the two-status constructor is used, as
 * CheckReturnOneWithErrorCode does with NegativeResponse plus the decoded code. PacketName is the
 * command name, or "-" for transport-level errors.
 */
using System;

namespace Configurator.Logic.Connection.Snap
{
    [Serializable]
    public class SnapException : Exception
    {
        public enum ErrorStatus
        {
            NAK,
            PinWrong,
            Timeout,
            Unknown,
            Terminate,
            Validate,
            NoneACK,
            NoneCarrier,
            None,
            WrongSize,
            WrongName,

            RestoralLock,

            NegativeResponse,
            WrongFormat,
            UserNotExists,
            WrongUserCode,
            DeviceNotExists,
            MemoryError,
            DeviceExistsID,
            DeviceExistsSN,

            DeviceWrongType,
            NoMemoryToSave,

            AuthorizationRequired,
            UnexpectedData
        }

        public ErrorStatus Status { get; set; }
        public ErrorStatus Detail { get; set; }
        public string PacketName { get; set; }
        /// <summary>
        /// Defaults to true in both constructors.
        /// </summary>
        public bool RepeatAttempt { get; set; }

        public SnapException(SnapException.ErrorStatus status, string packetName, string message, bool repeatAttempt = true)
            : base(message)
        {
            PacketName = packetName;
            Status = status;
            Detail = status;
            RepeatAttempt = repeatAttempt;
        }

        /// <summary>
        /// Lets Status name the category while Detail keeps the specific cause.
        /// </summary>
        public SnapException(SnapException.ErrorStatus status, SnapException.ErrorStatus detail,
                              string packetName, string message, bool repeatAttempt = true)
            : base(message)
        {
            PacketName = packetName;
            Status = status;
            Detail = detail;
            RepeatAttempt = repeatAttempt;
        }
    }
}
