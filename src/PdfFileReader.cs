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
                string ret = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                string pdff = "";
                string txtt = "";
                string docs = "";
                string[] words;
                string[] words2;
                if (args.Length > 2 )
                {
                    if (args[0] != "929129929129929129") return;
                    docs = args[0];
                    pdff = args[1];
                    txtt = args[2];
                }
                else
                {
                    return;
                }

                words = pdff.Split(new string[] {"\\","/"}, StringSplitOptions.None);
                    
                if (words.Length < 2) pdff = ret + "/" +pdff;
               
                if ( ! File.Exists( pdff ) ) return;
                if (txtt == "") { txtt = pdff;
                    txtt = Path.ChangeExtension(txtt, ".txt");
                }
                else
                {
                    words2 = txtt.Split(new string[] {"\\","/"}, StringSplitOptions.None);

                    if (words2.Length < 2) { txtt = ret + "/"+txtt; } 
                }

                File.WriteAllText(txtt, ExtractTextFromPdf(pdff));
                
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

                for (int i = 1; i <= reader.NumberOfPages; i++)
                {
                    text.Append(PdfTextExtractor.GetTextFromPage(reader, i));
                }

                text = text.Replace("\n", "\r\n");
                return text.ToString();
            }
        }
    }
}
