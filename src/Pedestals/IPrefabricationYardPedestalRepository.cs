/*
 * Repository contract for pedestals that adds two lookups to ABP's standard repository operations:
 * one by a latitude/longitude point and one by a component ID.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.PrefabricationYard.Pedestals;

public interface IPrefabricationYardPedestalRepository : IRepository<PrefabricationYardPedestal, Guid>
{
    Task<PrefabricationYardPedestal> GetAsync(double lat, double lng);


    /// <summary>
    /// 获取一个存在的地方
    /// </summary>
    /// <param name="componentId">构件的ID</param>
    /// <returns></returns>
    Task<PrefabricationYardPedestal> GetFirstOrDefaultAsync(Guid componentId);
}
