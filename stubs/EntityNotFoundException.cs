// Stand-in for ABP's Volo.Abp.Ddd.Domain package, which is not served here.
using System;

namespace Volo.Abp.Domain.Entities;

public class EntityNotFoundException : AbpException
{
    public EntityNotFoundException(Type entityType)
        : base($"No entity of type {entityType.FullName} was found.")
    {
    }
}
