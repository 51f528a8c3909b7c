/*
 * Root of the settings that ModConfig loads from and saves to config/config.json. Every section
 * starts as an empty object, not null.
 */
namespace ProgressiveBotSystem.Models;

/// <summary>
/// The mod's settings as stored in config/config.json.
/// </summary>
public class ApbsConfig
{
    /// <summary>
    /// Together with a non-blank PresetName, this makes DataLoader read tier data from
    /// Presets/&lt;PresetName&gt;; otherwise it reads from Data.
    /// </summary>
    public bool UsePreset { get; set; }
    public string PresetName { get; set; } = string.Empty;
    public ConfigAppSettings ConfigAppSettings { get; set; } = new();
    public NormalizedHealthPoolConfig NormalizedHealthPool { get; set; } = new();
    public PlayerScavConfig PlayerScavConfig { get; set; } = new();
    public GeneralConfig GeneralConfig { get; set; } = new();
    public BotTypeConfig BossBots { get; set; } = new();
    public BotTypeConfig FollowerBots { get; set; } = new();
    public BotTypeConfig SpecialBots { get; set; } = new();
    public ScavBotConfig ScavBots { get; set; } = new();
    public PmcBotConfig PmcBots { get; set; } = new();
    public CompatibilityConfig CompatibilityConfig { get; set; } = new();
    public DebugConfig Debug { get; set; } = new();
    public LevelDeltasConfig CustomLevelDeltas { get; set; } = new();
    public LevelDeltasConfig CustomScavLevelDeltas { get; set; } = new();
}
