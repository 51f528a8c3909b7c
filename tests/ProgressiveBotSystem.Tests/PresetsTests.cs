/*
 * Drives the Presets page inside MainLayout through bunit, checking how switching presets on and
 * off, picking a folder and creating one change ModConfig, the static MainLayout.pendingChanges
 * set, config.json and the tier data held by DataLoader. Every test begins with TestMod.Context,
 * which reloads the mod from a new temporary copy and clears pending changes. SeedPreset builds a
 * preset folder by copying the shipped Data tree under Presets. SelectPreset and CreatePreset work
 * the MudBlazor folder select and the New Preset dialog the way a user would.
 */
using Bunit;
using Microsoft.Extensions.DependencyInjection;
using ProgressiveBotSystem.Globals;
using ProgressiveBotSystem.Helpers;
using ProgressiveBotSystem.Models;
using ProgressiveBotSystem.Models.Enums;
using ProgressiveBotSystem.Web.Pages;
using ProgressiveBotSystem.Web.Shared;
using SPTarkov.Server.Core.Utils;

namespace ProgressiveBotSystem.Tests;

public class PresetsTests
{
    /// <summary>
    /// Item id keyed under the Headwear slot of the PmcUsec tier 1 equipment data, used to build
    /// the pending weight-change key and to read the saved weight back.
    /// </summary>
    private const string OpsCore = "5a154d5cfcdbcb001a3b00da";

    /// <summary>
    /// Each TestMod.Load moves the mod to a new temporary folder, so this path has to be read after
    /// the test's own Context call.
    /// </summary>
    private static string PresetsFolder => Path.Combine(TestMod.ModPath, "Presets");

    [Fact]
    public async Task DisablingClearsTheNameAndUndoAndDefaultWork()
    {
        await using var context = await TestMod.Context();
        // Saving first makes OriginalConfig hold UsePreset true with name Old, which is the state
        // Undo returns to later.
        ModConfig.Config.UsePreset = true;
        ModConfig.Config.PresetName = "Old";
        await ModConfig.SaveConfig(false, false);
        var layout = context.RenderInLayout<Presets>();

        // Turning presets off also blanks the chosen name in the live config.
        layout.FindComponent<Presets>().Find("input[type=checkbox]").Change(false);
        Assert.False(ModConfig.Config.UsePreset);
        Assert.Equal("", ModConfig.Config.PresetName);
        Assert.Contains("_presetEnable", MainLayout.pendingChanges);

        // Undo restores both fields from the saved config, so nothing stays pending.
        await layout.ClickButton("Undo");
        Assert.True(ModConfig.Config.UsePreset);
        Assert.Equal("Old", ModConfig.Config.PresetName);
        Assert.Empty(MainLayout.pendingChanges);

        // The saved state is on with name Old, so Default (presets off, no name) differs on both
        // fields and queues both keys, compared here in sorted order.
        await layout.ClickButton("Default");
        Assert.False(ModConfig.Config.UsePreset);
        Assert.Equal(new[] { "_presetEnable", "_presetName" }, MainLayout.pendingChanges.Order());
    }

    [Fact]
    public async Task ChosenFolderIsLoadedOnSave()
    {
        await using var context = await TestMod.Context();
        var dataLoader = context.Services.GetRequiredService<DataLoader>();
        var jsonUtil = new JsonUtil();
        // The preset's tier 1 ammo is the shipped tier 7 ammo, so a load from the preset shows.
        var preset = SeedPreset("Mine");
        // Overwrite is needed because SeedPreset has already copied a Tier1_ammo.json into the
        // preset.
        File.Copy(Path.Combine(preset, "Ammo", "Tier7_ammo.json"), Path.Combine(preset, "Ammo", "Tier1_ammo.json"), true);
        var layout = context.RenderInLayout<Presets>();

        // Presets are turned on and Mine is chosen, which queues only a name change until Save
        // Config runs.
        layout.FindComponent<Presets>().Find("input[type=checkbox]").Change(true);
        await SelectPreset(layout, "Mine");
        Assert.Contains("_presetName", MainLayout.pendingChanges);
        // Saving writes the name to config.json and loads tier data from the chosen folder.
        await layout.ClickButton("Save Config");

        Assert.Empty(MainLayout.pendingChanges);
        Assert.Contains("\"PresetName\": \"Mine\"", TestMod.ConfigText());
        // Tier 1 and tier 7 ammo serialize equal only if the clean data came from Mine, where tier
        // 1 was overwritten with tier 7.
        Assert.Equal(jsonUtil.Serialize(dataLoader.AllTierDataClean.Tiers[7].AmmoData, false),
            jsonUtil.Serialize(dataLoader.AllTierDataClean.Tiers[1].AmmoData, false));
    }

