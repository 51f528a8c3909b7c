/*
 * Code-behind for the Blazor page at /progressivebotsystem/special that edits the SpecialBots
 * section of the working mod configuration. Each property reads from and writes to
 * Globals.ModConfig.Config.SpecialBots. Each setter passes the new value, the matching value from
 * OriginalConfig and a string key to Utils.UpdateView. Undo methods push OriginalConfig values
 * back through those same setters, and Default methods push fixed values through them. The reroll
 * and topload enables are coupled so that writing one writes the inverse into the other. The
 * durability sections keep a stored lower limit that is recomputed whenever Min or MaxDelta
 * changes.
 */
#pragma warning disable IDE0058, IDE1006
using Microsoft.AspNetCore.Components;
using ProgressiveBotSystem.Web.Components;
using ProgressiveBotSystem.Web.Core;
using ProgressiveBotSystem.Web.Shared;
using System;
using System.Collections.Generic;

namespace ProgressiveBotSystem.Web.Pages.BotSpecific;
using Utils = ProgressiveBotSystem.Web.Core.Utils;

[Layout(typeof(MainLayout))]
[Route("/progressivebotsystem/special")]
public partial class Special : ComponentBase
{
    /// <summary>
    /// Filled by Blazor from a cascading MainLayout value. The pending-change bookkeeping below
    /// goes through the static MainLayout.pendingChanges, not through this instance.
    /// </summary>
    [CascadingParameter] public MainLayout Layout { get; set; }

