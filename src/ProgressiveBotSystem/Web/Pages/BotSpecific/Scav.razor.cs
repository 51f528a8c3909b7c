/*
 * Backs the scav-bot settings page: each private property reads one field of
 * ModConfig.Config.ScavBots, and its setter writes that field and passes Utils.UpdateView three
 * things: the new value, the matching ModConfig.OriginalConfig field, and a string key. Undo
 * methods put fields back to their OriginalConfig values, and Default methods write fixed values,
 * mostly through the same setters. Some setters keep a group consistent: the reroll and topload
 * flags are inverses, turning on one key flag turns off the other two, and durability Min and
 * MaxDelta recompute a stored lower limit. Where a method writes config without a setter, it
 * either removes the key from the static MainLayout.pendingChanges or calls Utils.UpdateView
 * itself. The plate helpers do this for per-position dictionaries and then call
 * MainLayout.TriggerUIRefresh.
 */
using Microsoft.AspNetCore.Components;
using MudBlazor;
using ProgressiveBotSystem.Globals;
using ProgressiveBotSystem.Web.Core;
using ProgressiveBotSystem.Web.Shared;

namespace ProgressiveBotSystem.Web.Pages.BotSpecific;
using Utils = ProgressiveBotSystem.Web.Core.Utils;

[Layout(typeof(MainLayout))]
[Route("/progressivebotsystem/scav")]
public partial class Scav : ComponentBase
{
    /// <summary>
    /// Blazor fills this from an enclosing cascading value of type MainLayout, and null! only
    /// silences the nullable warning until then. The pendingChanges set and TriggerUIRefresh used
    /// below are static members reached through the type name, not through this property.
    /// </summary>
    [CascadingParameter]
    public MainLayout Layout { get; set; } = null!;

