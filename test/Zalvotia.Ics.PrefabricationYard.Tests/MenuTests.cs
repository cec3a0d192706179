/*
 * Checks the module's landing page and the menu group built from granted permissions, once with
 * the host's own settings and once with every configured grant blanked out.
 */
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Hosting;

namespace Zalvotia.Ics.PrefabricationYard.Tests;

public class MenuTests(PrefabricationYardWebFactory factory) : IClassFixture<PrefabricationYardWebFactory>
{
    [Fact]
    public async Task Module_page_shows_the_menu_group_with_an_entry_per_granted_permission()
    {
        var html = await factory.CreateClient().GetStringAsync("/PrefabricationYard");

        Assert.Contains("<h1>PrefabricationYard</h1>", html);
        Assert.Contains("Manage the yards, pedestals, storage areas and production types of the precast yard.", html);
        Assert.Contains("<strong>Prefabrication yard</strong>", html);
        // Each match is one menu link; its href and text are joined with a space and compared
        // against the expected list in menu order.
        var entries = Regex.Matches(html, "<li><a href=\"([^\"]+)\">([^<]+)</a></li>")
            .Select(match => $"{match.Groups[1].Value} {match.Groups[2].Value}");
        Assert.Equal(new[]
        {
            "/PrefabricationYard/Infos/PrefabricationYardInfo Yards",
            "/PrefabricationYard/Infos/Map Yard map",
            "/PrefabricationYard/Pedestals/PrefabricationYardPedestalGroup Pedestal groups",
            "/PrefabricationYard/Pedestals/PrefabricationYardPedestal Pedestals",
            "/PrefabricationYard/Storages/PrefabricationYardStorage Storage areas",
            "/PrefabricationYard/Pedestals/PrefabricationYardPedestalArea Pedestal areas",
            "/PrefabricationYard/Productions/PrefabricationYardProductionType Production types",
        }, entries);
    }

    [Fact]
    public async Task No_group_when_no_permission_is_granted()
    {
        // WithWebHostBuilder builds a separate host, so blanking GrantedPermissions entries 0 to 5
        // leaves the shared factory untouched for the other tests.
        var client = factory.WithWebHostBuilder(builder =>
        {
            for (var i = 0; i < 6; i++)
            {
                builder.UseSetting($"GrantedPermissions:{i}", "");
            }
        }).CreateClient();

        var html = await client.GetStringAsync("/PrefabricationYard");

        // With nothing granted, both the group title and every list item are gone.
        Assert.DoesNotContain("Prefabrication yard", html);
        Assert.DoesNotContain("<li>", html);
    }
}
