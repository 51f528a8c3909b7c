/*
 * Binds the compatibility settings page to the mod configuration. Each private property reads a
 * field of Globals.ModConfig.Config.CompatibilityConfig. On write, it first passes the new value
 * and the matching field of OriginalConfig to Utils.UpdateView, then stores the new value in
 * Config. Paired Undo methods copy the OriginalConfig value back through the same setter, and
 * Default methods write a fixed constant through it, so every change takes one path whatever its
 * source. The settings covered are modded-item toggles, dynamic-weight switches, double
 * multipliers per bot type and per equipment slot, and integer weights. The component keeps no
 * state of its own; all reads and writes go to the shared Globals.ModConfig object, so any other
 * code holding that object sees edits at once.
 */
using System.Text.Json;
using Microsoft.AspNetCore.Components;
using MudBlazor;
using ProgressiveBotSystem.Web.Core;
using ProgressiveBotSystem.Web.Shared;

namespace ProgressiveBotSystem.Web.Pages.General;
using Utils = ProgressiveBotSystem.Web.Core.Utils;

public partial class ModCompatibility : ComponentBase
{
    /// <summary>
    /// Toggle for modded weapons. The getter reads the edited Config rather than OriginalConfig, so
    /// after any set, Undo or Default the page shows the value just written.
    /// </summary>
    private bool ModCustomWeaponsEnabled
    {
        get => Globals.ModConfig.Config.CompatibilityConfig.EnableModdedWeapons;
        set
        {
            // UpdateView runs before the assignment below, so while it runs Config still holds the
            // previous value and UpdateView receives only the new value and the baseline. If
            // UpdateView throws, the assignment never happens and Config keeps the old value.
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.CompatibilityConfig.EnableModdedWeapons);
            Globals.ModConfig.Config.CompatibilityConfig.EnableModdedWeapons = value;
        }
    }
    /// <summary>
    /// Undo assigns through the property instead of the field so UpdateView runs again. For
    /// example, with an original of true and a user edit to false, Undo calls UpdateView(true,
    /// true) and then writes true back to Config.
    /// </summary>
    private void UndoCustomWeapons() => ModCustomWeaponsEnabled = Globals.ModConfig.OriginalConfig.CompatibilityConfig.EnableModdedWeapons;
    /// <summary>
    /// Default writes the constant false whatever OriginalConfig holds. If the loaded baseline was
    /// true, Default leaves Config differing from it, and UpdateView receives (false, true).
    /// </summary>
    private void DefaultCustomWeapons() => ModCustomWeaponsEnabled = false;
    /// <summary>
    /// Same read, compare and store pattern as the weapons toggle, applied to
    /// EnableModdedEquipment. Its Default is also false.
    /// </summary>
    private bool ModCustomEquipmentEnabled
    {
        get => Globals.ModConfig.Config.CompatibilityConfig.EnableModdedEquipment;
        set
        {
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.CompatibilityConfig.EnableModdedEquipment);
            Globals.ModConfig.Config.CompatibilityConfig.EnableModdedEquipment = value;
        }
    }
    private void UndoCustomEquipment() => ModCustomEquipmentEnabled = Globals.ModConfig.OriginalConfig.CompatibilityConfig.EnableModdedEquipment;
    private void DefaultCustomEquipment() => ModCustomEquipmentEnabled = false;
    /// <summary>
    /// Clothing toggle, bound to EnableModdedClothing on both configs, with Default false.
    /// </summary>
    private bool ModCustomClothingEnabled
    {
        get => Globals.ModConfig.Config.CompatibilityConfig.EnableModdedClothing;
        set
        {
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.CompatibilityConfig.EnableModdedClothing);
            Globals.ModConfig.Config.CompatibilityConfig.EnableModdedClothing = value;
        }
    }
    private void UndoCustomClothing() => ModCustomClothingEnabled = Globals.ModConfig.OriginalConfig.CompatibilityConfig.EnableModdedClothing;
    private void DefaultCustomClothing() => ModCustomClothingEnabled = false;
    /// <summary>
    /// Attachments toggle, bound to EnableModdedAttachments, with Default false like the other
    /// three modded-item toggles.
    /// </summary>
    private bool ModCustomAttachmentsEnabled
    {
        get => Globals.ModConfig.Config.CompatibilityConfig.EnableModdedAttachments;
        set
        {
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.CompatibilityConfig.EnableModdedAttachments);
            Globals.ModConfig.Config.CompatibilityConfig.EnableModdedAttachments = value;
        }
    }
    private void UndoCustomAttachments() => ModCustomAttachmentsEnabled = Globals.ModConfig.OriginalConfig.CompatibilityConfig.EnableModdedAttachments;
    private void DefaultCustomAttachments() => ModCustomAttachmentsEnabled = false;





    
    /// <summary>
    /// Switch for dynamic weapon weights. Unlike the modded-item toggles above, its Default writes
    /// true, so Default turns this feature on rather than off.
    /// </summary>
    private bool UseDynamicWeaponWeights
    {
        get => Globals.ModConfig.Config.CompatibilityConfig.UseDynamicWeaponWeights;
        set
        {
            // The baseline comes from the same-named OriginalConfig field, matching the field that
            // Undo restores from below.
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.CompatibilityConfig.UseDynamicWeaponWeights);
            Globals.ModConfig.Config.CompatibilityConfig.UseDynamicWeaponWeights = value;
        }
    }
    private void UndoUseDynamicWeaponWeights() => UseDynamicWeaponWeights = Globals.ModConfig.OriginalConfig.CompatibilityConfig.UseDynamicWeaponWeights;
    private void DefaultUseDynamicWeaponWeights() => UseDynamicWeaponWeights = true;
    





    /// <summary>
    /// Double multiplier for the Pmc entry of DynamicWeaponWeightMultipliers. Fractional values
    /// such as 0.5 pass into Config as given. This setter has no clamping or range check, so any
    /// value the page sends, including zero or a negative, is stored.
    /// </summary>
    private double DynamicPmcWeaponWeightMultiplier
    {
        get => Globals.ModConfig.Config.CompatibilityConfig.DynamicWeaponWeightMultipliers.Pmc;
        set
        {
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.CompatibilityConfig.DynamicWeaponWeightMultipliers.Pmc);
            Globals.ModConfig.Config.CompatibilityConfig.DynamicWeaponWeightMultipliers.Pmc = value;
        }
    }
    private void UndoPmcDynamicWeaponWeightMultiplier() => DynamicPmcWeaponWeightMultiplier = Globals.ModConfig.OriginalConfig.CompatibilityConfig.DynamicWeaponWeightMultipliers.Pmc;
    /// <summary>
    /// Each of the three weapon multipliers defaults to 1 here, whatever value OriginalConfig
    /// loaded.
    /// </summary>
    private void DefaultPmcDynamicWeaponWeightMultiplier() => DynamicPmcWeaponWeightMultiplier = 1;
    /// <summary>
    /// Scav multiplier. Its getter, setter baseline and Undo all use the Scav entry, so the three
    /// stay consistent with each other.
    /// </summary>
    private double DynamicScavWeaponWeightMultiplier
    {
        get => Globals.ModConfig.Config.CompatibilityConfig.DynamicWeaponWeightMultipliers.Scav;
        set
        {
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.CompatibilityConfig.DynamicWeaponWeightMultipliers.Scav);
            Globals.ModConfig.Config.CompatibilityConfig.DynamicWeaponWeightMultipliers.Scav = value;
        }
    }
    private void UndoScavDynamicWeaponWeightMultiplier() => DynamicScavWeaponWeightMultiplier = Globals.ModConfig.OriginalConfig.CompatibilityConfig.DynamicWeaponWeightMultipliers.Scav;
    private void DefaultScavDynamicWeaponWeightMultiplier() => DynamicScavWeaponWeightMultiplier = 1;
    /// <summary>
    /// The Guard property is bound to the Follower entry on both Config and OriginalConfig, so its
    /// setter, Undo and Default all read or write Follower.
    /// </summary>
    private double DynamicGuardWeaponWeightMultiplier
    {
        get => Globals.ModConfig.Config.CompatibilityConfig.DynamicWeaponWeightMultipliers.Follower;
        set
        {
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.CompatibilityConfig.DynamicWeaponWeightMultipliers.Follower);
            Globals.ModConfig.Config.CompatibilityConfig.DynamicWeaponWeightMultipliers.Follower = value;
        }
    }
    private void UndoGuardDynamicWeaponWeightMultiplier() => DynamicGuardWeaponWeightMultiplier = Globals.ModConfig.OriginalConfig.CompatibilityConfig.DynamicWeaponWeightMultipliers.Follower;
    private void DefaultGuardDynamicWeaponWeightMultiplier() => DynamicGuardWeaponWeightMultiplier = 1;
    
    /// <summary>
    /// Switch for dynamic equipment weights. Like its weapon counterpart it defaults to true, and
    /// it is stored apart from the weapon switch, so each can be on while the other is off.
    /// </summary>
    private bool UseDynamicEquipmentWeights
    {
        get => Globals.ModConfig.Config.CompatibilityConfig.UseDynamicEquipmentWeights;
        set
        {
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.CompatibilityConfig.UseDynamicEquipmentWeights);
            Globals.ModConfig.Config.CompatibilityConfig.UseDynamicEquipmentWeights = value;
        }
    }
    private void UndoUseDynamicEquipmentWeights() => UseDynamicEquipmentWeights = Globals.ModConfig.OriginalConfig.CompatibilityConfig.UseDynamicEquipmentWeights;
    private void DefaultUseDynamicEquipmentWeights() => UseDynamicEquipmentWeights = true;
    /// <summary>
    /// ForceScavEquipmentWeight and ForceScavEquipmentWeightValue are separate fields. Setting one
    /// never touches the other, so turning the flag off leaves the integer value as it was, ready
    /// if the flag is turned on again.
    /// </summary>
    private bool ForceScavEquipmentWeight
    {
        get => Globals.ModConfig.Config.CompatibilityConfig.ForceScavEquipmentWeight;
        set
        {
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.CompatibilityConfig.ForceScavEquipmentWeight);
            Globals.ModConfig.Config.CompatibilityConfig.ForceScavEquipmentWeight = value;
        }
    }
    /// <summary>
    /// Undo restores only the flag; the paired integer keeps its edited value until its own Undo
    /// runs.
    /// </summary>
    private void UndoForceScavEquipmentWeights() => ForceScavEquipmentWeight = Globals.ModConfig.OriginalConfig.CompatibilityConfig.ForceScavEquipmentWeight;
    private void DefaultForceScavEquipmentWeights() => ForceScavEquipmentWeight = true;
    /// <summary>
    /// Integer weight paired with the flag above, with Default 1. The setter writes the value as
    /// given with no lower bound, so zero or a negative reaches Config unchanged.
    /// </summary>
    private int ForceScavEquipmentWeightValue
    {
        get => Globals.ModConfig.Config.CompatibilityConfig.ForceScavEquipmentWeightValue;
        set
        {
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.CompatibilityConfig.ForceScavEquipmentWeightValue);
            Globals.ModConfig.Config.CompatibilityConfig.ForceScavEquipmentWeightValue = value;
        }
    }
    private void UndoForceScavEquipmentWeightValue() => ForceScavEquipmentWeightValue = Globals.ModConfig.OriginalConfig.CompatibilityConfig.ForceScavEquipmentWeightValue;
    private void DefaultForceScavEquipmentWeightValue() => ForceScavEquipmentWeightValue = 1;
    /// <summary>
    /// First of the per-slot equipment multipliers in DynamicEquipmentWeightMultipliers. Each is a
    /// double defaulting to 1, and each Undo reads the same field from OriginalConfig that the
    /// property reads from Config.
    /// </summary>
    private double DynamicHeadwearValue
    {
        get => Globals.ModConfig.Config.CompatibilityConfig.DynamicEquipmentWeightMultipliers.Headwear;
        set
        {
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.CompatibilityConfig.DynamicEquipmentWeightMultipliers.Headwear);
            Globals.ModConfig.Config.CompatibilityConfig.DynamicEquipmentWeightMultipliers.Headwear = value;
        }
    }
    private void UndoDynamicHeadwear() => DynamicHeadwearValue = Globals.ModConfig.OriginalConfig.CompatibilityConfig.DynamicEquipmentWeightMultipliers.Headwear;
    private void DefaultDynamicHeadwear() => DynamicHeadwearValue = 1;
    /// <summary>
    /// Headwear and HeadwearWithSlots are independent fields, so changing one multiplier leaves the
    /// other as it was.
    /// </summary>
    private double DynamicHeadwearWithSlotsValue
    {
        get => Globals.ModConfig.Config.CompatibilityConfig.DynamicEquipmentWeightMultipliers.HeadwearWithSlots;
        set
        {
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.CompatibilityConfig.DynamicEquipmentWeightMultipliers.HeadwearWithSlots);
            Globals.ModConfig.Config.CompatibilityConfig.DynamicEquipmentWeightMultipliers.HeadwearWithSlots = value;
        }
    }
    private void UndoDynamicHeadwearWithSlots() => DynamicHeadwearWithSlotsValue = Globals.ModConfig.OriginalConfig.CompatibilityConfig.DynamicEquipmentWeightMultipliers.HeadwearWithSlots;
    private void DefaultDynamicHeadwearWithSlots() => DynamicHeadwearWithSlotsValue = 1;
    /// <summary>
    /// The property is spelled Armour while the config field is ArmorVest. The binding is to
    /// ArmorVest on both Config and OriginalConfig.
    /// </summary>
    private double DynamicArmourVestValue
    {
        get => Globals.ModConfig.Config.CompatibilityConfig.DynamicEquipmentWeightMultipliers.ArmorVest;
        set
        {
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.CompatibilityConfig.DynamicEquipmentWeightMultipliers.ArmorVest);
            Globals.ModConfig.Config.CompatibilityConfig.DynamicEquipmentWeightMultipliers.ArmorVest = value;
        }
    }
    private void UndoDynamicArmourVest() => DynamicArmourVestValue = Globals.ModConfig.OriginalConfig.CompatibilityConfig.DynamicEquipmentWeightMultipliers.ArmorVest;
    private void DefaultDynamicArmourVest() => DynamicArmourVestValue = 1;
    /// <summary>
    /// Armoured rig multiplier, kept separate from the armour vest one, so each can be tuned alone.
    /// </summary>
    private double DynamicArmouredRigValue
    {
        get => Globals.ModConfig.Config.CompatibilityConfig.DynamicEquipmentWeightMultipliers.ArmouredRig;
        set
        {
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.CompatibilityConfig.DynamicEquipmentWeightMultipliers.ArmouredRig);
            Globals.ModConfig.Config.CompatibilityConfig.DynamicEquipmentWeightMultipliers.ArmouredRig = value;
        }
    }
    private void UndoDynamicArmouredRig() => DynamicArmouredRigValue = Globals.ModConfig.OriginalConfig.CompatibilityConfig.DynamicEquipmentWeightMultipliers.ArmouredRig;
    private void DefaultDynamicArmouredRig() => DynamicArmouredRigValue = 1;
    /// <summary>
    /// Tactical vest multiplier with Default 1.
    /// </summary>
    private double DynamicTacticalVestValue
    {
        get => Globals.ModConfig.Config.CompatibilityConfig.DynamicEquipmentWeightMultipliers.TacticalVest;
        set
        {
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.CompatibilityConfig.DynamicEquipmentWeightMultipliers.TacticalVest);
            Globals.ModConfig.Config.CompatibilityConfig.DynamicEquipmentWeightMultipliers.TacticalVest = value;
        }
    }
    private void UndoDynamicTacticalVest() => DynamicTacticalVestValue = Globals.ModConfig.OriginalConfig.CompatibilityConfig.DynamicEquipmentWeightMultipliers.TacticalVest;
    private void DefaultDynamicTacticalVest() => DynamicTacticalVestValue = 1;
    /// <summary>
    /// TacticalVestLargeGrid is its own field beside TacticalVest, with its own Undo and Default,
    /// so resetting one leaves the other edited.
    /// </summary>
    private double DynamicTacticalVestLargeGridValue
    {
        get => Globals.ModConfig.Config.CompatibilityConfig.DynamicEquipmentWeightMultipliers.TacticalVestLargeGrid;
        set
        {
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.CompatibilityConfig.DynamicEquipmentWeightMultipliers.TacticalVestLargeGrid);
            Globals.ModConfig.Config.CompatibilityConfig.DynamicEquipmentWeightMultipliers.TacticalVestLargeGrid = value;
        }
    }
    private void UndoDynamicTacticalVestLargeGrid() => DynamicTacticalVestLargeGridValue = Globals.ModConfig.OriginalConfig.CompatibilityConfig.DynamicEquipmentWeightMultipliers.TacticalVestLargeGrid;
    private void DefaultDynamicTacticalVestLargeGrid() => DynamicTacticalVestLargeGridValue = 1;
    /// <summary>
    /// Backpack multiplier, following the same set-then-store order as the rest.
    /// </summary>
    private double DynamicBackpackValue
    {
        get => Globals.ModConfig.Config.CompatibilityConfig.DynamicEquipmentWeightMultipliers.Backpack;
        set
        {
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.CompatibilityConfig.DynamicEquipmentWeightMultipliers.Backpack);
            Globals.ModConfig.Config.CompatibilityConfig.DynamicEquipmentWeightMultipliers.Backpack = value;
        }
    }
    private void UndoDynamicBackpack() => DynamicBackpackValue = Globals.ModConfig.OriginalConfig.CompatibilityConfig.DynamicEquipmentWeightMultipliers.Backpack;
    private void DefaultDynamicBackpack() => DynamicBackpackValue = 1;
    /// <summary>
    /// Plain face cover multiplier, independent of the two face cover entries that follow.
    /// </summary>
    private double DynamicFaceCoverValue
    {
        get => Globals.ModConfig.Config.CompatibilityConfig.DynamicEquipmentWeightMultipliers.FaceCover;
        set
        {
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.CompatibilityConfig.DynamicEquipmentWeightMultipliers.FaceCover);
            Globals.ModConfig.Config.CompatibilityConfig.DynamicEquipmentWeightMultipliers.FaceCover = value;
        }
    }
    private void UndoDynamicFaceCover() => DynamicFaceCoverValue = Globals.ModConfig.OriginalConfig.CompatibilityConfig.DynamicEquipmentWeightMultipliers.FaceCover;
    private void DefaultDynamicFaceCover() => DynamicFaceCoverValue = 1;
    /// <summary>
    /// FaceCoverAc0 multiplier, a field apart from FaceCover above. Default 1 resets only this
    /// entry.
    /// </summary>
    private double DynamicFaceCoverAc0Value
    {
        get => Globals.ModConfig.Config.CompatibilityConfig.DynamicEquipmentWeightMultipliers.FaceCoverAc0;
        set
        {
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.CompatibilityConfig.DynamicEquipmentWeightMultipliers.FaceCoverAc0);
            Globals.ModConfig.Config.CompatibilityConfig.DynamicEquipmentWeightMultipliers.FaceCoverAc0 = value;
        }
    }
    private void UndoDynamicFaceCoverAc0() => DynamicFaceCoverAc0Value = Globals.ModConfig.OriginalConfig.CompatibilityConfig.DynamicEquipmentWeightMultipliers.FaceCoverAc0;
    private void DefaultDynamicFaceCoverAc0() => DynamicFaceCoverAc0Value = 1;
    /// <summary>
    /// This property reads and writes the FaceCoverAc2 field of Config and compares against
    /// FaceCoverAc2 of OriginalConfig. Its Undo restores from that same field, so the three members
    /// stay on one field.
    /// </summary>
    private double DynamicFaceCoverAc3Value
    {
        get => Globals.ModConfig.Config.CompatibilityConfig.DynamicEquipmentWeightMultipliers.FaceCoverAc2;
        set
        {
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.CompatibilityConfig.DynamicEquipmentWeightMultipliers.FaceCoverAc2);
            Globals.ModConfig.Config.CompatibilityConfig.DynamicEquipmentWeightMultipliers.FaceCoverAc2 = value;
        }
    }
    private void UndoDynamicFaceCoverAc3() => DynamicFaceCoverAc3Value = Globals.ModConfig.OriginalConfig.CompatibilityConfig.DynamicEquipmentWeightMultipliers.FaceCoverAc2;
    private void DefaultDynamicFaceCoverAc3() => DynamicFaceCoverAc3Value = 1;
    /// <summary>
    /// Eyewear multiplier with Default 1.
    /// </summary>
    private double DynamicEyewearValue
    {
        get => Globals.ModConfig.Config.CompatibilityConfig.DynamicEquipmentWeightMultipliers.Eyewear;
        set
        {
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.CompatibilityConfig.DynamicEquipmentWeightMultipliers.Eyewear);
            Globals.ModConfig.Config.CompatibilityConfig.DynamicEquipmentWeightMultipliers.Eyewear = value;
        }
    }
    private void UndoDynamicEyewear() => DynamicEyewearValue = Globals.ModConfig.OriginalConfig.CompatibilityConfig.DynamicEquipmentWeightMultipliers.Eyewear;
    private void DefaultDynamicEyewear() => DynamicEyewearValue = 1;
    /// <summary>
    /// Earpiece multiplier, bound to Earpiece on both configs.
    /// </summary>
    private double DynamicEarpieceValue
    {
        get => Globals.ModConfig.Config.CompatibilityConfig.DynamicEquipmentWeightMultipliers.Earpiece;
        set
        {
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.CompatibilityConfig.DynamicEquipmentWeightMultipliers.Earpiece);
            Globals.ModConfig.Config.CompatibilityConfig.DynamicEquipmentWeightMultipliers.Earpiece = value;
        }
    }
    private void UndoDynamicEarpiece() => DynamicEarpieceValue = Globals.ModConfig.OriginalConfig.CompatibilityConfig.DynamicEquipmentWeightMultipliers.Earpiece;
    private void DefaultDynamicEarpiece() => DynamicEarpieceValue = 1;
    /// <summary>
    /// Multiplier bound to the ArmBand field. It is separate from the integer ArmBandWeight further
    /// down, so the two can be set independently.
    /// </summary>
    private double DynamicArmbandValue
    {
        get => Globals.ModConfig.Config.CompatibilityConfig.DynamicEquipmentWeightMultipliers.ArmBand;
        set
        {
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.CompatibilityConfig.DynamicEquipmentWeightMultipliers.ArmBand);
            Globals.ModConfig.Config.CompatibilityConfig.DynamicEquipmentWeightMultipliers.ArmBand = value;
        }
    }
    private void UndoDynamicArmband() => DynamicArmbandValue = Globals.ModConfig.OriginalConfig.CompatibilityConfig.DynamicEquipmentWeightMultipliers.ArmBand;
    private void DefaultDynamicArmband() => DynamicArmbandValue = 1;

    /// <summary>
    /// Integer weapon weights per bot type start here. Default is 8 for Pmc, 1 for Scav and 6 for
    /// Follower, written regardless of OriginalConfig.
    /// </summary>
    private int ModPmcWeaponWeights
    {
        get => Globals.ModConfig.Config.CompatibilityConfig.PmcWeaponWeights;
        set
        {
            // As with the multipliers, UpdateView sees the new integer and the baseline before
            // Config changes. For example, with an original of 8 and an edit to 12, it receives
            // (12, 8) while Config still reads 8.
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.CompatibilityConfig.PmcWeaponWeights);
            Globals.ModConfig.Config.CompatibilityConfig.PmcWeaponWeights = value;
        }
    }
    private void UndoPmcWeaponWeights() => ModPmcWeaponWeights = Globals.ModConfig.OriginalConfig.CompatibilityConfig.PmcWeaponWeights;
    private void DefaultPmcWeaponWeights() => ModPmcWeaponWeights = 8;
    
    /// <summary>
    /// Scav weapon weight, with Default 1, bound to ScavWeaponWeights on both configs.
    /// </summary>
    private int ModScavWeaponWeights
    {
        get => Globals.ModConfig.Config.CompatibilityConfig.ScavWeaponWeights;
        set
        {
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.CompatibilityConfig.ScavWeaponWeights);
            Globals.ModConfig.Config.CompatibilityConfig.ScavWeaponWeights = value;
        }
    }
    private void UndoScavWeaponWeights() => ModScavWeaponWeights = Globals.ModConfig.OriginalConfig.CompatibilityConfig.ScavWeaponWeights;
    private void DefaultScavWeaponWeights() => ModScavWeaponWeights = 1;
    
    /// <summary>
    /// Follower weapon weight. Default writes 6, and Undo restores FollowerWeaponWeights from
    /// OriginalConfig through the setter.
    /// </summary>
    private int ModFollowerWeaponWeights
    {
        get => Globals.ModConfig.Config.CompatibilityConfig.FollowerWeaponWeights;
        set
        {
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.CompatibilityConfig.FollowerWeaponWeights);
            Globals.ModConfig.Config.CompatibilityConfig.FollowerWeaponWeights = value;
        }
    }
    private void UndoFollowerWeaponWeights() => ModFollowerWeaponWeights = Globals.ModConfig.OriginalConfig.CompatibilityConfig.FollowerWeaponWeights;
    private void DefaultFollowerWeaponWeights() => ModFollowerWeaponWeights = 6;
    
    /// <summary>
    /// Integer per-slot equipment weights follow. Defaults are 4 for armband, 10 for armour vest, 7
    /// for armoured rig, 5 for backpack, 1 for eyewear and 5 for earpiece.
    /// </summary>
    private int ArmBandWeight
    {
        get => Globals.ModConfig.Config.CompatibilityConfig.ArmBandWeight;
        set
        {
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.CompatibilityConfig.ArmBandWeight);
            Globals.ModConfig.Config.CompatibilityConfig.ArmBandWeight = value;
        }
    }
    private void UndoArmBandWeight() => ArmBandWeight = Globals.ModConfig.OriginalConfig.CompatibilityConfig.ArmBandWeight;
    private void DefaultArmBandWeight() => ArmBandWeight = 4;
    /// <summary>
    /// The armour vest weight is stored as an int, so no fractional value can reach Config through
    /// this property.
    /// </summary>
    private int ArmourVestWeight
    {
        get => Globals.ModConfig.Config.CompatibilityConfig.ArmourVestWeight;
        set
        {
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.CompatibilityConfig.ArmourVestWeight);
            Globals.ModConfig.Config.CompatibilityConfig.ArmourVestWeight = value;
        }
    }
    private void UndoArmourVestWeight() => ArmourVestWeight = Globals.ModConfig.OriginalConfig.CompatibilityConfig.ArmourVestWeight;
    private void DefaultArmourVestWeight() => ArmourVestWeight = 10;
    /// <summary>
    /// Armoured rig weight is a field apart from the armour vest weight, with its own Default of 7.
    /// </summary>
    private int ArmouredRigWeight
    {
        get => Globals.ModConfig.Config.CompatibilityConfig.ArmouredRigWeight;
        set
        {
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.CompatibilityConfig.ArmouredRigWeight);
            Globals.ModConfig.Config.CompatibilityConfig.ArmouredRigWeight = value;
        }
    }
    private void UndoArmouredRigWeight() => ArmouredRigWeight = Globals.ModConfig.OriginalConfig.CompatibilityConfig.ArmouredRigWeight;
    private void DefaultArmouredRigWeight() => ArmouredRigWeight = 7;
    /// <summary>
    /// Backpack weight, with Default 5. Undo copies BackpackWeight from OriginalConfig back through
    /// the setter.
    /// </summary>
    private int BackpackWeight
    {
        get => Globals.ModConfig.Config.CompatibilityConfig.BackpackWeight;
        set
        {
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.CompatibilityConfig.BackpackWeight);
            Globals.ModConfig.Config.CompatibilityConfig.BackpackWeight = value;
        }
    }
    private void UndoBackpackWeight() => BackpackWeight = Globals.ModConfig.OriginalConfig.CompatibilityConfig.BackpackWeight;
    private void DefaultBackpackWeight() => BackpackWeight = 5;
    /// <summary>
    /// Eyewear weight, with Default 1, bound to EyewearWeight on both configs.
    /// </summary>
    private int EyewearWeight
    {
        get => Globals.ModConfig.Config.CompatibilityConfig.EyewearWeight;
        set
        {
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.CompatibilityConfig.EyewearWeight);
            Globals.ModConfig.Config.CompatibilityConfig.EyewearWeight = value;
        }
    }
    private void UndoEyewearWeight() => EyewearWeight = Globals.ModConfig.OriginalConfig.CompatibilityConfig.EyewearWeight;
    private void DefaultEyewearWeight() => EyewearWeight = 1;
    /// <summary>
    /// Earpiece weight, with Default 5, following the same compare-then-store order as the other
    /// weights.
    /// </summary>
    private int EarpieceWeight
    {
        get => Globals.ModConfig.Config.CompatibilityConfig.EarpieceWeight;
        set
        {
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.CompatibilityConfig.EarpieceWeight);
            Globals.ModConfig.Config.CompatibilityConfig.EarpieceWeight = value;
        }
    }
    private void UndoEarpieceWeight() => EarpieceWeight = Globals.ModConfig.OriginalConfig.CompatibilityConfig.EarpieceWeight;
    private void DefaultEarpieceWeight() => EarpieceWeight = 5;
    /// <summary>
    /// Integer weight bound to FaceCoverAc2Weight in Config, compared against the same field of
    /// OriginalConfig.
    /// </summary>
    private int FaceCoverAc3Weight
    {
        get => Globals.ModConfig.Config.CompatibilityConfig.FaceCoverAc2Weight;
        set
        {
            // As in every setter here, UpdateView receives the new value and the baseline before
            // Config is written.
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.CompatibilityConfig.FaceCoverAc2Weight);
            Globals.ModConfig.Config.CompatibilityConfig.FaceCoverAc2Weight = value;
        }
    }
}
