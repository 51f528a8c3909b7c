namespace ProgressiveBotSystem.Models;

/// <summary>
/// The chances editor reads every property of this class as an ApbsChances, so it holds only that.
/// </summary>
public class BotChancesData
{
    public ApbsChances Chances { get; set; } = new();
}
