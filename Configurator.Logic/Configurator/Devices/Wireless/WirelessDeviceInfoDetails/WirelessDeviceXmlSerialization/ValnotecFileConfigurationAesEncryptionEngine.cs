/*
 * Fixes the password and salt for the configuration file format and forwards to AesEncryption with
 * its default settings. Every call therefore derives the same key and IV, so Decrypt reverses
 * Encrypt.
 */
using Configurator.Logic.Common;

namespace Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceXmlSerialization
{
    public class ValnotecFileConfigurationAesEncryptionEngine
    {
        private readonly AesEncryption           cryptor       = new AesEncryption();
        private readonly string                  password      = "<ENCRYPTION_PASSWORD_PLACEHOLDER>";
        private readonly string                  saltHexString = "00000000000000000000000000000000";

        internal ValnotecFileConfigurationAesEncryptionEngine()
        { }

        internal byte[]     DoEncrypt(byte[] bytesToBeEncrypted) { return cryptor.Encrypt(bytesToBeEncrypted, password, Functions.HexStringToBytes(saltHexString)); }
        internal byte[]     DoDecrypt(byte[] bytesToBeDecrypted) { return cryptor.Decrypt(bytesToBeDecrypted, password, Functions.HexStringToBytes(saltHexString)); }

        /// <summary>
        /// The static helpers build a fresh instance on each call, and the salt hex string is
        /// converted to bytes again on every call.
        /// </summary>
        public static byte[] Encrypt(byte[] bytes)                     { return new ValnotecFileConfigurationAesEncryptionEngine().DoEncrypt(bytes); }
        public static byte[] Decrypt(byte[] bytes)                     { return new ValnotecFileConfigurationAesEncryptionEngine().DoDecrypt(bytes); }
    }
}
