/*
 * Reads a file's bytes from the configured files folder, or gives null when the path resolves
 * outside that folder or no such file exists.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.TestRoomGalsario.Infos;

/// <summary>
/// 委托检测（实验室）-文件 服务：读取 TestRoomGalsario:FilesFolder 下的文件
/// </summary>
public class TestRoomGalsarioFileAppService(IConfiguration configuration) : ApplicationService, ITestRoomGalsarioFileAppService
{
    public async Task<byte[]?> GetBytesAsync(string path)
    {
        var folder = Path.GetFullPath((configuration["TestRoomGalsario:FilesFolder"] ?? "Files") + "/");
        // Leading slashes are trimmed so that Combine keeps the folder, and GetFullPath resolves
        // segments such as .. before the prefix check.
        var file = Path.GetFullPath(Path.Combine(folder, path.TrimStart('/', '\\')));
        return file.StartsWith(folder, StringComparison.Ordinal) && File.Exists(file) ? await File.ReadAllBytesAsync(file) : null;
    }
}
