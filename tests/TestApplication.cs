using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.PrefabricationYard.Tests;

public static class TestApplication
{
    /// <summary>
    /// Starts an application on its own SQLite file, with ABP's telemetry off.
    /// </summary>
    public static async Task<IAbpApplicationWithInternalServiceProvider> StartAsync<TModule>()
        where TModule : IAbpModule
    {
        var configuration = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string?>
        {
            ["ConnectionStrings:" + PrefabricationYardDbProperties.ConnectionStringName] = "Data Source=" + Path.GetTempFileName(),
            ["Abp:Telemetry:IsEnabled"] = "false"
        }).Build();
        var application = await AbpApplicationFactory.CreateAsync<TModule>(options => options.Services.ReplaceConfiguration(configuration));
        await application.InitializeAsync();
        return application;
    }
}
