// Stand-in for Volo.Abp.AspNetCore.Mvc (not served here): the members this project calls.
using System.ComponentModel;
using AutoMapper;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ApplicationModels;
using Microsoft.AspNetCore.Mvc.ApplicationParts;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Modularity;

namespace Volo.Abp.AspNetCore.Mvc;

public abstract class AbpControllerBase : ControllerBase
{
    protected Type? LocalizationResource { get; set; }

    protected IServiceProvider LazyServiceProvider => HttpContext.RequestServices;

    /// <summary>
    /// ObjectMapper here is AutoMapper's IMapper; in ABP it is IObjectMapper.
    /// </summary>
    protected IMapper ObjectMapper => LazyServiceProvider.GetRequiredService<IMapper>();
}

public class AbpAspNetCoreMvcModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        var mvcBuilder = context.Services.AddControllers(options =>
        {
            options.Conventions.Add(new AbpBodyBindingConvention());
            options.Filters.Add(new AbpEntityNotFoundExceptionFilter());
        });
        foreach (var configure in context.PreConfigureActions.OfType<Action<IMvcBuilder>>())
        {
            configure(mvcBuilder);
        }
    }
}

public static class AbpMvcBuilderExtensions
{
    public static void AddApplicationPartIfNotExists(this IMvcBuilder mvcBuilder, System.Reflection.Assembly assembly)
    {
        if (!mvcBuilder.PartManager.ApplicationParts.OfType<AssemblyPart>().Any(part => part.Assembly == assembly))
        {
            mvcBuilder.AddApplicationPart(assembly);
        }
    }
}

/// <summary>As ABP does, a POST or PUT action's complex parameter without a binding attribute is read from the JSON body.</summary>
public class AbpBodyBindingConvention : IActionModelConvention
{
    public void Apply(ActionModel action)
    {
        if (!action.Attributes.Any(attribute => attribute is HttpPostAttribute or HttpPutAttribute))
        {
            return;
        }
        foreach (var parameter in action.Parameters.Where(p => p.BindingInfo == null &&
                     !TypeDescriptor.GetConverter(p.ParameterType).CanConvertFrom(typeof(string))))
        {
            parameter.BindingInfo = new BindingInfo { BindingSource = BindingSource.Body };
        }
    }
}

public class AbpEntityNotFoundExceptionFilter : IExceptionFilter
{
    public void OnException(ExceptionContext context)
    {
        if (context.Exception is EntityNotFoundException)
        {
            // The 404 body here is the bare exception message, whereas ABP writes its own
            // error-response object.
            context.Result = new NotFoundObjectResult(context.Exception.Message);
        }
    }
}