    /// <summary>
    /// Every bound property on this page follows this shape: the getter reads the working Config,
    /// and the setter writes it and reports the value against OriginalConfig under a key. The key
    /// is the same string that the Undo methods sometimes remove from MainLayout.pendingChanges.
    /// </summary>
    private bool SpecialEnabled
    {
        get => Globals.ModConfig.Config.SpecialBots.Enable;
        set
        {
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.SpecialBots.Enable, nameof(SpecialEnabled));
            Globals.ModConfig.Config.SpecialBots.Enable = value;
        }
    }

    private void UndoSpecialBots()
    {
        // Goes through the setter rather than writing Config directly, so UpdateView is called
        // with the original value against itself.
        SpecialEnabled = Globals.ModConfig.OriginalConfig.SpecialBots.Enable;
    }

    private void DefaultSpecialBots()
    {
        SpecialEnabled = true;
    }

    private bool SpecialLootEnabled
    {
        get => Globals.ModConfig.Config.SpecialBots.LootConfig.Enable;
        set
        {
            Globals.ModConfig.Config.SpecialBots.LootConfig.Enable = value;
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.SpecialBots.LootConfig.Enable, nameof(SpecialLootEnabled));
        }
    }

    /// <summary>
    /// Returns the live list held by the working Config, so Clear and Add through this property
    /// change the configuration itself. It has no setter, so edits made here never reach UpdateView
    /// on their own.
    /// </summary>
    private List<string> SpecialLootBlacklist => Globals.ModConfig.Config.SpecialBots.LootConfig.Blacklist;

    private void UndoLoot()
    {
        SpecialLootEnabled = Globals.ModConfig.OriginalConfig.SpecialBots.LootConfig.Enable;
        // Clearing and re-adding the saved ids keeps the same list instance that this property
        // returns, instead of replacing it. The Add loop copies every saved id in order, including
        // duplicates.
        SpecialLootBlacklist.Clear();
        foreach (var id in Globals.ModConfig.OriginalConfig.SpecialBots.LootConfig.Blacklist)
        {
            SpecialLootBlacklist.Add(id);
        }
        // Both keys are removed directly after the restore. The blacklist has no setter that could
        // report it, and after the copy both loot values equal their originals.
        MainLayout.pendingChanges.Remove(nameof(SpecialLootEnabled));
        MainLayout.pendingChanges.Remove(nameof(SpecialLootBlacklist));
    }

    /// <summary>
    /// Defaults are loot on with an empty blacklist; each key is marked pending only if it differs
    /// from the original.
    /// </summary>
    private void DefaultLoot()
    {
        SpecialLootEnabled = true;
        SpecialLootBlacklist.Clear();
        // The cleared list is compared against the original list by an explicit call, because no
        // setter exists to make that call. An original that was already empty compares against an
        // empty list.
        Utils.UpdateView(SpecialLootBlacklist, Globals.ModConfig.OriginalConfig.SpecialBots.LootConfig.Blacklist, nameof(SpecialLootBlacklist));
    }

    private bool SpecialWeaponAmmunitionRollEnabled
    {
        get => Globals.ModConfig.Config.SpecialBots.RerollConfig.Enable;
        set
        {
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.SpecialBots.RerollConfig.Enable, nameof(SpecialWeaponAmmunitionRollEnabled));
            Globals.ModConfig.Config.SpecialBots.RerollConfig.Enable = value;
            // Reroll and topload are kept mutually exclusive: turning one on turns the other off,
            // and turning one off turns the other on. The opposite flag is written directly, not
            // through its property, so its key is passed to UpdateView here as well.
            Globals.ModConfig.Config.SpecialBots.ToploadConfig.Enable = !value;
            Utils.UpdateView(!value, Globals.ModConfig.OriginalConfig.SpecialBots.ToploadConfig.Enable, nameof(SpecialWeaponToploadEnabled));
        }
    }

    private int SpecialWeaponAmmunitionRollChance
    {
        get => Globals.ModConfig.Config.SpecialBots.RerollConfig.Chance;
        set
        {
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.SpecialBots.RerollConfig.Chance, nameof(SpecialWeaponAmmunitionRollChance));
            Globals.ModConfig.Config.SpecialBots.RerollConfig.Chance = value;
        }
    }

    /// <summary>
    /// Undo for the reroll panel also restores the topload settings, because the two enables are
    /// coupled. The topload setter also writes the reroll enable, so the saved reroll enable is
    /// written back after it and both flags end as saved, even when both were on or both off.
    /// </summary>
    private void UndoRollAmmunitionEnabled()
    {
        SpecialWeaponAmmunitionRollEnabled = Globals.ModConfig.OriginalConfig.SpecialBots.RerollConfig.Enable;
        SpecialWeaponAmmunitionRollChance = Globals.ModConfig.OriginalConfig.SpecialBots.RerollConfig.Chance;
        SpecialWeaponToploadEnabled = Globals.ModConfig.OriginalConfig.SpecialBots.ToploadConfig.Enable;
        // Written directly instead of through the reroll setter, because that setter would flip
        // topload back to the inverse and undo the previous line.
        Globals.ModConfig.Config.SpecialBots.RerollConfig.Enable = Globals.ModConfig.OriginalConfig.SpecialBots.RerollConfig.Enable;
        MainLayout.pendingChanges.Remove(nameof(SpecialWeaponAmmunitionRollEnabled));
        // Chance and percent are independent of the coupling, so they can be restored in any order
        // after the enables.
        SpecialWeaponToploadChance = Globals.ModConfig.OriginalConfig.SpecialBots.ToploadConfig.Chance;
        SpecialWeaponToploadPercent = Globals.ModConfig.OriginalConfig.SpecialBots.ToploadConfig.Percent;
    }

    private void DefaultRollAmmunitionEnabled()
    {
        // Order of the coupled writes: reroll on forces topload off, and the later topload-off
        // write forces reroll on again. The panel ends with reroll on and topload off, plus the
        // fixed chances.
        SpecialWeaponAmmunitionRollEnabled = true;
        SpecialWeaponAmmunitionRollChance = 50;
        SpecialWeaponToploadEnabled = false;
        SpecialWeaponToploadChance = 30;
        SpecialWeaponToploadPercent = 30;
    }

    private bool SpecialWeaponToploadEnabled
    {
        get => Globals.ModConfig.Config.SpecialBots.ToploadConfig.Enable;
        set
        {
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.SpecialBots.ToploadConfig.Enable, nameof(SpecialWeaponToploadEnabled));
            Globals.ModConfig.Config.SpecialBots.ToploadConfig.Enable = value;
            // Mirror of the reroll setter. Enabling topload disables reroll, and disabling it
            // enables reroll, with the reroll key reported against its saved value.
            Globals.ModConfig.Config.SpecialBots.RerollConfig.Enable = !value;
            Utils.UpdateView(!value, Globals.ModConfig.OriginalConfig.SpecialBots.RerollConfig.Enable, nameof(SpecialWeaponAmmunitionRollEnabled));
        }
    }

    private int SpecialWeaponToploadChance
    {
        get => Globals.ModConfig.Config.SpecialBots.ToploadConfig.Chance;
        set
        {
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.SpecialBots.ToploadConfig.Chance, nameof(SpecialWeaponToploadChance));
            Globals.ModConfig.Config.SpecialBots.ToploadConfig.Chance = value;
        }
    }

    private int SpecialWeaponToploadPercent
    {
        get => Globals.ModConfig.Config.SpecialBots.ToploadConfig.Percent;
        set
        {
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.SpecialBots.ToploadConfig.Percent, nameof(SpecialWeaponToploadPercent));
            Globals.ModConfig.Config.SpecialBots.ToploadConfig.Percent = value;
        }
    }

    /// <summary>
    /// Same restore as UndoRollAmmunitionEnabled, because either panel's undo has to put both
    /// coupled sections back together.
    /// </summary>
    private void UndoToploadEnabled()
    {
        // Same steps and order as UndoRollAmmunitionEnabled, so undo from either panel leaves both
        // enables, both chances and the percent at their saved values.
        SpecialWeaponAmmunitionRollEnabled = Globals.ModConfig.OriginalConfig.SpecialBots.RerollConfig.Enable;
        SpecialWeaponAmmunitionRollChance = Globals.ModConfig.OriginalConfig.SpecialBots.RerollConfig.Chance;
        SpecialWeaponToploadEnabled = Globals.ModConfig.OriginalConfig.SpecialBots.ToploadConfig.Enable;
        Globals.ModConfig.Config.SpecialBots.RerollConfig.Enable = Globals.ModConfig.OriginalConfig.SpecialBots.RerollConfig.Enable;
        MainLayout.pendingChanges.Remove(nameof(SpecialWeaponAmmunitionRollEnabled));
        SpecialWeaponToploadChance = Globals.ModConfig.OriginalConfig.SpecialBots.ToploadConfig.Chance;
        SpecialWeaponToploadPercent = Globals.ModConfig.OriginalConfig.SpecialBots.ToploadConfig.Percent;
    }

    private void DefaultToploadEnabled()
    {
        // Same values and order as DefaultRollAmmunitionEnabled, so both default buttons give the
        // same result.
        SpecialWeaponAmmunitionRollEnabled = true;
        SpecialWeaponAmmunitionRollChance = 50;
        SpecialWeaponToploadEnabled = false;
        SpecialWeaponToploadChance = 30;
        SpecialWeaponToploadPercent = 30;
    }

    private bool SkipBackPlateIfMissingFrontPlate
    {
        get => Globals.ModConfig.Config.SpecialBots.SkipBackPlateIfMissingFrontPlate;
        set
        {
            // The key sent here is "SpecialSkipBackPlateIfMissingFrontPlate", not the bare
            // property name. Any code that looks this change up by key must use the prefixed
            // string.
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.SpecialBots.SkipBackPlateIfMissingFrontPlate, "Special" + nameof(SkipBackPlateIfMissingFrontPlate));
            Globals.ModConfig.Config.SpecialBots.SkipBackPlateIfMissingFrontPlate = value;
        }
    }

    private void UndoSkipBackPlateIfMissingFrontPlate()
    {
        SkipBackPlateIfMissingFrontPlate = Globals.ModConfig.OriginalConfig.SpecialBots.SkipBackPlateIfMissingFrontPlate;
    }

    private void DefaultSkipBackPlateIfMissingFrontPlate()
    {
        SkipBackPlateIfMissingFrontPlate = false;
    }

    private bool LimitPlateClassToFrontPlateClass
    {
        get => Globals.ModConfig.Config.SpecialBots.LimitPlateClassToFrontPlateClass;
        set
        {
            // As with the back-plate flag, the key carries the "Special" prefix, not the bare
            // property name.
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.SpecialBots.LimitPlateClassToFrontPlateClass, "Special" + nameof(LimitPlateClassToFrontPlateClass));
            Globals.ModConfig.Config.SpecialBots.LimitPlateClassToFrontPlateClass = value;
        }
    }

    private void UndoLimitPlateClassToFrontPlateClass()
    {
        LimitPlateClassToFrontPlateClass = Globals.ModConfig.OriginalConfig.SpecialBots.LimitPlateClassToFrontPlateClass;
    }

    private void DefaultLimitPlateClassToFrontPlateClass()
    {
        LimitPlateClassToFrontPlateClass = false;
    }

    private bool SpecialResourceRandomizationEnabled
    {
        get => Globals.ModConfig.Config.SpecialBots.ResourceRandomization.Enable;
        set
        {
            // In this section and the durability sections, Config is written before UpdateView is
            // called. The sections above make the call first.
            Globals.ModConfig.Config.SpecialBots.ResourceRandomization.Enable = value;
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.SpecialBots.ResourceRandomization.Enable, nameof(SpecialResourceRandomizationEnabled));
        }
    }

    private int SpecialFoodRateMaxChance
    {
        get => Globals.ModConfig.Config.SpecialBots.ResourceRandomization.FoodRateMaxChance;
        set
        {
            Globals.ModConfig.Config.SpecialBots.ResourceRandomization.FoodRateMaxChance = value;
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.SpecialBots.ResourceRandomization.FoodRateMaxChance, nameof(SpecialFoodRateMaxChance));
        }
    }

    private int SpecialFoodRateUsagePercent
    {
        get => Globals.ModConfig.Config.SpecialBots.ResourceRandomization.FoodRateUsagePercent;
        set
        {
            Globals.ModConfig.Config.SpecialBots.ResourceRandomization.FoodRateUsagePercent = value;
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.SpecialBots.ResourceRandomization.FoodRateUsagePercent, nameof(SpecialFoodRateUsagePercent));
        }
    }

    private int SpecialMedRateMaxChance
    {
        get => Globals.ModConfig.Config.SpecialBots.ResourceRandomization.MedRateMaxChance;
        set
        {
            Globals.ModConfig.Config.SpecialBots.ResourceRandomization.MedRateMaxChance = value;
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.SpecialBots.ResourceRandomization.MedRateMaxChance, nameof(SpecialMedRateMaxChance));
        }
    }

    private int SpecialMedRateUsagePercent
    {
        get => Globals.ModConfig.Config.SpecialBots.ResourceRandomization.MedRateUsagePercent;
        set
        {
            Globals.ModConfig.Config.SpecialBots.ResourceRandomization.MedRateUsagePercent = value;
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.SpecialBots.ResourceRandomization.MedRateUsagePercent, nameof(SpecialMedRateUsagePercent));
        }
    }

    private void UndoResourceRandomization()
    {
        // Each value is restored through its own setter, so each one is reported separately
        // against its original. None of these settings are coupled, so the order does not matter.
        SpecialResourceRandomizationEnabled = Globals.ModConfig.OriginalConfig.SpecialBots.ResourceRandomization.Enable;
        SpecialFoodRateMaxChance = Globals.ModConfig.OriginalConfig.SpecialBots.ResourceRandomization.FoodRateMaxChance;
        SpecialFoodRateUsagePercent = Globals.ModConfig.OriginalConfig.SpecialBots.ResourceRandomization.FoodRateUsagePercent;
        SpecialMedRateMaxChance = Globals.ModConfig.OriginalConfig.SpecialBots.ResourceRandomization.MedRateMaxChance;
        SpecialMedRateUsagePercent = Globals.ModConfig.OriginalConfig.SpecialBots.ResourceRandomization.MedRateUsagePercent;
    }

    private void DefaultResourceRandomization()
    {
        SpecialResourceRandomizationEnabled = true;
        // Fixed defaults for this section: randomization on, food max chance 15 and usage 25, med
        // max chance 15 and usage 25.
        SpecialFoodRateMaxChance = 15;
        SpecialFoodRateUsagePercent = 25;
        SpecialMedRateMaxChance = 15;
        SpecialMedRateUsagePercent = 25;
    }

    private bool SpecialWeaponDurabilityEnabled
    {
        get => Globals.ModConfig.Config.SpecialBots.WeaponDurability.Enable;
        set
        {
            Globals.ModConfig.Config.SpecialBots.WeaponDurability.Enable = value;
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.SpecialBots.WeaponDurability.Enable, nameof(SpecialWeaponDurabilityEnabled));
        }
    }

    private int SpecialWeaponDurabilityMin
    {
        get => Globals.ModConfig.Config.SpecialBots.WeaponDurability.Min;
        set
        {
            Globals.ModConfig.Config.SpecialBots.WeaponDurability.Min = value;
            // Stored lower limit = Min - MaxDelta, using whatever MaxDelta holds at this moment.
            // For example, Min 90 with MaxDelta 10 stores 80.
            Globals.ModConfig.Config.SpecialBots.WeaponDurability.MinLimitPercent = value - Globals.ModConfig.Config.SpecialBots.WeaponDurability.MaxDelta;
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.SpecialBots.WeaponDurability.Min, nameof(SpecialWeaponDurabilityMin));
        }
    }

    private int SpecialWeaponDurabilityMax
    {
        get => Globals.ModConfig.Config.SpecialBots.WeaponDurability.Max;
        set
        {
            Globals.ModConfig.Config.SpecialBots.WeaponDurability.Max = value;
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.SpecialBots.WeaponDurability.Max, nameof(SpecialWeaponDurabilityMax));
        }
    }

    private int SpecialWeaponDurabilityMinDelta
    {
        get => Globals.ModConfig.Config.SpecialBots.WeaponDurability.MinDelta;
        set
        {
            Globals.ModConfig.Config.SpecialBots.WeaponDurability.MinDelta = value;
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.SpecialBots.WeaponDurability.MinDelta, nameof(SpecialWeaponDurabilityMinDelta));
        }
    }

    private int SpecialWeaponDurabilityMaxDelta
    {
        get => Globals.ModConfig.Config.SpecialBots.WeaponDurability.MaxDelta;
        set
        {
            Globals.ModConfig.Config.SpecialBots.WeaponDurability.MaxDelta = value;
            // Recomputes the same stored limit from the current Min. After setting Min or
            // MaxDelta, the stored value always reflects the latest pair.
            Globals.ModConfig.Config.SpecialBots.WeaponDurability.MinLimitPercent = Globals.ModConfig.Config.SpecialBots.WeaponDurability.Min - value;
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.SpecialBots.WeaponDurability.MaxDelta, nameof(SpecialWeaponDurabilityMaxDelta));
        }
    }

    /// <summary>
    /// Read-only view of the stored limit, which only the Min and MaxDelta setters change. An edit
    /// to MinLimitPercent made elsewhere in Config shows here unchanged.
    /// </summary>
    private int SpecialWeaponDurabilityMinLimitPercent => Globals.ModConfig.Config.SpecialBots.WeaponDurability.MinLimitPercent;

    /// <summary>
    /// Computed on every read rather than stored: Max - MinDelta. For example, Max 100 with
    /// MinDelta 0 gives 100.
    /// </summary>
    private int SpecialWeaponDurabilityMaxLimitPercent => Globals.ModConfig.Config.SpecialBots.WeaponDurability.Max - Globals.ModConfig.Config.SpecialBots.WeaponDurability.MinDelta;

    private int SpecialWeaponDurabilityEnhancementChance
    {
        get => Globals.ModConfig.Config.SpecialBots.WeaponDurability.EnhancementChance;
        set
        {
            Globals.ModConfig.Config.SpecialBots.WeaponDurability.EnhancementChance = value;
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.SpecialBots.WeaponDurability.EnhancementChance, nameof(SpecialWeaponDurabilityEnhancementChance));
        }
    }

    private void UndoWeaponDurability()
    {
        SpecialWeaponDurabilityEnabled = Globals.ModConfig.OriginalConfig.SpecialBots.WeaponDurability.Enable;
        SpecialWeaponDurabilityMin = Globals.ModConfig.OriginalConfig.SpecialBots.WeaponDurability.Min;
        SpecialWeaponDurabilityMax = Globals.ModConfig.OriginalConfig.SpecialBots.WeaponDurability.Max;
        SpecialWeaponDurabilityMinDelta = Globals.ModConfig.OriginalConfig.SpecialBots.WeaponDurability.MinDelta;
        SpecialWeaponDurabilityMaxDelta = Globals.ModConfig.OriginalConfig.SpecialBots.WeaponDurability.MaxDelta;
        SpecialWeaponDurabilityEnhancementChance = Globals.ModConfig.OriginalConfig.SpecialBots.WeaponDurability.EnhancementChance;
    }

    private void DefaultWeaponDurability()
    {
        SpecialWeaponDurabilityEnabled = true;
        SpecialWeaponDurabilityMin = 90;
        SpecialWeaponDurabilityMax = 100;
        SpecialWeaponDurabilityMinDelta = 0;
        SpecialWeaponDurabilityMaxDelta = 10;
        SpecialWeaponDurabilityEnhancementChance = 0;
    }

    private bool SpecialArmourDurabilityEnabled
    {
        get => Globals.ModConfig.Config.SpecialBots.ArmourDurability.Enable;
        set
        {
            Globals.ModConfig.Config.SpecialBots.ArmourDurability.Enable = value;
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.SpecialBots.ArmourDurability.Enable, nameof(SpecialArmourDurabilityEnabled));
        }
    }

    private int SpecialArmourDurabilityMin
    {
        get => Globals.ModConfig.Config.SpecialBots.ArmourDurability.Min;
        set
        {
            Globals.ModConfig.Config.SpecialBots.ArmourDurability.Min = value;
            // Same derivation as the weapon section: the armour lower limit is Min minus the
            // current MaxDelta.
            Globals.ModConfig.Config.SpecialBots.ArmourDurability.MinLimitPercent = value - Globals.ModConfig.Config.SpecialBots.ArmourDurability.MaxDelta;
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.SpecialBots.ArmourDurability.Min, nameof(SpecialArmourDurabilityMin));
        }
    }

    private int SpecialArmourDurabilityMax
    {
        get => Globals.ModConfig.Config.SpecialBots.ArmourDurability.Max;
        set
        {
            Globals.ModConfig.Config.SpecialBots.ArmourDurability.Max = value;
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.SpecialBots.ArmourDurability.Max, nameof(SpecialArmourDurabilityMax));
        }
    }

    private int SpecialArmourDurabilityMinDelta
    {
        get => Globals.ModConfig.Config.SpecialBots.ArmourDurability.MinDelta;
        set
        {
            Globals.ModConfig.Config.SpecialBots.ArmourDurability.MinDelta = value;
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.SpecialBots.ArmourDurability.MinDelta, nameof(SpecialArmourDurabilityMinDelta));
        }
    }

    private int SpecialArmourDurabilityMaxDelta
    {
        get => Globals.ModConfig.Config.SpecialBots.ArmourDurability.MaxDelta;
        set
        {
            Globals.ModConfig.Config.SpecialBots.ArmourDurability.MaxDelta = value;
            // Keeps the armour lower limit in step with MaxDelta, using the current armour Min.
            Globals.ModConfig.Config.SpecialBots.ArmourDurability.MinLimitPercent = Globals.ModConfig.Config.SpecialBots.ArmourDurability.Min - value;
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.SpecialBots.ArmourDurability.MaxDelta, nameof(SpecialArmourDurabilityMaxDelta));
        }
    }

    private int SpecialArmourDurabilityMinLimitPercent => Globals.ModConfig.Config.SpecialBots.ArmourDurability.MinLimitPercent;

    /// <summary>
    /// Like the weapon version, this limit is derived on each read from Max and MinDelta and is
    /// never stored.
    /// </summary>
    private int SpecialArmourDurabilityMaxLimitPercent => Globals.ModConfig.Config.SpecialBots.ArmourDurability.Max - Globals.ModConfig.Config.SpecialBots.ArmourDurability.MinDelta;

    private void UndoArmourDurability()
    {
        SpecialArmourDurabilityEnabled = Globals.ModConfig.OriginalConfig.SpecialBots.ArmourDurability.Enable;
        // As in UndoWeaponDurability, Min is restored ahead of MaxDelta, so the MaxDelta setter
        // performs the final recompute of the stored lower limit.
        SpecialArmourDurabilityMin = Globals.ModConfig.OriginalConfig.SpecialBots.ArmourDurability.Min;
        SpecialArmourDurabilityMax = Globals.ModConfig.OriginalConfig.SpecialBots.ArmourDurability.Max;
        SpecialArmourDurabilityMinDelta = Globals.ModConfig.OriginalConfig.SpecialBots.ArmourDurability.MinDelta;
        SpecialArmourDurabilityMaxDelta = Globals.ModConfig.OriginalConfig.SpecialBots.ArmourDurability.MaxDelta;
    }

    private void DefaultArmourDurability()
    {
        SpecialArmourDurabilityEnabled = true;
        // Fixed armour defaults give a stored lower limit of 90 - 10 = 80 and a derived upper
        // limit of 100 - 0 = 100. This section has no enhancement chance.
        SpecialArmourDurabilityMin = 90;
        SpecialArmourDurabilityMax = 100;
        SpecialArmourDurabilityMinDelta = 0;
        SpecialArmourDurabilityMaxDelta = 10;
    }
}
