namespace ProgressiveBotSystem.Models;

/// <summary>
/// The per-tier item blacklists as stored in config/blacklists.json.
/// </summary>
public class ApbsBlacklistConfig
{
    public TierBlacklist WeaponBlacklist { get; set; } = new();
    public TierBlacklist EquipmentBlacklist { get; set; } = new();
    public TierBlacklist AmmoBlacklist { get; set; } = new();
    public TierBlacklist AttachmentBlacklist { get; set; } = new();
    public TierBlacklist ClothingBlacklist { get; set; } = new();
}

/// <summary>
/// Item ids blacklisted for each of the seven tiers of one category.
/// </summary>
public class TierBlacklist
{
    public List<string> Tier1Blacklist { get; set; } = new();
    public List<string> Tier2Blacklist { get; set; } = new();
    public List<string> Tier3Blacklist { get; set; } = new();
    public List<string> Tier4Blacklist { get; set; } = new();
    public List<string> Tier5Blacklist { get; set; } = new();
    public List<string> Tier6Blacklist { get; set; } = new();
    public List<string> Tier7Blacklist { get; set; } = new();
}
