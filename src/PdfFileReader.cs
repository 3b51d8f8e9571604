/*
 * Command-line tool that extracts the text of every page of a PDF and writes it to a text file.
 * Main validates arguments, resolves bare file names against the executable's folder, derives an
 * output name when none is given, then saves what ExtractTextFromPdf returns.
 */
using System;
using System.Text;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.parser;
using System.IO;

namespace PdfTextSharp
{
    class PdfFileReader
    {
        private static void Main(string[] args)
        {
           
            try
            {
                string folder = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                string pdf = "";
                string txt = "";
                string token = "";
                string[] pdfParts;
                string[] txtParts;
                // Needs three arguments with the first equal to a fixed value; otherwise Main
                // returns silently and writes nothing.
                if (args.Length > 2 )
                {
                    if (args[0] != "929129929129929129") return;
                    token = args[0];
                    pdf = args[1];
                    txt = args[2];
                }
                else
                {
                    return;
                }

                pdfParts = pdf.Split(new string[] {"\\","/"}, StringSplitOptions.None);
                    
                // A name without slash or backslash, e.g. "a.pdf", splits into one part and is
                // resolved against the executable's folder, not the working directory.
                if (pdfParts.Length < 2) pdf = folder + "/" +pdf;
               
                if ( ! File.Exists( pdf ) ) return;
                // An empty output name reuses the PDF path, so "C:/x/a.pdf" becomes "C:/x/a.txt".
                if (txt == "") { txt = pdf;
                    txt = Path.ChangeExtension(txt, ".txt");
                }
                else
                {
                    txtParts = txt.Split(new string[] {"\\","/"}, StringSplitOptions.None);

                    if (txtParts.Length < 2) { txt = folder + "/"+txt; } 
                }

                File.WriteAllText(txt, ExtractTextFromPdf(pdf));
                
            }
            catch
            {
                throw;
            }
        }
        public static string ExtractTextFromPdf(string path)
        {
            using (PdfReader reader = new PdfReader(path))
            {
                StringBuilder text = new StringBuilder();

                // PdfReader page numbers are 1-based, so the loop includes NumberOfPages.
                for (int i = 1; i <= reader.NumberOfPages; i++)
                {
                    text.Append(PdfTextExtractor.GetTextFromPage(reader, i));
                }

                // Every "\n" becomes "\r\n", so any existing "\r\n" turns into "\r\r\n".
                text = text.Replace("\n", "\r\n");
                return text.ToString();
            }
        }
    }
}