    [Fact]
    public async Task QueuedTierEditIsSavedToThePresetItWasMadeOn()
    {
        await using var context = await TestMod.Context();
        var jsonUtil = new JsonUtil();
        var alphaFile = Path.Combine(SeedPreset("Alpha"), "Equipment", "Tier1_equipment.json");
        var betaFile = Path.Combine(SeedPreset("Beta"), "Equipment", "Tier1_equipment.json");
        var alphaBefore = File.ReadAllText(alphaFile);
        // Setting both Config and OriginalConfig makes Beta the saved, active preset rather than a
        // pending change.
        ModConfig.Config.UsePreset = ModConfig.OriginalConfig.UsePreset = true;
        ModConfig.Config.PresetName = ModConfig.OriginalConfig.PresetName = "Beta";
        // Loads the tier data from Beta so the page starts out editing Beta's files.
        await context.Services.GetRequiredService<DataLoader>().AssignJsonDataFromPreset(TestMod.ModPath);
        var layout = context.RenderInLayout<Presets>();
        // The edit is queued in the static change map while Beta is active; the key carries tier,
        // side, slot and item id, and 42 is the new weight.
        MainLayout.EquipmentWeightChanges[$"Tier1_PmcUsec_Headwear_{OpsCore}_weight"] = 42;

        // Switching to Alpha and saving in one step must write the queued edit to Beta, where it
        // was made, and leave Alpha's file exactly as seeded.
        await SelectPreset(layout, "Alpha");
        await layout.ClickButton("Save Config");

        Assert.Contains("\"PresetName\": \"Alpha\"", TestMod.ConfigText());
        Assert.Equal(42, jsonUtil.DeserializeFromFile<EquipmentTierData>(betaFile)!.PmcUsec.Equipment[ApbsEquipmentSlots.Headwear][OpsCore]);
        Assert.Equal(alphaBefore, File.ReadAllText(alphaFile));
    }

    [Fact]
    public async Task SwitchToFolderWithoutTierFilesFailsAndLeavesConfigFile()
    {
        await using var context = await TestMod.Context();
        // An empty folder named x appears in the select but holds none of the tier files a load
        // reads.
        Directory.CreateDirectory(Path.Combine(PresetsFolder, "x"));
        var configBefore = TestMod.ConfigText();
        var layout = context.RenderInLayout<Presets>();
        layout.FindComponent<Presets>().Find("input[type=checkbox]").Change(true);

        await SelectPreset(layout, "x");
        await layout.ClickButton("Save Config");

        // The failed load is reported on the page, and config.json keeps its earlier text, so x is
        // never recorded as the preset.
        Assert.Contains("Config failed to save.", layout.Markup);
        Assert.Equal(configBefore, TestMod.ConfigText());
    }

    [Fact]
    public async Task NewPresetIsSeededSelectedAndLoaded()
    {
        await using var context = await TestMod.Context();
        var dataLoader = context.Services.GetRequiredService<DataLoader>();
        // Kept so the test can check by reference that creating a preset swaps in newly loaded
        // tier data.
        var before = dataLoader.AllTierDataClean;
        var layout = context.RenderInLayout<Presets>();
        layout.FindComponent<Presets>().Find("input[type=checkbox]").Change(true);

        await CreatePreset(layout, "Mine");

        var preset = Path.Combine(PresetsFolder, "Mine");
        // Each data category in the new preset is filled from the shipped data, seven files per
        // folder.
        foreach (var folder in new[] { "Ammo", "Appearance", "Chances", "Equipment", "Mods" })
        {
            Assert.Equal(7, Directory.GetFiles(Path.Combine(preset, folder)).Length);
        }
        Assert.Contains("\"PresetName\": \"Mine\"", File.ReadAllText(Path.Combine(preset, "manifest.json")));
        Assert.Equal("Mine", ModConfig.Config.PresetName);
        // Creating selects the new preset but leaves saving to Save Config, so the name is
        // pending.
        Assert.Contains("_presetName", MainLayout.pendingChanges);
        Assert.NotSame(before, dataLoader.AllTierDataClean);
    }

