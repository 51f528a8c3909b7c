namespace ProgressiveBotSystem.Models;

/// <summary>
/// One tier's data, read from the four Tier{n}_*.json files of the preset in use.
/// </summary>
public class TierInnerData
{
    public EquipmentTierData EquipmentData { get; set; } = new();
    public AmmoTierData AmmoData { get; set; } = new();
    public ChancesTierData ChancesData { get; set; } = new();
    public AppearanceTierData AppearanceData { get; set; } = new();
}
