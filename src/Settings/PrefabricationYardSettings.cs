/*
 * Holds the group name constant for this module's settings.
 */
namespace Zalvotia.Ics.PrefabricationYard.Settings;

public static class PrefabricationYardSettings
{
    public const string GroupName = "PrefabricationYard";
}
