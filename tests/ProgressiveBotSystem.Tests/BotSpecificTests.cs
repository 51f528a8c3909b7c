/*
 * Tests the Boss, Follower, Special and Scav pages through the shared layout: each edit changes
 * ModConfig.Config and adds a key to MainLayout.pendingChanges, a row's Undo restores the value
 * held in ModConfig.OriginalConfig and drops the key, Default resets to the mod's default, and
 * Save Config writes the config file. Switch and Click find rows and buttons by visible label, and
 * Saved reads a value back from the written file.
 */
using System.Text.Json;
using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using ProgressiveBotSystem.Globals;
using ProgressiveBotSystem.Web.Components;
using ProgressiveBotSystem.Web.Pages.BotSpecific;
using ProgressiveBotSystem.Web.Shared;

namespace ProgressiveBotSystem.Tests;

public class BotSpecificTests
{
    [Fact]
    public async Task BossPlateClassEditUndoAndSave()
    {
        await using var context = await TestMod.Context();
        var layout = context.RenderInLayout<Boss>();
        // A reference to the live dictionary, so it shows every later edit made through the page.
        var frontPlate = ModConfig.Config.GeneralConfig.PlateClasses.BossAndSpecial.Tier1["front_plate"];

        // In the first row, input 2 is plate class 4, the key the assertions read.
        layout.FindComponents<PlateClassRow>()[0].FindAll("input")[2].Change("20");
        Assert.Equal(20, frontPlate["4"]);
        Assert.Contains("Boss_PlateClass_Tier1_front_plate_Class4", MainLayout.pendingChanges);

        await Click(layout.FindComponents<PlateClassRow>()[0], "Undo");
        // 50 is the loaded value that Undo restores.
        Assert.Equal(50, frontPlate["4"]);
        Assert.Empty(MainLayout.pendingChanges);

        layout.FindComponents<PlateClassRow>()[0].FindAll("input")[2].Change("20");
        await layout.ClickButton("Save Config");
        Assert.Equal(20, Saved("GeneralConfig", "PlateClasses", "BossAndSpecial", "Tier1", "front_plate", "4").GetDouble());
    }

    [Fact]
    public async Task BossPlateDefaultMarksItsKeyPending()
    {
        await using var context = await TestMod.Context();
        // Setting both copies to 40 makes the row start unchanged but away from its default of 50,
        // so Default alone must mark the key pending.
        ModConfig.Config.GeneralConfig.PlateClasses.BossAndSpecial.Tier1["front_plate"]["4"] = 40;
        ModConfig.OriginalConfig.GeneralConfig.PlateClasses.BossAndSpecial.Tier1["front_plate"]["4"] = 40;
        var layout = context.RenderInLayout<Boss>();

        await Click(layout.FindComponents<PlateClassRow>()[0], "Default");

        Assert.Equal(50, ModConfig.Config.GeneralConfig.PlateClasses.BossAndSpecial.Tier1["front_plate"]["4"]);
        Assert.Equal(["Boss_PlateClass_Tier1_front_plate_Class4"], MainLayout.pendingChanges);
    }

    [Fact]
    public async Task FollowerLootBlacklistAddUndoAndSave()
    {
        await using var context = await TestMod.Context();
        var layout = context.RenderInLayout<Follower>();
        const string id = "5449016a4bdc2d6f028b456f";
        // Finds the field anew on each call, since the component re-renders after each add.
        var addId = () =>
        {
            var field = layout.FindComponent<LootBlacklistValues>().Find("input");
            field.Input(id);
            field.KeyDown(new KeyboardEventArgs { Key = "Enter" });
        };

        addId();
        Assert.Equal([id], ModConfig.Config.FollowerBots.LootConfig.Blacklist);
        Assert.Contains("FollowerLootBlacklist", MainLayout.pendingChanges);

        // Undo sits on the Loot switch row and reverts the blacklist with it.
        await Click(Switch(layout, "Loot"), "Undo");
        Assert.Empty(ModConfig.Config.FollowerBots.LootConfig.Blacklist);
        Assert.Empty(MainLayout.pendingChanges);

        addId();
        await layout.ClickButton("Save Config");
        Assert.Equal(id, Saved("FollowerBots", "LootConfig", "Blacklist")[0].GetString());
    }

