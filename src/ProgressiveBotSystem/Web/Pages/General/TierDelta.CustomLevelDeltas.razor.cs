/*
 * Binds the tier-delta page's controls to the live ModConfig.Config level-delta settings. There
 * are two groups: CustomLevelDeltas for regular bots and CustomScavLevelDeltas for scavs, each
 * with an enable flag and a Min/Max pair for tiers 1 through 7. Every getter reads straight from
 * ModConfig.Config. Every setter first passes the new value and the matching
 * ModConfig.OriginalConfig value to Utils.UpdateView, then writes the value into ModConfig.Config.
 * Undo methods copy OriginalConfig values back through those same setters, and Default methods
 * write fixed constants through them, so every change takes the same UpdateView-then-store path.
 * OriginalConfig is only read here; Config is the shared state that gets written.
 */
using Microsoft.AspNetCore.Components;
using ProgressiveBotSystem.Globals;
using ProgressiveBotSystem.Web.Core;
using ProgressiveBotSystem.Web.Shared;

namespace ProgressiveBotSystem.Web.Pages.General;
using Utils = ProgressiveBotSystem.Web.Core.Utils;

public partial class TierDelta
{
    /// <summary>
    /// Filled by Blazor from an ancestor component that cascades a MainLayout value; the null!
    /// initializer only silences the nullable warning, so the property is null until the framework
    /// assigns it.
    /// </summary>
    [CascadingParameter] public MainLayout Layout { get; set; } = null!;

    /// <summary>
    /// Regular-bot enable flag; reading it has no side effects, while writing it goes through
    /// UpdateView with the original flag before the new value lands in Config.
    /// </summary>
    private bool TierDeltaCustomEnabled
    {
        get => ModConfig.Config.CustomLevelDeltas.Enable;
        set
        {
            // UpdateView runs before the assignment below, so anything it reads from
            // ModConfig.Config at that moment still holds the previous value; it is handed the new
            // value and the OriginalConfig value, not the old Config value.
            Utils.UpdateView(value, ModConfig.OriginalConfig.CustomLevelDeltas.Enable);
            ModConfig.Config.CustomLevelDeltas.Enable = value;
        }
    }

    /// <summary>
    /// Restores the flag from OriginalConfig by assigning the property rather than the Config
    /// field, so the setter's UpdateView call runs exactly as it does for a user edit.
    /// </summary>
    private void UndoTierDeltaCustomEnabled()
    {
        TierDeltaCustomEnabled = ModConfig.OriginalConfig.CustomLevelDeltas.Enable;
    }

    /// <summary>
    /// The default for the regular-bot flag is false regardless of what OriginalConfig holds;
    /// writing it through the property also triggers UpdateView.
    /// </summary>
    private void DefaultTierDeltaCustomEnabled()
    {
        TierDeltaCustomEnabled = false;
    }

