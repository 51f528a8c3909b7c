using ProgressiveBotSystem.Models.Enums;
using SPTarkov.Server.Core.Models.Common;

namespace ProgressiveBotSystem.Models;

/// <summary>
/// A bot's equipment pool: slot, then item id, then weight.
/// </summary>
public class ApbsEquipmentBot
{
    public Dictionary<ApbsEquipmentSlots, Dictionary<MongoId, double>> Equipment { get; set; } = new();
}
