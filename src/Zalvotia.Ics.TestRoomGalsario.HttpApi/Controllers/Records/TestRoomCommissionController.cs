/*
 * Exposes the commission application service over HTTP under the
 * /api/ics/test-room-galsario/records/commission prefix. The controller implements the same
 * interface it wraps, and each method forwards its arguments unchanged to the injected service and
 * returns that service's task. It keeps no state besides that one reference. The routing
 * attributes alone decide which verb and path reach each operation.
 */
using Zalvotia.Ics.TestRoomGalsario.Enums;
using Zalvotia.Ics.TestRoomGalsario.Records.Dtos;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Volo.Abp;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.TestRoomGalsario.Records;

[RemoteService(true, Name = "TestRoomGalsario")]
[Route("/api/ics/test-room-galsario/records/commission")]
public class TestRoomCommissionController : TestRoomGalsarioController, ITestRoomCommissionAppService
{
    /// <summary>
    /// This is the implementation that receives every forwarded call; the controller itself adds no
    /// validation or mapping.
    /// </summary>
    private readonly ITestRoomCommissionAppService _service;

    public TestRoomCommissionController(ITestRoomCommissionAppService service)
    {
        _service = service;
    }

    /// <summary>
    /// 创建委托书
    /// </summary>
    [HttpPost]
    [Route("")]
    public virtual Task<TestRoomCommissionDto> CreateAsync(CreateTestRoomCommissionDto input)
    {
        return _service.CreateAsync(input);
    }

    /// <summary>
    /// 更新委托书
    /// </summary>
    [HttpPut]
    [Route("{id}")]
    public virtual Task<TestRoomCommissionDto> UpdateAsync(Guid id, UpdateTestRoomCommissionDto input)
    {
        return _service.UpdateAsync(id,input);
    }

    /// <summary>
    /// 删除委托书
    /// </summary>
    [HttpDelete]
    [Route("{id}")]
    public virtual Task DeleteAsync(Guid id)
    {
        return _service.DeleteAsync(id);
    }

    
    /// <summary>
    /// 根据委托书ID获取委托书数据
    /// </summary>
    [HttpGet]
    [Route("{id}")]
    public virtual Task<TestRoomCommissionDto> GetAsync(Guid id)
    {
        return _service.GetAsync(id);
    }

    /// <summary>
    /// 获取委托书列表
    /// </summary>
    [HttpGet]
    [Route("")]
    public virtual Task<PagedResultDto<TestRoomCommissionDto>> GetListAsync(TestRoomCommissionGetListInput input)
    {
        return _service.GetListAsync(input);
    }

    /// <summary>
    /// 替换报告
    /// </summary>
    [HttpPost]
    [Route("update-report")]
    public Task<TestRoomCommissionDto> UpdateReportAsync(Guid id,UpdateReportTestRoomCommissionDto input)
    {
        return _service.UpdateReportAsync(id,input);
    }

    /// <summary>
    /// 提交报告
    /// </summary>
    /// <param name="id">委托书Id</param>
    [HttpPost]
    [Route("submit-report")]
    public Task<string> SubmitReportAsync(Guid id)
    {
        return _service.SubmitReportAsync(id);
    }


    /// <summary>
    /// 获取默认委托书
    /// </summary>
    [HttpGet]
    [Route("default/{type}")]
    public Task<TestRoomCommissionDto> GetDefaultAsync(TestRoomCommissionType type)
    {
        return _service.GetDefaultAsync(type);
    }

    [HttpGet]
    [Route("new-entrust-serial-number")]
    public Task<string> GetNewEntrustSerialNumberAsync()
    {
        return _service.GetNewEntrustSerialNumberAsync();
    }

    [HttpGet]
    [Route("new-entrust-number")]
    public Task<string?> GetNewEntrustNumberAsync(string? contractNumber)
    {
        return _service.GetNewEntrustNumberAsync(contractNumber);
    }
}
