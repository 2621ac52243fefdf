/*
 * Uses winspool in a fixed order: open the printer, start a level-1 document, start a page, write
 * all bytes, then end the page, end the document and close the printer in reverse order. Nested
 * try/finally blocks close each stage that was opened, even when a later step throws. Every failed
 * call becomes a Win32Exception that carries the last Win32 error code.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;

namespace DorvaTor.Model.WYDRUKI
{
    /// <summary>
    /// Sends raw data (e.g. ZPL text) straight to a Windows printer through the spooler, bypassing the driver's rendering.
    /// </summary>
    public class RawPrinterHelper
    {
        /// <summary>
        /// The layout matches the spooler's DOC_INFO_1: three wide-string pointers in this order,
        /// which StartDocPrinter reads at level 1.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private class DOCINFO
        {
            [MarshalAs(UnmanagedType.LPWStr)] public string pDocName;
            /// <summary>
            /// Left null, so the job goes to the printer's port rather than to a file.
            /// </summary>
            [MarshalAs(UnmanagedType.LPWStr)] public string pOutputFile;
            [MarshalAs(UnmanagedType.LPWStr)] public string pDataType;
        }

        /// <summary>
        /// SetLastError lets Marshal.GetLastWin32Error read the failure code after a false return.
        /// </summary>
        [DllImport("winspool.drv", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool OpenPrinter(string szPrinter, out IntPtr hPrinter, IntPtr pd);

        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool ClosePrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool StartDocPrinter(IntPtr hPrinter, int level, [In] DOCINFO di);

        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool EndDocPrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool StartPagePrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool EndPagePrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool WritePrinter(IntPtr hPrinter, byte[] pBytes, int dwCount, out int dwWritten);

        /// <summary>
        /// Sends the text, encoded as UTF-8, to the named printer as one RAW document. Throws
        /// Win32Exception when the spooler refuses any step.
        /// </summary>
        public static void SendStringToPrinter(string nazwaDrukarki, string tekst)
        {
            // Null text becomes an empty payload. The byte count can exceed the character count,
            // because a character such as "ó" takes two bytes in UTF-8.
            byte[] dane = Encoding.UTF8.GetBytes(tekst ?? string.Empty);

            if (!OpenPrinter(nazwaDrukarki, out IntPtr hPrinter, IntPtr.Zero))
                throw new Win32Exception(Marshal.GetLastWin32Error(), "Nie można otworzyć drukarki: " + nazwaDrukarki);
            try
            {
                var di = new DOCINFO { pDocName = "DorvaTor RAW", pDataType = "RAW" };
                if (!StartDocPrinter(hPrinter, 1, di))
                    throw new Win32Exception(Marshal.GetLastWin32Error());
                try
                {
                    if (!StartPagePrinter(hPrinter))
                        throw new Win32Exception(Marshal.GetLastWin32Error());
                    try
                    {
                        // A partial write, where zapisano is below dane.Length, counts as a
                        // failure even though the call returned true.
                        if (!WritePrinter(hPrinter, dane, dane.Length, out int zapisano) || zapisano != dane.Length)
                            throw new Win32Exception(Marshal.GetLastWin32Error(), "Nie wysłano całego wydruku do drukarki: " + nazwaDrukarki);
                    }
                    finally
                    {
                        EndPagePrinter(hPrinter);
                    }
                }
                finally
                {
                    EndDocPrinter(hPrinter);
                }
            }
            finally
            {
                // Reached only after OpenPrinter succeeded, since a failed open throws before this
                // try.
                ClosePrinter(hPrinter);
            }
        }
    }
}
