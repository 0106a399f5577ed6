/*
 * Application module, configured after the contracts and AutoMapper modules it depends on. It
 * registers the EF Core context on SQLite and makes this assembly's AutoMapper profiles available.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Zalvotia.Ics.TestRoomGalsario.EntityFrameworkCore;
using Volo.Abp.AutoMapper;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.TestRoomGalsario;

[DependsOn(
    typeof(TestRoomGalsarioApplicationContractsModule),
    typeof(AbpAutoMapperModule)
)]
public class TestRoomGalsarioApplicationModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        // Uses the connection string named Default from configuration.
        context.Services.AddDbContext<TestRoomGalsarioDbContext>((serviceProvider, options) =>
            options.UseSqlite(serviceProvider.GetRequiredService<IConfiguration>().GetConnectionString("Default")));

        context.Services.AddAutoMapperObjectMapper<TestRoomGalsarioApplicationModule>();
        Configure<AbpAutoMapperOptions>(options =>
        {
            // Scans this assembly for profiles such as
            // TestRoomGalsarioApplicationAutoMapperProfile.
            options.AddMaps<TestRoomGalsarioApplicationModule>();
        });
    }
}
