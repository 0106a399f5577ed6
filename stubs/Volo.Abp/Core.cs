// Stand-in for Volo.Abp.Core (not served here): the members this project calls, written from its calls.
using System.Reflection;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Application.Services;
using Volo.Abp.Modularity;
using Volo.Abp.TextTemplating;

namespace Volo.Abp
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method)]
    public class RemoteServiceAttribute(bool isEnabled = true) : Attribute
    {
        public string? Name { get; set; }
    }
}

namespace System
{
    public static class AbpStringExtensions
    {
        public static bool IsNullOrWhiteSpace(this string? str) => string.IsNullOrWhiteSpace(str);
    }
}

namespace System.IO
{
    public static class AbpStreamExtensions
    {
        public static async Task<byte[]> GetAllBytesAsync(this Stream stream)
        {
            using var memoryStream = new MemoryStream();
            if (stream.CanSeek)
            {
                stream.Position = 0;
            }
            await stream.CopyToAsync(memoryStream);
            return memoryStream.ToArray();
        }
    }
}

namespace Volo.Abp.Modularity
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class DependsOnAttribute(params Type[] dependedTypes) : Attribute
    {
        public Type[] DependedTypes { get; } = dependedTypes;
    }

    public class ServiceConfigurationContext(IServiceCollection services)
    {
        public IServiceCollection Services { get; } = services;

        internal List<Delegate> PreConfigureActions { get; } = [];
    }

    public abstract class AbpModule
    {
        internal ServiceConfigurationContext ServiceConfigurationContext { get; set; } = null!;

        public virtual void PreConfigureServices(ServiceConfigurationContext context) { }

        public virtual void ConfigureServices(ServiceConfigurationContext context) { }

        protected void PreConfigure<TOptions>(Action<TOptions> configureOptions) =>
            ServiceConfigurationContext.PreConfigureActions.Add(configureOptions);

        protected void Configure<TOptions>(Action<TOptions> configureOptions) where TOptions : class =>
            ServiceConfigurationContext.Services.Configure(configureOptions);
    }

    public static class AbpApplicationServiceCollectionExtensions
    {
        /// <summary>Loads the startup module and, dependencies first, every module it depends on, each once.</summary>
        public static IServiceCollection AddApplication<TStartupModule>(this IServiceCollection services)
            where TStartupModule : AbpModule
        {
            var modules = new List<AbpModule>();
            AddModule(typeof(TStartupModule), modules);
            var context = new ServiceConfigurationContext(services);
            modules.ForEach(module => module.ServiceConfigurationContext = context);
            modules.ForEach(module => module.PreConfigureServices(context));
            foreach (var assembly in modules.Select(module => module.GetType().Assembly).Distinct())
            {
                AddConventionalServices(services, assembly);
            }
            // Unlike ABP, no PostConfigureServices pass runs here.
            modules.ForEach(module => module.ConfigureServices(context));
            return services;
        }

        private static void AddModule(Type moduleType, List<AbpModule> modules)
        {
            if (modules.Any(module => module.GetType() == moduleType))
            {
                return;
            }
            foreach (var dependedType in moduleType.GetCustomAttributes<DependsOnAttribute>().SelectMany(a => a.DependedTypes))
            {
                AddModule(dependedType, modules);
            }
            modules.Add((AbpModule)Activator.CreateInstance(moduleType)!);
        }

        private static void AddConventionalServices(IServiceCollection services, Assembly assembly)
        {
            foreach (var type in assembly.GetTypes().Where(t => t.IsClass && !t.IsAbstract))
            {
                if (type.IsSubclassOf(typeof(TemplateDefinitionProvider)))
                {
                    services.AddTransient(typeof(TemplateDefinitionProvider), type);
                }
                if (type.IsSubclassOf(typeof(ApplicationService)))
                {
                    // Every interface but IApplicationService is used, and not the class itself;
                    // ABP by default exposes the class and only interfaces whose name it ends
                    // with.
                    foreach (var serviceType in type.GetInterfaces().Where(i => i != typeof(IApplicationService)))
                    {
                        services.AddTransient(serviceType, type);
                    }
                }
            }
        }
    }
}
