/*
 * Data shapes for commission contracts. Create and update inputs share the contract number and
 * project name from one base. The read shape adds the Guid key, and the list input carries only
 * paging.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.TestRoomGalsario.Infos.Dtos;

public class TestRoomCommissionContractCreateOrUpdateDtoBase
{
    public string? ContractNumber { get; set; }
    public string? ProjectName { get; set; }
}

public class CreateTestRoomCommissionContractDto : TestRoomCommissionContractCreateOrUpdateDtoBase { }

public class UpdateTestRoomCommissionContractDto : TestRoomCommissionContractCreateOrUpdateDtoBase { }

public class TestRoomCommissionContractDto : TestRoomCommissionContractCreateOrUpdateDtoBase
{
    public Guid Id { get; set; }
}

public class TestRoomCommissionContractGetListInput : PagedResultRequestDto { }
