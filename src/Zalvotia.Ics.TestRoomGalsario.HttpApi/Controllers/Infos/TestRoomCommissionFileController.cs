/*
 * Streams a stored file back for download. It reads the file's bytes by path through the file app
 * service and picks a content type from the extension of the given name.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.AspNetCore.Mvc;

namespace Zalvotia.Ics.TestRoomGalsario.Infos;

[RemoteService(Name = "TestRoomGalsario")]
[Route("/api/ics/test-room-galsario/infos/file")]
public class TestRoomCommissionFileController : TestRoomGalsarioController
{
    private ITestRoomGalsarioFileAppService Service => LazyServiceProvider.GetRequiredService<ITestRoomGalsarioFileAppService>();

    [HttpGet]
    [Route("down")]
    public async virtual Task<IActionResult> DownAsync(string path, string name)
    {
        try
        {
            byte[] bytes = await Service.GetBytesAsync(path);

            // Example: "report.pdf" gives application/pdf. A name with no dot gives application/
            // followed by the whole name.
            string contentType = name.Split('.').Last() switch
            {
                "jpg" => "image/jpeg",
                "png" => "image/png",
                _ => $"application/{name.Split('.').Last()}"
            };
            return bytes != null ? File(bytes, contentType, name) : Content("empty");
        }
        catch (Exception)
        {
            // Any exception, including a null name reaching Split, ends in status 500 with no
            // body.
            return StatusCode(500);
        }
    }
}
