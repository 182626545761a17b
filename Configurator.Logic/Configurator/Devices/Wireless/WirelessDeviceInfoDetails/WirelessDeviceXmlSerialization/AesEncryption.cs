/*
 * Encrypts and decrypts byte arrays with AES in CBC mode, deriving both the key and the IV from a
 * password and salt through PBKDF2 (Rfc2898DeriveBytes). Key size, block size and iteration count
 * are fixed per instance. Decrypt reverses Encrypt only when it gets the same three settings,
 * password and salt.
 */
using System.IO;
using System.Security.Cryptography;

namespace Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceXmlSerialization
{
    public class AesEncryption
    {
        private readonly int  blockSize;
        private readonly int  iterations;
        private readonly int  keySize;

        /// <summary>
        /// Defaults are a 128-bit key and a 128-bit block, with 1000 iterations supplied further
        /// down the constructor chain.
        /// </summary>
        public AesEncryption() : this(128, 128) { }
        public AesEncryption(int  iterations) : this(128, 128, iterations) { }
        public AesEncryption(int keySize, int blockSize) : this(keySize, blockSize, 1000) { }

        public AesEncryption(int keySize, int blockSize, int iterations)
        {
            this.keySize    = keySize;
            this.blockSize  = blockSize;
            this.iterations = iterations;
        }

        public byte[] Encrypt(byte[] bytesToBeEncrypted, string password, byte[] saltBytes)
        {
            var encryptedBytes = (byte[])null;

            using (var ms = new MemoryStream())
            using (var AES = new RijndaelManaged())
            {
                AES.KeySize   = keySize;
                AES.BlockSize = blockSize;

                // The key is taken first and the IV second from the same derivation stream, so
                // with the defaults the first 16 derived bytes form the key and the next 16 the
                // IV. Swapping these two lines would change both values, and earlier output could
                // no longer be decrypted.
                var key       = new Rfc2898DeriveBytes(password, saltBytes, iterations);
                AES.Key       = key.GetBytes(AES.KeySize/8);
                AES.IV        = key.GetBytes(AES.BlockSize/8);
                AES.Mode      = CipherMode.CBC;

                using (var cs = new CryptoStream(ms, AES.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    cs.Write(bytesToBeEncrypted, 0, bytesToBeEncrypted.Length);
                    // FlushFinalBlock pads and writes the last block, so the output is a whole
                    // number of blocks: 20 input bytes give 32 output bytes with a 128-bit block.
                    cs.FlushFinalBlock();
                }
                encryptedBytes = ms.ToArray();
            }
            return encryptedBytes;
        }

        public byte[] Decrypt(byte[] bytesToBeDecrypted, string password, byte[] saltBytes)
        {
            var decryptedBytes = (byte[])null;

            using (var ms = new MemoryStream())
            using (var AES = new RijndaelManaged())
            {
                AES.KeySize   = keySize;
                AES.BlockSize = blockSize;

                var key       = new Rfc2898DeriveBytes(password, saltBytes, iterations);
                AES.Key       = key.GetBytes(AES.KeySize/8);
                AES.IV        = key.GetBytes(AES.BlockSize/8);
                AES.Mode      = CipherMode.CBC;

                using (var cs = new CryptoStream(ms, AES.CreateDecryptor(), CryptoStreamMode.Write))
                {
                    cs.Write(bytesToBeDecrypted, 0, bytesToBeDecrypted.Length);
                    // With a wrong password or salt, or damaged input, this can throw a
                    // CryptographicException when the final padding does not check out.
                    cs.FlushFinalBlock();
                }
                decryptedBytes = ms.ToArray();
            }
            return decryptedBytes;
        }
    }
}
