/*
 * Builds a new PDFReader from the FileSystemReaderParams inside the storage parameters; each call
 * yields a separate reader with its own ReaderID, written back into those parameters.
 */
using System;
using TORTEZA.Storage;
using TORTEZA.FileSystemItems;
using TORTEZA.FileSystemReaderManager;
using log4net;

namespace Sys_PDFReader
{
    public class PDFReaderFactory:IStorageFactory
    {
        public override IStorageReader CreateInstance(StorageParams p_objStorageParams)
        {
            PDFReader objPDFReader = null;
            objPDFReader = GenerateInstance(p_objStorageParams);

            return objPDFReader;
        }

        internal PDFReader GenerateInstance(StorageParams p_objStorageParams)
        {
            PDFReader objPDFReader = null;
            // Uses the constructor that registers the root folder.
            objPDFReader = new PDFReader(p_objStorageParams.FileSystemReaderParams);
            return objPDFReader;
        }

    }//PDFReaderFactory
}
