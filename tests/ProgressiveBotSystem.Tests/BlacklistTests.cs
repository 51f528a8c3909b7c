/*
 * Drives the Blacklist page through bUnit: an ID typed into a field and confirmed with Enter lands
 * in the matching ModConfig.Blacklist list, Save Config writes config/blacklists.json, Reload
 * Config reads it back, and a chip's button removes the ID again. Each test gets its own context
 * from TestMod.Context and checks the static ModConfig rather than the markup.
 */
using Bunit;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.DependencyInjection;
using MudBlazor;
using ProgressiveBotSystem.Globals;
using ProgressiveBotSystem.Web.Pages.General;

namespace ProgressiveBotSystem.Tests;

public class BlacklistTests
{
    private const string Id = "0123456789abcdef01234567";

    [Fact]
    public async Task AddedIdIsSavedReloadedAndRemoved()
    {
        await using var context = await TestMod.Context();
        var layout = context.RenderInLayout<Blacklist>();
        var page = layout.FindComponent<Blacklist>();

        // Field 16 is the one bound to the ammo tier 3 list, as the assertion below shows, so this
        // index moves if fields are added above it.
        page.FindAll("input")[16].Input(Id);
        page.FindAll("input")[16].KeyDown(new KeyboardEventArgs { Key = "Enter" });
        Assert.Contains(Id, ModConfig.Blacklist.AmmoBlacklist.Tier3Blacklist);

        await layout.ClickButton("Save Config");
        Assert.Contains(Id, File.ReadAllText(Path.Combine(TestMod.ModPath, "config", "blacklists.json")));
        // Reload replaces the live lists from the saved file, so the ID surviving it shows the
        // save round-trips.
        await layout.ClickButton("Reload Config");
        Assert.Contains(Id, ModConfig.Blacklist.AmmoBlacklist.Tier3Blacklist);

        await page.FindAll(".mud-chip").Single(chip => chip.TextContent.Contains(Id)).QuerySelector("button")!.ClickAsync(new());
        Assert.DoesNotContain(Id, ModConfig.Blacklist.AmmoBlacklist.Tier3Blacklist);
    }

    [Fact]
    public async Task InvalidAndDuplicateIdsAreRefused()
    {
        await using var context = await TestMod.Context();
        var page = context.RenderInLayout<Blacklist>().FindComponent<Blacklist>();
        var list = ModConfig.Blacklist.WeaponBlacklist.Tier1Blacklist;
        var before = list.ToList();

        // The first value fails the ID format check and the second is already listed, which needs
        // a non-empty Tier1Blacklist; neither may change the list.
        foreach (var value in new[] { "not-an-id", before[0] })
        {
            page.FindAll("input")[0].Input(value);
            page.FindAll("input")[0].KeyDown(new KeyboardEventArgs { Key = "Enter" });
        }

        Assert.Equal(before, list);
        Assert.Equal(new[] { "Invalid MongoID.", "Already blacklisted." }, context.Services.GetRequiredService<ISnackbar>().ShownSnackbars.Select(snackbar => snackbar.Message));
    }
}
