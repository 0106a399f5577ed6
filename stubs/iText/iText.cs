// Stand-in for the itext7 and itext7.pdfhtml packages (not served here): the members PdfController calls.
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
        public string? BaseUri { get; private set; }

        public ConverterProperties SetBaseUri(string baseUri)
        {
            BaseUri = baseUri;
            return this;
        }
    }

    public static class HtmlConverter
    {
        public static void ConvertToPdf(string html, Kernel.Pdf.PdfDocument pdfDocument, ConverterProperties converterProperties) =>
            throw new NotSupportedException("HTML to PDF conversion is not written yet in this stand-in.");
    }
}

namespace iText.Commons.Utils
{
    public static class FileUtil
    {
        public static string GetParentDirectoryUri(FileInfo file) => new Uri(file.Directory!.FullName + "/").AbsoluteUri;
    }
}
