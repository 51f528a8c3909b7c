namespace ProgressiveBotSystem.Models;

/// <summary>
/// One property per bot. The editors and MainLayout reflect over these properties, so every one
/// must be an ApbsEquipmentBot and its name must hold no '_' (pending-change keys are split on it).
/// </summary>
public class EquipmentTierData
{
    public ApbsEquipmentBot PmcUsec { get; set; } = new();
    public ApbsEquipmentBot PmcBear { get; set; } = new();
    public ApbsEquipmentBot Scav { get; set; } = new();
    public ApbsEquipmentBot Boss { get; set; } = new();
    public ApbsEquipmentBot Follower { get; set; } = new();
    public ApbsEquipmentBot Special { get; set; } = new();
}
