/*
 * Exposes the compatibility, debug and event settings of the shared mod configuration as page
 * properties, each with an undo action and a reset-to-default action. Every settable property
 * reads from `Globals.ModConfig.Config`. On write it hands the new value and the matching
 * `OriginalConfig` value to `Utils.UpdateView`, then stores the value in `Config`. Undo methods
 * assign the `OriginalConfig` value back through the same property, and Default methods assign a
 * fixed literal, so all three paths run the same setter. The state lives in `Globals` rather than
 * in the component, so edits made here are what any other reader of `Globals.ModConfig.Config`
 * sees.
 */
using Microsoft.AspNetCore.Components;
using MudBlazor;
using ProgressiveBotSystem.Web.Core;
using ProgressiveBotSystem.Web.Shared;

namespace ProgressiveBotSystem.Web.Pages.General
{
    using Utils = ProgressiveBotSystem.Web.Core.Utils;
    public partial class ModCompatibility
    {
        /// <summary>
        /// Blazor fills this from an ancestor that cascades a `MainLayout` value, matched by type.
        /// The `null!` initializer only silences the nullable warning until parameters are set.
        /// </summary>
        [CascadingParameter]
        public MainLayout Layout { get; set; } = null!;
        
        // Fix Faceless & Bearbrick (Faceless Mask Not in Gear Check)
        private void UndoFaceCoverAc3Weight()
        {
            FaceCoverAc3Weight = Globals.ModConfig.OriginalConfig.CompatibilityConfig.FaceCoverAc2Weight;
        }
        /// <summary>
        /// Assigns through the `FaceCoverAc3Weight` member instead of writing to `Config` directly,
        /// so whatever that member does on set also happens here.
        /// </summary>
        private void DefaultFaceCoverAc3Weight()
        {
            FaceCoverAc3Weight = 1;
        }

        // Fix Vulture Mask Missing (Balaclavas Not In Gear Check)
        private int FaceCoverAc0Weight
        {
            // Reads the live, editable `Config` rather than `OriginalConfig`, so the bound control
            // shows the current edit and not the loaded value.
            get => Globals.ModConfig.Config.CompatibilityConfig.FaceCoverAc0Weight;
            set
            {
                // `UpdateView` is called before the write on the next line. While it runs,
                // `Config` still holds the previous value, and the call receives the new value
                // together with the loaded value from `OriginalConfig`.
                Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.CompatibilityConfig.FaceCoverAc0Weight);
                Globals.ModConfig.Config.CompatibilityConfig.FaceCoverAc0Weight = value;
            }
        }
        private void UndoFaceCoverAc0Weight()
        {
            // Undo goes through the property setter, not a direct field write, so `UpdateView`
            // runs again. For example, if the loaded value was 3 and the user set 5, this assigns
            // 3, and `UpdateView` receives 3 and 3.
            FaceCoverAc0Weight = Globals.ModConfig.OriginalConfig.CompatibilityConfig.FaceCoverAc0Weight;
        }
        private void DefaultFaceCoverAc0Weight()
        {
            // The default is a fixed literal that ignores `OriginalConfig`. If the loaded file
            // held 0, this still sets 2, and `UpdateView` then receives 2 against an original of
            // 0.
            FaceCoverAc0Weight = 2;
        }
        
