/*
 * Tests the preset editors for equipment, ammo, chances and appearance against a preset named Test
 * built from the mod's Data files. Clicking an item row's button adds an available item or removes
 * a used one, typing in its field sets its weight, and each edit adds a key to
 * MainLayout.pendingChanges and to per-kind lists of added or removed items; Save Config writes
 * the tier's preset file, which Read deserializes for the checks. Box, Row and CountWeights locate
 * elements by visible text, and Click and Change re-find them on the renderer's dispatcher.
 */
using AngleSharp.Dom;
using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using ProgressiveBotSystem.Globals;
using ProgressiveBotSystem.Helpers;
using ProgressiveBotSystem.Models;
using ProgressiveBotSystem.Models.Enums;
using ProgressiveBotSystem.Web.Pages.PresetBuilder.Ammo;
using ProgressiveBotSystem.Web.Pages.PresetBuilder.Appearance;
using ProgressiveBotSystem.Web.Pages.PresetBuilder.Chances;
using ProgressiveBotSystem.Web.Pages.PresetBuilder.Equipment;
using ProgressiveBotSystem.Web.Shared;
using SPTarkov.Server.Core.Utils;

namespace ProgressiveBotSystem.Tests;

public class PresetBuilderTests
{
    /// <summary>
    /// The ID whose row is labelled Ops-Core in the headwear box.
    /// </summary>
    private const string Helmet = "5a154d5cfcdbcb001a3b00da";
    private const string Kiver = "5645bc214bdc2d363b8b4571";
    private const string Altyn = "5aa7e276e5b5b000171d0647";
    private const string Buckshot = "560d5e524bdc2d25448b4571";
    private const string Ap20 = "5d6e68a8a4b9360b6c0d54e2";
    private const string LeadSlug = "58820d1224597753c90aeb13";
    private const string Euros = "569668774bdc2da2298b4568";
    private const string UsecBaseUpper = "5cde95d97d6c8b647a3769b0";
    private const string Softshell = "5d1f623e86f7744bce0ef705";
    private const string UsecHead2 = "5fdb4139e4ed5b5ea251e4ed";

    [Fact]
    public async Task EquipmentEditsOfABotSlotAreSavedToThePresetFile()
    {
        await using var context = await PresetContext();
        var layout = await RenderEditor<Tier3Equipment>(context);

        // Altyn is added from the available list, Ops-Core's weight changed and Kiver removed,
        // giving three pending keys of the form Tier3_PmcUsec_Headwear_<id>.
        await Click(layout, () => Row(Box(layout, "Headwear"), "Altyn"));
        await Change(layout, () => Row(Box(layout, "Headwear"), "Ops-Core"), "4");
        await Click(layout, () => Row(Box(layout, "Headwear"), "Kiver"));
        Assert.Contains($"Tier3_PmcUsec_Headwear_{Altyn}", MainLayout.EquipmentAddedItems);
        Assert.Contains($"Tier3_PmcUsec_Headwear_{Kiver}", MainLayout.EquipmentRemovedItems);
        Assert.Equal(3, MainLayout.pendingChanges.Count);
        await layout.ClickButton("Save Config");

        var headwear = Read<EquipmentTierData>("Equipment", 3).PmcUsec.Equipment[ApbsEquipmentSlots.Headwear];
        // An added item gets weight 1.
        Assert.Equal(1, headwear[Altyn]);
        Assert.Equal(4, headwear[Helmet]);
        Assert.False(headwear.ContainsKey(Kiver));
        Assert.Empty(MainLayout.pendingChanges);
        Assert.Empty(MainLayout.EquipmentAddedItems);
    }

