/*
 * ABP module for the domain layer; ABP loads the DDD domain and shared modules before it.
 */
using Volo.Abp.Domain;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.PrefabricationYard;

[DependsOn(
    typeof(AbpDddDomainModule),
    typeof(PrefabricationYardDomainSharedModule)
)]
public class PrefabricationYardDomainModule : AbpModule
{

}
