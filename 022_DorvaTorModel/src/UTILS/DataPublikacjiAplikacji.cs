/*
 * Reads the linker timestamp of an assembly from the PE header of its file on disk and converts it
 * to local time. It follows the header offset stored at byte 60, skips the four-byte signature and
 * marshals the next bytes into the private struct laid out like the COFF file header. When the
 * file does not exist it returns default(DateTime) instead.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

namespace DorvaTor.Model.UTILS
{
    public static class DataPublikacjiAplikacji
    { 
        public static DateTime GetBuildDateTime(Assembly assembly)
        {
            if (File.Exists(assembly.Location))
            {
                // The buffer first holds the four-byte offset and then the 20-byte header, so it
                // is sized to the larger of the two.
                byte[] array = new byte[Math.Max(Marshal.SizeOf(typeof(_IMAGE_FILE_HEADER)), 4)];
                using (FileStream fileStream = new FileStream(assembly.Location, FileMode.Open, FileAccess.Read))
                {
                    // Offset 60 (0x3C) is where the PE format keeps the file position of the PE
                    // signature.
                    fileStream.Position = 60L;
                    fileStream.Read(array, 0, 4);
                    fileStream.Position = (long)((ulong)BitConverter.ToUInt32(array, 0));
                    // This read only moves past the four signature bytes; the header read next
                    // overwrites them.
                    fileStream.Read(array, 0, 4);
                    fileStream.Read(array, 0, array.Length);
                }

                // Pinned so the array cannot move while PtrToStructure copies from its address.
                GCHandle gcHandle = GCHandle.Alloc(array, GCHandleType.Pinned);

                DateTime result;
                try
                {
                    _IMAGE_FILE_HEADER _IMAGE_FILE_HEADER = (_IMAGE_FILE_HEADER)Marshal.PtrToStructure(gcHandle.AddrOfPinnedObject(), typeof(_IMAGE_FILE_HEADER));
                    // TimeDateStamp counts seconds since the Unix epoch in UTC; multiplying by
                    // 10,000,000 ticks per second turns, say, 86400 into one day, and checked
                    // throws on overflow.
                    result = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1, 0, 0, 0, 0) + new TimeSpan((long)(checked((ulong)_IMAGE_FILE_HEADER.TimeDateStamp) * 10000000uL)));
                }
                finally
                {
                    gcHandle.Free();
                }
                return result;
            }
            else
                return default(DateTime);
        }

        /// <summary>
        /// Field order and widths must match the 20-byte header exactly so that TimeDateStamp is
        /// read from byte 4.
        /// </summary>
        private struct _IMAGE_FILE_HEADER
        {
            public ushort Machine;

            public ushort NumberOfSections;

            public uint TimeDateStamp;

            public uint PointerToSymbolTable;

            public uint NumberOfSymbols;

            public ushort SizeOfOptionalHeader;

            public ushort Characteristics;
        }
    }
}
