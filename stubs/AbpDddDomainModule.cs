// Stand-in for ABP's Volo.Abp.Ddd.Domain package, which is not served here.
using Volo.Abp.Modularity;

namespace Volo.Abp.Domain;

public class AbpDddDomainModule : AbpModule
{
}
