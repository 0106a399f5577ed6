/*
 * Holds one sample's display fields for the PDF templates, plus lookup helpers that templates call
 * to pull a detection result, standard requirement, judgment or classification out of the nested
 * test-item list. Each helper takes the first test item whose code matches. It then picks a
 * classification either by position among those with a matching classification code or by raw
 * position in the whole list. A miss at any step returns a placeholder instead of throwing, so a
 * template can ask for cells that may not exist. Most misses return "--"; one overload returns a
 * single "-".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Zalvotia.Ics.TestRoomGalsario.Records.Dtos;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.TestRoomGalsario.Web.Pages.TestRoomGalsario.Records.TestRoomCommissionSampleInfo.ViewModels;

public class TestRoomCommissionSampleInfoViewModel
{
    /// <summary>
    /// Placeholder returned for missing values by FormatString and by most lookups.
    /// </summary>
    private const string EmptyString = "--";

    public int OrderNum { get; set; }

    [Display(Name = "TestRoomCommissionSampleInfoAgeGroup")]
    public string? AgeGroup { get; set; }

    [Display(Name = "TestRoomCommissionSampleInfoBreedGrade")]
    public string? BreedGrade { get; set; }

    [Display(Name = "TestRoomCommissionSampleInfoCementStrengthLevel")]
    public string? CementStrengthLevel { get; set; }

    [Display(Name = "TestRoomCommissionSampleInfoConsistency")]
    public string? Consistency { get; set; }

    /// <summary>
    /// Although it is marked as a date, the value is a string, and nothing in this class parses or
    /// formats it.
    /// </summary>
    [DataType(DataType.Date)]
    [Display(Name = "TestRoomCommissionSampleInfoDateManufacture")]
    public string DateManufacture { get; set; }

    [Display(Name = "TestRoomCommissionSampleInfoDesignLevel")]
    public string? DesignLevel { get; set; }

    [Display(Name = "TestRoomCommissionSampleInfoEngineeringStructuralPart")]
    public string? EngineeringStructuralPart { get; set; }

    [Display(Name = "TestRoomCommissionSampleInfoFactoryBatchNumber")]
    public string? FactoryBatchNumber { get; set; }

    [Display(Name = "TestRoomCommissionSampleInfoFurnaceNumber")]
    public string? FurnaceNumber { get; set; }

    [Display(Name = "TestRoomCommissionSampleInfoMaintenanceMethod")]
    public string? MaintenanceMethod { get; set; }

    [Display(Name = "TestRoomCommissionSampleInfoMixProportion")]
    public string? MixProportion { get; set; }

    [Display(Name = "TestRoomCommissionSampleInfoPressureSurfaceLength")]
    public string? PressureSurfaceLength { get; set; }

    [Display(Name = "TestRoomCommissionSampleInfoProductionCompany")]
    public string? ProductionCompany { get; set; }

    [Display(Name = "TestRoomCommissionSampleInfoRepresentNumber")]
    public string? RepresentNumber { get; set; }

    [Display(Name = "TestRoomCommissionSampleInfoSampleAmount")]
    public string? SampleAmount { get; set; }

    [Display(Name = "TestRoomCommissionSampleInfoSampleMark")]
    public string? SampleMark { get; set; }

    [Display(Name = "TestRoomCommissionSampleInfoSampleName")]
    public string SampleName { get; set; }

    [Display(Name = "TestRoomCommissionSampleInfoSampleNumber")]
    public string? SampleNumber { get; set; }

    [Display(Name = "TestRoomCommissionSampleInfoSampleSpecifications")]
    public string? SampleSpecifications { get; set; }

    [Display(Name = "TestRoomCommissionSampleInfoSampleType")]
    public string? SampleType { get; set; }

    [Display(Name = "TestRoomCommissionSampleInfoSandFinenessDegree")]
    public string? SandFinenessDegree { get; set; }

    [Display(Name = "TestRoomCommissionSampleInfoSlump")]
    public string? Slump { get; set; }

    [Display(Name = "TestRoomCommissionSampleInfoStoneTypeParticleSize")]
    public string? StoneTypeParticleSize { get; set; }

    [Display(Name = "TestRoomCommissionSampleInfoWeldingMethod")]
    public string? WeldingMethod { get; set; }

    [Display(Name = "TestRoomCommissionSampleInfoSize")]
    public string? Size { get; set; }

    /// <summary>
    /// Null means the sample has no test data; every lookup checks for this before searching.
    /// </summary>
    public List<TestRoomCommissionSampleInfoTestItemViewModel>? TestItemList { get; set; }


    /// <summary>
    /// Only null and "" become "--"; a whitespace-only string such as " " is returned unchanged
    /// because the check is IsNullOrEmpty.
    /// </summary>
    public string FormatString(string? s)
    {
        if (!string.IsNullOrEmpty(s))
        {
            return s;
        }

        return EmptyString;
    }

    /// <summary>
    /// Here index counts only the classifications whose Code matches. For example, with codes [A,
    /// B, A], code A and index 1 return the third entry's result, while index 2 returns "--". The
    /// index must be zero or more, and the result is returned as stored, without FormatString.
    /// </summary>
    public string GetDetectionResult(string testItemCode, string testClassificationCode, int index)
    {
        if (TestItemList != null)
        {
            // Only the first item with this code is used, so later items with the same code are
            // never read.
            TestRoomCommissionSampleInfoTestItemViewModel? x =
                TestItemList.FirstOrDefault(s => s.TestItemCode == testItemCode);

            if (x != null && x.TestClassificationList != null)
            {
                List<TestRoomCommissionTestClassificationViewModel> y = x.TestClassificationList
                    .Where(s => s.Code == testClassificationCode).ToList();

                if (index < y.Count)
                {
                    return y[index].DetectionResult;
                }
            }
        }

        return EmptyString;
    }

    /// <summary>
    /// Works like GetDetectionResult: it filters by classification code, picks by position among
    /// the matches, and returns the stored requirement unformatted.
    /// </summary>
    public string GetStandardRequirements(string testItemCode, string testClassificationCode, int index)
    {
        if (TestItemList != null)
        {
            TestRoomCommissionSampleInfoTestItemViewModel? x =
                TestItemList.FirstOrDefault(s => s.TestItemCode == testItemCode);

            if (x != null && x.TestClassificationList != null)
            {
                List<TestRoomCommissionTestClassificationViewModel> y = x.TestClassificationList
                    .Where(s => s.Code == testClassificationCode).ToList();

                if (index < y.Count)
                {
                    return y[index].StandardRequirements;
                }
            }
        }

        return EmptyString;
    }

    /// <summary>
    /// This overload indexes the whole classification list without filtering by code. A found but
    /// null or empty requirement becomes "--" through FormatString, while a missing item, list or
    /// index returns "-".
    /// </summary>
    public string GetStandardRequirements(string testItemCode, int testClassificationIndex)
    {
        if (TestItemList != null)
        {
            TestRoomCommissionSampleInfoTestItemViewModel? x =
                TestItemList.FirstOrDefault(s => s.TestItemCode == testItemCode);

            if (x != null && x.TestClassificationList != null)
            {
                if (testClassificationIndex < x.TestClassificationList.Count)
                {
                    return FormatString(x.TestClassificationList[testClassificationIndex].StandardRequirements);
                }
            }
        }

        return "-";
    }

    /// <summary>
    /// Works the same way as the code-filtered lookups above but returns SingleItemJudgment,
    /// unformatted, and "--" on any miss.
    /// </summary>
    public string GetSingleItemJudgment(string testItemCode, string testClassificationCode, int index)
    {
        if (TestItemList != null)
        {
            TestRoomCommissionSampleInfoTestItemViewModel? x =
                TestItemList.FirstOrDefault(s => s.TestItemCode == testItemCode);

            if (x != null && x.TestClassificationList != null)
            {
                List<TestRoomCommissionTestClassificationViewModel> y = x.TestClassificationList
                    .Where(s => s.Code == testClassificationCode).ToList();

                if (index < y.Count)
                {
                    return y[index].SingleItemJudgment;
                }
            }
        }

        return EmptyString;
    }

    /// <summary>
    /// This overload picks by raw position in the full list. The null check and the bounds check
    /// sit in one condition, so any failure falls through to "--".
    /// </summary>
    public string GetSingleItemJudgment(string testItemCode, int testClassificationIndex)
    {
        if (TestItemList != null)
        {
            TestRoomCommissionSampleInfoTestItemViewModel? x =
                TestItemList.FirstOrDefault(s => s.TestItemCode == testItemCode);

            if (x != null && x.TestClassificationList != null && testClassificationIndex < x.TestClassificationList.Count)
            {
                return x.TestClassificationList[testClassificationIndex].SingleItemJudgment;
            }
        }

        return EmptyString;
    }

    /// <summary>
    /// Returns the classification at that raw position as stored, or "--" when the item, its list
    /// or the position is missing.
    /// </summary>
    public string GetTestClassification(string testItemCode, int testClassificationIndex)
    {
        if (TestItemList != null)
        {
            TestRoomCommissionSampleInfoTestItemViewModel? x =
                TestItemList.FirstOrDefault(s => s.TestItemCode == testItemCode);

            if (x != null && x.TestClassificationList != null)
            {
                if (testClassificationIndex < x.TestClassificationList.Count)
                {
                    return x.TestClassificationList[testClassificationIndex].TestClassification;
                }
            }
        }

        return EmptyString;
    }
}
