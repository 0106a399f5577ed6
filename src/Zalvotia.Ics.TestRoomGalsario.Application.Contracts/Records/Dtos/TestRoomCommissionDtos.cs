/*
 * Commission data shapes. One base holds every field of a commission, with dates and counts kept
 * as text. Its SampleInfoList nests each sample's test items and each item's classifications and
 * results. Create and update inputs add nothing to the base, and the read shape adds the Guid key.
 * The stored TestRoomCommission inherits the same base, so a property added here is also stored
 * and mapped. Two small inputs cover list filtering and report attachment.
 */
using System;
using System.Collections.Generic;
using Zalvotia.Ics.TestRoomGalsario.Enums;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.TestRoomGalsario.Records.Dtos;

/// <summary>
/// Create and update copy every property here onto the stored record. An update therefore replaces
/// all fields but the key, and a text field the client leaves null is stored as null.
/// </summary>
public class TestRoomCommissionCreateOrUpdateDtoBase
{
    public string? AcceptorSign { get; set; }
    public string? AgencyAddress { get; set; }
    public string? AgencyContactsPhone { get; set; }
    public string? ConstructionCompany { get; set; }
    public string? ContactsPhone { get; set; }
    public string? ContractNumber { get; set; }
    public int DataType { get; set; }
    public string? DisposalAfterInspection { get; set; }
    public string? EntrustCompany { get; set; }
    /// <summary>
    /// Plain text; GetDefaultAsync fills it as yyyy-MM-dd from the local clock.
    /// </summary>
    public string? EntrustDate { get; set; }
    /// <summary>
    /// GetNewEntrustNumberAsync proposes values of the form contract number, hyphen, three-digit
    /// sequence.
    /// </summary>
    public string? EntrustNumber { get; set; }
    public string? EntrustPerson { get; set; }
    /// <summary>
    /// GetDefaultAsync fills it as the local yyyyMMdd date plus a three-digit number one above the
    /// highest already saved with that date prefix.
    /// </summary>
    public string? EntrustSerialNumber { get; set; }
    public string? EntrustTitle { get; set; }
    public string? JudgmentCriteria { get; set; }
    public string? MortarType { get; set; }
    public string? PrincipalPromise { get; set; }
    public string? ProjectName { get; set; }
    public string? ProjectNumber { get; set; }
    public string? Remark { get; set; }
    /// <summary>
    /// Empty until SubmitReportAsync assigns BG plus yyyyMMdd plus a three-digit sequence; update
    /// inputs can also overwrite it.
    /// </summary>
    public string? ReportNumber { get; set; }
    public string? SampleStatus { get; set; }
    public string? SamplingCount { get; set; }
    public string? SamplingDate { get; set; }
    public string? SamplingLocation { get; set; }
    public string? SampleTitle { get; set; }
    public string? SectionKey { get; set; }
    public string? SubmissionSign { get; set; }
    public string? TestCategory { get; set; }
    public string? TestCompanyName { get; set; }
    public List<string>? TestItem { get; set; }
    public string? TesterPartyPromise { get; set; }
    public string? TestingBasis { get; set; }
    /// <summary>
    /// Commission type; list queries filter on it when the list input gives one.
    /// </summary>
    public TestRoomCommissionType Type { get; set; }
    public string? WitnessCompany { get; set; }
    public string? WitnessPerson { get; set; }
    public string? WitnessSign { get; set; }
    public string? MortarCompanyName { get; set; }
    public string? TestDate { get; set; }
    public string? TestEquipment { get; set; }
    public string? IssuanceDate { get; set; }
    public string? TestConclusion { get; set; }
    public string? FilePath { get; set; }
    public string? FileName { get; set; }
    /// <summary>
    /// UpdateReportAsync changes only this pair and leaves every other field as stored.
    /// </summary>
    public string? ReportFilePath { get; set; }
    public string? ReportFileName { get; set; }
    /// <summary>
    /// Stored as one JSON value on the commission row, together with each sample's test items and
    /// classifications; starts empty rather than null.
    /// </summary>
    public List<TestRoomCommissionSampleInfoDto> SampleInfoList { get; set; } = [];
}

