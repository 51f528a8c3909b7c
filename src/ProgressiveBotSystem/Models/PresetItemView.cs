namespace ProgressiveBotSystem.Models;

/// <summary>
/// One row of a preset editor: an item (or chance key) of a bot's category with its weight.
/// </summary>
public class PresetItemView
{
    public string Id { get; set; } = string.Empty;
    public string DisplayName { get; set; } = string.Empty;
    public string Category { get; set; } = string.Empty;
    public string CurrentDropZone { get; set; } = string.Empty;
    public string BotType { get; set; } = string.Empty;
    public double Weight { get; set; }
    public bool IsGenerationItem { get; set; }
}
