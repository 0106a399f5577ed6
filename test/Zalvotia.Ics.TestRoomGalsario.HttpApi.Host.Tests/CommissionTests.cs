/*
 * Tests the commission endpoints through one host per class: whole-record round trips, filtering
 * by type, updates and deletes, serial and entrust number generation, report file and report
 * number changes, and file download. Every commission is built by Commission, which the PDF tests
 * also use, so they rely on its sample layout: one numbered sample with a result of 41.2 and one
 * sample without a number. All tests in the class share one database.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json.Nodes;
using Xunit;

namespace Zalvotia.Ics.TestRoomGalsario;

/// <summary>Commissions, their numbers and reports, and file download.</summary>
public class CommissionTests(TestRoomGalsarioHostFactory factory) : TestRoomGalsarioHostTests(factory)
{
    private const string Url = Api + "/records/commission";
    /// <summary>
    /// Serial numbers begin with this eight-digit day prefix, followed by a three-digit counter.
    /// </summary>
    private static readonly string Today = DateTime.Now.ToString("yyyyMMdd");

    [Fact]
    public async Task Commissions_are_kept_whole_listed_by_type_updated_and_deleted()
    {
        var concrete = await PostAsync(Url, Commission(0, ("projectName", "一号楼")));
        var mortar = await PostAsync(Url, Commission(1));
        Assert.Equal(concrete.ToJsonString(), (await GetAsync($"{Url}/{concrete["id"]}")).ToJsonString());
        // The create response keeps the nested sample tree: the first sample's first result is
        // 41.2, and both samples are stored, numbered or not.
        Assert.Equal(("41.2", 2), ((string?)Result(concrete)["detectionResult"], concrete["sampleInfoList"]!.AsArray().Count));
        // Filtering by the enum name Mortar must give only the mortar commission of the two.
        Assert.Equal(Ids(mortar), Ids(await GetAsync($"{Url}?type=Mortar")));

        var changed = Commission(0, ("projectName", "二号楼"));
        // Changes a value deep in the sample tree, so the update must replace nested lists and not
        // only top-level fields.
        Result(changed)["detectionResult"] = "42.0";
        await ReadAsync(await Client.PutAsJsonAsync($"{Url}/{concrete["id"]}", changed));
        var updated = await GetAsync($"{Url}/{concrete["id"]}");
        Assert.Equal(("二号楼", "42.0"), ((string?)updated["projectName"], (string?)Result(updated)["detectionResult"]));

        (await Client.DeleteAsync($"{Url}/{mortar["id"]}")).EnsureSuccessStatusCode();
        Assert.Equal(HttpStatusCode.NotFound, (await Client.GetAsync($"{Url}/{mortar["id"]}")).StatusCode);
    }

    [Fact]
    public async Task Default_commission_is_of_its_type_with_a_new_serial_number_and_today()
    {
        // The route takes the type as an enum name; the answer carries it as the number 2.
        var commission = await GetAsync($"{Url}/default/SteelBar");
        Assert.Equal(2, (int)commission["type"]!);
        // Both calls must give the same number, so fetching the default does not itself use up a
        // serial number.
        Assert.Equal(await Client.GetStringAsync($"{Url}/new-entrust-serial-number"), (string?)commission["entrustSerialNumber"]);
        // entrustDate is compared as yyyy-MM-dd text of the local date.
        Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd"), (string?)commission["entrustDate"]);
    }

    [Fact]
    public async Task Serial_numbers_go_on_from_the_highest_of_the_day()
    {
        // The first number of the day is the day prefix followed by 001.
        Assert.Equal($"{Today}001", await Client.GetStringAsync($"{Url}/new-entrust-serial-number"));
        await PostAsync(Url, Commission(2, ("entrustSerialNumber", $"{Today}010")));
        // Posting 010 and then 002 shows that the next number follows the highest stored suffix
        // (010 + 1 = 011), not the latest post or the count.
        await PostAsync(Url, Commission(2, ("entrustSerialNumber", $"{Today}002")));
        Assert.Equal($"{Today}011", await Client.GetStringAsync($"{Url}/new-entrust-serial-number"));
    }

    [Fact]
    public async Task Entrust_numbers_go_on_from_the_highest_of_the_contract_and_need_one()
    {
        // An empty contract number gives 204 No Content instead of a number.
        Assert.Equal(HttpStatusCode.NoContent, (await Client.GetAsync($"{Url}/new-entrust-number?contractNumber=")).StatusCode);
        await PostAsync(Url, Commission(2, ("entrustNumber", "HT-09-004")));
        // HT-09-004 and HT-10-007 belong to different contracts, so only HT-09's highest suffix,
        // 004, counts, which gives HT-09-005.
        await PostAsync(Url, Commission(2, ("entrustNumber", "HT-10-007")));
        Assert.Equal("HT-09-005", await Client.GetStringAsync($"{Url}/new-entrust-number?contractNumber=HT-09"));
    }

    [Fact]
    public async Task Report_file_is_replaced_and_kept()
    {
        var id = (await PostAsync(Url, Commission(2, ("projectName", "三号楼"))))["id"];
        // update-report takes the id in the query string and returns the whole updated commission.
        var replaced = await PostAsync($"{Url}/update-report?id={id}", new { reportFilePath = "reports/r1.pdf", reportFileName = "r1.pdf" });
        var kept = await GetAsync($"{Url}/{id}");
        // The stored record must equal the update-report response, and fields the call did not
        // send, such as projectName, stay as they were.
        Assert.Equal(replaced.ToJsonString(), kept.ToJsonString());
        Assert.Equal(("reports/r1.pdf", "r1.pdf", "三号楼"), ((string?)kept["reportFilePath"], (string?)kept["reportFileName"], (string?)kept["projectName"]));
    }

    [Fact]
    public async Task Submitted_report_gets_a_number_of_its_own_once()
    {
        var id = (await PostAsync(Url, Commission(2)))["id"];
        var reportNumber = await SubmitReportAsync(id);
        Assert.Equal(reportNumber, (string?)(await GetAsync($"{Url}/{id}"))["reportNumber"]);
        // A second submit returns the same number, so the number is assigned once and then kept;
        // another commission gets a different number.
        Assert.Equal(reportNumber, await SubmitReportAsync(id));
        Assert.NotEqual(reportNumber, await SubmitReportAsync((await PostAsync(Url, Commission(2)))["id"]));
    }

    [Fact]
    public async Task Stored_file_is_downloaded_and_a_missing_one_is_empty()
    {
        // Writes straight into the folder that the factory sets as the host's files folder.
        await File.WriteAllBytesAsync(Path.Combine(factory.FilesFolder, "r1.png"), [1, 2, 3]);
        var response = await Client.GetAsync($"{Api}/infos/file/down?path=r1.png&name=r1.png");
        Assert.Equal("image/png", response.Content.Headers.ContentType!.MediaType);
        Assert.Equal([1, 2, 3], await response.Content.ReadAsByteArrayAsync());
        // A file that does not exist answers with the text empty rather than an error status.
        Assert.Equal("empty", await Client.GetStringAsync($"{Api}/infos/file/down?path=none.png&name=none.png"));
        // Leaving out name fails the request, even though the file exists.
        Assert.False((await Client.GetAsync($"{Api}/infos/file/down?path=r1.png")).IsSuccessStatusCode);
    }

    /// <summary>
    /// Posts with no body, fails on a non-success status, and returns the response text as the
    /// report number.
    /// </summary>
    private async Task<string> SubmitReportAsync(JsonNode? id) =>
        await (await Client.PostAsync($"{Url}/submit-report?id={id}", null)).EnsureSuccessStatusCode().Content.ReadAsStringAsync();

    /// <summary>A commission with a numbered sample that has a test result, and a sample without a number.</summary>
    internal static JsonObject Commission(int type, params (string Name, string Value)[] fields)
    {
        // In the $$ raw string, single braces are JSON and double braces insert the type.
        var commission = JsonNode.Parse($$"""
            {"type":{{type}},"testItem":["抗压强度"],"sampleInfoList":[{"sampleNumber":"YP-1","testItemList":[{"testItemCode":"KY","testClassificationList":[{"detectionResult":"41.2"}]}]},{"sampleName":"无编号"}]}
            """)!.AsObject();
        // Each named field is set as a JSON string and replaces any value the template has for
        // that name.
        foreach (var (name, value) in fields) commission[name] = value;
        return commission;
    }

    /// <summary>
    /// Reaches the first test classification of the first test item of the first sample, where
    /// detectionResult sits; it throws if any level is missing.
    /// </summary>
    private static JsonNode Result(JsonNode commission) => commission["sampleInfoList"]![0]!["testItemList"]![0]!["testClassificationList"]![0]!;
}
