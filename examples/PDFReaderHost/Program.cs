/*
 * Acts as a console host for the PDF reader. It creates a reader for the folder given, scans it,
 * and collects the files and folder IDs the scan reports. It then reads each file whole and lists
 * every folder's files and subfolders. The --engine switch instead runs PDFReaderEngine.Read_Pdf
 * on its fixed folder and prints the size of the result. A wrong argument count exits with 2.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Sys_PDFReader;
using TORTEZA.Storage;
using TORTEZA.FileSystemItems;
using TORTEZA.FileSystemReaderManager;

namespace PDFReaderHost
{
    /// <summary>
    /// Does what the storage host does with the PDF reader plug-in: creates a reader for a folder,
    /// scans it, and reads back the files and folders it reported. With --engine it runs
    /// PDFReaderEngine.Read_Pdf on its fixed folder instead.
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: PDFReaderHost.exe <folder of PDF files> | --engine");
                return 2;
            }
            if (args[0] == "--engine")
            {
                byte[] btData = new PDFReaderEngine().Read_Pdf();
                Console.WriteLine("Read_Pdf: " + (btData == null ? "null" : btData.Length + " bytes"));
                return 0;
            }

            StorageParams objParams = new StorageParams();
            objParams.FileSystemReaderParams = new FileSystemReaderParams();
            objParams.FileSystemReaderParams.DriveFilePath = args[0];
            IStorageReader objReader = new PDFReaderFactory().CreateInstance(objParams);
            // CreateInstance writes the reader's ID back into the params, so it is read only after
            // the call.
            string strReaderID = objParams.FileSystemReaderParams.ReaderID;
            Console.WriteLine("ReaderID: " + strReaderID);

            List<SysFile> lstFiles = new List<SysFile>();
            // The reader registers the root folder at construction as partition 10001, folder 20001.
            List<FolderID> lstFolderIDs = new List<FolderID> { new FolderID(strReaderID, "10001", "20001") };
            // The handlers only fill lstFiles and lstFolderIDs during Scan. The loops after the
            // scan then walk those lists.
            objReader.eFileFound += delegate (SysFile p_objFile)
            {
                lstFiles.Add(p_objFile);
                Console.WriteLine("FileFound " + p_objFile.FileID.FileNodeNumber + ": " + p_objFile.Name);
            };
            objReader.eFolderFound += delegate (SysFolder p_objFolder)
            {
                lstFolderIDs.Add(p_objFolder.FolderID);
                Console.WriteLine("FolderFound " + p_objFolder.FolderID + ": " + p_objFolder.FolderPath);
            };

            FSReaderScanParams objScanParams = new FSReaderScanParams();
            objScanParams.TmpStoragePath = args[0];
            Console.WriteLine("Scan: " + objReader.Scan(objScanParams));

            foreach (SysFile objFile in lstFiles)
            {
                byte[] btBuffer;
                // Offset 0 with size int.MaxValue asks for the whole file, and the returned count
                // is the number of bytes read.
                int intBytes = objReader.Read(objFile.FileID, out btBuffer, 0, int.MaxValue);
                Console.WriteLine("Read " + objFile.FileID.FileNodeNumber + ": " + intBytes + " bytes");
            }
            // Walks the root ID first, then each folder the scan reported.
            foreach (FolderID objFolderID in lstFolderIDs)
            {
                Console.WriteLine("GetFolderFiles " + objFolderID + ": " + objReader.GetFolderFiles(objFolderID));
                foreach (DirectoryInfo objSubFolder in objReader.New_GetSubFolders(objFolderID))
                    Console.WriteLine("New_GetSubFolders " + objFolderID + ": " + objSubFolder.FullName);
            }
            return 0;
        }
    }
}
