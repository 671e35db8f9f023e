/*
 * ABP module that depends on the domain module and wires PrefabricationYardDbContext to SQLite in
 * ConfigureServices.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.PrefabricationYard.EntityFrameworkCore;

/// <summary>
/// Registers the DbContext on SQLite with the connection string named PrefabricationYardDbProperties.ConnectionStringName.
/// </summary>
[DependsOn(typeof(PrefabricationYardDomainModule))]
public class PrefabricationYardEntityFrameworkCoreModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        // The connection string is read from whichever configuration the application was built
        // with: appsettings.json in the example, an in-memory collection in the tests.
        var connectionString = context.Services.GetConfiguration().GetConnectionString(PrefabricationYardDbProperties.ConnectionStringName);
        // AddDbContext registers the context as scoped by default, so each scope gets its own
        // instance.
        context.Services.AddDbContext<PrefabricationYardDbContext>(options => options.UseSqlite(connectionString));
    }
}
