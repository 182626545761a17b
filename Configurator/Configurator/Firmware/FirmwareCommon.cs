/*
 * Recognises two firmware file layouts in a raw byte buffer and checks their integrity with
 * CRC-32. In the boot layout, a 128-byte boot_file_info_t comes first, and its header_len plus
 * plain.encrypted_len must equal the file size. In the efi2 layout, a 1024-byte ef_header is
 * followed by the payload. Both methods map the buffer's leading bytes onto these packed structs
 * through Common.BytesToObj and only read fields. isProperFirmwareFile accepts either layout,
 * while isEfi2FirmwareFile accepts only the efi2 layout.
 */
using System;
using Configurator.Memory;
using Configurator.Logic.Device;
using System.Runtime.InteropServices;
using Configurator.Logic.Security;

namespace Configurator.Firmware
{
    public class FirmwareCommon
    {
        /// <summary>
        /// Packed to 80 bytes (a uint, four bytes, ten uints and a 32-byte array); it is the last
        /// part of the 128-byte boot header.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct boot_encrypted_header_t
        {
            public uint crc;
            public byte key_len;
            public byte key_type;
            public byte key_mode;
            public byte key_options;
            public uint decrypted_len;
            public uint decrypted_crc;
            public uint firmware_version;
            public uint boot_version;
            public uint product_vendor_id;
            public uint product_id;
            public uint product_version;
            public uint board_vendor_id;
            public uint board_id;
            public uint board_version;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] session_key;
        }

