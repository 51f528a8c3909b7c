/*
 * Provides an editor for one appearance tier that lets the user choose, per bot type and clothing
 * slot, which items are used and with what weight. LoadDataAsync reads the bound
 * AppearanceTierData by reflection into three views. The current used items are kept per bot type.
 * A baseline snapshot of those items is kept for comparison. The candidate items per slot come
 * from the mapping JSON files, plus any used ids those files lack. The render methods draw a used
 * column and an available column for each slot. Moves and weight edits go through
 * UpdatePendingChanges, which compares the current state with the snapshot and records the
 * differences in MainLayout's shared collections. A save raised through MainLayout copies the
 * current state into a new snapshot.
 */
using ProgressiveBotSystem.Models;
using ProgressiveBotSystem.Web.Core;
using ProgressiveBotSystem.Web.Shared;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using SPTarkov.Server.Core.Helpers;
using SPTarkov.Server.Core.Models.Common;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SPTarkov.Server.Core.Utils;
using System;
using System.IO;
using ProgressiveBotSystem.Globals;
using SPTarkov.Server.Core.Models.Eft.Common.Tables;

namespace ProgressiveBotSystem.Web.Pages.PresetBuilder
{
    using Utils = ProgressiveBotSystem.Web.Core.Utils;
    /// <summary>
    /// Builds its markup by hand in BuildRenderTree rather than from a Razor template. It
    /// subscribes to MainLayout's static events during initialisation and must be disposed to
    /// unsubscribe.
    /// </summary>
    public class TierAppearanceEditorComponent : ComponentBase, IDisposable
    {
        /// <summary>
        /// Starts true so that the first render, which runs before OnInitializedAsync finishes,
        /// shows the overlay instead of empty tabs.
        /// </summary>
        private bool _loading = true;

        [Inject] private JsonUtil JsonUtil { get; set; }

        [Inject] private ItemHelper ItemHelper { get; set; }

        [Inject] private ISnackbar Snackbar { get; set; }

        [Parameter, EditorRequired]
        public AppearanceTierData AppearanceData { get; set; }

        [Parameter, EditorRequired]
        public string Tier { get; set; }

        /// <summary>
        /// Keyed by slot name only, not by bot type, so a search typed under one tab's slot also
        /// filters the slot of the same name in every other tab.
        /// </summary>
        private readonly Dictionary<string, string> _searchTextPerCategory = new();
        /// <summary>
        /// Bot type, then slot, then every candidate item for that slot. These entries carry Weight
        /// 1 and a drop zone of "Available-" followed by the slot.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, List<PresetItemView>>> _masterItemsPerCategory = new();
        /// <summary>
        /// Baseline of used items as of the load or the last save. The lists hold separate copies,
        /// so edits to the live items do not change the baseline.
        /// </summary>
        private readonly Dictionary<string, List<PresetItemView>> _originalBotTypes = new();
        /// <summary>
        /// Live used items per bot type. They are changed by MoveToUsed, MoveToAvailable and
        /// OnWeightChanged, and compared against the baseline.
        /// </summary>
        private readonly Dictionary<string, List<PresetItemView>> _botTypes = new();
        /// <summary>
        /// Maps item ids to display names. It is filled both from the mapping files and from
        /// ItemHelper lookups, and an empty name falls back to the id.
        /// </summary>
        private readonly Dictionary<string, string> _cachedItems = new();

        /// <summary>
        /// Render-tree sequence numbers are fixed per source position so Blazor can diff renders.
        /// While loading, only the overlay is emitted and the method returns early.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            if (_loading)
            {
                __builder.OpenComponent<MudOverlay>(0);
                __builder.AddComponentParameter(1, "Visible", true);
                __builder.AddComponentParameter(2, "DarkBackground", true);
                __builder.AddAttribute(3, "ChildContent", (RenderFragment)(overlay =>
                {
                    overlay.OpenElement(4, "div");
                    overlay.AddAttribute(5, "style", "width:100vw; height:100vh;");
                    overlay.AddAttribute(6, "class", "d-flex justify-center align-center");
                    overlay.OpenComponent<MudProgressCircular>(7);
                    overlay.AddComponentParameter(8, "Color", Color.Secondary);
                    overlay.AddComponentParameter(9, "Indeterminate", true);
                    overlay.AddComponentParameter(10, "Size", Size.Large);
                    overlay.CloseComponent();
                    overlay.CloseElement();
                }));
                __builder.CloseComponent();
                return;
            }

