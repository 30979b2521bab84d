// Stand-in for iTextSharp 5 (iTextSharp.text.pdf.parser) over PdfPig: only the members that
// 002_SysPDFReader calls. PdfPig reads the page text itself, so the strategies hold nothing.
namespace iTextSharp.text.pdf.parser
{
    public interface ITextExtractionStrategy
    {
    }

    public class SimpleTextExtractionStrategy : ITextExtractionStrategy
    {
    }

    public static class PdfTextExtractor
    {
        /// <summary>The text of one page; pages count from 1.</summary>
        public static string GetTextFromPage(PdfReader reader, int pageNumber, ITextExtractionStrategy strategy)
        {
            return reader.Document.GetPage(pageNumber).Text;
        }
    }
}
