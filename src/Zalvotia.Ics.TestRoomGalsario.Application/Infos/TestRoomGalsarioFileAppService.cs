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
        var file = Path.Combine(configuration["TestRoomGalsario:FilesFolder"] ?? "Files", path.TrimStart('/', '\\'));
        return File.Exists(file) ? await File.ReadAllBytesAsync(file) : null;
    }
}
