/*
 * Holds the values a commission PDF report page binds to. Most fields are preformatted strings for
 * the entrustment, project, sampling, testing and signature details. It also carries a list of
 * sample info view models, two lists of test item names, a file path and name, and a report file
 * path and name. TestConclusionHtml derives HTML from the plain-text conclusion through
 * FormatHtml, so a template can show line breaks without extra work.
 */
using Zalvotia.Ics.TestRoomGalsario.Enums;
using Zalvotia.Ics.TestRoomGalsario.Records.Dtos;
using Zalvotia.Ics.TestRoomGalsario.Web.Pages.TestRoomGalsario.Records.TestRoomCommissionSampleInfo.ViewModels;
using System;
using System.Collections.Generic;

namespace Zalvotia.Ics.TestRoomGalsario.Records.ViewModels;

#region PDF报告视图模型

public class TestRoomCommissionPdfViewModel
{
    public Guid? TenantId { get; set; }
    public string AcceptorSign { get; set; }
    public string AgencyAddress { get; set; }
    public string AgencyContactsPhone { get; set; }
    public string ConstructionCompany { get; set; }
    public string ContactsPhone { get; set; }
    public string ContractNumber { get; set; }
    public int DataType { get; set; }
    public string DisposalAfterInspection { get; set; }
    public string EntrustCompany { get; set; }
    public string EntrustDate { get; set; }
    public string EntrustNumber { get; set; }
    public string EntrustPerson { get; set; }
    public string EntrustSerialNumber { get; set; }
    public string EntrustTitle { get; set; }
    public string JudgmentCriteria { get; set; }
    public string MortarType { get; set; }
    public string PrincipalPromise { get; set; }
    public string ProjectName { get; set; }
    public string ProjectNumber { get; set; }
    public string Remark { get; set; }
    public string ReportNumber { get; set; }
    public string SampleStatus { get; set; }
    public string SamplingCount { get; set; }
    public string SamplingDate { get; set; }
    public string SamplingLocation { get; set; }
    public string SampleTitle { get; set; }
    public string SectionKey { get; set; }
    public string SubmissionSign { get; set; }
    public string TestCategory { get; set; }
    public string TestCompanyName { get; set; }
    public List<string> TestItem { get; set; }
    public string TesterPartyPromise { get; set; }
    public string TestingBasis { get; set; }
    public byte Type { get; set; }
    public string WitnessCompany { get; set; }
    public string WitnessPerson { get; set; }
    public string WitnessSign { get; set; }
    /// <summary>
    /// 砂浆生产公司名字
    /// </summary>
    public string MortarCompanyName { get; set; }
    /// <summary>
    /// 检测日期
    /// </summary>
    public string TestDate { get; set; }
    /// <summary>
    /// 检测设备
    /// </summary>
    public string TestEquipment { get; set; }
    /// <summary>
    /// 签发日期
    /// </summary>
    public string IssuanceDate { get; set; }
    /// <summary>
    /// 检测结论
    /// </summary>
    public string TestConclusion { get; set; }
    /// <summary>
    /// 文件路径
    /// </summary>
    public string FilePath { get; set; }
    /// <summary>
    /// 文件名
    /// </summary>
    public string FileName { get; set; }

    /// <summary>
    /// 报告文件路径
    /// </summary>
    public string ReportFilePath { get; set; }
    /// <summary>
    /// 报告文件名
    /// </summary>
    public string ReportFileName { get; set; }

    /// <summary>
    /// Sample info items use the view model type from the Web pages namespace, not a DTO, so this
    /// class depends on that layer.
    /// </summary>
    public List<TestRoomCommissionSampleInfoViewModel> SampleInfoList { get; set; }

    /// <summary>
    /// 包含测试结果 所有的项目
    /// </summary>
    public List<string> AllTestItemList { get; set; }

    /// <summary>
    /// Already-built HTML for the test items. Nothing in this class fills or formats it.
    /// </summary>
    public string TestItemHtml { get; set; }
    /// <summary>
    /// 重写字符串，将 \n 替换为 &lt;br/&gt;
    /// </summary>
    /// <param name="s"></param>
    /// <returns></returns>
    public string FormatHtml(string s)
    {
        // Null or empty input gives an empty string, so a template never shows the text "null".
        if (string.IsNullOrEmpty(s))
        {
            return "";
        }
        // Only "\n" is replaced, so "A\nB" becomes "A<br/>B". For "\r\n" the "\r" is left in front
        // of each <br/>.
        return s.Replace("\n", "<br/>");
    }
    /// <summary>
    /// Read-only and recomputed on every read from TestConclusion, so it always matches the current
    /// conclusion. A null conclusion gives "".
    /// </summary>
    public string TestConclusionHtml
    {
        get
        {
            return FormatHtml(TestConclusion);
        }
    }
}



#endregion
