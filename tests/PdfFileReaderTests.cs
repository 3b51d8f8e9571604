/*
 * Drives the PdfTextSharp program through its entry point and checks the text file it writes. Each
 * test builds a two-page PDF with PdfPig's writer, in the program folder or a fresh temp folder,
 * then runs the program with a token, a PDF path and a text name.
 */
using System;
using System.IO;
using System.Reflection;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;
using Xunit;

public class PdfFileReaderTests
{
    const string Token = "929129929129929129";

    static void Run(params string[] args)
    {
        // The args array is wrapped in an object array because the entry point takes one string[]
        // parameter, and anything it throws surfaces as TargetInvocationException.
        Assembly.Load("PdfTextSharp").EntryPoint.Invoke(null, new object[] { args });
    }

    static string MakePdf(string folder)
    {
        var builder = new PdfDocumentBuilder();
        var font = builder.AddStandard14Font(Standard14Font.Helvetica);
        var first = builder.AddPage(PageSize.A4);
        first.AddText("first line", 12, new PdfPoint(50, 700), font);
        first.AddText("second line", 12, new PdfPoint(50, 680), font);
        builder.AddPage(PageSize.A4).AddText("second page", 12, new PdfPoint(50, 700), font);
        string pdf = Path.Combine(folder, "two.pdf");
        File.WriteAllBytes(pdf, builder.Build());
        return pdf;
    }

    [Fact]
    public void BareNamesReadAndWriteInProgramFolderWithCrlf()
    {
        MakePdf(AppContext.BaseDirectory);
        Run(Token, "two.pdf", "two.txt");
        // Lines within a page are joined by CRLF, while page two follows page one with nothing
        // between.
        Assert.Equal("first line\r\nsecond linesecond page", File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "two.txt")));
    }

    [Fact]
    public void EmptyTextNameWritesBesidePdf()
    {
        string pdf = MakePdf(Directory.CreateTempSubdirectory().FullName);
        // An empty text name makes the program write beside the PDF, with .txt in place of .pdf.
        Run(Token, pdf, "");
        Assert.Contains("second page", File.ReadAllText(Path.ChangeExtension(pdf, ".txt")));
    }

    [Fact]
    public void WrongTokenTwoArgumentsOrMissingPdfWriteNothing()
    {
        string pdf = MakePdf(Directory.CreateTempSubdirectory().FullName);
        string txt = Path.ChangeExtension(pdf, ".txt");
        Run("1", pdf, txt);
        Run(Token, pdf);
        Run(Token, pdf + ".missing", txt);
        // A wrong token, a missing third argument and a missing PDF must each leave no text file,
        // and none of the three runs may throw.
        Assert.False(File.Exists(txt));
    }
}
