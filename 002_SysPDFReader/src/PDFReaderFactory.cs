using System;
using TORTEZA.Storage;
using TORTEZA.FileSystemItems;
using TORTEZA.FileSystemReaderManager;
using log4net;

namespace Sys_PDFReader
{
    public class PDFReaderFactory:IStorageFactory
    {
        /// <summary>
        /// Each call creates a new reader with a fresh GUID, so IDs issued by one instance never
        /// resolve in another.
        /// </summary>
        public override IStorageReader CreateInstance(StorageParams p_objStorageParams)
        {
            String MethodName = "CreateInstance";

            IStorageReader objPPTXReader = null;
            PDFReader objPDFXReader = null;
            objPDFXReader = GenerateInstance(p_objStorageParams);

            objPPTXReader = objPDFXReader;

            return objPPTXReader;
        }

        internal PDFReader GenerateInstance(StorageParams p_objStorageParams)
        {
            PDFReader objPDFXReader = null;
            // This constructor fills in the ReaderID on the shared FileSystemReaderParams,
            // overwriting any earlier value.
            objPDFXReader = new PDFReader(p_objStorageParams.FileSystemReaderParams);
            return objPDFXReader;
        }

    }//PDFReaderFactory
}