    /// <summary>
    /// Tier 1 lower bound for regular bots; the setter accepts any int, with no clamping and no
    /// comparison against the matching Max.
    /// </summary>
    private int TierDeltaCustomTier1Min
    {
        get => ModConfig.Config.CustomLevelDeltas.Tier1.Min;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.CustomLevelDeltas.Tier1.Min);
            ModConfig.Config.CustomLevelDeltas.Tier1.Min = value;
        }
    }

    /// <summary>
    /// Same pattern as the Min property above, writing to Tier1.Max; the two bounds are stored
    /// independently, so changing one never adjusts the other.
    /// </summary>
    private int TierDeltaCustomTier1Max
    {
        get => ModConfig.Config.CustomLevelDeltas.Tier1.Max;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.CustomLevelDeltas.Tier1.Max);
            ModConfig.Config.CustomLevelDeltas.Tier1.Max = value;
        }
    }

    /// <summary>
    /// Reverts both tier 1 bounds, Min first and then Max, each through its setter, so UpdateView
    /// is called twice, once per field with that field's own original value.
    /// </summary>
    private void UndoTierDeltaCustomTier1()
    {
        TierDeltaCustomTier1Min = ModConfig.OriginalConfig.CustomLevelDeltas.Tier1.Min;
        TierDeltaCustomTier1Max = ModConfig.OriginalConfig.CustomLevelDeltas.Tier1.Max;
    }

    /// <summary>
    /// Writes the tier 1 defaults, Min 10 and Max 5, Min first; each write hands UpdateView the
    /// constant as the new value, compared against the OriginalConfig value as with any edit.
    /// </summary>
    private void DefaultTierDeltaCustomTier1()
    {
        TierDeltaCustomTier1Min = 10;
        TierDeltaCustomTier1Max = 5;
    }

    /// <summary>
    /// Tiers 2 through 7 repeat the tier 1 shape exactly; only the tier object under
    /// CustomLevelDeltas and the default constants differ.
    /// </summary>
    private int TierDeltaCustomTier2Min
    {
        get => ModConfig.Config.CustomLevelDeltas.Tier2.Min;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.CustomLevelDeltas.Tier2.Min);
            ModConfig.Config.CustomLevelDeltas.Tier2.Min = value;
        }
    }

    private int TierDeltaCustomTier2Max
    {
        get => ModConfig.Config.CustomLevelDeltas.Tier2.Max;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.CustomLevelDeltas.Tier2.Max);
            ModConfig.Config.CustomLevelDeltas.Tier2.Max = value;
        }
    }

    /// <summary>
    /// As with tier 1, this restores both bounds of tier 2 from OriginalConfig through the setters
    /// rather than by direct field writes.
    /// </summary>
    private void UndoTierDeltaCustomTier2()
    {
        TierDeltaCustomTier2Min = ModConfig.OriginalConfig.CustomLevelDeltas.Tier2.Min;
        TierDeltaCustomTier2Max = ModConfig.OriginalConfig.CustomLevelDeltas.Tier2.Max;
    }

    /// <summary>
    /// Tier 2 defaults match tier 1: Min 10, Max 5.
    /// </summary>
    private void DefaultTierDeltaCustomTier2()
    {
        TierDeltaCustomTier2Min = 10;
        TierDeltaCustomTier2Max = 5;
    }

    private int TierDeltaCustomTier3Min
    {
        get => ModConfig.Config.CustomLevelDeltas.Tier3.Min;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.CustomLevelDeltas.Tier3.Min);
            ModConfig.Config.CustomLevelDeltas.Tier3.Min = value;
        }
    }

    private int TierDeltaCustomTier3Max
    {
        get => ModConfig.Config.CustomLevelDeltas.Tier3.Max;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.CustomLevelDeltas.Tier3.Max);
            ModConfig.Config.CustomLevelDeltas.Tier3.Max = value;
        }
    }

    private void UndoTierDeltaCustomTier3()
    {
        TierDeltaCustomTier3Min = ModConfig.OriginalConfig.CustomLevelDeltas.Tier3.Min;
        TierDeltaCustomTier3Max = ModConfig.OriginalConfig.CustomLevelDeltas.Tier3.Max;
    }

    /// <summary>
    /// Tier 3 defaults step up to Min 15, Max 7.
    /// </summary>
    private void DefaultTierDeltaCustomTier3()
    {
        TierDeltaCustomTier3Min = 15;
        TierDeltaCustomTier3Max = 7;
    }

    /// <summary>
    /// Tier 4 Min reads and writes CustomLevelDeltas.Tier4; each property addresses its tier
    /// through a fixed member rather than an index, so tiers share no code path and no bounds
    /// check.
    /// </summary>
    private int TierDeltaCustomTier4Min
    {
        get => ModConfig.Config.CustomLevelDeltas.Tier4.Min;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.CustomLevelDeltas.Tier4.Min);
            ModConfig.Config.CustomLevelDeltas.Tier4.Min = value;
        }
    }

    private int TierDeltaCustomTier4Max
    {
        get => ModConfig.Config.CustomLevelDeltas.Tier4.Max;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.CustomLevelDeltas.Tier4.Max);
            ModConfig.Config.CustomLevelDeltas.Tier4.Max = value;
        }
    }

    private void UndoTierDeltaCustomTier4()
    {
        TierDeltaCustomTier4Min = ModConfig.OriginalConfig.CustomLevelDeltas.Tier4.Min;
        TierDeltaCustomTier4Max = ModConfig.OriginalConfig.CustomLevelDeltas.Tier4.Max;
    }

    /// <summary>
    /// Tier 4 defaults are Min 20, Max 10; from here through tier 6 the regular-bot Max default is
    /// half the Min (20/10, 30/15, 40/20), and at tier 7 Max stays at 20 while Min rises to 50.
    /// </summary>
    private void DefaultTierDeltaCustomTier4()
    {
        TierDeltaCustomTier4Min = 20;
        TierDeltaCustomTier4Max = 10;
    }

    private int TierDeltaCustomTier5Min
    {
        get => ModConfig.Config.CustomLevelDeltas.Tier5.Min;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.CustomLevelDeltas.Tier5.Min);
            ModConfig.Config.CustomLevelDeltas.Tier5.Min = value;
        }
    }

    private int TierDeltaCustomTier5Max
    {
        get => ModConfig.Config.CustomLevelDeltas.Tier5.Max;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.CustomLevelDeltas.Tier5.Max);
            ModConfig.Config.CustomLevelDeltas.Tier5.Max = value;
        }
    }

    /// <summary>
    /// Reverts tier 5 only; other tiers and the enable flag keep whatever values they currently
    /// hold.
    /// </summary>
    private void UndoTierDeltaCustomTier5()
    {
        TierDeltaCustomTier5Min = ModConfig.OriginalConfig.CustomLevelDeltas.Tier5.Min;
        TierDeltaCustomTier5Max = ModConfig.OriginalConfig.CustomLevelDeltas.Tier5.Max;
    }

    /// <summary>
    /// Tier 5 defaults: Min 30, Max 15.
    /// </summary>
    private void DefaultTierDeltaCustomTier5()
    {
        TierDeltaCustomTier5Min = 30;
        TierDeltaCustomTier5Max = 15;
    }

    private int TierDeltaCustomTier6Min
    {
        get => ModConfig.Config.CustomLevelDeltas.Tier6.Min;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.CustomLevelDeltas.Tier6.Min);
            ModConfig.Config.CustomLevelDeltas.Tier6.Min = value;
        }
    }

    private int TierDeltaCustomTier6Max
    {
        get => ModConfig.Config.CustomLevelDeltas.Tier6.Max;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.CustomLevelDeltas.Tier6.Max);
            ModConfig.Config.CustomLevelDeltas.Tier6.Max = value;
        }
    }

    private void UndoTierDeltaCustomTier6()
    {
        TierDeltaCustomTier6Min = ModConfig.OriginalConfig.CustomLevelDeltas.Tier6.Min;
        TierDeltaCustomTier6Max = ModConfig.OriginalConfig.CustomLevelDeltas.Tier6.Max;
    }

    /// <summary>
    /// Tier 6 defaults: Min 40, Max 20.
    /// </summary>
    private void DefaultTierDeltaCustomTier6()
    {
        TierDeltaCustomTier6Min = 40;
        TierDeltaCustomTier6Max = 20;
    }

    private int TierDeltaCustomTier7Min
    {
        get => ModConfig.Config.CustomLevelDeltas.Tier7.Min;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.CustomLevelDeltas.Tier7.Min);
            ModConfig.Config.CustomLevelDeltas.Tier7.Min = value;
        }
    }

    private int TierDeltaCustomTier7Max
    {
        get => ModConfig.Config.CustomLevelDeltas.Tier7.Max;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.CustomLevelDeltas.Tier7.Max);
            ModConfig.Config.CustomLevelDeltas.Tier7.Max = value;
        }
    }

    private void UndoTierDeltaCustomTier7()
    {
        TierDeltaCustomTier7Min = ModConfig.OriginalConfig.CustomLevelDeltas.Tier7.Min;
        TierDeltaCustomTier7Max = ModConfig.OriginalConfig.CustomLevelDeltas.Tier7.Max;
    }

    /// <summary>
    /// Tier 7 defaults: Min 50, Max 20.
    /// </summary>
    private void DefaultTierDeltaCustomTier7()
    {
        TierDeltaCustomTier7Min = 50;
        TierDeltaCustomTier7Max = 20;
    }

    /// <summary>
    /// The scav group starts here with the same enable, Min, Max, Undo and Default pattern, but
    /// every getter, setter and undo targets CustomScavLevelDeltas, and neither group reads the
    /// other's values.
    /// </summary>
    private bool TierDeltaCustomScavEnabled
    {
        get => ModConfig.Config.CustomScavLevelDeltas.Enable;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.CustomScavLevelDeltas.Enable);
            ModConfig.Config.CustomScavLevelDeltas.Enable = value;
        }
    }

    /// <summary>
    /// Reverts only the scav flag; the regular-bot flag and all tier bounds are left as they are.
    /// </summary>
    private void UndoTierDeltaCustomScavEnabled()
    {
        TierDeltaCustomScavEnabled = ModConfig.OriginalConfig.CustomScavLevelDeltas.Enable;
    }

    /// <summary>
    /// The scav flag also defaults to false.
    /// </summary>
    private void DefaultTierDeltaCustomScavEnabled()
    {
        TierDeltaCustomScavEnabled = false;
    }

    /// <summary>
    /// Scav tier 1 lower bound; as with the regular-bot bounds, any int is stored unchanged,
    /// including the negative values written by the scav Max defaults below.
    /// </summary>
    private int TierDeltaCustomScavTier1Min
    {
        get => ModConfig.Config.CustomScavLevelDeltas.Tier1.Min;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.CustomScavLevelDeltas.Tier1.Min);
            ModConfig.Config.CustomScavLevelDeltas.Tier1.Min = value;
        }
    }

    private int TierDeltaCustomScavTier1Max
    {
        get => ModConfig.Config.CustomScavLevelDeltas.Tier1.Max;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.CustomScavLevelDeltas.Tier1.Max);
            ModConfig.Config.CustomScavLevelDeltas.Tier1.Max = value;
        }
    }

    /// <summary>
    /// Undo for scav tier 1 reads CustomScavLevelDeltas in OriginalConfig, not CustomLevelDeltas,
    /// so the two groups revert independently.
    /// </summary>
    private void UndoTierDeltaCustomScavTier1()
    {
        TierDeltaCustomScavTier1Min = ModConfig.OriginalConfig.CustomScavLevelDeltas.Tier1.Min;
        TierDeltaCustomScavTier1Max = ModConfig.OriginalConfig.CustomScavLevelDeltas.Tier1.Max;
    }

    /// <summary>
    /// Scav tier 1 defaults are Min 10, Max 0; from tier 2 on the scav Max default is -10 for every
    /// tier, while Min follows the same 10, 10, 15, 20, 30, 40, 50 sequence as the regular-bot Min
    /// defaults.
    /// </summary>
    private void DefaultTierDeltaCustomScavTier1()
    {
        TierDeltaCustomScavTier1Min = 10;
        TierDeltaCustomScavTier1Max = 0;
    }

    private int TierDeltaCustomScavTier2Min
    {
        get => ModConfig.Config.CustomScavLevelDeltas.Tier2.Min;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.CustomScavLevelDeltas.Tier2.Min);
            ModConfig.Config.CustomScavLevelDeltas.Tier2.Min = value;
        }
    }

    private int TierDeltaCustomScavTier2Max
    {
        get => ModConfig.Config.CustomScavLevelDeltas.Tier2.Max;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.CustomScavLevelDeltas.Tier2.Max);
            ModConfig.Config.CustomScavLevelDeltas.Tier2.Max = value;
        }
    }

    private void UndoTierDeltaCustomScavTier2()
    {
        TierDeltaCustomScavTier2Min = ModConfig.OriginalConfig.CustomScavLevelDeltas.Tier2.Min;
        TierDeltaCustomScavTier2Max = ModConfig.OriginalConfig.CustomScavLevelDeltas.Tier2.Max;
    }

    /// <summary>
    /// Scav tier 2 defaults: Min 10, Max -10.
    /// </summary>
    private void DefaultTierDeltaCustomScavTier2()
    {
        TierDeltaCustomScavTier2Min = 10;
        TierDeltaCustomScavTier2Max = -10;
    }

    private int TierDeltaCustomScavTier3Min
    {
        get => ModConfig.Config.CustomScavLevelDeltas.Tier3.Min;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.CustomScavLevelDeltas.Tier3.Min);
            ModConfig.Config.CustomScavLevelDeltas.Tier3.Min = value;
        }
    }

    private int TierDeltaCustomScavTier3Max
    {
        get => ModConfig.Config.CustomScavLevelDeltas.Tier3.Max;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.CustomScavLevelDeltas.Tier3.Max);
            ModConfig.Config.CustomScavLevelDeltas.Tier3.Max = value;
        }
    }

    private void UndoTierDeltaCustomScavTier3()
    {
        TierDeltaCustomScavTier3Min = ModConfig.OriginalConfig.CustomScavLevelDeltas.Tier3.Min;
        TierDeltaCustomScavTier3Max = ModConfig.OriginalConfig.CustomScavLevelDeltas.Tier3.Max;
    }

    /// <summary>
    /// Scav tier 3 defaults: Min 15, Max -10.
    /// </summary>
    private void DefaultTierDeltaCustomScavTier3()
    {
        TierDeltaCustomScavTier3Min = 15;
        TierDeltaCustomScavTier3Max = -10;
    }

    private int TierDeltaCustomScavTier4Min
    {
        get => ModConfig.Config.CustomScavLevelDeltas.Tier4.Min;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.CustomScavLevelDeltas.Tier4.Min);
            ModConfig.Config.CustomScavLevelDeltas.Tier4.Min = value;
        }
    }

    private int TierDeltaCustomScavTier4Max
    {
        get => ModConfig.Config.CustomScavLevelDeltas.Tier4.Max;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.CustomScavLevelDeltas.Tier4.Max);
            ModConfig.Config.CustomScavLevelDeltas.Tier4.Max = value;
        }
    }

    private void UndoTierDeltaCustomScavTier4()
    {
        TierDeltaCustomScavTier4Min = ModConfig.OriginalConfig.CustomScavLevelDeltas.Tier4.Min;
        TierDeltaCustomScavTier4Max = ModConfig.OriginalConfig.CustomScavLevelDeltas.Tier4.Max;
    }

    /// <summary>
    /// Scav tier 4 defaults: Min 20, Max -10.
    /// </summary>
    private void DefaultTierDeltaCustomScavTier4()
    {
        TierDeltaCustomScavTier4Min = 20;
        TierDeltaCustomScavTier4Max = -10;
    }

    private int TierDeltaCustomScavTier5Min
    {
        get => ModConfig.Config.CustomScavLevelDeltas.Tier5.Min;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.CustomScavLevelDeltas.Tier5.Min);
            ModConfig.Config.CustomScavLevelDeltas.Tier5.Min = value;
        }
    }

    private int TierDeltaCustomScavTier5Max
    {
        get => ModConfig.Config.CustomScavLevelDeltas.Tier5.Max;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.CustomScavLevelDeltas.Tier5.Max);
            ModConfig.Config.CustomScavLevelDeltas.Tier5.Max = value;
        }
    }

    private void UndoTierDeltaCustomScavTier5()
    {
        TierDeltaCustomScavTier5Min = ModConfig.OriginalConfig.CustomScavLevelDeltas.Tier5.Min;
        TierDeltaCustomScavTier5Max = ModConfig.OriginalConfig.CustomScavLevelDeltas.Tier5.Max;
    }

    /// <summary>
    /// Scav tier 5 defaults: Min 30, Max -10.
    /// </summary>
    private void DefaultTierDeltaCustomScavTier5()
    {
        TierDeltaCustomScavTier5Min = 30;
        TierDeltaCustomScavTier5Max = -10;
    }

    private int TierDeltaCustomScavTier6Min
    {
        get => ModConfig.Config.CustomScavLevelDeltas.Tier6.Min;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.CustomScavLevelDeltas.Tier6.Min);
            ModConfig.Config.CustomScavLevelDeltas.Tier6.Min = value;
        }
    }

    private int TierDeltaCustomScavTier6Max
    {
        get => ModConfig.Config.CustomScavLevelDeltas.Tier6.Max;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.CustomScavLevelDeltas.Tier6.Max);
            ModConfig.Config.CustomScavLevelDeltas.Tier6.Max = value;
        }
    }

    private void UndoTierDeltaCustomScavTier6()
    {
        TierDeltaCustomScavTier6Min = ModConfig.OriginalConfig.CustomScavLevelDeltas.Tier6.Min;
        TierDeltaCustomScavTier6Max = ModConfig.OriginalConfig.CustomScavLevelDeltas.Tier6.Max;
    }

    /// <summary>
    /// Scav tier 6 defaults: Min 40, Max -10.
    /// </summary>
    private void DefaultTierDeltaCustomScavTier6()
    {
        TierDeltaCustomScavTier6Min = 40;
        TierDeltaCustomScavTier6Max = -10;
    }

    private int TierDeltaCustomScavTier7Min
    {
        get => ModConfig.Config.CustomScavLevelDeltas.Tier7.Min;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.CustomScavLevelDeltas.Tier7.Min);
            ModConfig.Config.CustomScavLevelDeltas.Tier7.Min = value;
        }
    }

    private int TierDeltaCustomScavTier7Max
    {
        get => ModConfig.Config.CustomScavLevelDeltas.Tier7.Max;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.CustomScavLevelDeltas.Tier7.Max);
            ModConfig.Config.CustomScavLevelDeltas.Tier7.Max = value;
        }
    }

    /// <summary>
    /// Like every undo here, this restores Min before Max, so UpdateView sees the Min change while
    /// Max still holds its edited value.
    /// </summary>
    private void UndoTierDeltaCustomScavTier7()
    {
        TierDeltaCustomScavTier7Min = ModConfig.OriginalConfig.CustomScavLevelDeltas.Tier7.Min;
        TierDeltaCustomScavTier7Max = ModConfig.OriginalConfig.CustomScavLevelDeltas.Tier7.Max;
    }

    /// <summary>
    /// Scav tier 7 defaults are Min 50, Max -10; each Default method sets only its own pair, so
    /// restoring every default means calling each tier's method and both flag methods separately.
    /// </summary>
    private void DefaultTierDeltaCustomScavTier7()
    {
        TierDeltaCustomScavTier7Min = 50;
        TierDeltaCustomScavTier7Max = -10;
    }
}
