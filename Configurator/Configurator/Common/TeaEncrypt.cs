/*
 * Encrypts and decrypts byte arrays with the TEA block cipher run in 8-bit cipher feedback mode.
 * TeaEncrypt takes its key as a hex string through Key, and Key builds one CFBEncryptor and one
 * CFBDecryptor. Each of these wraps its own EcbEncryptor, which only runs TEA forward and gives
 * one keystream byte per data byte. Both start from a zero-filled 8-byte register and keep the
 * shifted register between calls. Data must therefore be decrypted in the same byte order it was
 * encrypted in, and setting Key again restarts both streams.
 */
using System;

namespace Configurator.Common
{
    public class TeaEncrypt
    {
        private byte[] key;
        private bool enabled;

        public bool Enabled
        {
            get { return enabled; }
        }



        public string Key
        {
            get { return ByteArrayToString(key); }
            // A null value throws on value.Length. A value of length 0 or 1 only clears enabled,
            // and key, enc and dec keep what they held. A longer value must be even-length hex,
            // and EcbEncryptor reads 16 bytes from it, so it needs at least 32 hex characters.
            set
            { 
            if(value.Length>1)
            {key = StringToByteArray(value); enabled = true;
                // New objects restart both feedback registers, so any stream position from an
                // earlier key is dropped.
                enc = new CFBEncryptor(key);
                dec = new CFBDecryptor(key);
                }
            else
            enabled = false;
            
            }
        }


        /// <summary>
        /// These stay null until Key is first set to a string longer than one character, and
        /// EncryptData and DecryptData need that to have happened.
        /// </summary>
        private CFBEncryptor enc;
        private CFBDecryptor dec;

        public TeaEncrypt()
        {
            key = new byte[16];
        }

        public static string Get16BytesSha1Hash(string str)
        {
            System.Security.Cryptography.SHA1CryptoServiceProvider sha1 = new System.Security.Cryptography.SHA1CryptoServiceProvider();
            byte[] data = sha1.ComputeHash(System.Text.Encoding.UTF8.GetBytes(str.ToCharArray()));

 

            // SHA-1 gives 20 bytes. ToString(data, 0, 16) formats only the first 16 as
            // dash-separated pairs, and lowering them and removing the dashes leaves 32 lowercase
            // hex characters. The last 4 digest bytes are dropped.
            string result = BitConverter.ToString(data, 0, 16).ToLower().Replace("-", "");
            return result;
        }
        /// <summary>
        /// Konwersja tablicy bajtów na string szesnastkowy
        /// </summary>
        public String ByteArrayToString(byte[] ba)
        {
            // Gives two uppercase hex digits per byte with no separator, for example {0x0A, 0xFF}
            // gives "0AFF", which is the form StringToByteArray reads back.
            return BitConverter.ToString(ba).Replace("-", "");
        }

        /// <summary>
        /// Konwersja stringu szesnastkowego na tablicę bajtów
        /// </summary>
        public byte[] StringToByteArray(String hex)
        {
            // Reads two characters per byte, so "0AFF" becomes {0x0A, 0xFF}. An odd length makes
            // the last Substring run past the end and throw, and a non-hex pair makes
            // Convert.ToByte throw.
            int numChars = hex.Length;
            byte[] bytes = new byte[numChars / 2];
            for (int i = 0; i < numChars; i += 2)
                bytes[i / 2] = Convert.ToByte(hex.Substring(i, 2), 16);
            return bytes;
        }

        /// <summary>
        /// kodowanie danych algorytmem TEA w trybie CFB.
        /// </summary>
        public byte[] EncryptData(byte[] data)
        {
            // The output has the same length as the input because this mode needs no padding.
            // Encryption picks up from where the previous call left the stream.
            byte[] zaszyfr = new byte[data.Length];

            enc.encrypt(data, zaszyfr);

            return zaszyfr;
        }

        /// <summary>
        /// dekodowanie danych algorytmem TEA w trybie CFB.
        /// </summary>
        public byte[] DecryptData(byte[] data)
        {
            // The bytes must come in the order they were encrypted since the last Key set. How
            // they are split across calls does not matter, because feedback works one byte at a
            // time.
            byte[] odszyfr = new byte[data.Length];

            dec.decrypt(data, odszyfr);

            return odszyfr;

        }
    }

    /// <summary>
    /// Runs TEA forward on one 8-byte block with a 16-byte key read as four little-endian words.
    /// The CFB classes only ever call it forward.
    /// </summary>
    public class EcbEncryptor
    {
        public const uint KEY_LENGTH = 16;
        public const uint BLOCK_SIZE = 8;

        private UInt32[] key;

