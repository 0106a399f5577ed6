/*
 * Test item catalogue service on the shared CRUD base; paged lists and GetAllListAsync(type) both
 * narrow the items to one commission type.
 */
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Zalvotia.Ics.TestRoomGalsario.EntityFrameworkCore;
using Zalvotia.Ics.TestRoomGalsario.Enums;
using Zalvotia.Ics.TestRoomGalsario.Records.Dtos;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.TestRoomGalsario.Records;

/// <summary>
/// 委托检测（实验室）-委托任务检测项目 服务
/// </summary>
public class TestRoomCommissionTestItemAppService(TestRoomGalsarioDbContext dbContext, IMapper objectMapper) :
    TestRoomGalsarioCrudAppService<TestRoomCommissionTestItem, TestRoomCommissionTestItemDto, TestRoomCommissionTestItemGetListInput,
        CreateTestRoomCommissionTestItemDto, UpdateTestRoomCommissionTestItemDto>(dbContext, objectMapper),
    ITestRoomCommissionTestItemAppService
{
    public async Task<ListResultDto<TestRoomCommissionTestItemDto>> GetAllListAsync(TestRoomCommissionType type)
    {
        // Adds a type filter beside the base's parameterless GetAllListAsync, which still lists
        // every item.
        return new ListResultDto<TestRoomCommissionTestItemDto>(await MapListAsync(DbContext.TestItems.Where(x => x.Type == type)));
    }

    protected override IQueryable<TestRoomCommissionTestItem> CreateFilteredQuery(TestRoomCommissionTestItemGetListInput input)
    {
        // A null Type keeps every item; otherwise only items of that type are counted and paged.
        return input.Type == null ? DbContext.TestItems : DbContext.TestItems.Where(x => x.Type == input.Type);
    }
}
