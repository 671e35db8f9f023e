// Stand-in for ABP's Volo.Abp.MultiTenancy package, which is not served here.
// Tenant filtering is not rebuilt.
using System;

namespace Volo.Abp.MultiTenancy;

public interface IMultiTenant
{
    Guid? TenantId { get; }
}