        //UInt32 get/set little endian
        static private UInt32 get_uint_le(byte[] bytes, uint offset)
        {
            // Puts the least significant byte first, so bytes 01 02 03 04 give 0x04030201.
            return (UInt32)(0
                + (UInt32)(bytes[offset + 0])
                + (UInt32)(bytes[offset + 1] << 8)
                + (UInt32)(bytes[offset + 2] << 16)
                + (UInt32)(bytes[offset + 3] << 24)
                );
        }

        static private void set_uint_le(byte[] bytes, uint offset, UInt32 value)
        {
            bytes[offset + 0] = (byte)((value & 0x000000ff) >> 0);
            bytes[offset + 1] = (byte)((value & 0x0000ff00) >> 8);
            bytes[offset + 2] = (byte)((value & 0x00ff0000) >> 16);
            bytes[offset + 3] = (byte)((value & 0xff000000) >> 24);
        }

        /// <summary>
        /// Reads exactly the first 16 bytes. A shorter array throws IndexOutOfRangeException, and
        /// any extra bytes are ignored.
        /// </summary>
        public EcbEncryptor(byte[] key)
        {
            this.key = new UInt32[4];
            this.key[0] = (UInt32)get_uint_le(key, 0);
            this.key[1] = (UInt32)get_uint_le(key, 4);
            this.key[2] = (UInt32)get_uint_le(key, 8);
            this.key[3] = (UInt32)get_uint_le(key, 12);
        }

        static private void cycle(ref UInt32 sum, ref UInt32 v0, ref UInt32 v1, UInt32[] k)
        {
            sum = (UInt32)(sum + 0x9e3779b9);
            // + binds tighter than ^, so each half computes ((v<<4)+k) ^ (v+sum) ^ ((v>>5)+k').
            // sum wraps modulo 2^32, and v1 is updated with the new v0.
            v0 = (UInt32)(v0 + ((v1 << 4) + k[0] ^ v1 + sum ^ (v1 >> 5) + k[1]));
            v1 = (UInt32)(v1 + ((v0 << 4) + k[2] ^ v0 + sum ^ (v0 >> 5) + k[3]));
        }
        public void encryptBlock(byte[] input, byte[] output)
        {
            UInt32 v0 = get_uint_le(input, 0);
            UInt32 v1 = get_uint_le(input, 4);
            UInt32 sum = 0;

            // 32 cycles update each half 32 times. At the end sum equals 32 times the constant,
            // modulo 2^32.
            for (UInt32 i = 0; i < 32; ++i) cycle(ref sum, ref v0, ref v1, key);

            set_uint_le(output, 0, v0);
            set_uint_le(output, 4, v1);
        }
    }

    public class CFBEncryptor
    {
        private EcbEncryptor enc;
        private byte[] iv;

        public CFBEncryptor(byte[] key)
        {
            this.enc = new EcbEncryptor(key);
            this.iv = new byte[EcbEncryptor.BLOCK_SIZE];
            Array.Clear(this.iv, 0, this.iv.Length);
        }

        public void encrypt(byte[] input, byte[] output)
        {
            byte[] dataout = new byte[EcbEncryptor.BLOCK_SIZE];

            // Each data byte costs one full block encryption, and only the first keystream byte is
            // used. output must be at least as long as input.
            for (uint i = 0; i < input.Length; ++i)
            {
                enc.encryptBlock(this.iv, dataout);
                // XOR data and current state from E_k(IV)
                output[i] = (byte)(input[i] ^ dataout[0]);
                //shift left IV
                Array.Copy(this.iv, 1, this.iv, 0, this.iv.Length - 1);
                // Feeding back the ciphertext byte keeps this register the same as the
                // decryptor's, which only ever sees ciphertext.
                this.iv[this.iv.Length - 1] = (byte)output[i];

            }
        }
    }

    public class CFBDecryptor
    {
        private EcbEncryptor enc;
        private byte[] iv;

        public CFBDecryptor(byte[] key)
        {
            this.enc = new EcbEncryptor(key);
            this.iv = new byte[EcbEncryptor.BLOCK_SIZE];
            Array.Clear(this.iv, 0, this.iv.Length);

        }

        public void decrypt(byte[] input, byte[] output)
        {
            byte[] dataout = new byte[EcbEncryptor.BLOCK_SIZE];

            for (uint i = 0; i < input.Length; ++i)
            {
                // The byte is saved before output[i] is written, so decrypting in place, with
                // input and output the same array, still feeds back the ciphertext byte.
                var data_cipher = input[i];
                enc.encryptBlock(this.iv, dataout);
                // XOR data and current state from E_k(IV)
                output[i] = (byte)(data_cipher ^ dataout[0]);
                //shift left IV
                Array.Copy(this.iv, 1, this.iv, 0, this.iv.Length - 1);
                this.iv[this.iv.Length - 1] = (byte)data_cipher;
            }
        }
    }
}
