namespace ProgressiveBotSystem.Models;

/// <summary>
/// Settings of the config web app itself.
/// </summary>
public class ConfigAppSettings
{
    public bool RequireAuthCode { get; set; }
    public string AuthCode { get; set; } = string.Empty;
    public bool ShowUndo { get; set; }
    public bool ShowDefault { get; set; }
    public bool DisableAnimations { get; set; }
    public bool AllowUpdateChecks { get; set; }
}

/// <summary>
/// Debug logging switches.
/// </summary>
public class DebugConfig
{
    public bool EnableDebugLog { get; set; }
    public bool EnableBotEquipmentLog { get; set; }
    public ModImportTuningConfig ModImportTuning { get; set; } = new();
}

/// <summary>
/// Logging of modded item import tuning for one bot type and tier.
/// </summary>
public class ModImportTuningConfig
{
    public bool EnableModImportTuningSuccessLogs { get; set; }
    public string BotTypeToCheck { get; set; } = string.Empty;
    public int TierToCheck { get; set; }
}
