/*
 * Binds the boss-bot section of the shared mod configuration to a settings page. Each private
 * property reads straight from ModConfig.Config. On write it stores the value and passes the new
 * value, the matching ModConfig.OriginalConfig value and its own name to Utils.UpdateView. Undo
 * methods assign OriginalConfig values back through those properties and default methods assign
 * fixed literals, so most resets run the same setter logic as user edits. Some setters also write
 * sibling fields: the reroll and topload enables are kept opposite, and each durability group
 * derives MinLimitPercent from Min and MaxDelta.
 */
using System.Collections.Generic;
using _progressiveBotSystem.Web.Shared;
using _progressiveBotSystem.Web.Core;
using _progressiveBotSystem.Globals;
using Microsoft.AspNetCore.Components;

namespace _progressiveBotSystem.Web.Pages.BotSpecific;

[Layout(typeof(MainLayout))]
[Route("/progressivebotsystem/boss")]
public partial class Boss : ComponentBase
{
    #region Boss
    /// <summary>
    /// Master switch for boss bots; this setter calls UpdateView before storing, while most later
    /// setters store first and call UpdateView afterwards.
    /// </summary>
    private bool _bossEnabled
    {
        get { return ModConfig.Config.BossBots.Enable; }
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.BossBots.Enable, nameof(_bossEnabled));
            ModConfig.Config.BossBots.Enable = value;
        }
    }
    /// <summary>
    /// Assigns through the property rather than the config field, so UpdateView is called with the
    /// restored value as well.
    /// </summary>
    private void undoBossBots() { _bossEnabled = ModConfig.OriginalConfig.BossBots.Enable; }
    private void defaultBossBots() { _bossEnabled = true; }

    /// <summary>
    /// Loot enable flag, reported to UpdateView under its own name independently of the blacklist
    /// below.
    /// </summary>
    private bool _bossLootEnabled
    {
        get { return ModConfig.Config.BossBots.LootConfig.Enable; }
        set { ModConfig.Config.BossBots.LootConfig.Enable = value; Utils.UpdateView(value, ModConfig.OriginalConfig.BossBots.LootConfig.Enable, nameof(_bossLootEnabled)); }
    }
    /// <summary>
    /// The getter hands out the live list stored in Config, so callers that mutate it change the
    /// config directly and never pass through this setter or UpdateView.
    /// </summary>
    private List<string> _bossLootBlacklist
    {
        get { return ModConfig.Config.BossBots.LootConfig.Blacklist; }
        set { ModConfig.Config.BossBots.LootConfig.Blacklist = value; Utils.UpdateView(value, ModConfig.OriginalConfig.BossBots.LootConfig.Blacklist, nameof(_bossLootBlacklist)); }
    }
    /// <summary>
    /// Restores the loot flag through its setter, then rebuilds the blacklist in place so the same
    /// list object stays referenced by Config.
    /// </summary>
    private void undoLoot()
    {
        _bossLootEnabled = ModConfig.OriginalConfig.BossBots.LootConfig.Enable;
        // Clearing and refilling, instead of assigning the original list, keeps Config and
        // OriginalConfig holding separate list objects.
        _bossLootBlacklist.Clear();
        foreach (var item in ModConfig.OriginalConfig.BossBots.LootConfig.Blacklist)
        {
            _bossLootBlacklist.Add(item);
        }
        // The in-place edits above bypass the setter, so the blacklist's name is taken out of
        // MainLayout.pendingChanges by hand once its contents match the original again.
        MainLayout.pendingChanges.Remove(nameof(_bossLootBlacklist));
    }
    /// <summary>
    /// Default loot state is enabled with an empty blacklist.
    /// </summary>
    private void defaultLoot()
    {
        _bossLootEnabled = true;
        _bossLootBlacklist.Clear();
        // An emptied list generally differs from the original, so the blacklist's name is recorded
        // in MainLayout.pendingChanges by hand; the Clear call itself never reaches a setter.
        MainLayout.pendingChanges.Add(nameof(_bossLootBlacklist));
    }

    /// <summary>
    /// Reroll and topload are mutually exclusive: enabling one disables the other and disabling one
    /// enables the other.
    /// </summary>
    private bool _bossWeaponAmmunitionRollEnabled
    {
        get { return ModConfig.Config.BossBots.RerollConfig.Enable; }
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.BossBots.RerollConfig.Enable, nameof(_bossWeaponAmmunitionRollEnabled));
            ModConfig.Config.BossBots.RerollConfig.Enable = value;
            // Written straight to the config field, not through _bossWeaponToploadEnabled, so
            // UpdateView is not called for the topload flag this setter flips.
            ModConfig.Config.BossBots.ToploadConfig.Enable = !value;
        }
    }
    private int _bossWeaponAmmunitionRollChance
    {
        get { return ModConfig.Config.BossBots.RerollConfig.Chance; }
        set { Utils.UpdateView(value, ModConfig.OriginalConfig.BossBots.RerollConfig.Chance, nameof(_bossWeaponAmmunitionRollChance)); ModConfig.Config.BossBots.RerollConfig.Chance = value; }
    }

    private void undoRollAmmunitionEnabled()
    {
        _bossWeaponAmmunitionRollEnabled = ModConfig.OriginalConfig.BossBots.RerollConfig.Enable;
        _bossWeaponAmmunitionRollChance = ModConfig.OriginalConfig.BossBots.RerollConfig.Chance;
        // Runs after the reroll assignment, so this line's opposite-flag write is the one that
        // sticks for the reroll flag.
        _bossWeaponToploadEnabled = ModConfig.OriginalConfig.BossBots.ToploadConfig.Enable;
        _bossWeaponToploadChance = ModConfig.OriginalConfig.BossBots.ToploadConfig.Chance;
        _bossWeaponToploadPercent = ModConfig.OriginalConfig.BossBots.ToploadConfig.Percent;
    }
    /// <summary>
    /// Reroll true, then topload false, leaves reroll true and topload false. The chance values are
    /// still written even though topload ends up disabled.
    /// </summary>
    private void defaultRollAmmunitionEnabled()
    {
        _bossWeaponAmmunitionRollEnabled = true;
        _bossWeaponAmmunitionRollChance = 50;
        _bossWeaponToploadEnabled = false;
        _bossWeaponToploadChance = 30;
        _bossWeaponToploadPercent = 30;
    }

    /// <summary>
    /// Mirror of _bossWeaponAmmunitionRollEnabled: setting this writes the reroll flag to the
    /// opposite value without calling UpdateView for it.
    /// </summary>
    private bool _bossWeaponToploadEnabled
    {
        get { return ModConfig.Config.BossBots.ToploadConfig.Enable; }
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.BossBots.ToploadConfig.Enable, nameof(_bossWeaponToploadEnabled));
            ModConfig.Config.BossBots.ToploadConfig.Enable = value;
            ModConfig.Config.BossBots.RerollConfig.Enable = !value;
            
        }
    }
    private int _bossWeaponToploadChance
    {
        get { return ModConfig.Config.BossBots.ToploadConfig.Chance; }
        set { Utils.UpdateView(value, ModConfig.OriginalConfig.BossBots.ToploadConfig.Chance, nameof(_bossWeaponToploadChance)); ModConfig.Config.BossBots.ToploadConfig.Chance = value; }
    }
    private int _bossWeaponToploadPercent
    {
        get { return ModConfig.Config.BossBots.ToploadConfig.Percent; }
        set { Utils.UpdateView(value, ModConfig.OriginalConfig.BossBots.ToploadConfig.Percent, nameof(_bossWeaponToploadPercent)); ModConfig.Config.BossBots.ToploadConfig.Percent = value; }
    }

    /// <summary>
    /// Performs the same five assignments in the same order as undoRollAmmunitionEnabled, so the
    /// final enable pair is again settled by the topload line.
    /// </summary>
    private void undoToploadEnabled()
    {
        _bossWeaponAmmunitionRollEnabled = ModConfig.OriginalConfig.BossBots.RerollConfig.Enable;
        _bossWeaponAmmunitionRollChance = ModConfig.OriginalConfig.BossBots.RerollConfig.Chance;
        _bossWeaponToploadEnabled = ModConfig.OriginalConfig.BossBots.ToploadConfig.Enable;
        _bossWeaponToploadChance = ModConfig.OriginalConfig.BossBots.ToploadConfig.Chance;
        _bossWeaponToploadPercent = ModConfig.OriginalConfig.BossBots.ToploadConfig.Percent;
    }
    /// <summary>
    /// Same literals and order as defaultRollAmmunitionEnabled: reroll ends enabled at chance 50,
    /// and topload ends disabled with chance 30 and percent 30.
    /// </summary>
    private void defaultToploadEnabled()
    {
        _bossWeaponAmmunitionRollEnabled = true;
        _bossWeaponAmmunitionRollChance = 50;
        _bossWeaponToploadEnabled = false;
        _bossWeaponToploadChance = 30;
        _bossWeaponToploadPercent = 30;
    }

    /// <summary>
    /// The resource randomization flag and its four integer settings below each store first and
    /// then report to UpdateView under their own names.
    /// </summary>
    private bool _bossResourceRandomizationEnabled
    {
        get { return ModConfig.Config.BossBots.ResourceRandomization.Enable; }
        set { ModConfig.Config.BossBots.ResourceRandomization.Enable = value; Utils.UpdateView(value, ModConfig.OriginalConfig.BossBots.ResourceRandomization.Enable, nameof(_bossResourceRandomizationEnabled)); }
    }
    private int _bossFoodRateMaxChance
    {
        get { return ModConfig.Config.BossBots.ResourceRandomization.FoodRateMaxChance; }
        set { ModConfig.Config.BossBots.ResourceRandomization.FoodRateMaxChance = value; Utils.UpdateView(value, ModConfig.OriginalConfig.BossBots.ResourceRandomization.FoodRateMaxChance, nameof(_bossFoodRateMaxChance)); }
    }
    private int _bossFoodRateUsagePercent
    {
        get { return ModConfig.Config.BossBots.ResourceRandomization.FoodRateUsagePercent; }
        set { ModConfig.Config.BossBots.ResourceRandomization.FoodRateUsagePercent = value; Utils.UpdateView(value, ModConfig.OriginalConfig.BossBots.ResourceRandomization.FoodRateUsagePercent, nameof(_bossFoodRateUsagePercent)); }
    }
    private int _bossMedRateMaxChance
    {
        get { return ModConfig.Config.BossBots.ResourceRandomization.MedRateMaxChance; }
        set { ModConfig.Config.BossBots.ResourceRandomization.MedRateMaxChance = value; Utils.UpdateView(value, ModConfig.OriginalConfig.BossBots.ResourceRandomization.MedRateMaxChance, nameof(_bossMedRateMaxChance)); }
    }
    private int _bossMedRateUsagePercent
    {
        get { return ModConfig.Config.BossBots.ResourceRandomization.MedRateUsagePercent; }
        set { ModConfig.Config.BossBots.ResourceRandomization.MedRateUsagePercent = value; Utils.UpdateView(value, ModConfig.OriginalConfig.BossBots.ResourceRandomization.MedRateUsagePercent, nameof(_bossMedRateUsagePercent)); }
    }
    /// <summary>
    /// Each assignment goes through its setter, so every field is reported to UpdateView against
    /// its original value.
    /// </summary>
    private void undoResourceRandomization()
    {
        _bossResourceRandomizationEnabled = ModConfig.OriginalConfig.BossBots.ResourceRandomization.Enable;
        _bossFoodRateMaxChance = ModConfig.OriginalConfig.BossBots.ResourceRandomization.FoodRateMaxChance;
        _bossFoodRateUsagePercent = ModConfig.OriginalConfig.BossBots.ResourceRandomization.FoodRateUsagePercent;
        _bossMedRateMaxChance = ModConfig.OriginalConfig.BossBots.ResourceRandomization.MedRateMaxChance;
        _bossMedRateUsagePercent = ModConfig.OriginalConfig.BossBots.ResourceRandomization.MedRateUsagePercent;
    }
    /// <summary>
    /// Default enables randomization and sets the food and medical max chance and usage percent all
    /// to 50.
    /// </summary>
    private void defaultResourceRandomization()
    {
        _bossResourceRandomizationEnabled = true;
        _bossFoodRateMaxChance = 50;
        _bossFoodRateUsagePercent = 50;
        _bossMedRateMaxChance = 50;
        _bossMedRateUsagePercent = 50;
    }

    /// <summary>
    /// Weapon durability group. MinLimitPercent is stored but only ever written by the Min and
    /// MaxDelta setters, while MaxLimitPercent is computed on every read.
    /// </summary>
    private bool _bossWeaponDurabilityEnabled
    {
        get { return ModConfig.Config.BossBots.WeaponDurability.Enable; }
        set { ModConfig.Config.BossBots.WeaponDurability.Enable = value; Utils.UpdateView(value, ModConfig.OriginalConfig.BossBots.WeaponDurability.Enable, nameof(_bossWeaponDurabilityEnabled)); }
    }
    private int _bossWeaponDurabilityMin
    {
        get { return ModConfig.Config.BossBots.WeaponDurability.Min; }
        // Recomputes the stored MinLimitPercent as the new Min minus the current MaxDelta before
        // storing Min. Example: Min 90 with MaxDelta 5 gives 85.
        set { ModConfig.Config.BossBots.WeaponDurability.MinLimitPercent = (value - ModConfig.Config.BossBots.WeaponDurability.MaxDelta); ModConfig.Config.BossBots.WeaponDurability.Min = value; Utils.UpdateView(value, ModConfig.OriginalConfig.BossBots.WeaponDurability.Min, nameof(_bossWeaponDurabilityMin)); }
    }
    private int _bossWeaponDurabilityMax
    {
        get { return ModConfig.Config.BossBots.WeaponDurability.Max; }
        set { ModConfig.Config.BossBots.WeaponDurability.Max = value; Utils.UpdateView(value, ModConfig.OriginalConfig.BossBots.WeaponDurability.Max, nameof(_bossWeaponDurabilityMax)); }
    }
    /// <summary>
    /// Changing MinDelta alters the value read from _bossWeaponDurabilityMaxLimitPercent, because
    /// that getter subtracts MinDelta from Max.
    /// </summary>
    private int _bossWeaponDurabilityMinDelta
    {
        get { return ModConfig.Config.BossBots.WeaponDurability.MinDelta; }
        set { ModConfig.Config.BossBots.WeaponDurability.MinDelta = value; Utils.UpdateView(value, ModConfig.OriginalConfig.BossBots.WeaponDurability.MinDelta, nameof(_bossWeaponDurabilityMinDelta)); }
    }
    private int _bossWeaponDurabilityMaxDelta
    {
        get { return ModConfig.Config.BossBots.WeaponDurability.MaxDelta; }
        // Uses the current Min with the new MaxDelta, the counterpart of the Min setter, so
        // MinLimitPercent follows whichever of the two changed last.
        set { ModConfig.Config.BossBots.WeaponDurability.MinLimitPercent = (ModConfig.Config.BossBots.WeaponDurability.Min - value); ModConfig.Config.BossBots.WeaponDurability.MaxDelta = value; Utils.UpdateView(value, ModConfig.OriginalConfig.BossBots.WeaponDurability.MaxDelta, nameof(_bossWeaponDurabilityMaxDelta)); }
    }
    /// <summary>
    /// Read-only in effect: the empty setter lets the property be assigned to, but any written
    /// value is dropped.
    /// </summary>
    private int _bossWeaponDurabilityMinLimitPercent
    {
        get { return ModConfig.Config.BossBots.WeaponDurability.MinLimitPercent; }
        set { }
    }
    /// <summary>
    /// Derived on read as Max minus MinDelta. Example: Max 100 and MinDelta 0 give 100. Nothing is
    /// stored, and the empty setter drops writes.
    /// </summary>
    private int _bossWeaponDurabilityMaxLimitPercent
    {
        get { return ModConfig.Config.BossBots.WeaponDurability.Max - ModConfig.Config.BossBots.WeaponDurability.MinDelta; }
        set { }
    }
    private int _bossWeaponDurabilityEnhancementChance
    {
        get { return ModConfig.Config.BossBots.WeaponDurability.EnhancementChance; }
        set { ModConfig.Config.BossBots.WeaponDurability.EnhancementChance = value; Utils.UpdateView(value, ModConfig.OriginalConfig.BossBots.WeaponDurability.EnhancementChance, nameof(_bossWeaponDurabilityEnhancementChance)); }
    }
    private void undoWeaponDurability()
    {
        _bossWeaponDurabilityEnabled = ModConfig.OriginalConfig.BossBots.WeaponDurability.Enable;
        _bossWeaponDurabilityMin = ModConfig.OriginalConfig.BossBots.WeaponDurability.Min;
        _bossWeaponDurabilityMax = ModConfig.OriginalConfig.BossBots.WeaponDurability.Max;
        _bossWeaponDurabilityMinDelta = ModConfig.OriginalConfig.BossBots.WeaponDurability.MinDelta;
        _bossWeaponDurabilityMaxDelta = ModConfig.OriginalConfig.BossBots.WeaponDurability.MaxDelta;
        // Assigns to the empty setter, so this line leaves the config unchanged.
        _bossWeaponDurabilityMinLimitPercent = ModConfig.OriginalConfig.BossBots.WeaponDurability.MinLimitPercent;
        _bossWeaponDurabilityEnhancementChance = ModConfig.OriginalConfig.BossBots.WeaponDurability.EnhancementChance;
    }
    /// <summary>
    /// Min is set before MaxDelta, so MinLimitPercent briefly becomes 90 minus the old MaxDelta,
    /// then 90 minus 5, which is 85.
    /// </summary>
    private void defaultWeaponDurability()
    {
        _bossWeaponDurabilityEnabled = true;
        _bossWeaponDurabilityMin = 90;
        _bossWeaponDurabilityMax = 100;
        _bossWeaponDurabilityMinDelta = 0;
        _bossWeaponDurabilityMaxDelta = 5;
        // The computed 85 goes to the empty setter and is discarded; the stored value already
        // equals it because of the MaxDelta setter on the line before.
        _bossWeaponDurabilityMinLimitPercent = (ModConfig.Config.BossBots.WeaponDurability.Min - ModConfig.Config.BossBots.WeaponDurability.MaxDelta);
        // Enhancement chance exists only in the weapon group; the armour group below has no such
        // field.
        _bossWeaponDurabilityEnhancementChance = 0;
    }

    /// <summary>
    /// Armour durability group, following the same Min, MaxDelta and MinLimitPercent rules as the
    /// weapon group, but without an enhancement chance.
    /// </summary>
    private bool _bossArmourDurabilityEnabled
    {
        get { return ModConfig.Config.BossBots.ArmourDurability.Enable; }
        set { ModConfig.Config.BossBots.ArmourDurability.Enable = value; Utils.UpdateView(value, ModConfig.OriginalConfig.BossBots.ArmourDurability.Enable, nameof(_bossArmourDurabilityEnabled)); }
    }
    private int _bossArmourDurabilityMin
    {
        get { return ModConfig.Config.BossBots.ArmourDurability.Min; }
        // Same derivation as the weapon Min setter: the new Min minus the current armour MaxDelta
        // is stored into MinLimitPercent first.
        set { ModConfig.Config.BossBots.ArmourDurability.MinLimitPercent = (value - ModConfig.Config.BossBots.ArmourDurability.MaxDelta); ModConfig.Config.BossBots.ArmourDurability.Min = value; Utils.UpdateView(value, ModConfig.OriginalConfig.BossBots.ArmourDurability.Min, nameof(_bossArmourDurabilityMin)); }
    }
    private int _bossArmourDurabilityMax
    {
        get { return ModConfig.Config.BossBots.ArmourDurability.Max; }
        set { ModConfig.Config.BossBots.ArmourDurability.Max = value; Utils.UpdateView(value, ModConfig.OriginalConfig.BossBots.ArmourDurability.Max, nameof(_bossArmourDurabilityMax)); }
    }
    private int _bossArmourDurabilityMinDelta
    {
        get { return ModConfig.Config.BossBots.ArmourDurability.MinDelta; }
        set { ModConfig.Config.BossBots.ArmourDurability.MinDelta = value; Utils.UpdateView(value, ModConfig.OriginalConfig.BossBots.ArmourDurability.MinDelta, nameof(_bossArmourDurabilityMinDelta)); }
    }
    private int _bossArmourDurabilityMaxDelta
    {
        get { return ModConfig.Config.BossBots.ArmourDurability.MaxDelta; }
        // Uses the current armour Min with the new MaxDelta, keeping MinLimitPercent equal to Min
        // minus MaxDelta after either one changes.
        set { ModConfig.Config.BossBots.ArmourDurability.MinLimitPercent = (ModConfig.Config.BossBots.ArmourDurability.Min - value); ModConfig.Config.BossBots.ArmourDurability.MaxDelta = value; Utils.UpdateView(value, ModConfig.OriginalConfig.BossBots.ArmourDurability.MaxDelta, nameof(_bossArmourDurabilityMaxDelta)); }
    }
    /// <summary>
    /// The empty setter drops writes, so only the Min and MaxDelta setters change this stored
    /// value.
    /// </summary>
    private int _bossArmourDurabilityMinLimitPercent
    {
        get { return ModConfig.Config.BossBots.ArmourDurability.MinLimitPercent; }
        set { }
    }
    /// <summary>
    /// Armour counterpart of the weapon max limit: Max minus MinDelta is computed on each read, for
    /// example 100 minus 0 gives 100.
    /// </summary>
    private int _bossArmourDurabilityMaxLimitPercent
    {
        get { return ModConfig.Config.BossBots.ArmourDurability.Max - ModConfig.Config.BossBots.ArmourDurability.MinDelta; }
        set { }
    }
    private void undoArmourDurability()
    {
        _bossArmourDurabilityEnabled = ModConfig.OriginalConfig.BossBots.ArmourDurability.Enable;
        _bossArmourDurabilityMin = ModConfig.OriginalConfig.BossBots.ArmourDurability.Min;
        _bossArmourDurabilityMax = ModConfig.OriginalConfig.BossBots.ArmourDurability.Max;
        _bossArmourDurabilityMinDelta = ModConfig.OriginalConfig.BossBots.ArmourDurability.MinDelta;
        _bossArmourDurabilityMaxDelta = ModConfig.OriginalConfig.BossBots.ArmourDurability.MaxDelta;
        _bossArmourDurabilityMinLimitPercent = ModConfig.OriginalConfig.BossBots.ArmourDurability.MinLimitPercent;
    }
    /// <summary>
    /// Defaults match the weapon group: Min 90, Max 100, MinDelta 0 and MaxDelta 5, which leaves a
    /// stored MinLimitPercent of 85 and a read MaxLimitPercent of 100.
    /// </summary>
    private void defaultArmourDurability()
    {
        _bossArmourDurabilityEnabled = true;
        _bossArmourDurabilityMin = 90;
        _bossArmourDurabilityMax = 100;
        _bossArmourDurabilityMinDelta = 0;
        _bossArmourDurabilityMaxDelta = 5;
        // Assigns to the empty setter, so this recomputed value is not stored; the MaxDelta setter
        // on the line before has already written it.
        _bossArmourDurabilityMinLimitPercent = ModConfig.Config.BossBots.ArmourDurability.Min - ModConfig.Config.BossBots.ArmourDurability.MaxDelta;
    }

    /// <summary>
    /// The plate-class properties edit ModConfig.Config.GeneralConfig.PlateClasses.BossAndSpecial,
    /// not BossBots, keyed first by plate slot and then by class string. This group has no undo or
    /// default method.
    /// </summary>
    private double _boss_PlateClass_Tier1_Front_Class2
    {
        // Both lookups are indexer reads, so the keys "front_plate" and "2" must already exist in
        // Tier1 for the getter to return a value; the other eleven properties use the same pattern
        // with their own slot and class keys.
        get { return ModConfig.Config.GeneralConfig.PlateClasses.BossAndSpecial.Tier1["front_plate"]["2"]; }
        set { ModConfig.Config.GeneralConfig.PlateClasses.BossAndSpecial.Tier1["front_plate"]["2"] = value; Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.PlateClasses.BossAndSpecial.Tier1["front_plate"]["2"], nameof(_boss_PlateClass_Tier1_Front_Class2)); }
    }
    private double _boss_PlateClass_Tier1_Back_Class2
    {
        get { return ModConfig.Config.GeneralConfig.PlateClasses.BossAndSpecial.Tier1["back_plate"]["2"]; }
        set { ModConfig.Config.GeneralConfig.PlateClasses.BossAndSpecial.Tier1["back_plate"]["2"] = value; Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.PlateClasses.BossAndSpecial.Tier1["back_plate"]["2"], nameof(_boss_PlateClass_Tier1_Back_Class2)); }
    }
    private double _boss_PlateClass_Tier1_LeftSide_Class2
    {
        get { return ModConfig.Config.GeneralConfig.PlateClasses.BossAndSpecial.Tier1["left_side_plate"]["2"]; }
        set { ModConfig.Config.GeneralConfig.PlateClasses.BossAndSpecial.Tier1["left_side_plate"]["2"] = value; Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.PlateClasses.BossAndSpecial.Tier1["left_side_plate"]["2"], nameof(_boss_PlateClass_Tier1_LeftSide_Class2)); }
    }
    private double _boss_PlateClass_Tier1_RightSide_Class2
    {
        get { return ModConfig.Config.GeneralConfig.PlateClasses.BossAndSpecial.Tier1["right_side_plate"]["2"]; }
        set { ModConfig.Config.GeneralConfig.PlateClasses.BossAndSpecial.Tier1["right_side_plate"]["2"] = value; Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.PlateClasses.BossAndSpecial.Tier1["right_side_plate"]["2"], nameof(_boss_PlateClass_Tier1_RightSide_Class2)); }
    }
    private double _boss_PlateClass_Tier1_Front_Class3
    {
        get { return ModConfig.Config.GeneralConfig.PlateClasses.BossAndSpecial.Tier1["front_plate"]["3"]; }
        set { ModConfig.Config.GeneralConfig.PlateClasses.BossAndSpecial.Tier1["front_plate"]["3"] = value; Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.PlateClasses.BossAndSpecial.Tier1["front_plate"]["3"], nameof(_boss_PlateClass_Tier1_Front_Class3)); }
    }
    private double _boss_PlateClass_Tier1_Back_Class3
    {
        get { return ModConfig.Config.GeneralConfig.PlateClasses.BossAndSpecial.Tier1["back_plate"]["3"]; }
        set { ModConfig.Config.GeneralConfig.PlateClasses.BossAndSpecial.Tier1["back_plate"]["3"] = value; Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.PlateClasses.BossAndSpecial.Tier1["back_plate"]["3"], nameof(_boss_PlateClass_Tier1_Back_Class3)); }
    }
    private double _boss_PlateClass_Tier1_LeftSide_Class3
    {
        get { return ModConfig.Config.GeneralConfig.PlateClasses.BossAndSpecial.Tier1["left_side_plate"]["3"]; }
        set { ModConfig.Config.GeneralConfig.PlateClasses.BossAndSpecial.Tier1["left_side_plate"]["3"] = value; Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.PlateClasses.BossAndSpecial.Tier1["left_side_plate"]["3"], nameof(_boss_PlateClass_Tier1_LeftSide_Class3)); }
    }
    private double _boss_PlateClass_Tier1_RightSide_Class3
    {
        get { return ModConfig.Config.GeneralConfig.PlateClasses.BossAndSpecial.Tier1["right_side_plate"]["3"]; }
        set { ModConfig.Config.GeneralConfig.PlateClasses.BossAndSpecial.Tier1["right_side_plate"]["3"] = value; Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.PlateClasses.BossAndSpecial.Tier1["right_side_plate"]["3"], nameof(_boss_PlateClass_Tier1_RightSide_Class3)); }
    }
    private double _boss_PlateClass_Tier1_Front_Class4
    {
        get { return ModConfig.Config.GeneralConfig.PlateClasses.BossAndSpecial.Tier1["front_plate"]["4"]; }
        set { ModConfig.Config.GeneralConfig.PlateClasses.BossAndSpecial.Tier1["front_plate"]["4"] = value; Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.PlateClasses.BossAndSpecial.Tier1["front_plate"]["4"], nameof(_boss_PlateClass_Tier1_Front_Class4)); }
    }
    private double _boss_PlateClass_Tier1_Back_Class4
    {
        get { return ModConfig.Config.GeneralConfig.PlateClasses.BossAndSpecial.Tier1["back_plate"]["4"]; }
        set { ModConfig.Config.GeneralConfig.PlateClasses.BossAndSpecial.Tier1["back_plate"]["4"] = value; Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.PlateClasses.BossAndSpecial.Tier1["back_plate"]["4"], nameof(_boss_PlateClass_Tier1_Back_Class4)); }
    }
    private double _boss_PlateClass_Tier1_LeftSide_Class4
    {
        get { return ModConfig.Config.GeneralConfig.PlateClasses.BossAndSpecial.Tier1["left_side_plate"]["4"]; }
        set { ModConfig.Config.GeneralConfig.PlateClasses.BossAndSpecial.Tier1["left_side_plate"]["4"] = value; Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.PlateClasses.BossAndSpecial.Tier1["left_side_plate"]["4"], nameof(_boss_PlateClass_Tier1_LeftSide_Class4)); }
    }
    private double _boss_PlateClass_Tier1_RightSide_Class4
    {
        get { return ModConfig.Config.GeneralConfig.PlateClasses.BossAndSpecial.Tier1["right_side_plate"]["4"]; }
        set { ModConfig.Config.GeneralConfig.PlateClasses.BossAndSpecial.Tier1["right_side_plate"]["4"] = value; Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.PlateClasses.BossAndSpecial.Tier1["right_side_plate"]["4"], nameof(_boss_PlateClass_Tier1_RightSide_Class4)); }
    }
    #endregion
}
