/*
 * Renders a settings page for boss bots and edits the live mod configuration in place.
 * BuildRenderTree builds the MudBlazor controls by hand. Each control shows a private property
 * backed by globals.ModConfig.Config, and its change callback runs that property's setter. The
 * setter writes the config and passes the new value, the OriginalConfig value and a change key to
 * Utils.UpdateView. The same keys are looked up in MainLayout.pendingChanges to mark pending
 * edits. Undo handlers copy OriginalConfig values back, Default handlers write fixed values that
 * the IsNonDefault checks mirror, the reroll and topload switches are kept opposite, and plate
 * class weights are edited per tier, position and level.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using ProgressiveBotSystem.Web.Components;
using ProgressiveBotSystem.Web.Core;
using ProgressiveBotSystem.Web.Shared;
using Microsoft.JSInterop;
using globals = ProgressiveBotSystem.Globals;


namespace ProgressiveBotSystem.Web.Pages.BotSpecific;
using Utils = ProgressiveBotSystem.Web.Core.Utils;

/// <summary>
/// The page is rendered inside MainLayout and served at this route.
/// </summary>
[Layout(typeof(Web.Shared.MainLayout))]
[Route("/progressivebotsystem/boss")]
public class Boss : ComponentBase
{
   /// <summary>
   /// Filled from the value the layout cascades down. The pending-change set and the refresh call
   /// used on this page are reached through the MainLayout type itself, not through this instance.
   /// </summary>
   [CascadingParameter]
   public Web.Shared.MainLayout Layout { get; set; } = default!;

   /// <summary>
   /// MudMainContent wraps a MudContainer that holds a MudExpansionPanels group. The first panel
   /// holds only the master switch, and the options and plate class panels are emitted only while
   /// BossEnabled is true. Every callback is created with this page as receiver, so after a handler
   /// runs the page re-renders and re-reads each property and pending key. Sequence numbers are
   /// fixed literals tied to their place in the code, which lets the diff match frames from one
   /// render to the next.
   /// </summary>
   protected override void BuildRenderTree(RenderTreeBuilder builder)
   {
      builder.OpenComponent<MudBlazor.MudMainContent>(0);
      // Each ChildContent fragment gets its own builder, named after the component it fills, and
      // the sequence numbers keep counting up across these nested builders.
      builder.AddAttribute(1, "ChildContent", (RenderFragment)(mainContent =>
      {
         mainContent.OpenComponent<MudBlazor.MudContainer>(2);
         mainContent.AddComponentParameter(3, "Class", "mb-20");
         mainContent.AddAttribute(4, "ChildContent", (RenderFragment)(container =>
         {
            container.OpenComponent<MudBlazor.MudExpansionPanels>(5);
            // MultiExpansion lets several panels stay open at once, so all three panels can start
            // expanded together.
            container.AddComponentParameter(6, "MultiExpansion", true);
            container.AddAttribute(7, "ChildContent", (RenderFragment)(panels =>
            {
               panels.OpenComponent<MudBlazor.MudExpansionPanel>(8);
               panels.AddComponentParameter(9, "Class", "mud-expansion-panels-borders ma-3 pa-5");
               panels.AddComponentParameter(10, "Text", "Boss Specific Configuration");
               panels.AddComponentParameter(11, "Expanded", true);
               panels.AddAttribute(12, "ChildContent", (RenderFragment)(panel =>
               {
                  panel.OpenComponent<MudBlazor.MudGrid>(13);
                  panel.AddAttribute(14, "ChildContent", (RenderFragment)(grid =>
                  {
                     // Takes the same parameters as the MudSwitchTT switches further down, plus
                     // two warning tooltip texts.
                     grid.OpenComponent<MudSwitchTTWarning>(15);
                     grid.AddComponentParameter(16, "Label", "Boss Bot Generation");
                     grid.AddComponentParameter(17, "TooltipText", "Grants APBS control over Bosses (including Goons). You will have vanilla versions of these bots if disabled.");
                     grid.AddComponentParameter(18, "WarningTooltip1", "All settings on this page, and any other setting that may impact these bots are controlled by this toggle.");
                     grid.AddComponentParameter(19, "WarningTooltip2", "EXCEPTION: Normalize Health is always applied if enabled but not excluded.");
                     // The key is the string "BossEnabled", the same string the setter passes to
                     // Utils.UpdateView. Both come from nameof, so renaming the property keeps
                     // them matched.
                     grid.AddComponentParameter(20, "HasPendingChanges", MainLayout.pendingChanges.Contains(nameof(BossEnabled)));
                     // The default for this switch is true (see DefaultBossBots), so only the
                     // disabled state counts as non-default.
                     grid.AddComponentParameter(21, "IsNonDefault", !BossEnabled);
                     grid.AddComponentParameter(22, "OnUndo", EventCallback.Factory.Create(this, UndoBossBots));
                     grid.AddComponentParameter(23, "OnDefault", EventCallback.Factory.Create(this, DefaultBossBots));
                     grid.AddComponentParameter(24, "Value", BossEnabled);
                     // Assigning through the property runs its setter, which writes the config and
                     // reports the change. Because the callback's receiver is this page, the page
                     // then re-renders, and the option panels below appear or disappear.
                     grid.AddComponentParameter(25, "ValueChanged", EventCallback.Factory.Create<bool>(this, value => BossEnabled = value));
                     grid.CloseComponent();
                  }));
                  panel.CloseComponent();
               }));
               panels.CloseComponent();

               // While the master switch is off, the next two panels are not rendered at all, and
               // the values they edit stay in the config unchanged.
               if (BossEnabled)
               {
                  panels.OpenComponent<MudBlazor.MudExpansionPanel>(26);
                  panels.AddComponentParameter(27, "Class", "mud-expansion-panels-borders ma-3 pa-5");
                  panels.AddComponentParameter(28, "Text", "Boss Specific Options");
                  panels.AddComponentParameter(29, "Expanded", true);
                  panels.AddAttribute(30, "ChildContent", (RenderFragment)(panel =>
                  {
                     panel.OpenComponent<MudBlazor.MudGrid>(31);
                     panel.AddAttribute(32, "ChildContent", (RenderFragment)(grid =>
                     {
                        grid.OpenComponent<MudSwitchTT>(33);
                        grid.AddComponentParameter(34, "Label", "Loot");
                        grid.AddComponentParameter(35, "TooltipText", "Allows Boss Bots to spawn with additional loot.");
                        // One marker covers both the loot switch and the blacklist, so a pending
                        // key for either one lights it up.
                        grid.AddComponentParameter(36, "HasPendingChanges",
                           MainLayout.pendingChanges.Contains(nameof(BossLootEnabled)) ||
                           MainLayout.pendingChanges.Contains(nameof(BossLootBlacklist)));
                        // Mirrors DefaultLoot: loot enabled with an empty blacklist is the
                        // default. Turning loot off or adding any entry counts as non-default.
                        grid.AddComponentParameter(37, "IsNonDefault", !BossLootEnabled || BossLootBlacklist.Count > 0);
                        grid.AddComponentParameter(38, "OnUndo", EventCallback.Factory.Create(this, UndoLoot));
                        grid.AddComponentParameter(39, "OnDefault", EventCallback.Factory.Create(this, DefaultLoot));
                        grid.AddComponentParameter(40, "Value", BossLootEnabled);
                        grid.AddComponentParameter(41, "ValueChanged", EventCallback.Factory.Create<bool>(this, value => BossLootEnabled = value));
                        grid.CloseComponent();

                        grid.OpenComponent<LootBlacklistValues>(42);
                        // The live config list is passed by reference, so the child component
                        // holds the same list object that UndoLoot and DefaultLoot clear and
                        // refill. ChangeKey is the same key those handlers remove or report.
                        grid.AddComponentParameter(43, "Blacklist", BossLootBlacklist);
                        grid.AddComponentParameter(44, "OriginalBlacklist", globals.ModConfig.OriginalConfig.BossBots.LootConfig.Blacklist);
                        grid.AddComponentParameter(45, "ChangeKey", nameof(BossLootBlacklist));
                        grid.CloseComponent();

                        grid.OpenComponent<MudBlazor.MudDivider>(46);
                        grid.AddComponentParameter(47, "DividerType", MudBlazor.DividerType.FullWidth);
                        grid.AddComponentParameter(48, "Class", "my-3");
                        grid.CloseComponent();

                        grid.OpenComponent<MudSwitchTT>(49);
                        grid.AddComponentParameter(50, "Label", "Roll Ammunition Selection Again");
                        grid.AddComponentParameter(51, "TooltipText", "Allows Bosses to reroll their selected round from their weapons caliber, max one time per each magazine.");
                        // The topload setter also reports under the reroll enable key, so toggling
                        // topload can light this marker as well.
                        grid.AddComponentParameter(52, "HasPendingChanges",
                           MainLayout.pendingChanges.Contains(nameof(BossWeaponAmmunitionRollEnabled)) ||
                           MainLayout.pendingChanges.Contains(nameof(BossWeaponAmmunitionRollChance)));
                        // The default is reroll on with a chance of 50, the values
                        // DefaultRollAmmunitionEnabled writes.
                        grid.AddComponentParameter(53, "IsNonDefault", !BossWeaponAmmunitionRollEnabled || BossWeaponAmmunitionRollChance != 50);
                        grid.AddComponentParameter(54, "OnUndo", EventCallback.Factory.Create(this, UndoRollAmmunitionEnabled));
                        grid.AddComponentParameter(55, "OnDefault", EventCallback.Factory.Create(this, DefaultRollAmmunitionEnabled));
                        grid.AddComponentParameter(56, "Value", BossWeaponAmmunitionRollEnabled);
                        grid.AddComponentParameter(57, "ValueChanged", EventCallback.Factory.Create<bool>(this, value => BossWeaponAmmunitionRollEnabled = value));
                        grid.CloseComponent();

                        grid.OpenComponent<MudSliderChildTT>(58);
                        grid.AddComponentParameter(59, "Label", "Roll Again Chance");
                        grid.AddComponentParameter(60, "TooltipText", "This is the chance that Bosses will roll for a different round from the same caliber, max one time per each magazine.");
                        grid.AddComponentParameter(61, "Min", 1);
                        grid.AddComponentParameter(62, "Max", 100);
                        // The slider stays on screen but is disabled while reroll is off. It is
                        // rendered with a range of 1 to 100.
                        grid.AddComponentParameter(63, "Disabled", !BossWeaponAmmunitionRollEnabled);
                        grid.AddComponentParameter(64, "Value", BossWeaponAmmunitionRollChance);
                        grid.AddComponentParameter(65, "ValueChanged", EventCallback.Factory.Create<int>(this, value => BossWeaponAmmunitionRollChance = value));
                        grid.CloseComponent();

                        grid.OpenComponent<MudSwitchTT>(66);
                        grid.AddComponentParameter(67, "Label", "Toploading");
                        grid.AddComponentParameter(68, "TooltipText", "Allows Bosses to top load their extra magazines.");
                        // Three keys feed this marker: the enable flag, the chance and the
                        // percent.
                        grid.AddComponentParameter(69, "HasPendingChanges",
                           MainLayout.pendingChanges.Contains(nameof(BossWeaponToploadEnabled)) ||
                           MainLayout.pendingChanges.Contains(nameof(BossWeaponToploadChance)) ||
                           MainLayout.pendingChanges.Contains(nameof(BossWeaponToploadPercent)));
                        // Unlike the other switches, topload's default is off, because both
                        // Default handlers set it to false. So an enabled topload counts as
                        // non-default, as does a chance or percent other than 30.
                        grid.AddComponentParameter(70, "IsNonDefault", BossWeaponToploadEnabled || BossWeaponToploadChance != 30 || BossWeaponToploadPercent != 30);
                        grid.AddComponentParameter(71, "OnUndo", EventCallback.Factory.Create(this, UndoToploadEnabled));
                        grid.AddComponentParameter(72, "OnDefault", EventCallback.Factory.Create(this, DefaultToploadEnabled));
                        // Switching topload on turns reroll off inside the setter, and the reroll
                        // switch shows that after the re-render.
                        grid.AddComponentParameter(73, "Value", BossWeaponToploadEnabled);
                        grid.AddComponentParameter(74, "ValueChanged", EventCallback.Factory.Create<bool>(this, value => BossWeaponToploadEnabled = value));
                        grid.CloseComponent();

                        grid.OpenComponent<MudSliderChildTT>(75);
                        grid.AddComponentParameter(76, "Label", "Topload Chance");
                        grid.AddComponentParameter(77, "TooltipText", "This is the chance that Bosses will top load their extra magazines.");
                        grid.AddComponentParameter(78, "Min", 1);
                        grid.AddComponentParameter(79, "Max", 100);
                        grid.AddComponentParameter(80, "Disabled", !BossWeaponToploadEnabled);
                        grid.AddComponentParameter(81, "Value", BossWeaponToploadChance);
                        grid.AddComponentParameter(82, "ValueChanged", EventCallback.Factory.Create<int>(this, value => BossWeaponToploadChance = value));
                        grid.CloseComponent();

                        grid.OpenComponent<MudSliderChildTT>(83);
                        grid.AddComponentParameter(84, "Label", "Topload Percent");
                        grid.AddComponentParameter(85, "TooltipText", "This is the percentage of their extra magazines that Bosses will top load.");
                        // This slider runs from 10 to 50, while the two chance sliders run from 1
                        // to 100. The default of 30 lies inside this range.
                        grid.AddComponentParameter(86, "Min", 10);
                        grid.AddComponentParameter(87, "Max", 50);
                        grid.AddComponentParameter(88, "Disabled", !BossWeaponToploadEnabled);
                        grid.AddComponentParameter(89, "Value", BossWeaponToploadPercent);
                        grid.AddComponentParameter(90, "ValueChanged", EventCallback.Factory.Create<int>(this, value => BossWeaponToploadPercent = value));
                        grid.CloseComponent();

                        grid.OpenComponent<MudSwitchTT>(91);
                        grid.AddComponentParameter(92, "Label", "Skip Backplate When Missing Front Plate");
                        grid.AddComponentParameter(93, "TooltipText", "Will skip backplates when the front plate is missing, if they had one it would be in the front right?");
                        // The key gets a "Boss" prefix, giving
                        // "BossSkipBackPlateIfMissingFrontPlate". It must match the string built
                        // in the setter, or this marker never lights.
                        grid.AddComponentParameter(94, "HasPendingChanges", MainLayout.pendingChanges.Contains("Boss" + nameof(SkipBackPlateIfMissingFrontPlate)));
                        // The default is false, so only an enabled switch counts as non-default.
                        grid.AddComponentParameter(95, "IsNonDefault", SkipBackPlateIfMissingFrontPlate);
                        grid.AddComponentParameter(96, "OnUndo", EventCallback.Factory.Create(this, UndoSkipBackPlateIfMissingFrontPlate));
                        grid.AddComponentParameter(97, "OnDefault", EventCallback.Factory.Create(this, DefaultSkipBackPlateIfMissingFrontPlate));
                        grid.AddComponentParameter(98, "Value", SkipBackPlateIfMissingFrontPlate);
                        grid.AddComponentParameter(99, "ValueChanged", EventCallback.Factory.Create<bool>(this, value => SkipBackPlateIfMissingFrontPlate = value));
                        grid.CloseComponent();

                        grid.OpenComponent<MudSwitchTT>(100);
                        grid.AddComponentParameter(101, "Label", "Limit Plate Class to Front Plate");
                        grid.AddComponentParameter(102, "TooltipText", "Tries to limit the plate class of all plates to the class of the front plate, if possible.");
                        // Uses the same "Boss" prefix as the key built in the
                        // LimitPlateClassToFrontPlateClass setter.
                        grid.AddComponentParameter(103, "HasPendingChanges", MainLayout.pendingChanges.Contains("Boss" + nameof(LimitPlateClassToFrontPlateClass)));
                        grid.AddComponentParameter(104, "IsNonDefault", LimitPlateClassToFrontPlateClass);
                        grid.AddComponentParameter(105, "OnUndo", EventCallback.Factory.Create(this, UndoLimitPlateClassToFrontPlateClass));
                        grid.AddComponentParameter(106, "OnDefault", EventCallback.Factory.Create(this, DefaultLimitPlateClassToFrontPlateClass));
                        grid.AddComponentParameter(107, "Value", LimitPlateClassToFrontPlateClass);
                        grid.AddComponentParameter(108, "ValueChanged", EventCallback.Factory.Create<bool>(this, value => LimitPlateClassToFrontPlateClass = value));
                        grid.CloseComponent();

                        grid.OpenComponent<MudSwitchTT>(109);
                        grid.AddComponentParameter(110, "Label", "Resource Randomization");
                        grid.AddComponentParameter(111, "TooltipText", "Allows random resource consumption on Food/Drink/Medical Items.");
                        // Five keys feed this marker: the enable flag and the four medical and
                        // food rates.
                        grid.AddComponentParameter(112, "HasPendingChanges",
                           MainLayout.pendingChanges.Contains(nameof(BossResourceRandomizationEnabled)) ||
                           MainLayout.pendingChanges.Contains(nameof(BossMedRateMaxChance)) ||
                           MainLayout.pendingChanges.Contains(nameof(BossMedRateUsagePercent)) ||
                           MainLayout.pendingChanges.Contains(nameof(BossFoodRateMaxChance)) ||
                           MainLayout.pendingChanges.Contains(nameof(BossFoodRateUsagePercent)));
                        // The default is enabled with all four rates at 50, as
                        // DefaultResourceRandomization writes them.
                        grid.AddComponentParameter(113, "IsNonDefault",
                           !BossResourceRandomizationEnabled || BossMedRateMaxChance != 50 || BossMedRateUsagePercent != 50 ||
                           BossFoodRateMaxChance != 50 || BossFoodRateUsagePercent != 50);
                        grid.AddComponentParameter(114, "OnUndo", EventCallback.Factory.Create(this, UndoResourceRandomization));
                        grid.AddComponentParameter(115, "OnDefault", EventCallback.Factory.Create(this, DefaultResourceRandomization));
                        grid.AddComponentParameter(116, "Value", BossResourceRandomizationEnabled);
                        grid.AddComponentParameter(117, "ValueChanged", EventCallback.Factory.Create<bool>(this, value => BossResourceRandomizationEnabled = value));
                        grid.CloseComponent();

                        // Each rate arrives as its own value and changed-callback pair. Each
                        // callback assigns through the matching property, so that rate's own key
                        // is reported.
                        grid.OpenComponent<MedicalFoodValues>(118);
                        grid.AddComponentParameter(119, "Disabled", !BossResourceRandomizationEnabled);
                        grid.AddComponentParameter(120, "MedMaxChance", BossMedRateMaxChance);
                        grid.AddComponentParameter(121, "MedMaxChanceChanged", EventCallback.Factory.Create<int>(this, value => BossMedRateMaxChance = value));
                        grid.AddComponentParameter(122, "MedUsagePercent", BossMedRateUsagePercent);
                        grid.AddComponentParameter(123, "MedUsagePercentChanged", EventCallback.Factory.Create<int>(this, value => BossMedRateUsagePercent = value));
                        grid.AddComponentParameter(124, "FoodMaxChance", BossFoodRateMaxChance);
                        grid.AddComponentParameter(125, "FoodMaxChanceChanged", EventCallback.Factory.Create<int>(this, value => BossFoodRateMaxChance = value));
                        grid.AddComponentParameter(126, "FoodUsagePercent", BossFoodRateUsagePercent);
                        grid.AddComponentParameter(127, "FoodUsagePercentChanged", EventCallback.Factory.Create<int>(this, value => BossFoodRateUsagePercent = value));
                        grid.CloseComponent();

                        grid.OpenComponent<MudSwitchTT>(128);
                        grid.AddComponentParameter(129, "Label", "Weapon Durability Changes");
                        grid.AddComponentParameter(130, "TooltipText", "Allows configurable weapon durability.");
                        // Six keys feed this marker, including the enhancement chance, which has
                        // its own slider below.
                        grid.AddComponentParameter(131, "HasPendingChanges",
                           MainLayout.pendingChanges.Contains(nameof(BossWeaponDurabilityEnabled)) ||
                           MainLayout.pendingChanges.Contains(nameof(BossWeaponDurabilityMin)) ||
                           MainLayout.pendingChanges.Contains(nameof(BossWeaponDurabilityMax)) ||
                           MainLayout.pendingChanges.Contains(nameof(BossWeaponDurabilityMinDelta)) ||
                           MainLayout.pendingChanges.Contains(nameof(BossWeaponDurabilityMaxDelta)) ||
                           MainLayout.pendingChanges.Contains(nameof(BossWeaponDurabilityEnhancementChance)));
                        // The defaults are enabled, 90, 100, 0 and 5, with enhancement chance 0,
                        // matching DefaultWeaponDurability.
                        grid.AddComponentParameter(132, "IsNonDefault",
                           !BossWeaponDurabilityEnabled || BossWeaponDurabilityMin != 90 || BossWeaponDurabilityMax != 100 ||
                           BossWeaponDurabilityMinDelta != 0 || BossWeaponDurabilityMaxDelta != 5 || BossWeaponDurabilityEnhancementChance != 0);
                        grid.AddComponentParameter(133, "OnUndo", EventCallback.Factory.Create(this, UndoWeaponDurability));
                        grid.AddComponentParameter(134, "OnDefault", EventCallback.Factory.Create(this, DefaultWeaponDurability));
                        grid.AddComponentParameter(135, "Value", BossWeaponDurabilityEnabled);
                        grid.AddComponentParameter(136, "ValueChanged", EventCallback.Factory.Create<bool>(this, value => BossWeaponDurabilityEnabled = value));
                        grid.CloseComponent();

                        // The two limit values are derived and have no changed callbacks. For
                        // example, Min 90, MaxDelta 5, Max 100 and MinDelta 0 give limits of 85
                        // and 100. They show new numbers only after Min, MaxDelta, Max or MinDelta
                        // changes and the page re-renders.
                        grid.OpenComponent<DurabilityValues>(137);
                        grid.AddComponentParameter(138, "Label", "Weapon");
                        grid.AddComponentParameter(139, "MinLimitPercent", BossWeaponDurabilityMinLimitPercent);
                        grid.AddComponentParameter(140, "MaxLimitPercent", BossWeaponDurabilityMaxLimitPercent);
                        grid.AddComponentParameter(141, "Disabled", !BossWeaponDurabilityEnabled);
                        grid.AddComponentParameter(142, "Min", BossWeaponDurabilityMin);
                        grid.AddComponentParameter(143, "MinChanged", EventCallback.Factory.Create<int>(this, value => BossWeaponDurabilityMin = value));
                        grid.AddComponentParameter(144, "Max", BossWeaponDurabilityMax);
                        grid.AddComponentParameter(145, "MaxChanged", EventCallback.Factory.Create<int>(this, value => BossWeaponDurabilityMax = value));
                        grid.AddComponentParameter(146, "MinDelta", BossWeaponDurabilityMinDelta);
                        grid.AddComponentParameter(147, "MinDeltaChanged", EventCallback.Factory.Create<int>(this, value => BossWeaponDurabilityMinDelta = value));
                        grid.AddComponentParameter(148, "MaxDelta", BossWeaponDurabilityMaxDelta);
                        grid.AddComponentParameter(149, "MaxDeltaChanged", EventCallback.Factory.Create<int>(this, value => BossWeaponDurabilityMaxDelta = value));
                        grid.CloseComponent();

                        // The range starts at 0, which is also the default, whereas the reroll and
                        // topload chance sliders start at 1.
                        grid.OpenComponent<MudSliderChildTT>(150);
                        grid.AddComponentParameter(151, "Label", "Enhancement Chance");
                        grid.AddComponentParameter(152, "TooltipText", "This is the chance that bot weapons have an enhancement applied to them.");
                        grid.AddComponentParameter(153, "Min", 0);
                        grid.AddComponentParameter(154, "Max", 100);
                        grid.AddComponentParameter(155, "Disabled", !BossWeaponDurabilityEnabled);
                        grid.AddComponentParameter(156, "Value", BossWeaponDurabilityEnhancementChance);
                        grid.AddComponentParameter(157, "ValueChanged", EventCallback.Factory.Create<int>(this, value => BossWeaponDurabilityEnhancementChance = value));
                        grid.CloseComponent();

                        grid.OpenComponent<MudSwitchTT>(158);
                        grid.AddComponentParameter(159, "Label", "Armour Durability Changes");
                        grid.AddComponentParameter(160, "TooltipText", "Allows configurable armour durability.");
                        // Armour has no enhancement chance, so this marker reads five keys instead
                        // of six.
                        grid.AddComponentParameter(161, "HasPendingChanges",
                           MainLayout.pendingChanges.Contains(nameof(BossArmourDurabilityEnabled)) ||
                           MainLayout.pendingChanges.Contains(nameof(BossArmourDurabilityMin)) ||
                           MainLayout.pendingChanges.Contains(nameof(BossArmourDurabilityMax)) ||
                           MainLayout.pendingChanges.Contains(nameof(BossArmourDurabilityMinDelta)) ||
                           MainLayout.pendingChanges.Contains(nameof(BossArmourDurabilityMaxDelta)));
                        // The defaults are the same as the weapon defaults, apart from the missing
                        // enhancement chance.
                        grid.AddComponentParameter(162, "IsNonDefault",
                           !BossArmourDurabilityEnabled || BossArmourDurabilityMin != 90 || BossArmourDurabilityMax != 100 ||
                           BossArmourDurabilityMinDelta != 0 || BossArmourDurabilityMaxDelta != 5);
                        grid.AddComponentParameter(163, "OnUndo", EventCallback.Factory.Create(this, UndoArmourDurability));
                        grid.AddComponentParameter(164, "OnDefault", EventCallback.Factory.Create(this, DefaultArmourDurability));
                        grid.AddComponentParameter(165, "Value", BossArmourDurabilityEnabled);
                        grid.AddComponentParameter(166, "ValueChanged", EventCallback.Factory.Create<bool>(this, value => BossArmourDurabilityEnabled = value));
                        grid.CloseComponent();

                        // The limits are derived the same way as for weapons, read from
                        // ArmourDurability.
                        grid.OpenComponent<DurabilityValues>(167);
                        grid.AddComponentParameter(168, "Label", "Armour");
                        grid.AddComponentParameter(169, "MinLimitPercent", BossArmourDurabilityMinLimitPercent);
                        grid.AddComponentParameter(170, "MaxLimitPercent", BossArmourDurabilityMaxLimitPercent);
                        grid.AddComponentParameter(171, "Disabled", !BossArmourDurabilityEnabled);
                        grid.AddComponentParameter(172, "Min", BossArmourDurabilityMin);
                        grid.AddComponentParameter(173, "MinChanged", EventCallback.Factory.Create<int>(this, value => BossArmourDurabilityMin = value));
                        grid.AddComponentParameter(174, "Max", BossArmourDurabilityMax);
                        grid.AddComponentParameter(175, "MaxChanged", EventCallback.Factory.Create<int>(this, value => BossArmourDurabilityMax = value));
                        grid.AddComponentParameter(176, "MinDelta", BossArmourDurabilityMinDelta);
                        grid.AddComponentParameter(177, "MinDeltaChanged", EventCallback.Factory.Create<int>(this, value => BossArmourDurabilityMinDelta = value));
                        grid.AddComponentParameter(178, "MaxDelta", BossArmourDurabilityMaxDelta);
                        grid.AddComponentParameter(179, "MaxDeltaChanged", EventCallback.Factory.Create<int>(this, value => BossArmourDurabilityMaxDelta = value));
                        grid.CloseComponent();
                     }));
                     panel.CloseComponent();
                  }));
                  panels.CloseComponent();

                  panels.OpenComponent<MudBlazor.MudExpansionPanel>(180);
                  panels.AddComponentParameter(181, "Class", "mud-expansion-panels-borders ma-3 pa-5");
                  panels.AddComponentParameter(182, "Style", "padding-bottom:25px");
                  panels.AddComponentParameter(183, "Text", "Plate Class Selection");
                  panels.AddComponentParameter(184, "Expanded", true);
                  panels.AddAttribute(185, "ChildContent", (RenderFragment)(panel =>
                  {
                     panel.OpenComponent<MudBlazor.MudGrid>(186);
                     panel.AddAttribute(187, "ChildContent", (RenderFragment)(grid =>
                     {
                        // These weight tables sit under GeneralConfig.PlateClasses.BossAndSpecial,
                        // not under BossBots. Edits here change that section of the config, while
                        // undo compares against the same path in OriginalConfig.
                        var plateClasses = globals.ModConfig.Config.GeneralConfig.PlateClasses.BossAndSpecial;
                        var originalPlateClasses = globals.ModConfig.OriginalConfig.GeneralConfig.PlateClasses.BossAndSpecial;
                        // Each entry pairs a display label, a change-key prefix, and the live and
                        // original tables for one tier. The outer dictionary is keyed by plate
                        // position and the inner one by plate class level, holding a weight.
                        var tiers = new (string Label, string KeyPrefix, Dictionary<string, Dictionary<string, double>> Config, Dictionary<string, Dictionary<string, double>> Original)[]
                        {
                           ("Tier 1 (Lv1-10)", "Boss_PlateClass_Tier1", plateClasses.Tier1, originalPlateClasses.Tier1),
                           ("Tier 2 (Lv11-20)", "Boss_PlateClass_Tier2", plateClasses.Tier2, originalPlateClasses.Tier2),
                           ("Tier 3 (Lv21-30)", "Boss_PlateClass_Tier3", plateClasses.Tier3, originalPlateClasses.Tier3),
                           ("Tier 4 (Lv31-40)", "Boss_PlateClass_Tier4", plateClasses.Tier4, originalPlateClasses.Tier4),
                           ("Tier 5 (Lv41-50)", "Boss_PlateClass_Tier5", plateClasses.Tier5, originalPlateClasses.Tier5),
                           ("Tier 6 (Lv51-60)", "Boss_PlateClass_Tier6", plateClasses.Tier6, originalPlateClasses.Tier6),
                           ("Tier 7 (Lv61-79)", "Boss_PlateClass_Tier7", plateClasses.Tier7, originalPlateClasses.Tier7)
                        };

                        // In C# each foreach pass gets its own tier variable, so the three
                        // callbacks below each capture their own tier and not the last one. Every
                        // pass reuses the same sequence numbers for its PlateClassTier.
                        foreach (var tier in tiers)
                        {
                           var tooltip = $"Adjust the plate class levels for {tier.Label}. If a plate is selected that cannot fit in the armour, APBS will upgrade the plate level by 1 until it is valid.";
                           // The label is used as the key, so it must match a key in
                           // BossTierDefaults exactly, or this lookup throws KeyNotFoundException.
                           var tierDefaults = BossTierDefaults[tier.Label];

                           grid.OpenComponent<PlateClassTier>(188);
                           grid.AddComponentParameter(189, "TierLabel", tier.Label);
                           grid.AddComponentParameter(190, "TooltipText", tooltip);
                           grid.AddComponentParameter(191, "ChangeKeyPrefix", tier.KeyPrefix);
                           // ToDict hands the child a fresh copy on every render, so the child
                           // cannot change the config through these dictionaries. Edits reach the
                           // config only through the callbacks below. The indexer throws if the
                           // tier has no "front_plate" entry, and likewise for the other three
                           // position keys.
                           grid.AddComponentParameter(192, "FrontValues", ToDict(tier.Config["front_plate"]));
                           grid.AddComponentParameter(193, "BackValues", ToDict(tier.Config["back_plate"]));
                           grid.AddComponentParameter(194, "LeftValues", ToDict(tier.Config["left_side_plate"]));
                           grid.AddComponentParameter(195, "RightValues", ToDict(tier.Config["right_side_plate"]));
                           grid.AddComponentParameter(196, "Defaults", tierDefaults);
                           // The tuple carries position, level and value, in the order
                           // HandlePlateChanged reads them.
                           grid.AddComponentParameter(197, "ValuesChanged", EventCallback.Factory.Create<(string, string, double)>(this,
                              e => HandlePlateChanged(tier.KeyPrefix, tier.Config, tier.Original, e)));
                           // OnUndo passes only a position, and every level of that position is
                           // restored.
                           grid.AddComponentParameter(198, "OnUndo", EventCallback.Factory.Create<string>(this,
                              pos => HandlePlateUndo(tier.KeyPrefix, tier.Config, tier.Original, pos)));
                           // The tier's default map is applied to just the one position the child
                           // names.
                           grid.AddComponentParameter(199, "OnDefault", EventCallback.Factory.Create<string>(this,
                              pos => HandlePlateDefault(tier.KeyPrefix, tier.Config, tier.Original, pos, tierDefaults)));
                           grid.CloseComponent();
                        }
                     }));
                     panel.CloseComponent();
                  }));
                  panels.CloseComponent();
               }
            }));
            container.CloseComponent();
         }));
         mainContent.CloseComponent();
      }));
      builder.CloseComponent();
   }
   
     #region Overall Settings
   
   /// <summary>
   /// Reads straight from the live config, so the switch always shows the stored value.
   /// </summary>
   private bool BossEnabled
   {
      get => globals.ModConfig.Config.BossBots.Enable;
      set
      {
         // Reports the change before writing it. The loot, resource and durability setters write
         // first and report afterwards, and both orders pass the same new and original values.
         Utils.UpdateView(value, globals.ModConfig.OriginalConfig.BossBots.Enable, nameof(BossEnabled));
         globals.ModConfig.Config.BossBots.Enable = value;
      }
   }

   /// <summary>
   /// Restores the value held in OriginalConfig through the setter, so the key is reported again.
   /// </summary>
   private void UndoBossBots() => BossEnabled = globals.ModConfig.OriginalConfig.BossBots.Enable;
   /// <summary>
   /// The fixed default is true, the value the switch's IsNonDefault check treats as default.
   /// </summary>
   private void DefaultBossBots() => BossEnabled = true;

   #endregion

   #region Loot Values

   /// <summary>
   /// The same pattern as the master flag, except that it writes the config before reporting.
   /// </summary>
   private bool BossLootEnabled
   {
      get => globals.ModConfig.Config.BossBots.LootConfig.Enable;
      set
      {
         globals.ModConfig.Config.BossBots.LootConfig.Enable = value;
         Utils.UpdateView(value, globals.ModConfig.OriginalConfig.BossBots.LootConfig.Enable, nameof(BossLootEnabled));
      }
   }
   
   /// <summary>
   /// Every read returns the list object held in the config, not a copy, so Clear and Add below
   /// change the stored blacklist directly.
   /// </summary>
   private List<string> BossLootBlacklist => 
      globals.ModConfig.Config.BossBots.LootConfig.Blacklist;

   /// <summary>
   /// Restores the enable flag through its setter, then rebuilds the blacklist in place from the
   /// original entries in their original order.
   /// </summary>
   private void UndoLoot()
   {
      BossLootEnabled = globals.ModConfig.OriginalConfig.BossBots.LootConfig.Enable;
      // Clearing and refilling keeps the same list object that LootBlacklistValues received on the
      // last render.
      BossLootBlacklist.Clear();
      foreach (var item in globals.ModConfig.OriginalConfig.BossBots.LootConfig.Blacklist)
      {
         BossLootBlacklist.Add(item);
      }
      // The list was refilled by hand instead of through Utils.UpdateView, so its key is dropped
      // directly once the contents equal the original again.
      MainLayout.pendingChanges.Remove(nameof(BossLootBlacklist));
   }

   /// <summary>
   /// The default is loot enabled with an empty blacklist. The list is emptied in place and then
   /// handed, with the original list, to Utils.UpdateView under the key that the loot marker reads.
   /// </summary>
   private void DefaultLoot()
   {
      BossLootEnabled = true;
      BossLootBlacklist.Clear();
      Utils.UpdateView(BossLootBlacklist, globals.ModConfig.OriginalConfig.BossBots.LootConfig.Blacklist, nameof(BossLootBlacklist));
   }
   #endregion

   #region Reroll Ammunition

   /// <summary>
   /// Reroll and topload exclude each other. Setting one forces the other's Enable to the opposite
   /// value without going through that property, so the other's pending key is updated here too.
   /// </summary>
   private bool BossWeaponAmmunitionRollEnabled
   {
      // Both the reroll and topload switches read the live config, so each one shows whatever the
      // other's setter last wrote.
      get => globals.ModConfig.Config.BossBots.RerollConfig.Enable;
      set
      {
         Utils.UpdateView(value, globals.ModConfig.OriginalConfig.BossBots.RerollConfig.Enable,
            nameof(BossWeaponAmmunitionRollEnabled));
         // Example: setting true stores RerollConfig.Enable as true and then ToploadConfig.Enable
         // as false.
         globals.ModConfig.Config.BossBots.RerollConfig.Enable = value;
         // This is written straight to config, bypassing BossWeaponToploadEnabled, so its key is
         // updated here.
         globals.ModConfig.Config.BossBots.ToploadConfig.Enable = !value;
         // With value true, topload is reported as false against OriginalConfig's topload flag,
         // under the key the topload switch reads.
         Utils.UpdateView(!value, globals.ModConfig.OriginalConfig.BossBots.ToploadConfig.Enable, nameof(BossWeaponToploadEnabled));
      }
   }
   
   /// <summary>
   /// The chance has no coupling to topload, and the setter stores any value it is given.
   /// </summary>
   private int BossWeaponAmmunitionRollChance
   {
      get => globals.ModConfig.Config.BossBots.RerollConfig.Chance;
      set
      {
         Utils.UpdateView(value, globals.ModConfig.OriginalConfig.BossBots.RerollConfig.Chance,
            nameof(BossWeaponAmmunitionRollChance));
         globals.ModConfig.Config.BossBots.RerollConfig.Chance = value;
      }
   }

   /// <summary>
   /// Order matters. The topload setter runs after the reroll setter and overwrites
   /// RerollConfig.Enable with the inverse of the original topload flag, so the saved reroll flag
   /// is written back after it.
   /// </summary>
   private void UndoRollAmmunitionEnabled()
   {
      BossWeaponAmmunitionRollEnabled = globals.ModConfig.OriginalConfig.BossBots.RerollConfig.Enable;
      BossWeaponAmmunitionRollChance = globals.ModConfig.OriginalConfig.BossBots.RerollConfig.Chance;
      BossWeaponToploadEnabled = globals.ModConfig.OriginalConfig.BossBots.ToploadConfig.Enable;
      // Example with both original flags true: the reroll setter leaves reroll true and topload
      // false, then the topload setter sets topload true and reroll false, and this assignment
      // brings reroll back to true.
      globals.ModConfig.Config.BossBots.RerollConfig.Enable = globals.ModConfig.OriginalConfig.BossBots.RerollConfig.Enable;
      // The topload setter reported the reroll key with the inverse value, and the direct write
      // above skipped the setter, so that key is dropped here by hand.
      MainLayout.pendingChanges.Remove(nameof(BossWeaponAmmunitionRollEnabled));
      // The chance and percent are restored last, and their setters do not touch either enable
      // flag.
      BossWeaponToploadChance = globals.ModConfig.OriginalConfig.BossBots.ToploadConfig.Chance;
      BossWeaponToploadPercent = globals.ModConfig.OriginalConfig.BossBots.ToploadConfig.Percent;
   }
   
   /// <summary>
   /// Trace: reroll true sets topload false, then chance 50, then topload false sets reroll true
   /// again. Both flags end consistent, with reroll on at 50 and topload off with chance and
   /// percent at 30, the values both IsNonDefault checks treat as default.
   /// </summary>
   private void DefaultRollAmmunitionEnabled()
   {
      BossWeaponAmmunitionRollEnabled = true;
      BossWeaponAmmunitionRollChance = 50;
      BossWeaponToploadEnabled = false;
      BossWeaponToploadChance = 30;
      BossWeaponToploadPercent = 30;
   }
   #endregion

   #region Topload Ammunition

   private bool BossWeaponToploadEnabled
   {
      // The mirror of the reroll property. Each setter writes the other's flag straight into the
      // config.
      get => globals.ModConfig.Config.BossBots.ToploadConfig.Enable;
      set
      {
         Utils.UpdateView(value, globals.ModConfig.OriginalConfig.BossBots.ToploadConfig.Enable,
            nameof(BossWeaponToploadEnabled));
         globals.ModConfig.Config.BossBots.ToploadConfig.Enable = value;
            // Writing the reroll flag directly, not through its property, keeps the two setters
            // from calling each other without end. Its key is reported by hand on the next line.
            globals.ModConfig.Config.BossBots.RerollConfig.Enable = !value;
            Utils.UpdateView(!value, globals.ModConfig.OriginalConfig.BossBots.RerollConfig.Enable, nameof(BossWeaponAmmunitionRollEnabled));

      }
   }
   
   private int BossWeaponToploadChance
   {
      // Stores any value it is given. The slider for it is rendered with a range of 1 to 100.
      get => globals.ModConfig.Config.BossBots.ToploadConfig.Chance;
      set
      {
         Utils.UpdateView(value, globals.ModConfig.OriginalConfig.BossBots.ToploadConfig.Chance,
            nameof(BossWeaponToploadChance));
         globals.ModConfig.Config.BossBots.ToploadConfig.Chance = value;
      }
   }
   
   private int BossWeaponToploadPercent
   {
      // Stores any value it is given. The slider for it is rendered with Min 10 and Max 50.
      get => globals.ModConfig.Config.BossBots.ToploadConfig.Percent;
      set
      {
         Utils.UpdateView(value, globals.ModConfig.OriginalConfig.BossBots.ToploadConfig.Percent,
            nameof(BossWeaponToploadPercent));
         globals.ModConfig.Config.BossBots.ToploadConfig.Percent = value;
      }
   }
   
   private void UndoToploadEnabled()
   {
      // Runs the same steps as UndoRollAmmunitionEnabled, so undo on either switch restores the
      // reroll and topload groups together, with the reroll flag written back last.
      BossWeaponAmmunitionRollEnabled = globals.ModConfig.OriginalConfig.BossBots.RerollConfig.Enable;
      BossWeaponAmmunitionRollChance = globals.ModConfig.OriginalConfig.BossBots.RerollConfig.Chance;
      BossWeaponToploadEnabled = globals.ModConfig.OriginalConfig.BossBots.ToploadConfig.Enable;
      globals.ModConfig.Config.BossBots.RerollConfig.Enable = globals.ModConfig.OriginalConfig.BossBots.RerollConfig.Enable;
      MainLayout.pendingChanges.Remove(nameof(BossWeaponAmmunitionRollEnabled));
      BossWeaponToploadChance = globals.ModConfig.OriginalConfig.BossBots.ToploadConfig.Chance;
      BossWeaponToploadPercent = globals.ModConfig.OriginalConfig.BossBots.ToploadConfig.Percent;
   }
   
   private void DefaultToploadEnabled()
   {
      // Runs the same steps as DefaultRollAmmunitionEnabled, so either default button leaves
      // reroll on and topload off.
      BossWeaponAmmunitionRollEnabled = true;
      BossWeaponAmmunitionRollChance = 50;
      BossWeaponToploadEnabled = false;
      BossWeaponToploadChance = 30;
      BossWeaponToploadPercent = 30;
   }
   #endregion

   #region Miscellaneous Options
   private bool SkipBackPlateIfMissingFrontPlate
   {
      // Both plate options write straight to BossBots, and their setters report under keys with a
      // "Boss" prefix.
      get => globals.ModConfig.Config.BossBots.SkipBackPlateIfMissingFrontPlate;
      set
      {
         Utils.UpdateView(value, globals.ModConfig.OriginalConfig.BossBots.SkipBackPlateIfMissingFrontPlate,
            "Boss" + nameof(SkipBackPlateIfMissingFrontPlate));
         globals.ModConfig.Config.BossBots.SkipBackPlateIfMissingFrontPlate = value;
      }
   }
   
   private void UndoSkipBackPlateIfMissingFrontPlate()
   {
      // Goes through the setter, so the prefixed key is reported against the original value.
      SkipBackPlateIfMissingFrontPlate = globals.ModConfig.OriginalConfig.BossBots.SkipBackPlateIfMissingFrontPlate;
   }
   
   private void DefaultSkipBackPlateIfMissingFrontPlate()
   {
      // False matches the IsNonDefault check on this switch.
      SkipBackPlateIfMissingFrontPlate = false;
   }

   private bool LimitPlateClassToFrontPlateClass
   {
      // Backed by BossBots.LimitPlateClassToFrontPlateClass and reported under a "Boss"-prefixed
      // key.
      get => globals.ModConfig.Config.BossBots.LimitPlateClassToFrontPlateClass;
      set
      {
         Utils.UpdateView(value, globals.ModConfig.OriginalConfig.BossBots.LimitPlateClassToFrontPlateClass,
            "Boss" + nameof(LimitPlateClassToFrontPlateClass));
         globals.ModConfig.Config.BossBots.LimitPlateClassToFrontPlateClass = value;
      }
   }
   
   private void UndoLimitPlateClassToFrontPlateClass()
   {
      // Goes through the setter, so the prefixed key is reported again.
      LimitPlateClassToFrontPlateClass = globals.ModConfig.OriginalConfig.BossBots.LimitPlateClassToFrontPlateClass;
   }
   
   private void DefaultLimitPlateClassToFrontPlateClass()
   {
      // False matches the IsNonDefault check on this switch.
      LimitPlateClassToFrontPlateClass = false;
   }
   #endregion

   #region Resource Randomization
   private bool BossResourceRandomizationEnabled
   {
      // The setters in this region write the config first and then report under their own nameof
      // key.
      get => globals.ModConfig.Config.BossBots.ResourceRandomization.Enable;
      set
      {
         globals.ModConfig.Config.BossBots.ResourceRandomization.Enable = value;
         Utils.UpdateView(value, globals.ModConfig.OriginalConfig.BossBots.ResourceRandomization.Enable, nameof(BossResourceRandomizationEnabled));
      }
   }
   /// <summary>
   /// Each rate reaches the UI only through MedicalFoodValues, whose callbacks assign these
   /// properties.
   /// </summary>
   private int BossFoodRateMaxChance
   {
      get => globals.ModConfig.Config.BossBots.ResourceRandomization.FoodRateMaxChance;
      set
      {
         globals.ModConfig.Config.BossBots.ResourceRandomization.FoodRateMaxChance = value;
         Utils.UpdateView(value, globals.ModConfig.OriginalConfig.BossBots.ResourceRandomization.FoodRateMaxChance, nameof(BossFoodRateMaxChance));
      }
   }
   private int BossFoodRateUsagePercent
   {
      get => globals.ModConfig.Config.BossBots.ResourceRandomization.FoodRateUsagePercent;
      set
      {
         globals.ModConfig.Config.BossBots.ResourceRandomization.FoodRateUsagePercent = value;
         Utils.UpdateView(value, globals.ModConfig.OriginalConfig.BossBots.ResourceRandomization.FoodRateUsagePercent, nameof(BossFoodRateUsagePercent));
      }
   }
   private int BossMedRateMaxChance
   {
      get => globals.ModConfig.Config.BossBots.ResourceRandomization.MedRateMaxChance;
      set
      {
         globals.ModConfig.Config.BossBots.ResourceRandomization.MedRateMaxChance = value;
         Utils.UpdateView(value, globals.ModConfig.OriginalConfig.BossBots.ResourceRandomization.MedRateMaxChance, nameof(BossMedRateMaxChance));
      }
   }
   private int BossMedRateUsagePercent
   {
      get => globals.ModConfig.Config.BossBots.ResourceRandomization.MedRateUsagePercent;
      set
      {
         globals.ModConfig.Config.BossBots.ResourceRandomization.MedRateUsagePercent = value;
         Utils.UpdateView(value, globals.ModConfig.OriginalConfig.BossBots.ResourceRandomization.MedRateUsagePercent, nameof(BossMedRateUsagePercent));
      }
   }
   
   /// <summary>
   /// Each value is restored through its setter, so all five keys are reported against their
   /// originals again.
   /// </summary>
   private void UndoResourceRandomization()
   {
      BossResourceRandomizationEnabled = globals.ModConfig.OriginalConfig.BossBots.ResourceRandomization.Enable;
      BossFoodRateMaxChance = globals.ModConfig.OriginalConfig.BossBots.ResourceRandomization.FoodRateMaxChance;
      BossFoodRateUsagePercent = globals.ModConfig.OriginalConfig.BossBots.ResourceRandomization.FoodRateUsagePercent;
      BossMedRateMaxChance = globals.ModConfig.OriginalConfig.BossBots.ResourceRandomization.MedRateMaxChance;
      BossMedRateUsagePercent = globals.ModConfig.OriginalConfig.BossBots.ResourceRandomization.MedRateUsagePercent;
   }
   
   /// <summary>
   /// These defaults match the IsNonDefault check for the resource switch: enabled, with all four
   /// rates at 50.
   /// </summary>
   private void DefaultResourceRandomization()
   {
      BossResourceRandomizationEnabled = true;
      BossFoodRateMaxChance = 50;
      BossFoodRateUsagePercent = 50;
      BossMedRateMaxChance = 50;
      BossMedRateUsagePercent = 50;
   }
   #endregion

   #region Weapon Durability
   private bool BossWeaponDurabilityEnabled
   {
      // Backs the switch that enables or disables every weapon durability control in the options
      // panel.
      get => globals.ModConfig.Config.BossBots.WeaponDurability.Enable;
      set
      {
         globals.ModConfig.Config.BossBots.WeaponDurability.Enable = value;
         Utils.UpdateView(value, globals.ModConfig.OriginalConfig.BossBots.WeaponDurability.Enable, nameof(BossWeaponDurabilityEnabled));
      }
   }
   /// <summary>
   /// Keeps the stored MinLimitPercent equal to Min minus the stored MaxDelta. For example, Min 90
   /// with MaxDelta 5 stores 85.
   /// </summary>
   private int BossWeaponDurabilityMin
   {
      get => globals.ModConfig.Config.BossBots.WeaponDurability.Min;
      set
      {
         // Computed from the incoming value because Min is only written on the next line.
         // MinLimitPercent has no key of its own and is never reported.
         globals.ModConfig.Config.BossBots.WeaponDurability.MinLimitPercent = value - globals.ModConfig.Config.BossBots.WeaponDurability.MaxDelta;
         globals.ModConfig.Config.BossBots.WeaponDurability.Min = value;
         Utils.UpdateView(value, globals.ModConfig.OriginalConfig.BossBots.WeaponDurability.Min, nameof(BossWeaponDurabilityMin));
      }
   }
   private int BossWeaponDurabilityMax
   {
      // Max has no stored limit. BossWeaponDurabilityMaxLimitPercent recomputes Max minus MinDelta
      // on every read instead.
      get => globals.ModConfig.Config.BossBots.WeaponDurability.Max;
      set
      {
         globals.ModConfig.Config.BossBots.WeaponDurability.Max = value;
         Utils.UpdateView(value, globals.ModConfig.OriginalConfig.BossBots.WeaponDurability.Max, nameof(BossWeaponDurabilityMax));
      }
   }
   private int BossWeaponDurabilityMinDelta
   {
      // MinDelta affects only the computed upper limit, which is read again on the next render.
      get => globals.ModConfig.Config.BossBots.WeaponDurability.MinDelta;
      set
      {
         globals.ModConfig.Config.BossBots.WeaponDurability.MinDelta = value;
         Utils.UpdateView(value, globals.ModConfig.OriginalConfig.BossBots.WeaponDurability.MinDelta, nameof(BossWeaponDurabilityMinDelta));
      }
   }
   private int BossWeaponDurabilityMaxDelta
   {
      // Recomputes the same limit from the stored Min and the new delta. For example, Min 90 with
      // MaxDelta 10 gives 80.
      get => globals.ModConfig.Config.BossBots.WeaponDurability.MaxDelta;
      set
      {
         globals.ModConfig.Config.BossBots.WeaponDurability.MinLimitPercent = globals.ModConfig.Config.BossBots.WeaponDurability.Min - value;
         globals.ModConfig.Config.BossBots.WeaponDurability.MaxDelta = value;
         Utils.UpdateView(value, globals.ModConfig.OriginalConfig.BossBots.WeaponDurability.MaxDelta, nameof(BossWeaponDurabilityMaxDelta));
      }
   }
   /// <summary>
   /// Shows the value the Min and MaxDelta setters keep up to date. Whatever the config held stays
   /// in place until one of those setters runs.
   /// </summary>
   private int BossWeaponDurabilityMinLimitPercent => globals.ModConfig.Config.BossBots.WeaponDurability.MinLimitPercent;
   /// <summary>
   /// Computed on every read. Max 100 with MinDelta 0 gives 100, and with MinDelta 5 it gives 95.
   /// </summary>
   private int BossWeaponDurabilityMaxLimitPercent => globals.ModConfig.Config.BossBots.WeaponDurability.Max - globals.ModConfig.Config.BossBots.WeaponDurability.MinDelta;
   private int BossWeaponDurabilityEnhancementChance
   {
      // The slider for this value runs from 0 to 100, and the value is restored or defaulted with
      // the rest of weapon durability.
      get => globals.ModConfig.Config.BossBots.WeaponDurability.EnhancementChance;
      set
      {
         globals.ModConfig.Config.BossBots.WeaponDurability.EnhancementChance = value;
         Utils.UpdateView(value, globals.ModConfig.OriginalConfig.BossBots.WeaponDurability.EnhancementChance, nameof(BossWeaponDurabilityEnhancementChance));
      }
   }

   /// <summary>
   /// Min is restored before MaxDelta, and both setters recompute MinLimitPercent. The second one
   /// sees both restored values, so the limit ends as the original Min minus the original MaxDelta.
   /// </summary>
   private void UndoWeaponDurability()
   {
      BossWeaponDurabilityEnabled = globals.ModConfig.OriginalConfig.BossBots.WeaponDurability.Enable;
      BossWeaponDurabilityMin = globals.ModConfig.OriginalConfig.BossBots.WeaponDurability.Min;
      BossWeaponDurabilityMax = globals.ModConfig.OriginalConfig.BossBots.WeaponDurability.Max;
      BossWeaponDurabilityMinDelta = globals.ModConfig.OriginalConfig.BossBots.WeaponDurability.MinDelta;
      BossWeaponDurabilityMaxDelta = globals.ModConfig.OriginalConfig.BossBots.WeaponDurability.MaxDelta;
      BossWeaponDurabilityEnhancementChance = globals.ModConfig.OriginalConfig.BossBots.WeaponDurability.EnhancementChance;
   }
   
   /// <summary>
   /// Trace: Min 90 first uses the old MaxDelta, then MaxDelta 5 sets the limit to 90 minus 5,
   /// which is 85. The computed upper limit becomes 100 minus 0, which is 100.
   /// </summary>
   private void DefaultWeaponDurability()
   {
      BossWeaponDurabilityEnabled = true;
      BossWeaponDurabilityMin = 90;
      BossWeaponDurabilityMax = 100;
      BossWeaponDurabilityMinDelta = 0;
      BossWeaponDurabilityMaxDelta = 5;
      BossWeaponDurabilityEnhancementChance = 0;
   }
   #endregion
   
   #region Armour Durability
   private bool BossArmourDurabilityEnabled
   {
      // The armour properties follow the weapon ones, but without an enhancement chance.
      get => globals.ModConfig.Config.BossBots.ArmourDurability.Enable;
      set
      {
         globals.ModConfig.Config.BossBots.ArmourDurability.Enable = value;
         Utils.UpdateView(value, globals.ModConfig.OriginalConfig.BossBots.ArmourDurability.Enable, nameof(BossArmourDurabilityEnabled));
      }
   }
   /// <summary>
   /// Applies the same limit rule as the weapon Min, to ArmourDurability.
   /// </summary>
   private int BossArmourDurabilityMin
   {
      get => globals.ModConfig.Config.BossBots.ArmourDurability.Min;
      set
      {
         // Uses the incoming Min and the stored MaxDelta. For example, 90 minus 5 stores 85.
         globals.ModConfig.Config.BossBots.ArmourDurability.MinLimitPercent = value - globals.ModConfig.Config.BossBots.ArmourDurability.MaxDelta;
         globals.ModConfig.Config.BossBots.ArmourDurability.Min = value;
         Utils.UpdateView(value, globals.ModConfig.OriginalConfig.BossBots.ArmourDurability.Min, nameof(BossArmourDurabilityMin));
      }
   }
   private int BossArmourDurabilityMax
   {
      get => globals.ModConfig.Config.BossBots.ArmourDurability.Max;
      set
      {
         globals.ModConfig.Config.BossBots.ArmourDurability.Max = value;
         Utils.UpdateView(value, globals.ModConfig.OriginalConfig.BossBots.ArmourDurability.Max, nameof(BossArmourDurabilityMax));
      }
   }
   private int BossArmourDurabilityMinDelta
   {
      get => globals.ModConfig.Config.BossBots.ArmourDurability.MinDelta;
      set
      {
         globals.ModConfig.Config.BossBots.ArmourDurability.MinDelta = value;
         Utils.UpdateView(value, globals.ModConfig.OriginalConfig.BossBots.ArmourDurability.MinDelta, nameof(BossArmourDurabilityMinDelta));
      }
   }
   private int BossArmourDurabilityMaxDelta
   {
      get => globals.ModConfig.Config.BossBots.ArmourDurability.MaxDelta;
      set
      {
         // Recomputes from the stored Min and the new delta, matching the Min setter's rule.
         globals.ModConfig.Config.BossBots.ArmourDurability.MinLimitPercent = globals.ModConfig.Config.BossBots.ArmourDurability.Min - value;
         globals.ModConfig.Config.BossBots.ArmourDurability.MaxDelta = value;
         Utils.UpdateView(value, globals.ModConfig.OriginalConfig.BossBots.ArmourDurability.MaxDelta, nameof(BossArmourDurabilityMaxDelta));
      }
   }
   private int BossArmourDurabilityMinLimitPercent => globals.ModConfig.Config.BossBots.ArmourDurability.MinLimitPercent;
   /// <summary>
   /// Computed on every read as Max minus MinDelta, for example 100 minus 0 giving 100.
   /// </summary>
   private int BossArmourDurabilityMaxLimitPercent => globals.ModConfig.Config.BossBots.ArmourDurability.Max - globals.ModConfig.Config.BossBots.ArmourDurability.MinDelta;

   /// <summary>
   /// As with weapons, MaxDelta is set after Min, so the stored limit ends as the original Min
   /// minus the original MaxDelta.
   /// </summary>
   private void UndoArmourDurability()
   {
      BossArmourDurabilityEnabled = globals.ModConfig.OriginalConfig.BossBots.ArmourDurability.Enable;
      BossArmourDurabilityMin = globals.ModConfig.OriginalConfig.BossBots.ArmourDurability.Min;
      BossArmourDurabilityMax = globals.ModConfig.OriginalConfig.BossBots.ArmourDurability.Max;
      BossArmourDurabilityMinDelta = globals.ModConfig.OriginalConfig.BossBots.ArmourDurability.MinDelta;
      BossArmourDurabilityMaxDelta = globals.ModConfig.OriginalConfig.BossBots.ArmourDurability.MaxDelta;
   }
   
   /// <summary>
   /// Ends with a lower limit of 90 minus 5, which is 85, and an upper limit of 100 minus 0, which
   /// is 100.
   /// </summary>
   private void DefaultArmourDurability()
   {
      BossArmourDurabilityEnabled = true;
      BossArmourDurabilityMin = 90;
      BossArmourDurabilityMax = 100;
      BossArmourDurabilityMinDelta = 0;
      BossArmourDurabilityMaxDelta = 5;
   }
   #endregion
   
   /// <summary>
   /// Keyed by the exact tier labels built in BuildRenderTree. Each inner map gives plate class
   /// levels "2" to "6" a weight, and each tier's weights sum to 100 (0+10+50+35+5). Every tier
   /// holds the same values. The map is static and its inner dictionaries are passed to
   /// PlateClassTier as Defaults, so changing one would change the defaults for every page
   /// instance.
   /// </summary>
   private static readonly Dictionary<string, Dictionary<string, double>> BossTierDefaults = new()
   {
      ["Tier 1 (Lv1-10)"] = new() { {"2", 0}, {"3", 10}, {"4", 50}, {"5", 35}, {"6", 5} },
      ["Tier 2 (Lv11-20)"] = new() { {"2", 0}, {"3", 10}, {"4", 50}, {"5", 35}, {"6", 5} },
      ["Tier 3 (Lv21-30)"] = new() { {"2", 0}, {"3", 10}, {"4", 50}, {"5", 35}, {"6", 5} },
      ["Tier 4 (Lv31-40)"] = new() { {"2", 0}, {"3", 10}, {"4", 50}, {"5", 35}, {"6", 5} },
      ["Tier 5 (Lv41-50)"] = new() { {"2", 0}, {"3", 10}, {"4", 50}, {"5", 35}, {"6", 5} },
      ["Tier 6 (Lv51-60)"] = new() { {"2", 0}, {"3", 10}, {"4", 50}, {"5", 35}, {"6", 5} },
      ["Tier 7 (Lv61-79)"] = new() { {"2", 0}, {"3", 10}, {"4", 50}, {"5", 35}, {"6", 5} }
   };
   
   /// <summary>
   /// Builds a new dictionary with the same entries. The values are doubles, so the copy shares no
   /// mutable state with the source.
   /// </summary>
   private Dictionary<string, double> ToDict(Dictionary<string,double> source) =>
      new Dictionary<string, double>(source);
   
   /// <summary>
   /// Writes one level's weight into the live tier table and reports it under a key built from
   /// prefix, position and level. For example, prefix "Boss_PlateClass_Tier1", position
   /// "front_plate" and level "4" give "Boss_PlateClass_Tier1_front_plate_Class4". A missing
   /// position throws in either table. A level missing from config is added by the indexer, but one
   /// missing from original throws.
   /// </summary>
   private void HandlePlateChanged(string keyPrefix, Dictionary<string, Dictionary<string, double>> config, Dictionary<string, Dictionary<string, double>> original, (string Position, string Level, double Value) e)
   {
      config[e.Position][e.Level] = e.Value;
      Utils.UpdateView(e.Value, original[e.Position][e.Level], $"{keyPrefix}_{e.Position}_Class{e.Level}");
   }
   
   /// <summary>
   /// Restores only the fixed levels "2" to "6" for one position, copying each weight from the
   /// original and dropping its key directly. Levels outside that set are left as they are, and a
   /// listed level missing from original throws. The layout refresh is requested once, after all
   /// five keys are cleared.
   /// </summary>
   private void HandlePlateUndo(string keyPrefix, Dictionary<string, Dictionary<string, double>> config, Dictionary<string, Dictionary<string, double>> original, string position)
   {
      var levels = new[] { "2", "3", "4", "5", "6" };
      foreach (var lvl in levels)
      {
         config[position][lvl] = original[position][lvl];
         MainLayout.pendingChanges.Remove($"{keyPrefix}_{position}_Class{lvl}");
      }
      MainLayout.TriggerUIRefresh();
   }
   
   /// <summary>
   /// Writes each level found in the default map, which is "2" to "6" for every tier above, and
   /// reports each one against the original under the same key format as HandlePlateChanged. A
   /// default level missing from original throws. The layout refresh is requested once, after the
   /// loop.
   /// </summary>
   private void HandlePlateDefault(string keyPrefix, Dictionary<string, Dictionary<string, double>> config, Dictionary<string, Dictionary<string, double>> original, string position, Dictionary<string, double> defaults)
   {
      foreach (var (lvl, val) in defaults)
      {
         config[position][lvl] = val;
         Utils.UpdateView(val, original[position][lvl], $"{keyPrefix}_{position}_Class{lvl}");
      }
      MainLayout.TriggerUIRefresh();
   }
}
