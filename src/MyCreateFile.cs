/*
 * Creates files of an exact byte size and reads file contents. CreateFixedSizeFile validates its
 * input, creates missing folders, opens the file and sets its length, and removes a partly made
 * file on failure. ReadBigFile returns one chunk of raw bytes from the start of a file, and
 * ReaderFile returns the whole file as text.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;

namespace Li.CreateFile
{
    public class MyCreateFile
    {
        /// <summary>
        /// 创建固定大小的文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="fileSize"></param>
        public static void CreateFixedSizeFile(string fileName, Int64 fileSize)
        {
            // A name ending in a separator names a directory rather than a file, so it is rejected
            // like a null or empty name.
            if (string.IsNullOrEmpty(fileName) || new char[] { System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar }.Contains(fileName[fileName.Length - 1]))
                throw new ArgumentException("fileName");
            if (fileSize < 0)
                throw new ArgumentException("fileSize");
            string dir = System.IO.Path.GetDirectoryName(fileName);
            // A bare file name has an empty directory and so lands in the current folder.
            if (!string.IsNullOrEmpty(dir) && !System.IO.Directory.Exists(dir))
                System.IO.Directory.CreateDirectory(dir);
            FileStream fs = null;
            try
            {
                // FileMode.Create truncates an existing file, and SetLength then fixes it at
                // exactly fileSize bytes, so a size of 0 gives an empty file.
                fs = new FileStream(fileName, System.IO.FileMode.Create);
                fs.SetLength(fileSize);
            }
            catch
            {
                // The partial file is deleted only if the stream was opened; if the constructor
                // threw, nothing is removed.
                if (fs != null)
                {
                    fs.Close();
                    System.IO.File.Delete(fileName);
                }
                throw;
            }
            finally
            {
                // Also runs after the catch, closing the stream a second time, which FileStream
                // allows.
                if (fs != null)
                    fs.Close();
            }
        }

        /// <summary>
        /// 读大文件
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="readByteLength">每次读取的字节数：BufferSize</param>
        public byte[] ReadBigFile(string filePath, int readByteLength)
        {
            FileStream fsRead = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

            // Only the first chunk from the start of the file is read: a readByteLength of 4096 on
            // a 1000-byte file returns a 1000-byte array.
            byte[] readByteContent = new byte[readByteLength];
            // A single Read may return fewer bytes than asked; the buffer is cut to the bytes read.
            Array.Resize(ref readByteContent, fsRead.Read(readByteContent, 0, readByteLength));
            fsRead.Close();
            fsRead.Dispose();
            return readByteContent;
        }


        #region 读取文本文件
        public string ReaderFile(string path)
        {
            string tagStr = string.Empty;
            // Encoding.Default applies unless the file starts with a byte order mark, which this
            // StreamReader constructor detects.
            StreamReader sr = new StreamReader(path, Encoding.Default);
            tagStr = sr.ReadToEnd();
            sr.Close();
            sr.Dispose();
            return tagStr;
        }
        #endregion
    }
}
