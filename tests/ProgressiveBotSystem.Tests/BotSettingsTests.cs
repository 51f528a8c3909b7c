/*
 * Tests the Bot Settings page's undo bookkeeping: an edit changes ModConfig.Config at once and
 * adds its key to MainLayout.pendingChanges, a row's Undo restores the value from
 * ModConfig.OriginalConfig and drops the key, and Save Config empties the set and writes the
 * config file.
 */
using Bunit;
using MudBlazor;
using ProgressiveBotSystem.Globals;
using ProgressiveBotSystem.Web.Components;
using ProgressiveBotSystem.Web.Pages.General;
using ProgressiveBotSystem.Web.Shared;

namespace ProgressiveBotSystem.Tests;

public class BotSettingsTests
{
    [Fact]
    public async Task HealthSliderEditIsPendingUndoneAndSaved()
    {
        await using var context = await TestMod.Context();
        var layout = context.RenderInLayout<BotSettings>();

        // The health pool is switched on first, before the Chest Head slider is moved.
        layout.FindComponents<MudSwitchTTWarning>().First(row => row.Instance.Label == "Normalize Bot Health").Find("input").Change(true);
        Assert.True(ModConfig.Config.NormalizedHealthPool.Enable);
        var head = layout.FindComponents<MudSwitchSliderTT>().First(row => row.Instance.Label == "Chest Head");
        head.Find("input[type=range]").Input("50");
        Assert.Equal(50, ModConfig.Config.NormalizedHealthPool.HealthHead);
        Assert.Contains("AllNormalizeHealthHead", MainLayout.pendingChanges);

        await head.FindAll("button").Single(button => button.TextContent.Trim() == "Undo").ClickAsync(new());
        // 35 is the loaded value; Undo puts it back rather than leaving 50.
        Assert.Equal(35, ModConfig.Config.NormalizedHealthPool.HealthHead);
        Assert.DoesNotContain("AllNormalizeHealthHead", MainLayout.pendingChanges);

        head.Find("input[type=range]").Input("50");
        await layout.ClickButton("Save Config");
        Assert.Empty(MainLayout.pendingChanges);
        Assert.Contains("\"HealthHead\": 50", TestMod.ConfigText());
    }

    [Fact]
    public async Task ExcludedBotsUndoThenDefaultKeepsTheSavedList()
    {
        await using var context = await TestMod.Context();
        var layout = context.RenderInLayout<BotSettings>();
        var select = layout.FindComponents<MudSelect<string>>().First(s => s.Instance.Label == "Excluded Bots");
        // Raises the select's SelectedValuesChanged directly, skipping the dropdown popup.
        Task Select(params string[] names) => select.InvokeAsync(() => select.Instance.SelectedValuesChanged.InvokeAsync(names));
        // The Undo and Default buttons sit in the element after the last grid item that mentions
        // Excluded Bots.
        Task ClickBesideSelect(string text) => layout.FindAll(".mud-grid-item").Last(item => item.TextContent.Contains("Excluded Bots"))
            .NextElementSibling!.QuerySelectorAll("button").First(button => button.TextContent.Trim() == text).ClickAsync(new());

        await Select("bossbully");
        await layout.ClickButton("Save Config");
        // After the save, OriginalConfig holds ["bossbully"]; Undo returns to that, then Default
        // empties the list.
        await Select("bossbully", "assault");
        await ClickBesideSelect("Undo");
        await ClickBesideSelect("Default");

        // Default must clear only the live list, not the saved copy, so the list differs from the
        // saved one and its key stays pending until the second Undo brings bossbully back.
        Assert.Empty(ModConfig.Config.NormalizedHealthPool.ExcludedBots);
        Assert.Equal(["bossbully"], ModConfig.OriginalConfig.NormalizedHealthPool.ExcludedBots);
        Assert.Contains("AllNormalizeHealthExcludedBots", MainLayout.pendingChanges);
        await ClickBesideSelect("Undo");
        Assert.Equal(["bossbully"], ModConfig.Config.NormalizedHealthPool.ExcludedBots);
    }
}
