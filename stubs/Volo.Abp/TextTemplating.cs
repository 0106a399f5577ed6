// Stand-in for Volo.Abp.TextTemplating and Volo.Abp.TextTemplating.Razor (not served here): the members this project calls.
// Templates are read from the embedded virtual files and rendered by the real RazorLight.
using System.Dynamic;
using Microsoft.CodeAnalysis;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using RazorLight;
using RazorLight.Text;
using Volo.Abp.Modularity;
using Volo.Abp.VirtualFileSystem;

namespace Volo.Abp.TextTemplating
{
    public interface ITemplateDefinitionContext
    {
        void Add(params TemplateDefinition[] definitions);
    }

    /// <summary>Subclasses are registered by the module loader.</summary>
    public abstract class TemplateDefinitionProvider
    {
        public abstract void Define(ITemplateDefinitionContext context);
    }

    /// <summary>
    /// localizationResource, displayName and isLayout are dropped here; ABP's definition keeps
    /// them.
    /// </summary>
    public class TemplateDefinition(string name, Type? localizationResource = null, string? displayName = null,
        bool isLayout = false, string? layout = null)
    {
        public string Name { get; } = name;

        public string? Layout { get; } = layout;

        public string? VirtualFilePath { get; private set; }

        /// <summary>
        /// isInlineLocalized is ignored in this stub, unlike ABP, which records it on the
        /// definition.
        /// </summary>
        public TemplateDefinition WithVirtualFilePath(string virtualPath, bool isInlineLocalized)
        {
            VirtualFilePath = virtualPath;
            return this;
        }

        /// <summary>
        /// Does nothing in this stub; in ABP it selects the Razor render engine for the template.
        /// </summary>
        public TemplateDefinition WithRazorEngine() => this;
    }

    public interface ITemplateRenderer
    {
        Task<string> RenderAsync(string templateName, object? model = null);
    }
}

namespace Volo.Abp.TextTemplating.Razor
{
    public class AbpTextTemplatingRazorModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context) =>
            context.Services.AddSingleton<ITemplateRenderer, RazorTemplateRenderer>();
    }

    /// <summary>A layout writes the content it is around as <c>@Body</c>.</summary>
    public abstract class RazorTemplatePageBase<TModel> : TemplatePage<TModel>
    {
        public IRawString Body => Raw((string)((IDictionary<string, object?>)ViewBag)["Body"]!);
    }

    /// <summary>Renders a template, then its layout around it.</summary>
    public class RazorTemplateRenderer : ITemplateRenderer, ITemplateDefinitionContext
    {
        private readonly Dictionary<string, TemplateDefinition> _definitions = [];
        private readonly List<System.Reflection.Assembly> _fileSets;
        private readonly RazorLightEngine _engine;

        public RazorTemplateRenderer(IEnumerable<TemplateDefinitionProvider> providers, IOptions<AbpVirtualFileSystemOptions> virtualFileSystemOptions,
            IOptions<AbpRazorTemplateCSharpCompilerOptions> compilerOptions)
        {
            foreach (var provider in providers)
            {
                provider.Define(this);
            }
            _fileSets = virtualFileSystemOptions.Value.FileSets;
            _engine = new RazorLightEngineBuilder().UseNoProject().UseMemoryCachingProvider()
                .AddMetadataReferences([.. compilerOptions.Value.References]).Build();
        }

        public void Add(params TemplateDefinition[] definitions)
        {
            foreach (var definition in definitions)
            {
                _definitions[definition.Name] = definition;
            }
        }

        public async Task<string> RenderAsync(string templateName, object? model = null)
        {
            // An undefined name throws KeyNotFoundException here; ABP throws its own exception for
            // an undefined template.
            var definition = _definitions[templateName];
            var content = await RenderAsync(definition, model, new ExpandoObject());
            if (definition.Layout == null)
            {
                return content;
            }
            var viewBag = new ExpandoObject();
            viewBag.TryAdd("Body", content);
            return await RenderAsync(_definitions[definition.Layout], model, viewBag);
        }

        private async Task<string> RenderAsync(TemplateDefinition definition, object? model, ExpandoObject viewBag)
        {
            var stream = _fileSets.Select(assembly => assembly.GetManifestResourceStream(definition.VirtualFilePath!)).First(s => s != null)!;
            using var reader = new StreamReader(stream);
            return await _engine.CompileRenderStringAsync(definition.Name, await reader.ReadToEndAsync(), model, viewBag);
        }
    }

    public class AbpRazorTemplateCSharpCompilerOptions
    {
        public List<MetadataReference> References { get; } = [];
    }

    public class AbpCompiledViewProviderOptions
    {
        public Dictionary<string, List<PortableExecutableReference>> TemplateReferences { get; } = [];
    }
}
