/*
 * Test helper that builds an ABP application for a chosen module. Each application gets a private
 * SQLite temp file and configuration held in memory. StartWithDatabaseAsync builds on StartAsync
 * with the EF Core module, creates the schema and saves the given rows. NewPedestal makes
 * pedestals that differ only in outline, component slots and fresh ids.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Modularity;
using Zalvotia.Ics.PrefabricationYard.EntityFrameworkCore;
using Zalvotia.Ics.PrefabricationYard.Enums;
using Zalvotia.Ics.PrefabricationYard.Pedestals;

namespace Zalvotia.Ics.PrefabricationYard.Tests;

public static class TestApplication
{
    /// <summary>
    /// Starts an application on its own SQLite file, with ABP's telemetry off.
    /// </summary>
    public static async Task<IAbpApplicationWithInternalServiceProvider> StartAsync<TModule>()
        where TModule : IAbpModule
    {
        // GetTempFileName creates a new empty file on each call, so every application gets its own
        // database and tests cannot see each other's rows.
        var configuration = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string?>
        {
            ["ConnectionStrings:" + PrefabricationYardDbProperties.ConnectionStringName] = "Data Source=" + Path.GetTempFileName(),
            ["Abp:Telemetry:IsEnabled"] = "false"
        }).Build();
        // ReplaceConfiguration makes GetConfiguration in the EF Core module return these in-memory
        // values, not appsettings.json.
        var application = await AbpApplicationFactory.CreateAsync<TModule>(options => options.Services.ReplaceConfiguration(configuration));
        await application.InitializeAsync();
        return application;
    }

    /// <summary>
    /// Starts the EF Core module and creates its schema, then saves the given entities.
    /// </summary>
    public static async Task<IAbpApplicationWithInternalServiceProvider> StartWithDatabaseAsync(params object[] entities)
    {
        var application = await StartAsync<PrefabricationYardEntityFrameworkCoreModule>();
        using var scope = application.ServiceProvider.CreateScope();
        var dbContext = scope.ServiceProvider.GetRequiredService<PrefabricationYardDbContext>();
        // The temp file starts empty, so the tables must be created before any row is saved.
        await dbContext.Database.EnsureCreatedAsync();
        // AddRange takes plain objects, and EF Core picks each entity's table from its runtime
        // type. A type outside the model makes this throw.
        dbContext.AddRange(entities);
        // The scope and its context are disposed on return, so callers read through a new scope
        // and see only what was saved.
        await dbContext.SaveChangesAsync();
        return application;
    }

    public static PrefabricationYardPedestal NewPedestal(string polygonData, Guid? componentId = null, Guid? componentId2 = null)
    {
        // Code, name, state and component code are the same for every pedestal, so tests tell
        // pedestals apart by their new Guid Id.
        return new PrefabricationYardPedestal(Guid.NewGuid(), null, Guid.NewGuid(), Guid.NewGuid(), "P-01", "墩位1", "P1", 1, "",
            polygonData, "#ff0000", PrefabricationYardPedestalState.Filled, componentId, "C-01", componentId2, "",
            default, Guid.NewGuid());
    }
}
