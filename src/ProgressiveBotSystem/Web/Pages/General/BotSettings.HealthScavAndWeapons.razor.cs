/*
 * Binds the bot-settings page's controls for normalized health, player scavs and weapon
 * attachments to the live ModConfig.Config, with ModConfig.OriginalConfig kept as the saved
 * snapshot. Each bound property reads straight from the live config. On write, it first hands the
 * new value, the saved value and its own name to Utils.UpdateView, then stores the value. Undo
 * methods assign the saved value back through the same property and Default methods assign fixed
 * constants, so both paths also reach UpdateView. The two player-scav toggles cascade: switching
 * either one off resets the settings beneath it to their defaults.
 */
using ProgressiveBotSystem.Globals;
using ProgressiveBotSystem.Web.Core;
using ProgressiveBotSystem.Web.Shared;

namespace ProgressiveBotSystem.Web.Pages.General;
using Utils = ProgressiveBotSystem.Web.Core.Utils;

public partial class BotSettings
{
    // Normalize Player Health
    private bool AllNormalizeHealthEnable
    {
        // The getter reads the live config each time, so the control shows whatever was last
        // written, whether by the page, an Undo or a Default.
        get => ModConfig.Config.NormalizedHealthPool.Enable;
        set
        {
            // UpdateView is called before the assignment below, so at that moment ModConfig.Config
            // still holds the previous value while the saved value comes from OriginalConfig;
            // every setter in this class keeps the same order.
            Utils.UpdateView(value, ModConfig.OriginalConfig.NormalizedHealthPool.Enable, nameof(AllNormalizeHealthEnable));
            ModConfig.Config.NormalizedHealthPool.Enable = value;
        }
    }

    /// <summary>
    /// Undo goes through the property rather than writing the config field, so UpdateView sees the
    /// restore just as it sees a user edit.
    /// </summary>
    private void UndoNormalizeHealthEnable() => AllNormalizeHealthEnable = ModConfig.OriginalConfig.NormalizedHealthPool.Enable;
    private void DefaultNormalizeHealthEnable() => AllNormalizeHealthEnable = false;

