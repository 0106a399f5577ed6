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
/// 委托检测（实验室）-合同表 控制器
/// </summary>
[RemoteService(Name = "TestRoomGalsario")]
[Route("/api/ics/test-room-galsario/infos/contract")]
public class TestRoomCommissionContractController :
    TestRoomGalsarioController,
    ITestRoomCommissionContractAppService
{
    /// <summary>
    /// Every action forwards to this service and returns its result unchanged. Checks, paging and
    /// errors therefore come from the service, not from this controller.
    /// </summary>
    private readonly ITestRoomCommissionContractAppService _service;

    /// <summary>
    /// 构造方法
    /// </summary>
    /// <param name="service">服务接口 - ITestRoomCommissionContractAppService</param>
    public TestRoomCommissionContractController(ITestRoomCommissionContractAppService service)
    {
        _service = service;
    }

    /// <summary>
    /// 新增
    /// </summary>
    /// <param name="input">新增Dto - TestRoomCommissionContractDto</param>
    /// <returns>返回查看Dto - TestRoomCommissionContractDto</returns>
    [HttpPost]
    [Route("")]
    public virtual async Task<TestRoomCommissionContractDto> CreateAsync(CreateTestRoomCommissionContractDto input)
    {
        return await _service.CreateAsync(input);
    }

    /// <summary>
    /// 更新
    /// </summary>
    /// <param name="id">id - GUID</param>
    /// <param name="input">修改Dto - TestRoomCommissionContractDto</param>
    /// <returns>返回查看Dto - TestRoomCommissionContractDto</returns>
    [HttpPut]
    [Route("{id}")]
    public virtual async Task<TestRoomCommissionContractDto> UpdateAsync(Guid id, UpdateTestRoomCommissionContractDto input)
    {
        // The id comes from the route and the input from the request body. Both go to the service,
        // and this controller does not compare them.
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
    /// <returns>返回查看Dto - TestRoomCommissionContractDto</returns>
    [HttpGet]
    [Route("{id}")]
    public virtual async Task<TestRoomCommissionContractDto> GetAsync(Guid id)
    {
        // In ASP.NET Core routing a literal segment beats a parameter, so GET .../contract/all
        // reaches GetAllListAsync and never this action.
        return await _service.GetAsync(id);
    }

    /// <summary>
    /// 查询
    /// </summary>
    /// <param name="input">查询条件Dto - TestRoomCommissionContractGetListInput</param>
    /// <returns>返回查看Dto集合 - TestRoomCommissionContractDto</returns>
    [HttpGet]
    [Route("")]
    public virtual async Task<PagedResultDto<TestRoomCommissionContractDto>> GetListAsync(TestRoomCommissionContractGetListInput input)
    {
        return await _service.GetListAsync(input);
    }

    /// <summary>
    /// 获取所有列表 - 用于下拉框
    /// </summary>
    /// <returns>集合 - TestRoomCommissionContractDto</returns>
    [HttpGet]
    [Route("all")]
    public async Task<ListResultDto<TestRoomCommissionContractDto>> GetAllListAsync()
    {
        // Returns every contract with no paging, unlike GetListAsync, to fill a drop-down list.
        // The list grows with the table.
        return await _service.GetAllListAsync();
    }
}
