/*
 * Exposes map weapon-range weightings and armour-plate chance settings as properties that read and
 * write the live ModConfig.Config, along with fixed lists of bot identifiers. The range-weight and
 * plate-toggle setters write the live config and pass Utils.UpdateView the new value, the matching
 * ModConfig.OriginalConfig value and the property name. The Undo methods and most Default methods
 * assign through those properties, so restored or reset values take the same UpdateView path as a
 * user edit. The plate-chance lists skip that step: their properties pass straight through, and
 * ResetCustomPlateChances writes them to the config directly.
 */
using Microsoft.AspNetCore.Components;
using System.Text.Json;
using ProgressiveBotSystem.Globals;
using ProgressiveBotSystem.Web.Core;
using ProgressiveBotSystem.Web.Shared;
using MudBlazor;

namespace ProgressiveBotSystem.Web.Pages.General;
using Utils = ProgressiveBotSystem.Web.Core.Utils;

public partial class BotSettings : ComponentBase
{
    /// <summary>
    /// Assigns through the Factory day properties rather than the config, so UpdateView sees the
    /// new values. The pair 5 and 95 sums to 100, like the Interchange (20, 80) and Woods (60, 40)
    /// defaults.
    /// </summary>
    private void DefaultFactoryDayWeaponRangeWeights()
    {
        MapRangeWeightingFactoryDayLong = 5d;
        MapRangeWeightingFactoryDayShort = 95d;
    }

    /// <summary>
    /// Setter order matters: the live config is written first, then UpdateView is given the new
    /// value next to the original one, so the view can be compared against what was loaded.
    /// </summary>
    private double MapRangeWeightingInterchangeLong
    {
        get => ModConfig.Config.GeneralConfig.MapRangeWeighting.Interchange.LongRange;
        set
        {
            ModConfig.Config.GeneralConfig.MapRangeWeighting.Interchange.LongRange = value;
            Utils.UpdateView(
                value,
                ModConfig.OriginalConfig.GeneralConfig.MapRangeWeighting.Interchange.LongRange,
                nameof(MapRangeWeightingInterchangeLong));
        }
    }

    private double MapRangeWeightingInterchangeShort
    {
        get => ModConfig.Config.GeneralConfig.MapRangeWeighting.Interchange.ShortRange;
        set
        {
            ModConfig.Config.GeneralConfig.MapRangeWeighting.Interchange.ShortRange = value;
            Utils.UpdateView(
                value,
                ModConfig.OriginalConfig.GeneralConfig.MapRangeWeighting.Interchange.ShortRange,
                nameof(MapRangeWeightingInterchangeShort));
        }
    }

    /// <summary>
    /// Restores both Interchange weights from OriginalConfig through the properties, so each setter
    /// passes UpdateView a value equal to its original. Long is restored before Short, and each
    /// assignment triggers its own UpdateView call.
    /// </summary>
    private void UndoInterchangeWeaponRangeWeights()
    {
        MapRangeWeightingInterchangeLong =
            ModConfig.OriginalConfig.GeneralConfig.MapRangeWeighting.Interchange.LongRange;
        MapRangeWeightingInterchangeShort =
            ModConfig.OriginalConfig.GeneralConfig.MapRangeWeighting.Interchange.ShortRange;
    }

    /// <summary>
    /// Writes 20 long and 80 short through the setters. The hard-coded pair is independent of
    /// OriginalConfig, so after this method the view can differ from the loaded values.
    /// </summary>
    private void DefaultInterchangeWeaponRangeWeights()
    {
        MapRangeWeightingInterchangeLong = 20d;
        MapRangeWeightingInterchangeShort = 80d;
    }

    private double MapRangeWeightingWoodsLong
    {
        get => ModConfig.Config.GeneralConfig.MapRangeWeighting.Woods.LongRange;
        set
        {
            ModConfig.Config.GeneralConfig.MapRangeWeighting.Woods.LongRange = value;

            Utils.UpdateView(
                value,
                ModConfig.OriginalConfig.GeneralConfig.MapRangeWeighting.Woods.LongRange,
                nameof(MapRangeWeightingWoodsLong));
        }
    }