    [Fact]
    public async Task AmmoEditsOfACalibreAreSavedToThePresetFile()
    {
        await using var context = await PresetContext();
        var layout = await RenderEditor<Tier5Ammo>(context);

        await Click(layout, () => Row(Box(layout, "Caliber12g"), "lead slug"));
        await Change(layout, () => Row(Box(layout, "Caliber12g"), "AP-20"), "6");
        await Click(layout, () => Row(Box(layout, "Caliber12g"), "buckshot"));
        Assert.Equal(3, MainLayout.pendingChanges.Count);
        await layout.ClickButton("Save Config");

        // The ammo file is keyed by calibre name under each bot type.
        var calibre = Read<AmmoTierData>("Ammo", 5).PmcUsec["Caliber12g"];
        Assert.Equal(1, calibre[LeadSlug]);
        Assert.Equal(6, calibre[Ap20]);
        Assert.False(calibre.ContainsKey(Buckshot));
        Assert.Empty(MainLayout.AmmoWeightChanges);
    }

    [Fact]
    public async Task SecuredContainerPocketsAndLastRoundOfACalibreAreRefused()
    {
        await using var context = await PresetContext();
        var layout = await RenderEditor<Tier3Equipment>(context);

        // Clicks in SecuredContainer and on the only Pockets item are refused with a message and
        // leave nothing pending.
        await Click(layout, () => Row(Box(layout, "SecuredContainer"), "Secure container Alpha"));
        await Click(layout, () => Row(Box(layout, "SecuredContainer"), "Boss container"));
        await Click(layout, () => Row(Box(layout, "Pockets"), "Pockets"));
        Assert.Contains("You cannot modify items in the SecuredContainer", layout.Markup);
        Assert.Contains("You cannot remove all items from Pockets.", layout.Markup);
        Assert.Empty(MainLayout.pendingChanges);

        // Earlier components are disposed before another editor is rendered in the same context.
        await context.DisposeComponentsAsync();
        layout = await RenderEditor<Tier3Ammo>(context);
        // The first removal goes through; the second would empty Caliber12g, so it is refused and
        // AP-20 stays first in the box, where used items come before available ones.
        await Click(layout, () => Row(Box(layout, "Caliber12g"), "buckshot"));
        await Click(layout, () => Row(Box(layout, "Caliber12g"), "AP-20"));
        Assert.Contains("You cannot remove all items from an Ammo Caliber.", layout.Markup);
        Assert.Equal([$"Tier3_PmcUsec_Caliber12g_{Buckshot}"], MainLayout.pendingChanges);
        Assert.Contains("AP-20", Box(layout, "Caliber12g").Children[0].TextContent);
    }

    [Fact]
    public async Task ItemAddedOnTwoBotTypesKeepsEachBotTypesWeight()
    {
        await using var context = await PresetContext();
        await AddOnTwoBotTypes(await RenderEditor<Tier3Equipment>(context), layout => Box(layout, "Headwear"), "Altyn");
        await context.DisposeComponentsAsync();
        await AddOnTwoBotTypes(await RenderEditor<Tier5Ammo>(context), layout => Box(layout, "Caliber12g"), "lead slug");
        await context.DisposeComponentsAsync();
        // The chances editor has no category boxes, so its tab panel is the scope.
        await AddOnTwoBotTypes(await RenderEditor<Tier3Chances>(context), layout => layout.Find(".mud-tabs"), "Euros");
    }

    [Fact]
    public async Task ChanceGenerationWeightAndWhitelistEditsAreSavedToThePresetFile()
    {
        await using var context = await PresetContext();
        var layout = await RenderEditor<Tier3Chances>(context);

        // 55 sets the Headwear equipment chance, index 2 of the Currency weights is the third
        // count field saved as Weights[2], and Euros joins the currency whitelist with weight 1.
        await Change(layout, () => Row(layout.Find(".mud-tabs"), "Headwear"), "55");
        await Change(layout, () => CountWeights(layout, "Currency")[2], "7");
        await Click(layout, () => Row(layout.Find(".mud-tabs"), "Euros"));
        Assert.Equal(3, MainLayout.pendingChanges.Count);
        await layout.ClickButton("Save Config");

        var chances = Read<ChancesTierData>("Chances", 3).PmcUsec.Chances;
        Assert.Equal(55, chances.Equipment["Headwear"]);
        Assert.Equal(7, chances.Generation.Items.Currency.Weights[2]);
        Assert.Equal(1, chances.Generation.Items.Currency.Whitelist[Euros]);
        Assert.Empty(MainLayout.GenerationWhitelistAddedItems);
    }

