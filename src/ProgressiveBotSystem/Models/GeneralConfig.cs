namespace ProgressiveBotSystem.Models;

/// <summary>
/// Weapon, attachment, armour plate and map settings that apply to all bots.
/// </summary>
public class GeneralConfig
{
    public bool EnablePerWeaponTypeAttachmentChances { get; set; }
    public bool EnableLargeCapacityMagazineLimit { get; set; }
    public int LargeCapacityMagazineCount { get; set; }
    public bool ForceStock { get; set; }
    public int StockButtpadChance { get; set; }
    public bool ForceDustCover { get; set; }
    public bool ForceScopeSlot { get; set; }
    public bool ForceMuzzle { get; set; }
    public List<int> MuzzleChance { get; set; } = new();
    public bool ForceChildrenMuzzle { get; set; }
    public bool ForceWeaponModLimits { get; set; }
    public int ScopeLimit { get; set; }
    public int TacticalLimit { get; set; }
    public bool OnlyChads { get; set; }
    public bool TarkovAndChill { get; set; }
    public bool BlickyMode { get; set; }
    public bool EnableT7Thermals { get; set; }
    public int StartTier { get; set; }
    public MapRangeWeightingConfig MapRangeWeighting { get; set; } = new();
    public PlateChancesConfig PlateChances { get; set; } = new();
    public PlateClassesConfig PlateClasses { get; set; } = new();
}

/// <summary>
/// Long and short range weapon weights for each map.
/// </summary>
public class MapRangeWeightingConfig
{
    public RangeWeighting Bigmap { get; set; } = new();
    public RangeWeighting RezervBase { get; set; } = new();
    public RangeWeighting Laboratory { get; set; } = new();
    public RangeWeighting Factory4Night { get; set; } = new();
    public RangeWeighting Factory4Day { get; set; } = new();
    public RangeWeighting Interchange { get; set; } = new();
    public RangeWeighting Sandbox { get; set; } = new();
    public RangeWeighting SandboxHigh { get; set; } = new();
    public RangeWeighting Woods { get; set; } = new();
    public RangeWeighting Shoreline { get; set; } = new();
    public RangeWeighting Lighthouse { get; set; } = new();
    public RangeWeighting TarkovStreets { get; set; } = new();
    public RangeWeighting Labyrinth { get; set; } = new();
}

/// <summary>
/// Relative weights of long and short range weapons on one map.
/// </summary>
public class RangeWeighting
{
    public double LongRange { get; set; }
    public double ShortRange { get; set; }
}

/// <summary>
/// Per-tier chances (seven entries each) of main and side plates for each bot group.
/// </summary>
public class PlateChancesConfig
{
    public bool Enable { get; set; }
    public List<int> PmcMainPlateChance { get; set; } = new();
    public List<int> PmcSidePlateChance { get; set; } = new();
    public List<int> ScavMainPlateChance { get; set; } = new();
    public List<int> ScavSidePlateChance { get; set; } = new();
    public List<int> BossMainPlateChance { get; set; } = new();
    public List<int> BossSidePlateChance { get; set; } = new();
    public List<int> FollowerMainPlateChance { get; set; } = new();
    public List<int> FollowerSidePlateChance { get; set; } = new();
    public List<int> SpecialMainPlateChance { get; set; } = new();
    public List<int> SpecialSidePlateChance { get; set; } = new();
}

/// <summary>
/// Plate class weights for each bot group.
/// </summary>
public class PlateClassesConfig
{
    public PlateClassTiers BossAndSpecial { get; set; } = new();
    public PlateClassTiers Scav { get; set; } = new();
    public PlateClassTiers Pmc { get; set; } = new();
}

/// <summary>
/// Plate class weights of each tier: plate slot (front_plate, back_plate, left_side_plate, right_side_plate) to class ("2".."6") to weight.
/// </summary>
public class PlateClassTiers
{
    public Dictionary<string, Dictionary<string, double>> Tier1 { get; set; } = new();
    public Dictionary<string, Dictionary<string, double>> Tier2 { get; set; } = new();
    public Dictionary<string, Dictionary<string, double>> Tier3 { get; set; } = new();
    public Dictionary<string, Dictionary<string, double>> Tier4 { get; set; } = new();
    public Dictionary<string, Dictionary<string, double>> Tier5 { get; set; } = new();
    public Dictionary<string, Dictionary<string, double>> Tier6 { get; set; } = new();
    public Dictionary<string, Dictionary<string, double>> Tier7 { get; set; } = new();
}