    private double MapRangeWeightingWoodsShort
    {
        get => ModConfig.Config.GeneralConfig.MapRangeWeighting.Woods.ShortRange;
        set
        {
            ModConfig.Config.GeneralConfig.MapRangeWeighting.Woods.ShortRange = value;

            Utils.UpdateView(
                value,
                ModConfig.OriginalConfig.GeneralConfig.MapRangeWeighting.Woods.ShortRange,
                nameof(MapRangeWeightingWoodsShort));
        }
    }

    /// <summary>
    /// Same pattern as the Interchange undo. Both Woods weights return to their OriginalConfig
    /// values through the properties, so UpdateView runs once for each.
    /// </summary>
    private void UndoWoodsWeaponRangeWeights()
    {
        MapRangeWeightingWoodsLong = ModConfig.OriginalConfig.GeneralConfig.MapRangeWeighting.Woods.LongRange;
        MapRangeWeightingWoodsShort = ModConfig.OriginalConfig.GeneralConfig.MapRangeWeighting.Woods.ShortRange;
    }

    /// <summary>
    /// Woods leans toward long range (60 long, 40 short), the reverse of the Factory day and
    /// Interchange defaults.
    /// </summary>
    private void DefaultWoodsWeaponRangeWeights()
    {
        MapRangeWeightingWoodsLong = 60d;
        MapRangeWeightingWoodsShort = 40d;
    }

    /// <summary>
    /// Master switch for the custom plate chances that ResetCustomPlateChances turns off.
    /// </summary>
    private bool AllPlateChanceEnabled
    {
        get => ModConfig.Config.GeneralConfig.PlateChances.Enable;
        set
        {
            // Unlike the range-weight setters, this one calls UpdateView before the config field
            // is written.
            Utils.UpdateView(
                value,
                ModConfig.OriginalConfig.GeneralConfig.PlateChances.Enable,
                nameof(AllPlateChanceEnabled));
            ModConfig.Config.GeneralConfig.PlateChances.Enable = value;
        }
    }

    /// <summary>
    /// Pass-through to the config list with no UpdateView call. Binding code that edits elements in
    /// place changes the config list itself, since the getter returns that list rather than a copy.
    /// </summary>
    private List<int> PmcMainPlateChance
    {
        get => ModConfig.Config.GeneralConfig.PlateChances.PmcMainPlateChance;
        set => ModConfig.Config.GeneralConfig.PlateChances.PmcMainPlateChance = value;
    }

    private List<int> PmcSidePlateChance
    {
        get => ModConfig.Config.GeneralConfig.PlateChances.PmcSidePlateChance;
        set => ModConfig.Config.GeneralConfig.PlateChances.PmcSidePlateChance = value;
    }

    private List<int> ScavMainPlateChance
    {
        get => ModConfig.Config.GeneralConfig.PlateChances.ScavMainPlateChance;
        set => ModConfig.Config.GeneralConfig.PlateChances.ScavMainPlateChance = value;
    }

    private List<int> ScavSidePlateChance
    {
        get => ModConfig.Config.GeneralConfig.PlateChances.ScavSidePlateChance;
        set => ModConfig.Config.GeneralConfig.PlateChances.ScavSidePlateChance = value;
    }

    private List<int> BossMainPlateChance
    {
        get => ModConfig.Config.GeneralConfig.PlateChances.BossMainPlateChance;
        set => ModConfig.Config.GeneralConfig.PlateChances.BossMainPlateChance = value;
    }

    private List<int> BossSidePlateChance
    {
        get => ModConfig.Config.GeneralConfig.PlateChances.BossSidePlateChance;
        set => ModConfig.Config.GeneralConfig.PlateChances.BossSidePlateChance = value;
    }

    private List<int> FollowerMainPlateChance
    {
        get => ModConfig.Config.GeneralConfig.PlateChances.FollowerMainPlateChance;
        set => ModConfig.Config.GeneralConfig.PlateChances.FollowerMainPlateChance = value;
    }

    private List<int> FollowerSidePlateChance
    {
        get => ModConfig.Config.GeneralConfig.PlateChances.FollowerSidePlateChance;
        set => ModConfig.Config.GeneralConfig.PlateChances.FollowerSidePlateChance = value;
    }

    private List<int> SpecialMainPlateChance
    {
        get => ModConfig.Config.GeneralConfig.PlateChances.SpecialMainPlateChance;
        set => ModConfig.Config.GeneralConfig.PlateChances.SpecialMainPlateChance = value;
    }

