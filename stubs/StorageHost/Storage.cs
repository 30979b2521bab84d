// Stand-in for the storage host that loads the PDF reader plug-in: the reader and factory
// types that the plug-in implements and the example host calls, and no more.
using System.Collections.Generic;
using System.IO;
using TORTEZA.FileSystemItems;
using TORTEZA.FileSystemReaderManager;

namespace TORTEZA.Storage
{
    public delegate void FileFound(SysFile p_objSysFile);

    public delegate void FolderFound(SysFolder p_objSysFolder);

    public delegate void UpdateProgress(int p_intPercent);

    /// <summary>
    /// A reader of one storage, as the host calls it.
    /// </summary>
    public interface IStorageReader
    {
        event FileFound eFileFound;
        event FolderFound eFolderFound;
        bool Scan(FSReaderScanParams p_objScanParams);
        int Read(FileID p_objFileID, out byte[] p_btBuffer, long p_lngOffset, int p_intSize);
        bool GetFolderFiles(FolderID p_objFolderID);
        List<DirectoryInfo> New_GetSubFolders(FolderID p_objFolderID);
    }

    /// <summary>
    /// The class a plug-in exposes so that the host can create its readers.
    /// </summary>
    public abstract class IStorageFactory
    {
        public abstract IStorageReader CreateInstance(StorageParams p_objStorageParams);
    }

    public class StorageParams
    {
        public FileSystemReaderParams FileSystemReaderParams { get; set; }
    }

    public class PartitionId
    {
        public PartitionId(string p_strReaderId, string p_strPartitionId)
        {
        }
    }

    public class PartitionInfo
    {
    }
}
