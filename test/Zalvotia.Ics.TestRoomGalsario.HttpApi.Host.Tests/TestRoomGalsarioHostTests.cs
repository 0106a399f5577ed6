/*
 * Gives test classes an HTTP client on the shared host, plus helpers that parse JSON responses and
 * fail with the status code and body when a request does not succeed.
 */
using System.Net.Http.Json;
using System.Text.Json.Nodes;
using Xunit;

namespace Zalvotia.Ics.TestRoomGalsario;

/// <summary>One real host and database per test class.</summary>
public abstract class TestRoomGalsarioHostTests(TestRoomGalsarioHostFactory factory) : IClassFixture<TestRoomGalsarioHostFactory>
{
    protected const string Api = "/api/ics/test-room-galsario";
    protected readonly HttpClient Client = factory.CreateClient();

    protected async Task<JsonNode> GetAsync(string url) => await ReadAsync(await Client.GetAsync(url));

    protected async Task<JsonNode> PostAsync(string url, object? input) => await ReadAsync(await Client.PostAsJsonAsync(url, input));

    protected static async Task<JsonNode> ReadAsync(HttpResponseMessage response)
    {
        // The body is read here only to build the failure message, and is read again below for
        // parsing.
        Assert.True(response.IsSuccessStatusCode, $"{(int)response.StatusCode}: {await response.Content.ReadAsStringAsync()}");
        return JsonNode.Parse(await response.Content.ReadAsStringAsync())!;
    }

    /// <summary>
    /// A list or page adds the ids from its items array, and any other node adds its own id; all of
    /// them are joined in order, so a page of records a and b gives "a,b".
    /// </summary>
    protected static string Ids(params JsonNode[] nodes) =>
        string.Join(",", nodes.SelectMany(node => node["items"]?.AsArray().ToArray() ?? [node]).Select(node => node!["id"]));
}
