/*
 * Registers the Razor templates used to render record and report documents: two layouts, two
 * shared test-item partials, and a record and a report template for every TestRoomCommissionType
 * value. Each template reads an embedded virtual file, localizes inline through
 * TestRoomGalsarioResource and compiles with the Razor engine. The per-type template names and
 * file paths come from the enum member names, so each member needs a Partial_{name}.cshtml file
 * under both Record and Report.
 */
using Zalvotia.Ics.TestRoomGalsario.Enums;
using Zalvotia.Ics.TestRoomGalsario.Localization;
using System;
using Volo.Abp.TextTemplating;
using Volo.Abp.TextTemplating.Razor;

namespace Zalvotia.Ics.TestRoomGalsario;

public class PdfTemplateDefinitionProvider : TemplateDefinitionProvider
{
    public override void Define(ITemplateDefinitionContext context)
    {
        // The fourth argument, true, marks this definition as a layout. The per-type record
        // templates below refer to it by the name "RecordLayout".
        context.Add(
            new TemplateDefinition( //布局-会议纪要
                        "RecordLayout",
                        typeof(TestRoomGalsarioResource),
                        null,
                        true
                    ).WithVirtualFilePath("/TestRoomGalsario/Templates/Record/Layout.cshtml", isInlineLocalized: true)
                    .WithRazorEngine());

        context.Add(
            new TemplateDefinition( //布局-测试详情
                        "ReportLayout",
                        typeof(TestRoomGalsarioResource),
                        null,
                        true
                    ).WithVirtualFilePath("/TestRoomGalsario/Templates/Report/Layout.cshtml", isInlineLocalized: true)
                    .WithRazorEngine());

        // The shared test-item partials set no layout, so they render as bare fragments, with one
        // for records and one for reports.
        context.Add(
            new TemplateDefinition( //检测项通用部分
                        "Record_TestItem",
                        typeof(TestRoomGalsarioResource)
                    ).WithVirtualFilePath("/TestRoomGalsario/Templates/Record/Partial_TestItem.cshtml", isInlineLocalized: true)
                    .WithRazorEngine());

        context.Add(
            new TemplateDefinition( //检测项通用部分
                        "Report_TestItem",
                        typeof(TestRoomGalsarioResource)
                    ).WithVirtualFilePath("/TestRoomGalsario/Templates/Report/Partial_TestItem.cshtml", isInlineLocalized: true)
                    .WithRazorEngine());

        //文件部分

        foreach (var item in Enum.GetValues(typeof(TestRoomCommissionType)))
        {
            // The interpolation uses the enum member name. For example, a member Foo gives the
            // template "Record_Foo", which reads Record/Partial_Foo.cshtml and renders inside
            // RecordLayout.
            context.Add(
                new TemplateDefinition(
                    $"Record_{item}",
                    typeof(TestRoomGalsarioResource),
                    null,
                    false,
                    "RecordLayout"
                ).WithVirtualFilePath($"/TestRoomGalsario/Templates/Record/Partial_{item}.cshtml", isInlineLocalized: true)
                .WithRazorEngine());
            // This is the report counterpart of the template above, and it renders inside
            // ReportLayout.
            context.Add(
                new TemplateDefinition(
                    $"Report_{item}",
                    typeof(TestRoomGalsarioResource),
                    null,
                    false,
                    "ReportLayout"
                ).WithVirtualFilePath($"/TestRoomGalsario/Templates/Report/Partial_{item}.cshtml", isInlineLocalized: true)
                .WithRazorEngine());
        }
    }
}