public class CreateTestRoomCommissionDto : TestRoomCommissionCreateOrUpdateDtoBase { }

public class UpdateTestRoomCommissionDto : TestRoomCommissionCreateOrUpdateDtoBase { }

/// <summary>
/// Read shape. Create and update inputs lack Id, so mapping them never touches the key; a new
/// record gets its key when it is added to the context.
/// </summary>
public class TestRoomCommissionDto : TestRoomCommissionCreateOrUpdateDtoBase
{
    public Guid Id { get; set; }
}

public class TestRoomCommissionGetListInput : PagedResultRequestDto
{
    /// <summary>
    /// Null lists commissions of every type; a value keeps only those of that type.
    /// </summary>
    public TestRoomCommissionType? Type { get; set; }
}

/// <summary>
/// Input of UpdateReportAsync, which copies just these two fields.
/// </summary>
public class UpdateReportTestRoomCommissionDto
{
    public string? ReportFilePath { get; set; }
    public string? ReportFileName { get; set; }
}

/// <summary>
/// 试样
/// </summary>
public class TestRoomCommissionSampleInfoDto
{
    /// <summary>
    /// Samples are complex values inside the commission's JSON, with no key of their own; OrderNum
    /// is stored as the client sends it.
    /// </summary>
    public int OrderNum { get; set; }
    public string? AgeGroup { get; set; }
    public string? BreedGrade { get; set; }
    public string? CementStrengthLevel { get; set; }
    public string? Consistency { get; set; }
    public string? DateManufacture { get; set; }
    public string? DesignLevel { get; set; }
    public string? EngineeringStructuralPart { get; set; }
    public string? FactoryBatchNumber { get; set; }
    public string? FurnaceNumber { get; set; }
    public string? MaintenanceMethod { get; set; }
    public string? MixProportion { get; set; }
    public string? PressureSurfaceLength { get; set; }
    public string? ProductionCompany { get; set; }
    public string? RepresentNumber { get; set; }
    public string? SampleAmount { get; set; }
    public string? SampleMark { get; set; }
    public string? SampleName { get; set; }
    public string? SampleNumber { get; set; }
    public string? SampleSpecifications { get; set; }
    public string? SampleType { get; set; }
    public string? SandFinenessDegree { get; set; }
    public string? Slump { get; set; }
    public string? StoneTypeParticleSize { get; set; }
    public string? WeldingMethod { get; set; }
    public string? Size { get; set; }
    /// <summary>
    /// May be null; EF stores each item with its classification list nested inside the same JSON
    /// value.
    /// </summary>
    public List<TestRoomCommissionSampleInfoTestItemDto>? TestItemList { get; set; }
}

/// <summary>
/// 试样的检测项目
/// </summary>
public class TestRoomCommissionSampleInfoTestItemDto
{
    /// <summary>
    /// This and the ClassificationId Guid below are plain stored values inside the JSON, not keys
    /// EF tracks.
    /// </summary>
    public Guid InfoId { get; set; }
    public string? TestItemCode { get; set; }
    public string? TestItemName { get; set; }
    public List<TestRoomCommissionTestClassificationDto>? TestClassificationList { get; set; }
}

/// <summary>
/// 检测分类及结果
/// </summary>
public class TestRoomCommissionTestClassificationDto
{
    public Guid ClassificationId { get; set; }
    public string? Code { get; set; }
    public string? AttainDesignLevel { get; set; }
    public string? AvgDetectionResult { get; set; }
    public string? Coefficient { get; set; }
    public string? DetectionResult { get; set; }
    public string? RepresentativeValues { get; set; }
    public string? SingleItemJudgment { get; set; }
    public string? StandardRequirements { get; set; }
    public string? TestClassification { get; set; }
}
