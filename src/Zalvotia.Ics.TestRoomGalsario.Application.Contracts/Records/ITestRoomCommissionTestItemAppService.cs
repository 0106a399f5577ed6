/*
 * Test item service contract: Guid-keyed CRUD with type-filtered paging, plus GetAllListAsync,
 * which lists every item of one commission type without paging.
 */
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.TestRoomGalsario.Enums;
using Zalvotia.Ics.TestRoomGalsario.Records.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.TestRoomGalsario.Records;

public interface ITestRoomCommissionTestItemAppService : ICrudAppService<TestRoomCommissionTestItemDto, Guid,
    TestRoomCommissionTestItemGetListInput, CreateTestRoomCommissionTestItemDto, UpdateTestRoomCommissionTestItemDto>
{
    Task<ListResultDto<TestRoomCommissionTestItemDto>> GetAllListAsync(TestRoomCommissionType type);
}
