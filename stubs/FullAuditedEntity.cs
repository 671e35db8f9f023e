// Stand-in for ABP's Volo.Abp.Ddd.Domain package, which is not served here.
// Only the Id is kept; ABP's audit fields and soft delete are not rebuilt.
namespace Volo.Abp.Domain.Entities.Auditing;

public abstract class FullAuditedEntity<TKey>
{
    public virtual TKey Id { get; protected set; } = default!;

    protected FullAuditedEntity()
    {
    }

    protected FullAuditedEntity(TKey id)
    {
        Id = id;
    }
}
