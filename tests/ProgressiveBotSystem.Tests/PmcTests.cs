/*
 * Tests the PMC page's tier 3 front plate class 4 field through edit, Undo, Save and Default,
 * checking both the live config and the saved file.
 */
using Bunit;
using ProgressiveBotSystem.Globals;
using ProgressiveBotSystem.Web.Pages.BotSpecific;
using ProgressiveBotSystem.Web.Shared;

namespace ProgressiveBotSystem.Tests;

public class PmcTests
{
    [Fact]
    public async Task Tier3PlateClassEditUndoDefaultAndSave()
    {
        await using var context = await TestMod.Context();
        var layout = context.RenderInLayout<PMC>();
        var front = ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier3["front_plate"];
        const string key = "_pmc_PlateClass_Tier3_Front_Class4";

        // The first field is tier 3 front plate class 2, so class 4 is the third.
        layout.FindAll("input")[2].Change("60");
        Assert.Equal(60, front["4"]);
        Assert.Contains(key, MainLayout.pendingChanges);

        await layout.ClickButton("Undo");
        Assert.Equal(70, front["4"]);
        Assert.Empty(MainLayout.pendingChanges);

        layout.FindAll("input")[2].Change("60");
        await layout.ClickButton("Save Config");
        Assert.Empty(MainLayout.pendingChanges);
        // Saving copies the live value into OriginalConfig, so 60 is now the value Undo would
        // return to.
        Assert.Equal(60, ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier3["front_plate"]["4"]);

        await layout.ClickButton("Default");
        // Default resets the whole front plate row, here values 0, 15, 70, 10, 5 in key order;
        // class 4 goes from the saved 60 back to 70, so its key is pending again.
        Assert.Equal(new double[] { 0, 15, 70, 10, 5 }, front.OrderBy(c => c.Key).Select(c => c.Value));
        Assert.Contains(key, MainLayout.pendingChanges);

        await layout.ClickButton("Save Config");
        Assert.Empty(MainLayout.pendingChanges);
        var saved = System.Text.Json.JsonDocument.Parse(TestMod.ConfigText()).RootElement
            .GetProperty("GeneralConfig").GetProperty("PlateClasses").GetProperty("Pmc").GetProperty("Tier3").GetProperty("front_plate");
        Assert.Equal(70, saved.GetProperty("4").GetDouble());
    }
}
