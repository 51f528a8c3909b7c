namespace ProgressiveBotSystem.Models;

/// <summary>
/// Written as manifest.json into each preset folder.
/// </summary>
public class PresetManifest
{
    public string PresetName { get; set; } = string.Empty;
    public string Version { get; set; } = string.Empty;
}