    [Fact]
    public async Task AppearanceEditsOfASideAndASeasonAreSavedToThePresetFile()
    {
        await using var context = await PresetContext();
        var layout = await RenderEditor<Tier3Appearance>(context);

        await Click(layout, () => Row(Box(layout, "body"), "Softshell"));
        await Change(layout, () => Row(Box(layout, "body"), "USEC Base upper"), "4");
        // Switching to the Summer-PmcUsec tab makes the following removal apply to the summer
        // appearance only, so spring keeps the head.
        await layout.InvokeAsync(() => layout.FindAll("div.mud-tab").First(tab => tab.TextContent.Trim() == "Summer-PmcUsec").ClickAsync(new()));
        await Click(layout, () => Row(Box(layout, "head"), "Usec head 2"));
        Assert.Contains($"Tier3_Summer-PmcUsec_head_{UsecHead2}", MainLayout.AppearanceRemovedItems);
        await layout.ClickButton("Save Config");

        var appearance = Read<AppearanceTierData>("Appearance", 3);
        Assert.Equal(1, appearance.PmcUsec["Default"].Body[Softshell]);
        Assert.Equal(4, appearance.PmcUsec["Default"].Body[UsecBaseUpper]);
        Assert.False(appearance.Summer.PmcUsec["Default"].Head.ContainsKey(UsecHead2));
        Assert.True(appearance.Spring.PmcUsec["Default"].Head.ContainsKey(UsecHead2));
        Assert.Empty(MainLayout.AppearanceAddedItems);
    }

    [Fact]
    public async Task LeavingWithUnsavedPresetEditsIsHeldAndOffersToSave()
    {
        await using var context = await PresetContext();
        var layout = await RenderEditor<Tier3Equipment>(context);
        var navigation = context.Services.GetRequiredService<NavigationManager>();
        var start = navigation.Uri;

        await Change(layout, () => Row(Box(layout, "Headwear"), "Ops-Core"), "4");
        // The navigation is held while preset edits are unsaved: the URI stays put and a dialog
        // offers to save.
        await layout.InvokeAsync(() => navigation.NavigateTo("/progressivebotsystem/presets/tier3/ammo"));

        Assert.Equal(start, navigation.Uri);
        await Until(() => layout.Markup.Contains("Navigation Blocked: Unsaved Changes"));
        // Saving from the dialog completes asynchronously, so the test waits for the pending set
        // to empty before reading the file.
        await layout.ClickButton("Save Changes");
        await Until(() => MainLayout.pendingChanges.Count == 0);
        Assert.Equal(4, Read<EquipmentTierData>("Equipment", 3).PmcUsec.Equipment[ApbsEquipmentSlots.Headwear][Helmet]);
    }

    /// <summary>
    /// Adds the same available item on the PmcUsec and the PmcBear tab and edits it on PmcBear only.
    /// </summary>
    private static async Task AddOnTwoBotTypes(IRenderedComponent<MainLayout> layout, Func<IRenderedComponent<MainLayout>, IElement> scope, string name)
    {
        // Added on PmcUsec with weight 1, then added on PmcBear and set to 6 there; back on
        // PmcUsec the field must still read 1, so each bot type keeps its own weight.
        await Click(layout, () => Row(scope(layout), name));
        await Tab(layout, "PmcBear");
        await Click(layout, () => Row(scope(layout), name));
        await Change(layout, () => Row(scope(layout), name), "6");
        await Tab(layout, "PmcUsec");
        Assert.Equal("1", Row(scope(layout), name).QuerySelector("input")!.GetAttribute("value"));
    }

    private static Task Tab(IRenderedComponent<MainLayout> layout, string name)
    {
        return layout.InvokeAsync(() => layout.FindAll("div.mud-tab").First(tab => tab.TextContent.Trim() == name).ClickAsync(new()));
    }

