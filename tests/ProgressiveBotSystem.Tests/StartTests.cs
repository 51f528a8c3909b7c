/*
 * Checks mod start-up and the shared config machinery: what OnLoad fills in, saving a layout
 * setting, the unsaved-changes counter seen by every session, dropping edits on reload, the
 * access-code gate, and refusing save and reload during a raid. ModConfig and RaidInformation are
 * static, so each test starts with Load or Context to get a freshly loaded mod copy.
 */
using Bunit;
using ProgressiveBotSystem.Globals;
using ProgressiveBotSystem.Models.Enums;
using ProgressiveBotSystem.Web.Components;
using ProgressiveBotSystem.Web.Pages;
using ProgressiveBotSystem.Web.Pages.General;
using ProgressiveBotSystem.Web.Shared;

namespace ProgressiveBotSystem.Tests;

public class StartTests
{
    [Fact]
    public async Task LoadFillsConfigBlacklistsAndTierData()
    {
        var dataLoader = await TestMod.Load();

        // The path comes from TempModHelper, so it points at this test's temporary copy.
        Assert.Equal(TestMod.ModPath, ModConfig._modPath);
        Assert.Equal(7, ModConfig.Config.GeneralConfig.MuzzleChance.Count);
        // Editing Config must not alter OriginalConfig, so the two have to be separate instances.
        Assert.NotSame(ModConfig.Config, ModConfig.OriginalConfig);
        // Passes if any tier 1 weapon or equipment blacklist id has the 24-character length of the
        // ids used elsewhere.
        Assert.Contains(ModConfig.Blacklist.WeaponBlacklist.Tier1Blacklist.Concat(ModConfig.Blacklist.EquipmentBlacklist.Tier1Blacklist), id => id.Length == 24);
        // All seven tiers are loaded; the keys are sorted before comparing.
        Assert.Equal(Enumerable.Range(1, 7), dataLoader.AllTierDataClean.Tiers.Keys.Order());
    }

    [Fact]
    public async Task BottomBarSettingIsSavedToTheConfigFile()
    {
        await using var context = await TestMod.Context();
        var layout = context.RenderInLayout<Home>();
        var before = ModConfig.Config.ConfigAppSettings.DisableAnimations;

        // The third checkbox in markup order is the animations toggle, and its change is queued
        // under the layout property name.
        layout.FindAll("input[type=checkbox]")[2].Change(!before);
        Assert.Contains(nameof(MainLayout.AppDisableAnimations), MainLayout.pendingChanges);
        await layout.ClickButton("Save Config");

        Assert.Empty(MainLayout.pendingChanges);
        // JSON writes the boolean in lower case, so the bool's text is lowered before matching.
        Assert.Contains($"\"DisableAnimations\": {(!before).ToString().ToLower()}", TestMod.ConfigText());
        // Saving also updates OriginalConfig, which makes the new value the baseline for later
        // change tracking.
        Assert.Equal(!before, ModConfig.OriginalConfig.ConfigAppSettings.DisableAnimations);
    }

    [Fact]
    public async Task PageEditRefreshesTheLayoutOfEveryOpenSession()
    {
        // Two separate contexts share the static pending-change set, so an edit in one session
        // must update the counter shown in the other.
        await using var first = await TestMod.Context();
        var firstLayout = first.RenderInLayout<BotSettings>();
        await using var second = await TestMod.Context();
        var secondLayout = second.RenderInLayout<Home>();

        firstLayout.FindComponents<MudSwitchTTWarning>().First(row => row.Instance.Label == "Normalize Bot Health").Find("input").Change(true);

        // Retried because the layout refresh can arrive after Change has returned.
        firstLayout.WaitForAssertion(() => Assert.Contains("1 Unsaved changes", firstLayout.Markup));
        secondLayout.WaitForAssertion(() => Assert.Contains("1 Unsaved changes", secondLayout.Markup));
    }

    [Fact]
    public async Task ReloadDropsUnsavedEdits()
    {
        await TestMod.Load();
        var saved = ModConfig.Config.GeneralConfig.StartTier;
        // The change is made in memory only and never saved.
        ModConfig.Config.GeneralConfig.StartTier = saved + 3;

        Assert.Equal(ConfigOperationResult.Success, await ModConfig.ReloadConfig());
        Assert.Equal(saved, ModConfig.Config.GeneralConfig.StartTier);
    }

    [Fact]
    public async Task AccessCodeGateRefusesWrongCodeAndAdmitsRightOne()
    {
        await using var context = await TestMod.Context();
        // The code is set before rendering so the gate is shown on the first render.
        ModConfig.Config.ConfigAppSettings.RequireAuthCode = true;
        ModConfig.Config.ConfigAppSettings.AuthCode = "letmein";
        var layout = context.RenderInLayout<Home>();

        layout.Find("input").Change("wrong");
        await layout.ClickButton("Login");
        // Forces a rerender so the error message shows up in the markup.
        layout.Render();
        Assert.Contains("Invalid code", layout.Markup);
        // Save Config stays hidden until the right code is entered.
        Assert.DoesNotContain("Save Config", layout.Markup);

        layout.Find("input").Change("letmein");
        await layout.ClickButton("Login");
        Assert.Contains("Save Config", layout.Markup);
    }

    [Fact]
    public async Task SaveInRaidAnswersInRaidAndWritesNothing()
    {
        await TestMod.Load();
        var before = TestMod.ConfigText();
        ModConfig.Config.GeneralConfig.StartTier += 1;
        // Reset in finally because the flag is static and would block saves in later tests.
        RaidInformation.IsInRaid = true;
        try
        {
            Assert.Equal(ConfigOperationResult.InRaid, await ModConfig.SaveConfig(false, false));
            Assert.Equal(ConfigOperationResult.InRaid, await ModConfig.ReloadConfig());
        }
        finally
        {
            RaidInformation.IsInRaid = false;
        }
        // config.json is unchanged even though StartTier was edited in memory.
        Assert.Equal(before, TestMod.ConfigText());
    }
}
