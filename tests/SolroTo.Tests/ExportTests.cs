using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using ClosedXML.Excel;
using PdfSharpCore.Pdf.IO;
using Xunit;

namespace SolroTo.Tests;

public class ExportTests
{
    private static readonly string[] Headings = { "Name", "Note" };

    private static string Write(string format, IEnumerable<string[]> rows)
    {
        // A fresh GUID name keeps parallel tests from sharing a file. Each test deletes it in
        // finally.
        var path = Path.Combine(Path.GetTempPath(), $"solroto-{Guid.NewGuid():N}.{format}");
        Reflect.Call("WriteExportFile", path, format, "Services", Headings, rows);
        return path;
    }

    [Fact]
    public void Csv_has_a_header_and_quotes_commas_quotes_and_line_breaks()
    {
        var path = Write("csv", new[] { new[] { "plain", "a, \"b\"" }, new[] { "two\nlines", "" } });
        try
        {
            // Rows end in CRLF. A field with a comma, quote or line break is quoted with inner
            // quotes doubled. The embedded "\n" is kept as is, and an empty last field leaves
            // nothing after the comma.
            Assert.Equal("Name,Note\r\nplain,\"a, \"\"b\"\"\"\r\n\"two\nlines\",\r\n", File.ReadAllText(path, Encoding.UTF8));
        }
        finally { File.Delete(path); }
    }

    [Fact]
    public void Xlsx_reads_back_header_and_cells()
    {
        var path = Write("xlsx", new[] { new[] { "Spooler", "12,345 KB" } });
        try
        {
            using var workbook = new XLWorkbook(path);
            var sheet = workbook.Worksheet("Services");
            Assert.Equal("Note", sheet.Cell(1, 2).GetString());
            // "12,345 KB" must read back as the same text, not as a number.
            Assert.Equal("12,345 KB", sheet.Cell(2, 2).GetString());
            // Row 1 is the header and row 2 the only data row.
            Assert.Equal(2, sheet.LastRowUsed()!.RowNumber());
        }
        finally { File.Delete(path); }
    }

    [Theory]
    [InlineData(1, 1)]
    [InlineData(60, 2)]
    public void Pdf_goes_on_to_a_new_page_when_full(int rowCount, int pages)
    {
        // The 500-character note makes each row take extra height, so 60 rows overflow one page.
        var rows = Enumerable.Range(0, rowCount).Select(i => new[] { $"svc{i}", new string('x', 500) });
        var path = Write("pdf", rows);
        try
        {
            using var document = PdfReader.Open(path, PdfSharpCore.Pdf.IO.PdfDocumentOpenMode.Import);
            Assert.Equal(pages, document.PageCount);
        }
        finally { File.Delete(path); }
    }

    [Fact]
    public void Unknown_format_throws()
    {
        // Only the known formats are written. Anything else throws before a file is produced.
        Assert.Throws<ArgumentException>(() => Write("txt", Array.Empty<string[]>()));
    }
}
