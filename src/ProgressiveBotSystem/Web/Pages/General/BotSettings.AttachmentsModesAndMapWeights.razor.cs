/*
 * Exposes general bot settings as page properties that read and write straight into
 * ModConfig.Config.GeneralConfig, so the live configuration is the only storage. These settings
 * cover muzzle chances per tier, weapon attachment limits, several mode toggles, T7 thermal gear
 * and long/short range weights per map. Each setter passes the new value and the matching value
 * from ModConfig.OriginalConfig to Utils.UpdateView, and also writes the value to Config. Undo
 * methods copy values back from OriginalConfig and Default methods assign fixed constants. Both go
 * through the setters, so every restored value also passes through Utils.UpdateView.
 */
using Microsoft.AspNetCore.Components;
using ProgressiveBotSystem.Globals;
using ProgressiveBotSystem.Web.Core; namespace ProgressiveBotSystem.Web.Pages.General;
using Utils = ProgressiveBotSystem.Web.Core.Utils;

public partial class BotSettings : ComponentBase
{
    #region WeaponSpawnsEnabled

    #region AllWeaponOverrideMuzzleChance
    
    /// <summary>
    /// Tier properties map tier n to list index n-1, so tier 5 uses index 4. The getter and setter
    /// index the list directly, so a MuzzleChance list with fewer than 5 entries throws
    /// ArgumentOutOfRangeException here.
    /// </summary>
    private int AllWeaponOverrideMuzzleChanceValueTier5 {
        get => ModConfig.Config.GeneralConfig.MuzzleChance[4];
        set
        {
            // The view update runs before the write, so at that moment Config still holds the old
            // value. The range-weight setters further down do the reverse and write first.
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.MuzzleChance[4]);
            ModConfig.Config.GeneralConfig.MuzzleChance[4] = value;
        }
    }
    /// <summary>
    /// Tier 6 reads and writes index 5 of the same shared list, so the list needs at least 6
    /// entries.
    /// </summary>
    private int AllWeaponOverrideMuzzleChanceValueTier6 {
        get => ModConfig.Config.GeneralConfig.MuzzleChance[5];
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.MuzzleChance[5]);
            ModConfig.Config.GeneralConfig.MuzzleChance[5] = value;
        }
    }
    /// <summary>
    /// Tier 7 uses index 6, the highest index this class touches. Every muzzle tier getter and
    /// setter therefore needs the list to hold at least 7 entries.
    /// </summary>
    private int AllWeaponOverrideMuzzleChanceValueTier7 {
        get => ModConfig.Config.GeneralConfig.MuzzleChance[6];
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.MuzzleChance[6]);
            ModConfig.Config.GeneralConfig.MuzzleChance[6] = value;
        }
    }
    
    /// <summary>
    /// Gives the MuzzleChance list itself rather than a copy, so changes made to its elements
    /// through this property bypass Utils.UpdateView.
    /// </summary>
    private System.Collections.Generic.List<int> AllWeaponOverrideMuzzleChanceValues
    { 
        get => ModConfig.Config.GeneralConfig.MuzzleChance;
        // Assigning replaces the whole list reference in Config without calling Utils.UpdateView,
        // unlike the per-tier setters.
        set => ModConfig.Config.GeneralConfig.MuzzleChance = value;
    }

    /// <summary>
    /// Restores the enable flag and all seven muzzle tiers from OriginalConfig, one setter at a
    /// time, so Utils.UpdateView sees each value separately.
    /// </summary>
    private void UndoWeaponOverrideMuzzleChances()
    {
        AllWeaponOverrideMuzzleChanceEnabled = ModConfig.OriginalConfig.GeneralConfig.ForceMuzzle;
        // Reads OriginalConfig.MuzzleChance by index, so the original list also needs at least 7
        // entries or this line throws.
        AllWeaponOverrideMuzzleChanceValueTier1 = ModConfig.OriginalConfig.GeneralConfig.MuzzleChance[0];
        AllWeaponOverrideMuzzleChanceValueTier2 = ModConfig.OriginalConfig.GeneralConfig.MuzzleChance[1];
        AllWeaponOverrideMuzzleChanceValueTier3 = ModConfig.OriginalConfig.GeneralConfig.MuzzleChance[2];
        AllWeaponOverrideMuzzleChanceValueTier4 = ModConfig.OriginalConfig.GeneralConfig.MuzzleChance[3];
        AllWeaponOverrideMuzzleChanceValueTier5 = ModConfig.OriginalConfig.GeneralConfig.MuzzleChance[4];
        AllWeaponOverrideMuzzleChanceValueTier6 = ModConfig.OriginalConfig.GeneralConfig.MuzzleChance[5];
        AllWeaponOverrideMuzzleChanceValueTier7 = ModConfig.OriginalConfig.GeneralConfig.MuzzleChance[6];
    }
    
    /// <summary>
    /// Applies fixed muzzle chances that rise by tier. Tiers 6 and 7 share the top value, so the
    /// sequence is 10, 25, 40, 55, 65, 75, 75.
    /// </summary>
    private void DefaultWeaponOverrideMuzzleChances()
    {
        // Turns off the override flag before the tier values are reset, while the tier values are
        // still written to Config.
        AllWeaponOverrideMuzzleChanceEnabled = false;
        AllWeaponOverrideMuzzleChanceValueTier1 = 10;
        AllWeaponOverrideMuzzleChanceValueTier2 = 25;
        AllWeaponOverrideMuzzleChanceValueTier3 = 40;
        AllWeaponOverrideMuzzleChanceValueTier4 = 55;
        AllWeaponOverrideMuzzleChanceValueTier5 = 65;
        AllWeaponOverrideMuzzleChanceValueTier6 = 75;
        AllWeaponOverrideMuzzleChanceValueTier7 = 75;
    }
    
    #endregion
    
    #region WeaponAttachmentLimits
    
    /// <summary>
    /// Flag that works with the optical and tactical limit properties below. Its setter is written
    /// the same way as theirs.
    /// </summary>
    private bool AllWeaponAttachmentLimitEnabled
    {
        get => ModConfig.Config.GeneralConfig.ForceWeaponModLimits;
        set 
        {
            // The OriginalConfig value goes to Utils.UpdateView together with the new value before
            // Config changes.
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.ForceWeaponModLimits);
            ModConfig.Config.GeneralConfig.ForceWeaponModLimits = value;
        }
    }
    /// <summary>
    /// Upper limit for optical attachments, stored as ScopeLimit. No range check is made, so
    /// negative or very large numbers are written as they are.
    /// </summary>
    private int AllWeaponAttachmentOpticalLimit {
        get => ModConfig.Config.GeneralConfig.ScopeLimit;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.ScopeLimit);
            ModConfig.Config.GeneralConfig.ScopeLimit = value;
        }
    }
    /// <summary>
    /// Upper limit for tactical attachments, stored as TacticalLimit. Like the optical limit, the
    /// value is not range-checked.
    /// </summary>
    private int AllWeaponAttachmentTacticalLimit {
        get => ModConfig.Config.GeneralConfig.TacticalLimit;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.TacticalLimit);
            ModConfig.Config.GeneralConfig.TacticalLimit = value;
        }
    }
    
    /// <summary>
    /// Puts the flag and both limits back to their OriginalConfig values through the setters, in
    /// the same order they are declared.
    /// </summary>
    private void UndoWeaponAttachmentLimits()
    {
        AllWeaponAttachmentLimitEnabled = ModConfig.OriginalConfig.GeneralConfig.ForceWeaponModLimits;
        AllWeaponAttachmentOpticalLimit = ModConfig.OriginalConfig.GeneralConfig.ScopeLimit;
        AllWeaponAttachmentTacticalLimit = ModConfig.OriginalConfig.GeneralConfig.TacticalLimit;
    }
    
    /// <summary>
    /// Turns limits on with two optical attachments and one tactical attachment allowed.
    /// </summary>
    private void DefaultWeaponAttachmentLimits()
    {
        AllWeaponAttachmentLimitEnabled = true;
        AllWeaponAttachmentOpticalLimit = 2;
        AllWeaponAttachmentTacticalLimit = 1;
    }
    
    #endregion

    #region OnlyChadsSpawnsEnabled
    
    /// <summary>
    /// Toggle backed by GeneralConfig.OnlyChads, using the same update-then-write setter as the
    /// other toggles.
    /// </summary>
    private bool AllOnlyChadsEnabled {
        get => ModConfig.Config.GeneralConfig.OnlyChads;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.OnlyChads);
            ModConfig.Config.GeneralConfig.OnlyChads = value;
        }
    }
    
    /// <summary>
    /// Undo and default each reduce to a single setter call, so each still triggers
    /// Utils.UpdateView.
    /// </summary>
    private void UndoOnlyChads() => AllOnlyChadsEnabled = ModConfig.OriginalConfig.GeneralConfig.OnlyChads;
    /// <summary>
    /// The default for this toggle is off.
    /// </summary>
    private void DefaultOnlyChads() => AllOnlyChadsEnabled = false;
    
    #endregion
    
    #region TarkovAndChillSpawnsEnabled
    
    /// <summary>
    /// Toggle backed by GeneralConfig.TarkovAndChill. It is stored on its own, and no code here
    /// links it to OnlyChads.
    /// </summary>
    private bool AllTarkovAndChillEnabled
    {
        get => ModConfig.Config.GeneralConfig.TarkovAndChill;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.TarkovAndChill);
            ModConfig.Config.GeneralConfig.TarkovAndChill = value;
        }
    }
    
    /// <summary>
    /// Restores from OriginalConfig through the setter. The default on the next line is off.
    /// </summary>
    private void UndoTarkovAndChill() => AllTarkovAndChillEnabled = ModConfig.OriginalConfig.GeneralConfig.TarkovAndChill;
    private void DefaultTarkovAndChill() => AllTarkovAndChillEnabled = false;
    
    #endregion
    
    #region EquipmentBuildService
    
    #region AllBlickyModeEnabled
    
    /// <summary>
    /// Toggle backed by GeneralConfig.BlickyMode, with the same setter pattern as the other
    /// toggles.
    /// </summary>
    private bool AllBlickyModeEnabled
    {
        get => ModConfig.Config.GeneralConfig.BlickyMode;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.BlickyMode);
            ModConfig.Config.GeneralConfig.BlickyMode = value;
        }
    }
    
    /// <summary>
    /// Undo copies the original value back and Default turns the mode off, both through the setter.
    /// </summary>
    private void UndoBlickyMode() => AllBlickyModeEnabled = ModConfig.OriginalConfig.GeneralConfig.BlickyMode;
    private void DefaultBlickyMode() => AllBlickyModeEnabled = false;
    
    #region T7ThermalGear
    
    /// <summary>
    /// Enables T7 thermal gear. It works with the start tier property below, and the undo and
    /// default methods reset both together.
    /// </summary>
    private bool AllEquipmentT7ThermalEnabled {
        get => ModConfig.Config.GeneralConfig.EnableT7Thermals;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.EnableT7Thermals);
            ModConfig.Config.GeneralConfig.EnableT7Thermals = value;
        }
    }
    
    /// <summary>
    /// Tier at which T7 thermals start, stored as GeneralConfig.StartTier. Any int is accepted.
    /// </summary>
    private int AllEquipmentT7ThermalStartTier {
        get => ModConfig.Config.GeneralConfig.StartTier;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.StartTier);
            ModConfig.Config.GeneralConfig.StartTier = value;
        }
    }
    
    /// <summary>
    /// Restores the flag first and the start tier second, each through its setter.
    /// </summary>
    private void UndoT7Thermal()
    {
        AllEquipmentT7ThermalEnabled = ModConfig.OriginalConfig.GeneralConfig.EnableT7Thermals;
        AllEquipmentT7ThermalStartTier = ModConfig.OriginalConfig.GeneralConfig.StartTier;
    }
    
    private void DefaultT7Thermal()
    {
        AllEquipmentT7ThermalEnabled = false;
        // With the default, thermals are off and the start tier is 6, so turning them back on
        // later leaves tier 6 as the start.
        AllEquipmentT7ThermalStartTier = 6;
    }
    
    #endregion
    
    #endregion
    
    #region WeaponRangeWeighting
    
    #region CustomsWeaponRangeWeights
    
    /// <summary>
    /// Long-range weight for the Bigmap entry. From here on, the range setters write to Config
    /// before calling Utils.UpdateView, so Config already holds the new value during that call.
    /// </summary>
    private double MapRangeWeightingCustomsLong {
        get => ModConfig.Config.GeneralConfig.MapRangeWeighting.Bigmap.LongRange;
        set
        {
            ModConfig.Config.GeneralConfig.MapRangeWeighting.Bigmap.LongRange = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.MapRangeWeighting.Bigmap.LongRange);
        }
    }
    /// <summary>
    /// Short-range partner of the Bigmap long weight. The two values are set separately and nothing
    /// here makes them add up to any total.
    /// </summary>
    private double MapRangeWeightingCustomsShort
    {
        get => ModConfig.Config.GeneralConfig.MapRangeWeighting.Bigmap.ShortRange;
        set
        {
            ModConfig.Config.GeneralConfig.MapRangeWeighting.Bigmap.ShortRange = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.MapRangeWeighting.Bigmap.ShortRange);
        }
    }

    /// <summary>
    /// Restores both Bigmap weights from OriginalConfig, long range first and short range second.
    /// </summary>
    private void UndoCustomsWeaponRangeWeights()
    {
        MapRangeWeightingCustomsLong = ModConfig.OriginalConfig.GeneralConfig.MapRangeWeighting.Bigmap.LongRange;
        MapRangeWeightingCustomsShort = ModConfig.OriginalConfig.GeneralConfig.MapRangeWeighting.Bigmap.ShortRange;
    }

    /// <summary>
    /// Default weights of 20 long and 80 short add up to 100. The other map defaults in this class
    /// also follow that total.
    /// </summary>
    private void DefaultCustomsWeaponRangeWeights()
    {
        MapRangeWeightingCustomsLong = 20.00;
        MapRangeWeightingCustomsShort = 80.00;
    }
    
    #endregion
    
    #region SandboxWeaponRangeWeights

    /// <summary>
    /// Long-range weight for the Sandbox entry, using the same write-then-update setter as the
    /// Bigmap weights.
    /// </summary>
    private double MapRangeWeightingSandboxLong {
        get => ModConfig.Config.GeneralConfig.MapRangeWeighting.Sandbox.LongRange;
        set
        {
            ModConfig.Config.GeneralConfig.MapRangeWeighting.Sandbox.LongRange = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.MapRangeWeighting.Sandbox.LongRange);
        }
    }
    /// <summary>
    /// Short-range weight for Sandbox. It is stored apart from SandboxHigh, so changing one does
    /// not affect the other.
    /// </summary>
    private double MapRangeWeightingSandboxShort
    {
        get => ModConfig.Config.GeneralConfig.MapRangeWeighting.Sandbox.ShortRange;
        set
        {
            ModConfig.Config.GeneralConfig.MapRangeWeighting.Sandbox.ShortRange = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.MapRangeWeighting.Sandbox.ShortRange);
        }
    }
    
    /// <summary>
    /// Restores both Sandbox weights through their setters.
    /// </summary>
    private void UndoSandboxWeaponRangeWeights()
    {
        MapRangeWeightingSandboxLong = ModConfig.OriginalConfig.GeneralConfig.MapRangeWeighting.Sandbox.LongRange;
        MapRangeWeightingSandboxShort = ModConfig.OriginalConfig.GeneralConfig.MapRangeWeighting.Sandbox.ShortRange;
    }

    /// <summary>
    /// Sandbox defaults are 15 long and 85 short.
    /// </summary>
    private void DefaultSandboxWeaponRangeWeights()
    {
        MapRangeWeightingSandboxLong = 15.00;
        MapRangeWeightingSandboxShort = 85.00;
    }
    
    #endregion
    
    #region SandboxHighWeaponRangeWeights

    /// <summary>
    /// SandboxHigh has its own pair of weights in MapRangeWeighting, read and written apart from
    /// Sandbox.
    /// </summary>
    private double MapRangeWeightingSandboxHighLong {
        get => ModConfig.Config.GeneralConfig.MapRangeWeighting.SandboxHigh.LongRange;
        set
        {
            ModConfig.Config.GeneralConfig.MapRangeWeighting.SandboxHigh.LongRange = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.MapRangeWeighting.SandboxHigh.LongRange);
        }
    }
    private double MapRangeWeightingSandboxHighShort
    {
        get => ModConfig.Config.GeneralConfig.MapRangeWeighting.SandboxHigh.ShortRange;
        set
        {
            ModConfig.Config.GeneralConfig.MapRangeWeighting.SandboxHigh.ShortRange = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.MapRangeWeighting.SandboxHigh.ShortRange);
        }
    }
    
    /// <summary>
    /// Restores both SandboxHigh weights from OriginalConfig.
    /// </summary>
    private void UndoSandboxHighWeaponRangeWeights()
    {
        MapRangeWeightingSandboxHighLong = ModConfig.OriginalConfig.GeneralConfig.MapRangeWeighting.SandboxHigh.LongRange;
        MapRangeWeightingSandboxHighShort = ModConfig.OriginalConfig.GeneralConfig.MapRangeWeighting.SandboxHigh.ShortRange;
    }

    /// <summary>
    /// SandboxHigh uses the same 15/85 default split as Sandbox.
    /// </summary>
    private void DefaultSandboxHighWeaponRangeWeights()
    {
        MapRangeWeightingSandboxHighLong = 15.00;
        MapRangeWeightingSandboxHighShort = 85.00;
    }
    
    #endregion
    
    #region ShorelineWeaponRangeWeights

    /// <summary>
    /// Long-range weight for the Shoreline entry.
    /// </summary>
    private double MapRangeWeightingShorelineLong {
        get => ModConfig.Config.GeneralConfig.MapRangeWeighting.Shoreline.LongRange;
        set
        {
            ModConfig.Config.GeneralConfig.MapRangeWeighting.Shoreline.LongRange = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.MapRangeWeighting.Shoreline.LongRange);
        }
    }
    private double MapRangeWeightingShorelineShort
    {
        get => ModConfig.Config.GeneralConfig.MapRangeWeighting.Shoreline.ShortRange;
        set
        {
            ModConfig.Config.GeneralConfig.MapRangeWeighting.Shoreline.ShortRange = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.MapRangeWeighting.Shoreline.ShortRange);
        }
    }
    
    /// <summary>
    /// Restores both Shoreline weights from OriginalConfig.
    /// </summary>
    private void UndoShorelineWeaponRangeWeights()
    {
        MapRangeWeightingShorelineLong = ModConfig.OriginalConfig.GeneralConfig.MapRangeWeighting.Shoreline.LongRange;
        MapRangeWeightingShorelineShort = ModConfig.OriginalConfig.GeneralConfig.MapRangeWeighting.Shoreline.ShortRange;
    }

    /// <summary>
    /// Shoreline defaults give an even split of 50 long and 50 short.
    /// </summary>
    private void DefaultShorelineWeaponRangeWeights()
    {
        MapRangeWeightingShorelineLong = 50.00;
        MapRangeWeightingShorelineShort = 50.00;
    }
    
    #endregion
    
    #region TarkovStreetsWeaponRangeWeights

    /// <summary>
    /// Long-range weight for the TarkovStreets entry.
    /// </summary>
    private double MapRangeWeightingTarkovStreetsLong {
        get => ModConfig.Config.GeneralConfig.MapRangeWeighting.TarkovStreets.LongRange;
        set
        {
            ModConfig.Config.GeneralConfig.MapRangeWeighting.TarkovStreets.LongRange = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.MapRangeWeighting.TarkovStreets.LongRange);
        }
    }
    private double MapRangeWeightingTarkovStreetsShort
    {
        get => ModConfig.Config.GeneralConfig.MapRangeWeighting.TarkovStreets.ShortRange;
        set
        {
            ModConfig.Config.GeneralConfig.MapRangeWeighting.TarkovStreets.ShortRange = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.MapRangeWeighting.TarkovStreets.ShortRange);
        }
    }

    /// <summary>
    /// Restores both TarkovStreets weights from OriginalConfig.
    /// </summary>
    private void UndoTarkovStreetsWeaponRangeWeights()
    {
        MapRangeWeightingTarkovStreetsLong = ModConfig.OriginalConfig.GeneralConfig.MapRangeWeighting.TarkovStreets.LongRange;
        MapRangeWeightingTarkovStreetsShort = ModConfig.OriginalConfig.GeneralConfig.MapRangeWeighting.TarkovStreets.ShortRange;
    }

    /// <summary>
    /// TarkovStreets defaults are 20 long and 80 short, the same as Bigmap.
    /// </summary>
    private void DefaultTarkovStreetsWeaponRangeWeights()
    {
        MapRangeWeightingTarkovStreetsLong = 20.00;
        MapRangeWeightingTarkovStreetsShort = 80.00;
    }
    
    #endregion
    
    #region LabyrinthWeaponRangeWeights

    /// <summary>
    /// Long-range weight for the Labyrinth entry.
    /// </summary>
    private double MapRangeWeightingLabyrinthLong {
        get => ModConfig.Config.GeneralConfig.MapRangeWeighting.Labyrinth.LongRange;
        set
        {
            ModConfig.Config.GeneralConfig.MapRangeWeighting.Labyrinth.LongRange = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.MapRangeWeighting.Labyrinth.LongRange);
        }
    }
    private double MapRangeWeightingLabyrinthShort
    {
        get => ModConfig.Config.GeneralConfig.MapRangeWeighting.Labyrinth.ShortRange;
        set
        {
            ModConfig.Config.GeneralConfig.MapRangeWeighting.Labyrinth.ShortRange = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.MapRangeWeighting.Labyrinth.ShortRange);
        }
    }

    /// <summary>
    /// Restores both Labyrinth weights from OriginalConfig.
    /// </summary>
    private void UndoLabyrinthWeaponRangeWeights()
    {
        MapRangeWeightingLabyrinthLong = ModConfig.OriginalConfig.GeneralConfig.MapRangeWeighting.Labyrinth.LongRange;
        MapRangeWeightingLabyrinthShort = ModConfig.OriginalConfig.GeneralConfig.MapRangeWeighting.Labyrinth.ShortRange;
    }

    /// <summary>
    /// Labyrinth defaults lean heavily short, with 5 long and 95 short.
    /// </summary>
    private void DefaultLabyrinthWeaponRangeWeights()
    {
        MapRangeWeightingLabyrinthLong = 5.00;
        MapRangeWeightingLabyrinthShort = 95.00;
    }
    
    #endregion
    
    #region LighthouseWeaponRangeWeights

    /// <summary>
    /// Long-range weight for the Lighthouse entry.
    /// </summary>
    private double MapRangeWeightingLighthouseLong {
        get => ModConfig.Config.GeneralConfig.MapRangeWeighting.Lighthouse.LongRange;
        set
        {
            ModConfig.Config.GeneralConfig.MapRangeWeighting.Lighthouse.LongRange = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.MapRangeWeighting.Lighthouse.LongRange);
        }
    }

    private double MapRangeWeightingLighthouseShort {
        get => ModConfig.Config.GeneralConfig.MapRangeWeighting.Lighthouse.ShortRange;
        set
        {
            ModConfig.Config.GeneralConfig.MapRangeWeighting.Lighthouse.ShortRange = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.MapRangeWeighting.Lighthouse.ShortRange);
        }
    }

    /// <summary>
    /// Restores both Lighthouse weights from OriginalConfig.
    /// </summary>
    private void UndoLighthouseWeaponRangeWeights()
    {
        MapRangeWeightingLighthouseLong = ModConfig.OriginalConfig.GeneralConfig.MapRangeWeighting.Lighthouse.LongRange;
        MapRangeWeightingLighthouseShort = ModConfig.OriginalConfig.GeneralConfig.MapRangeWeighting.Lighthouse.ShortRange;
    }

    /// <summary>
    /// Lighthouse defaults are 30 long and 70 short.
    /// </summary>
    private void DefaultLighthouseWeaponRangeWeights()
    {
        MapRangeWeightingLighthouseLong = 30.00;
        MapRangeWeightingLighthouseShort = 70.00;
    }
    
    #endregion
    
    #region ReserveWeaponRangeWeights

    /// <summary>
    /// The Reserve properties read and write the RezervBase entry of MapRangeWeighting, so the
    /// property name and the config key differ.
    /// </summary>
    private double MapRangeWeightingReserveLong {
        get => ModConfig.Config.GeneralConfig.MapRangeWeighting.RezervBase.LongRange;
        set
        {
            ModConfig.Config.GeneralConfig.MapRangeWeighting.RezervBase.LongRange = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.MapRangeWeighting.RezervBase.LongRange);
        }
    }
    private double MapRangeWeightingReserveShort
    {
        get => ModConfig.Config.GeneralConfig.MapRangeWeighting.RezervBase.ShortRange;
        set
        {
            ModConfig.Config.GeneralConfig.MapRangeWeighting.RezervBase.ShortRange = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.MapRangeWeighting.RezervBase.ShortRange);
        }
    }

    /// <summary>
    /// Restores both RezervBase weights from OriginalConfig.
    /// </summary>
    private void UndoReserveWeaponRangeWeights()
    {
        MapRangeWeightingReserveLong = ModConfig.OriginalConfig.GeneralConfig.MapRangeWeighting.RezervBase.LongRange;
        MapRangeWeightingReserveShort = ModConfig.OriginalConfig.GeneralConfig.MapRangeWeighting.RezervBase.ShortRange;
    }

    /// <summary>
    /// Reserve defaults are 20 long and 80 short.
    /// </summary>
    private void DefaultReserveWeaponRangeWeights()
    {
        MapRangeWeightingReserveLong = 20.00;
        MapRangeWeightingReserveShort = 80.00;
    }
    
    #endregion
    
    #region LabsWeaponRangeWeights

    /// <summary>
    /// The Labs properties are backed by the Laboratory entry of MapRangeWeighting.
    /// </summary>
    private double MapRangeWeightingLabsLong {
        get => ModConfig.Config.GeneralConfig.MapRangeWeighting.Laboratory.LongRange;
        set
        {
            ModConfig.Config.GeneralConfig.MapRangeWeighting.Laboratory.LongRange = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.MapRangeWeighting.Laboratory.LongRange);
        }
    }
    private double MapRangeWeightingLabsShort
    {
        get => ModConfig.Config.GeneralConfig.MapRangeWeighting.Laboratory.ShortRange;
        set
        {
            ModConfig.Config.GeneralConfig.MapRangeWeighting.Laboratory.ShortRange = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.MapRangeWeighting.Laboratory.ShortRange);
        }
    }

    /// <summary>
    /// Restores both Laboratory weights from OriginalConfig.
    /// </summary>
    private void UndoLabsWeaponRangeWeights()
    {
        MapRangeWeightingLabsLong = ModConfig.OriginalConfig.GeneralConfig.MapRangeWeighting.Laboratory.LongRange;
        MapRangeWeightingLabsShort = ModConfig.OriginalConfig.GeneralConfig.MapRangeWeighting.Laboratory.ShortRange;
    }

    /// <summary>
    /// Labs defaults are 10 long and 90 short.
    /// </summary>
    private void DefaultLabsWeaponRangeWeights()
    {
        MapRangeWeightingLabsLong = 10.00;
        MapRangeWeightingLabsShort = 90.00;
    }
    
    #endregion
    
    #region FactoryNightWeaponRangeWeights
    
    /// <summary>
    /// The FactoryNight properties are backed by the Factory4Night entry, which is separate from
    /// Factory4Day.
    /// </summary>
    private double MapRangeWeightingFactoryNightLong {
        get => ModConfig.Config.GeneralConfig.MapRangeWeighting.Factory4Night.LongRange;
        set
        {
            ModConfig.Config.GeneralConfig.MapRangeWeighting.Factory4Night.LongRange = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.MapRangeWeighting.Factory4Night.LongRange);
        }
    }
    private double MapRangeWeightingFactoryNightShort
    {
        get => ModConfig.Config.GeneralConfig.MapRangeWeighting.Factory4Night.ShortRange;
        set
        {
            ModConfig.Config.GeneralConfig.MapRangeWeighting.Factory4Night.ShortRange = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.MapRangeWeighting.Factory4Night.ShortRange);
        }
    }

    /// <summary>
    /// Restores both Factory4Night weights from OriginalConfig.
    /// </summary>
    private void UndoFactoryNightWeaponRangeWeights()
    {
        MapRangeWeightingFactoryNightLong = ModConfig.OriginalConfig.GeneralConfig.MapRangeWeighting.Factory4Night.LongRange;
        MapRangeWeightingFactoryNightShort = ModConfig.OriginalConfig.GeneralConfig.MapRangeWeighting.Factory4Night.ShortRange;
    }

    /// <summary>
    /// FactoryNight defaults are 5 long and 95 short, the same as Labyrinth.
    /// </summary>
    private void DefaultFactoryNightWeaponRangeWeights()
    {
        MapRangeWeightingFactoryNightLong = 5.00;
        MapRangeWeightingFactoryNightShort = 95.00;
    }
    
    #endregion
    
    #region FactoryDayWeaponRangeWeights
    
    /// <summary>
    /// The FactoryDay properties are backed by the Factory4Day entry, using the same
    /// write-then-update setter.
    /// </summary>
    private double MapRangeWeightingFactoryDayLong {
        get => ModConfig.Config.GeneralConfig.MapRangeWeighting.Factory4Day.LongRange;
        set
        {
            ModConfig.Config.GeneralConfig.MapRangeWeighting.Factory4Day.LongRange = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.MapRangeWeighting.Factory4Day.LongRange);
        }
    }
    private double MapRangeWeightingFactoryDayShort
    {
        get => ModConfig.Config.GeneralConfig.MapRangeWeighting.Factory4Day.ShortRange;
        set
        {
            ModConfig.Config.GeneralConfig.MapRangeWeighting.Factory4Day.ShortRange = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.MapRangeWeighting.Factory4Day.ShortRange);
        }
    }

    /// <summary>
    /// Restores both Factory4Day weights from OriginalConfig through their setters, long range
    /// first.
    /// </summary>
    private void UndoFactoryDayWeaponRangeWeights()
    {
        MapRangeWeightingFactoryDayLong = ModConfig.OriginalConfig.GeneralConfig.MapRangeWeighting.Factory4Day.LongRange;
        MapRangeWeightingFactoryDayShort = ModConfig.OriginalConfig.GeneralConfig.MapRangeWeighting.Factory4Day.ShortRange;
    }

    #endregion
    #endregion
    #endregion
    #endregion
}
