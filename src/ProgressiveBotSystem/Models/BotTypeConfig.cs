namespace ProgressiveBotSystem.Models;

/// <summary>
/// Settings shared by the boss, follower, special and scav bot groups.
/// </summary>
public class BotTypeConfig
{
    public bool Enable { get; set; }
    public bool SkipBackPlateIfMissingFrontPlate { get; set; }
    public bool LimitPlateClassToFrontPlateClass { get; set; }
    public LootConfig LootConfig { get; set; } = new();
    public RerollConfig RerollConfig { get; set; } = new();
    public ToploadConfig ToploadConfig { get; set; } = new();
    public ResourceRandomizationConfig ResourceRandomization { get; set; } = new();
    public WeaponDurabilityConfig WeaponDurability { get; set; } = new();
    public DurabilityConfig ArmourDurability { get; set; } = new();
}

/// <summary>
/// Scav bot settings: the shared bot settings plus keys, scav-only options and secrets.
/// </summary>
public class ScavBotConfig : BotTypeConfig
{
    public ScavKeyConfig KeyConfig { get; set; } = new();
    public ScavAdditionalOptions AdditionalOptions { get; set; } = new();
    public ScavSecrets Secrets { get; set; } = new();
}

/// <summary>
/// PMC bot settings.
/// </summary>
public class PmcBotConfig
{
    public PmcAdditionalOptions AdditionalOptions { get; set; } = new();
}

/// <summary>
/// Additional loot and the item ids it must not include.
/// </summary>
public class LootConfig
{
    public bool Enable { get; set; }
    public List<string> Blacklist { get; set; } = new();
}

/// <summary>
/// Chance of rolling a magazine's ammunition again.
/// </summary>
public class RerollConfig
{
    public bool Enable { get; set; }
    public int Chance { get; set; }
}

/// <summary>
/// Chance and share of extra magazines that are top loaded.
/// </summary>
public class ToploadConfig
{
    public bool Enable { get; set; }
    public int Chance { get; set; }
    public int Percent { get; set; }
}

/// <summary>
/// Randomized remaining resource of food and medical items.
/// </summary>
public class ResourceRandomizationConfig
{
    public bool Enable { get; set; }
    public int FoodRateMaxChance { get; set; }
    public int FoodRateUsagePercent { get; set; }
    public int MedRateMaxChance { get; set; }
    public int MedRateUsagePercent { get; set; }
}

/// <summary>
/// Durability range of generated armour.
/// </summary>
public class DurabilityConfig
{
    public bool Enable { get; set; }
    public int Min { get; set; }
    public int Max { get; set; }
    public int MinDelta { get; set; }
    public int MaxDelta { get; set; }
    public int MinLimitPercent { get; set; }
}

/// <summary>
/// Durability range of generated weapons, with the chance of an enhancement.
/// </summary>
public class WeaponDurabilityConfig : DurabilityConfig
{
    public int EnhancementChance { get; set; }
}

/// <summary>
/// Which keys scavs may carry and how likely they are.
/// </summary>
public class ScavKeyConfig
{
    public bool AddAllKeysToScavs { get; set; }
    public bool AddOnlyMechanicalKeysToScavs { get; set; }
    public bool AddOnlyKeyCardsToScavs { get; set; }
    public double KeyProbability { get; set; }
}

/// <summary>
/// Scav-only tiering options.
/// </summary>
public class ScavAdditionalOptions
{
    public bool EnableScavAttachmentTiering { get; set; }
    public bool EnableScavEqualEquipmentTiering { get; set; }
}

/// <summary>
/// Hidden scav options.
/// </summary>
public class ScavSecrets
{
    public bool JackpotScavRoubleStack { get; set; }
}

/// <summary>
/// PMC-only appearance options.
/// </summary>
public class PmcAdditionalOptions
{
    public bool SeasonalPmcAppearance { get; set; }
}
