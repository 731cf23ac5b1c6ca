using System;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace TALMEVEL.Helper
{
    /// <summary>
    /// File id that stays the same across rename and move on one volume: the kernel32 file index,
    /// (FileIndexHigh &lt;&lt; 32) + FileIndexLow; on a Unix host (Mono) the inode number.
    /// </summary>
    public class FileInfoHelper
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct BY_HANDLE_FILE_INFORMATION
        {
            public uint FileAttributes;
            public System.Runtime.InteropServices.ComTypes.FILETIME CreationTime;
            public System.Runtime.InteropServices.ComTypes.FILETIME LastAccessTime;
            public System.Runtime.InteropServices.ComTypes.FILETIME LastWriteTime;
            public uint VolumeSerialNumber;
            public uint FileSizeHigh;
            public uint FileSizeLow;
            public uint NumberOfLinks;
            public uint FileIndexHigh;
            public uint FileIndexLow;
        }

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool GetFileInformationByHandle(SafeFileHandle hFile, out BY_HANDLE_FILE_INFORMATION lpFileInformation);

        [DllImport("libc", EntryPoint = "stat", SetLastError = true)]
        private static extern int stat(string path, byte[] buf);

        public UInt64 GetFileID_KERNEL32(string fullName)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                // struct stat on x86-64 Linux: st_dev (8 bytes), then st_ino (8 bytes)
                byte[] buf = new byte[256];
                if (stat(fullName.Replace('\\', '/').Replace("//?/", ""), buf) != 0)
                    throw new IOException("stat failed: " + fullName);
                return BitConverter.ToUInt64(buf, 8);
            }
            using (FileStream fs = new FileStream(fullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
            {
                BY_HANDLE_FILE_INFORMATION info;
                if (!GetFileInformationByHandle(fs.SafeFileHandle, out info))
                    throw new IOException("GetFileInformationByHandle failed: " + fullName);
                return ((UInt64)info.FileIndexHigh << 32) + info.FileIndexLow;
            }
        }
    }
}
