// Stand-in for ABP's Volo.Abp.Ddd.Domain package, which is not served here.
namespace Volo.Abp.Domain.Repositories;

public interface IRepository<TEntity, TKey>
{
}