    #region Scav
    /// <summary>
    /// Every property below follows this pattern. The getter reads the live config, and the setter
    /// also reports to Utils.UpdateView with nameof(property) as the key. Renaming a property
    /// therefore changes its key, which must keep matching the strings that the undo methods remove
    /// from MainLayout.pendingChanges.
    /// </summary>
    private bool ScavEnabled
    {
        get => ModConfig.Config.ScavBots.Enable; set
        {
            ModConfig.Config.ScavBots.Enable = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.ScavBots.Enable, nameof(ScavEnabled));       
        }
    }
    /// <summary>
    /// Undo goes through the setter, so the key is reported again with the loaded value, and
    /// Default does the same with a fixed value.
    /// </summary>
    private void UndoScavBots() => ScavEnabled = ModConfig.OriginalConfig.ScavBots.Enable;
    private void DefaultScavBots() => ScavEnabled = true;

    private bool ScavLootEnabled
    {
        get => ModConfig.Config.ScavBots.LootConfig.Enable; set
        {
            ModConfig.Config.ScavBots.LootConfig.Enable = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.ScavBots.LootConfig.Enable, nameof(ScavLootEnabled));         }
    }
    /// <summary>
    /// Returns the config's own list instance, not a copy, so Clear and Add edit the live
    /// blacklist. With no setter, the list can only change in place.
    /// </summary>
    private List<string> ScavLootBlacklist => ModConfig.Config.ScavBots.LootConfig.Blacklist;
    /// <summary>
    /// Refills the live list entry by entry from the loaded blacklist, because the property is
    /// get-only and the reference can't be swapped. The list edits raise no setter, so both keys
    /// are removed from pendingChanges directly, including the flag key that the setter just
    /// reported.
    /// </summary>
    private void UndoLoot()
    {
        ScavLootEnabled = ModConfig.OriginalConfig.ScavBots.LootConfig.Enable;
        ScavLootBlacklist.Clear();
        foreach (var value in ModConfig.OriginalConfig.ScavBots.LootConfig.Blacklist)
        {
            ScavLootBlacklist.Add(value);
        }
        MainLayout.pendingChanges.Remove(nameof(ScavLootEnabled));
        MainLayout.pendingChanges.Remove(nameof(ScavLootBlacklist));
    }
    /// <summary>
    /// The default blacklist is empty. Clearing a list triggers no setter, so UpdateView is called
    /// by hand with the emptied live list and the loaded list under the blacklist key.
    /// </summary>
    private void DefaultLoot()
    {
        ScavLootEnabled = true;
        ScavLootBlacklist.Clear();
        Utils.UpdateView(ScavLootBlacklist, ModConfig.OriginalConfig.ScavBots.LootConfig.Blacklist, nameof(ScavLootBlacklist));
    }

    private bool ScavWeaponAmmunitionRollEnabled
    {
        get => ModConfig.Config.ScavBots.RerollConfig.Enable; set
        {
            // Unlike the plain flag setters above, this one reports before it writes the config.
            Utils.UpdateView(value, ModConfig.OriginalConfig.ScavBots.RerollConfig.Enable, nameof(ScavWeaponAmmunitionRollEnabled));
            ModConfig.Config.ScavBots.RerollConfig.Enable = value;
            // Reroll and topload are kept mutually exclusive: enabling one always disables the
            // other. The opposite switch's pending-change key is updated with it.
            ModConfig.Config.ScavBots.ToploadConfig.Enable = !value;
            Utils.UpdateView(!value, ModConfig.OriginalConfig.ScavBots.ToploadConfig.Enable, nameof(ScavWeaponToploadEnabled));
        }
    }
    /// <summary>
    /// No clamping happens here, so whatever int arrives is stored and reported.
    /// </summary>
    private int ScavWeaponAmmunitionRollChance
    {
        get => ModConfig.Config.ScavBots.RerollConfig.Chance; set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.ScavBots.RerollConfig.Chance, nameof(ScavWeaponAmmunitionRollChance));
            ModConfig.Config.ScavBots.RerollConfig.Chance = value;
        }
    }
    private void UndoRollAmmunitionEnabled()
    {
        // Each enable setter also writes the other flag, so once the topload flag is restored the
        // saved reroll flag is written back directly and its key cleared.
        ScavWeaponAmmunitionRollEnabled = ModConfig.OriginalConfig.ScavBots.RerollConfig.Enable;
        ScavWeaponAmmunitionRollChance = ModConfig.OriginalConfig.ScavBots.RerollConfig.Chance;

        // Example: loaded reroll=true and topload=true. The first line leaves reroll=true and
        // topload=false. This line sets topload=true, which flips reroll to false. The next line
        // writes reroll=true directly, so both end as loaded and nothing flips again.
        ScavWeaponToploadEnabled = ModConfig.OriginalConfig.ScavBots.ToploadConfig.Enable;
        ModConfig.Config.ScavBots.RerollConfig.Enable = ModConfig.OriginalConfig.ScavBots.RerollConfig.Enable;
        // The reroll write above skipped its setter, so its key is dropped here. The topload key
        // keeps whatever its setter last reported.
        MainLayout.pendingChanges.Remove(nameof(ScavWeaponAmmunitionRollEnabled));
        ScavWeaponToploadChance = ModConfig.OriginalConfig.ScavBots.ToploadConfig.Chance;
        ScavWeaponToploadPercent = ModConfig.OriginalConfig.ScavBots.ToploadConfig.Percent;
    }
    /// <summary>
    /// Setting topload to false after reroll to true flips reroll to !false, so the two writes
    /// agree: reroll is on with chance 50, and topload is off with chance and percent 30.
    /// </summary>
    private void DefaultRollAmmunitionEnabled()
    {
        ScavWeaponAmmunitionRollEnabled = true;
        ScavWeaponAmmunitionRollChance = 50;

        ScavWeaponToploadEnabled = false;
        ScavWeaponToploadChance = 30;
        ScavWeaponToploadPercent = 30;
    }

    /// <summary>
    /// Mirrors the reroll setter: writing topload also writes reroll as its inverse and reports the
    /// reroll key, so both keys move on every change.
    /// </summary>
    private bool ScavWeaponToploadEnabled
    {
        get => ModConfig.Config.ScavBots.ToploadConfig.Enable; set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.ScavBots.ToploadConfig.Enable, nameof(ScavWeaponToploadEnabled));
            ModConfig.Config.ScavBots.ToploadConfig.Enable = value;
            ModConfig.Config.ScavBots.RerollConfig.Enable = !value;
            Utils.UpdateView(!value, ModConfig.OriginalConfig.ScavBots.RerollConfig.Enable, nameof(ScavWeaponAmmunitionRollEnabled));
        }
    }
    private int ScavWeaponToploadChance
    {
        get => ModConfig.Config.ScavBots.ToploadConfig.Chance; set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.ScavBots.ToploadConfig.Chance, nameof(ScavWeaponToploadChance));
            ModConfig.Config.ScavBots.ToploadConfig.Chance = value;
        }
    }
    private int ScavWeaponToploadPercent
    {
        get => ModConfig.Config.ScavBots.ToploadConfig.Percent; set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.ScavBots.ToploadConfig.Percent, nameof(ScavWeaponToploadPercent));
            ModConfig.Config.ScavBots.ToploadConfig.Percent = value;
        }
    }
    /// <summary>
    /// Runs the same steps as UndoRollAmmunitionEnabled, so undo from either section restores the
    /// whole reroll and topload group, including the direct reroll write that cancels the last
    /// flip.
    /// </summary>
    private void UndoToploadEnabled()
    {
        ScavWeaponAmmunitionRollEnabled = ModConfig.OriginalConfig.ScavBots.RerollConfig.Enable;
        ScavWeaponAmmunitionRollChance = ModConfig.OriginalConfig.ScavBots.RerollConfig.Chance;

        ScavWeaponToploadEnabled = ModConfig.OriginalConfig.ScavBots.ToploadConfig.Enable;
        ModConfig.Config.ScavBots.RerollConfig.Enable = ModConfig.OriginalConfig.ScavBots.RerollConfig.Enable;
        MainLayout.pendingChanges.Remove(nameof(ScavWeaponAmmunitionRollEnabled));
        ScavWeaponToploadChance = ModConfig.OriginalConfig.ScavBots.ToploadConfig.Chance;
        ScavWeaponToploadPercent = ModConfig.OriginalConfig.ScavBots.ToploadConfig.Percent;
    }
    /// <summary>
    /// Makes the same writes as DefaultRollAmmunitionEnabled, so both sections reset the shared
    /// group together.
    /// </summary>
    private void DefaultToploadEnabled()
    {
        ScavWeaponAmmunitionRollEnabled = true;
        ScavWeaponAmmunitionRollChance = 50;

        ScavWeaponToploadEnabled = false;
        ScavWeaponToploadChance = 30;
        ScavWeaponToploadPercent = 30;
    }

    /// <summary>
    /// Reports before writing. Undo restores the loaded value and Default turns it off, both
    /// through this setter.
    /// </summary>
    private bool SkipBackPlateIfMissingFrontPlate
    {
        get => ModConfig.Config.ScavBots.SkipBackPlateIfMissingFrontPlate; set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.ScavBots.SkipBackPlateIfMissingFrontPlate, nameof(SkipBackPlateIfMissingFrontPlate));
            ModConfig.Config.ScavBots.SkipBackPlateIfMissingFrontPlate = value;
        }
    }
    private void UndoSkipBackPlateIfMissingFrontPlate() => SkipBackPlateIfMissingFrontPlate = ModConfig.OriginalConfig.ScavBots.SkipBackPlateIfMissingFrontPlate;
    private void DefaultSkipBackPlateIfMissingFrontPlate() => SkipBackPlateIfMissingFrontPlate = false;

    /// <summary>
    /// Same shape as the back-plate flag: reports first, then writes, and its Default is false.
    /// </summary>
    private bool LimitPlateClassToFrontPlateClass
    {
        get => ModConfig.Config.ScavBots.LimitPlateClassToFrontPlateClass; set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.ScavBots.LimitPlateClassToFrontPlateClass, nameof(LimitPlateClassToFrontPlateClass));
            ModConfig.Config.ScavBots.LimitPlateClassToFrontPlateClass = value;
        }
    }
    private void UndoLimitPlateClassToFrontPlateClass() => LimitPlateClassToFrontPlateClass = ModConfig.OriginalConfig.ScavBots.LimitPlateClassToFrontPlateClass;
    private void DefaultLimitPlateClassToFrontPlateClass() => LimitPlateClassToFrontPlateClass = false;

    private bool ScavResourceRandomizationEnabled
    {
        get => ModConfig.Config.ScavBots.ResourceRandomization.Enable; set
        {
            ModConfig.Config.ScavBots.ResourceRandomization.Enable = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.ScavBots.ResourceRandomization.Enable, nameof(ScavResourceRandomizationEnabled));
        }
    }
    private int ScavFoodRateMaxChance
    {
        get => ModConfig.Config.ScavBots.ResourceRandomization.FoodRateMaxChance; set
        {
            ModConfig.Config.ScavBots.ResourceRandomization.FoodRateMaxChance = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.ScavBots.ResourceRandomization.FoodRateMaxChance, nameof(ScavFoodRateMaxChance));
        }
    }
    private int ScavFoodRateUsagePercent
    {
        get => ModConfig.Config.ScavBots.ResourceRandomization.FoodRateUsagePercent; set
        {
            ModConfig.Config.ScavBots.ResourceRandomization.FoodRateUsagePercent = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.ScavBots.ResourceRandomization.FoodRateUsagePercent, nameof(ScavFoodRateUsagePercent));
        }
    }
    private int ScavMedRateMaxChance
    {
        get => ModConfig.Config.ScavBots.ResourceRandomization.MedRateMaxChance; set
        {
            ModConfig.Config.ScavBots.ResourceRandomization.MedRateMaxChance = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.ScavBots.ResourceRandomization.MedRateMaxChance, nameof(ScavMedRateMaxChance));
        }
    }
    private int ScavMedRateUsagePercent
    {
        get => ModConfig.Config.ScavBots.ResourceRandomization.MedRateUsagePercent; set
        {
            ModConfig.Config.ScavBots.ResourceRandomization.MedRateUsagePercent = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.ScavBots.ResourceRandomization.MedRateUsagePercent, nameof(ScavMedRateUsagePercent));
        }
    }
    /// <summary>
    /// Each field goes back through its own setter, so all five keys are reported with the loaded
    /// values.
    /// </summary>
    private void UndoResourceRandomization()
    {
        ScavResourceRandomizationEnabled = ModConfig.OriginalConfig.ScavBots.ResourceRandomization.Enable;
        ScavFoodRateMaxChance = ModConfig.OriginalConfig.ScavBots.ResourceRandomization.FoodRateMaxChance;
        ScavFoodRateUsagePercent = ModConfig.OriginalConfig.ScavBots.ResourceRandomization.FoodRateUsagePercent;
        ScavMedRateMaxChance = ModConfig.OriginalConfig.ScavBots.ResourceRandomization.MedRateMaxChance;
        ScavMedRateUsagePercent = ModConfig.OriginalConfig.ScavBots.ResourceRandomization.MedRateUsagePercent;
    }
    /// <summary>
    /// Default enables randomization and sets both food rates and both med rates to 10.
    /// </summary>
    private void DefaultResourceRandomization()
    {
        ScavResourceRandomizationEnabled = true;
        ScavFoodRateMaxChance = 10;
        ScavFoodRateUsagePercent = 10;
        ScavMedRateMaxChance = 10;
        ScavMedRateUsagePercent = 10;
    }

    private bool ScavWeaponDurabilityEnabled
    {
        get => ModConfig.Config.ScavBots.WeaponDurability.Enable; set
        {
            ModConfig.Config.ScavBots.WeaponDurability.Enable = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.ScavBots.WeaponDurability.Enable, nameof(ScavWeaponDurabilityEnabled));
        }
    }
    /// <summary>
    /// Also recomputes the stored MinLimitPercent as Min - MaxDelta. With Min 70 and MaxDelta 20 it
    /// becomes 50. The result isn't clamped, so it drops below zero whenever MaxDelta is larger
    /// than Min.
    /// </summary>
    private int ScavWeaponDurabilityMin
    {
        get => ModConfig.Config.ScavBots.WeaponDurability.Min; set
        {
            ModConfig.Config.ScavBots.WeaponDurability.Min = value;
            ModConfig.Config.ScavBots.WeaponDurability.MinLimitPercent = value - ModConfig.Config.ScavBots.WeaponDurability.MaxDelta;
            Utils.UpdateView(value, ModConfig.OriginalConfig.ScavBots.WeaponDurability.Min, nameof(ScavWeaponDurabilityMin));
        }
    }
    private int ScavWeaponDurabilityMax
    {
        get => ModConfig.Config.ScavBots.WeaponDurability.Max; set
        {
            ModConfig.Config.ScavBots.WeaponDurability.Max = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.ScavBots.WeaponDurability.Max, nameof(ScavWeaponDurabilityMax));
        }
    }
    /// <summary>
    /// MinDelta feeds only the computed max limit below, so nothing else is stored here.
    /// </summary>
    private int ScavWeaponDurabilityMinDelta
    {
        get => ModConfig.Config.ScavBots.WeaponDurability.MinDelta; set
        {
            ModConfig.Config.ScavBots.WeaponDurability.MinDelta = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.ScavBots.WeaponDurability.MinDelta, nameof(ScavWeaponDurabilityMinDelta));
        }
    }
    /// <summary>
    /// Keeps MinLimitPercent equal to Min - MaxDelta from this side too, so whichever of the two
    /// changes last, the stored limit matches both.
    /// </summary>
    private int ScavWeaponDurabilityMaxDelta
    {
        get => ModConfig.Config.ScavBots.WeaponDurability.MaxDelta; set
        {
            ModConfig.Config.ScavBots.WeaponDurability.MaxDelta = value;
            ModConfig.Config.ScavBots.WeaponDurability.MinLimitPercent = ModConfig.Config.ScavBots.WeaponDurability.Min - value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.ScavBots.WeaponDurability.MaxDelta, nameof(ScavWeaponDurabilityMaxDelta));
        }
    }
    /// <summary>
    /// The min limit is read from stored config, but the max limit is computed on each read as Max
    /// - MinDelta. With Max 90 and MinDelta 5 it reads 85.
    /// </summary>
    private int ScavWeaponDurabilityMinLimitPercent => ModConfig.Config.ScavBots.WeaponDurability.MinLimitPercent;
    private int ScavWeaponDurabilityMaxLimitPercent => ModConfig.Config.ScavBots.WeaponDurability.Max - ModConfig.Config.ScavBots.WeaponDurability.MinDelta;
    private int ScavWeaponDurabilityEnhancementChance
    {
        get => ModConfig.Config.ScavBots.WeaponDurability.EnhancementChance; set
        {
            ModConfig.Config.ScavBots.WeaponDurability.EnhancementChance = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.ScavBots.WeaponDurability.EnhancementChance, nameof(ScavWeaponDurabilityEnhancementChance));
        }
    }
    /// <summary>
    /// Min is written before MaxDelta. The first recompute uses the current MaxDelta, and the
    /// MaxDelta write then recomputes from the restored Min. MinLimitPercent ends as loaded Min
    /// minus loaded MaxDelta; it is not copied from OriginalConfig.
    /// </summary>
    private void UndoWeaponDurability()
    {
        ScavWeaponDurabilityEnabled = ModConfig.OriginalConfig.ScavBots.WeaponDurability.Enable;
        ScavWeaponDurabilityMin = ModConfig.OriginalConfig.ScavBots.WeaponDurability.Min;
        ScavWeaponDurabilityMax = ModConfig.OriginalConfig.ScavBots.WeaponDurability.Max;
        ScavWeaponDurabilityMinDelta = ModConfig.OriginalConfig.ScavBots.WeaponDurability.MinDelta;
        ScavWeaponDurabilityMaxDelta = ModConfig.OriginalConfig.ScavBots.WeaponDurability.MaxDelta;
        ScavWeaponDurabilityEnhancementChance = ModConfig.OriginalConfig.ScavBots.WeaponDurability.EnhancementChance;
    }
    /// <summary>
    /// Same order: Min 70 first, then MaxDelta 20 recomputes MinLimitPercent to 70 - 20 = 50. The
    /// derived max limit then reads 90 - 5 = 85.
    /// </summary>
    private void DefaultWeaponDurability()
    {
        ScavWeaponDurabilityEnabled = true;
        ScavWeaponDurabilityMin = 70;
        ScavWeaponDurabilityMax = 90;
        ScavWeaponDurabilityMinDelta = 5;
        ScavWeaponDurabilityMaxDelta = 20;
        ScavWeaponDurabilityEnhancementChance = 1;
    }

    /// <summary>
    /// Follows the same scheme as weapon durability, with the stored min limit and the computed max
    /// limit, but has no enhancement chance.
    /// </summary>
    private bool ScavArmourDurabilityEnabled
    {
        get => ModConfig.Config.ScavBots.ArmourDurability.Enable; set
        {
            ModConfig.Config.ScavBots.ArmourDurability.Enable = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.ScavBots.ArmourDurability.Enable, nameof(ScavArmourDurabilityEnabled));
        }
    }
    /// <summary>
    /// Recomputes MinLimitPercent as Min - MaxDelta, exactly as the weapon Min setter does.
    /// </summary>
    private int ScavArmourDurabilityMin
    {
        get => ModConfig.Config.ScavBots.ArmourDurability.Min; set
        {
            ModConfig.Config.ScavBots.ArmourDurability.Min = value;
            ModConfig.Config.ScavBots.ArmourDurability.MinLimitPercent = value - ModConfig.Config.ScavBots.ArmourDurability.MaxDelta;
            Utils.UpdateView(value, ModConfig.OriginalConfig.ScavBots.ArmourDurability.Min, nameof(ScavArmourDurabilityMin));
        }
    }
    private int ScavArmourDurabilityMax
    {
        get => ModConfig.Config.ScavBots.ArmourDurability.Max; set
        {
            ModConfig.Config.ScavBots.ArmourDurability.Max = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.ScavBots.ArmourDurability.Max, nameof(ScavArmourDurabilityMax));
        }
    }
    private int ScavArmourDurabilityMinDelta
    {
        get => ModConfig.Config.ScavBots.ArmourDurability.MinDelta; set
        {
            ModConfig.Config.ScavBots.ArmourDurability.MinDelta = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.ScavBots.ArmourDurability.MinDelta, nameof(ScavArmourDurabilityMinDelta));
        }
    }
    /// <summary>
    /// Recomputes the same limit from this side, so the last of Min or MaxDelta to change leaves it
    /// consistent.
    /// </summary>
    private int ScavArmourDurabilityMaxDelta
    {
        get => ModConfig.Config.ScavBots.ArmourDurability.MaxDelta; set
        {
            ModConfig.Config.ScavBots.ArmourDurability.MaxDelta = value;
            ModConfig.Config.ScavBots.ArmourDurability.MinLimitPercent = ModConfig.Config.ScavBots.ArmourDurability.Min - value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.ScavBots.ArmourDurability.MaxDelta, nameof(ScavArmourDurabilityMaxDelta));
        }
    }
    private int ScavArmourDurabilityMinLimitPercent => ModConfig.Config.ScavBots.ArmourDurability.MinLimitPercent;
    /// <summary>
    /// Computed on each read, never stored: Max - MinDelta.
    /// </summary>
    private int ScavArmourDurabilityMaxLimitPercent => ModConfig.Config.ScavBots.ArmourDurability.Max - ModConfig.Config.ScavBots.ArmourDurability.MinDelta;
    /// <summary>
    /// MaxDelta is written after Min here too, so MinLimitPercent ends as loaded Min minus loaded
    /// MaxDelta.
    /// </summary>
    private void UndoArmourDurability()
    {
        ScavArmourDurabilityEnabled = ModConfig.OriginalConfig.ScavBots.ArmourDurability.Enable;
        ScavArmourDurabilityMin = ModConfig.OriginalConfig.ScavBots.ArmourDurability.Min;
        ScavArmourDurabilityMax = ModConfig.OriginalConfig.ScavBots.ArmourDurability.Max;
        ScavArmourDurabilityMinDelta = ModConfig.OriginalConfig.ScavBots.ArmourDurability.MinDelta;
        ScavArmourDurabilityMaxDelta = ModConfig.OriginalConfig.ScavBots.ArmourDurability.MaxDelta;
    }
    /// <summary>
    /// With these defaults the limits read 50 and 85, as in the weapon trace.
    /// </summary>
    private void DefaultArmourDurability()
    {
        ScavArmourDurabilityEnabled = true;
        ScavArmourDurabilityMin = 70;
        ScavArmourDurabilityMax = 90;
        ScavArmourDurabilityMinDelta = 5;
        ScavArmourDurabilityMaxDelta = 20;
    }

    /// <summary>
    /// Turning this flag on turns the other two key flags off through their setters, so their keys
    /// are reported too. Those nested calls pass false and skip the if block, so the setters don't
    /// recurse into each other. Turning a flag off touches only itself, so all three can be off at
    /// once.
    /// </summary>
    private bool ScavAddAllKeys
    {
        get => ModConfig.Config.ScavBots.KeyConfig.AddAllKeysToScavs; set
        {
            if (value) // if true, turn false
            {
                ScavAddMechanicalKeys = false;
                ScavAddKeycards = false;
            }
            ModConfig.Config.ScavBots.KeyConfig.AddAllKeysToScavs = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.ScavBots.KeyConfig.AddAllKeysToScavs, nameof(ScavAddAllKeys));
        }
    }
    /// <summary>
    /// Restoring through the setter means a loaded true also clears the other two flags and reports
    /// their keys.
    /// </summary>
    private void UndoScavAllKeys() => ScavAddAllKeys = ModConfig.OriginalConfig.ScavBots.KeyConfig.AddAllKeysToScavs;
    private void DefaultScavAllKeys() => ScavAddAllKeys = false;

    /// <summary>
    /// Has the same exclusivity as ScavAddAllKeys: true clears the all-keys and keycard flags, and
    /// false touches nothing else.
    /// </summary>
    private bool ScavAddMechanicalKeys
    {
        get => ModConfig.Config.ScavBots.KeyConfig.AddOnlyMechanicalKeysToScavs; set
        {
            if (value) // if true, turn false
            {
                ScavAddAllKeys = false;
                ScavAddKeycards = false;
            }
            ModConfig.Config.ScavBots.KeyConfig.AddOnlyMechanicalKeysToScavs = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.ScavBots.KeyConfig.AddOnlyMechanicalKeysToScavs, nameof(ScavAddMechanicalKeys));
        }
    }
    private void UndoScavMechanicalKeys() => ScavAddMechanicalKeys = ModConfig.OriginalConfig.ScavBots.KeyConfig.AddOnlyMechanicalKeysToScavs;
    private void DefaultScavMechanicalKeys() => ScavAddMechanicalKeys = false;

    /// <summary>
    /// Has the same exclusivity again: true clears the all-keys and mechanical flags first.
    /// </summary>
    private bool ScavAddKeycards
    {
        get => ModConfig.Config.ScavBots.KeyConfig.AddOnlyKeyCardsToScavs; set
        {
            if(value) // if true, turn false
            {
                ScavAddAllKeys = false;
                ScavAddMechanicalKeys = false;
            }
            ModConfig.Config.ScavBots.KeyConfig.AddOnlyKeyCardsToScavs = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.ScavBots.KeyConfig.AddOnlyKeyCardsToScavs, nameof(ScavAddKeycards));
        }
    }
    private void UndoScavKeyCards() => ScavAddKeycards = ModConfig.OriginalConfig.ScavBots.KeyConfig.AddOnlyKeyCardsToScavs;
    private void DefaultScavKeyCards() => ScavAddKeycards = false;

    /// <summary>
    /// Stored as a double, unlike the int percentages above, and no range check is made before
    /// writing.
    /// </summary>
    private double ScavKeyProbability
    {
        get => ModConfig.Config.ScavBots.KeyConfig.KeyProbability; set
        {
            ModConfig.Config.ScavBots.KeyConfig.KeyProbability = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.ScavBots.KeyConfig.KeyProbability, nameof(ScavKeyProbability));
        }
    }
    private void UndoScavKeyProbability() => ScavKeyProbability = ModConfig.OriginalConfig.ScavBots.KeyConfig.KeyProbability;
    private void DefaultScavKeyProbability() => ScavKeyProbability = 0.15;

    private bool ScavAttachmentTieringEnabled
    {
        get => ModConfig.Config.ScavBots.AdditionalOptions.EnableScavAttachmentTiering; set
        {
            ModConfig.Config.ScavBots.AdditionalOptions.EnableScavAttachmentTiering = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.ScavBots.AdditionalOptions.EnableScavAttachmentTiering, nameof(ScavAttachmentTieringEnabled));
        }
    }
    private void UndoScavAttachmentTiering() => ScavAttachmentTieringEnabled = ModConfig.OriginalConfig.ScavBots.AdditionalOptions.EnableScavAttachmentTiering;
    private void DefaultScavAttachmentTiering() => ScavAttachmentTieringEnabled = false;

    private bool ScavEqualEquipmentWeightsEnabled
    {
        get => ModConfig.Config.ScavBots.AdditionalOptions.EnableScavEqualEquipmentTiering; set
        {
            ModConfig.Config.ScavBots.AdditionalOptions.EnableScavEqualEquipmentTiering = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.ScavBots.AdditionalOptions.EnableScavEqualEquipmentTiering, nameof(ScavEqualEquipmentWeightsEnabled));
        }
    }
    private void UndoScavEquipmentTiering() => ScavEqualEquipmentWeightsEnabled = ModConfig.OriginalConfig.ScavBots.AdditionalOptions.EnableScavEqualEquipmentTiering;
    private void DefaultScavEquipmentTiering() => ScavEqualEquipmentWeightsEnabled = false;

    /// <summary>
    /// Copies the entries into a new Dictionary, so later writes to the result leave source
    /// untouched. The values are doubles, so no value is shared between the two.
    /// </summary>
    private Dictionary<string, double> ToDict(Dictionary<string, double> source)
    => new Dictionary<string, double>(source);

    /// <summary>
    /// Writes one level inside one position's dictionary and reports it under a composed key. For
    /// keyPrefix "Scav", Position "Front" and Level "4", the key is "Scav_Front_Class4". A position
    /// missing from either dictionary, or a level missing from original, throws
    /// KeyNotFoundException.
    /// </summary>
    private void HandlePlateChanged(
        string keyPrefix,
        Dictionary<string, Dictionary<string, double>> config,
        Dictionary<string, Dictionary<string, double>> original,
        (string Position, string Level, double Value) e)
    {
        config[e.Position][e.Level] = e.Value;
        Utils.UpdateView(e.Value, original[e.Position][e.Level], $"{keyPrefix}_{e.Position}_Class{e.Level}");
    }

    /// <summary>
    /// Restores only the five fixed level keys "2" to "6". It drops each key from pendingChanges
    /// directly instead of reporting through UpdateView, then calls TriggerUIRefresh once after the
    /// loop. A level missing from original throws partway, after the earlier levels are already
    /// restored.
    /// </summary>
    private void HandlePlateUndo(
        string keyPrefix,
        Dictionary<string, Dictionary<string, double>> config,
        Dictionary<string, Dictionary<string, double>> original,
        string position)
    {
        foreach (var level in new[] { "2", "3", "4", "5", "6" })
        {
            config[position][level] = original[position][level];
            MainLayout.pendingChanges.Remove($"{keyPrefix}_{position}_Class{level}");
        }
        MainLayout.TriggerUIRefresh();
    }

    /// <summary>
    /// Touches only the levels present in defaults and reports each one with the same key format as
    /// HandlePlateChanged, so levels absent from defaults keep their current value. Each default
    /// level must also exist in original[position], or the lookup throws.
    /// </summary>
    private void HandlePlateDefault(
        string keyPrefix,
        Dictionary<string, Dictionary<string, double>> config,
        Dictionary<string, Dictionary<string, double>> original,
        string position,
        Dictionary<string, double> defaults)
    {
        foreach (var (level, value) in defaults)
        {
            config[position][level] = value;
            Utils.UpdateView(value, original[position][level], $"{keyPrefix}_{position}_Class{level}");
        }
        MainLayout.TriggerUIRefresh();
    }


    /// <summary>
    /// Reports before writing. Undo restores the loaded value and Default turns it on, both through
    /// this setter.
    /// </summary>
    private bool ScavSecretJackpotRoublesEnabled
    {
        get => ModConfig.Config.ScavBots.Secrets.JackpotScavRoubleStack; set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.ScavBots.Secrets.JackpotScavRoubleStack, nameof(ScavSecretJackpotRoublesEnabled));
            ModConfig.Config.ScavBots.Secrets.JackpotScavRoubleStack = value;
        }
    }
    private void UndoScavSecretJackpotRoubles() => ScavSecretJackpotRoublesEnabled = ModConfig.OriginalConfig.ScavBots.Secrets.JackpotScavRoubleStack;
    private void DefaultScavSecretJackpotRoubles() => ScavSecretJackpotRoublesEnabled = true;
    #endregion
}
