using Zalvotia.Ics.TestRoomGalsario.Infos;
using Zalvotia.Ics.TestRoomGalsario.Infos.Dtos;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.AspNetCore.Mvc;

namespace Zalvotia.Ics.TestRoomGalsario.Infos;

/// <summary>
/// 委托检测（实验室）-标段表 控制器
/// </summary>
[RemoteService(Name = "TestRoomGalsario")]
[Route("/api/ics/test-room-galsario/infos/section")]
public class TestRoomCommissionSectionController :
    TestRoomGalsarioController,
    ITestRoomCommissionSectionAppService
{
    /// <summary>
    /// Each action hands its arguments to this service as they are. The controller adds no
    /// filtering, mapping or error handling of its own.
    /// </summary>
    private readonly ITestRoomCommissionSectionAppService _service;

    /// <summary>
    /// 构造方法
    /// </summary>
    /// <param name="service">服务接口 - ITestRoomCommissionSectionAppService</param>
    public TestRoomCommissionSectionController(ITestRoomCommissionSectionAppService service)
    {
        _service = service;
    }

    /// <summary>
    /// 新增
    /// </summary>
    /// <param name="input">新增Dto - TestRoomCommissionSectionDto</param>
    /// <returns>返回查看Dto - TestRoomCommissionSectionDto</returns>
    [HttpPost]
    [Route("")]
    public virtual async Task<TestRoomCommissionSectionDto> CreateAsync(CreateTestRoomCommissionSectionDto input)
    {
        return await _service.CreateAsync(input);
    }

    /// <summary>
    /// 更新
    /// </summary>
    /// <param name="id">id - GUID</param>
    /// <param name="input">修改Dto - TestRoomCommissionSectionDto</param>
    /// <returns>返回查看Dto - TestRoomCommissionSectionDto</returns>
    [HttpPut]
    [Route("{id}")]
    public virtual async Task<TestRoomCommissionSectionDto> UpdateAsync(Guid id, UpdateTestRoomCommissionSectionDto input)
    {
        // The route id and the body input are passed side by side. Nothing here checks that they
        // describe the same section.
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
    /// <returns>返回查看Dto - TestRoomCommissionSectionDto</returns>
    [HttpGet]
    [Route("{id}")]
    public virtual async Task<TestRoomCommissionSectionDto> GetAsync(Guid id)
    {
        // The literal route "all" takes precedence over "{id}", so GET .../section/all is handled
        // by GetAllListAsync rather than by this action.
        return await _service.GetAsync(id);
    }

    /// <summary>
    /// 查询
    /// </summary>
    /// <param name="input">查询条件Dto - TestRoomCommissionSectionGetListInput</param>
    /// <returns>返回查看Dto集合 - TestRoomCommissionSectionDto</returns>
    [HttpGet]
    [Route("")]
    public virtual async Task<PagedResultDto<TestRoomCommissionSectionDto>> GetListAsync(TestRoomCommissionSectionGetListInput input)
    {
        return await _service.GetListAsync(input);
    }

    /// <summary>
    /// 获取所有列表 - 用于下拉框
    /// </summary>
    /// <returns>集合 - TestRoomCommissionSectionDto</returns>
    [HttpGet]
    [Route("all")]
    public async Task<ListResultDto<TestRoomCommissionSectionDto>> GetAllListAsync()
    {
        // Unpaged: every section is returned in one response for a drop-down list, while
        // GetListAsync returns pages.
        return await _service.GetAllListAsync();
    }
}
