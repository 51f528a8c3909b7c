/*
 * Lowercase special role identifiers; each value is its member name lowercased, and pmcbot here is
 * separate from the PmcBots class.
 */
namespace ProgressiveBotSystem.Constants;

public class SpecialBots
{
    public const string ArenaFighter = "arenafighter";
    public const string ArenaFighterEvent = "arenafighterevent";
    public const string ExUsec = "exusec";
    public const string PmcBot = "pmcbot";
    public const string SectantPriest = "sectantpriest";
    public const string SectantWarrior = "sectantwarrior";
}
