/*
 * Wires the HTTP API layer into the application. It registers the assembly's controllers, lets its
 * localization fall back to the ABP UI texts, and sets up runtime Razor compilation for the PDF
 * templates. It also embeds the template files in the virtual file system and registers the
 * AutoMapper profiles.
 */
using Zalvotia.Ics.TestRoomGalsario.Localization;
using Localization.Resources.AbpUi;
using Microsoft.CodeAnalysis;
using Microsoft.Extensions.DependencyInjection;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.AutoMapper;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;
using Volo.Abp.TextTemplating.Razor;
using Volo.Abp.VirtualFileSystem;

namespace Zalvotia.Ics.TestRoomGalsario;

[DependsOn(
    typeof(TestRoomGalsarioApplicationContractsModule),
    typeof(AbpAspNetCoreMvcModule),
    typeof(AbpAutoMapperModule)
)]
[DependsOn(typeof(AbpTextTemplatingRazorModule))]
public class TestRoomGalsarioHttpApiModule : AbpModule
{
    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
        PreConfigure<IMvcBuilder>(mvcBuilder =>
        {
            // Adding the assembly only when it is not already present keeps its controllers from
            // being registered twice.
            mvcBuilder.AddApplicationPartIfNotExists(typeof(TestRoomGalsarioHttpApiModule).Assembly);
        });
    }

    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpLocalizationOptions>(options =>
        {
            // With AbpUiResource as a base, a key missing from TestRoomGalsarioResource is looked
            // up in the ABP UI texts.
            options.Resources
                .Get<TestRoomGalsarioResource>()
                .AddBaseTypes(typeof(AbpUiResource));
        });

        Configure<AbpRazorTemplateCSharpCompilerOptions>(options =>
        {
            // Templates compile at runtime, and this reference lets template code use types
            // defined in this assembly.
            options.References.Add(
            MetadataReference.CreateFromFile(typeof(TestRoomGalsarioHttpApiModule).Assembly.Location));
        });
        Configure<AbpCompiledViewProviderOptions>(options =>
        {
            // Templates compiled under the key "Pdf" also receive references to the two logging
            // assemblies, which are loaded by name when this configuration runs.
            options.TemplateReferences.Add("Pdf", new List<System.Reflection.Assembly>() {
                System.Reflection.Assembly.Load("Microsoft.Extensions.Logging.Abstractions"),
                System.Reflection.Assembly.Load("Microsoft.Extensions.Logging"),
            }.Select(x => MetadataReference.CreateFromFile(x.Location)).ToList());
        });

        Configure<AbpVirtualFileSystemOptions>(options =>
        {
            options.FileSets.AddEmbedded<TestRoomGalsarioHttpApiModule>();
        });

        context.Services.AddAutoMapperObjectMapper<TestRoomGalsarioHttpApiModule>();
        Configure<AbpAutoMapperOptions>(options =>
        {
            options.AddMaps<TestRoomGalsarioHttpApiModule>(validate: true);
        });
    }
}
