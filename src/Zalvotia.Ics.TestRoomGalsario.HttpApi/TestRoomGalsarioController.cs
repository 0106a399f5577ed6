/*
 * Base controller that makes every derived controller localize its text through
 * TestRoomGalsarioResource.
 */
using Zalvotia.Ics.TestRoomGalsario.Localization;
using Volo.Abp.AspNetCore.Mvc;

namespace Zalvotia.Ics.TestRoomGalsario;

public abstract class TestRoomGalsarioController : AbpControllerBase
{
    protected TestRoomGalsarioController()
    {
        LocalizationResource = typeof(TestRoomGalsarioResource);
    }
}
