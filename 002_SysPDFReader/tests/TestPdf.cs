/*
 * Builds a minimal PDF as ASCII text. Objects 1 to 5 are the catalog, page tree, page, content
 * stream and font. Each attachment adds a Filespec and an EmbeddedFile stream and is listed in the
 * catalog's EmbeddedFiles name tree. The byte offset of each object, recorded as it is written,
 * fills the cross-reference table that locates the objects.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Sys_PDFReader.Tests
{
    /// <summary>
    /// Writes a one-page PDF showing a text, with embedded files whose contents are their names.
    /// </summary>
    static class TestPdf
    {
        public static void Write(string p_strPath, string p_strText, params string[] p_arrAttachments)
        {
            StringBuilder sbNames = new StringBuilder();
            // Slot 0 holds the catalog, which stays null until the attachment names are known.
            List<string> lstObjects = new List<string>
            {
                null,
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 200 200] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>",
                Stream("", "BT /F1 12 Tf 20 100 Td (" + p_strText + ") Tj ET"),
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>",
            };
            foreach (string strName in p_arrAttachments)
            {
                // Object numbers are 1-based. With five base objects, the first attachment's
                // Filespec is object 6 and its stream 7, and the second's are 8 and 9.
                int intSpec = lstObjects.Count + 1;
                sbNames.Append("(" + strName + ") " + intSpec + " 0 R ");
                lstObjects.Add("<< /Type /Filespec /F (" + strName + ") /UF (" + strName + ") /EF << /F " + (intSpec + 1) + " 0 R /UF " + (intSpec + 1) + " 0 R >> >>");
                lstObjects.Add(Stream("/Type /EmbeddedFile ", strName));
            }
            lstObjects[0] = "<< /Type /Catalog /Pages 2 0 R /Names << /EmbeddedFiles << /Names [" + sbNames + "] >> >> >>";

            StringBuilder sbPdf = new StringBuilder("%PDF-1.7\n");
            List<int> lstOffsets = new List<int>();
            for (int i = 0; i < lstObjects.Count; i++)
            {
                // The builder's length equals the byte offset only because every character is
                // written as one ASCII byte.
                lstOffsets.Add(sbPdf.Length);
                sbPdf.Append((i + 1) + " 0 obj\n" + lstObjects[i] + "\nendobj\n");
            }
            int intXref = sbPdf.Length;
            // The count includes object 0, the free-list head entry. Each in-use entry gives a
            // 10-digit offset.
            sbPdf.Append("xref\n0 " + (lstObjects.Count + 1) + "\n0000000000 65535 f \n");
            foreach (int intOffset in lstOffsets)
                sbPdf.Append(intOffset.ToString("D10") + " 00000 n \n");
            sbPdf.Append("trailer\n<< /Size " + (lstObjects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + intXref + "\n%%EOF\n");
            File.WriteAllText(p_strPath, sbPdf.ToString(), Encoding.ASCII);
        }

        private static string Stream(string p_strEntries, string p_strData)
        {
            // /Length is the character count of the data, which is also its byte count in ASCII.
            return "<< " + p_strEntries + "/Length " + p_strData.Length + " >>\nstream\n" + p_strData + "\nendstream";
        }
    }
}
