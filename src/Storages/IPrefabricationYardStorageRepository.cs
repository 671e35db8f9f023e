/*
 * Repository contract for storage areas that adds a lookup by a latitude/longitude point to ABP's
 * standard repository operations.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.PrefabricationYard.Storages;

public interface IPrefabricationYardStorageRepository : IRepository<PrefabricationYardStorage, Guid>
{
    Task<PrefabricationYardStorage> GetAsync(double lat, double lng);
}
