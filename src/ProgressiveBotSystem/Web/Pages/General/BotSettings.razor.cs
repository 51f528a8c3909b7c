/*
 * Builds the bot settings page in C# render-tree code rather than Razor markup, placing five
 * expandable panels of switches, sliders, multi-selects and numeric fields inside a MudBlazor
 * grid. Each control reads a setting property of this partial class and writes it back through a
 * ValueChanged callback created with this component as receiver, so each edit re-renders the page
 * and dependent controls update their disabled state. Pending-change highlighting comes from the
 * shared MainLayout.pendingChanges set, looked up by property-name strings in IsPending. The small
 * Add* helpers each wrap their output in a render-tree region, so every control can number its own
 * frames from zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using ProgressiveBotSystem.Web.Components;
using ProgressiveBotSystem.Web.Shared;
namespace ProgressiveBotSystem.Web.Pages.General;

[Route("/progressivebotsystem/botsettings")]
[Layout(typeof(ProgressiveBotSystem.Web.Shared.MainLayout))]
public partial class BotSettings : ComponentBase
{
    /// <summary>
    /// Overrides the generated renderer; the nesting is MudMainContent, then MudContainer, then
    /// MudExpansionPanels holding the five panels, each built lazily by a RenderFragment when
    /// MudBlazor renders its child content.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudMainContent>(0);
        // The lambda is not run here; it becomes the ChildContent fragment and is invoked when
        // MudMainContent renders its children, using the builder it is given.
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(main =>
        {
            main.OpenComponent<MudContainer>(0);
            main.AddComponentParameter(1, "Class", "mb-20");
            main.AddAttribute(2, "ChildContent", (RenderFragment)(container =>
            {
                container.OpenComponent<MudExpansionPanels>(0);
                // MultiExpansion lets several panels stay open at once, which matches AddPanel
                // starting every panel expanded.
                container.AddComponentParameter(1, "MultiExpansion", true);
                container.AddAttribute(2, "ChildContent", (RenderFragment)(panels =>
                {
                    // Each Build*Panel method group converts to a RenderFragment because its
                    // signature takes a single RenderTreeBuilder; the outer sequence numbers 0 to
                    // 4 keep the panels distinct for diffing.
                    AddPanel(panels, 0, "Normalization of AI", BuildNormalizationPanel);
                    AddPanel(panels, 1, "Player Scav Settings", BuildPlayerScavPanel);
                    AddPanel(panels, 2, "Map Weapon Selection Weighting", BuildMapWeightingPanel);
                    AddPanel(panels, 3, "Weapon & Armour Configurations", BuildWeaponArmourPanel);
                    AddPanel(panels, 4, "Additional Options", BuildAdditionalOptionsPanel);
                }));
                container.CloseComponent();
            }));
            main.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Lays out the master health-normalization switch, one switch-plus-slider per body part, an
    /// excluded-bots selector with its own undo/default buttons, and the skills-normalization
    /// switch; all body-part controls depend on AllNormalizeHealthEnable inside AddHealthSlider.
    /// </summary>
    private void BuildNormalizationPanel(RenderTreeBuilder builder)
    {
        // The switch's own value doubles as its non-default flag, so the default state of
        // normalization is off; turning it on shows the Default button.
        AddSwitchWarning(builder, 0, "Normalize Bot Health",
            "Normalizes bot health. Applies to all bots unless excluded below.",
            "This applies to all bots, including bots disabled in APBS unless excluded.",
            IsPending("AllNormalizeHealthEnable"), AllNormalizeHealthEnable,
            UndoNormalizeHealthEnable, DefaultNormalizeHealthEnable,
            AllNormalizeHealthEnable, value => AllNormalizeHealthEnable = value);

        // The 35 here is the default health that AddHealthSlider compares against; the Head slider
        // counts as non-default when its value differs from 35 or when the part is switched off.
        AddHealthSlider(builder, 1, "Chest Head",
            "Health of Head. Your head is attached to your chest. So it's your chest head.",
            AllNormalizeHealthHeadEnable, value => AllNormalizeHealthHeadEnable = value,
            AllNormalizeHealthHead, value => AllNormalizeHealthHead = value, 35,
            IsPending("AllNormalizeHealthHeadEnable", "AllNormalizeHealthHead"),
            UndoNormalizeHealthHead, DefaultNormalizeHealthHead);

        AddHealthSlider(builder, 2, "Chest Health",
            "Health of Chest. Toggle switch to enable or disable this body part.",
            AllNormalizeHealthChestEnable, value => AllNormalizeHealthChestEnable = value,
            AllNormalizeHealthChest, value => AllNormalizeHealthChest = value, 85,
            IsPending("AllNormalizeHealthChestEnable", "AllNormalizeHealthChest"),
            UndoNormalizeHealthChest, DefaultNormalizeHealthChest);

        // The order of keys passed to IsPending does not matter, because it reports pending when
        // any one key is found in the shared set.
        AddHealthSlider(builder, 3, "Stomach Health",
            "Health of Stomach. Toggle switch to enable or disable this body part.",
            AllNormalizeHealthStomachEnable, value => AllNormalizeHealthStomachEnable = value,
            AllNormalizeHealthStomach, value => AllNormalizeHealthStomach = value, 70,
            IsPending("AllNormalizeHealthStomach", "AllNormalizeHealthStomachEnable"),
            UndoNormalizeHealthStomach, DefaultNormalizeHealthStomach);

        AddHealthSlider(builder, 4, "Left Arm Health",
            "Health of Left Arm. Toggle switch to enable or disable this body part.",
            AllNormalizeHealthLeftArmEnable, value => AllNormalizeHealthLeftArmEnable = value,
            AllNormalizeHealthLeftArm, value => AllNormalizeHealthLeftArm = value, 60,
            IsPending("AllNormalizeHealthLeftArm", "AllNormalizeHealthLeftArmEnable"),
            UndoNormalizeHealthLeftArm, DefaultNormalizeHealthLeftArm);

        AddHealthSlider(builder, 5, "Right Arm Health",
            "Health of Right Arm. Toggle switch to enable or disable this body part.",
            AllNormalizeHealthRightArmEnable, value => AllNormalizeHealthRightArmEnable = value,
            AllNormalizeHealthRightArm, value => AllNormalizeHealthRightArm = value, 60,
            IsPending("AllNormalizeHealthRightArm", "AllNormalizeHealthRightArmEnable"),
            UndoNormalizeHealthRightArm, DefaultNormalizeHealthRightArm);

        AddHealthSlider(builder, 6, "Left Leg Health",
            "Health of Left Leg. Toggle switch to enable or disable this body part.",
            AllNormalizeHealthLeftLegEnable, value => AllNormalizeHealthLeftLegEnable = value,
            AllNormalizeHealthLeftLeg, value => AllNormalizeHealthLeftLeg = value, 65,
            IsPending("AllNormalizeHealthLeftLeg", "AllNormalizeHealthLeftLegEnable"),
            UndoNormalizeHealthLeftLeg, DefaultNormalizeHealthLeftLeg);

        AddHealthSlider(builder, 7, "Right Leg Health",
            "Health of Right Leg. Toggle switch to enable or disable this body part.",
            AllNormalizeHealthRightLegEnable, value => AllNormalizeHealthRightLegEnable = value,
            AllNormalizeHealthRightLeg, value => AllNormalizeHealthRightLeg = value, 65,
            IsPending("AllNormalizeHealthRightLeg", "AllNormalizeHealthRightLegEnable"),
            UndoNormalizeHealthRightLeg, DefaultNormalizeHealthRightLeg);

        // An empty two-column item that indents the row, so spacer 2 plus select 9 plus buttons 1
        // fill the twelve-column MudGrid row.
        AddItem(builder, 8, 2, null);
        // The selector is disabled while health normalization is off, so exclusions can only be
        // edited when they would take effect; the options come from _botNames.
        AddNameSelect(builder, 9, "Excluded Bots", AllNormalizeHealthExcludedBots,
            OnExcludedBotsValueChanged, !AllNormalizeHealthEnable, _botNames);
        // A non-empty exclusion list counts as non-default, so the default is no excluded bots;
        // Undo wins over Default when both apply.
        AddUndoDefaultButtons(builder, 10, IsPending("AllNormalizeHealthExcludedBots"),
            AllNormalizeHealthExcludedBots.Count > 0,
            UndoNormalizeHealthExcludedBots, DefaultNormalizeHealthExcludedBots);

        // Like the health switch, the value is also the non-default flag, so skills normalization
        // defaults to off.
        AddSwitchWarning(builder, 11, "Normalize Bot Skills",
            "Normalizes bot skills. Applies to all non-PMC bots. Will set most skills to level 1. Primarily used to get rid of instant reload/silent footsteps.",
            "This applies to all bots, including bots disabled in APBS.",
            IsPending("AllNormalizeSkillsEnable"), AllNormalizeSkillsEnable,
            UndoNormalizeSkillsEnable, DefaultNormalizeSkillsEnable,
            AllNormalizeSkillsEnable, value => AllNormalizeSkillsEnable = value);
    }

    /// <summary>
    /// Groups the player scav switches, the boss chance slider and the allowed-bosses selector; the
    /// chance slider and the selector are disabled whenever boss regeneration is off.
    /// </summary>
    private void BuildPlayerScavPanel(RenderTreeBuilder builder)
    {
        // PscavEnable is passed as both the value and the non-default flag, so the default is
        // disabled; the same pattern holds for the three plain switches below.
        AddSwitchWarning(builder, 0, "Player Scav Options",
            "Enabling allows you to adjust player scav configs.",
            "These settings drastically change progression by altering your player scav.",
            IsPending("PscavEnable"), PscavEnable,
            UndoPlayerScavEnable, DefaultPlayerScavEnable,
            PscavEnable, value => PscavEnable = value);

        AddSwitch(builder, 1, "Use Pmc Skills",
            "Enabling will generate your scav with your Pmc skill values.",
            IsPending("PscavEnablePmcSkills"), PscavEnablePmcSkills,
            UndoPlayerScavPmcSkills, DefaultPlayerScavPmcSkills,
            PscavEnablePmcSkills, value => PscavEnablePmcSkills = value);

        AddSwitch(builder, 2, "Pmc Skill Writeback",
            "Enabling will write back your skill gains during a Scav raid back to your Pmc.",
            IsPending("PscavEnablePmcSkillWriteback"), PscavEnablePmcSkillWriteback,
            UndoPlayerScavPmcSkillWriteback, DefaultPlayerScavPmcSkillWriteback,
            PscavEnablePmcSkillWriteback, value => PscavEnablePmcSkillWriteback = value);

        // Pending is checked on both the switch key and the chance key, so changing only the child
        // slider still marks this switch as having pending changes.
        AddSwitchWarning(builder, 3, "Scav as Boss",
            "Enabling allows your player scav to regenerate as a boss based on configured chance, does not use boss skills.",
            "Yes, this is super strong as you'll always have good ammo and gear.",
            IsPending("PscavEnableBossRegeneration", "PscavBossRegenerationChance"), PscavEnableBossRegeneration,
            UndoPlayerScavBossEnable, DefaultPlayerScavBossEnable,
            PscavEnableBossRegeneration, value => PscavEnableBossRegeneration = value);

        // Chance is bounded to 1 through 100 and has no undo/default buttons of its own; those
        // live on the parent switch whose pending check includes this key.
        AddChildSlider(builder, 4, "Chance", "Chance of your player scav generating as a boss.",
            1, 100, !PscavEnableBossRegeneration,
            PscavBossRegenerationChance, value => PscavBossRegenerationChance = value);

        AddSwitch(builder, 5, "Use Boss Health Values",
            "Enabling will use the bosses limb health values, if disabled will use your Pmcs limb health values.",
            IsPending("PscavEnableBossHealthValues"), PscavEnableBossHealthValues,
            UndoPlayerScavBossHealthValues, DefaultPlayerScavBossHealthValues,
            PscavEnableBossHealthValues, value => PscavEnableBossHealthValues = value);

        // Same spacer, selector and button layout as the excluded-bots row, adding up to the full
        // twelve grid columns.
        AddItem(builder, 6, 2, null);
        AddNameSelect(builder, 7, "Allowed Bosses", PscavBossRegenerationAllowedBosses,
            OnAllowedBossValueChanged, !PscavEnableBossRegeneration, _bossNames);
        // An empty allowed-bosses list counts as the default; any selection shows the Default
        // button unless Undo is showing instead.
        AddUndoDefaultButtons(builder, 8, IsPending("PscavBossRegenerationAllowedBosses"),
            PscavBossRegenerationAllowedBosses.Count > 0,
            UndoPlayerScavBossAllowedBosses, DefaultPlayerScavBossAllowedBosses);
    }

    /// <summary>
    /// Emits one weighting control per map with its default long and short weights; the label is
    /// what the user sees, while the map key builds the pending-change property names.
    /// </summary>
    private void BuildMapWeightingPanel(RenderTreeBuilder builder)
    {
        // Each default pair here sums to 100, for example Customs 20 long and 80 short.
        AddRangeWeighting(builder, 0, "Customs", "Customs",
            MapRangeWeightingCustomsLong, value => MapRangeWeightingCustomsLong = value,
            MapRangeWeightingCustomsShort, value => MapRangeWeightingCustomsShort = value,
            20d, 80d, UndoCustomsWeaponRangeWeights, DefaultCustomsWeaponRangeWeights);

        AddRangeWeighting(builder, 1, "Reserve", "Reserve",
            MapRangeWeightingReserveLong, value => MapRangeWeightingReserveLong = value,
            MapRangeWeightingReserveShort, value => MapRangeWeightingReserveShort = value,
            20d, 80d, UndoReserveWeaponRangeWeights, DefaultReserveWeaponRangeWeights);

        AddRangeWeighting(builder, 2, "Labs", "Labs",
            MapRangeWeightingLabsLong, value => MapRangeWeightingLabsLong = value,
            MapRangeWeightingLabsShort, value => MapRangeWeightingLabsShort = value,
            10d, 90d, UndoLabsWeaponRangeWeights, DefaultLabsWeaponRangeWeights);

        // The map key drops the space, so pending changes are looked up as
        // MapRangeWeightingFactoryNightLong and MapRangeWeightingFactoryNightShort.
        AddRangeWeighting(builder, 3, "Factory Night", "FactoryNight",
            MapRangeWeightingFactoryNightLong, value => MapRangeWeightingFactoryNightLong = value,
            MapRangeWeightingFactoryNightShort, value => MapRangeWeightingFactoryNightShort = value,
            5d, 95d, UndoFactoryNightWeaponRangeWeights, DefaultFactoryNightWeaponRangeWeights);

        AddRangeWeighting(builder, 4, "Factory Day", "FactoryDay",
            MapRangeWeightingFactoryDayLong, value => MapRangeWeightingFactoryDayLong = value,
            MapRangeWeightingFactoryDayShort, value => MapRangeWeightingFactoryDayShort = value,
            5d, 95d, UndoFactoryDayWeaponRangeWeights, DefaultFactoryDayWeaponRangeWeights);

        AddRangeWeighting(builder, 5, "Interchange", "Interchange",
            MapRangeWeightingInterchangeLong, value => MapRangeWeightingInterchangeLong = value,
            MapRangeWeightingInterchangeShort, value => MapRangeWeightingInterchangeShort = value,
            20d, 80d, UndoInterchangeWeaponRangeWeights, DefaultInterchangeWeaponRangeWeights);

        // The label and key differ here: the control reads Ground Zero while pending keys are
        // built from Sandbox, so renaming either string independently would break highlighting.
        AddRangeWeighting(builder, 6, "Ground Zero", "Sandbox",
            MapRangeWeightingSandboxLong, value => MapRangeWeightingSandboxLong = value,
            MapRangeWeightingSandboxShort, value => MapRangeWeightingSandboxShort = value,
            15d, 85d, UndoSandboxWeaponRangeWeights, DefaultSandboxWeaponRangeWeights);

        AddRangeWeighting(builder, 7, "Ground Zero (21+)", "SandboxHigh",
            MapRangeWeightingSandboxHighLong, value => MapRangeWeightingSandboxHighLong = value,
            MapRangeWeightingSandboxHighShort, value => MapRangeWeightingSandboxHighShort = value,
            15d, 85d, UndoSandboxHighWeaponRangeWeights, DefaultSandboxHighWeaponRangeWeights);

        // Woods is the only map whose default long weight exceeds its short weight, 60 against 40.
        AddRangeWeighting(builder, 8, "Woods", "Woods",
            MapRangeWeightingWoodsLong, value => MapRangeWeightingWoodsLong = value,
            MapRangeWeightingWoodsShort, value => MapRangeWeightingWoodsShort = value,
            60d, 40d, UndoWoodsWeaponRangeWeights, DefaultWoodsWeaponRangeWeights);

        AddRangeWeighting(builder, 9, "Shoreline", "Shoreline",
            MapRangeWeightingShorelineLong, value => MapRangeWeightingShorelineLong = value,
            MapRangeWeightingShorelineShort, value => MapRangeWeightingShorelineShort = value,
            50d, 50d, UndoShorelineWeaponRangeWeights, DefaultShorelineWeaponRangeWeights);

        AddRangeWeighting(builder, 10, "Lighthouse", "Lighthouse",
            MapRangeWeightingLighthouseLong, value => MapRangeWeightingLighthouseLong = value,
            MapRangeWeightingLighthouseShort, value => MapRangeWeightingLighthouseShort = value,
            30d, 70d, UndoLighthouseWeaponRangeWeights, DefaultLighthouseWeaponRangeWeights);

        AddRangeWeighting(builder, 11, "TarkovStreets", "TarkovStreets",
            MapRangeWeightingTarkovStreetsLong, value => MapRangeWeightingTarkovStreetsLong = value,
            MapRangeWeightingTarkovStreetsShort, value => MapRangeWeightingTarkovStreetsShort = value,
            20d, 80d, UndoTarkovStreetsWeaponRangeWeights, DefaultTarkovStreetsWeaponRangeWeights);

        AddRangeWeighting(builder, 12, "Labyrinth", "Labyrinth",
            MapRangeWeightingLabyrinthLong, value => MapRangeWeightingLabyrinthLong = value,
            MapRangeWeightingLabyrinthShort, value => MapRangeWeightingLabyrinthShort = value,
            5d, 95d, UndoLabyrinthWeaponRangeWeights, DefaultLabyrinthWeaponRangeWeights);
    }

    /// <summary>
    /// Weapon and armour switches with child sliders and a row of per-tier muzzle fields; each
    /// child control is disabled whenever its parent switch is off.
    /// </summary>
    private void BuildWeaponArmourPanel(RenderTreeBuilder builder)
    {
        // The flag is inverted here, so this switch counts as non-default when it is off, meaning
        // per-category rolls are on by default.
        AddSwitch(builder, 0, "Per Weapon Category Attachment Chances",
            "Allows bots to use different chances for each slot, depending on the category of weapon they have selected.",
            IsPending("AllPerWeaponAttachmentRolls"), !AllPerWeaponAttachmentRolls,
            UndoPerWeaponAttachmentRolls, DefaultPerWeaponAttachmentRolls,
            AllPerWeaponAttachmentRolls, value => AllPerWeaponAttachmentRolls = value);

        // Non-default when the limit is off or the count differs from 2, so the default is enabled
        // with a count of 2; for example enabled with 3 still shows Default.
        AddSwitch(builder, 1, "Large Capacity Magazine Limit",
            "Limits the amount of large capacity (36 rounds or higher) magazines a bot can spawn with (per weapon).",
            IsPending("AllWeaponLargeCapacityMagazineLimitEnabled", "AllWeaponLargeCapacityMagazineCount"),
            !AllWeaponLargeCapacityMagazineLimitEnabled || AllWeaponLargeCapacityMagazineCount != 2,
            UndoLargeCapacityMagazineLimit, DefaultLargeCapacityMagazineLimit,
            AllWeaponLargeCapacityMagazineLimitEnabled, value => AllWeaponLargeCapacityMagazineLimitEnabled = value);

        // The count slider is limited to 1 through 4 and greys out when the limit switch is off.
        AddChildSlider(builder, 2, "Large Capacity Magazines Count",
            "This is the count for the limit on the number of large capacity magazines a bot can have, individually, for each weapon.",
            1, 4, !AllWeaponLargeCapacityMagazineLimitEnabled,
            AllWeaponLargeCapacityMagazineCount, value => AllWeaponLargeCapacityMagazineCount = value);

        // Built inline rather than through a helper because it uses MudSliderDisabledTT, which
        // carries its own undo and default buttons; the region keeps its inner numbering 0 to 10
        // apart from the sibling controls.
        builder.OpenRegion(3);
        builder.OpenComponent<MudSliderDisabledTT>(0);
        builder.AddComponentParameter(1, "Label", "Buttpad Chance");
        builder.AddComponentParameter(2, "TooltipText", "This is the chance that bot weapons, that have a stock with an available buttpad have one.");
        builder.AddComponentParameter(3, "Min", 1);
        builder.AddComponentParameter(4, "Max", 100);
        builder.AddComponentParameter(5, "HasPendingChanges", IsPending("AllWeaponButtpadChance"));
        // 50 is the default buttpad chance; any other value shows the Default button.
        builder.AddComponentParameter(6, "IsNonDefault", AllWeaponButtpadChance != 50);
        builder.AddComponentParameter(7, "OnUndo", EventCallback.Factory.Create(this, UndoWeaponButtpadChance));
        builder.AddComponentParameter(8, "OnDefault", EventCallback.Factory.Create(this, DefaultWeaponButtpadChance));
        builder.AddComponentParameter(9, "Value", AllWeaponButtpadChance);
        // The explicit int type argument lets the lambda bind to EventCallback<int>, matching the
        // slider's int value.
        builder.AddComponentParameter(10, "ValueChanged", EventCallback.Factory.Create<int>(this, value => AllWeaponButtpadChance = value));
        builder.CloseComponent();
        builder.CloseRegion();

        AddSwitch(builder, 4, "Force Stock",
            "Forces bots to use a stock if their weapon allows it.",
            IsPending("AllWeaponForceStock"), AllWeaponForceStock,
            UndoWeaponForceStock, DefaultWeaponForceStock,
            AllWeaponForceStock, value => AllWeaponForceStock = value);

        AddSwitch(builder, 5, "Force Dust Cover",
            "Forces bots to use a dust cover if their weapon allows it.",
            IsPending("AllWeaponForceDustcover"), AllWeaponForceDustcover,
            UndoWeaponForceDustcover, DefaultWeaponForceDustcover,
            AllWeaponForceDustcover, value => AllWeaponForceDustcover = value);

        AddSwitchWarning(builder, 6, "Force Optical Devices",
            "Forces bots to use an optic if their weapon allows it.",
            "Due to BSG - this may also caused unwanted tactical attachments.",
            IsPending("AllWeaponForceOpticalDevice"), AllWeaponForceOpticalDevice,
            UndoWeaponForceOpticalDevice, DefaultWeaponForceOpticalDevice,
            AllWeaponForceOpticalDevice, value => AllWeaponForceOpticalDevice = value);

        AddSwitch(builder, 7, "Force Muzzle Children Attachments",
            "If a muzzle is selected for their weapon, this will force it to have it's children attachments (muzzle device -> suppressor).",
            IsPending("AllWeaponForceMuzzleChildren"), AllWeaponForceMuzzleChildren,
            UndoWeaponForceMuzzleChildren, DefaultWeaponForceMuzzleChildren,
            AllWeaponForceMuzzleChildren, value => AllWeaponForceMuzzleChildren = value);

        // Pending if the enable flag or any of the seven tier keys is pending; non-default if
        // enabled or if the tier values differ in any position from 10, 25, 40, 55, 65, 75, 75,
        // since SequenceEqual compares order and length.
        AddSwitch(builder, 8, "Override Muzzle Chances",
            "Override default database and preset chances of having a muzzle, if their weapon allows it.",
            IsPending("AllWeaponOverrideMuzzleChanceEnabled",
                "AllWeaponOverrideMuzzleChanceValueTier1", "AllWeaponOverrideMuzzleChanceValueTier2",
                "AllWeaponOverrideMuzzleChanceValueTier3", "AllWeaponOverrideMuzzleChanceValueTier4",
                "AllWeaponOverrideMuzzleChanceValueTier5", "AllWeaponOverrideMuzzleChanceValueTier6",
                "AllWeaponOverrideMuzzleChanceValueTier7"),
            AllWeaponOverrideMuzzleChanceEnabled ||
            !AllWeaponOverrideMuzzleChanceValues.SequenceEqual([10, 25, 40, 55, 65, 75, 75]),
            UndoWeaponOverrideMuzzleChances, DefaultWeaponOverrideMuzzleChances,
            AllWeaponOverrideMuzzleChanceEnabled, value => AllWeaponOverrideMuzzleChanceEnabled = value);

        // The muzzle row splits as spacer 2, label 3 and fields 7, totalling twelve grid columns.
        AddItem(builder, 9, 2, null);
        AddItem(builder, 10, 3, item => AddTooltipLabel(item, 0,
            "Chance of weapon having a muzzle device, configurable per tier, if their weapon allows it.",
            "Muzzle Chance"));
        // The negative top margin pulls the tier fields up beside the label; all seven fields
        // share one flex row inside the paper.
        AddItem(builder, 11, 7, item => AddPaper(item, 0, "d-flex align-start mud-width-full", "margin-top: -20px;", paper =>
        {
            AddMuzzleChanceField(paper, 0, "Tier 1", AllWeaponOverrideMuzzleChanceValueTier1, value => AllWeaponOverrideMuzzleChanceValueTier1 = value);
            AddMuzzleChanceField(paper, 1, "Tier 2", AllWeaponOverrideMuzzleChanceValueTier2, value => AllWeaponOverrideMuzzleChanceValueTier2 = value);
            AddMuzzleChanceField(paper, 2, "Tier 3", AllWeaponOverrideMuzzleChanceValueTier3, value => AllWeaponOverrideMuzzleChanceValueTier3 = value);
            AddMuzzleChanceField(paper, 3, "Tier 4", AllWeaponOverrideMuzzleChanceValueTier4, value => AllWeaponOverrideMuzzleChanceValueTier4 = value);
            AddMuzzleChanceField(paper, 4, "Tier 5", AllWeaponOverrideMuzzleChanceValueTier5, value => AllWeaponOverrideMuzzleChanceValueTier5 = value);
            AddMuzzleChanceField(paper, 5, "Tier 6", AllWeaponOverrideMuzzleChanceValueTier6, value => AllWeaponOverrideMuzzleChanceValueTier6 = value);
            AddMuzzleChanceField(paper, 6, "Tier 7", AllWeaponOverrideMuzzleChanceValueTier7, value => AllWeaponOverrideMuzzleChanceValueTier7 = value);
        }));

        // Non-default unless enabled with an optic limit of 2 and a tactical limit of 1; for
        // example enabled with optics 3 counts as non-default.
        AddSwitch(builder, 12, "Enforce Weapon Attachment Limits",
            "Limits weapons to specified number of optics & tactical devices listed below.",
            IsPending("AllWeaponAttachmentLimitEnabled", "AllWeaponAttachmentOpticalLimit", "AllWeaponAttachmentTacticalLimit"),
            !AllWeaponAttachmentLimitEnabled || AllWeaponAttachmentOpticalLimit != 2 || AllWeaponAttachmentTacticalLimit != 1,
            UndoWeaponAttachmentLimits, DefaultWeaponAttachmentLimits,
            AllWeaponAttachmentLimitEnabled, value => AllWeaponAttachmentLimitEnabled = value);

        // Both limit sliders span 1 through 5 and share the parent switch as their disabled
        // condition.
        AddChildSlider(builder, 13, "Optical Device Limit", "Limit to number of optics on weapons.",
            1, 5, !AllWeaponAttachmentLimitEnabled,
            AllWeaponAttachmentOpticalLimit, value => AllWeaponAttachmentOpticalLimit = value);

        AddChildSlider(builder, 14, "Tactical Device Limit", "Limit to number of tactical devices on weapons.",
            1, 5, !AllWeaponAttachmentLimitEnabled,
            AllWeaponAttachmentTacticalLimit, value => AllWeaponAttachmentTacticalLimit = value);
    }

    /// <summary>
    /// Tier-mode switches, the T-7 thermal switch with its start-tier slider, a divider, and the
    /// plate-chance override with one row per bot group.
    /// </summary>
    private void BuildAdditionalOptionsPanel(RenderTreeBuilder builder)
    {
        // Only Chads, Tarkov and Chill, and Blicky Mode each default to off, since their values
        // are their non-default flags.
        AddSwitchWarning(builder, 0, "Only Chads", "All bots are chads.",
            "If both Only Chads and Tarkov & Chill are enabled, bots will randomly choose anything from Tier1 to 7.",
            IsPending("AllOnlyChadsEnabled"), AllOnlyChadsEnabled,
            UndoOnlyChads, DefaultOnlyChads,
            AllOnlyChadsEnabled, value => AllOnlyChadsEnabled = value);

        AddSwitchWarning(builder, 1, "Tarkov & Chill",
            "All bots are broke and use low end weapons and equipment. (Bosses & Guards are still dangerzone)",
            "If both Only Chads and Tarkov & Chill are enabled, bots will randomly choose anything from Tier1 to 7.",
            IsPending("AllTarkovAndChillEnabled"), AllTarkovAndChillEnabled,
            UndoTarkovAndChill, DefaultTarkovAndChill,
            AllTarkovAndChillEnabled, value => AllTarkovAndChillEnabled = value);

        AddSwitchWarning(builder, 2, "Blicky Mode",
            "All bots use Blicky's and wear specified faction specific gear. Blicky Gang Wars.",
            "If either Only Chads and Tarkov & Chill are enabled, this does nothing.",
            IsPending("AllBlickyModeEnabled"), AllBlickyModeEnabled,
            UndoBlickyMode, DefaultBlickyMode,
            AllBlickyModeEnabled, value => AllBlickyModeEnabled = value);

        // Non-default when enabled or when the start tier is not 6, so the default is disabled
        // with tier 6.
        AddSwitch(builder, 3, "Allow T-7 Thermal Goggles",
            "Allows bots to spawn with T-7 Thermal Goggles.",
            IsPending("AllEquipmentT7ThermalEnabled", "AllEquipmentT7ThermalStartTier"),
            AllEquipmentT7ThermalEnabled || AllEquipmentT7ThermalStartTier != 6,
            UndoT7Thermal, DefaultT7Thermal,
            AllEquipmentT7ThermalEnabled, value => AllEquipmentT7ThermalEnabled = value);

        // The tier slider spans 1 through 7 and is editable only while the thermal switch is on.
        AddChildSlider(builder, 4, "Tier Appearance Level", "Tier that T7 Thermal Goggles may start appearing on bots.",
            1, 7, !AllEquipmentT7ThermalEnabled,
            AllEquipmentT7ThermalStartTier, value => AllEquipmentT7ThermalStartTier = value);

        // Added directly to the panel grid without a region, so its sequence numbers 5 to 7 must
        // not clash with the surrounding helper calls.
        builder.OpenComponent<MudDivider>(5);
        builder.AddComponentParameter(6, "DividerType", DividerType.FullWidth);
        builder.AddComponentParameter(7, "Class", "my-3");
        builder.CloseComponent();

        // Spacer 1, label 4, switch 6 and Default button 1 make the twelve-column plate override
        // header row.
        AddItem(builder, 8, 1, null);
        AddItem(builder, 9, 4, item => AddPaper(item, 0, "d-flex align-center mud-width-full ma-1", null, paper =>
            AddTooltipLabel(paper, 0,
                "Override default database and preset chances of having a plates, if their armour allows it.",
                "Override Plate Chances")));
        AddItem(builder, 10, 6, item => AddPaper(item, 0, "d-flex align-center mud-width-full", null, paper =>
        {
            paper.OpenComponent<MudSwitch<bool>>(0);
            paper.AddComponentParameter(1, "Color", Color.Tertiary);
            paper.AddComponentParameter(2, "UncheckedColor", Color.Default);
            paper.AddComponentParameter(3, "LabelPlacement", Placement.Top);
            paper.AddComponentParameter(4, "Value", AllPlateChanceEnabled);
            paper.AddComponentParameter(5, "ValueChanged", EventCallback.Factory.Create<bool>(this, value => AllPlateChanceEnabled = value));
            // The switch's content renders the boolean itself as text, so it shows True or False
            // under the control.
            paper.AddAttribute(6, "ChildContent", (RenderFragment)(content => content.AddContent(0, AllPlateChanceEnabled)));
            paper.CloseComponent();
        }));
        // This Default button is always shown and calls ResetCustomPlateChances directly, unlike
        // the Undo/Default pairs elsewhere that depend on pending and non-default checks and the
        // layout toggles.
        AddItem(builder, 11, 1, item => AddButton(item, 0, ResetCustomPlateChances, Color.Dark, "Default"));

        // Each row gets its List<int> by reference, so the component works on the same list
        // instance the page holds; all rows are disabled while the override switch is off.
        AddPlateChanceRow(builder, 12, "PMC Main Plate Chances", "Sets PMC front/back plate chances per tier.", PmcMainPlateChance);
        AddPlateChanceRow(builder, 13, "PMC Side Plate Chances", "Sets PMC left/right plate chances per tier.", PmcSidePlateChance);
        AddPlateChanceRow(builder, 14, "Scav Main Plate Chances", "Sets Scav front/back plate chances per tier.", ScavMainPlateChance);
        AddPlateChanceRow(builder, 15, "Scav Side Plate Chances", "Sets Scav left/right plate chances per tier.", ScavSidePlateChance);
        AddPlateChanceRow(builder, 16, "Boss Main Plate Chances", "Sets Boss front/back plate chances per tier.", BossMainPlateChance);
        AddPlateChanceRow(builder, 17, "Boss Side Plate Chances", "Sets Boss left/right plate chances per tier.", BossSidePlateChance);
        AddPlateChanceRow(builder, 18, "Guard Main Plate Chances", "Sets Guard front/back plate chances per tier.", FollowerMainPlateChance);
        AddPlateChanceRow(builder, 19, "Guard Side Plate Chances", "Sets Guard left/right plate chances per tier.", FollowerSidePlateChance);
        AddPlateChanceRow(builder, 20, "Special Main Plate Chances", "Sets Raider, Rogue, Bloodhound, and Cultists front/back plate chances per tier.", SpecialMainPlateChance);
        AddPlateChanceRow(builder, 21, "Special Side Plate Chances", "Sets Raider, Rogue, Bloodhound, and Cultists left/right plate chances per tier.", SpecialSidePlateChance);
    }

    /// <summary>
    /// Settings are tracked as pending by their property names as strings, so a renamed property
    /// must also be renamed here or its highlight silently stops working.
    /// </summary>
    private static bool IsPending(params string[] keys)
    {
        // Returns true if any key is present; for example keys "A" and "B" with only "B" in the
        // set gives true, and no keys at all gives false.
        return keys.Any(key => MainLayout.pendingChanges.Contains(key));
    }

    /// <summary>
    /// Wraps a panel body in an expanded MudExpansionPanel whose content is a MudGrid, so every
    /// control built by the Build*Panel methods sits directly in grid rows.
    /// </summary>
    private static void AddPanel(RenderTreeBuilder builder, int sequence, string text, RenderFragment content)
    {
        // Opening a region gives this call its own sequence-number scope, which is why every
        // helper can restart its frames at 0 without colliding with siblings.
        builder.OpenRegion(sequence);
        builder.OpenComponent<MudExpansionPanel>(0);
        builder.AddComponentParameter(1, "Class", "mud-expansion-panels-borders ma-3 pa-5");
        builder.AddComponentParameter(2, "Text", text);
        builder.AddComponentParameter(3, "Expanded", true);
        builder.AddAttribute(4, "ChildContent", (RenderFragment)(panel =>
        {
            panel.OpenComponent<MudGrid>(0);
            panel.AddAttribute(1, "ChildContent", content);
            panel.CloseComponent();
        }));
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// Places content in a grid cell of width xs out of MudGrid's twelve columns; passing null
    /// makes an empty spacer cell used to align rows.
    /// </summary>
    private static void AddItem(RenderTreeBuilder builder, int sequence, int xs, RenderFragment? content)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<MudItem>(0);
        builder.AddComponentParameter(1, "xs", xs);
        // When content is null, ChildContent is left out entirely and the cell renders empty.
        if (content != null)
        {
            builder.AddAttribute(2, "ChildContent", content);
        }
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// Wraps content in a flat MudPaper with the given classes; elevation 0 keeps it visually flush
    /// with the panel.
    /// </summary>
    private static void AddPaper(RenderTreeBuilder builder, int sequence, string cssClass, string? style, RenderFragment content)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<MudPaper>(0);
        builder.AddComponentParameter(1, "Class", cssClass);
        // Style is only set when supplied; skipping sequence 2 is allowed because sequence numbers
        // only need to rise, not be consecutive.
        if (style != null)
        {
            builder.AddComponentParameter(2, "Style", style);
        }
        builder.AddComponentParameter(3, "Elevation", 0);
        builder.AddAttribute(4, "ChildContent", content);
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// Renders text inside a MudTooltip shown on hover to the right with an arrow, used as the
    /// label beside rows that have no built-in tooltip.
    /// </summary>
    private static void AddTooltipLabel(RenderTreeBuilder builder, int sequence, string tooltip, string text)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<MudTooltip>(0);
        builder.AddComponentParameter(1, "Text", tooltip);
        builder.AddComponentParameter(2, "Color", Color.Primary);
        builder.AddComponentParameter(3, "Placement", Placement.Right);
        builder.AddComponentParameter(4, "Arrow", true);
        builder.AddAttribute(5, "ChildContent", (RenderFragment)(tip =>
        {
            tip.OpenComponent<MudText>(0);
            tip.AddAttribute(1, "ChildContent", (RenderFragment)(content => content.AddContent(0, text)));
            tip.CloseComponent();
        }));
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// Creates a small filled MudButton; binding the callback with this component as receiver makes
    /// Blazor re-render the page after the click handler runs.
    /// </summary>
    private void AddButton(RenderTreeBuilder builder, int sequence, Action onClick, Color color, string text)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<MudButton>(0);
        builder.AddComponentParameter(1, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, onClick));
        builder.AddComponentParameter(2, "Variant", Variant.Filled);
        builder.AddComponentParameter(3, "Color", color);
        builder.AddComponentParameter(4, "Size", Size.Small);
        builder.AddAttribute(5, "ChildContent", (RenderFragment)(content => content.AddContent(0, text)));
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// Renders one grid cell holding at most one button: Undo when a change is pending and the
    /// layout's undo toggle is on, otherwise Default when the setting differs from its default and
    /// the default toggle is on.
    /// </summary>
    private void AddUndoDefaultButtons(RenderTreeBuilder builder, int sequence, bool pending, bool nonDefault,
        Action undo, Action setDefault)
    {
        AddItem(builder, sequence, 1, item =>
        {
            // The early return makes Undo take priority, so a pending and non-default setting
            // shows only Undo; if the undo toggle is off, Default can still show.
            if (pending && MainLayout.AppUndoButtonToggle)
            {
                AddButton(item, 0, undo, Color.Inherit, "Undo");
                return;
            }
            // With neither condition met the cell stays empty but still takes its one grid column,
            // keeping row widths stable.
            if (nonDefault && MainLayout.AppDefaultButtonToggle)
            {
                AddButton(item, 1, setDefault, Color.Dark, "Default");
            }
        });
    }

    /// <summary>
    /// A nine-column multi-select listing every name in names; the current selection and change
    /// handler are passed through, so the handler decides how the chosen names are stored.
    /// </summary>
    private void AddNameSelect(RenderTreeBuilder builder, int sequence, string label, IReadOnlyCollection<string> selected,
        Action<IReadOnlyCollection<string>> onChanged, bool disabled, string[] names)
    {
        AddItem(builder, sequence, 9, item => AddPaper(item, 0, "d-flex align-center mud-width-full ma-1", null, paper =>
        {
            paper.OpenComponent<MudSelect<string>>(0);
            paper.AddComponentParameter(1, "Label", label);
            paper.AddComponentParameter(2, "MultiSelection", true);
            // SelectedValues receives the caller's collection directly; the new selection arrives
            // through SelectedValuesChanged and is handled by onChanged.
            paper.AddComponentParameter(3, "SelectedValues", selected);
            paper.AddComponentParameter(4, "SelectedValuesChanged", EventCallback.Factory.Create<IReadOnlyCollection<string>>(this, onChanged));
            paper.AddComponentParameter(5, "Variant", Variant.Filled);
            paper.AddComponentParameter(6, "AnchorOrigin", Origin.CenterLeft);
            paper.AddComponentParameter(7, "Dense", true);
            paper.AddComponentParameter(8, "Clearable", true);
            // When disabled, the select cannot be opened, but its current selection remains
            // visible.
            paper.AddComponentParameter(9, "Disabled", disabled);
            paper.AddAttribute(10, "ChildContent", (RenderFragment)(select =>
            {
                // Each name becomes an option with the same sequence numbers on every loop pass;
                // the option's value and shown text are both the name.
                foreach (var name in names)
                {
                    select.OpenComponent<MudSelectItem<string>>(0);
                    select.AddComponentParameter(1, "Value", name);
                    select.AddAttribute(2, "ChildContent", (RenderFragment)(option => option.AddContent(0, name)));
                    select.CloseComponent();
                }
            }));
            paper.CloseComponent();
        }));
    }

    /// <summary>
    /// Renders a MudSwitchTT with tooltip, pending and non-default indicators and undo/default
    /// callbacks; the caller computes nonDefault, so each switch decides what its default is.
    /// </summary>
    private void AddSwitch(RenderTreeBuilder builder, int sequence, string label, string tooltip,
        bool pending, bool nonDefault, Action undo, Action setDefault, bool value, Action<bool> setValue)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<MudSwitchTT>(0);
        builder.AddComponentParameter(1, "Label", label);
        builder.AddComponentParameter(2, "TooltipText", tooltip);
        builder.AddComponentParameter(3, "HasPendingChanges", pending);
        builder.AddComponentParameter(4, "IsNonDefault", nonDefault);
        builder.AddComponentParameter(5, "OnUndo", EventCallback.Factory.Create(this, undo));
        builder.AddComponentParameter(6, "OnDefault", EventCallback.Factory.Create(this, setDefault));
        builder.AddComponentParameter(7, "Value", value);
        // The setter is wrapped with this as receiver, so after the property changes the page
        // re-renders and children tied to the switch update.
        builder.AddComponentParameter(8, "ValueChanged", EventCallback.Factory.Create(this, setValue));
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// Same as AddSwitch but uses MudSwitchTTWarning, which takes a warning tooltip in addition to
    /// the normal tooltip.
    /// </summary>
    private void AddSwitchWarning(RenderTreeBuilder builder, int sequence, string label, string tooltip, string warning,
        bool pending, bool nonDefault, Action undo, Action setDefault, bool value, Action<bool> setValue)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<MudSwitchTTWarning>(0);
        builder.AddComponentParameter(1, "Label", label);
        builder.AddComponentParameter(2, "TooltipText", tooltip);
        builder.AddComponentParameter(3, "WarningTooltip1", warning);
        builder.AddComponentParameter(4, "WarningTooltip2", "");
        builder.AddComponentParameter(5, "HasPendingChanges", pending);
        builder.AddComponentParameter(6, "IsNonDefault", nonDefault);
        builder.AddComponentParameter(7, "OnUndo", EventCallback.Factory.Create(this, undo));
        builder.AddComponentParameter(8, "OnDefault", EventCallback.Factory.Create(this, setDefault));
        builder.AddComponentParameter(9, "Value", value);
        builder.AddComponentParameter(10, "ValueChanged", EventCallback.Factory.Create(this, setValue));
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// Renders a body part's enable switch and health slider as one control, bounded 1 to 250, with
    /// separate callbacks for the switch and the slider value.
    /// </summary>
    private void AddHealthSlider(RenderTreeBuilder builder, int sequence, string label, string tooltip,
        bool enabled, Action<bool> setEnabled, int value, Action<int> setValue, int defaultValue,
        bool pending, Action undo, Action setDefault)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<MudSwitchSliderTT>(0);
        builder.AddComponentParameter(1, "Label", label);
        builder.AddComponentParameter(2, "TooltipText", tooltip);
        // The part switch is locked while the master health-normalization switch is off, reading
        // that property directly rather than taking it as a parameter.
        builder.AddComponentParameter(3, "DisabledSwitch", !AllNormalizeHealthEnable);
        builder.AddComponentParameter(4, "Min", 1);
        builder.AddComponentParameter(5, "Max", 250);
        // The slider is editable only when both this part and master normalization are on; for
        // example master on with the part off still disables it.
        builder.AddComponentParameter(6, "DisabledSlider", !enabled || !AllNormalizeHealthEnable);
        builder.AddComponentParameter(7, "HasPendingChanges", pending);
        // The default is part enabled at defaultValue; Chest at 85 and enabled is default, while
        // Chest at 85 but disabled, or enabled at 90, is non-default.
        builder.AddComponentParameter(8, "IsNonDefault", value != defaultValue || !enabled);
        builder.AddComponentParameter(9, "OnUndo", EventCallback.Factory.Create(this, undo));
        builder.AddComponentParameter(10, "OnDefault", EventCallback.Factory.Create(this, setDefault));
        builder.AddComponentParameter(11, "ValueBool", enabled);
        builder.AddComponentParameter(12, "ValueBoolChanged", EventCallback.Factory.Create(this, setEnabled));
        builder.AddComponentParameter(13, "ValueInt", value);
        builder.AddComponentParameter(14, "ValueIntChanged", EventCallback.Factory.Create(this, setValue));
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// A slider subordinate to a parent switch, with no undo/default of its own; the caller passes
    /// the inverted parent value as disabled.
    /// </summary>
    private void AddChildSlider(RenderTreeBuilder builder, int sequence, string label, string tooltip,
        int min, int max, bool disabled, int value, Action<int> setValue)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<MudSliderChildTT>(0);
        builder.AddComponentParameter(1, "Label", label);
        builder.AddComponentParameter(2, "TooltipText", tooltip);
        builder.AddComponentParameter(3, "Min", min);
        builder.AddComponentParameter(4, "Max", max);
        builder.AddComponentParameter(5, "Disabled", disabled);
        builder.AddComponentParameter(6, "Value", value);
        builder.AddComponentParameter(7, "ValueChanged", EventCallback.Factory.Create(this, setValue));
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// Renders a map's long-range and short-range weight pair, building its pending keys from
    /// mapKey and comparing both weights with defaults using a tolerance.
    /// </summary>
    private void AddRangeWeighting(RenderTreeBuilder builder, int sequence, string label, string mapKey,
        double longWeight, Action<double> setLongWeight, double shortWeight, Action<double> setShortWeight,
        double defaultLong, double defaultShort, Action undo, Action setDefault)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<MapWeaponRangeWeighting>(0);
        builder.AddComponentParameter(1, "Label", label);
        // For mapKey "Labs" this checks MapRangeWeightingLabsLong and MapRangeWeightingLabsShort.
        builder.AddComponentParameter(2, "HasPendingChanges",
            IsPending($"MapRangeWeighting{mapKey}Long", $"MapRangeWeighting{mapKey}Short"));
        // A 0.001 tolerance avoids floating-point noise; long 20.0005 against default 20 differs
        // by 0.0005 and stays default, while 20.01 is non-default.
        builder.AddComponentParameter(3, "IsNonDefault",
            Math.Abs(longWeight - defaultLong) > 0.001 || Math.Abs(shortWeight - defaultShort) > 0.001);
        builder.AddComponentParameter(4, "OnUndo", EventCallback.Factory.Create(this, undo));
        builder.AddComponentParameter(5, "OnDefault", EventCallback.Factory.Create(this, setDefault));
        builder.AddComponentParameter(6, "LongWeight", longWeight);
        builder.AddComponentParameter(7, "LongWeightChanged", EventCallback.Factory.Create(this, setLongWeight));
        builder.AddComponentParameter(8, "ShortWeight", shortWeight);
        builder.AddComponentParameter(9, "ShortWeightChanged", EventCallback.Factory.Create(this, setShortWeight));
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// A numeric field for one muzzle tier, clamped to 1 through 100 with spin buttons hidden and
    /// the tier name shown as helper text.
    /// </summary>
    private void AddMuzzleChanceField(RenderTreeBuilder builder, int sequence, string tier, int value, Action<int> setValue)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<MudNumericField<int>>(0);
        builder.AddComponentParameter(1, "Margin", Margin.Dense);
        builder.AddComponentParameter(2, "HideSpinButtons", true);
        builder.AddComponentParameter(3, "Label", "Weight");
        builder.AddComponentParameter(4, "HelperText", tier);
        builder.AddComponentParameter(5, "Variant", Variant.Filled);
        builder.AddComponentParameter(6, "Min", 1);
        builder.AddComponentParameter(7, "Max", 100);
        // Reads the override flag directly, so all seven tier fields lock and unlock together with
        // the Override Muzzle Chances switch.
        builder.AddComponentParameter(8, "Disabled", !AllWeaponOverrideMuzzleChanceEnabled);
        builder.AddComponentParameter(9, "Value", value);
        builder.AddComponentParameter(10, "ValueChanged", EventCallback.Factory.Create(this, setValue));
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// Hands a bot group's per-tier plate chances to PlateChanceRow; the page has no per-row undo,
    /// and reset is done by the single Default button above the rows.
    /// </summary>
    private void AddPlateChanceRow(RenderTreeBuilder builder, int sequence, string label, string tooltip, List<int> values)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<PlateChanceRow>(0);
        builder.AddComponentParameter(1, "Label", label);
        builder.AddComponentParameter(2, "TooltipText", tooltip);
        builder.AddComponentParameter(3, "Values", values);
        // All plate rows read the same override flag, so toggling the switch enables or disables
        // every row together.
        builder.AddComponentParameter(4, "Disabled", !AllPlateChanceEnabled);
        builder.CloseComponent();
        builder.CloseRegion();
    }
}