            __builder.OpenComponent<MudPaper>(11);
            __builder.AddComponentParameter(12, "Elevation", 4);
            __builder.AddComponentParameter(13, "Class", "pa-6 ma-4");
            __builder.AddComponentParameter(14, "Style", "background-color:#2E2E38;");
            __builder.AddAttribute(15, "ChildContent", (RenderFragment)(paper =>
            {
                paper.OpenComponent<MudTabs>(16);
                paper.AddAttribute(17, "ChildContent", (RenderFragment)(tabs =>
                {
                    // Creates one tab per bot type, in the order AddAppearanceBotType first
                    // created them.
                    foreach (var botType in _botTypes.Keys)
                    {
                        tabs.OpenComponent<MudTabPanel>(18);
                        tabs.AddComponentParameter(19, "Text", botType);
                        // The foreach variable is a fresh variable on each iteration, so each
                        // tab's lambda builds its own bot type's panel.
                        tabs.AddAttribute(20, "ChildContent", (RenderFragment)(panel => BuildBotTypePanel(panel, botType)));
                        tabs.CloseComponent();
                    }
                }));
                paper.CloseComponent();
            }));
            __builder.CloseComponent();
        }

        /// <summary>
        /// Renders nothing when the bot type has no candidate dictionary. Otherwise it draws one
        /// divider and a two-column row for each slot.
        /// </summary>
        private void BuildBotTypePanel(RenderTreeBuilder builder, string botType)
        {
            if (!_masterItemsPerCategory.TryGetValue(botType, out var categoryDict))
                return;

            foreach (var category in categoryDict.Keys)
            {
                builder.OpenComponent<MudDivider>(21);
                builder.AddComponentParameter(22, "DividerType", DividerType.Inset);
                builder.CloseComponent();

                builder.OpenElement(24, "div");
                builder.AddAttribute(25, "class", "d-flex mb-4 pa-2 w-100");
                builder.AddAttribute(26, "style", "gap: 1rem;");

                // Used items
                builder.OpenElement(27, "div");
                builder.AddAttribute(28, "style", "flex:1 1 0; display:flex; flex-direction:column;");
                builder.OpenComponent<MudText>(29);
                builder.AddComponentParameter(30, "Typo", Typo.subtitle2);
                builder.AddComponentParameter(31, "Style", "height:28px;");
                builder.AddAttribute(32, "ChildContent", (RenderFragment)(text => text.AddContent(33, category)));
                builder.CloseComponent();

                builder.OpenElement(35, "div");
                builder.AddAttribute(36, "class", "rounded mud-background-gray pa-2 flex-grow-1");
                builder.AddAttribute(37, "style", "height:300px; overflow-y:auto;");
                // Indexing the live used items is safe here because AddAppearanceBotType creates a
                // bot type's used list and its candidate dictionary together.
                foreach (var item in _botTypes[botType].Where(i => i.Category.Equals(category, StringComparison.OrdinalIgnoreCase)))
                {
                    builder.OpenComponent<MudPaper>(38);
                    builder.AddComponentParameter(39, "Elevation", 2);
                    builder.AddComponentParameter(40, "Class", "pa-1 my-1 d-flex align-items-center");
                    builder.AddComponentParameter(41, "Style", "gap:0.5rem;");
                    builder.AddAttribute(42, "ChildContent", (RenderFragment)(row => BuildUsedItemRow(row, botType, category, item)));
                    builder.CloseComponent();
                }
                builder.CloseElement();
                builder.CloseElement();

                // Available items
                builder.OpenElement(68, "div");
                builder.AddAttribute(69, "style", "flex:1 1 0; display:flex; flex-direction:column;");
                builder.OpenElement(70, "div");
                builder.AddAttribute(71, "class", "d-flex align-center mb-2");
                builder.OpenComponent<MudText>(72);
                builder.AddComponentParameter(73, "Typo", Typo.subtitle2);
                builder.AddAttribute(74, "ChildContent", (RenderFragment)(text => text.AddContent(75, "Available Items")));
                builder.CloseComponent();
                builder.OpenComponent<MudTextField<string>>(77);
                // An untouched slot shows an empty search box, which matches every candidate.
                builder.AddComponentParameter(78, "Value", _searchTextPerCategory.GetValueOrDefault(category, string.Empty));
                // The handler only stores the text. Because the callback's receiver is this
                // component, Blazor re-renders it afterwards, and that re-render refilters the
                // available column.
                builder.AddComponentParameter(79, "ValueChanged", EventCallback.Factory.Create<string>(this, (string v) => _searchTextPerCategory[category] = v));
                builder.AddComponentParameter(80, "Placeholder", "Search...");
                builder.AddComponentParameter(81, "Adornment", Adornment.Start);
                builder.AddComponentParameter(82, "AdornmentIcon", Icons.Material.Filled.Search);
                builder.AddComponentParameter(83, "Immediate", true);
                builder.AddComponentParameter(84, "Class", "ml-2");
                builder.AddComponentParameter(85, "Style", "width:200px; height:20px; font-size:0.875rem;");
                builder.CloseComponent();
                builder.CloseElement();

                builder.OpenElement(87, "div");
                builder.AddAttribute(88, "class", "rounded mud-background-gray pa-2 flex-grow-1");
                builder.AddAttribute(89, "style", "height:280px; overflow-y:auto;");
                // GetAvailableItems hides the ids already used in this slot, so each item appears
                // in only one of the two columns.
                foreach (var item in GetAvailableItems(botType, category, _searchTextPerCategory.GetValueOrDefault(category, "")))
                {
                    builder.OpenComponent<MudPaper>(90);
                    builder.AddComponentParameter(91, "Elevation", 2);
                    builder.AddComponentParameter(92, "Class", "pa-1 my-1 d-flex align-items-center");
                    builder.AddComponentParameter(93, "Style", "gap:0.5rem;");
                    builder.AddAttribute(94, "ChildContent", (RenderFragment)(row => BuildAvailableItemRow(row, botType, category, item)));
                    builder.CloseComponent();
                }
                builder.CloseElement();
                builder.CloseElement();

                builder.CloseElement();
            }
        }

