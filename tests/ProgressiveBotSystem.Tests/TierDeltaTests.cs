/*
 * Exercises the TierDelta page: a custom tier 3 minimum is changed, queued and undone, then a
 * custom scav tier 2 maximum is saved and read back after a reload. Inputs are picked by position,
 * so the indices follow the page's markup order.
 */
using Bunit;
using ProgressiveBotSystem.Globals;
using ProgressiveBotSystem.Web.Pages.General;
using ProgressiveBotSystem.Web.Shared;

namespace ProgressiveBotSystem.Tests;

public class TierDeltaTests
{
    [Fact]
    public async Task TierLevelChangeShowsUndoAndScavLevelIsSaved()
    {
        await using var context = await TestMod.Context();
        var layout = context.RenderInLayout<TierDelta>();
        var page = layout.FindComponent<TierDelta>();
        var original = ModConfig.Config.CustomLevelDeltas.Tier3.Min;

        // Checkbox 0 turns on the custom tier deltas, and the fifth non-checkbox input is the tier
        // 3 minimum.
        page.FindAll("input[type=checkbox]")[0].Change(true);
        page.FindAll("input:not([type=checkbox])")[4].Change((original + 5).ToString());
        Assert.Equal(original + 5, ModConfig.Config.CustomLevelDeltas.Tier3.Min);
        Assert.Contains("TierDeltaCustomTier3Min", MainLayout.pendingChanges);

        // The page has several Undo buttons; the last one reverts this field.
        await page.FindAll("button").Last(button => button.TextContent.Trim() == "Undo").ClickAsync(new());
        Assert.Equal(original, ModConfig.Config.CustomLevelDeltas.Tier3.Min);
        Assert.DoesNotContain("TierDeltaCustomTier3Min", MainLayout.pendingChanges);

        page.FindAll("input[type=checkbox]")[1].Change(true);
        page.FindAll("input:not([type=checkbox])")[17].Change("-3");
        await layout.ClickButton("Save Config");
        // Reloading reads config.json back, so the asserts check what was saved rather than the
        // in-memory edit.
        await ModConfig.ReloadConfig();
        Assert.True(ModConfig.Config.CustomScavLevelDeltas.Enable);
        Assert.Equal(-3, ModConfig.Config.CustomScavLevelDeltas.Tier2.Max);
    }
}
