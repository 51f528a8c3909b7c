using ProgressiveBotSystem.Globals;
using ProgressiveBotSystem.Models;
using SPTarkov.DI.Annotations;
using SPTarkov.Server.Core.Utils;

namespace ProgressiveBotSystem.Helpers;

/// <summary>
/// Holds the tier data (equipment, ammo, chances, appearance for tiers 1 to 7) of the preset in
/// use, reads it from the mod's folder and writes it back.
/// </summary>
[Injectable(InjectionType.Singleton)]
public class DataLoader(JsonUtil jsonUtil)
{
    public const int FirstTier = 1;
    public const int LastTier = 7;

    private const string EquipmentKind = "Equipment";
    private const string AmmoKind = "Ammo";
    private const string ChancesKind = "Chances";
    private const string AppearanceKind = "Appearance";

    /// <summary>
    /// Tiers 1 to 7. Empty tiers until the first load, so the pages never meet a missing tier.
    /// </summary>
    public AllTierData AllTierDataClean { get; private set; } = new()
    {
        Tiers = Enumerable.Range(FirstTier, LastTier - FirstTier + 1).ToDictionary(tier => tier, _ => new TierInnerData())
    };

    /// <summary>
    /// The folder AllTierDataClean was last read from; SavePresetData writes back there.
    /// </summary>
    private string? _loadedFolder;

    /// <summary>
    /// Reads the tier data of the preset named by ModConfig.Config.PresetName when a preset is in
    /// use, otherwise the mod's shipped data. The loaded data replaces AllTierDataClean only when
    /// every file was read; a missing or unreadable file throws and leaves the old data in place.
    /// </summary>
    public async Task AssignJsonDataFromPreset(string modPath)
    {
        var folder = GetDataFolder(modPath);
        var tiers = new Dictionary<int, TierInnerData>();

        for (var tier = FirstTier; tier <= LastTier; tier++)
        {
            tiers[tier] = new TierInnerData
            {
                EquipmentData = await ReadAsync<EquipmentTierData>(GetTierFilePath(folder, EquipmentKind, tier)),
                AmmoData = await ReadAsync<AmmoTierData>(GetTierFilePath(folder, AmmoKind, tier)),
                ChancesData = await ReadAsync<ChancesTierData>(GetTierFilePath(folder, ChancesKind, tier)),
                AppearanceData = await ReadAsync<AppearanceTierData>(GetTierFilePath(folder, AppearanceKind, tier))
            };
        }

        AllTierDataClean = new AllTierData { Tiers = tiers };
        _loadedFolder = folder;
    }

    /// <summary>
    /// Writes AllTierDataClean back, as indented JSON, to the files it was read from, even when the
    /// live config names another preset by now.
    /// </summary>
    public async Task SavePresetData(string modPath)
    {
        var folder = _loadedFolder ?? GetDataFolder(modPath);
        var data = AllTierDataClean;

        for (var tier = FirstTier; tier <= LastTier; tier++)
        {
            if (!data.Tiers.TryGetValue(tier, out var tierData))
            {
                continue;
            }

            await WriteAsync(GetTierFilePath(folder, EquipmentKind, tier), tierData.EquipmentData);
            await WriteAsync(GetTierFilePath(folder, AmmoKind, tier), tierData.AmmoData);
            await WriteAsync(GetTierFilePath(folder, ChancesKind, tier), tierData.ChancesData);
            await WriteAsync(GetTierFilePath(folder, AppearanceKind, tier), tierData.AppearanceData);
        }
    }

    /// <summary>
    /// Presets/&lt;PresetName&gt; when a preset is in use and named, otherwise Data.
    /// </summary>
    private static string GetDataFolder(string modPath)
    {
        var presetName = ModConfig.Config.PresetName;
        return ModConfig.Config.UsePreset && !string.IsNullOrWhiteSpace(presetName)
            ? Path.Combine(modPath, "Presets", presetName)
            : Path.Combine(modPath, "Data");
    }

    /// <summary>
    /// The one place that names the tier files: &lt;folder&gt;/&lt;Kind&gt;/Tier{n}_&lt;kind&gt;.json,
    /// e.g. Equipment/Tier3_equipment.json.
    /// </summary>
    private static string GetTierFilePath(string folder, string kind, int tier)
    {
        return Path.Combine(folder, kind, $"Tier{tier}_{kind.ToLowerInvariant()}.json");
    }

    private async Task<T> ReadAsync<T>(string path)
    {
        if (!File.Exists(path))
        {
            throw new FileNotFoundException($"Tier data file not found: {path}", path);
        }

        var json = await File.ReadAllTextAsync(path);
        return jsonUtil.Deserialize<T>(json)
               ?? throw new InvalidDataException($"Tier data file holds no data: {path}");
    }

    private async Task WriteAsync<T>(string path, T value)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(path)!);
        await File.WriteAllTextAsync(path, jsonUtil.Serialize(value, true));
    }
}
