/*
 * Contracts module. Configuring it registers TestRoomGalsarioResource with ABP's localization
 * options so the resource can serve localized text.
 */
using Zalvotia.Ics.TestRoomGalsario.Localization;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.TestRoomGalsario;

public class TestRoomGalsarioApplicationContractsModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpLocalizationOptions>(options =>
        {
            options.Resources.Add<TestRoomGalsarioResource>();
        });
    }
}
