/*
 * Exercises the PDF reader plug-in against the stubbed storage host. PDFReaderFactory creates a
 * reader, and Scan reports files and folders through eFileFound and eFolderFound. Read returns
 * file bytes by FileID, and GetFolderFiles and New_GetSubFolders look folders up by FolderID.
 * GetAttachments and Read_Pdf save embedded files. Parallel runs are off because each test changes
 * the process-wide current directory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TORTEZA.FileSystemItems;
using TORTEZA.FileSystemReaderManager;
using TORTEZA.Storage;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Sys_PDFReader.Tests
{
    /// <summary>
    /// Each test runs in its own empty working directory, where the fixed Windows folders of the
    /// reader land under Mono.
    /// </summary>
    public class PDFReaderTests : IDisposable
    {
        private readonly string m_strOldDir = Directory.GetCurrentDirectory();
        /// <summary>
        /// A random name under the temp path, so each test instance gets its own folder.
        /// </summary>
        private readonly string m_strDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public PDFReaderTests()
        {
            Directory.CreateDirectory(m_strDir);
            // Relative paths used by the tests, such as "notes.txt", "attached.pdf" and the fixed
            // reader folders, resolve inside this directory.
            Directory.SetCurrentDirectory(m_strDir);
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(m_strOldDir);
            // The old directory is restored first, because Windows cannot delete the current
            // directory. The recursive delete then removes everything the test wrote.
            Directory.Delete(m_strDir, true);
        }

        /// <summary>
        /// Sets only DriveFilePath. CreateInstance fills in ReaderID, which RootID then reads.
        /// </summary>
        private static StorageParams Params(string p_strFolder)
        {
            StorageParams objParams = new StorageParams();
            objParams.FileSystemReaderParams = new FileSystemReaderParams { DriveFilePath = p_strFolder };
            return objParams;
        }

        /// <summary>
        /// Partition 10001 with folder 20001 is the ID the tests expect for the scanned root
        /// folder.
        /// </summary>
        private static FolderID RootID(StorageParams p_objParams)
        {
            return new FolderID(p_objParams.FileSystemReaderParams.ReaderID, "10001", "20001");
        }

        [Fact]
        public void CreateInstance_WritesTheReaderIDBackIntoTheParams()
        {
            StorageParams objParams = Params(m_strDir);
            PDFReader objReader = (PDFReader)new PDFReaderFactory().CreateInstance(objParams);
            Assert.False(string.IsNullOrEmpty(objReader.ReaderID));
            Assert.Equal(objReader.ReaderID, objParams.FileSystemReaderParams.ReaderID);
        }

        /// <summary>
        /// Builds root/a.pdf (with attachment a.txt), root/b.pdf and root/sub/c.pdf. Reading from
        /// offset 0 with size int.MaxValue must return the whole file and report its length. Offset
        /// 9 with size 4 must return exactly bytes 9 to 12.
        /// </summary>
        [Fact]
        public void Scan_ReportsEachFileAndFolder_ReadsEachFileByID_AndListsTheRoot()
        {
            string strRoot = Path.Combine(m_strDir, "docs");
            Directory.CreateDirectory(Path.Combine(strRoot, "sub"));
            TestPdf.Write(Path.Combine(strRoot, "a.pdf"), "A", "a.txt");
            TestPdf.Write(Path.Combine(strRoot, "b.pdf"), "Bee");
            TestPdf.Write(Path.Combine(strRoot, "sub", "c.pdf"), "Cee sub");
            StorageParams objParams = Params(strRoot);
            IStorageReader objReader = new PDFReaderFactory().CreateInstance(objParams);
            List<SysFile> lstFiles = new List<SysFile>();
            List<SysFolder> lstFolders = new List<SysFolder>();
            objReader.eFileFound += lstFiles.Add;
            objReader.eFolderFound += lstFolders.Add;

            Assert.True(objReader.Scan(new FSReaderScanParams { TmpStoragePath = strRoot }));

            Assert.Equal(new[] { "a.pdf", "b.pdf", "c.pdf" }, lstFiles.Select(f => f.Name).OrderBy(n => n));
            foreach (SysFile objFile in lstFiles)
            {
                byte[] btBuffer;
                byte[] btFile = File.ReadAllBytes(Directory.GetFiles(strRoot, objFile.Name, SearchOption.AllDirectories).Single());
                int intBytes = objReader.Read(objFile.FileID, out btBuffer, 0, int.MaxValue);
                Assert.Equal(btFile, btBuffer);
                Assert.Equal(btBuffer.Length, intBytes);
                Assert.Equal(4, objReader.Read(objFile.FileID, out btBuffer, 9, 4));
                Assert.Equal(btFile.Skip(9).Take(4), btBuffer);
            }
            Assert.Equal("a.txt", File.ReadAllText(Path.Combine(strRoot, "Attachments", "a.txt")));
            // Only "sub" arrives through eFolderFound. The Attachments folders are not reported as
            // found folders.
            Assert.Equal("sub", Assert.Single(lstFolders).Name);
            Assert.True(objReader.GetFolderFiles(RootID(objParams)));
            // Each test PDF holds an embedded-files tree, so each scanned folder gets an Attachments
            // folder, made after the scan listed its subfolders.
            Assert.Equal(new[] { "Attachments", "sub" }, objReader.New_GetSubFolders(RootID(objParams)).Select(d => d.Name).OrderBy(n => n));
            Assert.Equal("Attachments", Assert.Single(objReader.New_GetSubFolders(lstFolders[0].FolderID)).Name);
        }

        /// <summary>
        /// Without TmpStoragePath, Scan writes back a Tmp folder beside the plug-in assembly and
        /// still succeeds.
        /// </summary>
        [Fact]
        public void Scan_WithoutTmpStoragePath_ScansTheTmpFolderBesideThePlugIn()
        {
            IStorageReader objReader = new PDFReaderFactory().CreateInstance(Params(m_strDir));
            FSReaderScanParams objScanParams = new FSReaderScanParams();

            Assert.True(objReader.Scan(objScanParams));
            Assert.Equal(Path.Combine(Path.GetDirectoryName(typeof(PDFReader).Assembly.Location), "Tmp"), objScanParams.TmpStoragePath);
        }

        /// <summary>
        /// A text file in the scanned folder makes Scan return false. Folder 29999 is unknown. A
        /// reader made with the default constructor has not registered the root, so it lists
        /// nothing either.
        /// </summary>
        [Fact]
        public void Scan_FailsOnANonPdfFile_AndAnUnknownFolderIDListsNothing()
        {
            File.WriteAllText("notes.txt", "not a PDF");
            StorageParams objParams = Params(m_strDir);
            IStorageReader objReader = new PDFReaderFactory().CreateInstance(objParams);
            objReader.eFileFound += delegate { };

            Assert.False(objReader.Scan(new FSReaderScanParams { TmpStoragePath = m_strDir }));
            Assert.False(objReader.GetFolderFiles(new FolderID(objParams.FileSystemReaderParams.ReaderID, "10001", "29999")));
            Assert.False(new PDFReader().GetFolderFiles(RootID(objParams)));
        }

        /// <summary>
        /// "../x" would resolve outside the output folder, so the test checks that no file x
        /// appears in the working directory. Each attachment's contents are its own name.
        /// </summary>
        [Fact]
        public void GetAttachments_SavesEmbeddedFiles_SkipsANameThatLeavesTheFolder_AndTheEngineReportsAFailure()
        {
            TestPdf.Write("attached.pdf", "Hello PDF", "note.txt", "../x");
            string strPdf = Path.GetFullPath("attached.pdf");

            new PDFReader().GetAttachments(strPdf, Path.Combine(m_strDir, "out"));
            new PDFReaderEngine().GetAttachments(strPdf, Path.Combine(m_strDir, "engine"));
            // The file "taken" is created only after the first two extractions, so only the last
            // engine call finds a file where its folder should be.
            File.WriteAllText("taken", "a file where the attachment folder should be");

            Assert.Equal("note.txt", File.ReadAllText(Path.Combine(m_strDir, "out", "note.txt")));
            Assert.Equal("note.txt", File.ReadAllText(Path.Combine(m_strDir, "engine", "note.txt")));
            Assert.False(File.Exists(Path.Combine(m_strDir, "x")));
            Assert.ThrowsAny<IOException>(() => new PDFReaderEngine().GetAttachments(strPdf, Path.Combine(m_strDir, "taken")));
        }

        /// <summary>
        /// Read_Pdf uses the fixed folder D:\pdf. It must return the bytes of the last file in
        /// DirectoryInfo.GetFiles order and save every PDF's attachments under D:\pdf\Attachments.
        /// </summary>
        [Fact]
        public void Read_Pdf_ReturnsTheLastFileAndSavesTheAttachments()
        {
            Directory.CreateDirectory(@"D:\pdf");
            TestPdf.Write(Path.Combine(@"D:\pdf", "one.pdf"), "One", "one.txt");
            TestPdf.Write(Path.Combine(@"D:\pdf", "two.pdf"), "Two", "two.txt");

            byte[] btData = new PDFReaderEngine().Read_Pdf();

            Assert.Equal(File.ReadAllBytes(new DirectoryInfo(@"D:\pdf").GetFiles().Last().FullName), btData);
            Assert.Equal("one.txt", File.ReadAllText(Path.Combine(@"D:\pdf\Attachments", "one.txt")));
            Assert.Equal("two.txt", File.ReadAllText(Path.Combine(@"D:\pdf\Attachments", "two.txt")));
        }
    }
}