    /// <summary>
    /// The head flag and the head value are separate config fields; each is set on its own, and the
    /// Undo and Default methods below restore or reset the pair together.
    /// </summary>
    private bool AllNormalizeHealthHeadEnable
    {
        get => ModConfig.Config.NormalizedHealthPool.SetHead;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.NormalizedHealthPool.SetHead, nameof(AllNormalizeHealthHeadEnable));
            ModConfig.Config.NormalizedHealthPool.SetHead = value;
        }
    }

    private int AllNormalizeHealthHead
    {
        get => ModConfig.Config.NormalizedHealthPool.HealthHead;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.NormalizedHealthPool.HealthHead, nameof(AllNormalizeHealthHead));
            ModConfig.Config.NormalizedHealthPool.HealthHead = value;
        }
    }

    private void UndoNormalizeHealthHead()
    {
        // Restores the flag first and then the number; neither setter reacts to the other, so the
        // order has no effect on the result.
        AllNormalizeHealthHeadEnable = ModConfig.OriginalConfig.NormalizedHealthPool.SetHead;
        AllNormalizeHealthHead = ModConfig.OriginalConfig.NormalizedHealthPool.HealthHead;
    }

    private void DefaultNormalizeHealthHead()
    {
        AllNormalizeHealthHeadEnable = true;
        // Default head value; the seven per-part defaults in this class sum to 35 + 85 + 70 + 60 +
        // 60 + 65 + 65 = 440.
        AllNormalizeHealthHead = 35;
    }

    private bool AllNormalizeHealthChestEnable
    {
        get => ModConfig.Config.NormalizedHealthPool.SetChest;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.NormalizedHealthPool.SetChest, nameof(AllNormalizeHealthChestEnable));
            ModConfig.Config.NormalizedHealthPool.SetChest = value;
        }
    }

    private int AllNormalizeHealthChest
    {
        get => ModConfig.Config.NormalizedHealthPool.HealthChest;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.NormalizedHealthPool.HealthChest, nameof(AllNormalizeHealthChest));
            ModConfig.Config.NormalizedHealthPool.HealthChest = value;
        }
    }

    private void UndoNormalizeHealthChest()
    {
        AllNormalizeHealthChestEnable = ModConfig.OriginalConfig.NormalizedHealthPool.SetChest;
        AllNormalizeHealthChest = ModConfig.OriginalConfig.NormalizedHealthPool.HealthChest;
    }

    private void DefaultNormalizeHealthChest()
    {
        AllNormalizeHealthChestEnable = true;
        // Default chest value, the largest of the seven per-part defaults.
        AllNormalizeHealthChest = 85;
    }

    private bool AllNormalizeHealthStomachEnable
    {
        get => ModConfig.Config.NormalizedHealthPool.SetStomach;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.NormalizedHealthPool.SetStomach, nameof(AllNormalizeHealthStomachEnable));
            ModConfig.Config.NormalizedHealthPool.SetStomach = value;
        }
    }

    private int AllNormalizeHealthStomach
    {
        get => ModConfig.Config.NormalizedHealthPool.HealthStomach;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.NormalizedHealthPool.HealthStomach, nameof(AllNormalizeHealthStomach));
            ModConfig.Config.NormalizedHealthPool.HealthStomach = value;
        }
    }

    private void UndoNormalizeHealthStomach()
    {
        AllNormalizeHealthStomachEnable = ModConfig.OriginalConfig.NormalizedHealthPool.SetStomach;
        AllNormalizeHealthStomach = ModConfig.OriginalConfig.NormalizedHealthPool.HealthStomach;
    }

    private void DefaultNormalizeHealthStomach()
    {
        AllNormalizeHealthStomachEnable = true;
        // Default stomach value, between the chest default of 85 and the leg defaults of 65.
        AllNormalizeHealthStomach = 70;
    }

    private bool AllNormalizeHealthLeftArmEnable
    {
        get => ModConfig.Config.NormalizedHealthPool.SetLeftArm;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.NormalizedHealthPool.SetLeftArm, nameof(AllNormalizeHealthLeftArmEnable));
            ModConfig.Config.NormalizedHealthPool.SetLeftArm = value;
        }
    }

    private int AllNormalizeHealthLeftArm
    {
        get => ModConfig.Config.NormalizedHealthPool.HealthLeftArm;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.NormalizedHealthPool.HealthLeftArm, nameof(AllNormalizeHealthLeftArm));
            ModConfig.Config.NormalizedHealthPool.HealthLeftArm = value;
        }
    }

    private void UndoNormalizeHealthLeftArm()
    {
        AllNormalizeHealthLeftArmEnable = ModConfig.OriginalConfig.NormalizedHealthPool.SetLeftArm;
        AllNormalizeHealthLeftArm = ModConfig.OriginalConfig.NormalizedHealthPool.HealthLeftArm;
    }

    private void DefaultNormalizeHealthLeftArm()
    {
        AllNormalizeHealthLeftArmEnable = true;
        // Both arm defaults are 60 and both leg defaults below are 65, so the left and right sides
        // start out equal.
        AllNormalizeHealthLeftArm = 60;
    }

    private bool AllNormalizeHealthRightArmEnable
    {
        get => ModConfig.Config.NormalizedHealthPool.SetRightArm;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.NormalizedHealthPool.SetRightArm, nameof(AllNormalizeHealthRightArmEnable));
            ModConfig.Config.NormalizedHealthPool.SetRightArm = value;
        }
    }

    private int AllNormalizeHealthRightArm
    {
        get => ModConfig.Config.NormalizedHealthPool.HealthRightArm;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.NormalizedHealthPool.HealthRightArm, nameof(AllNormalizeHealthRightArm));
            ModConfig.Config.NormalizedHealthPool.HealthRightArm = value;
        }
    }

    private void UndoNormalizeHealthRightArm()
    {
        AllNormalizeHealthRightArmEnable = ModConfig.OriginalConfig.NormalizedHealthPool.SetRightArm;
        AllNormalizeHealthRightArm = ModConfig.OriginalConfig.NormalizedHealthPool.HealthRightArm;
    }

    private void DefaultNormalizeHealthRightArm()
    {
        AllNormalizeHealthRightArmEnable = true;
        AllNormalizeHealthRightArm = 60;
    }

    private bool AllNormalizeHealthLeftLegEnable
    {
        get => ModConfig.Config.NormalizedHealthPool.SetLeftLeg;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.NormalizedHealthPool.SetLeftLeg, nameof(AllNormalizeHealthLeftLegEnable));
            ModConfig.Config.NormalizedHealthPool.SetLeftLeg = value;
        }
    }

    private int AllNormalizeHealthLeftLeg
    {
        get => ModConfig.Config.NormalizedHealthPool.HealthLeftLeg;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.NormalizedHealthPool.HealthLeftLeg, nameof(AllNormalizeHealthLeftLeg));
            ModConfig.Config.NormalizedHealthPool.HealthLeftLeg = value;
        }
    }

    private void UndoNormalizeHealthLeftLeg()
    {
        AllNormalizeHealthLeftLegEnable = ModConfig.OriginalConfig.NormalizedHealthPool.SetLeftLeg;
        AllNormalizeHealthLeftLeg = ModConfig.OriginalConfig.NormalizedHealthPool.HealthLeftLeg;
    }

    private void DefaultNormalizeHealthLeftLeg()
    {
        AllNormalizeHealthLeftLegEnable = true;
        AllNormalizeHealthLeftLeg = 65;
    }

    private bool AllNormalizeHealthRightLegEnable
    {
        get => ModConfig.Config.NormalizedHealthPool.SetRightLeg;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.NormalizedHealthPool.SetRightLeg, nameof(AllNormalizeHealthRightLegEnable));
            ModConfig.Config.NormalizedHealthPool.SetRightLeg = value;
        }
    }

    private int AllNormalizeHealthRightLeg
    {
        get => ModConfig.Config.NormalizedHealthPool.HealthRightLeg;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.NormalizedHealthPool.HealthRightLeg, nameof(AllNormalizeHealthRightLeg));
            ModConfig.Config.NormalizedHealthPool.HealthRightLeg = value;
        }
    }

    private void UndoNormalizeHealthRightLeg()
    {
        AllNormalizeHealthRightLegEnable = ModConfig.OriginalConfig.NormalizedHealthPool.SetRightLeg;
        AllNormalizeHealthRightLeg = ModConfig.OriginalConfig.NormalizedHealthPool.HealthRightLeg;
    }

    private void DefaultNormalizeHealthRightLeg()
    {
        AllNormalizeHealthRightLegEnable = true;
        AllNormalizeHealthRightLeg = 65;
    }

    /// <summary>
    /// The getter returns the live list object itself, so anything that changes that list in place
    /// alters the config without passing through this setter or UpdateView.
    /// </summary>
    private List<string> AllNormalizeHealthExcludedBots
    {
        get => ModConfig.Config.NormalizedHealthPool.ExcludedBots;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.NormalizedHealthPool.ExcludedBots, nameof(AllNormalizeHealthExcludedBots));
            ModConfig.Config.NormalizedHealthPool.ExcludedBots = value;
        }
    }

    /// <summary>
    /// Handles a selection change from the multi-select control; it calls
    /// MainLayout.EnableUnsavedChangesButton directly, which the scalar setters in this class do
    /// not, and then stores the selection.
    /// </summary>
    private void OnExcludedBotsValueChanged(IEnumerable<string> selected)
    {
        MainLayout.EnableUnsavedChangesButton();
        // ToList copies the selection into a new List<string>, so the config holds its own list
        // rather than the enumerable the control passed in; an empty selection stores an empty
        // list.
        AllNormalizeHealthExcludedBots = selected.ToList();
    }

    /// <summary>
    /// This restores the saved excluded-bot list as a copy, so the saved list stays apart from the live one.
    /// </summary>
    private void UndoNormalizeHealthExcludedBots() => AllNormalizeHealthExcludedBots = new List<string>(ModConfig.OriginalConfig.NormalizedHealthPool.ExcludedBots);
    /// <summary>
    /// This assigns an empty list through the setter, so UpdateView marks the change.
    /// </summary>
    private void DefaultNormalizeHealthExcludedBots() => AllNormalizeHealthExcludedBots = new List<string>();

    /// <summary>
    /// Skill normalization sits in the same NormalizedHealthPool section as the health values, but
    /// it has its own Undo and Default.
    /// </summary>
    private bool AllNormalizeSkillsEnable
    {
        get => ModConfig.Config.NormalizedHealthPool.NormalizeSkills;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.NormalizedHealthPool.NormalizeSkills, nameof(AllNormalizeSkillsEnable));
            ModConfig.Config.NormalizedHealthPool.NormalizeSkills = value;
        }
    }

    /// <summary>
    /// Skill normalization defaults to off, the same as the overall health-pool switch.
    /// </summary>
    private void UndoNormalizeSkillsEnable() => AllNormalizeSkillsEnable = ModConfig.OriginalConfig.NormalizedHealthPool.NormalizeSkills;
    private void DefaultNormalizeSkillsEnable() => AllNormalizeSkillsEnable = false;

    // PlayerScav
    private bool PscavEnable
    {
        // The getter reads the live flag; the cascade below lives only in the setter.
        get => ModConfig.Config.PlayerScavConfig.Enable;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.PlayerScavConfig.Enable, nameof(PscavEnable));
            ModConfig.Config.PlayerScavConfig.Enable = value;
            // Only switching off cascades; switching on leaves the sub-settings as they are. An
            // Undo to a saved false also resets them to defaults rather than to their saved
            // values: with a saved Enable of false and a saved Chance of 20, Undo sets Enable to
            // false here and the chance ends at 5, not 20.
            if (!value)
            {
                // Each reset goes through its property setter, so every sub-setting gets its own
                // UpdateView call.
                DefaultPlayerScavPmcSkills();
                DefaultPlayerScavPmcSkillWriteback();
                // Turning boss regeneration off here runs that property's own cascade, which
                // resets boss health, chance and allowed bosses; the next three calls then assign
                // the same defaults again, so the end state is the same.
                DefaultPlayerScavBossEnable();
                DefaultPlayerScavBossHealthValues();
                DefaultPlayerScavBossChance();
                DefaultPlayerScavBossAllowedBosses();
            }
        }
    }

    /// <summary>
    /// Routed through PscavEnable, so restoring a saved false also runs the reset cascade in its
    /// setter.
    /// </summary>
    private void UndoPlayerScavEnable() => PscavEnable = ModConfig.OriginalConfig.PlayerScavConfig.Enable;
    private void DefaultPlayerScavEnable() => PscavEnable = false;

    /// <summary>
    /// Skills and writeback are independent flags; neither setter checks PscavEnable or the other
    /// flag.
    /// </summary>
    private bool PscavEnablePmcSkills
    {
        get => ModConfig.Config.PlayerScavConfig.UsePmcSkills;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.PlayerScavConfig.UsePmcSkills, nameof(PscavEnablePmcSkills));
            ModConfig.Config.PlayerScavConfig.UsePmcSkills = value;
        }
    }

    private void UndoPlayerScavPmcSkills() => PscavEnablePmcSkills = ModConfig.OriginalConfig.PlayerScavConfig.UsePmcSkills;
    private void DefaultPlayerScavPmcSkills() => PscavEnablePmcSkills = false;

    private bool PscavEnablePmcSkillWriteback
    {
        get => ModConfig.Config.PlayerScavConfig.WritebackSkillsToPmc;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.PlayerScavConfig.WritebackSkillsToPmc, nameof(PscavEnablePmcSkillWriteback));
            ModConfig.Config.PlayerScavConfig.WritebackSkillsToPmc = value;
        }
    }

    private void UndoPlayerScavPmcSkillWriteback() => PscavEnablePmcSkillWriteback = ModConfig.OriginalConfig.PlayerScavConfig.WritebackSkillsToPmc;
    private void DefaultPlayerScavPmcSkillWriteback() => PscavEnablePmcSkillWriteback = false;

    /// <summary>
    /// Gates the three boss settings below. When set to false it resets boss health, chance and
    /// allowed bosses to their defaults; when set to true it changes nothing else.
    /// </summary>
    private bool PscavEnableBossRegeneration
    {
        get => ModConfig.Config.PlayerScavConfig.AllowBossRegeneration;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.PlayerScavConfig.AllowBossRegeneration, nameof(PscavEnableBossRegeneration));
            ModConfig.Config.PlayerScavConfig.AllowBossRegeneration = value;
            if (!value)
            {
                DefaultPlayerScavBossHealthValues();
                DefaultPlayerScavBossChance();
                DefaultPlayerScavBossAllowedBosses();
            }
        }
    }

    private void UndoPlayerScavBossEnable()
    {
        // The chance slider has no Undo of its own, so this one restores the saved chance too.
        PscavEnableBossRegeneration = ModConfig.OriginalConfig.PlayerScavConfig.AllowBossRegeneration;
        // Must run after the flag is restored. If the saved flag is false, the setter above has
        // just reset the chance to 5, and this call puts the saved chance back. With a saved flag
        // of false and a saved chance of 20, the result is 20; with the two calls swapped it would
        // be 5. Boss health and allowed bosses are not restored here and stay at their defaults in
        // that case.
        UndoPlayerScavBossChance();
    }
    /// <summary>
    /// Setting the flag to false triggers the cascade in its setter, so this Default also resets
    /// boss health, chance and allowed bosses.
    /// </summary>
    private void DefaultPlayerScavBossEnable() => PscavEnableBossRegeneration = false;

    private bool PscavEnableBossHealthValues
    {
        get => ModConfig.Config.PlayerScavConfig.UseBossHealth;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.PlayerScavConfig.UseBossHealth, nameof(PscavEnableBossHealthValues));
            ModConfig.Config.PlayerScavConfig.UseBossHealth = value;
        }
    }

    private void UndoPlayerScavBossHealthValues() => PscavEnableBossHealthValues = ModConfig.OriginalConfig.PlayerScavConfig.UseBossHealth;
    private void DefaultPlayerScavBossHealthValues() => PscavEnableBossHealthValues = false;

    /// <summary>
    /// Stored as a plain int; neither the getter nor the setter limits its range, so any bounds
    /// come from the control that binds it.
    /// </summary>
    private int PscavBossRegenerationChance
    {
        get => ModConfig.Config.PlayerScavConfig.Chance;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.PlayerScavConfig.Chance, nameof(PscavBossRegenerationChance));
            ModConfig.Config.PlayerScavConfig.Chance = value;
        }
    }

    private void UndoPlayerScavBossChance() => PscavBossRegenerationChance = ModConfig.OriginalConfig.PlayerScavConfig.Chance;
    /// <summary>
    /// The default chance is 5; the regeneration cascade and the player-scav cascade both use this
    /// method to reset it.
    /// </summary>
    private void DefaultPlayerScavBossChance() => PscavBossRegenerationChance = 5;

    /// <summary>
    /// Like the excluded-bot list, the getter returns the live list, and the setter replaces the
    /// whole list reference rather than editing its contents.
    /// </summary>
    private List<string> PscavBossRegenerationAllowedBosses
    {
        get => ModConfig.Config.PlayerScavConfig.AllowedBosses;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.PlayerScavConfig.AllowedBosses, nameof(PscavBossRegenerationAllowedBosses));
            ModConfig.Config.PlayerScavConfig.AllowedBosses = value;
        }
    }

    /// <summary>
    /// Follows the same pattern as OnExcludedBotsValueChanged: it calls the unsaved-changes button
    /// method, then stores a fresh list that ToList builds from the selection.
    /// </summary>
    private void OnAllowedBossValueChanged(IEnumerable<string> selected)
    {
        MainLayout.EnableUnsavedChangesButton();
        PscavBossRegenerationAllowedBosses = selected.ToList();
    }

    /// <summary>
    /// This restores the saved allowed-boss list as a copy, so the saved list stays apart from the live one.
    /// </summary>
    private void UndoPlayerScavBossAllowedBosses() => PscavBossRegenerationAllowedBosses = new List<string>(ModConfig.OriginalConfig.PlayerScavConfig.AllowedBosses);
    /// <summary>
    /// This assigns an empty list through the setter, so UpdateView marks the change.
    /// </summary>
    private void DefaultPlayerScavBossAllowedBosses() => PscavBossRegenerationAllowedBosses = new List<string>();

    /// <summary>
    /// The weapon settings from here on live in GeneralConfig rather than in the health or
    /// player-scav sections.
    /// </summary>
    private bool AllPerWeaponAttachmentRolls
    {
        get => ModConfig.Config.GeneralConfig.EnablePerWeaponTypeAttachmentChances;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.EnablePerWeaponTypeAttachmentChances, nameof(AllPerWeaponAttachmentRolls));
            ModConfig.Config.GeneralConfig.EnablePerWeaponTypeAttachmentChances = value;
        }
    }

    private void UndoPerWeaponAttachmentRolls() => AllPerWeaponAttachmentRolls = ModConfig.OriginalConfig.GeneralConfig.EnablePerWeaponTypeAttachmentChances;
    /// <summary>
    /// This switch and the magazine limit are the weapon switches whose defaults are on; the force
    /// options below default to off.
    /// </summary>
    private void DefaultPerWeaponAttachmentRolls() => AllPerWeaponAttachmentRolls = true;

    private bool AllWeaponLargeCapacityMagazineLimitEnabled
    {
        get => ModConfig.Config.GeneralConfig.EnableLargeCapacityMagazineLimit;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.EnableLargeCapacityMagazineLimit, nameof(AllWeaponLargeCapacityMagazineLimitEnabled));
            ModConfig.Config.GeneralConfig.EnableLargeCapacityMagazineLimit = value;
        }
    }

    /// <summary>
    /// The count and its on/off switch are separate fields; this setter does not check the switch,
    /// so a count can be stored while the limit is disabled.
    /// </summary>
    private int AllWeaponLargeCapacityMagazineCount
    {
        get => ModConfig.Config.GeneralConfig.LargeCapacityMagazineCount;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.LargeCapacityMagazineCount, nameof(AllWeaponLargeCapacityMagazineCount));
            ModConfig.Config.GeneralConfig.LargeCapacityMagazineCount = value;
        }
    }

    /// <summary>
    /// Restores the switch and the count together; neither setter affects the other, so their order
    /// does not matter.
    /// </summary>
    private void UndoLargeCapacityMagazineLimit()
    {
        AllWeaponLargeCapacityMagazineLimitEnabled = ModConfig.OriginalConfig.GeneralConfig.EnableLargeCapacityMagazineLimit;
        AllWeaponLargeCapacityMagazineCount = ModConfig.OriginalConfig.GeneralConfig.LargeCapacityMagazineCount;
    }

    private void DefaultLargeCapacityMagazineLimit()
    {
        // The default turns the limit on and sets the count to 2.
        AllWeaponLargeCapacityMagazineLimitEnabled = true;
        AllWeaponLargeCapacityMagazineCount = 2;
    }

    /// <summary>
    /// Stored as a plain int with no range check here; its Default sets it to 50.
    /// </summary>
    private int AllWeaponButtpadChance
    {
        get => ModConfig.Config.GeneralConfig.StockButtpadChance;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.StockButtpadChance, nameof(AllWeaponButtpadChance));
            ModConfig.Config.GeneralConfig.StockButtpadChance = value;
        }
    }

    private void UndoWeaponButtpadChance() => AllWeaponButtpadChance = ModConfig.OriginalConfig.GeneralConfig.StockButtpadChance;
    private void DefaultWeaponButtpadChance() => AllWeaponButtpadChance = 50;

    /// <summary>
    /// Each force flag below is independent: no setter reads or changes another flag.
    /// </summary>
    private bool AllWeaponForceStock
    {
        get => ModConfig.Config.GeneralConfig.ForceStock;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.ForceStock, nameof(AllWeaponForceStock));
            ModConfig.Config.GeneralConfig.ForceStock = value;
        }
    }

    private void UndoWeaponForceStock() => AllWeaponForceStock = ModConfig.OriginalConfig.GeneralConfig.ForceStock;
    private void DefaultWeaponForceStock() => AllWeaponForceStock = false;

    private bool AllWeaponForceDustcover
    {
        get => ModConfig.Config.GeneralConfig.ForceDustCover;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.ForceDustCover, nameof(AllWeaponForceDustcover));
            ModConfig.Config.GeneralConfig.ForceDustCover = value;
        }
    }

    private void UndoWeaponForceDustcover() => AllWeaponForceDustcover = ModConfig.OriginalConfig.GeneralConfig.ForceDustCover;
    private void DefaultWeaponForceDustcover() => AllWeaponForceDustcover = false;

    /// <summary>
    /// The property name and the config field differ; this property writes ForceScopeSlot.
    /// </summary>
    private bool AllWeaponForceOpticalDevice
    {
        get => ModConfig.Config.GeneralConfig.ForceScopeSlot;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.ForceScopeSlot, nameof(AllWeaponForceOpticalDevice));
            ModConfig.Config.GeneralConfig.ForceScopeSlot = value;
        }
    }

    private void UndoWeaponForceOpticalDevice() => AllWeaponForceOpticalDevice = ModConfig.OriginalConfig.GeneralConfig.ForceScopeSlot;
    private void DefaultWeaponForceOpticalDevice() => AllWeaponForceOpticalDevice = false;

    private bool AllWeaponForceMuzzleChildren
    {
        get => ModConfig.Config.GeneralConfig.ForceChildrenMuzzle;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.ForceChildrenMuzzle, nameof(AllWeaponForceMuzzleChildren));
            ModConfig.Config.GeneralConfig.ForceChildrenMuzzle = value;
        }
    }

    private void UndoWeaponForceMuzzleChildren() => AllWeaponForceMuzzleChildren = ModConfig.OriginalConfig.GeneralConfig.ForceChildrenMuzzle;
    private void DefaultWeaponForceMuzzleChildren() => AllWeaponForceMuzzleChildren = false;

    /// <summary>
    /// Switch for the per-tier muzzle chances below; their setters do not check it, so the tier
    /// values can be edited while it is off.
    /// </summary>
    private bool AllWeaponOverrideMuzzleChanceEnabled
    {
        get => ModConfig.Config.GeneralConfig.ForceMuzzle;
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.ForceMuzzle, nameof(AllWeaponOverrideMuzzleChanceEnabled));
            ModConfig.Config.GeneralConfig.ForceMuzzle = value;
        }
    }

    /// <summary>
    /// Tier 1 maps to position 0 of MuzzleChance, and Tiers 2 to 4 map to positions 1 to 3. Each
    /// property writes one entry in place, so the live collection object is kept and only that
    /// entry changes.
    /// </summary>
    private int AllWeaponOverrideMuzzleChanceValueTier1
    {
        get => ModConfig.Config.GeneralConfig.MuzzleChance[0];
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.MuzzleChance[0], nameof(AllWeaponOverrideMuzzleChanceValueTier1));
            ModConfig.Config.GeneralConfig.MuzzleChance[0] = value;
        }
    }
    /// <summary>
    /// Same pattern as Tier 1 at position 1; UpdateView receives the saved entry at the same
    /// position.
    /// </summary>
    private int AllWeaponOverrideMuzzleChanceValueTier2
    {
        get => ModConfig.Config.GeneralConfig.MuzzleChance[1];
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.MuzzleChance[1], nameof(AllWeaponOverrideMuzzleChanceValueTier2));
            ModConfig.Config.GeneralConfig.MuzzleChance[1] = value;
        }
    }
    /// <summary>
    /// Position 2 of MuzzleChance, compared against the saved entry at position 2.
    /// </summary>
    private int AllWeaponOverrideMuzzleChanceValueTier3
    {
        get => ModConfig.Config.GeneralConfig.MuzzleChance[2];
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.MuzzleChance[2], nameof(AllWeaponOverrideMuzzleChanceValueTier3));
            ModConfig.Config.GeneralConfig.MuzzleChance[2] = value;
        }
    }
    /// <summary>
    /// Position 3 of MuzzleChance, the last of the four tiers exposed here.
    /// </summary>
    private int AllWeaponOverrideMuzzleChanceValueTier4
    {
        get => ModConfig.Config.GeneralConfig.MuzzleChance[3];
        set
        {
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.MuzzleChance[3], nameof(AllWeaponOverrideMuzzleChanceValueTier4));
            ModConfig.Config.GeneralConfig.MuzzleChance[3] = value;
        }
    }
}
