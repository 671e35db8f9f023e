/*
 * Starts the domain module alone and checks that its setting definition provider can be resolved
 * from the container.
 */
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Xunit;
using Zalvotia.Ics.PrefabricationYard.Settings;

namespace Zalvotia.Ics.PrefabricationYard.Tests;

public class PrefabricationYardDomainModuleTests
{
    [Fact]
    public async Task Module_Starts_And_Registers_Setting_Definition_Provider()
    {
        using var application = await TestApplication.StartAsync<PrefabricationYardDomainModule>();

        // GetService returns null rather than throwing when the type is not registered, so NotNull
        // is the actual check.
        Assert.NotNull(application.ServiceProvider.GetService<PrefabricationYardSettingDefinitionProvider>());
    }
}
