/*
 * Holds the mod's settings and blacklists as static state, read from and written to the config
 * folder under the mod path, and drives DataLoader to load or save the tier data of the preset in
 * use. Load must run first, because it sets the path and the DataLoader that the other methods
 * use. SaveConfig and ReloadConfig both pass through RunExclusive, which refuses while in raid or
 * while another of them runs, and turns any exception into a Failure result.
 */
using ProgressiveBotSystem.Helpers;
using ProgressiveBotSystem.Models;
using ProgressiveBotSystem.Models.Enums;
using SPTarkov.Server.Core.Utils;

namespace ProgressiveBotSystem.Globals;

/// <summary>
/// The mod's live config, the copy last loaded or saved, and the blacklists, read from and
/// written to the mod's folder.
/// </summary>
public static class ModConfig
{
    public const string CurrentPresetManifestVersion = "1.0.0";

    public static string _modPath = string.Empty;
    public static ApbsConfig Config { get; private set; } = new();
    public static ApbsConfig OriginalConfig { get; private set; } = new();
    public static ApbsBlacklistConfig Blacklist { get; private set; } = new();

    private static readonly JsonUtil _jsonUtil = new();
    /// <summary>
    /// Taken without waiting in RunExclusive, so at most one save or reload runs at a time.
    /// </summary>
    private static readonly SemaphoreSlim _lock = new(1, 1);
    private static DataLoader _dataLoader = null!;

    private static string ConfigPath => Path.Combine(_modPath, "config", "config.json");
    private static string BlacklistPath => Path.Combine(_modPath, "config", "blacklists.json");

    /// <summary>
    /// Called once when the server loads the mod.
    /// </summary>
    public static async Task Load(string modPath, DataLoader dataLoader)
    {
        _modPath = modPath;
        _dataLoader = dataLoader;
        ReadConfigFiles();
        await _dataLoader.AssignJsonDataFromPreset(_modPath);
    }

    public static async Task<ConfigOperationResult> SaveConfig(bool presetFilesChanged, bool presetNameOrFolderChanged)
    {
        return await RunExclusive(async () =>
        {
            // The config files are written last, so a preset that fails to load leaves them as they were.
            if (presetFilesChanged)
            {
                // Runs before the reload below, so pending tier edits go to the folder they were
                // read from, not to the newly named preset.
                await _dataLoader.SavePresetData(_modPath);
            }
            if (presetNameOrFolderChanged)
            {
                await _dataLoader.AssignJsonDataFromPreset(_modPath);
            }
            await File.WriteAllTextAsync(ConfigPath, _jsonUtil.Serialize(Config, true));
            await File.WriteAllTextAsync(BlacklistPath, _jsonUtil.Serialize(Blacklist, true));
            // A serialize-then-deserialize round trip makes a deep copy, so OriginalConfig matches
            // what was just written but shares no objects with Config.
            OriginalConfig = _jsonUtil.Deserialize<ApbsConfig>(_jsonUtil.Serialize(Config))!;
        });
    }

    public static async Task<ConfigOperationResult> ReloadConfig()
    {
        return await RunExclusive(async () =>
        {
            ReadConfigFiles();
            await _dataLoader.AssignJsonDataFromPreset(_modPath);
        });
    }

    private static void ReadConfigFiles()
    {
        var configJson = File.ReadAllText(ConfigPath);
        Config = _jsonUtil.Deserialize<ApbsConfig>(configJson)!;
        // The same text is deserialized twice, so Config and OriginalConfig are separate objects
        // and edits to Config leave this copy untouched.
        OriginalConfig = _jsonUtil.Deserialize<ApbsConfig>(configJson)!;
        Blacklist = _jsonUtil.DeserializeFromFile<ApbsBlacklistConfig>(BlacklistPath)!;
    }

    private static async Task<ConfigOperationResult> RunExclusive(Func<Task> operation)
    {
        if (RaidInformation.IsInRaid)
        {
            return ConfigOperationResult.InRaid;
        }
        // A zero timeout returns ActiveProcess at once rather than queuing, and the lock is only
        // released in finally after it was taken.
        if (!await _lock.WaitAsync(0))
        {
            return ConfigOperationResult.ActiveProcess;
        }
        try
        {
            await operation();
            return ConfigOperationResult.Success;
        }
        catch (Exception ex)
        {
            Console.WriteLine($"[ProgressiveBotSystem] Config operation failed: {ex.Message}");
            return ConfigOperationResult.Failure;
        }
        finally
        {
            _lock.Release();
        }
    }
}
