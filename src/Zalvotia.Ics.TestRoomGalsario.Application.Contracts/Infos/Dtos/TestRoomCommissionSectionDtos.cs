/*
 * Data shapes for commission sections. Create and update inputs share the section key and name
 * from one base. The read shape adds the Guid key, and the list input carries only paging.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.TestRoomGalsario.Infos.Dtos;

public class TestRoomCommissionSectionCreateOrUpdateDtoBase
{
    public string? SectionKey { get; set; }
    public string? SectionName { get; set; }
}

public class CreateTestRoomCommissionSectionDto : TestRoomCommissionSectionCreateOrUpdateDtoBase { }

public class UpdateTestRoomCommissionSectionDto : TestRoomCommissionSectionCreateOrUpdateDtoBase { }

public class TestRoomCommissionSectionDto : TestRoomCommissionSectionCreateOrUpdateDtoBase
{
    public Guid Id { get; set; }
}

public class TestRoomCommissionSectionGetListInput : PagedResultRequestDto { }
