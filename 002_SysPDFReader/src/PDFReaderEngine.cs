/*
 * Opens every file in a fixed folder as a PDF, copies the files embedded in each into an
 * Attachments subfolder there, and pulls the text of each page. Read_Pdf drives the loop and calls
 * GetAttachments for each file; both hand failures back to the caller after closing the open
 * reader. The method returns the raw bytes of the last file processed, or null when the folder
 * holds no files.
 */
using System;
using System.Collections.Generic;
using iTextSharp.text.pdf;
using System.IO;
using iTextSharp.text.pdf.parser;

namespace Sys_PDFReader
{
    public class PDFReaderEngine
    {
        #region CLASS_DECLARATIONS
        /// <summary>
        /// Holds the reader for the file being processed, so the catch in Read_Pdf can close it.
        /// </summary>
        private PdfReader m_reader;
        private string m_strdestinationFolderPath;
        #endregion
        #region CONSTRUCTORS

        public PDFReaderEngine() 
        {
            m_reader = null;
            // Every Read_Pdf call scans this folder; no member of the class changes it.
            m_strdestinationFolderPath = @"D:\pdf";          
            
        }
        #endregion
        #region PUBLIC_METHODS
        public byte[] Read_Pdf()
        {
            byte[] fileData = null;
            try
            {
                List<int> lstPageNo = new List<int>();
                List<string> lstFilePath = new List<string>();
                DirectoryInfo objDirectoryInfo = new DirectoryInfo(m_strdestinationFolderPath);
                // Only files directly in the folder are listed, so an Attachments folder inside it
                // is not entered.
                FileInfo[] objFiles = objDirectoryInfo.GetFiles();
                foreach (FileInfo item in objFiles)
                {
                    lstFilePath.Add(item.FullName);
                }

                for (int i = 0; i < objFiles.Length; i++)
                {
                    m_reader = new PdfReader(lstFilePath[i]);
                    // Each pass overwrites fileData, so only the last file's bytes are returned.
                    fileData = File.ReadAllBytes(lstFilePath[i]);
                    // GetAttachments rethrows its failures, so one PDF whose attachments cannot be
                    // read stops the whole loop.
                    GetAttachments(lstFilePath[i], m_strdestinationFolderPath + @"\Attachments");
                    // PdfReader numbers pages from 1, so the loop runs from 1 through
                    // NumberOfPages inclusive.
                    for (int j = 1; j <= m_reader.NumberOfPages; j++)
                    {
                        ITextExtractionStrategy its = new SimpleTextExtractionStrategy();
                        string strFileText = PdfTextExtractor.GetTextFromPage(m_reader, j, its);
                        lstPageNo.Add(j);
                    }//for (int j = 1; j <= reader.NumberOfPages; j++)
                    
                    m_reader.Close();
                    
               }//for (int i=0; i<objFiles.Length; i++)
            }//try
            catch (Exception ex)
            {
                // The null check covers a failure before the first reader is opened, such as a
                // missing folder.
                if (m_reader != null)
                    m_reader.Close();
                throw ex;
            }
            return fileData;
        }//Read_Pdf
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
            PdfReader reader = new PdfReader(p_strFileSavedPath);

            try
            {
                dictCatlog = reader.Catalog;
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
                            // As in PDFReader, the extra increment skips the name strings of the
                            // alternating Names array and reads only the file specifications at
                            // odd indexes.
                            i++;
                            dictFileSpecIndirect = arr.GetAsDict(i);
                            dictEmbeddedFiles = dictFileSpecIndirect.GetAsDict(PdfName.EF);

                            foreach (PdfName key in dictEmbeddedFiles.Keys)
                            {
                                objPRStream = (PRStream)PdfReader.GetPdfObject(dictEmbeddedFiles.GetAsIndirectObject(key));
                                strSaveAttachmentPath = "";
                                strKey = "";
                                strKey = dictFileSpecIndirect.GetAsString(key).ToString();
                                strSaveAttachmentPath = System.IO.Path.Combine(p_strAttachmentSavepath, strKey);
                                // Names that resolve outside the attachment folder are skipped
                                // rather than written.
                                if (!IsInsideFolder(p_strAttachmentSavepath, strSaveAttachmentPath))
                                    continue;
                                File.WriteAllBytes(strSaveAttachmentPath, PdfReader.GetStreamBytes(objPRStream));
                            }
                        }
                    }
                }
                reader.Close();
                reader.Dispose();
                reader = null;
            }//try
            catch (Exception)
            {
                // Unlike the PDFReader version, this one closes the reader and rethrows instead of
                // logging.
                reader.Close();
                throw;
            }//catch (Exception _excep)
        }

        private static bool IsInsideFolder(string p_strFolder, string p_strPath)
        {
            // Same whole-folder prefix test as in PDFReader: the trailing separator keeps a
            // sibling such as Attachments2 from matching.
            string strFolder = System.IO.Path.GetFullPath(p_strFolder).TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
            return System.IO.Path.GetFullPath(p_strPath).StartsWith(strFolder, StringComparison.OrdinalIgnoreCase);
        }

        #endregion//PUBLIC_METHODS
    }
}
