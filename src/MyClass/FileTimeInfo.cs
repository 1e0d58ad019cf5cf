/*
 * Finds the most recently created file whose full path contains a given text, ignoring case, among
 * the files directly in one directory. Returns null when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace Li.CreateFile.MyClass
{
    public class FileTimeInfo
    {
        public string FilePath;
        public string FileName;
        public DateTime FileCreateTime;
        public static FileTimeInfo GetLatestFileTimeInfo(string dir, string likeFileName)
        {
            List<FileTimeInfo> lstFile = new List<FileTimeInfo>();
            DirectoryInfo dirInfo = new DirectoryInfo(dir);
            FileInfo[] files = dirInfo.GetFiles();

            foreach (FileInfo info in files)
            {
                // The match is on the full path, so text found in the directory path past its
                // first character matches every file there. An empty text gives index 0 and
                // matches nothing.
                if (info.FullName.ToUpper().IndexOf(likeFileName.ToUpper()) > 0)
                {
                    lstFile.Add(new FileTimeInfo() { FileName = info.Name, FilePath = info.FullName, FileCreateTime = info.CreationTime });
                }
            }
            // The sort is stable, so among equal creation times the file that GetFiles lists last
            // is returned.
            return lstFile.OrderBy(x => x.FileCreateTime).LastOrDefault();
        }
    }
}
