/*
 * Recognises firmware image files from their raw bytes in two layouts: a boot image, which is a
 * plain header followed by an encrypted body, and an "efi2" image, whose payload starts at byte
 * 1024. The packed structs mirror those headers and are filled from offset 0 by
 * Memory.Common.BytesToObj. isProperFirmwareFile tries the boot layout first and falls back to
 * efi2. isEfi2FirmwareFile accepts only efi2, and refuses any file whose boot-header lengths add
 * up to its size. A layout is accepted only when its stored lengths fit the file and its CRC32
 * checks match.
 */
using Functions = Configurator.Functions;
using System;
using System.Linq;
using System.Runtime.InteropServices;

#pragma warning disable 0169
#pragma warning disable 0649
#pragma warning disable 0414

namespace ProgramatorLX.Firmware
{
    public class FirmwareCommon
    {
        /// <summary>
        /// Pack = 1 removes padding, so the field offsets in each struct match the file bytes one
        /// for one.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct boot_encrypted_header_t
        {
            uint crc;

            byte key_len;
            byte key_type;
            byte key_mode;
            byte key_options;

            uint decrypted_len;
            uint decrypted_crc;

            uint firmware_version;
            uint boot_version;

            uint product_vendor_id;
            uint product_id;
            uint product_version;

            uint board_vendor_id;
            uint board_id;
            uint board_version;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] session_key;
        }

