/*
 * Groups three internal lists, two of long IDs and one of SysFolder objects, each created empty by
 * the constructor.
 */
using System.Collections.Generic;
using TORTEZA.FileSystemItems;

namespace Sys_PDFReader
{
    class ReaderCollection
    {
        internal List<long> m_lstRaisedIds;
        internal List<SysFolder> m_lstWaiting;
        internal List<long> m_lstWaitingIds;

        internal ReaderCollection()
        {
            m_lstRaisedIds = new List<long>();
            m_lstWaiting = new List<SysFolder>();
            m_lstWaitingIds = new List<long>();
        }
    }
}
