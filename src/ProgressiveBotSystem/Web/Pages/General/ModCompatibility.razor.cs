/*
 * Renders a settings page for custom item importing, mod compatibility, debug logging and events,
 * building the Blazor render tree in code rather than markup. BuildRenderTree nests four expansion
 * panels, and each panel's body comes from a Build* method passed through AddPanel as a
 * RenderFragment. Nearly every control goes through AddSetting, which reads pending-change state
 * from MainLayout and wires value, undo and default callbacks to properties defined elsewhere in
 * this partial class. Each change runs through an EventCallback bound to this component, which
 * re-renders the page. On the next render the if/else branches choose between dynamic multiplier
 * sliders and fixed integer weight sliders, and the Disabled flags are recomputed.
 */
using MudBlazor;
using ProgressiveBotSystem.Web.Components;
using ProgressiveBotSystem.Web.Shared;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;

namespace ProgressiveBotSystem.Web.Pages.General;

[Route("/progressivebotsystem/modcompatibility")]
[Layout(typeof(MainLayout))]
public partial class ModCompatibility : ComponentBase
{
    /// <summary>
    /// CSS classes that AddPanel puts on every expansion panel: a border style plus MudBlazor
    /// margin and padding utilities.
    /// </summary>
    private const string PanelClass = "mud-expansion-panels-borders ma-3 pa-5";
    /// <summary>
    /// SVG markup passed as the Icon of the ammo row's small icon button. MudBlazor takes an icon
    /// given as a string of SVG elements.
    /// </summary>
    private const string WarningIcon = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M1 21h22L12 2 1 21zm12-3h-2v-2h2v2zm0-4h-2v-4h2v4z\"/>";
    /// <summary>
    /// Shared first warning for both dynamic weighting switches. Warnings sends it as
    /// WarningTooltip1.
    /// </summary>
    private const string DynamicWarning = "This is completely dynamic based on the existing mod pool, so test the values and see how you like it.";
    /// <summary>
    /// Tooltip shared by the three fixed weapon weight sliders in the non-dynamic branch.
    /// </summary>
    private const string WeaponWeightTooltip = "Higher number is more common. If you import a lot of custom weapons, and see them often - try a lower number.";
    /// <summary>
    /// Base tooltip for the fixed equipment weight sliders. Several call sites append a
    /// slot-specific sentence, e.g. EquipmentWeightTooltip + " Not armoured.".
    /// </summary>
    private const string EquipmentWeightTooltip = "Higher number is more common. If you import a lot of custom equipment, and see them often - try a lower number.";

    /// <summary>
    /// Options for the tuning bot select, passed as its Items parameter at sequence 10. The chosen
    /// string is stored in ModImportTuningBot, and its default check compares against "pmc", the
    /// first entry here.
    /// </summary>
    private readonly List<string> _modImportTuningBots = new(["pmc", "scav", "default", "boss"]);

