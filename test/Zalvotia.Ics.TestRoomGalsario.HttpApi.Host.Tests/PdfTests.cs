/*
 * Posts a steel-bar commission and fetches its Record or Report PDF, then checks the first page's
 * orientation and words. The text is read with PdfPig and joined with spaces, so each phrase check
 * matches only words that lie next to each other on the page.
 */
using UglyToad.PdfPig;
using Xunit;

namespace Zalvotia.Ics.TestRoomGalsario;

/// <summary>A steel-bar commission's record and test report as PDF.</summary>
public class PdfTests(TestRoomGalsarioHostFactory factory) : TestRoomGalsarioHostTests(factory)
{
    [Fact]
    public async Task Record_is_an_A4_portrait_of_the_commission_with_its_test_items_marked()
    {
        // Adds a steel-bar catalogue item whose name matches the commission's testItem entry; the
        // record must show that item with the filled mark.
        await PostAsync($"{Api}/records/commission-test-item", new { type = 2, code = "KY", name = "抗压强度" });
        var text = await GetPdfTextAsync("Record", portrait: true);
        Assert.Contains("一号楼", text);
        Assert.Contains("YP-1", text);
        Assert.Contains("■ 抗压强度", text);
        // The sample without a number must not appear in the record.
        Assert.DoesNotContain("无编号", text);
    }

    [Fact]
    public async Task Report_is_an_A4_landscape_of_the_test_results()
    {
        var text = await GetPdfTextAsync("Report", portrait: false);
        Assert.Contains("YP-1", text);
        Assert.Contains("41.2", text);
        Assert.DoesNotContain("无编号", text);
    }

    private async Task<string> GetPdfTextAsync(string document, bool portrait)
    {
        var id = (await PostAsync($"{Api}/records/commission", CommissionTests.Commission(2, ("projectName", "一号楼"))))["id"];
        // This route uses its own prefix, without the ics segment of Api.
        var response = await Client.GetAsync($"/api/test-room-galsario/records/pdf/{document}/{id}");
        Assert.Equal("application/pdf", response.Content.Headers.ContentType!.MediaType);
        using var pdf = PdfDocument.Open(await response.Content.ReadAsByteArrayAsync());
        var page = pdf.GetPage(1);
        // Orientation is judged only by comparing the page's width with its height, not by its
        // size.
        Assert.Equal(portrait, page.Width < page.Height);
        return string.Join(" ", page.GetWords());
    }
}
