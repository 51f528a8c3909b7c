/*
 * Collects lowercase boss role identifiers as compile-time string constants. Because they are
 * const, each value is copied into every assembly that references it, so changing one requires
 * rebuilding those assemblies.
 */
namespace ProgressiveBotSystem.Constants;

public class BossBots
{
    public const string BossBoar = "bossboar";
    public const string BossBully = "bossbully";
    public const string BossGluhar = "bossgluhar";
    public const string BossKilla = "bosskilla";
    public const string BossKojaniy = "bosskojaniy";
    public const string BossKolontay = "bosskolontay";
    public const string BossPartisan = "bosspartisan";
    public const string BossSanitar = "bosssanitar";
    public const string BossTagilla = "bosstagilla";
    public const string BossZryachiy = "bosszryachiy";
    public const string BossKnight = "bossknight";
    /// <summary>
    /// These two values start with follower, yet they are declared here among the boss constants.
    /// </summary>
    public const string FollowerBigPipe = "followerbigpipe";
    public const string FollowerBirdEye = "followerbirdeye";
    public const string BossLegion = "bosslegion";
    public const string BossPunisher = "bosspunisher";
    /// <summary>
    /// The bare value boss is kept next to the specific boss roles.
    /// </summary>
    public const string Boss = "boss";
    public const string BossKillaAgro = "bosskillaagro";
    public const string BossTagillaAgro = "bosstagillaagro";
}
