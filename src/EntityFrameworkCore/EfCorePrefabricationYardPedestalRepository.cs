/*
 * Finds pedestals by map position or by the component they hold, reading through the scoped
 * PrefabricationYardDbContext. A position lookup tests each pedestal's stored JSON outline with
 * PrefabricationYardPolygonData.Contains and throws EntityNotFoundException when none contains the
 * point. A component lookup runs as a database query and returns null when nothing matches.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Domain.Entities;
using Zalvotia.Ics.PrefabricationYard.Pedestals;

namespace Zalvotia.Ics.PrefabricationYard.EntityFrameworkCore;

public class EfCorePrefabricationYardPedestalRepository : IPrefabricationYardPedestalRepository, ITransientDependency
{
    private readonly PrefabricationYardDbContext _dbContext;

    public EfCorePrefabricationYardPedestalRepository(PrefabricationYardDbContext dbContext)
    {
        _dbContext = dbContext;
    }

    public async Task<PrefabricationYardPedestal> GetAsync(double lat, double lng)
    {
        // Contains parses JSON in C#, which EF cannot translate to SQL, so every pedestal is
        // loaded and tested in memory. Rows with null or empty outlines never match, and outlines
        // that are not valid JSON make Parse throw.
        var pedestals = await _dbContext.Pedestals.ToListAsync();
        // No OrderBy is applied, so when outlines overlap, whichever matching row the database
        // returned first wins.
        return pedestals.FirstOrDefault(pedestal => PrefabricationYardPolygonData.Contains(pedestal.PolygonData, lat, lng))
               ?? throw new EntityNotFoundException(typeof(PrefabricationYardPedestal));
    }

    /// <summary>
    /// 构件所在的墩位: the first pedestal holding the component in either slot, or null.
    /// </summary>
    public async Task<PrefabricationYardPedestal> GetFirstOrDefaultAsync(Guid componentId)
    {
        // Unlike GetAsync, this predicate runs as SQL, so only one row is read. A null slot never
        // equals the given id.
        return (await _dbContext.Pedestals.FirstOrDefaultAsync(pedestal => pedestal.ComponentId == componentId || pedestal.ComponentId2 == componentId))!;
    }
}
