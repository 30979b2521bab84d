/*
 * Declares Common, an empty internal class with no members.
 */
using TORTEZA.Storage;
using TORTEZA.FileSystemItems;
using log4net;

namespace Sys_PDFReader
{
    class Common
    {
    }
}
