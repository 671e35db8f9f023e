/*
 * Demonstrates the yard model end to end. It starts the EF Core module's ABP application, drops
 * and recreates the SQLite database, saves a yard with one area, group, production type and
 * storage zone and two pedestals, and prints each table back. It then resolves the pedestal and
 * storage repositories from the same scope and asks which outline contains a point and which
 * pedestal holds a component. Because every service comes from this one scope, the repositories
 * use the same scoped DbContext that saved the rows.
 */
using System;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Domain.Entities;
using Zalvotia.Ics.PrefabricationYard.EntityFrameworkCore;
using Zalvotia.Ics.PrefabricationYard.Enums;
using Zalvotia.Ics.PrefabricationYard.Infos;
using Zalvotia.Ics.PrefabricationYard.Pedestals;
using Zalvotia.Ics.PrefabricationYard.Productions;
using Zalvotia.Ics.PrefabricationYard.Storages;

// 示例: records a small yard in the SQLite file that appsettings.json names, prints it, then looks up positions.
using var application = await AbpApplicationFactory.CreateAsync<PrefabricationYardEntityFrameworkCoreModule>(
    options => options.Configuration.BasePath = AppContext.BaseDirectory);
// Modules must be initialized before any service is resolved from the provider.
await application.InitializeAsync();
using var scope = application.ServiceProvider.CreateScope();
var dbContext = scope.ServiceProvider.GetRequiredService<PrefabricationYardDbContext>();
// Deleting first gives every run an empty database, so the listings and lookups below see only the
// rows saved in this run.
await dbContext.Database.EnsureDeletedAsync();
await dbContext.Database.EnsureCreatedAsync();

var yard = new PrefabricationYardInfo(Guid.NewGuid(), null, "一号堆场", "YARD-01", 1, null,
    "[{\"lat\":31.200,\"lng\":121.500},{\"lat\":31.200,\"lng\":121.510},{\"lat\":31.210,\"lng\":121.510},{\"lat\":31.210,\"lng\":121.500}]", "#cccccc");
var area = new PrefabricationYardPedestalArea(Guid.NewGuid(), null, yard.Id, "A区", 1, "");
var group = new PrefabricationYardPedestalGroup(Guid.NewGuid(), null, yard.Id, area.Id, "A1组", 1, "");
var productionType = new PrefabricationYardProductionType(Guid.NewGuid(), null, "堆场", "YARD", 1, null);
var componentId = Guid.NewGuid();
// P-01 is Filled and holds componentId with code GZ-001; its outline spans lat 31.200–31.201 and
// lng 121.500–121.501.
var pedestal1 = new PrefabricationYardPedestal(Guid.NewGuid(), null, yard.Id, group.Id, "P-01", "墩位1", "P1", 1, "",
    "[{\"lat\":31.200,\"lng\":121.500},{\"lat\":31.200,\"lng\":121.501},{\"lat\":31.201,\"lng\":121.501},{\"lat\":31.201,\"lng\":121.500}]", "#ff0000",
    PrefabricationYardPedestalState.Filled, componentId, "GZ-001", null, "", default, productionType.Id);
// P-02 is Empty with no component; its outline spans lat 31.200–31.201 and lng 121.502–121.503.
var pedestal2 = new PrefabricationYardPedestal(Guid.NewGuid(), null, yard.Id, group.Id, "P-02", "墩位2", "P2", 2, "",
    "[{\"lat\":31.200,\"lng\":121.502},{\"lat\":31.200,\"lng\":121.503},{\"lat\":31.201,\"lng\":121.503},{\"lat\":31.201,\"lng\":121.502}]", "#ff0000",
    PrefabricationYardPedestalState.Empty, null, "", null, "", default, productionType.Id);
var storage = new PrefabricationYardStorage(Guid.NewGuid(), null, yard.Id, "S-01", "1号库区", 1, "",
    "[{\"lat\":31.205,\"lng\":121.500},{\"lat\":31.205,\"lng\":121.505},{\"lat\":31.208,\"lng\":121.505},{\"lat\":31.208,\"lng\":121.500}]", "#00ff00",
    20, 2.5, 4.0);
// One SaveChangesAsync writes all seven entities. The ids that link them were already set in the
// constructors above.
dbContext.AddRange(yard, area, group, productionType, pedestal1, pedestal2, storage);
await dbContext.SaveChangesAsync();

foreach (var info in await dbContext.Infos.ToListAsync()) Console.WriteLine($"Yard {info.Code} {info.Name}");
foreach (var item in await dbContext.PedestalAreas.ToListAsync()) Console.WriteLine($"Area {item.Name}");
foreach (var item in await dbContext.PedestalGroups.ToListAsync()) Console.WriteLine($"Group {item.Name}");
foreach (var item in await dbContext.ProductionTypes.ToListAsync()) Console.WriteLine($"Production type {item.Code} {item.Name}");
// Only pedestals are ordered, by Index, so P-01 prints before P-02. The other listings follow
// whatever order the database returns.
foreach (var item in await dbContext.Pedestals.OrderBy(p => p.Index).ToListAsync()) Console.WriteLine($"Pedestal {item.Code} {item.Name}: {item.State}, component {item.ComponentCode}");
foreach (var item in await dbContext.Storages.ToListAsync()) Console.WriteLine($"Storage {item.Code} {item.Name}: max {item.MaxCount}");

// 查找: the pedestal and the storage zone at a position, the pedestal holding the component, and a position outside.
var pedestalRepository = scope.ServiceProvider.GetRequiredService<IPrefabricationYardPedestalRepository>();
var storageRepository = scope.ServiceProvider.GetRequiredService<IPrefabricationYardStorageRepository>();
// 31.2005 lies within 31.200–31.201 and 121.5025 lies within 121.502–121.503, so this prints P-02.
Console.WriteLine($"At (31.2005, 121.5025): pedestal {(await pedestalRepository.GetAsync(31.2005, 121.5025)).Code}");
// The point lies within the storage outline's lat 31.205–31.208 and lng 121.500–121.505, so this
// prints S-01.
Console.WriteLine($"At (31.2060, 121.5020): storage {(await storageRepository.GetAsync(31.2060, 121.5020)).Code}");
Console.WriteLine($"Component GZ-001 is on pedestal {(await pedestalRepository.GetFirstOrDefaultAsync(componentId)).Code}");
try
{
    // No pedestal outline reaches lat 31.3 or lng 121.6, so GetAsync throws instead of returning
    // null.
    await pedestalRepository.GetAsync(31.3000, 121.6000);
}
catch (EntityNotFoundException e)
{
    Console.WriteLine($"At (31.3000, 121.6000): {e.Message}");
}
