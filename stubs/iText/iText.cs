// Stand-in for the itext7 and itext7.pdfhtml packages (not served here): the members PdfController calls.
using System.Diagnostics;
using System.Text;

namespace iText.Kernel.Geom
{
    public class PageSize(float width, float height)
    {
        public static readonly PageSize A4 = new(595, 842);

        public float GetWidth() => width;

        public float GetHeight() => height;
    }
}

namespace iText.Kernel.Pdf
{
    /// <summary>
    /// Unlike iText's PdfWriter, which encodes the document itself, this stub only holds the
    /// stream, and ConvertToPdf copies wkhtmltopdf's output into it.
    /// </summary>
    public class PdfWriter(Stream stream)
    {
        public Stream Stream { get; } = stream;
    }

    public class PdfDocument(PdfWriter writer)
    {
        public PdfWriter Writer { get; } = writer;

        public Geom.PageSize DefaultPageSize { get; private set; } = Geom.PageSize.A4;

        public void SetDefaultPageSize(Geom.PageSize pageSize) => DefaultPageSize = pageSize;
    }
}

namespace iText.Html2pdf
{

    public class ConverterProperties
    {
        /// <summary>The templates load nothing relative to it, so wkhtmltopdf is not given it.</summary>
        public ConverterProperties SetBaseUri(string baseUri) => this;
    }

    public static class HtmlConverter
    {
        /// <summary>Hands the HTML on to Debian's wkhtmltopdf at the document's page size.</summary>
        public static void ConvertToPdf(string html, Kernel.Pdf.PdfDocument pdfDocument, ConverterProperties converterProperties)
        {
            var pageSize = pdfDocument.DefaultPageSize;
            var startInfo = new ProcessStartInfo("wkhtmltopdf") { RedirectStandardInput = true, RedirectStandardOutput = true };
            // Page sizes are converted from points to millimetres, so A4's 595 by 842 points
            // become "209.9mm" and "297mm".
            foreach (var argument in new[] { "--quiet", "--encoding", "utf-8", "--page-width", $"{pageSize.GetWidth() * 25.4 / 72:0.#}mm",
                         "--page-height", $"{pageSize.GetHeight() * 25.4 / 72:0.#}mm", "-", "-" })
            {
                startInfo.ArgumentList.Add(argument);
            }
            startInfo.Environment["QT_QPA_PLATFORM"] = "offscreen";
            using var process = Process.Start(startInfo)!;
            using (var input = new StreamWriter(process.StandardInput.BaseStream, new UTF8Encoding(false)))
            {
                input.Write(html);
            }
            process.StandardOutput.BaseStream.CopyTo(pdfDocument.Writer.Stream);
            process.WaitForExit();
            if (process.ExitCode != 0)
            {
                throw new InvalidOperationException($"wkhtmltopdf exited with {process.ExitCode}.");
            }
        }
    }
}

namespace iText.Commons.Utils
{
    public static class FileUtil
    {
        public static string GetParentDirectoryUri(FileInfo file) => new Uri(file.Directory!.FullName + "/").AbsoluteUri;
    }
}