    [Fact]
    public async Task SpecialToploadSwitchMarksBothCoupledKeys()
    {
        await using var context = await TestMod.Context();
        var layout = context.RenderInLayout<Special>();

        // Turning toploading on turns ammo rerolling off, so both keys become pending.
        Switch(layout, "Toploading").Find("input").Change(true);
        Assert.True(ModConfig.Config.SpecialBots.ToploadConfig.Enable);
        Assert.False(ModConfig.Config.SpecialBots.RerollConfig.Enable);
        Assert.True(MainLayout.pendingChanges.SetEquals(["SpecialWeaponToploadEnabled", "SpecialWeaponAmmunitionRollEnabled"]));

        // Undo on the reroll row reverts the toploading switch as well, leaving nothing pending.
        await Click(Switch(layout, "Roll Ammunition Selection Again"), "Undo");
        Assert.False(ModConfig.Config.SpecialBots.ToploadConfig.Enable);
        Assert.True(ModConfig.Config.SpecialBots.RerollConfig.Enable);
        Assert.Empty(MainLayout.pendingChanges);

        Switch(layout, "Toploading").Find("input").Change(true);
        await layout.ClickButton("Save Config");
        Assert.True(Saved("SpecialBots", "ToploadConfig", "Enable").GetBoolean());
        Assert.False(Saved("SpecialBots", "RerollConfig", "Enable").GetBoolean());
    }

    [Fact]
    public async Task ScavRerollUndoRestoresBothFlagsSavedOff()
    {
        await using var context = await TestMod.Context();
        // Both copies start off; since reroll and toploading are coupled, switching reroll on and
        // then Undo has to restore toploading too, leaving both off and nothing pending.
        ModConfig.Config.ScavBots.RerollConfig.Enable = ModConfig.OriginalConfig.ScavBots.RerollConfig.Enable = false;
        var layout = context.RenderInLayout<Scav>();

        Switch(layout, "Roll Ammunition Selection Again").Find("input").Change(true);
        await Click(Switch(layout, "Roll Ammunition Selection Again"), "Undo");

        Assert.False(ModConfig.Config.ScavBots.RerollConfig.Enable);
        Assert.False(ModConfig.Config.ScavBots.ToploadConfig.Enable);
        Assert.Empty(MainLayout.pendingChanges);
    }

    [Fact]
    public async Task ScavRendersItsExpandedOptionsPanel()
    {
        await using var context = await TestMod.Context();
        var layout = context.RenderInLayout<Scav>();

        Assert.Contains("Scav Specific Options", layout.Markup);
        // Fixed counts of the panel's components; each changes if rows are added or removed.
        Assert.Equal(4, layout.FindComponents<MudSliderChildTT>().Count);
        Assert.Equal(2, layout.FindComponents<DurabilityValues>().Count);
        Assert.Equal(7, layout.FindComponents<PlateClassTier>().Count);
        Assert.Equal("0.01", layout.FindComponent<MudSliderChildUndoDefaultTTDouble>().Find("input[type=range]").GetAttribute("step"));
    }

    [Fact]
    public async Task ScavKeyProbabilityUndoAndSave()
    {
        await using var context = await TestMod.Context();
        var layout = context.RenderInLayout<Scav>();
        var slide = () => layout.FindComponent<MudSliderChildUndoDefaultTTDouble>().Find("input[type=range]").Input("0.3");

        // Add All Keys is switched on first; that change stays pending through the slider's Undo
        // below.
        Switch(layout, "Add All Keys").Find("input").Change(true);
        slide();
        Assert.Equal(0.3, ModConfig.Config.ScavBots.KeyConfig.KeyProbability);
        Assert.Contains("ScavKeyProbability", MainLayout.pendingChanges);

        await Click(layout.FindComponent<MudSliderChildUndoDefaultTTDouble>(), "Undo");
        Assert.Equal(0.15, ModConfig.Config.ScavBots.KeyConfig.KeyProbability);
        // Undo reverts only its own row, so the Add All Keys key remains.
        Assert.Equal(["ScavAddAllKeys"], MainLayout.pendingChanges);

        slide();
        await layout.ClickButton("Save Config");
        Assert.Equal(0.3, Saved("ScavBots", "KeyConfig", "KeyProbability").GetDouble());
        Assert.True(Saved("ScavBots", "KeyConfig", "AddAllKeysToScavs").GetBoolean());
    }

    private static IRenderedComponent<MudSwitchTT> Switch(IRenderedComponent<MainLayout> layout, string label) =>
        layout.FindComponents<MudSwitchTT>().First(row => row.Instance.Label == label);

    /// <summary>
    /// Clicks the first button of the row whose trimmed text matches; Trim ignores whitespace
    /// around the label.
    /// </summary>
    private static Task Click<T>(IRenderedComponent<T> row, string text) where T : IComponent =>
        row.FindAll("button").First(button => button.TextContent.Trim() == text).ClickAsync(new());

    /// <summary>
    /// Parses the written config file on each call and walks the names in order, e.g. ("ScavBots",
    /// "KeyConfig", "KeyProbability") reads root.ScavBots.KeyConfig.KeyProbability; a missing name
    /// throws KeyNotFoundException.
    /// </summary>
    private static JsonElement Saved(params string[] path) =>
        path.Aggregate(JsonDocument.Parse(TestMod.ConfigText()).RootElement, (element, name) => element.GetProperty(name));
}
