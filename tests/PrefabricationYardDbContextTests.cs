/*
 * Round-trips one pedestal through SQLite and checks it reads back equal, from the table named
 * with the configured prefix.
 */
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Xunit;
using Zalvotia.Ics.PrefabricationYard.EntityFrameworkCore;
using Zalvotia.Ics.PrefabricationYard.Pedestals;

namespace Zalvotia.Ics.PrefabricationYard.Tests;

public class PrefabricationYardDbContextTests
{
    [Fact]
    public async Task Saved_Pedestal_Comes_Back_From_Prefixed_Table()
    {
        // A one-point outline is enough here, because this test never runs a position lookup.
        var pedestal = TestApplication.NewPedestal("[{\"lat\":31.20,\"lng\":121.50}]", System.Guid.NewGuid());
        using var application = await TestApplication.StartWithDatabaseAsync(pedestal);

        using var scope = application.ServiceProvider.CreateScope();
        var dbContext = scope.ServiceProvider.GetRequiredService<PrefabricationYardDbContext>();
        // The context comes from a fresh scope, so SingleAsync reads from the database rather than
        // from the context that saved the pedestal.
        var loaded = await dbContext.Pedestals.SingleAsync();

        // NotSame and Equivalent together show that a separate object was loaded with the same
        // property values.
        Assert.NotSame(pedestal, loaded);
        Assert.Equivalent(pedestal, loaded);
        // The table name is read from the built model, so this checks the mapping rather than the
        // database file.
        Assert.StartsWith(PrefabricationYardDbProperties.DbTablePrefix, dbContext.Model.FindEntityType(typeof(PrefabricationYardPedestal))!.GetTableName());
    }
}
