using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Text;
using System.Windows.Forms;

namespace TALMEVEL.GUI.Upload.DropZone
{
    /// <summary>
    /// Reads the virtual files Outlook drags (attachments): "FileGroupDescriptor" gives their names
    /// (string[]), "FileContents" their bytes (MemoryStream[], same order). Other formats are passed
    /// through. Contents handed over as a stream or as global memory are read.
    /// </summary>
    public class OutlookDataObject
    {
        private System.Windows.Forms.IDataObject _data;

        public OutlookDataObject(System.Windows.Forms.IDataObject data)
        {
            _data = data;
        }

        public object GetData(string format)
        {
            if (format == "FileGroupDescriptor")
                return getFileNames();
            if (format == "FileContents")
            {
                string[] fileNames = getFileNames();
                MemoryStream[] fileContents = new MemoryStream[fileNames.Length];
                for (int i = 0; i < fileNames.Length; i++)
                    fileContents[i] = getFileContents(i);
                return fileContents;
            }
            return _data.GetData(format);
        }

        /// <summary>
        /// FILEGROUPDESCRIPTORA: the item count, then one 332-byte FILEDESCRIPTORA per file with the
        /// ANSI file name (260 bytes) at offset 72.
        /// </summary>
        private string[] getFileNames()
        {
            byte[] descriptor = ((MemoryStream)_data.GetData("FileGroupDescriptor")).ToArray();
            string[] fileNames = new string[BitConverter.ToInt32(descriptor, 0)];
            for (int i = 0; i < fileNames.Length; i++)
                fileNames[i] = Encoding.Default.GetString(descriptor, 4 + i * 332 + 72, 260).Split('\0')[0];
            return fileNames;
        }

        private MemoryStream getFileContents(int index)
        {
            FORMATETC formatetc = new FORMATETC
            {
                cfFormat = (short)DataFormats.GetFormat("FileContents").Id,
                dwAspect = DVASPECT.DVASPECT_CONTENT,
                lindex = index,
                tymed = TYMED.TYMED_ISTREAM | TYMED.TYMED_HGLOBAL
            };
            ((System.Runtime.InteropServices.ComTypes.IDataObject)_data).GetData(ref formatetc, out STGMEDIUM medium);
            try
            {
                if (medium.tymed == TYMED.TYMED_ISTREAM)
                {
                    IStream stream = (IStream)Marshal.GetObjectForIUnknown(medium.unionmember);
                    stream.Stat(out System.Runtime.InteropServices.ComTypes.STATSTG stat, 1);
                    byte[] buffer = new byte[stat.cbSize];
                    stream.Read(buffer, buffer.Length, IntPtr.Zero);
                    Marshal.ReleaseComObject(stream);
                    return new MemoryStream(buffer);
                }
                byte[] memory = new byte[GlobalSize(medium.unionmember).ToInt64()];
                Marshal.Copy(GlobalLock(medium.unionmember), memory, 0, memory.Length);
                GlobalUnlock(medium.unionmember);
                return new MemoryStream(memory);
            }
            finally
            {
                ReleaseStgMedium(ref medium);
            }
        }

        [DllImport("kernel32.dll")]
        private static extern IntPtr GlobalLock(IntPtr hMem);
        [DllImport("kernel32.dll")]
        private static extern bool GlobalUnlock(IntPtr hMem);
        [DllImport("kernel32.dll")]
        private static extern IntPtr GlobalSize(IntPtr hMem);
        [DllImport("ole32.dll")]
        private static extern void ReleaseStgMedium(ref STGMEDIUM pmedium);
    }
}
