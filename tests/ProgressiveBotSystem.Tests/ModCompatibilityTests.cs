/*
 * Tests the Mod Compatibility page: a direct slider test for the ammo stack count, and a sweep
 * that finds every row component by reflection and checks that changing, defaulting and undoing
 * one row affects only that row's pending key.
 */
using Bunit;
using Microsoft.AspNetCore.Components;
using MudBlazor;
using ProgressiveBotSystem.Globals;
using ProgressiveBotSystem.Web.Pages.General;
using ProgressiveBotSystem.Web.Shared;

namespace ProgressiveBotSystem.Tests;

public class ModCompatibilityTests
{
    [Fact]
    public async Task AmmoStackSliderIsTrackedUndoneAndSaved()
    {
        await using var context = await TestMod.Context();
        var layout = context.RenderInLayout<ModCompatibility>();
        // Single picks the one int slider with a maximum of 30, and throws if there is none or
        // more than one.
        var slider = layout.FindComponents<MudSlider<int>>().Single(s => s.Instance.Max == 30);

        // Raises ValueChanged on the renderer's dispatcher instead of dragging the slider.
        await layout.InvokeAsync(() => slider.Instance.ValueChanged.InvokeAsync(5));
        Assert.Equal(5, ModConfig.Config.CompatibilityConfig.GeneralSecureContainerAmmoStacks);
        Assert.Equal(["ModAmmoStackCount"], MainLayout.pendingChanges);

        await layout.ClickButton("Undo");
        Assert.Equal(20, ModConfig.Config.CompatibilityConfig.GeneralSecureContainerAmmoStacks);
        Assert.Empty(MainLayout.pendingChanges);

        await layout.InvokeAsync(() => slider.Instance.ValueChanged.InvokeAsync(5));
        await layout.ClickButton("Save Config");
        Assert.Contains("\"GeneralSecureContainerAmmoStacks\": 5", TestMod.ConfigText());
    }

    /// <summary>
    /// Changes one row at a time, in both the dynamic (multiplier) and fixed (weight) layouts: only that
    /// row may show its change as pending, its Default must clear IsNonDefault, and Undo clears it all.
    /// </summary>
    [Fact]
    public async Task EachRowTracksOnlyItsOwnKeyAndDefault()
    {
        await using var context = await TestMod.Context();
        var layout = context.RenderInLayout<ModCompatibility>();
        var page = layout.FindComponent<ModCompatibility>();
        // A row is any rendered component with a HasPendingChanges property, so rows of every
        // component type are found without naming them.
        List<IRenderedComponent<IComponent>> Rows() => page.FindComponents<IComponent>().Where(c => c.Instance.GetType().GetProperty("HasPendingChanges") != null).ToList();
        IRenderedComponent<IComponent> Row(string label) => Rows().Single(r => Get(r, "Label") as string == label);
        object Get(IRenderedComponent<IComponent> row, string name) => row.Instance.GetType().GetProperty(name)!.GetValue(row.Instance)!;
        // Picks the callback's InvokeAsync overload by argument count: one for ValueChanged with
        // the new value, none for OnDefault and OnUndo.
        Task Invoke(string label, string name, params object[] args)
        {
            var callback = Get(Row(label), name);
            var invoke = callback.GetType().GetMethods().Single(m => m.Name == "InvokeAsync" && m.GetParameters().Length == args.Length);
            return layout.InvokeAsync(() => (Task)invoke.Invoke(callback, args)!);
        }

        // Labels tested in the dynamic pass are skipped in the fixed pass, so only rows new to
        // that layout are tested again.
        var seen = new List<string>();
        foreach (var dynamic in new[] { true, false })
        {
            var compatibility = ModConfig.Config.CompatibilityConfig;
            // Setting both copies keeps the layout switch itself from counting as a pending
            // change.
            compatibility.UseDynamicWeaponWeights = ModConfig.OriginalConfig.CompatibilityConfig.UseDynamicWeaponWeights = dynamic;
            compatibility.UseDynamicEquipmentWeights = ModConfig.OriginalConfig.CompatibilityConfig.UseDynamicEquipmentWeights = dynamic;
            layout.Render();
            var labels = Rows().Select(r => (string)Get(r, "Label")).ToList();
            Assert.Equal(40, labels.Count);

            foreach (var label in labels.Except(seen))
            {
                // A value unlike the current one by type: 20 becomes 21, 1.0 becomes 1.5, true
                // becomes false, "scav" becomes "pmc" and any other string "scav"; any other type
                // throws.
                object changed = Get(Row(label), "Value") switch { bool b => !b, int i => i + 1, double d => d + 0.5, string s => s == "scav" ? "pmc" : "scav" };
                await Invoke(label, "ValueChanged", changed);
                Assert.Single(MainLayout.pendingChanges);
                Assert.Equal([label], Rows().Where(r => (bool)Get(r, "HasPendingChanges")).Select(r => (string)Get(r, "Label")));

                await Invoke(label, "OnDefault");
                Assert.False((bool)Get(Row(label), "IsNonDefault"), label);
                await Invoke(label, "OnUndo");
                Assert.Empty(MainLayout.pendingChanges);
                seen.Add(label);
            }
        }
    }
}
