/*
 * Declares an application service that hands back the raw bytes of a file named by its path.
 */
using System.Threading.Tasks;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.TestRoomGalsario.Infos;

public interface ITestRoomGalsarioFileAppService : IApplicationService
{
    /// <summary>
    /// 读取文件内容，文件不存在时返回 null
    /// </summary>
    Task<byte[]?> GetBytesAsync(string path);
}
