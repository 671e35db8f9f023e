/*
 * ABP discovers this setting definition provider, but Define is empty, so the module registers no
 * settings.
 */
using Volo.Abp.Settings;


namespace Zalvotia.Ics.PrefabricationYard.Settings;

public class PrefabricationYardSettingDefinitionProvider : SettingDefinitionProvider
{
    public override void Define(ISettingDefinitionContext context)
    {
       
    }
}
