namespace ProgressiveBotSystem.Models;

/// <summary>
/// Health and skill normalization applied to all bots not excluded.
/// </summary>
public class NormalizedHealthPoolConfig
{
    public bool Enable { get; set; }
    public bool SetHead { get; set; }
    public bool SetChest { get; set; }
    public bool SetStomach { get; set; }
    public bool SetLeftArm { get; set; }
    public bool SetRightArm { get; set; }
    public bool SetLeftLeg { get; set; }
    public bool SetRightLeg { get; set; }
    public int HealthHead { get; set; }
    public int HealthChest { get; set; }
    public int HealthStomach { get; set; }
    public int HealthLeftArm { get; set; }
    public int HealthRightArm { get; set; }
    public int HealthLeftLeg { get; set; }
    public int HealthRightLeg { get; set; }
    public List<string> ExcludedBots { get; set; } = new();
    public bool NormalizeSkills { get; set; }
}

/// <summary>
/// Options for the player's own scav.
/// </summary>
public class PlayerScavConfig
{
    public bool Enable { get; set; }
    public bool UsePmcSkills { get; set; }
    public bool WritebackSkillsToPmc { get; set; }
    public bool AllowBossRegeneration { get; set; }
    public bool UseBossHealth { get; set; }
    public int Chance { get; set; }
    public List<string> AllowedBosses { get; set; } = new();
}

/// <summary>
/// Custom level deltas for each of the seven tiers.
/// </summary>
public class LevelDeltasConfig
{
    public bool Enable { get; set; }
    public LevelDelta Tier1 { get; set; } = new();
    public LevelDelta Tier2 { get; set; } = new();
    public LevelDelta Tier3 { get; set; } = new();
    public LevelDelta Tier4 { get; set; } = new();
    public LevelDelta Tier5 { get; set; } = new();
    public LevelDelta Tier6 { get; set; } = new();
    public LevelDelta Tier7 { get; set; } = new();
}

/// <summary>
/// The Min and Max level delta of one tier.
/// </summary>
public class LevelDelta
{
    public int Min { get; set; }
    public int Max { get; set; }
}
