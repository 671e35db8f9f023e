/*
 * Tests both repositories against saved pedestals and storages. It checks point lookups on a
 * square and a concave U shape, the not-found exception, and the component lookup on either slot.
 * Each test starts its own application on a fresh SQLite file through TestApplication, so no rows
 * leak between tests.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Domain.Entities;
using Xunit;
using Zalvotia.Ics.PrefabricationYard.Pedestals;
using Zalvotia.Ics.PrefabricationYard.Storages;

namespace Zalvotia.Ics.PrefabricationYard.Tests;

public class PrefabricationYardRepositoryTests
{
    /// <summary>
    /// The square spans lat 31.20–31.21 and lng 121.50–121.51. For (31.205, 121.505), only the
    /// 121.51 edge lies east of the point, so there is one crossing and the point is inside.
    /// </summary>
    private const string Square = "[{\"lat\":31.20,\"lng\":121.50},{\"lat\":31.20,\"lng\":121.51},{\"lat\":31.21,\"lng\":121.51},{\"lat\":31.21,\"lng\":121.50}]";

    // U 形: 31.31 以北、121.61 与 121.62 之间是缺口
    private const string UShape = "[{\"lat\":31.30,\"lng\":121.60},{\"lat\":31.30,\"lng\":121.63},{\"lat\":31.33,\"lng\":121.63},{\"lat\":31.33,\"lng\":121.62}," +
                                  "{\"lat\":31.31,\"lng\":121.62},{\"lat\":31.31,\"lng\":121.61},{\"lat\":31.33,\"lng\":121.61},{\"lat\":31.33,\"lng\":121.60}]";

    [Fact]
    public async Task GetAsync_Finds_Pedestal_Whose_Outline_Contains_Point()
    {
        var square = TestApplication.NewPedestal(Square);
        var uShape = TestApplication.NewPedestal(UShape);
        // The pedestal with an empty outline is saved first and must never match, so the lookups
        // have to skip it.
        using var application = await TestApplication.StartWithDatabaseAsync(TestApplication.NewPedestal(""), square, uShape);
        using var scope = application.ServiceProvider.CreateScope();
        var repository = scope.ServiceProvider.GetRequiredService<IPrefabricationYardPedestalRepository>();

        Assert.Equal(square.Id, (await repository.GetAsync(31.205, 121.505)).Id);
        // At lat 31.32, vertical edges cross at lng 121.60, 121.61, 121.62 and 121.63. Three of
        // them lie east of 121.605, an odd count, so the point is inside the left arm.
        Assert.Equal(uShape.Id, (await repository.GetAsync(31.32, 121.605)).Id);
        // Only 121.62 and 121.63 lie east of 121.615, an even count, so the notch point is outside
        // and GetAsync throws.
        await Assert.ThrowsAsync<EntityNotFoundException>(() => repository.GetAsync(31.32, 121.615));
        // The point is beyond every outline, so the not-found exception is expected.
        await Assert.ThrowsAsync<EntityNotFoundException>(() => repository.GetAsync(31.40, 121.70));
    }

    [Fact]
    public async Task GetAsync_Finds_Storage_Whose_Outline_Contains_Point()
    {
        // The storage reuses the square outline, so the same inside point finds it. Its other
        // constructor values do not affect the lookup.
        var storage = new PrefabricationYardStorage(Guid.NewGuid(), null, Guid.NewGuid(), "S-01", "库区1", 1, "", Square, "#00ff00", 10, 2.5, 4);
        using var application = await TestApplication.StartWithDatabaseAsync(storage);
        using var scope = application.ServiceProvider.CreateScope();
        var repository = scope.ServiceProvider.GetRequiredService<IPrefabricationYardStorageRepository>();

        Assert.Equal(storage.Id, (await repository.GetAsync(31.205, 121.505)).Id);
        await Assert.ThrowsAsync<EntityNotFoundException>(() => repository.GetAsync(31.40, 121.70));
    }

    [Fact]
    public async Task GetFirstOrDefaultAsync_Finds_Pedestal_Holding_Component_In_Either_Slot()
    {
        Guid component1 = Guid.NewGuid(), component2 = Guid.NewGuid();
        // slot1 holds its component in the first slot, and slot2 holds component2 in the second
        // slot behind an unrelated first id. This covers both sides of the OR.
        var slot1 = TestApplication.NewPedestal("", component1);
        var slot2 = TestApplication.NewPedestal("", Guid.NewGuid(), component2);
        using var application = await TestApplication.StartWithDatabaseAsync(slot1, slot2);
        using var scope = application.ServiceProvider.CreateScope();
        var repository = scope.ServiceProvider.GetRequiredService<IPrefabricationYardPedestalRepository>();

        Assert.Equal(slot1.Id, (await repository.GetFirstOrDefaultAsync(component1)).Id);
        Assert.Equal(slot2.Id, (await repository.GetFirstOrDefaultAsync(component2)).Id);
        // An id that no slot holds gives null, not an exception.
        Assert.Null(await repository.GetFirstOrDefaultAsync(Guid.NewGuid()));
    }
}