        // Fix Face Mask/Vemont Balaclava (Secure Container +Mask Plate)
        private int FaceCoverWeight
        {
            // Same read/notify/write pattern as the other weights, but bound to the general
            // face-cover weight instead of a per-class one.
            get => Globals.ModConfig.Config.CompatibilityConfig.FaceCoverWeight;
            set
            {
                // The comparison value always comes from the same field in `OriginalConfig`, so
                // each property is only ever compared with its own loaded value.
                Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.CompatibilityConfig.FaceCoverWeight);
                Globals.ModConfig.Config.CompatibilityConfig.FaceCoverWeight = value;
            }
        }
        private void UndoFaceCoverWeight()
        {
            // Restores the value the config held when it was loaded into `OriginalConfig`, not the
            // hardcoded default set below.
            FaceCoverWeight = Globals.ModConfig.OriginalConfig.CompatibilityConfig.FaceCoverWeight;
        }
        private void DefaultFaceCoverWeight()
        {
            // Hardcoded default of 4. Changing this literal changes only what the Default action
            // writes, not the loaded value or the Undo target.
            FaceCoverWeight = 4;
        }
        
        // Fix Helmets, Crye Airframe and H.E.L.M.E.T's E-Slot issue (Headwear in E Slot & Helmets Not in Gear Check)
        private int HeadwearESlotWeight
        {
            // Bound to the E-slot headwear weight, a separate field from `HeadwearWeight` below,
            // so the two can be tuned independently.
            get => Globals.ModConfig.Config.CompatibilityConfig.HeadwearESlotWeight;
            set
            {
                // No range check happens before the write. Any int the bound control passes,
                // including 0 or a negative number, is forwarded to `UpdateView` and stored as is.
                Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.CompatibilityConfig.HeadwearESlotWeight);
                Globals.ModConfig.Config.CompatibilityConfig.HeadwearESlotWeight = value;
            }
        }
        private void UndoHeadwearESlotWeight()
        {
            HeadwearESlotWeight = Globals.ModConfig.OriginalConfig.CompatibilityConfig.HeadwearESlotWeight;
        }
        private void DefaultHeadwearESlotWeight()
        {
            // Default of 6 for the E-slot headwear weight.
            HeadwearESlotWeight = 6;
        }
        
        // Fix Helmets on Armour Rigs (Helmets Not in Gear Check)
        private int HeadwearWeight
        {
            get => Globals.ModConfig.Config.CompatibilityConfig.HeadwearWeight;
            set
            {
                Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.CompatibilityConfig.HeadwearWeight);
                Globals.ModConfig.Config.CompatibilityConfig.HeadwearWeight = value;
            }
        }
        private void UndoHeadwearWeight()
        {
            HeadwearWeight = Globals.ModConfig.OriginalConfig.CompatibilityConfig.HeadwearWeight;
        }
        private void DefaultHeadwearWeight()
        {
            // Default of 1 for the plain headwear weight, independent of the E-slot value of 6.
            HeadwearWeight = 1;
        }
        
        // Fix ECARS Rigs (Armor Check Failing on Secondary Slots)
        private int TacticalVestGLengthWeight
        {
            get => Globals.ModConfig.Config.CompatibilityConfig.TacticalVestGLengthWeight;
            set
            {
                // The new value is compared with the loaded `TacticalVestGLengthWeight` before
                // being stored in `Config`.
                Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.CompatibilityConfig.TacticalVestGLengthWeight);
                Globals.ModConfig.Config.CompatibilityConfig.TacticalVestGLengthWeight = value;
            }
        }
        private void UndoTacticalVestGLengthWeight()
        {
            TacticalVestGLengthWeight = Globals.ModConfig.OriginalConfig.CompatibilityConfig.TacticalVestGLengthWeight;
        }
        private void DefaultTacticalVestGLengthWeight()
        {
            // Default of 10, the largest weight default here. It is written through the setter
            // like the others.
            TacticalVestGLengthWeight = 10;
        }
        
        // General ECARS Rig Fix (Rig Not In Gear Check)
        private int TacticalVestWeight
        {
            get => Globals.ModConfig.Config.CompatibilityConfig.TacticalVestWeight;
            set
            {
                Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.CompatibilityConfig.TacticalVestWeight);
                Globals.ModConfig.Config.CompatibilityConfig.TacticalVestWeight = value;
            }
        }
        private void UndoTacticalVestWeight()
        {
            TacticalVestWeight = Globals.ModConfig.OriginalConfig.CompatibilityConfig.TacticalVestWeight;
        }
        private void DefaultTacticalVestWeight()
        {
            TacticalVestWeight = 1;
        }
        
        // Mod - Initial Tier Appearance
        private int ModInitialTierAppearance
        {
            // The config field is spelled `InitalTierAppearance` and must be referenced by that
            // exact name. The property name differs from it.
            get => Globals.ModConfig.Config.CompatibilityConfig.InitalTierAppearance;
            set
            {
                Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.CompatibilityConfig.InitalTierAppearance);
                Globals.ModConfig.Config.CompatibilityConfig.InitalTierAppearance = value;
            }
        }
        private void UndoInitialTierAppearance()
        {
            ModInitialTierAppearance = Globals.ModConfig.OriginalConfig.CompatibilityConfig.InitalTierAppearance;
        }
        private void DefaultInitialTierAppearance()
        {
            // Default tier of 3. `DefaultModImportTuningTier` also uses 3, but the two write
            // different config fields.
            ModInitialTierAppearance = 3;
        }
        
        // Mod - Safe Guard
        private bool ModSafeGuardEnabled
        {
            // Boolean settings follow the same shape as the int weights. `UpdateView` is called
            // with bool arguments instead of int.
            get => Globals.ModConfig.Config.CompatibilityConfig.EnableSafeGuard;
            set
            {
                Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.CompatibilityConfig.EnableSafeGuard);
                Globals.ModConfig.Config.CompatibilityConfig.EnableSafeGuard = value;
            }
        }
        private void UndoSafeGuard()
        {
            ModSafeGuardEnabled = Globals.ModConfig.OriginalConfig.CompatibilityConfig.EnableSafeGuard;
        }
        private void DefaultSafeGuard()
        {
            // Default turns the safe guard on, whatever the loaded config held.
            ModSafeGuardEnabled = true;
        }
        
        // Mod - Safe Guard Modifications
        private bool ModMprSafeGuardEnabled
        {
            get => Globals.ModConfig.Config.CompatibilityConfig.EnableMprSafeGuard;
            set
            {
                // `EnableMprSafeGuard` is a separate flag from `EnableSafeGuard`. Setting one does
                // not touch the other.
                Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.CompatibilityConfig.EnableMprSafeGuard);
                Globals.ModConfig.Config.CompatibilityConfig.EnableMprSafeGuard = value;
            }
        }
        private void UndoMprSafeGuard()
        {
            ModMprSafeGuardEnabled = Globals.ModConfig.OriginalConfig.CompatibilityConfig.EnableMprSafeGuard;
        }
        private void DefaultMprSafeGuard()
        {
            ModMprSafeGuardEnabled = true;
        }
        
        // Mod - Pack n Strap Are Unlootable
        private bool ModPackNStrapCompatibility
        {
            // Bound to `PackNStrapUnlootablePmcArmbandBelts`. The property name differs from the
            // config field, so look up the field name when tracing saved settings.
            get => Globals.ModConfig.Config.CompatibilityConfig.PackNStrapUnlootablePmcArmbandBelts;
            set
            {
                Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.CompatibilityConfig.PackNStrapUnlootablePmcArmbandBelts);
                Globals.ModConfig.Config.CompatibilityConfig.PackNStrapUnlootablePmcArmbandBelts = value;
            }
        }
        private void UndoPackNStrap()
        {
            ModPackNStrapCompatibility = Globals.ModConfig.OriginalConfig.CompatibilityConfig.PackNStrapUnlootablePmcArmbandBelts;
        }
        private void DefaultPackNStrap()
        {
            // Defaults to enabled.
            ModPackNStrapCompatibility = true;
        }
        
        // Mod - WTT Backport | Allow Dogtags
        private bool ModWttBackportDogtags
        {
            get => Globals.ModConfig.Config.CompatibilityConfig.WttBackPortAllowDogtags;
            set
            {
                Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.CompatibilityConfig.WttBackPortAllowDogtags);
                Globals.ModConfig.Config.CompatibilityConfig.WttBackPortAllowDogtags = value;
            }
        }
        private void UndoWttBackportDogtags()
        {
            // Undo passes the loaded flag back through the setter, so for a loaded `false` it
            // calls `UpdateView(false, false)` and stores `false`.
            ModWttBackportDogtags =  Globals.ModConfig.OriginalConfig.CompatibilityConfig.WttBackPortAllowDogtags;
        }
        private void DefaultWttBackportDogtags()
        {
            ModWttBackportDogtags = true;
        }
        
        // Mod - WTT Armoury | Add Boss Variants To Bosses
        private bool ModWttArmouryBossVariantsOnBosses
        {
            get => Globals.ModConfig.Config.CompatibilityConfig.WttArmouryAddBossVariantsToBosses;
            set
            {
                Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.CompatibilityConfig.WttArmouryAddBossVariantsToBosses);
                Globals.ModConfig.Config.CompatibilityConfig.WttArmouryAddBossVariantsToBosses = value;
            }
        }
        private void UndoWttArmouryBosses()
        {
            // Bosses and others are two separate flags. This restores only
            // `WttArmouryAddBossVariantsToBosses`.
            ModWttArmouryBossVariantsOnBosses =  Globals.ModConfig.OriginalConfig.CompatibilityConfig.WttArmouryAddBossVariantsToBosses;
        }
        private void DefaultWttArmouryBosses()
        {
            ModWttArmouryBossVariantsOnBosses = true;
        }
        
        // Mod - WTT Armoury | Add Boss Variants To Gardens & Technicals
        private bool ModWttArmouryBossVariantsOnOthers
        {
            get => Globals.ModConfig.Config.CompatibilityConfig.WttArmouryAddBossVariantsToOthers;
            set
            {
                // Compared with and written to `WttArmouryAddBossVariantsToOthers`, leaving the
                // bosses flag unchanged.
                Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.CompatibilityConfig.WttArmouryAddBossVariantsToOthers);
                Globals.ModConfig.Config.CompatibilityConfig.WttArmouryAddBossVariantsToOthers = value;
            }
        }
        private void UndoWttArmouryOthers()
        {
            ModWttArmouryBossVariantsOnOthers =  Globals.ModConfig.OriginalConfig.CompatibilityConfig.WttArmouryAddBossVariantsToOthers;
        }
        private void DefaultWttArmouryOthers()
        {
            ModWttArmouryBossVariantsOnOthers = true;
        }
        
        // Mod - Realism Gas Masks
        private bool ModRealismCompatibility
        {
            get => Globals.ModConfig.Config.CompatibilityConfig.RealismAddGasMasksToBots;
            set
            {
                Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.CompatibilityConfig.RealismAddGasMasksToBots);
                Globals.ModConfig.Config.CompatibilityConfig.RealismAddGasMasksToBots = value;
            }
        }
        private void UndoRealism()
        {
            ModRealismCompatibility = Globals.ModConfig.OriginalConfig.CompatibilityConfig.RealismAddGasMasksToBots;
        }
        private void DefaultRealism()
        {
            // This is the only compatibility flag here whose default is `false`. All other
            // compatibility booleans in this file default to `true`.
            ModRealismCompatibility = false;
        }
        
        // Mod - SecureContainer Ammo Stacks
        private int ModAmmoStackCount
        {
            // The secure-container ammo stack count is an int read from `CompatibilityConfig`, in
            // the same place as the gear weights.
            get => Globals.ModConfig.Config.CompatibilityConfig.GeneralSecureContainerAmmoStacks;
            set
            {
                Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.CompatibilityConfig.GeneralSecureContainerAmmoStacks);
                Globals.ModConfig.Config.CompatibilityConfig.GeneralSecureContainerAmmoStacks = value;
            }
        }
        private void UndoAmmoStackCount()
        {
            ModAmmoStackCount = Globals.ModConfig.OriginalConfig.CompatibilityConfig.GeneralSecureContainerAmmoStacks;
        }
        private void DefaultAmmoStackCount()
        {
            // Default of 20 stacks.
            ModAmmoStackCount = 20;
        }
        
        // Debug - Debug Logging
        private bool DebugLogging
        {
            // The debug settings live under `Config.Debug` instead of `CompatibilityConfig`, but
            // they follow the same read, notify and write steps.
            get => Globals.ModConfig.Config.Debug.EnableDebugLog;
            set
            {
                Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.Debug.EnableDebugLog);
                Globals.ModConfig.Config.Debug.EnableDebugLog = value;
            }
        }
        private void UndoDebug()
        {
            DebugLogging = Globals.ModConfig.OriginalConfig.Debug.EnableDebugLog;
        }
        private void DefaultDebug()
        {
            // Debug logging defaults to off.
            DebugLogging = false;
        }
        
        // Debug - Bot Equipment Logging
        private bool BotEquipmentLogging
        {
            get => Globals.ModConfig.Config.Debug.EnableBotEquipmentLog;
            set
            {
                Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.Debug.EnableBotEquipmentLog);
                Globals.ModConfig.Config.Debug.EnableBotEquipmentLog = value;
            }
        }
        private void UndoBotLog()
        {
            BotEquipmentLogging = Globals.ModConfig.OriginalConfig.Debug.EnableBotEquipmentLog;
        }
        private void DefaultBotLog()
        {
            BotEquipmentLogging = false;
        }
        
        // Debug - Mod Import Tuning | Logging
        private bool ModImportTuningLog
        {
            // The path is nested one level deeper, under `Debug.ModImportTuning`, and the matching
            // `OriginalConfig` path has the same shape.
            get => Globals.ModConfig.Config.Debug.ModImportTuning.EnableModImportTuningSuccessLogs;
            set
            {
                Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.Debug.ModImportTuning.EnableModImportTuningSuccessLogs);
                Globals.ModConfig.Config.Debug.ModImportTuning.EnableModImportTuningSuccessLogs = value;
            }
        }
        private void UndoModImportTuningLog()
        {
            ModImportTuningLog = Globals.ModConfig.OriginalConfig.Debug.ModImportTuning.EnableModImportTuningSuccessLogs;
        }
        private void DefaultModImportTuningLog()
        {
            ModImportTuningLog = false;
        }
        
        // Debug - Mod Import Tuning | Bot Type
        private string ModImportTuningBot
        {
            // Only string-typed setting here. Whatever string the control supplies is stored
            // unchanged.
            get => Globals.ModConfig.Config.Debug.ModImportTuning.BotTypeToCheck;
            set
            {
                Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.Debug.ModImportTuning.BotTypeToCheck);
                Globals.ModConfig.Config.Debug.ModImportTuning.BotTypeToCheck = value;
            }
        }
        private void UndoModImportTuningBot()
        {
            ModImportTuningBot = Globals.ModConfig.OriginalConfig.Debug.ModImportTuning.BotTypeToCheck;
        }
        private void DefaultModImportTuningBot()
        {
            // Default bot type is the literal `"pmc"`.
            ModImportTuningBot = "pmc";
        }
        
        // Debug - Mod Import Tuning | Tier To Check
        private int ModImportTuningTier
        {
            // The tier to check is stored as an int with no bounds applied in this setter.
            get => Globals.ModConfig.Config.Debug.ModImportTuning.TierToCheck;
            set
            {
                Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.Debug.ModImportTuning.TierToCheck);
                Globals.ModConfig.Config.Debug.ModImportTuning.TierToCheck = value;
            }
        }
        private void UndoModImportTuningTier()
        {
            ModImportTuningTier = Globals.ModConfig.OriginalConfig.Debug.ModImportTuning.TierToCheck;
        }
        private void DefaultModImportTuningTier()
        {
            // Default tier to check is 3.
            ModImportTuningTier = 3;
        }
        
        // Events - April Fools
        private bool EventsAprilFools
        {
            // Event flags live under `CompatibilityConfig.Secrets`, so both the `Config` and
            // `OriginalConfig` paths include `Secrets`.
            get => Globals.ModConfig.Config.CompatibilityConfig.Secrets.AprilFoolsEvent;
            set
            {
                Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.CompatibilityConfig.Secrets.AprilFoolsEvent);
                Globals.ModConfig.Config.CompatibilityConfig.Secrets.AprilFoolsEvent = value;
            }
        }
        private void UndoAprilFools()
        {
            EventsAprilFools = Globals.ModConfig.OriginalConfig.CompatibilityConfig.Secrets.AprilFoolsEvent;
        }
        private void DefaultAprilFools()
        {
            // Defaults the April Fools event to enabled.
            EventsAprilFools = true;
        }
        
        // Events - Halloween
        private bool EventsHalloween
        {
            get => Globals.ModConfig.Config.CompatibilityConfig.Secrets.HalloweenEvent;
            set
            {
                Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.CompatibilityConfig.Secrets.HalloweenEvent);
                Globals.ModConfig.Config.CompatibilityConfig.Secrets.HalloweenEvent = value;
            }
        }
        private void UndoHalloween()
        {
            EventsHalloween = Globals.ModConfig.OriginalConfig.CompatibilityConfig.Secrets.HalloweenEvent;
        }
        private void DefaultHalloween()
        {
            // Defaults the Halloween event to enabled.
            EventsHalloween = true;
        }
        
        // Events - Christmas
        private bool EventsChristmas
        {
            get => Globals.ModConfig.Config.CompatibilityConfig.Secrets.ChristmasEvent;
            set
            {
                Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.CompatibilityConfig.Secrets.ChristmasEvent);
                Globals.ModConfig.Config.CompatibilityConfig.Secrets.ChristmasEvent = value;
            }
        }
        private void UndoChristmas()
        {
            EventsChristmas = Globals.ModConfig.OriginalConfig.CompatibilityConfig.Secrets.ChristmasEvent;
        }
        private void DefaultChristmas()
        {
            // Defaults the Christmas event to enabled. The following seasonal-appearance property
            // is a read-only expression with no setter, so it never calls `UpdateView` and has no
            // Undo or Default action. It reads `PmcBots.AdditionalOptions` each time it is
            // accessed.
            EventsChristmas = true;
        }
        
        // Events - Enable Seasonal PMC Appearance
        private bool EnableSeasonalPmcAppearance => Globals.ModConfig.Config.PmcBots.AdditionalOptions.SeasonalPmcAppearance;
    }
}