        /// <summary>
        /// The weight field, with a minimum of 0, sends each edit to OnWeightChanged. The "&gt;"
        /// button sends the item back to the available column.
        /// </summary>
        private void BuildUsedItemRow(RenderTreeBuilder builder, string botType, string category, PresetItemView item)
        {
            builder.OpenComponent<MudNumericField<double>>(43);
            builder.AddComponentParameter(44, "Min", 0d);
            builder.AddComponentParameter(45, "Value", item.Weight);
            // The lambda captures this exact PresetItemView instance, so the weight is written
            // onto the object held in the live list.
            builder.AddComponentParameter(46, "ValueChanged", EventCallback.Factory.Create<double>(this, v => OnWeightChanged(botType, category, item, v)));
            builder.AddComponentParameter(47, "Variant", Variant.Outlined);
            builder.AddComponentParameter(48, "HideSpinButtons", true);
            builder.AddComponentParameter(49, "Margin", Margin.None);
            builder.AddComponentParameter(50, "Style", "width:72px; height:28px; font-size:0.8rem; padding:0 4px;");
            builder.CloseComponent();

            builder.OpenComponent<MudText>(52);
            builder.AddComponentParameter(53, "Typo", Typo.subtitle2);
            builder.AddComponentParameter(54, "Style", "height:28px; overflow:hidden; text-overflow:ellipsis;");
            builder.AddAttribute(55, "ChildContent", (RenderFragment)(text => text.AddContent(56, item.DisplayName)));
            builder.CloseComponent();

            builder.OpenComponent<MudSpacer>(58);
            builder.CloseComponent();

            builder.OpenComponent<MudButton>(60);
            builder.AddComponentParameter(61, "Size", Size.Small);
            builder.AddComponentParameter(62, "Variant", Variant.Filled);
            builder.AddComponentParameter(63, "Color", Color.Primary);
            builder.AddComponentParameter(64, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => MoveToAvailable(botType, category, item)));
            builder.AddAttribute(65, "ChildContent", (RenderFragment)(text => text.AddContent(66, ">")));
            builder.CloseComponent();
        }

        /// <summary>
        /// The "&lt;" button passes the candidate instance itself to MoveToUsed. That same object
        /// then sits in both the candidate list and the used list.
        /// </summary>
        private void BuildAvailableItemRow(RenderTreeBuilder builder, string botType, string category, PresetItemView item)
        {
            builder.OpenComponent<MudButton>(95);
            builder.AddComponentParameter(96, "Size", Size.Small);
            builder.AddComponentParameter(97, "Variant", Variant.Filled);
            builder.AddComponentParameter(98, "Color", Color.Primary);
            builder.AddComponentParameter(99, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => MoveToUsed(botType, category, item)));
            builder.AddAttribute(100, "ChildContent", (RenderFragment)(text => text.AddContent(101, "<")));
            builder.CloseComponent();

            builder.OpenElement(103, "div");
            builder.AddAttribute(104, "style", "flex:1; display:flex; justify-content:center;");
            builder.OpenComponent<MudText>(105);
            builder.AddComponentParameter(106, "Typo", Typo.subtitle2);
            builder.AddComponentParameter(107, "Style", "height:28px; overflow:hidden; text-overflow:ellipsis;");
            builder.AddAttribute(108, "ChildContent", (RenderFragment)(text => text.AddContent(109, item.DisplayName)));
            builder.CloseComponent();
            builder.CloseElement();
        }

        /// <summary>
        /// The static event can fire from outside this component's render context, so the re-render
        /// is marshalled through InvokeAsync. It redraws but does not reload data.
        /// </summary>
        private void HandlePresetChanged()
        {
            InvokeAsync(StateHasChanged);
        }

        /// <summary>
        /// Makes the saved state the new baseline, so later diffs are measured from it. Each item
        /// is copied to a new object because the live instances keep changing. These copies also
        /// carry IsGenerationItem, which the load-time snapshot does not set.
        /// </summary>
        private void HandleSaveCompleted()
        {
            foreach (var type in _botTypes.Keys)
            {
                _originalBotTypes[type] = _botTypes[type]
                    .Select(i => new PresetItemView
                    {
                        Id = i.Id,
                        Category = i.Category,
                        Weight = i.Weight,
                        DisplayName = i.DisplayName,
                        CurrentDropZone = i.CurrentDropZone,
                        BotType = i.BotType,
                        IsGenerationItem = i.IsGenerationItem,
                    })
                    .ToList();
            }
        }

        /// <summary>
        /// The events are static, so without these removals a disposed component would stay
        /// referenced and keep receiving calls.
        /// </summary>
        public void Dispose()
        {
            MainLayout.OnPresetChanged -= HandlePresetChanged;
            MainLayout.OnPresetSaved -= HandleSaveCompleted;
        }

        protected override async Task OnInitializedAsync()
        {
            // Subscribes before loading, so a save or preset change during the load still reaches
            // this instance.
            MainLayout.OnPresetChanged += HandlePresetChanged;
            MainLayout.OnPresetSaved += HandleSaveCompleted;
            await LoadDataAsync();
        }

        /// <summary>
        /// Sets the loading flag and renders the overlay first. Task.Yield then lets that render
        /// reach the page before the synchronous reflection and file reading run. All four
        /// collections are cleared so that a reload starts from scratch.
        /// </summary>
        private async Task LoadDataAsync()
        {
            _loading = true;
            StateHasChanged();
            await Task.Yield();

            _botTypes.Clear();
            _originalBotTypes.Clear();
            _masterItemsPerCategory.Clear();
            _cachedItems.Clear();

            try
            {
                // Each public property of AppearanceTierData is treated as a bot type. A property
                // holding an appearance dictionary becomes one tab. A SeasonAppearance property is
                // split into one tab per inner dictionary, named with the outer and inner property
                // names joined by a hyphen. Values of any other type are ignored.
                var properties = typeof(AppearanceTierData).GetProperties();
                foreach (var prop in properties)
                {
                    string botTypeName = prop.Name;
                    object? value = prop.GetValue(AppearanceData);

                    if (value is Dictionary<string, SPTarkov.Server.Core.Models.Eft.Common.Tables.Appearance> dictAppearance)
                    {
                        AddAppearanceBotType(botTypeName, dictAppearance);
                    }
                    else if (value is SeasonAppearance seasonValue)
                    {
                        var seasonProperties = typeof(SeasonAppearance).GetProperties();
                        foreach (var seasonProp in seasonProperties)
                        {
                            string innerTypeName = seasonProp.Name;
                            if (seasonProp.GetValue(seasonValue) is not Dictionary<string, SPTarkov.Server.Core.Models.Eft.Common.Tables.Appearance> innerDict)
                                continue;

                            string combinedTypeName = $"{botTypeName}-{innerTypeName}";
                            AddAppearanceBotType(combinedTypeName, innerDict);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure, including a GetValue call that throws, ends the whole load.
                // Whatever bot types were added before the failure stay visible.
                Snackbar.Add($"Error loading data: {e.Message}", Severity.Error);
            }
            finally
            {
                // Runs even after an error, so the overlay is always removed.
                _loading = false;
                StateHasChanged();
            }
        }

        // Helper to add an appearance tier sub-dictionary under a specific botTypeName
        private void AddAppearanceBotType(string botTypeName, Dictionary<string, SPTarkov.Server.Core.Models.Eft.Common.Tables.Appearance> appearanceDict)
        {
            // Adds to existing lists rather than replacing them, so repeated calls for the same
            // name accumulate items. The baseline at the end is rebuilt from the whole accumulated
            // list.
            if (!_botTypes.ContainsKey(botTypeName))
            {
                _botTypes[botTypeName] = new List<PresetItemView>();
            }

            if (!_masterItemsPerCategory.ContainsKey(botTypeName))
            {
                _masterItemsPerCategory[botTypeName] = new Dictionary<string, List<PresetItemView>>();
            }

            foreach (var kvp in appearanceDict)
            {
                var appearance = kvp.Value;
                // Null appearance entries contribute nothing.
                if (appearance == null) continue;

                // Every Appearance property whose value is an IDictionary<MongoId, double> becomes
                // a slot under its lowercased name; a property named Body, for example, becomes
                // slot "body". Properties of other types are skipped.
                var fields = typeof(SPTarkov.Server.Core.Models.Eft.Common.Tables.Appearance).GetProperties();
                foreach (var field in fields)
                {
                    string slot = field.Name.ToLowerInvariant();
                    var value = field.GetValue(appearance);
                    if (value is not IDictionary<MongoId, double> dict) continue;

                    // Candidate lists are loaded only once per slot and bot type, even when
                    // several appearance entries share that slot.
                    if (!_masterItemsPerCategory[botTypeName].ContainsKey(slot))
                    {
                        // The side is chosen by a case-insensitive substring test. A name such as
                        // "pmcUsec" lowercases to "pmcusec" and gets the Usec mappings, while any
                        // name without that text, PMC or not, falls back to Bear.
                        var categoryPrefix = botTypeName.ToLowerInvariant().Contains("pmcusec") ? "pmcUsec" : "pmcBear";
                        _masterItemsPerCategory[botTypeName][slot] =
                            GetAvailableItemsForCategory($"{categoryPrefix}_{slot}")
                                .Select(id => new PresetItemView
                                {
                                    Id = id,
                                    DisplayName = GetOrAddCachedName(id),
                                    Category = slot,
                                    CurrentDropZone = $"Available-{slot}",
                                    BotType = botTypeName,
                                    Weight = 1
                                })
                                .ToList();
                    }

                    // Each weighted entry becomes a used item whose drop zone is the bare slot
                    // name. Entries from different keys of appearanceDict land in the same list,
                    // so the same id can appear more than once in a slot.
                    foreach (var kv in dict)
                    {
                        string itemId = kv.Key.ToString();
                        double weight = kv.Value;

                        var presetItem = new PresetItemView
                        {
                            Id = itemId,
                            DisplayName = GetOrAddCachedName(itemId),
                            Category = slot,
                            CurrentDropZone = slot,
                            BotType = botTypeName,
                            Weight = weight,
                        };

                        _botTypes[botTypeName].Add(presetItem);

                        // add to master if missing
                        if (!_masterItemsPerCategory[botTypeName][slot].Any(i => i.Id == itemId))
                        {
                            // Adds used ids that the mapping file lacks to the candidates, so that
                            // after being moved out they can still be found and moved back.
                            _masterItemsPerCategory[botTypeName][slot].Add(new PresetItemView
                            {
                                Id = itemId,
                                DisplayName = presetItem.DisplayName,
                                Category = slot,
                                CurrentDropZone = $"Available-{slot}",
                                BotType = botTypeName,
                                Weight = 1
                            });
                        }
                    }
                }
            }

            // Copies the items, without IsGenerationItem, so the baseline is independent of the
            // live objects.
            _originalBotTypes[botTypeName] = _botTypes[botTypeName]
                .Select(i => new PresetItemView
                {
                    Id = i.Id,
                    DisplayName = i.DisplayName,
                    Category = i.Category,
                    Weight = i.Weight,
                    BotType = i.BotType,
                    CurrentDropZone = i.CurrentDropZone
                })
                .ToList();
        }

        /// <summary>
        /// On a cache miss it asks ItemHelper for the name, stores the result, and calls itself
        /// once more. That second call always hits the cache, so the recursion is at most two deep.
        /// For example, if ItemHelper returns an empty name, an empty string is cached and the id
        /// is returned in its place.
        /// </summary>
        private string GetOrAddCachedName(string itemId)
        {
            if (_cachedItems.TryGetValue(itemId, out var existingName))
            {
                return string.IsNullOrEmpty(existingName) ? itemId : existingName;
            }
            var itemName = ItemHelper.GetItemName(itemId);
            _cachedItems[itemId] = itemName;
            return GetOrAddCachedName(itemId);
        }

        /// <summary>
        /// Returns the slot's candidates minus any id used in that slot, filtered by a
        /// case-insensitive substring match on the display name. A null or empty search keeps every
        /// candidate. The used ids are gathered immediately, but the final filter is lazy and runs
        /// when the caller enumerates it.
        /// </summary>
        private IEnumerable<PresetItemView> GetAvailableItems(string botType, string category, string searchText)
        {
            searchText ??= string.Empty;

            if (!_botTypes.ContainsKey(botType) || !_masterItemsPerCategory.ContainsKey(botType))
                return Enumerable.Empty<PresetItemView>();

            var usedIds = _botTypes[botType]
                .Where(i => i.Category.Equals(category, StringComparison.OrdinalIgnoreCase))
                .Select(i => i.Id)
                .ToHashSet();

            // The slot normally exists, because callers take their category from this same
            // dictionary.
            if (!_masterItemsPerCategory[botType].ContainsKey(category))
                return Enumerable.Empty<PresetItemView>();

            return _masterItemsPerCategory[botType][category]
                .Where(i => !usedIds.Contains(i.Id) &&
                            i.DisplayName.Contains(searchText, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// An item that is in the baseline gets its baseline weight back, so it is not reported as
        /// a weight edit. A new item keeps its current weight, normally 1. The Any check stops a
        /// second click from adding a duplicate.
        /// </summary>
        private void MoveToUsed(string botType, string category, PresetItemView item)
        {
            if (!_botTypes.ContainsKey(botType)) return;

            PresetItemView? originalItem = null;
            if (_originalBotTypes.TryGetValue(botType, out var origList))
            {
                originalItem = origList.FirstOrDefault(i => i.Id == item.Id && i.Category == category);
            }
            if (originalItem != null)
            {
                // Retrieve the weight from the original configuration
                item.Weight = originalItem.Weight;
            }

            if (!_botTypes[botType].Any(i => i.Id == item.Id && i.Category == category))
            {
                _botTypes[botType].Add(item);
            }

            UpdatePendingChanges(botType, category, item);
        }

        /// <summary>
        /// Removes every matching entry, duplicates included. It then resets the passed item's
        /// weight to 1, so a later re-add of a new item is not counted as a weight edit.
        /// </summary>
        private void MoveToAvailable(string botType, string category, PresetItemView item)
        {
            if (!_botTypes.ContainsKey(botType)) return;

            _botTypes[botType].RemoveAll(i => i.Id == item.Id && i.Category == category);
            item.Weight = 1;
            UpdatePendingChanges(botType, category, item);
        }

        /// <summary>
        /// The weight change is already live on the shared instance before the diff runs.
        /// </summary>
        private void OnWeightChanged(string botType, string category, PresetItemView item, double newValue)
        {
            item.Weight = newValue;
            UpdatePendingChanges(botType, category, item);
        }

        /// <summary>
        /// The pending key joins the tier, bot type, slot and id. For example, tier "2", bot type
        /// "pmcUsec", slot "body" and id "abc" give "Tier2_pmcUsec_body_abc", and the weight key
        /// adds "_weight". It does nothing when the bot type has no baseline.
        /// </summary>
        private void UpdatePendingChanges(string botType, string category, PresetItemView item)
        {
            string pendingItemKey = $"Tier{Tier}_{botType}_{category}_{item.Id}";
            string pendingWeightKey = pendingItemKey + "_weight";

            if (!_originalBotTypes.TryGetValue(botType, out var originalList))
                return;

            var originalItem = originalList.FirstOrDefault(i => i.Id == item.Id && i.Category == category);
            var currentItem = _botTypes[botType].FirstOrDefault(i => i.Id == item.Id && i.Category == category);

            // An item counts as added or removed only relative to the baseline. Moving an added
            // item back out therefore clears its entry instead of recording a removal.
            bool wasAdded = originalItem == null && currentItem != null;
            bool wasRemoved = originalItem != null && currentItem == null;
            // A new item's weight is compared with 1.0, while a baseline item is compared with its
            // original weight. For example, a baseline weight of 5 edited to 7 and then back to 5
            // ends with no weight change recorded.
            bool weightEdited = currentItem != null &&
                               ((originalItem != null && currentItem.Weight != originalItem.Weight) ||
                                (originalItem == null && currentItem.Weight != 1.0));

            if (wasAdded)
            {
                // Each flag either adds or removes its key, so undoing an edit also erases its
                // pending entry.
                MainLayout.AppearanceAddedItems.Add(pendingItemKey);
            }
            else
            {
                MainLayout.AppearanceAddedItems.Remove(pendingItemKey);
            }

            if (wasRemoved)
            {
                MainLayout.AppearanceRemovedItems.Add(pendingItemKey);
            }
            else
            {
                MainLayout.AppearanceRemovedItems.Remove(pendingItemKey);
            }

            if (weightEdited)
            {
                MainLayout.AppearanceWeightChanges[pendingWeightKey] = currentItem!.Weight;
            }
            else
            {
                MainLayout.AppearanceWeightChanges.Remove(pendingWeightKey);
            }

            // Reads the shared pending set before calling Utils.UpdateView. That call happens only
            // when an item's or weight's pending state flips, not on every edit.
            bool oldChangeItem = MainLayout.pendingChanges.Contains(pendingItemKey);
            bool oldChangeWeight = MainLayout.pendingChanges.Contains(pendingWeightKey);

            bool newChangeItem = wasAdded || wasRemoved;
            bool newChangeWeight = weightEdited;

            if (oldChangeItem != newChangeItem)
            {
                Utils.UpdateView(pendingItemKey);
            }

            if (oldChangeWeight != newChangeWeight)
            {
                Utils.UpdateView(pendingWeightKey);
            }
        }

        /// <summary>
        /// Maps the eight PMC body, hands, head and feet slots to their file names. Any other slot
        /// passes the prefixed slot string itself as the file name.
        /// </summary>
        private List<string> GetAvailableItemsForCategory(string category)
        {
            return category switch
            {
                // pmcUsec categories
                "pmcUsec_body" => LoadIdsForCategory("UsecBody"),
                "pmcUsec_hands" => LoadIdsForCategory("UsecHands"),
                "pmcUsec_head" => LoadIdsForCategory("UsecHead"),
                "pmcUsec_feet" => LoadIdsForCategory("UsecFeet"),

                // pmcBear categories
                "pmcBear_body" => LoadIdsForCategory("BearBody"),
                "pmcBear_hands" => LoadIdsForCategory("BearHands"),
                "pmcBear_head" => LoadIdsForCategory("BearHead"),
                "pmcBear_feet" => LoadIdsForCategory("BearFeet"),

                _ => LoadIdsForCategory(category)
            };
        }

        /// <summary>
        /// Reads the mapping file named after the category from the
        /// GeneratedVanillaMappings-DO_NOT_TOUCH folder under the mod path. A missing file or any
        /// read or parse error yields an empty list, and that slot then offers only the ids already
        /// in use.
        /// </summary>
        private List<string> LoadIdsForCategory(string category)
        {
            string path = System.IO.Path.Combine(
                System.IO.Path.Combine(ModConfig._modPath, "GeneratedVanillaMappings-DO_NOT_TOUCH"),
                $"{category}.json"
            );
            if (!System.IO.File.Exists(path)) return new List<string>();
            try
            {
                var dict = JsonUtil.DeserializeFromFile<Dictionary<string, string>>(path);
                if (dict != null)
                {
                    // Runs before the caller's Select looks up names, so candidates take their
                    // names from the file. Any earlier cached entry for the same id is
                    // overwritten.
                    foreach (var kv in dict)
                    {
                        _cachedItems[kv.Key] = kv.Value;
                    }
                }
                return dict?.Keys.ToList() ?? new List<string>();
            }
            catch
            {
                return new List<string>();
            }
        }
    }
}
