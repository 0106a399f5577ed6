using Zalvotia.Ics.TestRoomGalsario.Records;
using Zalvotia.Ics.TestRoomGalsario.Records.Dtos;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.AspNetCore.Mvc;
using Zalvotia.Ics.TestRoomGalsario.Enums;

namespace Zalvotia.Ics.TestRoomGalsario.Records;

/// <summary>
/// 委托检测（实验室）-委托任务检测项目表 控制器
/// </summary>
[RemoteService(Name = "TestRoomGalsario")]
[Route("/api/ics/test-room-galsario/records/commission-test-item")]
public class TestRoomCommissionTestItemController :
    TestRoomGalsarioController,
    ITestRoomCommissionTestItemAppService
{
    /// <summary>
    /// This controller holds no state beyond this service. Every action awaits it and returns its
    /// result unchanged.
    /// </summary>
    private readonly ITestRoomCommissionTestItemAppService _service;

    /// <summary>
    /// 构造方法
    /// </summary>
    /// <param name="service">服务接口 - ITestRoomCommissionTestItemAppService</param>
    public TestRoomCommissionTestItemController(ITestRoomCommissionTestItemAppService service)
    {
        _service = service;
    }

    /// <summary>
    /// 新增
    /// </summary>
    /// <param name="input">新增Dto - TestRoomCommissionTestItemDto</param>
    /// <returns>返回查看Dto - TestRoomCommissionTestItemDto</returns>
    [HttpPost]
    [Route("")]
    public virtual async Task<TestRoomCommissionTestItemDto> CreateAsync(CreateTestRoomCommissionTestItemDto input)
    {
        return await _service.CreateAsync(input);
    }

    /// <summary>
    /// 更新
    /// </summary>
    /// <param name="id">id - GUID</param>
    /// <param name="input">修改Dto - TestRoomCommissionTestItemDto</param>
    /// <returns>返回查看Dto - TestRoomCommissionTestItemDto</returns>
    [HttpPut]
    [Route("{id}")]
    public virtual async Task<TestRoomCommissionTestItemDto> UpdateAsync(Guid id, UpdateTestRoomCommissionTestItemDto input)
    {
        // The id is bound from the route and the input from the body. Both are handed on without
        // any check between them.
        return await _service.UpdateAsync(id, input);
    }

    /// <summary>
    /// 删除
    /// </summary>
    /// <param name="id">id - GUID</param>
    [HttpDelete]
    [Route("{id}")]
    public virtual async Task DeleteAsync(Guid id)
    {
        await _service.DeleteAsync(id);
    }

    /// <summary>
    /// 查看
    /// </summary>
    /// <param name="id">id - GUID</param>
    /// <returns>返回查看Dto - TestRoomCommissionTestItemDto</returns>
    [HttpGet]
    [Route("{id}")]
    public virtual async Task<TestRoomCommissionTestItemDto> GetAsync(Guid id)
    {
        // A GET to .../commission-test-item/all matches the literal "all" route before "{id}", so
        // this action never receives "all" as an id.
        return await _service.GetAsync(id);
    }

    /// <summary>
    /// 查询
    /// </summary>
    /// <param name="input">查询条件Dto - TestRoomCommissionTestItemGetListInput</param>
    /// <returns>返回查看Dto集合 - TestRoomCommissionTestItemDto</returns>
    [HttpGet]
    [Route("")]
    public virtual async Task<PagedResultDto<TestRoomCommissionTestItemDto>> GetListAsync(TestRoomCommissionTestItemGetListInput input)
    {
        return await _service.GetListAsync(input);
    }

    /// <summary>
    /// 获取所有列表 - 用于下拉框
    /// </summary>
    /// <param name="type">委托检测类型 - TestRoomCommissionType</param>
    /// <returns>集合 - TestRoomCommissionTestItemDto</returns>
    [HttpGet]
    [Route("all")]
    public async Task<ListResultDto<TestRoomCommissionTestItemDto>> GetAllListAsync(TestRoomCommissionType type)
    {
        // Type is not in the route, so it is bound from the query string, for example
        // .../all?type=... ASP.NET Core accepts an enum name or its number there.
        return await _service.GetAllListAsync(type);
    }
}
