/*
 * Holds lowercase follower role identifiers as const strings, which are embedded into referencing
 * code at compile time.
 */
namespace ProgressiveBotSystem.Constants;

public class FollowerBots
{
    /// <summary>
    /// The value is bossboarsniper, with no follower prefix, even though the member name starts
    /// with Follower.
    /// </summary>
    public const string FollowerBossBoarSniper = "bossboarsniper";
    public const string FollowerBoar = "followerboar";
    public const string FollowerBoarClose1 = "followerboarclose1";
    public const string FollowerBoarClose2 = "followerboarclose2";
    public const string FollowerBully = "followerbully";
    public const string FollowerGluharAssault = "followergluharassault";
    public const string FollowerGluharScout = "followergluharscout";
    public const string FollowerGluharSnipe = "followergluharsnipe";
    public const string FollowerGluharSecurity = "followergluharsecurity";
    public const string FollowerKojaniy = "followerkojaniy";
    public const string FollowerKolontayAssault = "followerkolontayassault";
    public const string FollowerKolontaySecurity = "followerkolontaysecurity";
    public const string FollowerSanitar = "followersanitar";
    public const string FollowerTagilla = "followertagilla";
    public const string FollowerZryachiy = "followerzryachiy";
    /// <summary>
    /// The bare value follower sits beside the specific follower roles.
    /// </summary>
    public const string Follower = "follower";
    /// <summary>
    /// This value also lacks the follower prefix.
    /// </summary>
    public const string TagillaHelperAgro = "tagillahelperagro";
}
