/*
 * Lowercase PMC identifiers: pmcusec and pmcbear, plus usec, bear and the bare pmc.
 */
namespace ProgressiveBotSystem.Constants;

public class PmcBots
{
    public const string PmcUsec = "pmcusec";
    public const string PmcBear = "pmcbear";
    public const string Usec = "usec";
    public const string Bear = "bear";
    public const string Pmc = "pmc";
}
