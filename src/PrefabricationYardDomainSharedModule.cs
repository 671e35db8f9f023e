/*
 * Empty ABP module with no services or dependencies of its own.
 */
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.PrefabricationYard;

public class PrefabricationYardDomainSharedModule : AbpModule
{
}
