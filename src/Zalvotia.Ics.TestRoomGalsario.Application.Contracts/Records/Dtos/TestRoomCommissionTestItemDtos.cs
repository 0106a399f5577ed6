/*
 * Test item catalogue shapes: each item is a code and a name under a commission type. Create and
 * update share the base, and the read shape adds the Guid key. A null list Type means every type.
 */
using System;
using Zalvotia.Ics.TestRoomGalsario.Enums;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.TestRoomGalsario.Records.Dtos;

public class TestRoomCommissionTestItemCreateOrUpdateDtoBase
{
    public TestRoomCommissionType Type { get; set; }
    public string? Code { get; set; }
    public string? Name { get; set; }
}

public class CreateTestRoomCommissionTestItemDto : TestRoomCommissionTestItemCreateOrUpdateDtoBase { }

public class UpdateTestRoomCommissionTestItemDto : TestRoomCommissionTestItemCreateOrUpdateDtoBase { }

public class TestRoomCommissionTestItemDto : TestRoomCommissionTestItemCreateOrUpdateDtoBase
{
    public Guid Id { get; set; }
}

public class TestRoomCommissionTestItemGetListInput : PagedResultRequestDto
{
    public TestRoomCommissionType? Type { get; set; }
}
