/*
 * Settings for modded items, other mods and seasonal events, kept under
 * ApbsConfig.CompatibilityConfig. The main class holds flat bools and ints: fixed weights for bot
 * groups and equipment kinds sit beside the UseDynamic switches. The nested classes carry the
 * double multipliers and the event switches. Every nested object starts as an empty instance
 * rather than null, and no member holds any logic.
 */
namespace ProgressiveBotSystem.Models;

/// <summary>
/// Settings for modded items, other mods and seasonal events.
/// </summary>
public class CompatibilityConfig
{
    public bool EnableModdedWeapons { get; set; }
    public bool EnableModdedEquipment { get; set; }
    public bool EnableModdedClothing { get; set; }
    public bool EnableModdedAttachments { get; set; }
    public int InitalTierAppearance { get; set; }
    /// <summary>
    /// These are integer weights, one each for PMC, scav and follower.
    /// DynamicWeaponWeightMultipliers holds a double factor for each of the same three groups.
    /// </summary>
    public int PmcWeaponWeights { get; set; }
    public int ScavWeaponWeights { get; set; }
    public int FollowerWeaponWeights { get; set; }
    public bool UseDynamicWeaponWeights { get; set; }
    public DynamicWeaponWeightMultipliers DynamicWeaponWeightMultipliers { get; set; } = new();
    /// <summary>
    /// ForceScavEquipmentWeightValue, next, holds the int weight that goes with this switch.
    /// </summary>
    public bool ForceScavEquipmentWeight { get; set; }
    public int ForceScavEquipmentWeightValue { get; set; }
    public bool UseDynamicEquipmentWeights { get; set; }
    /// <summary>
    /// The multiplier class has thirteen double factors, and thirteen fixed int weights follow, one
    /// set for each equipment kind.
    /// </summary>
    public DynamicEquipmentWeightMultipliers DynamicEquipmentWeightMultipliers { get; set; } = new();
    public int ArmBandWeight { get; set; }
    public int ArmourVestWeight { get; set; }
    public int ArmouredRigWeight { get; set; }
    public int BackpackWeight { get; set; }
    public int EyewearWeight { get; set; }
    public int EarpieceWeight { get; set; }
    public int FaceCoverAc0Weight { get; set; }
    public int FaceCoverAc2Weight { get; set; }
    public int FaceCoverWeight { get; set; }
    public int HeadwearESlotWeight { get; set; }
    public int HeadwearWeight { get; set; }
    public int TacticalVestGLengthWeight { get; set; }
    public int TacticalVestWeight { get; set; }
    public bool EnableSafeGuard { get; set; }
    public bool EnableMprSafeGuard { get; set; }
    public bool PackNStrapUnlootablePmcArmbandBelts { get; set; }
    public bool WttBackPortAllowDogtags { get; set; }
    public bool WttArmouryAddBossVariantsToBosses { get; set; }
    public bool WttArmouryAddBossVariantsToOthers { get; set; }
    public bool RealismAddGasMasksToBots { get; set; }
    public int GeneralSecureContainerAmmoStacks { get; set; }
    /// <summary>
    /// A nested set of seasonal event switches, each a plain bool in CompatibilitySecrets.
    /// </summary>
    public CompatibilitySecrets Secrets { get; set; } = new();
}

/// <summary>
/// Multipliers of dynamic weapon weights for each bot group.
/// </summary>
public class DynamicWeaponWeightMultipliers
{
    /// <summary>
    /// These are doubles, so fractional factors can be stored, unlike the int weights in the main
    /// class.
    /// </summary>
    public double Pmc { get; set; }
    public double Scav { get; set; }
    public double Follower { get; set; }
}

/// <summary>
/// Multipliers of dynamic equipment weights for each equipment kind.
/// </summary>
public class DynamicEquipmentWeightMultipliers
{
    public double Headwear { get; set; }
    public double HeadwearWithSlots { get; set; }
    public double ArmorVest { get; set; }
    public double ArmouredRig { get; set; }
    public double TacticalVest { get; set; }
    public double TacticalVestLargeGrid { get; set; }
    public double Backpack { get; set; }
    public double FaceCover { get; set; }
    public double FaceCoverAc0 { get; set; }
    public double FaceCoverAc2 { get; set; }
    public double Eyewear { get; set; }
    public double Earpiece { get; set; }
    public double ArmBand { get; set; }
}

/// <summary>
/// Seasonal event switches.
/// </summary>
public class CompatibilitySecrets
{
    public bool AprilFoolsEvent { get; set; }
    public bool HalloweenEvent { get; set; }
    public bool ChristmasEvent { get; set; }
}