    /// <summary>
    /// Each child content is a lambda RenderFragment that runs against the child component's own
    /// builder, so sequence numbers restart at 0 inside every lambda without clashing with the
    /// outer ones.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudMainContent>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(mainContent =>
        {
            mainContent.OpenComponent<MudContainer>(0);
            mainContent.AddComponentParameter(1, "Class", "mb-20");
            mainContent.AddAttribute(2, "ChildContent", (RenderFragment)(container =>
            {
                container.OpenComponent<MudExpansionPanels>(0);
                // MultiExpansion lets several panels stay open together, so opening Debug or the
                // last panel does not collapse the two panels that start expanded.
                container.AddComponentParameter(1, "MultiExpansion", true);
                container.AddAttribute(2, "ChildContent", (RenderFragment)(panels =>
                {
                    // Each Build* method group converts to RenderFragment because it takes a
                    // single RenderTreeBuilder. Only the first two panels start expanded, and only
                    // the last gets an extra inline style.
                    AddPanel(panels, 0, "Custom Item Importing", true, null, BuildCustomItemImporting);
                    AddPanel(panels, 1, "Compatibility Options", true, null, BuildCompatibilityOptions);
                    AddPanel(panels, 2, "Debug", false, null, BuildDebug);
                    AddPanel(panels, 3, "Nothing to see here...", false, "padding-bottom:25px", BuildEvents);
                }));
                container.CloseComponent();
            }));
            mainContent.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Lays out the import settings in order. Sequence numbers 0 to 40 are unique across both
    /// branches of each if/else, so when a dynamic switch flips, the diff drops the old regions and
    /// inserts new ones instead of trying to reuse a slider of another component type.
    /// </summary>
    private void BuildCustomItemImporting(RenderTreeBuilder builder)
    {
        // Master switch for modded weapons. Its value feeds the Disabled state of the dynamic
        // weighting switch, of the fixed weapon sliders and, together with equipment, of the tier
        // slider at the end.
        AddSetting<MudSwitchTT, bool>(builder, 0, "Modded Weapons", "Allows bots to use custom modded weapons.",
            "ModCustomWeaponsEnabled", ModCustomWeaponsEnabled, UndoCustomWeapons, DefaultCustomWeapons,
            ModCustomWeaponsEnabled, value => ModCustomWeaponsEnabled = value);

        // IsNonDefault is !UseDynamicWeaponWeights, so this switch reports non-default when turned
        // off. Modded Weapons above passes its value as is and reports non-default when on. The
        // switch stays visible but is disabled while modded weapons are off.
        AddSetting<MudSwitchTTDisabledWarning, bool>(builder, 1, "Dynamic Weapon Weighting",
            "Automatically balances modded weapon weights against the vanilla pool. At 1.0 each modded weapon is equally likely as the average vanilla weapon, regardless of how many mods are installed.",
            "UseDynamicWeaponWeights", !UseDynamicWeaponWeights, UndoUseDynamicWeaponWeights, DefaultUseDynamicWeaponWeights,
            UseDynamicWeaponWeights, value => UseDynamicWeaponWeights = value,
            Warnings(DynamicWarning, disabled: !ModCustomWeaponsEnabled));

        // Only one slider set renders per pass. Toggling the dynamic switch sets the property
        // through its ValueChanged callback, the page re-renders, and this condition is evaluated
        // again. The dynamic set uses sequences 2 to 4 and the fixed set uses 5 to 7.
        if (UseDynamicWeaponWeights)
        {
            // Double slider from 0.1 to 3.0 in 0.05 steps, giving 59 positions. DiffersFromOne
            // treats 1.0 as the baseline, so the default marker appears for anything off 1.0.
            AddSetting<MudSliderChildUndoDefaultTTDouble, double>(builder, 2, "Pmc Weapon Multiplier",
                MultiplierTooltip("modded weapons are relative to vanilla"),
                "DynamicPmcWeaponWeightMultiplier", DiffersFromOne(DynamicPmcWeaponWeightMultiplier),
                UndoPmcDynamicWeaponWeightMultiplier, DefaultPmcDynamicWeaponWeightMultiplier,
                DynamicPmcWeaponWeightMultiplier, value => DynamicPmcWeaponWeightMultiplier = value,
                MultiplierRange(!UseDynamicWeaponWeights));

            AddSetting<MudSliderChildUndoDefaultTTDouble, double>(builder, 3, "Scav Weapon Multiplier",
                MultiplierTooltip("modded weapons are relative to vanilla"),
                "DynamicScavWeaponWeightMultiplier", DiffersFromOne(DynamicScavWeaponWeightMultiplier),
                UndoScavDynamicWeaponWeightMultiplier, DefaultScavDynamicWeaponWeightMultiplier,
                DynamicScavWeaponWeightMultiplier, value => DynamicScavWeaponWeightMultiplier = value,
                MultiplierRange(!UseDynamicWeaponWeights));

            // Guard multiplier, using the same range and baseline as the PMC and scav sliders
            // above.
            AddSetting<MudSliderChildUndoDefaultTTDouble, double>(builder, 4, "Guard Weapon Multiplier",
                MultiplierTooltip("modded weapons are relative to vanilla"),
                "DynamicGuardWeaponWeightMultiplier", DiffersFromOne(DynamicGuardWeaponWeightMultiplier),
                UndoGuardDynamicWeaponWeightMultiplier, DefaultGuardDynamicWeaponWeightMultiplier,
                DynamicGuardWeaponWeightMultiplier, value => DynamicGuardWeaponWeightMultiplier = value,
                MultiplierRange(!UseDynamicWeaponWeights));
        }
        else
        {
            // Inside this branch UseDynamicWeaponWeights is false, so only the modded weapons
            // switch decides whether the three fixed sliders are disabled. While it is off they
            // stay visible but greyed.
            var weaponWeightsDisabled = !ModCustomWeaponsEnabled || UseDynamicWeaponWeights;

            // Integer slider from 1 to 25. The default literal differs per bot type: 8 for PMC, 1
            // for scav and 6 for guards, and each comparison drives that slider's IsNonDefault.
            AddSetting<MudSliderChildUndoDefaultTT, int>(builder, 5, "Pmc Weapon Weights", WeaponWeightTooltip,
                "ModPmcWeaponWeights", ModPmcWeaponWeights != 8, UndoPmcWeaponWeights, DefaultPmcWeaponWeights,
                ModPmcWeaponWeights, value => ModPmcWeaponWeights = value,
                IntRange(1, 25, weaponWeightsDisabled));

            AddSetting<MudSliderChildUndoDefaultTT, int>(builder, 6, "Scav Weapon Weights", WeaponWeightTooltip,
                "ModScavWeaponWeights", ModScavWeaponWeights != 1, UndoScavWeaponWeights, DefaultScavWeaponWeights,
                ModScavWeaponWeights, value => ModScavWeaponWeights = value,
                IntRange(1, 25, weaponWeightsDisabled));

            // The pending key is ModFollowerWeaponWeights rather than the label wording. Keys are
            // looked up verbatim in MainLayout.pendingChanges, so they must match the string
            // stored there for this setting.
            AddSetting<MudSliderChildUndoDefaultTT, int>(builder, 7, "Guard Weapon Weights", WeaponWeightTooltip,
                "ModFollowerWeaponWeights", ModFollowerWeaponWeights != 6, UndoFollowerWeaponWeights, DefaultFollowerWeaponWeights,
                ModFollowerWeaponWeights, value => ModFollowerWeaponWeights = value,
                IntRange(1, 25, weaponWeightsDisabled));
        }

        // Master switch for modded equipment. It gates the force scav switch and its value slider,
        // the dynamic equipment switch and every equipment slider below.
        AddSetting<MudSwitchTT, bool>(builder, 8, "Modded Equipment", "Allows bots to use custom modded equipment.",
            "ModCustomEquipmentEnabled", ModCustomEquipmentEnabled, UndoCustomEquipment, DefaultCustomEquipment,
            ModCustomEquipmentEnabled, value => ModCustomEquipmentEnabled = value);

        // Passes !ForceScavEquipmentWeight as IsNonDefault, so the switch reports non-default when
        // turned off. It is disabled while modded equipment is off.
        AddSetting<MudSwitchTTDisabledWarning, bool>(builder, 9, "Force Scav Equipment Weight",
            "Whether or not you want to use the existing value for scav equipment weights or a force value.",
            "ForceScavEquipmentWeight", !ForceScavEquipmentWeight, UndoForceScavEquipmentWeights, DefaultForceScavEquipmentWeights,
            ForceScavEquipmentWeight, value => ForceScavEquipmentWeight = value,
            Warnings("If this is not enabled, scavs will get equipment at the defined slot values below.", disabled: !ModCustomEquipmentEnabled));

        // Unlike the other integer weights, this range starts at 0. It is enabled only when both
        // the force switch and modded equipment are on. For example, with equipment on and force
        // off, it is disabled.
        AddSetting<MudSliderChildUndoDefaultTT, int>(builder, 10, "Force Scav Equipment Weight Value",
            "Sets the equipment import weight to the specified value for scavs. Most people want this at 1.",
            "ForceScavEquipmentWeightValue", ForceScavEquipmentWeightValue != 1, UndoForceScavEquipmentWeightValue, DefaultForceScavEquipmentWeightValue,
            ForceScavEquipmentWeightValue, value => ForceScavEquipmentWeightValue = value,
            IntRange(0, 25, !ForceScavEquipmentWeight || !ModCustomEquipmentEnabled));

        // Mirrors the dynamic weapon switch for equipment. Its value also disables the Modded
        // Clothing switch further down.
        AddSetting<MudSwitchTTDisabledWarning, bool>(builder, 11, "Dynamic Equipment Weighting",
            "Automatically balances modded equipment weights against the vanilla pool per slot. At 1.0 each modded item is equally likely as the average vanilla item in that slot.",
            "UseDynamicEquipmentWeights", !UseDynamicEquipmentWeights, UndoUseDynamicEquipmentWeights, DefaultUseDynamicEquipmentWeights,
            UseDynamicEquipmentWeights, value => UseDynamicEquipmentWeights = value,
            Warnings(DynamicWarning, disabled: !ModCustomEquipmentEnabled));

        // Same branch pattern as the weapons. The dynamic set uses sequences 12 to 24 and the
        // fixed set uses 25 to 37, so the two never share frames.
        if (UseDynamicEquipmentWeights)
        {
            // Inside this branch the dynamic flag is true, so only the modded equipment switch
            // decides whether the thirteen multiplier sliders are disabled.
            var multipliersDisabled = !ModCustomEquipmentEnabled || !UseDynamicEquipmentWeights;

            // Headwear is split into two sliders: this one is for items without armour slots, and
            // the next is for items with them.
            AddSetting<MudSliderChildUndoDefaultTTDouble, double>(builder, 12, "Headwear Multiplier",
                MultiplierTooltip("modded headwear is relative to vanilla (no armour slots)"),
                "DynamicHeadwearValue", DiffersFromOne(DynamicHeadwearValue), UndoDynamicHeadwear, DefaultDynamicHeadwear,
                DynamicHeadwearValue, value => DynamicHeadwearValue = value,
                MultiplierRange(multipliersDisabled));

            // Same range and 1.0 baseline as every multiplier, built from MultiplierRange and
            // DiffersFromOne.
            AddSetting<MudSliderChildUndoDefaultTTDouble, double>(builder, 13, "Headwear (With Slots) Multiplier",
                MultiplierTooltip("modded headwear is relative to vanilla (armour slots)"),
                "DynamicHeadwearWithSlotsValue", DiffersFromOne(DynamicHeadwearWithSlotsValue), UndoDynamicHeadwearWithSlots, DefaultDynamicHeadwearWithSlots,
                DynamicHeadwearWithSlotsValue, value => DynamicHeadwearWithSlotsValue = value,
                MultiplierRange(multipliersDisabled));

            AddSetting<MudSliderChildUndoDefaultTTDouble, double>(builder, 14, "Armour Vest Multiplier",
                MultiplierTooltip("modded armour vests are relative to vanilla"),
                "DynamicArmourVestValue", DiffersFromOne(DynamicArmourVestValue), UndoDynamicArmourVest, DefaultDynamicArmourVest,
                DynamicArmourVestValue, value => DynamicArmourVestValue = value,
                MultiplierRange(multipliersDisabled));

            AddSetting<MudSliderChildUndoDefaultTTDouble, double>(builder, 15, "Armoured Rig Multiplier",
                MultiplierTooltip("modded armoured rigs are relative to vanilla"),
                "DynamicArmouredRigValue", DiffersFromOne(DynamicArmouredRigValue), UndoDynamicArmouredRig, DefaultDynamicArmouredRig,
                DynamicArmouredRigValue, value => DynamicArmouredRigValue = value,
                MultiplierRange(multipliersDisabled));

            // Tactical vests are split by grid size into this slider and the large grid slider
            // that follows.
            AddSetting<MudSliderChildUndoDefaultTTDouble, double>(builder, 16, "Tactical Vest Multiplier",
                MultiplierTooltip("modded tactical vests are relative to vanilla (small grids)"),
                "DynamicTacticalVestValue", DiffersFromOne(DynamicTacticalVestValue), UndoDynamicTacticalVest, DefaultDynamicTacticalVest,
                DynamicTacticalVestValue, value => DynamicTacticalVestValue = value,
                MultiplierRange(multipliersDisabled));

            AddSetting<MudSliderChildUndoDefaultTTDouble, double>(builder, 17, "Tactical Vest (Large Grid) Multiplier",
                MultiplierTooltip("modded tactical vests are relative to vanilla (large grids)"),
                "DynamicTacticalVestLargeGridValue", DiffersFromOne(DynamicTacticalVestLargeGridValue), UndoDynamicTacticalVestLargeGrid, DefaultDynamicTacticalVestLargeGrid,
                DynamicTacticalVestLargeGridValue, value => DynamicTacticalVestLargeGridValue = value,
                MultiplierRange(multipliersDisabled));

            AddSetting<MudSliderChildUndoDefaultTTDouble, double>(builder, 18, "Backpack Multiplier",
                MultiplierTooltip("modded backpacks are relative to vanilla"),
                "DynamicBackpackValue", DiffersFromOne(DynamicBackpackValue), UndoDynamicBackpack, DefaultDynamicBackpack,
                DynamicBackpackValue, value => DynamicBackpackValue = value,
                MultiplierRange(multipliersDisabled));

            AddSetting<MudSliderChildUndoDefaultTTDouble, double>(builder, 19, "Face Cover Multiplier",
                MultiplierTooltip("modded unarmoured face covers are relative to vanilla"),
                "DynamicFaceCoverValue", DiffersFromOne(DynamicFaceCoverValue), UndoDynamicFaceCover, DefaultDynamicFaceCover,
                DynamicFaceCoverValue, value => DynamicFaceCoverValue = value,
                MultiplierRange(multipliersDisabled));

            // Face covers are split three ways: unarmoured, armour class 0 to 2, and class 3 and
            // up.
            AddSetting<MudSliderChildUndoDefaultTTDouble, double>(builder, 20, "Face Cover (AC 0-2) Multiplier",
                MultiplierTooltip("modded face covers are relative to vanilla (class 0, 1, 2)"),
                "DynamicFaceCoverAc0Value", DiffersFromOne(DynamicFaceCoverAc0Value), UndoDynamicFaceCoverAc0, DefaultDynamicFaceCoverAc0,
                DynamicFaceCoverAc0Value, value => DynamicFaceCoverAc0Value = value,
                MultiplierRange(multipliersDisabled));

            AddSetting<MudSliderChildUndoDefaultTTDouble, double>(builder, 21, "Face Cover (AC 3+) Multiplier",
                MultiplierTooltip("modded face covers are relative to vanilla (class 3+)"),
                "DynamicFaceCoverAc3Value", DiffersFromOne(DynamicFaceCoverAc3Value), UndoDynamicFaceCoverAc3, DefaultDynamicFaceCoverAc3,
                DynamicFaceCoverAc3Value, value => DynamicFaceCoverAc3Value = value,
                MultiplierRange(multipliersDisabled));

            AddSetting<MudSliderChildUndoDefaultTTDouble, double>(builder, 22, "Eyewear Multiplier",
                MultiplierTooltip("modded eyewear are relative to vanilla"),
                "DynamicEyewearValue", DiffersFromOne(DynamicEyewearValue), UndoDynamicEyewear, DefaultDynamicEyewear,
                DynamicEyewearValue, value => DynamicEyewearValue = value,
                MultiplierRange(multipliersDisabled));

            AddSetting<MudSliderChildUndoDefaultTTDouble, double>(builder, 23, "Earpiece Multiplier",
                MultiplierTooltip("modded earpieces are relative to vanilla"),
                "DynamicEarpieceValue", DiffersFromOne(DynamicEarpieceValue), UndoDynamicEarpiece, DefaultDynamicEarpiece,
                DynamicEarpieceValue, value => DynamicEarpieceValue = value,
                MultiplierRange(multipliersDisabled));

            // Last multiplier in the dynamic equipment set, at sequence 24, just below the fixed
            // set's first sequence, 25.
            AddSetting<MudSliderChildUndoDefaultTTDouble, double>(builder, 24, "Armband Multiplier",
                MultiplierTooltip("modded armbands are relative to vanilla"),
                "DynamicArmbandValue", DiffersFromOne(DynamicArmbandValue), UndoDynamicArmband, DefaultDynamicArmband,
                DynamicArmbandValue, value => DynamicArmbandValue = value,
                MultiplierRange(multipliersDisabled));
        }
        else
        {
            // Inside this branch UseDynamicEquipmentWeights is false, so only the modded equipment
            // switch decides whether the thirteen fixed sliders are disabled.
            var weightsDisabled = !ModCustomEquipmentEnabled || UseDynamicEquipmentWeights;

            // The appended sentence follows the shared tooltip, so the text reads "...try a lower
            // number. Probably not armoured.". Default literal 1.
            AddSetting<MudSliderChildUndoDefaultTT, int>(builder, 25, "Headwear Weights", EquipmentWeightTooltip + " Probably not armoured.",
                "HeadwearWeight", HeadwearWeight != 1, UndoHeadwearWeight, DefaultHeadwearWeight,
                HeadwearWeight, value => HeadwearWeight = value,
                IntRange(1, 25, weightsDisabled));

            // Pending key HeadwearESlotWeight differs from the label, and the default literal here
            // is 6.
            AddSetting<MudSliderChildUndoDefaultTT, int>(builder, 26, "Headwear (With Slots) Weights", EquipmentWeightTooltip + " With slots means they are probably armoured.",
                "HeadwearESlotWeight", HeadwearESlotWeight != 6, UndoHeadwearESlotWeight, DefaultHeadwearESlotWeight,
                HeadwearESlotWeight, value => HeadwearESlotWeight = value,
                IntRange(1, 25, weightsDisabled));

            AddSetting<MudSliderChildUndoDefaultTT, int>(builder, 27, "Armour Vest Weights", EquipmentWeightTooltip,
                "ArmourVestWeight", ArmourVestWeight != 10, UndoArmourVestWeight, DefaultArmourVestWeight,
                ArmourVestWeight, value => ArmourVestWeight = value,
                IntRange(1, 25, weightsDisabled));

            AddSetting<MudSliderChildUndoDefaultTT, int>(builder, 28, "Armoured Rig Weights", EquipmentWeightTooltip,
                "ArmouredRigWeight", ArmouredRigWeight != 7, UndoArmouredRigWeight, DefaultArmouredRigWeight,
                ArmouredRigWeight, value => ArmouredRigWeight = value,
                IntRange(1, 25, weightsDisabled));

            // This and the next slider split tactical vests at 10 grid slots. Their default
            // literals are 1 for small grids and 10 for large grids.
            AddSetting<MudSliderChildUndoDefaultTT, int>(builder, 29, "Tactical Vest Weights", EquipmentWeightTooltip + " Smaller than 10 grid slots.",
                "TacticalVestWeight", TacticalVestWeight != 1, UndoTacticalVestWeight, DefaultTacticalVestWeight,
                TacticalVestWeight, value => TacticalVestWeight = value,
                IntRange(1, 25, weightsDisabled));

            // Pending key TacticalVestGLengthWeight must match the stored key exactly.
            AddSetting<MudSliderChildUndoDefaultTT, int>(builder, 30, "Tactical Vest (Large Grid) Weights", EquipmentWeightTooltip + " Larger than 10 grid slots.",
                "TacticalVestGLengthWeight", TacticalVestGLengthWeight != 10, UndoTacticalVestGLengthWeight, DefaultTacticalVestGLengthWeight,
                TacticalVestGLengthWeight, value => TacticalVestGLengthWeight = value,
                IntRange(1, 25, weightsDisabled));

            AddSetting<MudSliderChildUndoDefaultTT, int>(builder, 31, "Backpack Weights", EquipmentWeightTooltip,
                "BackpackWeight", BackpackWeight != 5, UndoBackpackWeight, DefaultBackpackWeight,
                BackpackWeight, value => BackpackWeight = value,
                IntRange(1, 25, weightsDisabled));

            AddSetting<MudSliderChildUndoDefaultTT, int>(builder, 32, "Face Cover Weights", EquipmentWeightTooltip + " Not armoured.",
                "FaceCoverWeight", FaceCoverWeight != 4, UndoFaceCoverWeight, DefaultFaceCoverWeight,
                FaceCoverWeight, value => FaceCoverWeight = value,
                IntRange(1, 25, weightsDisabled));

            AddSetting<MudSliderChildUndoDefaultTT, int>(builder, 33, "Face Cover (AC 0-2) Weights", EquipmentWeightTooltip + " Armour Class 0-2.",
                "FaceCoverAc0Weight", FaceCoverAc0Weight != 2, UndoFaceCoverAc0Weight, DefaultFaceCoverAc0Weight,
                FaceCoverAc0Weight, value => FaceCoverAc0Weight = value,
                IntRange(1, 25, weightsDisabled));

            AddSetting<MudSliderChildUndoDefaultTT, int>(builder, 34, "Face Cover (AC 3+) Weights", EquipmentWeightTooltip + " Armour Class 3+.",
                "FaceCoverAc3Weight", FaceCoverAc3Weight != 1, UndoFaceCoverAc3Weight, DefaultFaceCoverAc3Weight,
                FaceCoverAc3Weight, value => FaceCoverAc3Weight = value,
                IntRange(1, 25, weightsDisabled));

            AddSetting<MudSliderChildUndoDefaultTT, int>(builder, 35, "Eyewear Weights", EquipmentWeightTooltip,
                "EyewearWeight", EyewearWeight != 1, UndoEyewearWeight, DefaultEyewearWeight,
                EyewearWeight, value => EyewearWeight = value,
                IntRange(1, 25, weightsDisabled));

            AddSetting<MudSliderChildUndoDefaultTT, int>(builder, 36, "Earpiece Weights", EquipmentWeightTooltip,
                "EarpieceWeight", EarpieceWeight != 5, UndoEarpieceWeight, DefaultEarpieceWeight,
                EarpieceWeight, value => EarpieceWeight = value,
                IntRange(1, 25, weightsDisabled));

            // The pending key is spelled ArmBandWeight, with a capital B, like the property.
            AddSetting<MudSliderChildUndoDefaultTT, int>(builder, 37, "Armband Weights", EquipmentWeightTooltip,
                "ArmBandWeight", ArmBandWeight != 4, UndoArmBandWeight, DefaultArmBandWeight,
                ArmBandWeight, value => ArmBandWeight = value,
                IntRange(1, 25, weightsDisabled));
        }

        // Disabled whenever seasonal PMC appearance or dynamic equipment weighting is on. Its
        // IsNonDefault is the switch value, so on counts as non-default.
        AddSetting<MudSwitchTTDisabledWarning, bool>(builder, 38, "Modded Clothing", "Allows bots to use custom modded clothing.",
            "ModCustomClothingEnabled", ModCustomClothingEnabled, UndoCustomClothing, DefaultCustomClothing,
            ModCustomClothingEnabled, value => ModCustomClothingEnabled = value,
            Warnings("Automatically disabled if PMC Seasonal Appearance is enabled.", "", EnableSeasonalPmcAppearance || UseDynamicEquipmentWeights));

        // This component variant receives warnings but no Disabled flag from this call, so the
        // switch is never disabled here.
        AddSetting<MudSwitchTTWarning, bool>(builder, 39, "Modded Attachments", "Allows bots to use custom modded attachments.",
            "ModCustomAttachmentsEnabled", ModCustomAttachmentsEnabled, UndoCustomAttachments, DefaultCustomAttachments,
            ModCustomAttachmentsEnabled, value => ModCustomAttachmentsEnabled = value,
            Warnings("This puts mod attachments on vanilla weapons. Expect additional RAM usage on the server and longer import times.", ""));

        // Slider from 1 to 7, disabled only when both modded weapons and modded equipment are off.
        // Its value also sets the minimum of the tuning tier slider in BuildDebug, so raising it
        // narrows that range.
        AddSetting<MudSliderDisabledTT, int>(builder, 40, "Tier Appearance Level", "Tier that custom weapons & equipment will start appearing on bots.",
            "ModInitialTierAppearance", ModInitialTierAppearance != 3, UndoInitialTierAppearance, DefaultInitialTierAppearance,
            ModInitialTierAppearance, value => ModInitialTierAppearance = value,
            IntRange(1, 7, !ModCustomWeaponsEnabled && !ModCustomEquipmentEnabled));
    }

    /// <summary>
    /// Six compatibility switches at region sequences 0 to 6, then the hand-built ammo stack row in
    /// region 7.
    /// </summary>
    private void BuildCompatibilityOptions(RenderTreeBuilder builder)
    {
        // Passes !ModSafeGuardEnabled, so this switch reports non-default when off.
        AddSetting<MudSwitchTT, bool>(builder, 0, "Vanilla Cursing Safeguard",
            "Prevents vanilla mods being added to vanilla attachments due to custom item filters.",
            "ModSafeGuardEnabled", !ModSafeGuardEnabled, UndoSafeGuard, DefaultSafeGuard,
            ModSafeGuardEnabled, value => ModSafeGuardEnabled = value);

        AddSetting<MudSwitchTTWarning, bool>(builder, 1, "MPR45 Canted Mount Safeguard",
            "Enabling this means if a modded item has a NcSTAR MPR45 in a slot, only allow the MPR45 to be in that slot.",
            "ModMprSafeGuardEnabled", !ModMprSafeGuardEnabled, UndoMprSafeGuard, DefaultMprSafeGuard,
            ModMprSafeGuardEnabled, value => ModMprSafeGuardEnabled = value,
            Warnings("If you disable this, all Optical Devices will still be removed - but tactical devices will be allowed (they may block vision).", ""));

        AddSetting<MudSwitchTTWarning, bool>(builder, 2, "Unlootable Belts on PMCs",
            "Makes belts on PMCs in ArmBand slot unlootable, you can still view contents.",
            "ModPackNStrapCompatibility", !ModPackNStrapCompatibility, UndoPackNStrap, DefaultPackNStrap,
            ModPackNStrapCompatibility, value => ModPackNStrapCompatibility = value,
            Warnings("Pack'N'Strap Only.", ""));

        AddSetting<MudSwitchTTWarning, bool>(builder, 3, "WTT Backport Dogtags",
            "Allows PMCs to spawn with WTT Backport Dogtags.",
            "ModWttBackportDogtags", !ModWttBackportDogtags, UndoWttBackportDogtags, DefaultWttBackportDogtags,
            ModWttBackportDogtags, value => ModWttBackportDogtags = value,
            Warnings("WTT Backport Only.", ""));

        AddSetting<MudSwitchTTWarning, bool>(builder, 4, "WTT Armoury Bosses Have Variants",
            "Allows Bosses to also get the weapons that WTT intends for them. If disabled, they will only go to Pmcs, scavs, and guards.",
            "ModWttArmouryBossVariantsOnBosses", !ModWttArmouryBossVariantsOnBosses, UndoWttArmouryBosses, DefaultWttArmouryBosses,
            ModWttArmouryBossVariantsOnBosses, value => ModWttArmouryBossVariantsOnBosses = value,
            Warnings("WTT Armoury Only.", ""));

        AddSetting<MudSwitchTTWarning, bool>(builder, 5, "WTT Armoury Others Have Variants",
            "Enabling this will also allow other bots to get those weapons. If disabled then they will only go to the bosses WTT has dictated.",
            "ModWttArmouryBossVariantsOnOthers", !ModWttArmouryBossVariantsOnOthers, UndoWttArmouryOthers, DefaultWttArmouryOthers,
            ModWttArmouryBossVariantsOnOthers, value => ModWttArmouryBossVariantsOnOthers = value,
            Warnings("WTT Armoury Only.", ""));

        // Unlike its neighbours, this switch passes the value directly, so it reports non-default
        // when turned on.
        AddSetting<MudSwitchTTWarning, bool>(builder, 6, "Add Gas Masks to Bots",
            "Allows bots to use gas masks - if you don't use Hazard Zones then you don't need this.",
            "ModRealismCompatibility", ModRealismCompatibility, UndoRealism, DefaultRealism,
            ModRealismCompatibility, value => ModRealismCompatibility = value,
            Warnings("Realism Only.", ""));

        // The region gives the ammo row's own top-level sequences, 0 to 14, a separate numbering
        // space from the setting regions numbered 0 to 6 beside it.
        builder.OpenRegion(7);
        BuildAmmoStackRow(builder);
        builder.CloseRegion();
    }

    /// <summary>
    /// Builds one row of five MudItem cells, xs 1, 4, 1, 5 and 1, which together fill MudGrid's 12
    /// columns. The cells hold an info icon, the label, a value readout, the slider and the undo or
    /// default button. AddSetting is not used here, so the row handles its pending and default
    /// logic itself. The outer sequences 0, 3, 6, 9 and 12 leave room for each item's parameters.
    /// </summary>
    private void BuildAmmoStackRow(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudItem>(0);
        builder.AddComponentParameter(1, "xs", 1);
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(item =>
        {
            item.OpenComponent<MudPaper>(0);
            item.AddComponentParameter(1, "Class", "d-flex justify-center mud-width-full ma-1");
            item.AddComponentParameter(2, "Elevation", 0);
            item.AddAttribute(3, "ChildContent", (RenderFragment)(paper =>
            {
                // Uses a TooltipContent fragment rather than Text because the tooltip stacks
                // several lines.
                paper.OpenComponent<MudTooltip>(0);
                paper.AddComponentParameter(1, "Color", Color.Dark);
                paper.AddComponentParameter(2, "Placement", Placement.Right);
                paper.AddComponentParameter(3, "Arrow", true);
                paper.AddAttribute(4, "ChildContent", (RenderFragment)(tooltip =>
                {
                    tooltip.OpenComponent<MudIconButton>(0);
                    tooltip.AddComponentParameter(1, "Icon", WarningIcon);
                    tooltip.AddComponentParameter(2, "Size", Size.Small);
                    tooltip.CloseComponent();
                }));
                // Text lines take even sequences and spacers odd ones, so every sibling frame in
                // this fragment has its own number.
                paper.AddAttribute(5, "TooltipContent", (RenderFragment)(tooltip =>
                {
                    AddTooltipLine(tooltip, 0, "If you have a mod that increases the max stack size of ammo, you may need to adjust this.");
                    AddSpacer(tooltip, 1);
                    AddTooltipLine(tooltip, 2, "If the stack size of ammo is 10x higher than normal, then set this to 10% of normal.");
                    AddSpacer(tooltip, 3);
                    AddTooltipLine(tooltip, 4, "Example: Mod changes ammo stacks to 600 - you need to set this to 2, so they get 2 stacks of 600 instead of 20 stacks of 600.");
                    AddSpacer(tooltip, 5);
                    AddTooltipLine(tooltip, 6, "Do NOT mess with this unless you need it - it may cause bots to run out of ammo.");
                }));
                paper.CloseComponent();
            }));
            item.CloseComponent();
        }));
        builder.CloseComponent();

        builder.OpenComponent<MudItem>(3);
        builder.AddComponentParameter(4, "xs", 4);
        builder.AddAttribute(5, "ChildContent", (RenderFragment)(item =>
        {
            item.OpenComponent<MudPaper>(0);
            item.AddComponentParameter(1, "Class", "d-flex align-center mud-width-full ma-1");
            item.AddComponentParameter(2, "Elevation", 0);
            item.AddAttribute(3, "ChildContent", (RenderFragment)(paper =>
            {
                paper.OpenComponent<MudTooltip>(0);
                paper.AddComponentParameter(1, "Text", "Changes the amount of ammo stacks that get added to bot secure containers.");
                paper.AddComponentParameter(2, "Color", Color.Dark);
                paper.AddComponentParameter(3, "Placement", Placement.Right);
                paper.AddComponentParameter(4, "Arrow", true);
                paper.AddAttribute(5, "ChildContent", (RenderFragment)(tooltip =>
                {
                    tooltip.OpenComponent<MudText>(0);
                    tooltip.AddAttribute(1, "ChildContent", (RenderFragment)(text =>
                        text.AddContent(0, "Bot Secure Container Ammo Stack Count")));
                    tooltip.CloseComponent();
                }));
                paper.CloseComponent();
            }));
            item.CloseComponent();
        }));
        builder.CloseComponent();

        builder.OpenComponent<MudItem>(6);
        builder.AddComponentParameter(7, "xs", 1);
        builder.AddAttribute(8, "ChildContent", (RenderFragment)(item =>
        {
            // Outlined button with no click handler, used as a readout of ModAmmoStackCount. It
            // updates on each re-render triggered by the slider.
            item.OpenComponent<MudButton>(0);
            item.AddComponentParameter(1, "Variant", Variant.Outlined);
            item.AddComponentParameter(2, "Color", Color.Inherit);
            item.AddComponentParameter(3, "Size", Size.Small);
            item.AddAttribute(4, "ChildContent", (RenderFragment)(button => button.AddContent(0, ModAmmoStackCount)));
            item.CloseComponent();
        }));
        builder.CloseComponent();

        builder.OpenComponent<MudItem>(9);
        builder.AddComponentParameter(10, "xs", 5);
        builder.AddAttribute(11, "ChildContent", (RenderFragment)(item =>
        {
            item.OpenComponent<MudSlider<int>>(0);
            // Immediate makes the slider raise ValueChanged while dragging, so the readout follows
            // the thumb instead of waiting for release.
            item.AddComponentParameter(1, "Immediate", true);
            item.AddComponentParameter(2, "Min", 1);
            item.AddComponentParameter(3, "Max", 30);
            item.AddComponentParameter(4, "Color", Color.Tertiary);
            item.AddComponentParameter(5, "Size", Size.Medium);
            item.AddComponentParameter(6, "Value", ModAmmoStackCount);
            // The lambda writes the property directly. Because the callback is bound to this, each
            // change re-renders the page and refreshes the readout and the buttons.
            item.AddComponentParameter(7, "ValueChanged", EventCallback.Factory.Create<int>(this, value => ModAmmoStackCount = value));
            item.CloseComponent();
        }));
        builder.CloseComponent();

        builder.OpenComponent<MudItem>(12);
        builder.AddComponentParameter(13, "xs", 1);
        builder.AddAttribute(14, "ChildContent", (RenderFragment)(item =>
        {
            // Undo takes precedence. When it is shown, the return skips the Default button, so at
            // most one button appears in this cell.
            if (MainLayout.AppUndoButtonToggle && MainLayout.pendingChanges.Contains("ModAmmoStackCount"))
            {
                item.OpenComponent<MudButton>(0);
                item.AddComponentParameter(1, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, UndoAmmoStackCount));
                item.AddComponentParameter(2, "Variant", Variant.Filled);
                item.AddComponentParameter(3, "Color", Color.Inherit);
                item.AddComponentParameter(4, "Size", Size.Small);
                item.AddAttribute(5, "ChildContent", (RenderFragment)(button => button.AddContent(0, "Undo")));
                item.CloseComponent();
                return;
            }

            // 20 is treated as the default stack count. For example, a value of 2 shows Default
            // when the default toggle is on and no undo is pending.
            if (MainLayout.AppDefaultButtonToggle && ModAmmoStackCount != 20)
            {
                // Starts at sequence 6 rather than 0, so the diff sees the Default button as a
                // different frame from the Undo button and does not reuse one for the other.
                item.OpenComponent<MudButton>(6);
                item.AddComponentParameter(7, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, DefaultAmmoStackCount));
                item.AddComponentParameter(8, "Variant", Variant.Filled);
                item.AddComponentParameter(9, "Color", Color.Dark);
                item.AddComponentParameter(10, "Size", Size.Small);
                item.AddAttribute(11, "ChildContent", (RenderFragment)(button => button.AddContent(0, "Default")));
                item.CloseComponent();
            }
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Debug panel: three logging switches, then a bot select and a tier slider that depend on the
    /// tuning log switch and the initial tier.
    /// </summary>
    private void BuildDebug(RenderTreeBuilder builder)
    {
        AddSetting<MudSwitchTTWarning, bool>(builder, 0, "Debug Logging",
            "Do you really need this? Maybe...you're an early release tester?",
            "DebugLogging", DebugLogging, UndoDebug, DefaultDebug,
            DebugLogging, value => DebugLogging = value,
            Warnings("Enables debug logs in \\user\\mods\\branodor-progressivebotsystem\\logs\\debug.log", ""));

        AddSetting<MudSwitchTTWarning, bool>(builder, 1, "Bot Equipment Logging",
            "Enable or disable Bot Equipment logging for APBS. Very miniscule performance decrease when enabled.",
            "BotEquipmentLogging", BotEquipmentLogging, UndoBotLog, DefaultBotLog,
            BotEquipmentLogging, value => BotEquipmentLogging = value,
            Warnings("Enables bot equipment logs in \\user\\mods\\branodor-progressivebotsystem\\logs\\*_generation.log", ""));

        AddSetting<MudSwitchTTWarning, bool>(builder, 2, "Mod Import Tuning Logging",
            "Enable or disable mod import tuning for APBS. Tune your settings, save your config and read your server output.",
            "ModImportTuningLog", ModImportTuningLog, UndoModImportTuningLog, DefaultModImportTuningLog,
            ModImportTuningLog, value => ModImportTuningLog = value,
            Warnings("Remember to turn this back off when you're done tuning.", ""));

        // The select's Items go in through the extra parameters at sequence 10, which falls
        // between AddSetting's fixed sequences 2 and 20. The default check compares against "pmc".
        AddSetting<MudSelectUndoDefaultTT, string>(builder, 3, "Mod Import Tuning Bot Type",
            "Bot you want to test. Default means guards and followers.",
            "ModImportTuningBot", ModImportTuningBot != "pmc", UndoModImportTuningBot, DefaultModImportTuningBot,
            ModImportTuningBot, x => ModImportTuningBot = x,
            select => select.AddComponentParameter(10, "Items", _modImportTuningBots));

        // The range runs from ModInitialTierAppearance to 7. For example, an initial tier of 5
        // gives a slider from 5 to 7. It is disabled while the tuning log switch is off. Its
        // default literal is 3.
        AddSetting<MudSliderDisabledTT, int>(builder, 4, "Mod Import Tuning Tier",
            "Tier you want to test, this is the tier used for the output logging. Minimum value is the Initial Tier configured.",
            "ModImportTuningTier", ModImportTuningTier != 3, UndoModImportTuningTier, DefaultModImportTuningTier,
            ModImportTuningTier, value => ModImportTuningTier = value,
            IntRange(ModInitialTierAppearance, 7, !ModImportTuningLog));
    }

    /// <summary>
    /// Event switches each pass the negated value, so each reports non-default when turned off.
    /// </summary>
    private void BuildEvents(RenderTreeBuilder builder)
    {
        AddSetting<MudSwitchTT, bool>(builder, 0, "April Fool's Event", "Active: April 1. It inverts the tiering.",
            "EventsAprilFools", !EventsAprilFools, UndoAprilFools, DefaultAprilFools,
            EventsAprilFools, value => EventsAprilFools = value);

        AddSetting<MudSwitchTT, bool>(builder, 1, "Halloween Event", "Active: October 31. All bots get pumpkin heads.",
            "EventsHalloween", !EventsHalloween, UndoHalloween, DefaultHalloween,
            EventsHalloween, value => EventsHalloween = value);

        AddSetting<MudSwitchTT, bool>(builder, 2, "Christmas Event", "Active: December 24-25. All bots get Killa's Christmas Helmet and Armour.",
            "EventsChristmas", !EventsChristmas, UndoChristmas, DefaultChristmas,
            EventsChristmas, value => EventsChristmas = value);
    }

    /// <summary>
    /// Wraps one expansion panel in a region so its fixed inner sequences, 0 to 5, cannot collide
    /// with sibling panels. Sequence 2 is added only when style is non-null and otherwise left
    /// unused, which keeps the numbering stable. The content fragment is placed inside a MudGrid so
    /// that MudItem cells, like those in the ammo row, lay out in grid columns.
    /// </summary>
    private static void AddPanel(RenderTreeBuilder builder, int sequence, string text, bool expanded, string? style, RenderFragment content)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<MudExpansionPanel>(0);
        builder.AddComponentParameter(1, "Class", PanelClass);
        if (style != null)
            builder.AddComponentParameter(2, "Style", style);
        builder.AddComponentParameter(3, "Text", text);
        builder.AddComponentParameter(4, "Expanded", expanded);
        builder.AddAttribute(5, "ChildContent", (RenderFragment)(panel =>
        {
            panel.OpenComponent<MudGrid>(0);
            panel.AddAttribute(1, "ChildContent", content);
            panel.CloseComponent();
        }));
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// Renders one setting control inside its own region. The parameter names passed here must
    /// exist on TComponent, because Blazor throws at runtime when a component gets a parameter it
    /// does not declare. Sequences 1 and 2 come first, caller extras use 3 to 10, and 20 to 25
    /// follow, so extras must stay between 3 and 19 to keep each parameter's number fixed.
    /// IsNonDefault is computed by each caller, usually by comparing with a literal.
    /// </summary>
    private void AddSetting<TComponent, TValue>(RenderTreeBuilder builder, int sequence, string label, string tooltip,
        string pendingKey, bool isNonDefault, Action onUndo, Action onDefault, TValue value, Action<TValue> setValue,
        Action<RenderTreeBuilder>? extraParameters = null) where TComponent : IComponent
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<TComponent>(0);
        builder.AddComponentParameter(1, "Label", label);
        builder.AddComponentParameter(2, "TooltipText", tooltip);
        // Invoked before the fixed parameters at 20 and up, so any Min, Max, Disabled, warning or
        // Items values the caller adds keep their lower sequences.
        extraParameters?.Invoke(builder);
        // Looked up at render time, so the undo indicator reflects MainLayout.pendingChanges as it
        // stood when this render ran.
        builder.AddComponentParameter(20, "HasPendingChanges", MainLayout.pendingChanges.Contains(pendingKey));
        builder.AddComponentParameter(21, "IsNonDefault", isNonDefault);
        // Callbacks created with this as receiver make the component re-render after the undo or
        // default handler runs, so restored values show up right away.
        builder.AddComponentParameter(22, "OnUndo", EventCallback.Factory.Create(this, onUndo));
        builder.AddComponentParameter(23, "OnDefault", EventCallback.Factory.Create(this, onDefault));
        builder.AddComponentParameter(24, "Value", value);
        // Pairing Value with ValueChanged gives the two-way binding that @bind-Value would
        // generate in markup. The setter lambda writes the property, and the re-render feeds the
        // new value back.
        builder.AddComponentParameter(25, "ValueChanged", EventCallback.Factory.Create<TValue>(this, setValue));
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// Returns a closure that AddSetting runs as extraParameters. warning2 adds WarningTooltip2
    /// only when it is non-null. disabled is nullable, so callers that omit it leave Disabled unset
    /// and the component's own default applies.
    /// </summary>
    private static Action<RenderTreeBuilder> Warnings(string warning1, string? warning2 = null, bool? disabled = null) => builder =>
    {
        builder.AddComponentParameter(3, "WarningTooltip1", warning1);
        if (warning2 != null)
            builder.AddComponentParameter(4, "WarningTooltip2", warning2);
        if (disabled.HasValue)
            builder.AddComponentParameter(5, "Disabled", disabled.Value);
    };

    /// <summary>
    /// Uses sequences 6, 7 and 9. Sequence 8 is skipped so that Disabled has the same number as in
    /// MultiplierRange, which puts Step at 8.
    /// </summary>
    private static Action<RenderTreeBuilder> IntRange(int min, int max, bool disabled) => builder =>
    {
        builder.AddComponentParameter(6, "Min", min);
        builder.AddComponentParameter(7, "Max", max);
        builder.AddComponentParameter(9, "Disabled", disabled);
    };

    /// <summary>
    /// Fixed multiplier bounds shared by all dynamic sliders: 0.1 up to 3.0 in 0.05 steps.
    /// </summary>
    private static Action<RenderTreeBuilder> MultiplierRange(bool disabled) => builder =>
    {
        builder.AddComponentParameter(6, "Min", 0.1);
        builder.AddComponentParameter(7, "Max", 3.0);
        builder.AddComponentParameter(8, "Step", 0.05);
        builder.AddComponentParameter(9, "Disabled", disabled);
    };

    /// <summary>
    /// With subject "modded backpacks are relative to vanilla", this gives "Controls how likely
    /// modded backpacks are relative to vanilla. 1.0 = equal chance, 0.5 = half as likely, 2.0 =
    /// twice as likely.".
    /// </summary>
    private static string MultiplierTooltip(string subject) =>
        $"Controls how likely {subject}. 1.0 = equal chance, 0.5 = half as likely, 2.0 = twice as likely.";

    /// <summary>
    /// Uses a 0.001 tolerance instead of exact equality. For example, 1.0004 still counts as the
    /// default, while 1.05 differs by 0.05 and counts as non-default.
    /// </summary>
    private static bool DiffersFromOne(double value) => Math.Abs(value - 1d) > 0.001;

    /// <summary>
    /// Each line gets its own region, so its inner sequences 0 to 2 do not collide with the other
    /// lines and spacers in the same tooltip fragment.
    /// </summary>
    private static void AddTooltipLine(RenderTreeBuilder builder, int sequence, string text)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<MudText>(0);
        builder.AddComponentParameter(1, "Typo", Typo.button);
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(content => content.AddContent(0, text)));
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// A single frame needs no region, so the caller's sequence is used directly and sits between
    /// the even-numbered text lines.
    /// </summary>
    private static void AddSpacer(RenderTreeBuilder builder, int sequence)
    {
        builder.OpenComponent<MudSpacer>(sequence);
        builder.CloseComponent();
    }
}
