/*
 * Tests three catalogue endpoints over HTTP in the same way: post two records, then check that
 * each comes back as sent and reads back identically. Each test then checks the /all listing,
 * pages through the records, updates the first and deletes the second. Record sets are compared as
 * comma-joined id strings, and bodies as JSON text with the id removed, so ids assigned by the
 * server don't affect equality. The paging check expects exactly two records, so each endpoint
 * must hold only what its own test posted.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;
using System.Text.Json.Nodes;
using Xunit;

namespace Zalvotia.Ics.TestRoomGalsario;

/// <summary>The test-item catalogue, contracts and sections.</summary>
public class CatalogTests(TestRoomGalsarioHostFactory factory) : TestRoomGalsarioHostTests(factory)
{
    [Fact]
    public async Task Test_items_are_kept_and_all_of_a_type_listed()
    {
        const string url = Api + "/records/commission-test-item";
        var items = await CreateAndReadAsync(url, new { type = 0, code = "KY", name = "抗压强度" }, new { type = 2, code = "QF", name = "屈服强度" });
        // Listing all items by the enum name SteelBar must give only the second item (type 2), and
        // the paged list filtered by the number 0 must give only the first.
        Assert.Equal(Ids(items[1]), Ids(await GetAsync($"{url}/all?type=SteelBar")));
        Assert.Equal(Ids(items[0]), Ids(await GetAsync($"{url}?type=0")));
        // The change moves the first item to type 1; the later unfiltered page still counts both
        // items.
        await UpdateAndDeleteAsync(url, items, new { type = 1, code = "KY", name = "砂浆抗压强度" });
    }

    [Fact]
    public async Task Contracts_are_kept_and_all_listed()
    {
        const string url = Api + "/infos/contract";
        var contracts = await CreateAndReadAsync(url, new { contractNumber = "HT-01", projectName = "一号楼" }, new { contractNumber = "HT-02", projectName = "二号楼" });
        Assert.Equal(Ids(contracts), Ids(await GetAsync($"{url}/all")));
        await UpdateAndDeleteAsync(url, contracts, new { contractNumber = "HT-01", projectName = "一号楼（改）" });
    }

    [Fact]
    public async Task Sections_are_kept_and_all_listed()
    {
        const string url = Api + "/infos/section";
        var sections = await CreateAndReadAsync(url, new { sectionKey = "BD1", sectionName = "一标段" }, new { sectionKey = "BD2", sectionName = "二标段" });
        Assert.Equal(Ids(sections), Ids(await GetAsync($"{url}/all")));
        await UpdateAndDeleteAsync(url, sections, new { sectionKey = "BD1", sectionName = "一标段（改）" });
    }

    /// <summary>
    /// Posts the inputs in order and returns the created nodes in the same order; the index-based
    /// checks that follow rely on it.
    /// </summary>
    private async Task<JsonNode[]> CreateAndReadAsync(string url, params object[] inputs)
    {
        var created = new List<JsonNode>();
        foreach (var input in inputs)
        {
            var node = await PostAsync(url, input);
            // The check compares exact strings, so the response may carry no fields besides the
            // input's and the id, and must list them in the input's order.
            Assert.Equal(WithoutId(input), WithoutId(node));
            // Reading the record by id must give exactly the same JSON text as the create
            // response.
            Assert.Equal(node.ToJsonString(), (await GetAsync($"{url}/{node["id"]}")).ToJsonString());
            created.Add(node);
        }
        return created.ToArray();
    }

    /// <summary>Pages through the two, changes the first, deletes the second.</summary>
    private async Task UpdateAndDeleteAsync(string url, JsonNode[] created, object changed)
    {
        // With skipCount=1 and maxResultCount=1 over two records, the page holds only the second
        // record, while totalCount still counts both.
        var page = await GetAsync($"{url}?skipCount=1&maxResultCount=1");
        Assert.Equal(2, (int)page["totalCount"]!);
        Assert.Equal(Ids(created[1]), Ids(page));

        await ReadAsync(await Client.PutAsJsonAsync($"{url}/{created[0]["id"]}", changed));
        // The read-back record must equal the change field for field, so the update replaces every
        // sent field and adds nothing else.
        Assert.Equal(WithoutId(changed), WithoutId(await GetAsync($"{url}/{created[0]["id"]}")));

        (await Client.DeleteAsync($"{url}/{created[1]["id"]}")).EnsureSuccessStatusCode();
        // A deleted id must answer 404 rather than an empty success.
        Assert.Equal(HttpStatusCode.NotFound, (await Client.GetAsync($"{url}/{created[1]["id"]}")).StatusCode);
    }

    /// <summary>
    /// Remove does nothing when there is no id, so inputs without one compare as they are.
    /// </summary>
    private static string WithoutId(object value)
    {
        var node = JsonSerializer.SerializeToNode(value)!.AsObject();
        node.Remove("id");
        return node.ToJsonString();
    }
}