    private List<int> SpecialSidePlateChance
    {
        get => ModConfig.Config.GeneralConfig.PlateChances.SpecialSidePlateChance;
        set => ModConfig.Config.GeneralConfig.PlateChances.SpecialSidePlateChance = value;
    }

    /// <summary>
    /// The switch goes through its property, so Utils.UpdateView tracks it; the lists are written
    /// to the config directly.
    /// </summary>
    private void ResetCustomPlateChances()
    {
        AllPlateChanceEnabled = false;
        // Each assignment replaces the whole list with a new seven-entry collection instead of
        // editing the existing list. Any code still holding the old list reference will not see
        // these values.
        ModConfig.Config.GeneralConfig.PlateChances.PmcMainPlateChance = [65, 75, 90, 90, 95, 100, 100];
        ModConfig.Config.GeneralConfig.PlateChances.PmcSidePlateChance = [15, 25, 35, 55, 75, 95, 100];
        // The Scav, Boss, Follower and Special lists repeat one value across all seven entries,
        // while the PMC lists rise from 65 to 100 (main) and from 15 to 100 (side).
        ModConfig.Config.GeneralConfig.PlateChances.ScavMainPlateChance = [25, 25, 25, 25, 25, 25, 25];
        ModConfig.Config.GeneralConfig.PlateChances.ScavSidePlateChance = [10, 10, 10, 10, 10, 10, 10];
        ModConfig.Config.GeneralConfig.PlateChances.BossMainPlateChance = [90, 90, 90, 90, 90, 90, 90];
        ModConfig.Config.GeneralConfig.PlateChances.BossSidePlateChance = [75, 75, 75, 75, 75, 75, 75];
        ModConfig.Config.GeneralConfig.PlateChances.FollowerMainPlateChance = [75, 75, 75, 75, 75, 75, 75];
        ModConfig.Config.GeneralConfig.PlateChances.FollowerSidePlateChance = [50, 50, 50, 50, 50, 50, 50];
        ModConfig.Config.GeneralConfig.PlateChances.SpecialMainPlateChance = [75, 75, 75, 75, 75, 75, 75];
        ModConfig.Config.GeneralConfig.PlateChances.SpecialSidePlateChance = [50, 50, 50, 50, 50, 50, 50];
    }

    /// <summary>
    /// Filled by Blazor from an ancestor that cascades a MainLayout. It is nullable, so code using
    /// it must handle the case where no layout cascades one.
    /// </summary>
    [CascadingParameter] public MainLayout? Layout { get; set; }

    /// <summary>
    /// All entries are lowercase; keep that casing when adding names so the list stays consistent.
    /// </summary>
    private readonly string[] _botNames =
    [
        "arenafighter", "arenafighterevent", "assault", "bossboar", "bossboarsniper", "bossbully",
        "bossgluhar", "bosskilla", "bosskillaagro", "bossknight", "bosskojaniy", "bosskolontay", "bosspartisan",
        "bosssanitar", "bosstagilla", "bosstagillaagro", "tagillahelperagro", "bosszryachiy", "exusec",
        "followerbigpipe", "followerbirdeye", "followerboar", "followerboarclose1", "followerboarclose2",
        "followerbully", "followergluharassault", "followergluharscout", "followergluharsecurity", "followergluharsnipe",
        "followerkojaniy", "followerkolontayassault", "followerkolontaysecurity", "followersanitar", "followertagilla",
        "followerzryachiy", "marksman", "pmcbear", "pmcusec", "pmcbot", "sectantpriest", "sectantwarrior", "peacemaker", "skier"
    ];

    /// <summary>
    /// Written in camelCase, unlike _botNames; "bossKilla" here corresponds to "bosskilla" there.
    /// Several follower and sectant names appear alongside the boss entries.
    /// </summary>
    private readonly string[] _bossNames =
    [
        "bossBoar", "bossBully", "bossGluhar", "bossKilla", "bossKillaAgro", "bossKnight", "bossKojaniy", "bossKolontay",
        "bossPartisan", "bossSanitar", "bossTagilla", "bossTagillaAgro", "bossZryachiy", "followerBigPipe", "followerBirdEye", "sectantPriest"
    ];
}
