using SPTarkov.Server.Core.Models.Eft.Common.Tables;

namespace ProgressiveBotSystem.Models;

/// <summary>
/// PMC appearances, outfit name to appearance. MainLayout edits only the first outfit of each.
/// The property names are matched by MainLayout ("PmcUsec", "PmcBear" and the season names).
/// </summary>
public class AppearanceTierData
{
    public Dictionary<string, Appearance> PmcUsec { get; set; } = new();
    public Dictionary<string, Appearance> PmcBear { get; set; } = new();
    public SeasonAppearance SpringEarly { get; set; } = new();
    public SeasonAppearance Spring { get; set; } = new();
    public SeasonAppearance Summer { get; set; } = new();
    public SeasonAppearance Autumn { get; set; } = new();
    public SeasonAppearance Winter { get; set; } = new();
}
