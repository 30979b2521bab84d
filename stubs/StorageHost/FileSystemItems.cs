// Stand-in for the storage host that loads the PDF reader plug-in: the file and folder items
// that a reader reports.
using System;
using System.Collections.Generic;

namespace TORTEZA.FileSystemItems
{
    public class SysFile
    {
        public List<string> FilePath { get; set; }
        public FileID FileID { get; set; }
        public string Name { get; set; }
    }

    public class SysFolder
    {
        public string FolderPath { get; set; }
        public FolderID FolderID { get; set; }
        public string Name { get; set; }
        public DateTime Created { get; set; }
    }

    public class FileID
    {
        public long FileNodeNumber { get; set; }
    }

    /// <summary>
    /// Names a folder by reader, partition and folder number; two IDs naming the same folder are equal.
    /// </summary>
    public class FolderID
    {
        private readonly string m_strKey;

        public FolderID()
        {
        }

        public FolderID(string p_strReaderId, string p_strPartitionId, string p_strFolderId)
        {
            m_strKey = p_strReaderId + "/" + p_strPartitionId + "/" + p_strFolderId;
        }

        public override bool Equals(object obj)
        {
            FolderID other = obj as FolderID;
            return other != null && other.m_strKey == m_strKey;
        }

        public override int GetHashCode()
        {
            return m_strKey == null ? 0 : m_strKey.GetHashCode();
        }

        public override string ToString()
        {
            return m_strKey;
        }
    }
}
