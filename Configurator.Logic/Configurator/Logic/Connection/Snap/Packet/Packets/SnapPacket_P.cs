using Configurator.Logic;
using Configurator.Logic.Device;
using Resources;

namespace Configurator.Logic.Connection.Snap.Packet.Packets
{
    /// <summary>
    /// Packet Set Pincode Level
    /// </summary>
    class SnapPacket_P : SnapPacket, ISnapPacket
    {
        private AuthUser authorizedUser;

        /// <summary>
        /// Gets the value indicating the authorized user => PIN accepted
        /// </summary>
        public AuthUser AuthorizedUser
        {
            get { return authorizedUser; }
            // The setter is empty; only Validate updates the level.
            set { }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="strPIN">Pin to send</param>
        public SnapPacket_P(string strPIN)
            : base("P")
        {
            AddStringToData(Name);                          // Name
            AddStringToData(strPIN);
            Data.Add(0x00);
            AddDefaultData();

            // Stays USER_NONE until a reply has been validated.
            authorizedUser = AuthUser.USER_NONE;
        }

        /// <summary>
        /// Validate the recieved Data
        /// </summary>
        public void Validate()
        {
            this.CheckPacketName();

            this.CheckDataSize(2);

            authorizedUser = CheckAuthUser();
        }

        /// <summary>
        /// Checks the return packet to see the Auth Level of user
        /// </summary>
        public AuthUser CheckAuthUser()
        {
            int offset = Name.Length;
            AuthUser retVar = AuthUser.USER_NONE;
            // The first byte after the name is an ASCII digit: '1' means service, '2' installer
            // and '4' firmware; '0' and any other value throw PinWrong.
            switch (Data[offset])
            {
                case 0x30:
                    throw new SnapException(SnapException.ErrorStatus.PinWrong, this.Name, Resource.WrongPinCode, false);
                case 0x31:
                    retVar = AuthUser.USER_SERVICE;
                    break;
                case 0x32:
                    retVar = AuthUser.USER_INSTALLER;
                    break;
                case 0x34:
                    retVar = AuthUser.USER_FIRMWARE;
                    break;
                default:
                    throw new SnapException(SnapException.ErrorStatus.PinWrong, this.Name, Resource.WrongPinCode, false);
            }
            return retVar;
        }
    }
}
