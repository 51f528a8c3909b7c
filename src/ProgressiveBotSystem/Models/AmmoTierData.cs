using SPTarkov.Server.Core.Models.Common;

namespace ProgressiveBotSystem.Models;

/// <summary>
/// One property per bot (names hold no '_'): calibre, then round id, then weight.
/// </summary>
public class AmmoTierData
{
    public Dictionary<string, Dictionary<MongoId, double>> PmcUsec { get; set; } = new();
    public Dictionary<string, Dictionary<MongoId, double>> PmcBear { get; set; } = new();
    public Dictionary<string, Dictionary<MongoId, double>> Scav { get; set; } = new();
    public Dictionary<string, Dictionary<MongoId, double>> Boss { get; set; } = new();
    public Dictionary<string, Dictionary<MongoId, double>> Follower { get; set; } = new();
    public Dictionary<string, Dictionary<MongoId, double>> Special { get; set; } = new();
}
