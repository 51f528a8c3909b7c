namespace ProgressiveBotSystem.Models;

/// <summary>
/// One property per bot (names hold no '_').
/// </summary>
public class ChancesTierData
{
    public BotChancesData PmcUsec { get; set; } = new();
    public BotChancesData PmcBear { get; set; } = new();
    public BotChancesData Scav { get; set; } = new();
    public BotChancesData Boss { get; set; } = new();
    public BotChancesData Follower { get; set; } = new();
    public BotChancesData Special { get; set; } = new();
}
