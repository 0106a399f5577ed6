// Stand-in for Volo.Abp.TextTemplating and Volo.Abp.TextTemplating.Razor (not served here): the members this project calls.
using Microsoft.CodeAnalysis;
using Volo.Abp.Modularity;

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

    public class TemplateDefinition(string name, Type? localizationResource = null, string? displayName = null,
        bool isLayout = false, string? layout = null)
    {
        public string Name { get; } = name;

        public bool IsLayout { get; } = isLayout;

        public string? Layout { get; } = layout;

        public string? VirtualFilePath { get; private set; }

        public TemplateDefinition WithVirtualFilePath(string virtualPath, bool isInlineLocalized)
        {
            VirtualFilePath = virtualPath;
            return this;
        }

        public TemplateDefinition WithRazorEngine() => this;
    }

    public interface ITemplateRenderer
    {
        Task<string> RenderAsync(string templateName, object? model = null);
    }
}

namespace Volo.Abp.TextTemplating.Razor
{
    public class AbpTextTemplatingRazorModule : AbpModule { }

    public class AbpRazorTemplateCSharpCompilerOptions
    {
        public List<MetadataReference> References { get; } = [];
    }

    public class AbpCompiledViewProviderOptions
    {
        public Dictionary<string, List<PortableExecutableReference>> TemplateReferences { get; } = [];
    }
}