    private static async Task<BunitContext> PresetContext()
    {
        var context = await TestMod.Context();
        foreach (var kind in new[] { "Equipment", "Ammo", "Chances", "Appearance" })
        {
            // Copies each kind's Data files into Presets/Test/<kind>; File.Copy throws if a file
            // already exists there, so this needs an empty Test preset folder.
            var target = Path.Combine(TestMod.ModPath, "Presets", "Test", kind);
            Directory.CreateDirectory(target);
            foreach (var file in Directory.GetFiles(Path.Combine(TestMod.ModPath, "Data", kind)))
            {
                File.Copy(file, Path.Combine(target, Path.GetFileName(file)));
            }
        }
        // Both copies are set so the preset choice itself is not pending, then DataLoader loads
        // the Test preset's files into the mod's data.
        ModConfig.Config.UsePreset = ModConfig.OriginalConfig.UsePreset = true;
        ModConfig.Config.PresetName = ModConfig.OriginalConfig.PresetName = "Test";
        await context.Services.GetRequiredService<DataLoader>().AssignJsonDataFromPreset(TestMod.ModPath);
        return context;
    }

    private static async Task<IRenderedComponent<MainLayout>> RenderEditor<TPage>(BunitContext context) where TPage : IComponent
    {
        var layout = context.RenderInLayout<TPage>();
        // The editors load after their first render, so it waits until at least one item row is
        // shown.
        await Until(() => layout.FindAll(".mud-paper.my-1").Count > 0);
        return layout;
    }

    /// <summary>
    /// The editors load after their first render and MudBlazor keeps rendering for a while, so the
    /// tests poll rather than block the renderer with WaitFor.
    /// </summary>
    private static async Task Until(Func<bool> condition)
    {
        // Up to 300 polls 50 ms apart, about 15 seconds; the final assert fails the test if the
        // condition never held.
        for (var i = 0; i < 300 && !condition(); i++)
        {
            await Task.Delay(50);
        }
        Assert.True(condition());
    }

    private static Task Click(IRenderedComponent<MainLayout> layout, Func<IElement> find)
    {
        // find runs inside the dispatcher, so the element is looked up in the current markup after
        // earlier re-renders rather than a stale one; the element's first button is clicked.
        return layout.InvokeAsync(() => find().QuerySelector("button")!.ClickAsync(new()));
    }

    private static Task Change(IRenderedComponent<MainLayout> layout, Func<IElement> find, string value)
    {
        // Fires a change event carrying the new value on the element's first input.
        return layout.InvokeAsync(() => find().QuerySelector("input")!.ChangeAsync(new() { Value = value }));
    }

    /// <summary>
    /// The box of a category (slot, calibre, appearance slot): its used items, then its available ones.
    /// </summary>
    private static IElement Box(IRenderedComponent<MainLayout> layout, string category)
    {
        // The first box whose text starts with the category name, e.g. "Caliber12g"; as this is a
        // prefix match, a category whose name begins another's depends on box order.
        return layout.FindAll("div.d-flex.mb-4.pa-2.w-100").First(box => box.TextContent.TrimStart().StartsWith(category));
    }

    private static IElement Row(IElement scope, string name)
    {
        // The first item row whose text contains the name; a name contained in an earlier row's
        // text picks that row instead.
        return scope.QuerySelectorAll(".mud-paper.my-1").First(row => row.TextContent.Contains(name));
    }

    /// <summary>
    /// The eight spawn count weight fields of a generation category of the chances editor.
    /// </summary>
    private static List<IElement> CountWeights(IRenderedComponent<MainLayout> layout, string category)
    {
        // The title div must match the category exactly; its next sibling's children that hold an
        // input are the weight fields, in order.
        return layout.FindAll("div.mb-2").First(title => title.TextContent.Trim() == category)
            .NextElementSibling!.Children.Where(slot => slot.QuerySelector("input") is not null).ToList();
    }

    private static T Read<T>(string kind, int tier)
    {
        // E.g. ("Ammo", 5) reads Presets/Test/Ammo/Tier5_ammo.json under the mod path.
        return new JsonUtil().DeserializeFromFile<T>(Path.Combine(TestMod.ModPath, "Presets", "Test", kind, $"Tier{tier}_{kind.ToLowerInvariant()}.json"))!;
    }
}