    [Fact]
    public async Task NameLeadingOutsidePresetsIsRefused()
    {
        await using var context = await TestMod.Context();
        var layout = context.RenderInLayout<Presets>();
        layout.FindComponent<Presets>().Find("input[type=checkbox]").Change(true);

        // "../x" would resolve outside Presets, so it must be refused before any folder is
        // created: neither Presets nor a sibling x may exist afterwards.
        await CreatePreset(layout, "../x");

        Assert.Contains("Preset name '../x' is not a valid folder name.", layout.Markup);
        Assert.False(Directory.Exists(PresetsFolder));
        Assert.False(Directory.Exists(Path.Combine(TestMod.ModPath, "x")));
        Assert.Equal("", ModConfig.Config.PresetName);
    }

    [Fact]
    public async Task ExistingPresetNameIsRefusedAndItsFilesKept()
    {
        await using var context = await TestMod.Context();
        var file = Path.Combine(SeedPreset("Mine"), "Ammo", "Tier1_ammo.json");
        // The marker content shows whether creating a preset with the same name overwrote the
        // existing files.
        File.WriteAllText(file, "{}");
        var layout = context.RenderInLayout<Presets>();
        layout.FindComponent<Presets>().Find("input[type=checkbox]").Change(true);

        await CreatePreset(layout, "Mine");

        // The refusal leaves the existing files and the selected name untouched.
        Assert.Contains("Preset 'Mine' already exists.", layout.Markup);
        Assert.Equal("{}", File.ReadAllText(file));
        Assert.Equal("", ModConfig.Config.PresetName);
    }

    [Fact]
    public async Task PageRendersWithoutPresetsFolder()
    {
        await using var context = await TestMod.Context();
        // Console output is captured because the missing Presets folder is reported only there,
        // not in the page markup.
        var log = new StringWriter();
        var console = Console.Out;
        Console.SetOut(log);
        try
        {
            var layout = context.RenderInLayout<Presets>();
            layout.FindComponent<Presets>().Find("input[type=checkbox]").Change(true);
            // The select still opens and renders, just with an empty list of folders.
            await layout.Find("div.mud-input-control.mud-select").MouseDownAsync(new());

            Assert.Contains("Folder Name", layout.Markup);
            Assert.Empty(layout.FindAll(".mud-list-item"));
        }
        finally
        {
            // Restored in finally so that a failing assertion does not leave later tests writing
            // into this StringWriter.
            Console.SetOut(console);
        }
        Assert.Contains("Error loading folders", log.ToString());
    }

    /// <summary>
    /// Presets/&lt;name&gt; seeded with a copy of the shipped Data folder.
    /// </summary>
    private static string SeedPreset(string name)
    {
        var preset = Path.Combine(PresetsFolder, name);
        foreach (var file in Directory.GetFiles(Path.Combine(TestMod.ModPath, "Data"), "*", SearchOption.AllDirectories))
        {
            // Keeps each file's path relative to Data, so Data/Ammo/Tier1_ammo.json lands at
            // Presets/<name>/Ammo/Tier1_ammo.json; File.Copy without overwrite throws if the same
            // name is seeded twice in one test.
            var target = Path.Combine(preset, Path.GetRelativePath(Path.Combine(TestMod.ModPath, "Data"), file));
            Directory.CreateDirectory(Path.GetDirectoryName(target)!);
            File.Copy(file, target);
        }
        return preset;
    }

    private static async Task SelectPreset(IRenderedComponent<MainLayout> layout, string name)
    {
        // Mouse down on the select control opens its list, and only then are the items in the
        // markup; First throws if no item's trimmed text equals name.
        await layout.Find("div.mud-input-control.mud-select").MouseDownAsync(new());
        await layout.FindAll(".mud-list-item").First(item => item.TextContent.Trim() == name).ClickAsync(new());
    }

    /// <summary>
    /// The dialog's result is awaited by the New Preset click, so that click ends after Create.
    /// </summary>
    private static async Task CreatePreset(IRenderedComponent<MainLayout> layout, string name)
    {
        // Not awaited yet: the click waits on the dialog's result, so awaiting it here would block
        // before Create could be pressed.
        var opening = layout.ClickButton("New Preset");
        // The dialog renders after the click returns, so the assertion is retried until the
        // component appears.
        layout.WaitForAssertion(() => layout.FindComponent<FolderCreateDialog>());
        layout.FindComponent<FolderCreateDialog>().Find("input").Change(name);
        await layout.ClickButton("Create");
        await opening;
    }
}