        /// <summary>
        /// Leading block of the boot layout, 8 + 40 + 80 = 128 bytes with Pack = 1; the payload
        /// begins at offset header_len, right after whatever header length the file declares.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct boot_file_info_t
        {
            public uint header_crc;
            /// <summary>
            /// Both the end of the range covered by header_crc and the offset where the payload
            /// starts.
            /// </summary>
            public ushort header_len;
            public ushort header_type;
            public boot_plain_header_t plain;
            public boot_encrypted_header_t encrypted;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct boot_plain_header_t
        {
            /// <summary>
            /// Payload length and CRC; header_len + encrypted_len must equal the whole file length.
            /// </summary>
            public uint encrypted_len;
            public uint encrypted_crc;
            public uint firmware_version;
            public uint boot_version;
            public uint product_vendor_id;
            public uint product_id;
            public uint product_version;
            public uint board_vendor_id;
            public uint board_id;
            public uint board_version;
        };

        /// <summary>
        /// Packed to 608 bytes (4 + 20 + 8 + 16 + 3 × 128 + 4 + 12 + 32 + 128), with one byte per
        /// char under the default ANSI marshaling; this is exactly the range at offset 416 whose
        /// CRC is compared with ef_header.encHeaderCrc.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct ef_encrypted_header
        {
            public uint crc;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] rand1;

            public uint plainLen;
            public uint plainCrc;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public char[] format;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public char[] referenceKey;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public char[] firmwareInfo;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public char[] firmwreVersion;

            public byte keyLen;
            public byte keyType;
            public byte keyMode;
            public byte keyOptions;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public uint[] rand2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] sessionKey;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public byte[] rand3;
        }

        /// <summary>
        /// The plain fields take 16 + 4 × 4 + 3 × 128 = 416 bytes, and the 608-byte encrypted
        /// header follows, for 1024 bytes in all, so the payload starts at offset 1024.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct ef_header
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public char[] format;
            /// <summary>
            /// Expected CRC-32 of bytes 416 to 1023, the embedded encrypted header.
            /// </summary>
            public uint encHeaderCrc;
            public uint encryptedLen;
            public uint encryptedCrc;
            public uint dummy;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public char[] referenceKey;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public char[] firmwareInfo;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public char[] firmwareVersion;
            public ef_encrypted_header encryptedHeader;
        }

        // Weryfikacja pliku firmware.
        public static bool isProperFirmwareFile(byte[] bytesFile, ref DeviceType type, ref string firmwareSignature)
        {
            // Outputs are reset first, so a rejected file leaves an empty signature; type is
            // written only when the boot layout matches.
            firmwareSignature = "";
            ICrc Crc;
            // The boot header can only be mapped once the buffer covers boot_file_info_t's 128
            // bytes.
            if(bytesFile.Length > 128)
            {
                // Completeness example: header_len 128 with encrypted_len 4000 passes the size
                // test only for a 4128-byte file.
                boot_file_info_t b_header = (boot_file_info_t)Common.BytesToObj(bytesFile, typeof(boot_file_info_t), 0);
                //sprawdza, czy plik jest kompletny
                if ((uint)(b_header.header_len + b_header.plain.encrypted_len) == bytesFile.Length)
                {
                    //sprawdza CRC
                    Crc = new Crc32(bytesFile, 4, b_header.header_len - 4);
                    // The header CRC runs over header_len - 4 bytes from offset 4, i.e. the header
                    // minus its own stored CRC; the payload CRC then covers encrypted_len bytes
                    // starting at header_len.
                    if (Crc.Value == b_header.header_crc)
                    {
                        Crc = new Crc32(bytesFile, b_header.header_len, (int)b_header.plain.encrypted_len);
                        if (Crc.Value == b_header.plain.encrypted_crc)
                        {
                            // The device type is derived from product_id and product_version
                            // alone, with soft-module info passed as not available.
                            type = DeviceTypeRecognition.GetDeviceTypeUsingBasicInfo(b_header.plain.product_id, b_header.plain.product_version,
                                (uint)LxDevice.SOFT_MODULES_INFO_NOT_AVAILABLE, 0);
                            return true;
                        }
                    }
                }
                // Any boot-layout mismatch falls through to the efi2 check, which needs at least
                // the 1024-byte ef_header.
                if (bytesFile.Length < 1024)
                {
                    return false;
                }
                ef_header ef_header = (ef_header)Common.BytesToObj(bytesFile, typeof(ef_header), 0);
                // format is matched by substring, so NUL padding in the 16 chars does not prevent
                // a match on "efi2".
                string def_form = new string(ef_header.format);
                if (ef_header.referenceKey.Length != 0 && def_form.Contains("efi2"))
                {
                    //sprawdza CRC Naglowka
                    Crc = new Crc32(bytesFile, 416, 608);
                    // The length bound keeps the payload range from 1024 to 1024 + encryptedLen
                    // inside the buffer before its CRC is taken.
                    if (Crc.Value == ef_header.encHeaderCrc && ef_header.encryptedLen <= bytesFile.Length - 1024)
                    {
                        Crc = new Crc32(bytesFile, 1024, (int)ef_header.encryptedLen);
                        if (Crc.Value == ef_header.encryptedCrc)
                        {
                            // The signature is referenceKey with all NUL chars removed and
                            // lowercased; a key of only NULs gives an empty string, and the file
                            // is rejected.
                            firmwareSignature = (new string(ef_header.referenceKey)).Replace("\0", string.Empty).ToLower();
                            if (firmwareSignature.Length > 0)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        //Sprawdzanie pliku firmware z ładunkiem EaySender2
        public static bool isEfi2FirmwareFile(byte[] bytesFile, ref string firmwareSignature)
        {
            // Only the efi2 layout is accepted here; no device type is produced.
            firmwareSignature = "";
            if (bytesFile.Length > 128)
            {
                boot_file_info_t b_header = (boot_file_info_t)Common.BytesToObj(bytesFile, typeof(boot_file_info_t), 0);
                //sprawdza, czy plik jest kompletny
                if ((uint)(b_header.header_len + b_header.plain.encrypted_len) == bytesFile.Length)
                {
                    // A file whose sizes fit the boot layout is rejected at once, without checking
                    // its CRCs, so a boot file is never taken for efi2.
                    return false;
                }
                else
                {
                    if (bytesFile.Length < 1024)
                    {
                        return false;
                    }
                    // From here the checks match the efi2 branch of isProperFirmwareFile: format
                    // tag, header CRC over bytes 416 to 1023, payload bound and CRC from offset
                    // 1024, then a non-empty signature.
                    ef_header ef_header = (ef_header)Common.BytesToObj(bytesFile, typeof(ef_header), 0);
                    string def_form = new string(ef_header.format);
                    if (ef_header.referenceKey.Length != 0 && def_form.Contains("efi2"))
                    {
                        //sprawdza CRC Naglowka
                        ICrc Crc = new Crc32(bytesFile, 416, 608);
                        if (Crc.Value == ef_header.encHeaderCrc && ef_header.encryptedLen <= bytesFile.Length - 1024)
                        {
                            Crc = new Crc32(bytesFile, 1024, (int)ef_header.encryptedLen);
                            if (Crc.Value == ef_header.encryptedCrc)
                            {
                                firmwareSignature = (new string(ef_header.referenceKey)).Replace("\0", string.Empty).ToLower();
                                if (firmwareSignature.Length > 0)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }

            }
            return false;
        }
    }
}
