namespace ProgressiveBotSystem.Models;

/// <summary>
/// Spawn chances (0 to 100). Every dictionary property is one category of the chances editor and
/// of MainLayout's pending-change keys (Tier{n}_{bot}_{category}_{key}), so category names hold no
/// '_'; the keys may. Generation is handled apart.
/// </summary>
public class ApbsChances
{
    /// <summary>Keyed by equipment slot name, e.g. "Headwear", "FirstPrimaryWeapon".</summary>
    public Dictionary<string, double> Equipment { get; set; } = new();

    /// <summary>Keyed by weapon mod slot name, e.g. "mod_scope".</summary>
    public Dictionary<string, double> WeaponMods { get; set; } = new();

    /// <summary>Keyed by equipment mod slot name, e.g. "front_plate".</summary>
    public Dictionary<string, double> EquipmentMods { get; set; } = new();

    public ApbsGeneration Generation { get; set; } = new();
}
