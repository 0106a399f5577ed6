using Zalvotia.Ics.TestRoomGalsario.Enums;
using System;
using System.Collections.Generic;

namespace Zalvotia.Ics.TestRoomGalsario.Records.Dtos;

/// <summary>
/// [Serializable] matters only to serializers that look for it. TestClassificationList has no
/// initializer and is null until set.
/// </summary>
[Serializable]
public class TestRoomCommissionSampleInfoTestItemViewModel
{
    /// <summary>
    /// 试样Id
    /// </summary>
    public Guid InfoId { get; set; }

    /// <summary>
    /// 检测项目编号
    /// </summary>
    public string TestItemCode { get; set; }

    /// <summary>
    /// 检测项目名称
    /// </summary>
    public string TestItemName { get; set; }

    /// <summary>
    /// 试样分类
    /// </summary>
    public List<TestRoomCommissionTestClassificationViewModel> TestClassificationList { get; set; }
}

/// <summary>
/// Every result field is a string, so values are kept and shown as given, with no numeric parsing
/// or rounding here.
/// </summary>
[Serializable]
public class TestRoomCommissionTestClassificationViewModel
{
    /// <summary>
    /// 分类Id
    /// </summary>
    public Guid ClassificationId { get; set; }

    /// <summary>
    /// 试样编号
    /// </summary>
    public string Code { get; set; }

    /// <summary>
    /// 设计等级
    /// </summary>
    public string AttainDesignLevel { get; set; }

    /// <summary>
    /// 平均检测结果
    /// </summary>
    public string AvgDetectionResult { get; set; }

    /// <summary>
    /// 系数
    /// </summary>
    public string Coefficient { get; set; }

    /// <summary>
    /// 检测结果
    /// </summary>
    public string DetectionResult { get; set; }

    /// <summary>
    /// 代表值
    /// </summary>
    public string RepresentativeValues { get; set; }

    /// <summary>
    /// 单组判定
    /// </summary>
    public string SingleItemJudgment { get; set; }

    /// <summary>
    /// 标准要求
    /// </summary>
    public string StandardRequirements { get; set; }
    /// <summary>
    /// 检测分类
    /// </summary>
    public string TestClassification { get; set; }
}
