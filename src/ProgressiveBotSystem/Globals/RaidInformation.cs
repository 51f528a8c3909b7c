namespace ProgressiveBotSystem.Globals;

/// <summary>
/// True while a player is in raid; the config cannot be saved or reloaded then.
/// </summary>
public static class RaidInformation
{
    public static bool IsInRaid { get; set; }
}
