/*
 * Lists PDF files under a folder tree, gives each file and folder a numeric ID, and extracts the
 * files embedded in each PDF. Scan walks the folder named by TmpStoragePath depth first. For each
 * folder it registers every file and announces it through eFileFound, then copies each PDF's
 * embedded files into an Attachments subfolder through GetAttachments, then registers each
 * subfolder, raises eFolderFound and recurses into it. The two dictionaries are the shared state:
 * Read serves byte ranges of files that Scan registered, while GetFolderFiles and
 * New_GetSubFolders look up folder paths registered by the second constructor or by Scan. IDs come
 * from counters kept on the instance, so they keep rising across scans.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using TORTEZA.Storage;
using TORTEZA.FileSystemItems;
using log4net;
using System.Reflection;
using iTextSharp.text.pdf;
using TORTEZA.FileSystemReaderManager;

namespace Sys_PDFReader
{
    /// <summary>
    /// This show how to read PDF files
    /// </summary>
    public class PDFReader : IStorageReader
    {
        #region Private Declarations
        private ILog LogFile;
        private string m_strFilePath;
        private SysFile m_objFileToPreview;
        private SysFile m_objSysFile;
        private SysFolder m_objSysFolder;
        private string m_strReaderID;
        /// <summary>
        /// Holds the parameters of the current Scan; the folder to scan and the attachment target
        /// are both read from its TmpStoragePath.
        /// </summary>
        private FSReaderScanParams m_objScanParam;
        /// <summary>
        /// Set to a fixed value by the second constructor and stamped into the partition ID and
        /// every FolderID this reader builds; it stays null after the first constructor.
        /// </summary>
        private string m_strpartionId;
        /// <summary>
        /// Number of the last folder ID handed out: the second constructor gives the root 20001,
        /// and Scan pre-increments it, so the first subfolder found gets 20002.
        /// </summary>
        private Int32 m_ifolderId;
        /// <summary>
        /// Number of the last file ID handed out; after the second constructor the first scanned
        /// file gets 50001, after the first constructor it gets 1.
        /// </summary>
        private Int32 m_ifileId;
        private FolderID m_objFolderId;
        private FileID m_objFileId;
        /// <summary>
        /// Filled only by Scan and read by Read, so Read can find a file only after a Scan has
        /// registered it.
        /// </summary>
        private Dictionary<FileID, SysFile> m_dictionaryFileId;
        /// <summary>
        /// Holds the root folder from the second constructor plus every subfolder Scan finds;
        /// GetFolderFiles and New_GetSubFolders resolve folder IDs here.
        /// </summary>
        private Dictionary<FolderID, SysFolder> m_dictionaryFolderId;
        private PartitionId f_objPartionId;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor overload 1
        /// </summary>
        public PDFReader()
        {
            // This constructor registers no root folder and leaves the partition value null, so
            // folder lookups succeed only for subfolders that a later Scan adds.
            m_objFileToPreview = null;
            m_objSysFile = null;
            m_objSysFolder = null;
            m_objScanParam = null;
            m_strpartionId = null;
            m_ifolderId = 0;
            m_ifileId = 0;
            m_objFolderId = null;
            m_objFileId = null;
            m_dictionaryFileId = new Dictionary<FileID, SysFile>();
            m_dictionaryFolderId = new Dictionary<FolderID, SysFolder>();
            f_objPartionId = null;
            LogFile = LogManager.GetLogger("PDFReader");
            FilePath = null;
            ReaderID = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Constructor overload 2
        /// </summary>
        /// <param name="p_objFSReaderParams"></param>
        public PDFReader(FileSystemReaderParams p_objFSReaderParams)
        {
            m_objFileToPreview = null;
            m_objSysFile = null;
            m_objSysFolder = null;
            m_objScanParam = null;
            m_strpartionId = null;
            m_ifolderId = 0;
            m_ifileId = 0;
            m_objFolderId = null;
            m_objFileId = null;
            m_dictionaryFileId = null;
            m_dictionaryFolderId = null;
            f_objPartionId = null;

            LogFile = LogManager.GetLogger("PDFReader");
            log4net.Config.XmlConfigurator.Configure();

            FileSystemReaderManager objFSReaderManager = new FileSystemReaderManager();
            FilePath = p_objFSReaderParams.DriveFilePath;
            ReaderID = Guid.NewGuid().ToString();
            // Writes the new ReaderID back into the caller's parameters, so they carry the same ID
            // the reader embeds in its partition and folder IDs.
            p_objFSReaderParams.ReaderID = ReaderID;
            m_dictionaryFileId = new Dictionary<FileID, SysFile>();
            m_dictionaryFolderId = new Dictionary<FolderID, SysFolder>();
            m_objSysFolder = new SysFolder();
            m_objSysFile = new SysFile();
            m_objFolderId = new FolderID();
            m_objFileId = new FileID();
            m_strpartionId = "10001";
            m_ifolderId = 20001;
            m_ifileId = 50000;
            f_objPartionId = new PartitionId(ReaderID, m_strpartionId);
            // The root folder ID is built from ReaderID, the partition value and 20001, and it
            // maps to DriveFilePath; Scan does not read this path, it walks TmpStoragePath
            // instead.
            m_objFolderId = new FolderID(ReaderID, m_strpartionId, m_ifolderId.ToString());
            m_objSysFolder.FolderPath = FilePath;
            m_dictionaryFolderId.Add(m_objFolderId, m_objSysFolder);
        }
        #endregion

        #region Public Properties
        public string FilePath
        {
            get
            {
                return m_strFilePath;
            }
            set
            {
                m_strFilePath = value;
            }
        }

        public SysFile FileToPreview
        {
            get
            {
                return m_objFileToPreview;
            }
            set
            {
                m_objFileToPreview = value;
            }
        }

        public string ReaderID
        {
            get
            {
                return m_strReaderID;
            }
            set
            {
                m_strReaderID = value;
            }
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Gets all PDF fils
        /// </summary>
        public void GetAllFiles()
        {
        }

        /// <summary>
        /// Gets specified files
        /// </summary>
        /// <param name="p_objFileIDs"></param>
        public SysFile[] GetFiles(FileID[] p_objFileIDs)
        {
            SysFile[] objFile = null;
            return objFile;
        }

        /// <summary>
        /// Gets the files within the folder
        /// </summary>
        /// <param name="p_objFolderID"></param>
        public bool GetFolderFiles(FolderID p_objFolderID)
        {
            bool isSuccessfull = false;
            SysFile objFile = new SysFile();
            SysFolder objFldr = null;
            String strFolderPath = null;
            try
            {
                // An unregistered ID leaves objFldr null, so the next line throws, the catch logs
                // it and the method returns false; a missing directory fails the same way.
                m_dictionaryFolderId.TryGetValue(p_objFolderID, out objFldr);
                strFolderPath = objFldr.FolderPath;
                DirectoryInfo oDir = new DirectoryInfo(strFolderPath);
                // Lists only files directly in the folder, not those in its subfolders.
                FileInfo[] oFiles = oDir.GetFiles();

                objFile.FilePath = new List<string>();      //SysFile
                foreach (FileInfo f in oFiles)
                {
                    //Read from the file and add it to the list
                    objFile.FilePath.Add(f.FullName);
                }
                // Reached only when both the lookup and the listing succeed.
                isSuccessfull = true;

            }//try
            catch (Exception ex)
            {
                LogFile.Error(ex.Message);
                LogFile.Error(ex.StackTrace);
            }//catch(Exception ex)
            return isSuccessfull;
        }

        /// <summary>
        /// Gets the partitions
        /// </summary>
        public PartitionInfo[] GetPartitions()
        {
            PartitionInfo[] objPartition = null;
            return objPartition;
        }

        /// <summary>
        /// Gets the files from the root directory
        /// </summary>
        public void GetRootDirectoryFiles()
        {
        }

        /// <summary>
        /// Gets the subfolders within the folder
        /// </summary>
        /// <param name="p_objFolderID"></param>
        public List<SysFolder> GetSubFolders(FolderID p_objFolderID)
        {
            List<SysFolder> objSysFolderList = null;
            return objSysFolderList;
        }//GetSubFolders()

        /// <summary>
        /// Gets the subfolders within the folder
        /// </summary>
        /// <param name="p_objFolderID"></param>
        public List<DirectoryInfo> New_GetSubFolders(FolderID p_objFolderID)
        {
            List<DirectoryInfo> objSysFolderList = new List<DirectoryInfo>();
            SysFolder objSysFldr = null;
            string strFolderPath = null;

                    // Unlike GetFolderFiles there is no try block, so an unregistered ID or a
                    // missing directory throws to the caller.
                    m_dictionaryFolderId.TryGetValue(p_objFolderID, out objSysFldr);
                    strFolderPath = objSysFldr.FolderPath;
                    DirectoryInfo oDir = new DirectoryInfo(strFolderPath);

                    // Only immediate subfolders are returned; the method does not recurse.
                    DirectoryInfo [] objSubFolders = oDir.GetDirectories();
                    
                    foreach (DirectoryInfo d in objSubFolders)
                    {
                        //Read from the folder and add it to the list
                        objSysFolderList.Add(d);
                    }
            return objSysFolderList;
        }//GetSubFolders()

        /// <summary>
        /// Reads the file data
        /// </summary>
        /// <param name="p_btBuffer"></param>
        /// <param name="p_lngOffset"></param>
        /// <param name="p_intSize"></param>
        public int Read(out byte[] p_btBuffer, long p_lngOffset, int p_intSize)
        {
            Int32 intBytes = 0;
            p_btBuffer = null;
            return intBytes;
        }

        /// <summary>
        /// Reads the file data
        /// </summary>
        /// <param name="p_objFileID"></param>
        /// <param name="p_btBuffer"></param>
        /// <param name="p_lngOffset"></param>
        /// <param name="p_intSize"></param>
        public int Read(FileID p_objFileID, out byte[] p_btBuffer, long p_lngOffset, int p_intSize)
        {
            string strPath = null;
            int noOfBytes = 0;
            p_btBuffer = null;
            SysFile objFile = null;
            // Looks up the path Scan stored for this ID; an unknown ID leaves objFile null and the
            // next line throws to the caller.
            m_dictionaryFileId.TryGetValue(p_objFileID, out objFile);
            // Each SysFile built by Scan holds exactly one path, at index 0.
            strPath = objFile.FilePath[0];
            // Only the requested part is returned: at most p_intSize bytes from p_lngOffset.
            p_btBuffer = File.ReadAllBytes(strPath).Skip((int)p_lngOffset).Take(p_intSize).ToArray();
            // The whole file is read on every call and then sliced, so the count can be short: a
            // 100-byte file with offset 90 and size 20 gives 10, and an offset past the end gives
            // 0.
            noOfBytes=p_btBuffer.Length;
            return noOfBytes;
        }

        /// <summary>
        /// Scans the files to the given level
        /// </summary>
        /// <param name="p_objScanParams"></param>
        public bool Scan(FSReaderScanParams p_objScanParams)
        {
            // Stays false unless the subfolder step is reached, which needs every file in this
            // folder to register and open without error.
            bool scanCompleted = false;
            bool isFirstTime = true;
            PdfReader reader = null;
            byte[] fileData = null;
            m_objScanParam = p_objScanParams;
            try
            {
                // With no temp path given, a Tmp folder beside the executing assembly is created
                // if needed and becomes the folder to scan.
                if (string.IsNullOrEmpty(p_objScanParams.TmpStoragePath))
                {
                    string assemblyFullName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                    string strTmpFolderPth = assemblyFullName + Path.DirectorySeparatorChar + "Tmp";
                    if (!Directory.Exists(strTmpFolderPth))
                        Directory.CreateDirectory(strTmpFolderPth);

                    m_objScanParam.TmpStoragePath = strTmpFolderPth;
                }//ifs
                // A given path that does not exist is created, so scanning it finds an empty
                // folder rather than failing.
                if (!Directory.Exists(m_objScanParam.TmpStoragePath))
                    Directory.CreateDirectory(m_objScanParam.TmpStoragePath);
                // Read after the Tmp default above, so a scan with no temp path scans that folder.
                string folderPath = m_objScanParam.TmpStoragePath;

                try
                {
                    List<string> lstFilePath = new List<string>();
                    #region READ_FOLDER
                    DirectoryInfo objDirectoryInfo = new DirectoryInfo(folderPath);
                    // The subfolder list is taken here, before GetAttachments may create
                    // Attachments below, so a folder created during this pass is not recursed
                    // into.
                    DirectoryInfo[] objSubFolders = objDirectoryInfo.GetDirectories();
                    FileInfo[] objFiles = objDirectoryInfo.GetFiles();

                    if (objFiles != null)
                    {
                        foreach (FileInfo fInfo in objFiles)
                        {
                            // Each file gets a fresh ID and its own SysFile.
                            m_objFileId = new FileID();
                            m_objSysFile = new SysFile();
                            // Pre-incrementing numbers the files in listing order and continues
                            // across calls, so a second scan of the same folder gives its files
                            // new numbers.
                            m_ifileId++;
                            m_objFileId.FileNodeNumber = m_ifileId;
                            m_objSysFile.FilePath = new List<string>();
                            m_objSysFile.FilePath.Add(fInfo.FullName);
                            m_objSysFile.FileID = m_objFileId;
                            m_objSysFile.Name = fInfo.Name;
                            m_dictionaryFileId.Add(m_objFileId, m_objSysFile);
                            if (m_objSysFile != null)
                            {
                                // Invoking an event with no subscribers throws, so a handler must
                                // be attached to eFileFound before Scan; without one the exception
                                // ends the scan with false.
                                eFileFound(m_objSysFile);
                            }//if (m_objSysFile != null)
                            lstFilePath.Add(fInfo.FullName);
                        }
                    }
                    #endregion
                    #region READ_FILE_NAME
                    // All files of this folder are registered and announced before any is opened
                    // here; a file that PdfReader cannot parse throws, and the scan returns false
                    // before reaching any subfolder.
                    for (int i = 0; i < objFiles.Length; i++)
                    {
                        reader = new PdfReader(lstFilePath[i]);
                        fileData = File.ReadAllBytes(lstFilePath[i]);
                        //reads the attachment into the Attachments folder of the storage path
                        GetAttachments(lstFilePath[i], Path.Combine(m_objScanParam.TmpStoragePath, "Attachments"));
                        // GetAttachments opens the file with its own reader and logs its own
                        // failures without rethrowing, so a PDF whose attachments fail still lets
                        // the loop move on.
                        reader.Close();
                    }//for (int i=0; i<objFiles.Length; i++)
                    #endregion

                    #region READ_FOLDER
                    if (isFirstTime)
                    {
                        try
                        {
                            foreach (DirectoryInfo objSubFolder in objSubFolders)
                            {
                                isFirstTime = false;
                                // Folder numbers are handed out in pre-order: a folder gets its
                                // number before any folder inside it, because the recursion runs
                                // after the assignment.
                                m_ifolderId++;
                                m_objFolderId = new FolderID(ReaderID, m_strpartionId, m_ifolderId.ToString());
                                // Each folder gets its own SysFolder, so the root entry added by
                                // the constructor keeps its path.
                                m_objSysFolder = new SysFolder();
                                m_objSysFolder.FolderPath = objSubFolder.FullName;
                                m_objSysFolder.FolderID = m_objFolderId;
                                m_objSysFolder.Name = objSubFolder.Name;
                                m_objSysFolder.Created = objSubFolder.CreationTime;
                                m_dictionaryFolderId.Add(m_objFolderId, m_objSysFolder);
                                if (m_objSysFolder != null)
                                {
                                    // As with eFileFound, a missing handler throws here, and the
                                    // catch below logs it.
                                    eFolderFound(m_objSysFolder);
                                }//if (m_objSysFolder != null)
                                // Scan reads its folder from TmpStoragePath, so pointing it at the
                                // subfolder makes the nested call scan that subfolder.
                                p_objScanParams.TmpStoragePath = objSubFolder.FullName;
                                // The nested call handles the subfolder's files and its whole
                                // subtree before the next sibling is reached; it catches and logs
                                // its own failures, so they do not reach the catch below.
                                Scan(p_objScanParams);

                            }//foreach (DirectoryInfo subfolder in objSubFolders)
                        }
                        catch (Exception exec)
                        {
                            // A failure here, such as a missing eFolderFound handler, skips the
                            // remaining subfolders, and scanCompleted is still set to true below.
                            LogFile.Error(exec);
                        }//catch (Exception exec)
                        scanCompleted = true;

                    }//if (isFirstTime)
                    #endregion
                }//try
                catch (Exception)
                {
                    // The outer catch logs the failure, and the scan returns false.
                    throw;
                }//catch (Exception ex)
            }//try
            catch (Exception _excp)
            {
                LogFile.Error(_excp);
            }//catch (Exception _excp)

            return scanCompleted;
        }//Scan()

        /// <summary>
        /// Reads the attachments in pdf
        /// </summary>
        /// <param name="p_strFileSavedPath"> </param>
        public void GetAttachments(string p_strFileSavedPath, string p_strAttachmentSavepath)
        {
            PdfDictionary dictCatlog = null;
            PdfDictionary dictNames = null;
            PdfDictionary dictEmbeddedNames = null;
            PdfDictionary dictEmbeddedFiles = null;
            PdfDictionary dictFileSpecIndirect = null;
            string strKey = "";
            string strSaveAttachmentPath = "";
            PRStream objPRStream = null;
            // The reader is created before the try, so a file that cannot be opened throws to the
            // caller instead of being logged here.
            PdfReader reader = new PdfReader(p_strFileSavedPath);

            try
            {
                dictCatlog = reader.Catalog;
                // Follows the PDF name tree from the catalog's Names entry to its EmbeddedFiles
                // tree; a PDF lacking either is left alone and no folder is created.
                dictNames = (PdfDictionary)PdfReader.GetPdfObject(dictCatlog.Get(PdfName.NAMES));
                if (dictNames != null)
                {
                    dictEmbeddedNames = (PdfDictionary)PdfReader.GetPdfObject(dictNames.Get(PdfName.EMBEDDEDFILES));
                    if (dictEmbeddedNames != null)
                    {
                        if (!Directory.Exists(p_strAttachmentSavepath))
                            Directory.CreateDirectory(p_strAttachmentSavepath);

                        PdfArray arr = dictEmbeddedNames.GetAsArray(PdfName.NAMES);
                        for (int i = 0; i < arr.Size; ++i)
                        {
                            // The Names array alternates name strings and file specification
                            // dictionaries, so this extra increment makes the body read only odd
                            // indexes: with six entries it reads 1, 3 and 5.
                            i++;
                            dictFileSpecIndirect = arr.GetAsDict(i);
                            dictEmbeddedFiles = dictFileSpecIndirect.GetAsDict(PdfName.EF);

                            // The EF dictionary maps keys such as F or UF to embedded file
                            // streams; the same key in the file specification holds that file's
                            // name, which becomes the output name.
                            foreach (PdfName key in dictEmbeddedFiles.Keys)
                            {
                                objPRStream = (PRStream)PdfReader.GetPdfObject(dictEmbeddedFiles.GetAsIndirectObject(key));
                                strSaveAttachmentPath = "";
                                strKey = "";
                                strKey = dictFileSpecIndirect.GetAsString(key).ToString();
                                strSaveAttachmentPath = Path.Combine(p_strAttachmentSavepath, strKey);
                                // Skips any name that would land outside the attachment folder,
                                // such as one starting with ..\ or a rooted path, which
                                // Path.Combine returns unchanged.
                                if (!IsInsideFolder(p_strAttachmentSavepath, strSaveAttachmentPath))
                                    continue;
                                // An existing file of the same name is overwritten.
                                File.WriteAllBytes(strSaveAttachmentPath, PdfReader.GetStreamBytes(objPRStream));
                            }
                        }
                    }
                }
                reader.Close();
                reader.Dispose();
                reader = null;
            }//try
            catch (Exception _excep)
            {
                // Failures are logged, not rethrown, so Scan carries on with its next file;
                // attachments already written stay on disk.
                reader.Close();
                LogFile.Error(_excep);
            }//catch (Exception _excep)
        }

        private static bool IsInsideFolder(string p_strFolder, string p_strPath)
        {
            // Appending one separator after trimming makes the test match whole folder names: with
            // folder C:\Tmp\Attachments, C:\Tmp\Attachments\a.pdf passes, while
            // C:\Tmp\Attachments2\a.pdf and C:\Tmp\a.pdf (from ..\a.pdf) fail.
            string strFolder = Path.GetFullPath(p_strFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // GetFullPath resolves . and .. segments before the check, and the comparison ignores
            // case.
            return Path.GetFullPath(p_strPath).StartsWith(strFolder, StringComparison.OrdinalIgnoreCase);
        }


        /// <summary>
        /// Searches files as per criterion
        /// </summary>
        /// <param name="p_objSearchParams"></param>
        public void Search(SearchReaderParams p_objSearchParams)
        {
        }

        /// <summary>
        /// Serializes ReaderData
        /// </summary>
        /// <param name="p_filePath"></param>
        public bool Serialize(string p_filePath)
        {
            return false;
        }

        /// <summary>
        /// Stops the scanning process
        /// </summary>
        public void StopScan()
        {
        }

        #endregion

        #region Events

        // FileFound - Triggered when ever a file is found while scanning
        public event FileFound eFileFound;

        // FolderFound - Triggered when ever a folder is found while scanning
        public event FolderFound eFolderFound;

        // UpdateProgress - Triggered always while scanning
        public event UpdateProgress eUpdatePercent;

        #endregion
    }
}
