// Stands in for iTextSharp, which is not served here: the members PdfFileReader calls, reading through PdfPig.
using System;
using UglyToad.PdfPig;
using UglyToad.PdfPig.DocumentLayoutAnalysis.TextExtractor;

namespace iTextSharp.text.pdf
{
    public class PdfReader : IDisposable
    {
        internal readonly PdfDocument Document;

        public PdfReader(string path)
        {
            Document = PdfDocument.Open(path);
        }

        public int NumberOfPages => Document.NumberOfPages;

        public void Dispose()
        {
            Document.Dispose();
        }
    }
}

namespace iTextSharp.text.pdf.parser
{
    public static class PdfTextExtractor
    {
        public static string GetTextFromPage(PdfReader reader, int page)
        {
            return ContentOrderTextExtractor.GetText(reader.Document.GetPage(page));
        }
    }
}
