/*
 * Commission service contract: Guid-keyed CRUD plus report attachment and submission, a prefilled
 * draft for a type, and proposals for new serial and entrust numbers.
 */
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.TestRoomGalsario.Enums;
using Zalvotia.Ics.TestRoomGalsario.Records.Dtos;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.TestRoomGalsario.Records;

public interface ITestRoomCommissionAppService : ICrudAppService<TestRoomCommissionDto, Guid, TestRoomCommissionGetListInput,
    CreateTestRoomCommissionDto, UpdateTestRoomCommissionDto>
{
    Task<TestRoomCommissionDto> UpdateReportAsync(Guid id, UpdateReportTestRoomCommissionDto input);

    /// <summary>
    /// Returns the report number, assigning one first if the record has none.
    /// </summary>
    Task<string> SubmitReportAsync(Guid id);

    Task<TestRoomCommissionDto> GetDefaultAsync(TestRoomCommissionType type);

    Task<string> GetNewEntrustSerialNumberAsync();

    Task<string?> GetNewEntrustNumberAsync(string? contractNumber);
}
