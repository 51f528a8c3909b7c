/*
 * Renders and edits the follower-bot section of the mod configuration held in Globals.ModConfig,
 * building its MudBlazor UI in code rather than markup. Every control is bound to a private
 * property whose getter reads Globals.ModConfig.Config and whose setter writes it and passes the
 * new value, the matching Globals.ModConfig.OriginalConfig value and a string key to
 * Utils.UpdateView. The render code looks up those same keys in the static
 * MainLayout.pendingChanges to mark rows as pending. Undo handlers write the original values back
 * through the setters, while Default handlers write fixed values that must agree with the
 * constants in each IsNonDefault check. The reroll and topload enable flags are kept opposite, and
 * the durability setters keep a derived lower limit in step.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using ProgressiveBotSystem.Web.Components;
using ProgressiveBotSystem.Web.Core;
using ProgressiveBotSystem.Web.Shared;

namespace ProgressiveBotSystem.Web.Pages.BotSpecific;
using Utils = ProgressiveBotSystem.Web.Core.Utils;

/// <summary>
/// Registers the page at /progressivebotsystem/follower and renders it inside MainLayout. The class
/// overrides BuildRenderTree, so its whole UI is defined in this code.
/// </summary>
[Route("/progressivebotsystem/follower")]
[Layout(typeof(MainLayout))]
public class Follower : ComponentBase
{
    /// <summary>
    /// Filled by Blazor from a cascading MainLayout value supplied by an ancestor component. The
    /// pending-change lookups below go through the static MainLayout.pendingChanges instead.
    /// </summary>
    [CascadingParameter] public MainLayout Layout { get; set; }

    #region Page Layout

    /// <summary>
    /// Builds nested MudMainContent, MudContainer and MudExpansionPanels, each child supplied as a
    /// RenderFragment lambda. The integer in every Open/Add call is a Blazor sequence number, which
    /// the diff uses to match frames between renders. Each one must be a hard-coded literal that
    /// stays the same for the same frame and increases through the source. Numbers run 0-12 here,
    /// 13-25 in BuildConfigurationGrid, 26-30 back here and 31 onward in BuildOptionsGrid, so new
    /// frames need fresh, unused numbers.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudBlazor.MudMainContent>(0);
        // ChildContent must be a RenderFragment, so the cast turns the lambda into that delegate
        // type. Inside it, frames must be added to the lambda's own builder parameter, not to the
        // outer builder.
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(mainContent =>
        {
            mainContent.OpenComponent<MudBlazor.MudContainer>(2);
            mainContent.AddComponentParameter(3, "Class", "mb-20");
            mainContent.AddAttribute(4, "ChildContent", (RenderFragment)(container =>
            {
                container.OpenComponent<MudBlazor.MudExpansionPanels>(5);
                // MultiExpansion lets the configuration panel and the options panel stay open at
                // the same time instead of one closing when the other opens.
                container.AddComponentParameter(6, "MultiExpansion", true);
                container.AddAttribute(7, "ChildContent", (RenderFragment)(panels =>
                {
                    panels.OpenComponent<MudBlazor.MudExpansionPanel>(8);
                    panels.AddComponentParameter(9, "Class", "mud-expansion-panels-borders ma-3 pa-5");
                    panels.AddComponentParameter(10, "Text", "Follower Specific Configuration");
                    // Expanded is passed as a constant true, so the panel starts open.
                    panels.AddComponentParameter(11, "Expanded", true);
                    // The method group BuildConfigurationGrid becomes the panel body and runs with
                    // the panel's own builder when the panel renders its content.
                    panels.AddAttribute(12, "ChildContent", (RenderFragment)BuildConfigurationGrid);
                    panels.CloseComponent();

                    // While the master switch is off, the options panel is left out of the tree
                    // entirely rather than shown disabled. Toggling the switch re-renders this
                    // component, because the callbacks use this as receiver, and the diff then
                    // inserts or removes the frames numbered 26-30.
                    if (FollowerEnabled)
                    {
                        panels.OpenComponent<MudBlazor.MudExpansionPanel>(26);
                        panels.AddComponentParameter(27, "Class", "mud-expansion-panels-borders ma-3 pa-5");
                        panels.AddComponentParameter(28, "Text", "Follower Specific Options");
                        panels.AddComponentParameter(29, "Expanded", true);
                        panels.AddAttribute(30, "ChildContent", (RenderFragment)BuildOptionsGrid);
                        panels.CloseComponent();
                    }
                }));
                container.CloseComponent();
            }));
            mainContent.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Builds the grid holding only the master follower switch. MudSwitchTTWarning takes the usual
    /// switch parameters plus two warning tooltip texts.
    /// </summary>
    private void BuildConfigurationGrid(RenderTreeBuilder panel)
    {
        panel.OpenComponent<MudBlazor.MudGrid>(13);
        panel.AddAttribute(14, "ChildContent", (RenderFragment)(grid =>
        {
            grid.OpenComponent<MudSwitchTTWarning>(15);
            grid.AddComponentParameter(16, "Label", "Follower Bot Generation");
            grid.AddComponentParameter(17, "TooltipText", "Grants APBS control over Boss Followers & Guards (excluding Goons). You will have vanilla versions of these bots if disabled.");
            grid.AddComponentParameter(18, "WarningTooltip1", "All settings on this page, and any other setting that may impact these bots are controlled by this toggle.");
            grid.AddComponentParameter(19, "WarningTooltip2", "EXCEPTION: Normalize Health is always applied if enabled but not excluded.");
            // Recomputed on every render from the static pending-change set. The key must match
            // the one the FollowerEnabled setter passes to Utils.UpdateView.
            grid.AddComponentParameter(20, "HasPendingChanges", MainLayout.pendingChanges.Contains("FollowerEnabled"));
            // The master switch defaults to on, so only the off state counts as non-default.
            // DefaultFollowerBots writes that same value.
            grid.AddComponentParameter(21, "IsNonDefault", !FollowerEnabled);
            // EventCallback.Factory.Create with this as receiver makes Blazor call StateHasChanged
            // on this page after the handler runs. That is how the undo and default buttons
            // refresh every flag and value shown.
            grid.AddComponentParameter(22, "OnUndo", EventCallback.Factory.Create(this, UndoFollowerBots));
            grid.AddComponentParameter(23, "OnDefault", EventCallback.Factory.Create(this, DefaultFollowerBots));
            grid.AddComponentParameter(24, "Value", FollowerEnabled);
            // Two-way binding: the switch reports its new value here, and the lambda routes it
            // through the property setter. The setter writes the config and hands the value to
            // Utils.UpdateView under its key.
            grid.AddComponentParameter(25, "ValueChanged", EventCallback.Factory.Create<bool>(this, value => FollowerEnabled = value));
            grid.CloseComponent();
        }));
        panel.CloseComponent();
    }

    /// <summary>
    /// Builds the option groups shown while followers are enabled. Each group has a MudSwitchTT
    /// whose pending flag ORs together the keys of every value in the group. Its IsNonDefault
    /// compares each value with a hard-coded default. The reroll, topload, resource and durability
    /// groups add sliders or value editors that take Disabled from their switch. Each group's undo
    /// and default buttons reset all of its values at once.
    /// </summary>
    private void BuildOptionsGrid(RenderTreeBuilder panel)
    {
        panel.OpenComponent<MudBlazor.MudGrid>(31);
        panel.AddAttribute(32, "ChildContent", (RenderFragment)(grid =>
        {
            // Loot
            grid.OpenComponent<MudSwitchTT>(33);
            grid.AddComponentParameter(34, "Label", "Loot");
            grid.AddComponentParameter(35, "TooltipText", "Allows Follower Bots to spawn with additional loot.");
            // Covers both the switch and the blacklist editor, so an edit to the list alone still
            // marks the Loot row as pending.
            grid.AddComponentParameter(36, "HasPendingChanges",
                MainLayout.pendingChanges.Contains("FollowerLootEnabled") ||
                MainLayout.pendingChanges.Contains("FollowerLootBlacklist"));
            // Default loot is enabled with an empty blacklist. Any blacklisted entry makes the row
            // non-default, matching what DefaultLoot produces.
            grid.AddComponentParameter(37, "IsNonDefault", !FollowerLootEnabled || FollowerLootBlacklist.Count > 0);
            grid.AddComponentParameter(38, "OnUndo", EventCallback.Factory.Create(this, UndoLoot));
            grid.AddComponentParameter(39, "OnDefault", EventCallback.Factory.Create(this, DefaultLoot));
            grid.AddComponentParameter(40, "Value", FollowerLootEnabled);
            grid.AddComponentParameter(41, "ValueChanged", EventCallback.Factory.Create<bool>(this, value => FollowerLootEnabled = value));
            grid.CloseComponent();

            // Receives the same list object FollowerLootBlacklist returns from the working config,
            // plus the original list for comparison. ChangeKey must equal the blacklist key
            // checked above and removed in UndoLoot.
            grid.OpenComponent<LootBlacklistValues>(43);
            grid.AddComponentParameter(44, "Blacklist", FollowerLootBlacklist);
            grid.AddComponentParameter(45, "OriginalBlacklist", Globals.ModConfig.OriginalConfig.FollowerBots.LootConfig.Blacklist);
            grid.AddComponentParameter(46, "ChangeKey", "FollowerLootBlacklist");
            grid.CloseComponent();

            // A full-width divider separates the loot controls from the weapon options.
            grid.OpenComponent<MudBlazor.MudDivider>(48);
            grid.AddComponentParameter(49, "DividerType", MudBlazor.DividerType.FullWidth);
            grid.AddComponentParameter(50, "Class", "my-3");
            grid.CloseComponent();

            // Weapon Roll Again
            grid.OpenComponent<MudSwitchTT>(52);
            grid.AddComponentParameter(53, "Label", "Roll Ammunition Selection Again");
            grid.AddComponentParameter(54, "TooltipText", "Allows Boss Followers & Guards (excluding Goons) to reroll their selected round from their weapons caliber, max one time per each magazine.");
            grid.AddComponentParameter(55, "HasPendingChanges",
                MainLayout.pendingChanges.Contains("FollowerWeaponAmmunitionRollEnabled") ||
                MainLayout.pendingChanges.Contains("FollowerWeaponAmmunitionRollChance"));
            // The default is reroll on at chance 50. Enabling topload turns reroll off, so
            // switching topload on also makes this row show as non-default.
            grid.AddComponentParameter(56, "IsNonDefault", !FollowerWeaponAmmunitionRollEnabled || FollowerWeaponAmmunitionRollChance != 50);
            // Both undo and default reset the whole reroll and topload group, not only this
            // switch, since the two enable flags depend on each other.
            grid.AddComponentParameter(57, "OnUndo", EventCallback.Factory.Create(this, UndoRollAmmunitionEnabled));
            grid.AddComponentParameter(58, "OnDefault", EventCallback.Factory.Create(this, DefaultRollAmmunitionEnabled));
            grid.AddComponentParameter(59, "Value", FollowerWeaponAmmunitionRollEnabled);
            grid.AddComponentParameter(60, "ValueChanged", EventCallback.Factory.Create<bool>(this, value => FollowerWeaponAmmunitionRollEnabled = value));
            grid.CloseComponent();

            // The chance slider is limited to 1-100 and greyed out while reroll is off. Its value
            // stays in the config while disabled, since nothing here changes it.
            grid.OpenComponent<MudSliderChildTT>(62);
            grid.AddComponentParameter(63, "Label", "Roll Again Chance");
            grid.AddComponentParameter(64, "TooltipText", "This is the chance that Boss Followers & Guards (excluding Goons) will roll for a different round from the same caliber, max one time per each magazine.");
            grid.AddComponentParameter(65, "Min", 1);
            grid.AddComponentParameter(66, "Max", 100);
            grid.AddComponentParameter(67, "Disabled", !FollowerWeaponAmmunitionRollEnabled);
            grid.AddComponentParameter(68, "Value", FollowerWeaponAmmunitionRollChance);
            grid.AddComponentParameter(69, "ValueChanged", EventCallback.Factory.Create<int>(this, value => FollowerWeaponAmmunitionRollChance = value));
            grid.CloseComponent();

            // Weapon Topload
            grid.OpenComponent<MudSwitchTT>(71);
            grid.AddComponentParameter(72, "Label", "Toploading");
            grid.AddComponentParameter(73, "TooltipText", "Allows Boss Followers & Guards (excluding Goons) to top load their extra magazines.");
            grid.AddComponentParameter(74, "HasPendingChanges",
                MainLayout.pendingChanges.Contains("FollowerWeaponToploadEnabled") ||
                MainLayout.pendingChanges.Contains("FollowerWeaponToploadChance") ||
                MainLayout.pendingChanges.Contains("FollowerWeaponToploadPercent"));
            // Unlike the other groups, topload defaults to off, so having it enabled is itself
            // non-default. Chance and percent default to 30 each, matching DefaultToploadEnabled.
            grid.AddComponentParameter(75, "IsNonDefault", FollowerWeaponToploadEnabled || FollowerWeaponToploadChance != 30 || FollowerWeaponToploadPercent != 30);
            // UndoToploadEnabled and DefaultToploadEnabled have the same bodies as the reroll
            // handlers, so the buttons on either row restore both groups.
            grid.AddComponentParameter(76, "OnUndo", EventCallback.Factory.Create(this, UndoToploadEnabled));
            grid.AddComponentParameter(77, "OnDefault", EventCallback.Factory.Create(this, DefaultToploadEnabled));
            grid.AddComponentParameter(78, "Value", FollowerWeaponToploadEnabled);
            grid.AddComponentParameter(79, "ValueChanged", EventCallback.Factory.Create<bool>(this, value => FollowerWeaponToploadEnabled = value));
            grid.CloseComponent();

            grid.OpenComponent<MudSliderChildTT>(81);
            grid.AddComponentParameter(82, "Label", "Topload Chance");
            grid.AddComponentParameter(83, "TooltipText", "This is the chance that Boss Followers & Guards (excluding Goons) will topload their extra magazines.");
            grid.AddComponentParameter(84, "Min", 1);
            grid.AddComponentParameter(85, "Max", 100);
            grid.AddComponentParameter(86, "Disabled", !FollowerWeaponToploadEnabled);
            grid.AddComponentParameter(87, "Value", FollowerWeaponToploadChance);
            grid.AddComponentParameter(88, "ValueChanged", EventCallback.Factory.Create<int>(this, value => FollowerWeaponToploadChance = value));
            grid.CloseComponent();

            grid.OpenComponent<MudSliderChildTT>(90);
            grid.AddComponentParameter(91, "Label", "Topload Percent");
            grid.AddComponentParameter(92, "TooltipText", "This is the percentage of their extra magazine that Boss Followers & Guards (excluding Goons) will topload.");
            // Percent is bounded to 10-50, narrower than the 1-100 chance sliders.
            grid.AddComponentParameter(93, "Min", 10);
            grid.AddComponentParameter(94, "Max", 50);
            grid.AddComponentParameter(95, "Disabled", !FollowerWeaponToploadEnabled);
            grid.AddComponentParameter(96, "Value", FollowerWeaponToploadPercent);
            grid.AddComponentParameter(97, "ValueChanged", EventCallback.Factory.Create<int>(this, value => FollowerWeaponToploadPercent = value));
            grid.CloseComponent();

            // Plates
            grid.OpenComponent<MudSwitchTT>(99);
            grid.AddComponentParameter(100, "Label", "Skip Backplate When Missing Front Plate");
            grid.AddComponentParameter(101, "TooltipText", "Will skip backplates when the front plate is missing, if they had one it would be in the front right?");
            grid.AddComponentParameter(102, "HasPendingChanges", MainLayout.pendingChanges.Contains("FollowerSkipBackPlateIfMissingFrontPlate"));
            // Both plate options default to off, so the switch being on is the only non-default
            // state.
            grid.AddComponentParameter(103, "IsNonDefault", SkipBackPlateIfMissingFrontPlate);
            grid.AddComponentParameter(104, "OnUndo", EventCallback.Factory.Create(this, UndoSkipBackPlateIfMissingFrontPlate));
            grid.AddComponentParameter(105, "OnDefault", EventCallback.Factory.Create(this, DefaultSkipBackPlateIfMissingFrontPlate));
            grid.AddComponentParameter(106, "Value", SkipBackPlateIfMissingFrontPlate);
            grid.AddComponentParameter(107, "ValueChanged", EventCallback.Factory.Create<bool>(this, value => SkipBackPlateIfMissingFrontPlate = value));
            grid.CloseComponent();

            grid.OpenComponent<MudSwitchTT>(109);
            grid.AddComponentParameter(110, "Label", "Limit Plate Class to Front Plate");
            grid.AddComponentParameter(111, "TooltipText", "Tries to limit the plate class of all plates to the class of the front plate, if possible.");
            grid.AddComponentParameter(112, "HasPendingChanges", MainLayout.pendingChanges.Contains("FollowerLimitPlateClassToFrontPlateClass"));
            grid.AddComponentParameter(113, "IsNonDefault", LimitPlateClassToFrontPlateClass);
            grid.AddComponentParameter(114, "OnUndo", EventCallback.Factory.Create(this, UndoLimitPlateClassToFrontPlateClass));
            grid.AddComponentParameter(115, "OnDefault", EventCallback.Factory.Create(this, DefaultLimitPlateClassToFrontPlateClass));
            grid.AddComponentParameter(116, "Value", LimitPlateClassToFrontPlateClass);
            grid.AddComponentParameter(117, "ValueChanged", EventCallback.Factory.Create<bool>(this, value => LimitPlateClassToFrontPlateClass = value));
            grid.CloseComponent();

            // Resource Randomization
            grid.OpenComponent<MudSwitchTT>(119);
            grid.AddComponentParameter(120, "Label", "Resource Randomization");
            grid.AddComponentParameter(121, "TooltipText", "Allows random resource consumption on Food/Drink/Medical Items.");
            // Five keys: the switch plus the four rates edited by MedicalFoodValues.
            grid.AddComponentParameter(122, "HasPendingChanges",
                MainLayout.pendingChanges.Contains("FollowerResourceRandomizationEnabled") ||
                MainLayout.pendingChanges.Contains("FollowerMedRateMaxChance") ||
                MainLayout.pendingChanges.Contains("FollowerMedRateUsagePercent") ||
                MainLayout.pendingChanges.Contains("FollowerFoodRateMaxChance") ||
                MainLayout.pendingChanges.Contains("FollowerFoodRateUsagePercent"));
            // The switch defaults to on and all four rates to 25, the same values
            // DefaultResourceRandomization writes.
            grid.AddComponentParameter(123, "IsNonDefault",
                !FollowerResourceRandomizationEnabled ||
                FollowerMedRateMaxChance != 25 ||
                FollowerMedRateUsagePercent != 25 ||
                FollowerFoodRateMaxChance != 25 ||
                FollowerFoodRateUsagePercent != 25);
            grid.AddComponentParameter(124, "OnUndo", EventCallback.Factory.Create(this, UndoResourceRandomization));
            grid.AddComponentParameter(125, "OnDefault", EventCallback.Factory.Create(this, DefaultResourceRandomization));
            grid.AddComponentParameter(126, "Value", FollowerResourceRandomizationEnabled);
            grid.AddComponentParameter(127, "ValueChanged", EventCallback.Factory.Create<bool>(this, value => FollowerResourceRandomizationEnabled = value));
            grid.CloseComponent();

            // One component edits all four rates, each as a value plus a Changed callback that
            // routes through the matching property setter. All of them are disabled while resource
            // randomization is off.
            grid.OpenComponent<MedicalFoodValues>(129);
            grid.AddComponentParameter(130, "Disabled", !FollowerResourceRandomizationEnabled);
            grid.AddComponentParameter(131, "MedMaxChance", FollowerMedRateMaxChance);
            grid.AddComponentParameter(132, "MedMaxChanceChanged", EventCallback.Factory.Create<int>(this, value => FollowerMedRateMaxChance = value));
            grid.AddComponentParameter(133, "MedUsagePercent", FollowerMedRateUsagePercent);
            grid.AddComponentParameter(134, "MedUsagePercentChanged", EventCallback.Factory.Create<int>(this, value => FollowerMedRateUsagePercent = value));
            grid.AddComponentParameter(135, "FoodMaxChance", FollowerFoodRateMaxChance);
            grid.AddComponentParameter(136, "FoodMaxChanceChanged", EventCallback.Factory.Create<int>(this, value => FollowerFoodRateMaxChance = value));
            grid.AddComponentParameter(137, "FoodUsagePercent", FollowerFoodRateUsagePercent);
            grid.AddComponentParameter(138, "FoodUsagePercentChanged", EventCallback.Factory.Create<int>(this, value => FollowerFoodRateUsagePercent = value));
            grid.CloseComponent();

            // Weapon Durability
            grid.OpenComponent<MudSwitchTT>(140);
            grid.AddComponentParameter(141, "Label", "Weapon Durability Changes");
            grid.AddComponentParameter(142, "TooltipText", "Allows configurable weapon durability.");
            grid.AddComponentParameter(143, "HasPendingChanges",
                MainLayout.pendingChanges.Contains("FollowerWeaponDurabilityEnabled") ||
                MainLayout.pendingChanges.Contains("FollowerWeaponDurabilityMin") ||
                MainLayout.pendingChanges.Contains("FollowerWeaponDurabilityMax") ||
                MainLayout.pendingChanges.Contains("FollowerWeaponDurabilityMinDelta") ||
                MainLayout.pendingChanges.Contains("FollowerWeaponDurabilityMaxDelta") ||
                MainLayout.pendingChanges.Contains("FollowerWeaponDurabilityEnhancementChance"));
            // Weapon defaults are on, Min 90, Max 100, MinDelta 0, MaxDelta 15 and enhancement 0,
            // mirrored by DefaultWeaponDurability.
            grid.AddComponentParameter(144, "IsNonDefault",
                !FollowerWeaponDurabilityEnabled ||
                FollowerWeaponDurabilityMin != 90 ||
                FollowerWeaponDurabilityMax != 100 ||
                FollowerWeaponDurabilityMinDelta != 0 ||
                FollowerWeaponDurabilityMaxDelta != 15 ||
                FollowerWeaponDurabilityEnhancementChance != 0);
            grid.AddComponentParameter(145, "OnUndo", EventCallback.Factory.Create(this, UndoWeaponDurability));
            grid.AddComponentParameter(146, "OnDefault", EventCallback.Factory.Create(this, DefaultWeaponDurability));
            grid.AddComponentParameter(147, "Value", FollowerWeaponDurabilityEnabled);
            grid.AddComponentParameter(148, "ValueChanged", EventCallback.Factory.Create<bool>(this, value => FollowerWeaponDurabilityEnabled = value));
            grid.CloseComponent();

            grid.OpenComponent<DurabilityValues>(150);
            grid.AddComponentParameter(151, "Label", "Weapon");
            // The two limits are derived, not edited. With the defaults, MinLimitPercent is 90 -
            // 15 = 75 and MaxLimitPercent is 100 - 0 = 100. Both are read at render time, so they
            // follow the latest Min, Max and delta values.
            grid.AddComponentParameter(152, "MinLimitPercent", FollowerWeaponDurabilityMinLimitPercent);
            grid.AddComponentParameter(153, "MaxLimitPercent", FollowerWeaponDurabilityMaxLimitPercent);
            grid.AddComponentParameter(154, "Disabled", !FollowerWeaponDurabilityEnabled);
            grid.AddComponentParameter(155, "Min", FollowerWeaponDurabilityMin);
            grid.AddComponentParameter(156, "MinChanged", EventCallback.Factory.Create<int>(this, value => FollowerWeaponDurabilityMin = value));
            grid.AddComponentParameter(157, "Max", FollowerWeaponDurabilityMax);
            grid.AddComponentParameter(158, "MaxChanged", EventCallback.Factory.Create<int>(this, value => FollowerWeaponDurabilityMax = value));
            grid.AddComponentParameter(159, "MinDelta", FollowerWeaponDurabilityMinDelta);
            grid.AddComponentParameter(160, "MinDeltaChanged", EventCallback.Factory.Create<int>(this, value => FollowerWeaponDurabilityMinDelta = value));
            grid.AddComponentParameter(161, "MaxDelta", FollowerWeaponDurabilityMaxDelta);
            grid.AddComponentParameter(162, "MaxDeltaChanged", EventCallback.Factory.Create<int>(this, value => FollowerWeaponDurabilityMaxDelta = value));
            grid.CloseComponent();

            grid.OpenComponent<MudSliderChildTT>(164);
            grid.AddComponentParameter(165, "Label", "Enhancement Chance");
            grid.AddComponentParameter(166, "TooltipText", "This is the chance that bot weapons have an enhancement applied to them.");
            // This is the only slider on the page that allows 0, which is also its default.
            grid.AddComponentParameter(167, "Min", 0);
            grid.AddComponentParameter(168, "Max", 100);
            grid.AddComponentParameter(169, "Disabled", !FollowerWeaponDurabilityEnabled);
            grid.AddComponentParameter(170, "Value", FollowerWeaponDurabilityEnhancementChance);
            grid.AddComponentParameter(171, "ValueChanged", EventCallback.Factory.Create<int>(this, value => FollowerWeaponDurabilityEnhancementChance = value));
            grid.CloseComponent();

            // Armour Durability
            grid.OpenComponent<MudSwitchTT>(173);
            grid.AddComponentParameter(174, "Label", "Armour Durability Changes");
            grid.AddComponentParameter(175, "TooltipText", "Allows configurable armour durability.");
            grid.AddComponentParameter(176, "HasPendingChanges",
                MainLayout.pendingChanges.Contains("FollowerArmourDurabilityEnabled") ||
                MainLayout.pendingChanges.Contains("FollowerArmourDurabilityMin") ||
                MainLayout.pendingChanges.Contains("FollowerArmourDurabilityMax") ||
                MainLayout.pendingChanges.Contains("FollowerArmourDurabilityMinDelta") ||
                MainLayout.pendingChanges.Contains("FollowerArmourDurabilityMaxDelta"));
            // Armour uses the same defaults as weapons but has no enhancement chance.
            grid.AddComponentParameter(177, "IsNonDefault",
                !FollowerArmourDurabilityEnabled ||
                FollowerArmourDurabilityMin != 90 ||
                FollowerArmourDurabilityMax != 100 ||
                FollowerArmourDurabilityMinDelta != 0 ||
                FollowerArmourDurabilityMaxDelta != 15);
            grid.AddComponentParameter(178, "OnUndo", EventCallback.Factory.Create(this, UndoArmourDurability));
            grid.AddComponentParameter(179, "OnDefault", EventCallback.Factory.Create(this, DefaultArmourDurability));
            grid.AddComponentParameter(180, "Value", FollowerArmourDurabilityEnabled);
            grid.AddComponentParameter(181, "ValueChanged", EventCallback.Factory.Create<bool>(this, value => FollowerArmourDurabilityEnabled = value));
            grid.CloseComponent();

            // Same editor as for weapons, fed from the armour durability properties and their
            // derived limits.
            grid.OpenComponent<DurabilityValues>(183);
            grid.AddComponentParameter(184, "Label", "Armour");
            grid.AddComponentParameter(185, "MinLimitPercent", FollowerArmourDurabilityMinLimitPercent);
            grid.AddComponentParameter(186, "MaxLimitPercent", FollowerArmourDurabilityMaxLimitPercent);
            grid.AddComponentParameter(187, "Disabled", !FollowerArmourDurabilityEnabled);
            grid.AddComponentParameter(188, "Min", FollowerArmourDurabilityMin);
            grid.AddComponentParameter(189, "MinChanged", EventCallback.Factory.Create<int>(this, value => FollowerArmourDurabilityMin = value));
            grid.AddComponentParameter(190, "Max", FollowerArmourDurabilityMax);
            grid.AddComponentParameter(191, "MaxChanged", EventCallback.Factory.Create<int>(this, value => FollowerArmourDurabilityMax = value));
            grid.AddComponentParameter(192, "MinDelta", FollowerArmourDurabilityMinDelta);
            grid.AddComponentParameter(193, "MinDeltaChanged", EventCallback.Factory.Create<int>(this, value => FollowerArmourDurabilityMinDelta = value));
            grid.AddComponentParameter(194, "MaxDelta", FollowerArmourDurabilityMaxDelta);
            grid.AddComponentParameter(195, "MaxDeltaChanged", EventCallback.Factory.Create<int>(this, value => FollowerArmourDurabilityMaxDelta = value));
            grid.CloseComponent();
        }));
        panel.CloseComponent();
    }

    #endregion
    
    #region Follower Specific Config

    /// <summary>
    /// Master switch for the whole page. Every option built by BuildOptionsGrid is rendered only
    /// while this reads true.
    /// </summary>
    private bool FollowerEnabled
    {
        get => Globals.ModConfig.Config.FollowerBots.Enable;
        set
        {   
            // This key string ties the setter to the HasPendingChanges lookup in
            // BuildConfigurationGrid.
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.FollowerBots.Enable, "FollowerEnabled");
            Globals.ModConfig.Config.FollowerBots.Enable = value;
        }
    }
    /// <summary>
    /// Goes through the setter, so Utils.UpdateView receives the restored value alongside the
    /// original it equals.
    /// </summary>
    private void UndoFollowerBots()
    {
        FollowerEnabled = Globals.ModConfig.OriginalConfig.FollowerBots.Enable;
    }
    /// <summary>
    /// Writes true, the value the IsNonDefault check treats as default.
    /// </summary>
    private void DefaultFollowerBots()
    {
        FollowerEnabled = true;
    }
    
            
    #endregion

    #region Follower (Boss) Options

    /// <summary>
    /// Loot switch. This setter writes the config before calling Utils.UpdateView.
    /// </summary>
    private bool FollowerLootEnabled
        {
        get => Globals.ModConfig.Config.FollowerBots.LootConfig.Enable;
        set 
        {
            Globals.ModConfig.Config.FollowerBots.LootConfig.Enable = value;
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.FollowerBots.LootConfig.Enable, "FollowerLootEnabled");
        }
    }
    /// <summary>
    /// Returns the working config's list itself and has no setter. Undo and default therefore
    /// change its contents in place rather than replace it.
    /// </summary>
    private List<string> FollowerLootBlacklist => Globals.ModConfig.Config.FollowerBots.LootConfig.Blacklist;
        
    /// <summary>
    /// Restores the loot switch through its setter, then the blacklist contents.
    /// </summary>
    private void UndoLoot()
    {
        FollowerLootEnabled = Globals.ModConfig.OriginalConfig.FollowerBots.LootConfig.Enable;
        
        // Clearing and re-adding each original id keeps the same list object in the config while
        // making its contents equal to the original, in the same order. An empty original leaves
        // the list empty.
        FollowerLootBlacklist.Clear();
        foreach (var id in Globals.ModConfig.OriginalConfig.FollowerBots.LootConfig.Blacklist)
        {
            FollowerLootBlacklist.Add(id);
        }
        // The list edits bypass Utils.UpdateView, so the blacklist key is taken out of the pending
        // set directly. The loot switch key went through its setter above.
        MainLayout.pendingChanges.Remove("FollowerLootBlacklist");
    }

    /// <summary>
    /// Default loot is enabled with an empty blacklist.
    /// </summary>
    private void DefaultLoot()
    {
        FollowerLootEnabled = true;
        
        FollowerLootBlacklist.Clear();
        // The cleared list may differ from the original, so it is compared with the original by
        // Utils.UpdateView under the blacklist key instead of removing the key.
        Utils.UpdateView(FollowerLootBlacklist, Globals.ModConfig.OriginalConfig.FollowerBots.LootConfig.Blacklist, "FollowerLootBlacklist");
    }
        
    // Weapon Roll/Topload Again
    private bool FollowerWeaponAmmunitionRollEnabled
    {
        // The reroll and topload enable flags live in separate config sections, but both setters
        // write both of them.
        get => Globals.ModConfig.Config.FollowerBots.RerollConfig.Enable;
        // Example: setting true writes reroll true and topload false. Each key is then passed to
        // Utils.UpdateView with its new and original value, so both rows' pending marks follow.
        set
        {
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.FollowerBots.RerollConfig.Enable, "FollowerWeaponAmmunitionRollEnabled");
            Globals.ModConfig.Config.FollowerBots.RerollConfig.Enable = value;
            // Reroll and topload are kept mutually exclusive: enabling reroll always disables
            // topload, and enabling topload always disables reroll. The cross-write bypasses the
            // other property's setter, so the other key's pending-change state is refreshed here.
            Globals.ModConfig.Config.FollowerBots.ToploadConfig.Enable = !value;
            Utils.UpdateView(!value, Globals.ModConfig.OriginalConfig.FollowerBots.ToploadConfig.Enable, "FollowerWeaponToploadEnabled");
        }
    }
    /// <summary>
    /// Reroll chance, bounded 1-100 by its slider, with a default of 50. It does not affect the
    /// topload values.
    /// </summary>
    private int FollowerWeaponAmmunitionRollChance
    {
        get => Globals.ModConfig.Config.FollowerBots.RerollConfig.Chance;
        set
        {
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.FollowerBots.RerollConfig.Chance, "FollowerWeaponAmmunitionRollChance");
            Globals.ModConfig.Config.FollowerBots.RerollConfig.Chance = value;
        }
    }

    /// <summary>
    /// Writes reroll first, then topload, then the raw reroll enable. Reordering changes the final
    /// flags whenever the original pair is not opposite.
    /// </summary>
    private void UndoRollAmmunitionEnabled()
    {
        // This setter also writes topload as the opposite of the original reroll flag. That value
        // is overwritten two steps later.
        FollowerWeaponAmmunitionRollEnabled = Globals.ModConfig.OriginalConfig.FollowerBots.RerollConfig.Enable;
        FollowerWeaponAmmunitionRollChance = Globals.ModConfig.OriginalConfig.FollowerBots.RerollConfig.Chance;
        
        // Restores both options together because the two enable flags are coupled. The topload
        // setter also writes the reroll enable, so the saved reroll enable is written back after it.
        FollowerWeaponToploadEnabled = Globals.ModConfig.OriginalConfig.FollowerBots.ToploadConfig.Enable;
        // Example with both flags originally false: the reroll setter leaves reroll false and
        // topload true. The topload setter then makes topload false and reroll true. This line
        // puts reroll back to false, so both match the original.
        Globals.ModConfig.Config.FollowerBots.RerollConfig.Enable = Globals.ModConfig.OriginalConfig.FollowerBots.RerollConfig.Enable;
        // The raw write skips the reroll setter, so its key is removed from the pending set here
        // to match the restored value.
        MainLayout.pendingChanges.Remove("FollowerWeaponAmmunitionRollEnabled");
        FollowerWeaponToploadChance = Globals.ModConfig.OriginalConfig.FollowerBots.ToploadConfig.Chance;
        FollowerWeaponToploadPercent = Globals.ModConfig.OriginalConfig.FollowerBots.ToploadConfig.Percent;
    }

    /// <summary>
    /// The reroll setter makes reroll true and topload false, then the topload setter writes
    /// topload false and reroll true again. The end state is reroll on at chance 50 and topload
    /// off, with chance and percent at 30.
    /// </summary>
    private void DefaultRollAmmunitionEnabled()
    {
        FollowerWeaponAmmunitionRollEnabled = true;
        FollowerWeaponAmmunitionRollChance = 50;
        
        FollowerWeaponToploadEnabled = false;
        FollowerWeaponToploadChance = 30;
        FollowerWeaponToploadPercent = 30;
    }

    // Weapon Topload Again
    private bool FollowerWeaponToploadEnabled
    {
        // Mirror of the reroll enable: setting topload true writes reroll false, and both keys go
        // to Utils.UpdateView.
        get => Globals.ModConfig.Config.FollowerBots.ToploadConfig.Enable;
        set
        {
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.FollowerBots.ToploadConfig.Enable, "FollowerWeaponToploadEnabled");
            Globals.ModConfig.Config.FollowerBots.ToploadConfig.Enable = value;
            Globals.ModConfig.Config.FollowerBots.RerollConfig.Enable = !value;
            Utils.UpdateView(!value, Globals.ModConfig.OriginalConfig.FollowerBots.RerollConfig.Enable, "FollowerWeaponAmmunitionRollEnabled");
        }
    }
    /// <summary>
    /// Topload chance, bounded 1-100 by its slider, with a default of 30.
    /// </summary>
    private int FollowerWeaponToploadChance
    {
        get => Globals.ModConfig.Config.FollowerBots.ToploadConfig.Chance;
        set
        {
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.FollowerBots.ToploadConfig.Chance, "FollowerWeaponToploadChance");
            Globals.ModConfig.Config.FollowerBots.ToploadConfig.Chance = value;
        }
    }
    /// <summary>
    /// Share of the extra magazine to topload, bounded 10-50 by its slider, with a default of 30.
    /// </summary>
    private int FollowerWeaponToploadPercent
    {
        get => Globals.ModConfig.Config.FollowerBots.ToploadConfig.Percent;
        set
        {
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.FollowerBots.ToploadConfig.Percent, "FollowerWeaponToploadPercent");
            Globals.ModConfig.Config.FollowerBots.ToploadConfig.Percent = value;
        }
    }

    /// <summary>
    /// Same sequence as UndoRollAmmunitionEnabled, so undoing from the topload row also restores
    /// the reroll values.
    /// </summary>
    private void UndoToploadEnabled()
    {
        FollowerWeaponAmmunitionRollEnabled = Globals.ModConfig.OriginalConfig.FollowerBots.RerollConfig.Enable;
        FollowerWeaponAmmunitionRollChance = Globals.ModConfig.OriginalConfig.FollowerBots.RerollConfig.Chance;
        
        FollowerWeaponToploadEnabled = Globals.ModConfig.OriginalConfig.FollowerBots.ToploadConfig.Enable;
        Globals.ModConfig.Config.FollowerBots.RerollConfig.Enable = Globals.ModConfig.OriginalConfig.FollowerBots.RerollConfig.Enable;
        MainLayout.pendingChanges.Remove("FollowerWeaponAmmunitionRollEnabled");
        FollowerWeaponToploadChance = Globals.ModConfig.OriginalConfig.FollowerBots.ToploadConfig.Chance;
        FollowerWeaponToploadPercent = Globals.ModConfig.OriginalConfig.FollowerBots.ToploadConfig.Percent;
    }

    /// <summary>
    /// Same writes as DefaultRollAmmunitionEnabled, ending with reroll on and topload off.
    /// </summary>
    private void DefaultToploadEnabled()
    {
        FollowerWeaponAmmunitionRollEnabled = true;
        FollowerWeaponAmmunitionRollChance = 50;
        
        FollowerWeaponToploadEnabled = false;
        FollowerWeaponToploadChance = 30;
        FollowerWeaponToploadPercent = 30;
    }
    
    // Skip Backplate If Missing FrontPlate
    private bool SkipBackPlateIfMissingFrontPlate
    {
        // The pending key carries a Follower prefix that the property name lacks. The render code
        // looks up the prefixed form.
        get => Globals.ModConfig.Config.FollowerBots.SkipBackPlateIfMissingFrontPlate;
        set
        {
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.FollowerBots.SkipBackPlateIfMissingFrontPlate, "FollowerSkipBackPlateIfMissingFrontPlate");
            Globals.ModConfig.Config.FollowerBots.SkipBackPlateIfMissingFrontPlate = value;
        }
    }

    /// <summary>
    /// Restores the original flag through the setter, so the key is passed to Utils.UpdateView.
    /// </summary>
    private void UndoSkipBackPlateIfMissingFrontPlate() => SkipBackPlateIfMissingFrontPlate = Globals.ModConfig.OriginalConfig.FollowerBots.SkipBackPlateIfMissingFrontPlate;

    /// <summary>
    /// Off is the default, matching the IsNonDefault check that treats true as non-default.
    /// </summary>
    private void DefaultSkipBackPlateIfMissingFrontPlate() => SkipBackPlateIfMissingFrontPlate  = false;

    // Limit Plate Class To Front Plate Class
    private bool LimitPlateClassToFrontPlateClass
    {
        get => Globals.ModConfig.Config.FollowerBots.LimitPlateClassToFrontPlateClass;
        set
        {
            // This key is also prefixed with Follower, matching the HasPendingChanges lookup in
            // the plates section.
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.FollowerBots.LimitPlateClassToFrontPlateClass, "FollowerLimitPlateClassToFrontPlateClass");
            Globals.ModConfig.Config.FollowerBots.LimitPlateClassToFrontPlateClass = value;
        }
    }

    /// <summary>
    /// Restores the original flag through the setter.
    /// </summary>
    private void UndoLimitPlateClassToFrontPlateClass() => LimitPlateClassToFrontPlateClass = Globals.ModConfig.OriginalConfig.FollowerBots.LimitPlateClassToFrontPlateClass;

    /// <summary>
    /// Off is the default here as well.
    /// </summary>
    private void DefaultLimitPlateClassToFrontPlateClass() => LimitPlateClassToFrontPlateClass  = false;

    // Resource Randomization
    private bool FollowerResourceRandomizationEnabled
    {
        // Resource randomization switch. These resource setters write the config before calling
        // Utils.UpdateView.
        get => Globals.ModConfig.Config.FollowerBots.ResourceRandomization.Enable;
        set
        {
            Globals.ModConfig.Config.FollowerBots.ResourceRandomization.Enable = value;
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.FollowerBots.ResourceRandomization.Enable, "FollowerResourceRandomizationEnabled");
        }
    }
    /// <summary>
    /// Each rate property maps one-to-one onto a field of ResourceRandomization and its own pending
    /// key, and none of them derives another value.
    /// </summary>
    private int FollowerFoodRateMaxChance
    {
        get => Globals.ModConfig.Config.FollowerBots.ResourceRandomization.FoodRateMaxChance;
        set
        {
            Globals.ModConfig.Config.FollowerBots.ResourceRandomization.FoodRateMaxChance = value;
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.FollowerBots.ResourceRandomization.FoodRateMaxChance, "FollowerFoodRateMaxChance");
        }
    }
    private int FollowerFoodRateUsagePercent
    {
        get => Globals.ModConfig.Config.FollowerBots.ResourceRandomization.FoodRateUsagePercent;
        set
        {
            Globals.ModConfig.Config.FollowerBots.ResourceRandomization.FoodRateUsagePercent = value;
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.FollowerBots.ResourceRandomization.FoodRateUsagePercent, "FollowerFoodRateUsagePercent");
        }
    }
    private int FollowerMedRateMaxChance
    {
        get => Globals.ModConfig.Config.FollowerBots.ResourceRandomization.MedRateMaxChance;
        set
        {
            Globals.ModConfig.Config.FollowerBots.ResourceRandomization.MedRateMaxChance = value;
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.FollowerBots.ResourceRandomization.MedRateMaxChance, "FollowerMedRateMaxChance");
        }
    }
    private int FollowerMedRateUsagePercent
    {
        get => Globals.ModConfig.Config.FollowerBots.ResourceRandomization.MedRateUsagePercent;
        set
        {
            Globals.ModConfig.Config.FollowerBots.ResourceRandomization.MedRateUsagePercent = value;
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.FollowerBots.ResourceRandomization.MedRateUsagePercent, "FollowerMedRateUsagePercent");
        }
    }

    /// <summary>
    /// Restores all five values through their setters, so each key is passed to Utils.UpdateView
    /// with equal new and original values.
    /// </summary>
    private void UndoResourceRandomization()
    {
        FollowerResourceRandomizationEnabled = Globals.ModConfig.OriginalConfig.FollowerBots.ResourceRandomization.Enable;
        FollowerFoodRateMaxChance = Globals.ModConfig.OriginalConfig.FollowerBots.ResourceRandomization.FoodRateMaxChance;
        FollowerFoodRateUsagePercent = Globals.ModConfig.OriginalConfig.FollowerBots.ResourceRandomization.FoodRateUsagePercent;
        FollowerMedRateMaxChance = Globals.ModConfig.OriginalConfig.FollowerBots.ResourceRandomization.MedRateMaxChance;
        FollowerMedRateUsagePercent = Globals.ModConfig.OriginalConfig.FollowerBots.ResourceRandomization.MedRateUsagePercent;
    }

    /// <summary>
    /// Writes the values that IsNonDefault treats as default: on, and 25 for each rate.
    /// </summary>
    private void DefaultResourceRandomization()
    {
        FollowerResourceRandomizationEnabled = true;
        FollowerFoodRateMaxChance = 25;
        FollowerFoodRateUsagePercent = 25;
        FollowerMedRateMaxChance = 25;
        FollowerMedRateUsagePercent = 25;
    }
    
    // Weapon Durability
    private bool FollowerWeaponDurabilityEnabled
    {
        // Weapon durability switch. The dependent editors are disabled, not hidden, while it is
        // off.
        get => Globals.ModConfig.Config.FollowerBots.WeaponDurability.Enable;
        set
        {
            Globals.ModConfig.Config.FollowerBots.WeaponDurability.Enable = value;
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.FollowerBots.WeaponDurability.Enable, "FollowerWeaponDurabilityEnabled");
        }
    }
    private int FollowerWeaponDurabilityMin
    {
        get => Globals.ModConfig.Config.FollowerBots.WeaponDurability.Min;
        set
        {
            Globals.ModConfig.Config.FollowerBots.WeaponDurability.Min = value;
            // The stored lower limit is recalculated as Min minus the current MaxDelta whenever
            // Min changes. For example, Min 80 with MaxDelta 15 stores 65.
            Globals.ModConfig.Config.FollowerBots.WeaponDurability.MinLimitPercent = value - Globals.ModConfig.Config.FollowerBots.WeaponDurability.MaxDelta;
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.FollowerBots.WeaponDurability.Min, "FollowerWeaponDurabilityMin");
        }
    }
    private int FollowerWeaponDurabilityMax
    {
        get => Globals.ModConfig.Config.FollowerBots.WeaponDurability.Max;
        set
        {
            // Changing Max does not touch a stored field. The upper limit is computed on read by
            // FollowerWeaponDurabilityMaxLimitPercent.
            Globals.ModConfig.Config.FollowerBots.WeaponDurability.Max = value;
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.FollowerBots.WeaponDurability.Max, "FollowerWeaponDurabilityMax");
        }
    }
    private int FollowerWeaponDurabilityMinDelta
    {
        get => Globals.ModConfig.Config.FollowerBots.WeaponDurability.MinDelta;
        set
        {
            // MinDelta feeds only the computed upper limit, Max minus MinDelta, and stores nothing
            // derived.
            Globals.ModConfig.Config.FollowerBots.WeaponDurability.MinDelta = value;
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.FollowerBots.WeaponDurability.MinDelta, "FollowerWeaponDurabilityMinDelta");
        }
    }
    private int FollowerWeaponDurabilityMaxDelta
    {
        get => Globals.ModConfig.Config.FollowerBots.WeaponDurability.MaxDelta;
        set
        {
            Globals.ModConfig.Config.FollowerBots.WeaponDurability.MaxDelta = value;
            // Recomputes the stored lower limit from the current Min and the new delta. For
            // example, Min 90 with MaxDelta 20 stores 70.
            Globals.ModConfig.Config.FollowerBots.WeaponDurability.MinLimitPercent = Globals.ModConfig.Config.FollowerBots.WeaponDurability.Min - value;
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.FollowerBots.WeaponDurability.MaxDelta, "FollowerWeaponDurabilityMaxDelta");
        }
    }
    /// <summary>
    /// Reads the stored config field. On this page, only the Min and MaxDelta setters write it.
    /// </summary>
    private int FollowerWeaponDurabilityMinLimitPercent => Globals.ModConfig.Config.FollowerBots.WeaponDurability.MinLimitPercent;
    /// <summary>
    /// Computed on every read rather than stored. For example, Max 100 with MinDelta 5 gives 95.
    /// </summary>
    private int FollowerWeaponDurabilityMaxLimitPercent => Globals.ModConfig.Config.FollowerBots.WeaponDurability.Max - Globals.ModConfig.Config.FollowerBots.WeaponDurability.MinDelta;
    /// <summary>
    /// Enhancement chance, bounded 0-100 by its slider, with a default of 0.
    /// </summary>
    private int FollowerWeaponDurabilityEnhancementChance
    {
        get => Globals.ModConfig.Config.FollowerBots.WeaponDurability.EnhancementChance;
        set
        {
            Globals.ModConfig.Config.FollowerBots.WeaponDurability.EnhancementChance = value;
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.FollowerBots.WeaponDurability.EnhancementChance, "FollowerWeaponDurabilityEnhancementChance");
        }
    }

    /// <summary>
    /// Min is restored before MaxDelta, so the stored lower limit ends correct. Example: current
    /// Min 80 and MaxDelta 20, original 90 and 15. The Min setter stores 90 - 20 = 70, then the
    /// MaxDelta setter stores 90 - 15 = 75.
    /// </summary>
    private void UndoWeaponDurability()
    {
        FollowerWeaponDurabilityEnabled = Globals.ModConfig.OriginalConfig.FollowerBots.WeaponDurability.Enable;
        FollowerWeaponDurabilityMin = Globals.ModConfig.OriginalConfig.FollowerBots.WeaponDurability.Min;
        FollowerWeaponDurabilityMax = Globals.ModConfig.OriginalConfig.FollowerBots.WeaponDurability.Max;
        FollowerWeaponDurabilityMinDelta = Globals.ModConfig.OriginalConfig.FollowerBots.WeaponDurability.MinDelta;
        FollowerWeaponDurabilityMaxDelta = Globals.ModConfig.OriginalConfig.FollowerBots.WeaponDurability.MaxDelta;
        FollowerWeaponDurabilityEnhancementChance = Globals.ModConfig.OriginalConfig.FollowerBots.WeaponDurability.EnhancementChance;
    }

    /// <summary>
    /// Tracing the derived limit: Min 90 stores 90 minus the current MaxDelta, then MaxDelta 15
    /// stores 90 - 15 = 75. The computed upper limit ends at 100 - 0 = 100.
    /// </summary>
    private void DefaultWeaponDurability()
    {
        FollowerWeaponDurabilityEnabled = true;
        FollowerWeaponDurabilityMin = 90;
        FollowerWeaponDurabilityMax = 100;
        FollowerWeaponDurabilityMinDelta = 0;
        FollowerWeaponDurabilityMaxDelta = 15;
        FollowerWeaponDurabilityEnhancementChance = 0;
    }

    // Armour Durability
    private bool FollowerArmourDurabilityEnabled
    {
        // Armour durability mirrors the weapon properties field for field, without an enhancement
        // chance.
        get =>  Globals.ModConfig.Config.FollowerBots.ArmourDurability.Enable;
        set
        {
            Globals.ModConfig.Config.FollowerBots.ArmourDurability.Enable = value;
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.FollowerBots.ArmourDurability.Enable, "FollowerArmourDurabilityEnabled");
        }
    }
    private int FollowerArmourDurabilityMin
    {
        get => Globals.ModConfig.Config.FollowerBots.ArmourDurability.Min;
        set
        {
            Globals.ModConfig.Config.FollowerBots.ArmourDurability.Min = value;
            // Same derivation as for weapons: the stored lower limit is Min minus the current
            // MaxDelta.
            Globals.ModConfig.Config.FollowerBots.ArmourDurability.MinLimitPercent = value - Globals.ModConfig.Config.FollowerBots.ArmourDurability.MaxDelta;
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.FollowerBots.ArmourDurability.Min, "FollowerArmourDurabilityMin");
        }
    }
    private int FollowerArmourDurabilityMax
    {
        get => Globals.ModConfig.Config.FollowerBots.ArmourDurability.Max;
        set
        {
            Globals.ModConfig.Config.FollowerBots.ArmourDurability.Max = value;
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.FollowerBots.ArmourDurability.Max, "FollowerArmourDurabilityMax");
        }
    }
    private int FollowerArmourDurabilityMinDelta
    {
        get => Globals.ModConfig.Config.FollowerBots.ArmourDurability.MinDelta;
        set
        {
            Globals.ModConfig.Config.FollowerBots.ArmourDurability.MinDelta = value;
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.FollowerBots.ArmourDurability.MinDelta, "FollowerArmourDurabilityMinDelta");
        }
    }
    private int FollowerArmourDurabilityMaxDelta
    {
        get => Globals.ModConfig.Config.FollowerBots.ArmourDurability.MaxDelta;
        set
        {
            Globals.ModConfig.Config.FollowerBots.ArmourDurability.MaxDelta = value;
            // Recomputed from the current Min. For example, Min 90 with MaxDelta 15 stores 75.
            Globals.ModConfig.Config.FollowerBots.ArmourDurability.MinLimitPercent = Globals.ModConfig.Config.FollowerBots.ArmourDurability.Min - value;
            Utils.UpdateView(value, Globals.ModConfig.OriginalConfig.FollowerBots.ArmourDurability.MaxDelta, "FollowerArmourDurabilityMaxDelta");
        }
    }
    /// <summary>
    /// The lower limit is read from the stored field, while the upper limit below is computed on
    /// read as Max - MinDelta.
    /// </summary>
    private int FollowerArmourDurabilityMinLimitPercent => Globals.ModConfig.Config.FollowerBots.ArmourDurability.MinLimitPercent;
    private int FollowerArmourDurabilityMaxLimitPercent => Globals.ModConfig.Config.FollowerBots.ArmourDurability.Max - Globals.ModConfig.Config.FollowerBots.ArmourDurability.MinDelta;

    /// <summary>
    /// Same order constraint as UndoWeaponDurability: restoring Min before MaxDelta keeps the
    /// stored lower limit consistent with the restored pair.
    /// </summary>
    private void UndoArmourDurability()
    {
        FollowerArmourDurabilityEnabled = Globals.ModConfig.OriginalConfig.FollowerBots.ArmourDurability.Enable;
        FollowerArmourDurabilityMin = Globals.ModConfig.OriginalConfig.FollowerBots.ArmourDurability.Min;
        FollowerArmourDurabilityMax = Globals.ModConfig.OriginalConfig.FollowerBots.ArmourDurability.Max;
        FollowerArmourDurabilityMinDelta = Globals.ModConfig.OriginalConfig.FollowerBots.ArmourDurability.MinDelta;
        FollowerArmourDurabilityMaxDelta = Globals.ModConfig.OriginalConfig.FollowerBots.ArmourDurability.MaxDelta;
    }

    /// <summary>
    /// Writes the armour defaults checked by IsNonDefault: on, 90, 100, 0 and 15, leaving a stored
    /// lower limit of 75.
    /// </summary>
    private void DefaultArmourDurability()
    {
        FollowerArmourDurabilityEnabled = true;
        FollowerArmourDurabilityMin = 90;
        FollowerArmourDurabilityMax = 100;
        FollowerArmourDurabilityMinDelta = 0;
        FollowerArmourDurabilityMaxDelta = 15;
    }

    #endregion
}
