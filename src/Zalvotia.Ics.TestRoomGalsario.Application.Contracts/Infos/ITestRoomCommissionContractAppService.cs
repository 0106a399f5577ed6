/*
 * Contract service contract: the standard Guid-keyed CRUD over contract DTOs with paged listing,
 * plus GetAllListAsync, which returns the contracts in one unpaged list.
 */
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.TestRoomGalsario.Infos.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.TestRoomGalsario.Infos;

public interface ITestRoomCommissionContractAppService : ICrudAppService<TestRoomCommissionContractDto, Guid,
    TestRoomCommissionContractGetListInput, CreateTestRoomCommissionContractDto, UpdateTestRoomCommissionContractDto>
{
    Task<ListResultDto<TestRoomCommissionContractDto>> GetAllListAsync();
}
