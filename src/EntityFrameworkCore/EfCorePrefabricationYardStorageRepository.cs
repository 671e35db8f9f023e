/*
 * Finds the storage zone whose JSON outline contains a map position. All storages are loaded and
 * tested in memory with PrefabricationYardPolygonData.Contains. The first match in database order
 * is returned, and EntityNotFoundException is thrown when none matches.
 */
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Domain.Entities;
using Zalvotia.Ics.PrefabricationYard.Storages;

namespace Zalvotia.Ics.PrefabricationYard.EntityFrameworkCore;

public class EfCorePrefabricationYardStorageRepository : IPrefabricationYardStorageRepository, ITransientDependency
{
    private readonly PrefabricationYardDbContext _dbContext;

    public EfCorePrefabricationYardStorageRepository(PrefabricationYardDbContext dbContext)
    {
        _dbContext = dbContext;
    }

    public async Task<PrefabricationYardStorage> GetAsync(double lat, double lng)
    {
        // Every row is loaded because the outline test cannot run as SQL. Empty outlines never
        // match.
        var storages = await _dbContext.Storages.ToListAsync();
        return storages.FirstOrDefault(storage => PrefabricationYardPolygonData.Contains(storage.PolygonData, lat, lng))
               ?? throw new EntityNotFoundException(typeof(PrefabricationYardStorage));
    }
}
