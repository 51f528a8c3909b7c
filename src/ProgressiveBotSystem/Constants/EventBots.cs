/*
 * Holds event and test role identifiers as lowercase const strings. Each value is its member name
 * lowercased, and it is embedded in callers at compile time.
 */
namespace ProgressiveBotSystem.Constants;

/// <summary>
/// Lowercase identifiers for seasonal, infected and test roles.
/// </summary>
public class EventBots
{
    public const string Gifter = "gifter";
    public const string Zombie = "zombie";
    public const string InfectedAssault = "infectedassault";
    public const string InfectedCivil = "infectedcivil";
    public const string InfectedLaborant = "infectedlaborant";
    /// <summary>
    /// InfectedPmc is declared here, apart from the values in PmcBots.
    /// </summary>
    public const string InfectedPmc = "infectedpmc";
    public const string InfectedTagilla = "infectedtagilla";
    public const string PeacefullZryachiyEvent = "peacefullzryachiyevent";
    public const string Peacemaker = "peacemaker";
    public const string RavangeZryachiyEvent = "ravangezryachiyevent";
    public const string SectactPriestEvent = "sectactpriestevent";
    public const string SectantOni = "sectantoni";
    public const string SectantPredvestnik = "sectantpredvestnik";
    public const string SectantPrizrak = "sectantprizrak";
    public const string ShooterBtr = "shooterbtr";
    public const string Skier = "skier";
    public const string SpiritSpring = "spiritspring";
    public const string SpiritWinter = "spiritwinter";
    /// <summary>
    /// Test, FollowerTest and BossTest are grouped here rather than in BossBots or FollowerBots.
    /// </summary>
    public const string Test = "test";
    public const string FollowerTest = "followertest";
    public const string BossTest = "bosstest";
}
