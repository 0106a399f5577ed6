/*
 * Empty marker type that names this module's localization resource.
 */
namespace Zalvotia.Ics.TestRoomGalsario.Localization;

public class TestRoomGalsarioResource
{
}