        /// <summary>
        /// Leading block of a boot image. header_crc fills the first 4 bytes, which is why the
        /// header check starts at offset 4.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct boot_file_info_t
        {
            public uint header_crc;
            public ushort header_len;
            public ushort header_type;
            public boot_plain_header_t plain;
            public boot_encrypted_header_t encrypted;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct boot_plain_header_t
        {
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
        }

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
        /// Header of an efi2 file. The nested encryptedHeader is the region whose CRC must equal
        /// encHeaderCrc.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct ef_header
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public char[] format;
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

        /// <summary>
        /// Returns true for a valid boot image, setting type from its product id and version. Also
        /// returns true for a valid efi2 image, setting firmwareSignature from referenceKey and
        /// leaving type as it was. firmwareSignature is reset to empty first, so a boot match or a
        /// failure leaves it empty. Files of 128 bytes or fewer always give false.
        /// </summary>
        public static bool isProperFirmwareFile(byte[] bytesFile, ref ENDeviceType type, ref string firmwareSignature)
        {
            firmwareSignature = "";
            if (bytesFile.Length > 128)
            {
                // A file shorter than the struct gets a default header with header_len 0. That
                // fails the next check, so the file goes on to the efi2 test.
                boot_file_info_t firmwareHeader = bytesFile.Length >= Marshal.SizeOf(typeof(boot_file_info_t))
                    ? (boot_file_info_t)Memory.Common.BytesToObj(bytesFile, typeof(boot_file_info_t), 0)
                    : default(boot_file_info_t);
                Configurator.Logic.Security.Crc32 crc = null;
                // The header and the body must fill the file exactly. For example, header_len 100
                // and encrypted_len 900 need a 1000-byte file. header_len >= 4 keeps the CRC byte
                // count below from going negative.
                if (firmwareHeader.header_len >= 4 && (firmwareHeader.header_len + firmwareHeader.plain.encrypted_len) == bytesFile.Length)
                {
                    crc = new Configurator.Logic.Security.Crc32();
                    crc.Reset();
                    // Covers header bytes 4 to header_len - 1, that is, everything after
                    // header_crc itself.
                    crc.Update(bytesFile, 4, firmwareHeader.header_len - 4);
                    if (crc.Value == firmwareHeader.header_crc)
                    {
                        crc.Reset();
                        // Then the body, from header_len to the end of the file.
                        crc.Update(bytesFile, firmwareHeader.header_len, (int)firmwareHeader.plain.encrypted_len);
                        if (crc.Value == firmwareHeader.plain.encrypted_crc)
                        {
                            type = Memory.LxDevice.getDeviceTypeUsingProdIDAndProdVer((int)firmwareHeader.plain.product_id, (int)firmwareHeader.plain.product_version, Memory.LxDevice.SOFT_MODULES_INFO_NOT_AVAILABLE, "0");
                            return true;
                        }
                    }
                }

                // Too short to hold the efi2 header, so neither layout can fit.
                if (bytesFile.Length < Marshal.SizeOf(typeof(ef_header)))
                {
                    return false;
                }

                ef_header firmwareHeaderEfi2 = (ef_header)Memory.Common.BytesToObj(bytesFile, typeof(ef_header), 0);
                string format = new string(firmwareHeaderEfi2.format);
                if (firmwareHeaderEfi2.referenceKey.Length > 0 && format.Contains("efi2"))
                {
                    crc = new Configurator.Logic.Security.Crc32();
                    crc.Reset();
                    // 416 + 608 = 1024. With chars marshalled as single bytes under the default
                    // Ansi layout, this span is exactly the nested encryptedHeader, and the
                    // payload CRC below starts where it ends.
                    crc.Update(bytesFile, 416, 608);
                    // The length check keeps the payload range inside the buffer before it is
                    // summed.
                    if (crc.Value == firmwareHeaderEfi2.encHeaderCrc && firmwareHeaderEfi2.encryptedLen <= (uint)(bytesFile.Length - 1024))
                    {
                        crc.Reset();
                        crc.Update(bytesFile, 1024, (int)firmwareHeaderEfi2.encryptedLen);
                        if (crc.Value == firmwareHeaderEfi2.encryptedCrc)
                        {
                            // NULs are stripped and the text is lowercased. A key made only of
                            // NULs gives an empty signature, and the file is rejected.
                            firmwareSignature = new string(firmwareHeaderEfi2.referenceKey).Replace("\0", String.Empty).ToLower();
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

        /// <summary>
        /// Runs the same efi2 checks as the fallback in isProperFirmwareFile, but has no type
        /// output.
        /// </summary>
        public static bool isEfi2FirmwareFile(byte[] bytesFile, ref string firmwareSignature)
        {
            firmwareSignature = "";
            if (bytesFile.Length > 128)
            {
                boot_file_info_t firmwareHeader = bytesFile.Length >= Marshal.SizeOf(typeof(boot_file_info_t))
                    ? (boot_file_info_t)Memory.Common.BytesToObj(bytesFile, typeof(boot_file_info_t), 0)
                    : default(boot_file_info_t);
                // A file whose boot-header lengths add up to its size is treated as a boot image
                // and refused here, before any CRC is computed and whether or not those CRCs would
                // match.
                if ((firmwareHeader.header_len + firmwareHeader.plain.encrypted_len) == bytesFile.Length)
                {
                    return false;
                }

                if (bytesFile.Length < Marshal.SizeOf(typeof(ef_header)))
                {
                    return false;
                }

                ef_header firmwareHeaderEfi2 = (ef_header)Memory.Common.BytesToObj(bytesFile, typeof(ef_header), 0);
                string format = new string(firmwareHeaderEfi2.format);

                if (firmwareHeaderEfi2.referenceKey.Length > 0 && format.Contains("efi2"))
                {
                    Configurator.Logic.Security.Crc32 crc = new Configurator.Logic.Security.Crc32();
                    crc.Reset();
                    crc.Update(bytesFile, 416, 608);
                    if (crc.Value == firmwareHeaderEfi2.encHeaderCrc && firmwareHeaderEfi2.encryptedLen <= (uint)(bytesFile.Length - 1024))
                    {
                        crc.Reset();
                        crc.Update(bytesFile, 1024, (int)firmwareHeaderEfi2.encryptedLen);
                        if (crc.Value == firmwareHeaderEfi2.encryptedCrc)
                        {
                            firmwareSignature = new string(firmwareHeaderEfi2.referenceKey).Replace("\0", String.Empty).ToLower();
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
    }
}
