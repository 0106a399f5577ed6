/*
 * Builds a downloadable PDF for one commission record. The record is loaded, samples without a
 * sample number are dropped, and the DTO is mapped to a PDF view model. Two templates are rendered
 * in turn: first the test-item fragment, whose HTML is stored on the view model, then the main
 * page template, which receives that same view model. iText converts the HTML into an in-memory
 * PDF, and the route's type segment decides the templates, the page orientation and the file name.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Zalvotia.Ics.TestRoomGalsario.Records.Dtos;
using Zalvotia.Ics.TestRoomGalsario.Records.ViewModels;
using iText.Commons.Utils;
using iText.Html2pdf;
using iText.Kernel.Geom;
using iText.Kernel.Pdf;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.TextTemplating;

namespace Zalvotia.Ics.TestRoomGalsario.Records;

[RemoteService(true, Name = "TestRoomGalsario")]
[Route("/api/test-room-galsario/records/pdf")]
public class PdfController : TestRoomGalsarioController
{
    private readonly ITestRoomCommissionAppService _service;

    /// <summary>
    /// These services are resolved from LazyServiceProvider on each property access rather than
    /// injected through the constructor, and GetRequiredService throws if one is not registered.
    /// </summary>
    private IConfiguration Configuration => LazyServiceProvider.GetRequiredService<IConfiguration>();
    private ITemplateRenderer TemplateRenderer => LazyServiceProvider.GetRequiredService<ITemplateRenderer>();
    private ITestRoomCommissionTestItemAppService TestItemAppService =>LazyServiceProvider.GetRequiredService<ITestRoomCommissionTestItemAppService>();

    public PdfController(ITestRoomCommissionAppService service)
    {
        _service = service;
    }


    [HttpGet]
    [Route("{type}/{id}")]
    public virtual async Task<IActionResult> GetRecordAsync([FromRoute] Guid id, [FromRoute] string type)
    {
        TestRoomCommissionDto dto = await _service.GetAsync(id);

        // Filtering happens before mapping, so the view model and both templates see only samples
        // with a non-blank sample number.
        dto.SampleInfoList = dto.SampleInfoList.Where(s => !(s.SampleNumber == null || s.SampleNumber.IsNullOrWhiteSpace()))
            .ToList();

        TestRoomCommissionPdfViewModel viewmodel = ObjectMapper.Map<TestRoomCommissionDto, TestRoomCommissionPdfViewModel>(dto);

        //检测项目模板
        ListResultDto<TestRoomCommissionTestItemDto> dtos = await TestItemAppService.GetAllListAsync(dto.Type);
        
        // These are the names of every test item defined for the commission's Type, not only the
        // items chosen on its samples.
        viewmodel.AllTestItemList = dtos.Items.Select(s=>s.Name).ToList();


        // This must run before the main template is rendered, because the main template gets the
        // same view model and can read TestItemHtml from it.
        viewmodel.TestItemHtml = await TemplateRenderer.RenderAsync(
            $"{type}_TestItem",
            viewmodel
        );

        string html = await TemplateRenderer.RenderAsync(
            $"{type}_{dto.Type}",
            viewmodel
        );

        // This is the base URI for relative resources in the HTML. It is the parent directory URI
        // of the configured path, or of "./Templates/Html/" when the key is unset.
        string contentRootPath = FileUtil.GetParentDirectoryUri(
            new FileInfo(Configuration["TestRoomGalsario:Templates:Html"] ?? "./Templates/Html/"));

        ConverterProperties converterProperties = new ConverterProperties().SetBaseUri(contentRootPath);


        using MemoryStream ms = new MemoryStream();
        PdfDocument pdfDocument = new PdfDocument(new PdfWriter(ms));
        // A4 is 595×842 points, so swapping height and width gives a 842×595 landscape page for
        // reports.
        PageSize pageSize = type == "Report" ? new PageSize(PageSize.A4.GetHeight(),PageSize.A4.GetWidth()) : PageSize.A4;

        pdfDocument.SetDefaultPageSize(pageSize);

        // The conversion writes the whole PDF into ms, so it must finish before the bytes are read
        // below.
        HtmlConverter.ConvertToPdf(html, pdfDocument, converterProperties);
        string outFileName = type == "Report" ? dto.SampleTitle : dto.EntrustTitle;
        
        byte[] bytes = await ms.GetAllBytesAsync();
        // The name is the chosen title plus the server's local time as yyyyMMddHHmmss, for example
        // "{title}_yyyyMMddHHmmss.pdf".
        return File(bytes, "application/pdf", $"{outFileName}_{DateTime.Now:yyyyMMddHHmmss}.pdf");

    }
}
