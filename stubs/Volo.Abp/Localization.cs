// Stand-in for Volo.Abp.Localization, Volo.Abp.AspNetCore.Mvc.UI (AbpUiResource) and Volo.Abp.VirtualFileSystem
// (not served here): the members this project calls.
using System.Reflection;

namespace Volo.Abp.Localization
{
    public class AbpLocalizationOptions
    {
        public LocalizationResourceDictionary Resources { get; } = new();
    }

    public class LocalizationResourceDictionary : Dictionary<Type, LocalizationResource>
    {
        public LocalizationResource Add<TResource>() => this[typeof(TResource)] = new LocalizationResource();

        public LocalizationResource Get<TResource>() => this[typeof(TResource)];
    }

    public class LocalizationResource
    {
        /// <summary>
        /// Ignores the types here; ABP makes the resource inherit their texts.
        /// </summary>
        public LocalizationResource AddBaseTypes(params Type[] types) => this;
    }
}

namespace Localization.Resources.AbpUi
{
    public class AbpUiResource { }
}

namespace Volo.Abp.VirtualFileSystem
{
    public class AbpVirtualFileSystemOptions
    {
        public VirtualFileSetList FileSets { get; } = new();
    }

    /// <summary>The assemblies whose embedded resources are read as virtual files.</summary>
    public class VirtualFileSetList : List<Assembly>
    {
        public void AddEmbedded<T>() => Add(typeof(T).Assembly);
    }
}
