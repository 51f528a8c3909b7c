/*
 * Per-season PMC appearances, split by side into outfit-name-to-Appearance dictionaries, both
 * empty initially.
 */
using SPTarkov.Server.Core.Models.Eft.Common.Tables;

namespace ProgressiveBotSystem.Models;

public class SeasonAppearance
{
    public Dictionary<string, Appearance> PmcUsec { get; set; } = new();
    public Dictionary<string, Appearance> PmcBear { get; set; } = new();
}
