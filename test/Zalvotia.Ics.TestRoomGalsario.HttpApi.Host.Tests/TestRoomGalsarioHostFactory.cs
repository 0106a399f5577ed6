/*
 * Starts the real host with its connection string and files folder pointed at a new temporary
 * SQLite file and directory, unique to each factory instance.
 */
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;

namespace Zalvotia.Ics.TestRoomGalsario;

/// <summary>The real host, on a fresh SQLite file and files folder.</summary>
public class TestRoomGalsarioHostFactory : WebApplicationFactory<Program>
{
    public string DatabaseFile { get; } = Path.Combine(Path.GetTempPath(), $"test-room-galsario-{Guid.NewGuid():N}.db");

    /// <summary>
    /// The folder is created along with the factory, so tests can write files into it before making
    /// any request.
    /// </summary>
    public string FilesFolder { get; } = Directory.CreateTempSubdirectory("test-room-galsario-files").FullName;

    protected override void ConfigureWebHost(IWebHostBuilder builder)
    {
        builder.UseSetting("ConnectionStrings:Default", $"Data Source={DatabaseFile}");
        builder.UseSetting("TestRoomGalsario:FilesFolder", FilesFolder);
    }
}
