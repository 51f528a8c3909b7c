using SPTarkov.Server.Core.Models.Common;

namespace ProgressiveBotSystem.Models;

public class ApbsGeneration
{
    public ApbsGenerationWeightingItems Items { get; set; } = new();
}

/// <summary>
/// One property per generation category. The chances editor shows them all and reads the mapping
/// file named after each; BackpackLoot, PocketLoot, VestLoot, Magazines and SpecialItems show only
/// their count weights.
/// </summary>
public class ApbsGenerationWeightingItems
{
    public ApbsGenerationData BackpackLoot { get; set; } = new();
    public ApbsGenerationData PocketLoot { get; set; } = new();
    public ApbsGenerationData VestLoot { get; set; } = new();
    public ApbsGenerationData Magazines { get; set; } = new();
    public ApbsGenerationData SpecialItems { get; set; } = new();
    public ApbsGenerationData Currency { get; set; } = new();
    public ApbsGenerationData Drink { get; set; } = new();
    public ApbsGenerationData Drugs { get; set; } = new();
    public ApbsGenerationData Food { get; set; } = new();
    public ApbsGenerationData Grenades { get; set; } = new();
    public ApbsGenerationData Healing { get; set; } = new();
    public ApbsGenerationData Stims { get; set; } = new();
}

public class ApbsGenerationData
{
    /// <summary>Item count (0 to 7) to weight.</summary>
    public Dictionary<double, double> Weights { get; set; } = new();

    /// <summary>Item id to weight.</summary>
    public Dictionary<MongoId, double> Whitelist { get; set; } = new();
}
