/*
 * Root host module; loading it pulls in the HTTP API and application modules first.
 */
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.TestRoomGalsario;

[DependsOn(
    typeof(TestRoomGalsarioHttpApiModule),
    typeof(TestRoomGalsarioApplicationModule)
)]
public class TestRoomGalsarioHttpApiHostModule : AbpModule
{
}
