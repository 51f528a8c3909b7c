// Stand-in for the game server's bot appearance table entry.
using SPTarkov.Server.Core.Models.Common;

namespace SPTarkov.Server.Core.Models.Eft.Common.Tables;

public record Appearance
{
    public Dictionary<MongoId, double> Body { get; set; } = new();
    public Dictionary<MongoId, double> Feet { get; set; } = new();
    public Dictionary<MongoId, double> Hands { get; set; } = new();
    public Dictionary<MongoId, double> Head { get; set; } = new();
    public Dictionary<MongoId, double> Voice { get; set; } = new();
}
