// Stand-in for Volo.Abp.AutoMapper (not served here), on the real AutoMapper package.
using System.Reflection;
using AutoMapper;
using AutoMapper.Internal;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.Options;
using Volo.Abp.Modularity;

namespace Volo.Abp.AutoMapper;

public class AbpAutoMapperOptions
{
    internal List<(Assembly Assembly, bool Validate)> Maps { get; } = [];

    public void AddMaps<TModule>(bool validate = false) => Maps.Add((typeof(TModule).Assembly, validate));
}

public class AbpAutoMapperModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddTransient<IStartupFilter, AbpAutoMapperValidationStartupFilter>();
    }
}

/// <summary>Builds the mapper when the host starts, so that the maps added with validate: true are asserted then.</summary>
public class AbpAutoMapperValidationStartupFilter : IStartupFilter
{
    public AbpAutoMapperValidationStartupFilter(IMapper mapper) { }

    public Action<IApplicationBuilder> Configure(Action<IApplicationBuilder> next) => next;
}

public static class AbpAutoMapperServiceCollectionExtensions
{
    /// <summary>
    /// TContext is ignored in this stub, which registers one shared IMapper, unlike ABP, which
    /// registers an IObjectMapper for that context.
    /// </summary>
    public static IServiceCollection AddAutoMapperObjectMapper<TContext>(this IServiceCollection services)
    {
        services.TryAddSingleton<IMapper>(serviceProvider =>
        {
            var options = serviceProvider.GetRequiredService<IOptions<AbpAutoMapperOptions>>().Value;
            var configuration = new MapperConfiguration(expression => expression.AddMaps(options.Maps.Select(map => map.Assembly)));
            foreach (var profileType in options.Maps.Where(map => map.Validate)
                         .SelectMany(map => map.Assembly.GetTypes()).Where(type => type.IsSubclassOf(typeof(Profile))))
            {
                configuration.Internal().AssertConfigurationIsValid(profileType.FullName!);
            }
            return configuration.CreateMapper();
        });
        return services;
    }
}
