// Stand-in for the storage host that loads the PDF reader plug-in: the parameters the host
// hands to a file-system reader.
namespace TORTEZA.FileSystemReaderManager
{
    public class FileSystemReaderManager
    {
    }

    public class FileSystemReaderParams
    {
        public string DriveFilePath { get; set; }
        public string ReaderID { get; set; }
    }

    public class FSReaderScanParams
    {
        public string TmpStoragePath { get; set; }
    }

    public class SearchReaderParams
    {
    }
}
