/*
 * Edits one ammo tier's weighted item lists as a Blazor component, giving one tab per bot type
 * and, within each tab, two columns per caliber category: items in use with their weights, and the
 * items still available. Loading reflects over AmmoTierData to build the working lists in
 * _botTypes and a separate baseline copy in _originalBotTypes. It also reads a JSON mapping file
 * per category to build the shared available lists. Every move or weight edit goes through
 * UpdatePendingChanges, which compares the current item with the baseline and records additions,
 * removals and weight changes in MainLayout's collections. When MainLayout reports a save, the
 * baseline is reset to the current lists; the event handlers are attached in OnInitializedAsync
 * and detached in Dispose.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using ProgressiveBotSystem;
using ProgressiveBotSystem.Models;
using Microsoft.AspNetCore.Components;
using MudBlazor;
using SPTarkov.Server.Core.Helpers;
using SPTarkov.Server.Core.Models.Common;
using SPTarkov.Server.Core.Utils;
using ProgressiveBotSystem.Web.Core;
using ProgressiveBotSystem.Web.Shared;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace ProgressiveBotSystem.Web.Pages.PresetBuilder;
using Utils = ProgressiveBotSystem.Web.Core.Utils;

public class TierAmmoEditorComponent : ComponentBase, IDisposable
{
    [Inject] private JsonUtil JsonUtil { get; set; } = null!;
    [Inject] private ItemHelper ItemHelper { get; set; } = null!;
    [Inject] private ISnackbar Snackbar { get; set; } = null!;
    
    [Parameter, EditorRequired]
    public AmmoTierData AmmoData { get; set; } = null!;

    [Parameter, EditorRequired]
    public string Tier { get; set; } = null!;

    private bool _loading = true;
    /// <summary>
    /// Search text is keyed only by category, so a filter typed under one bot type's tab also
    /// filters the same category in every other tab.
    /// </summary>
    private readonly Dictionary<string, string> _searchTextPerCategory = new();
    /// <summary>
    /// Holds every id listed in a category's mapping file, built once per category and shared by
    /// all bot types; each row's BotType is whichever bot type first reached that category.
    /// </summary>
    private readonly Dictionary<string, List<PresetItemView>> _masterItemsPerCategory = new();
    /// <summary>
    /// Baseline per bot type, rebuilt on load and after each save; comparisons against it decide
    /// which edits count as pending.
    /// </summary>
    private readonly Dictionary<string, List<PresetItemView>> _originalBotTypes = new();
    /// <summary>
    /// Working state per bot type, keyed by the AmmoTierData property name; weight edits and moves
    /// change these lists directly.
    /// </summary>
    private readonly Dictionary<string, List<PresetItemView>> _botTypes = new();
    /// <summary>
    /// Maps item id to display name; entries come from ItemHelper lookups and from the mapping
    /// files, and a later file entry overwrites an earlier lookup.
    /// </summary>
    private readonly Dictionary<MongoId, string> _cachedItems = new();

    /// <summary>
    /// InvokeAsync runs the re-render on the component's dispatcher, since MainLayout raises this
    /// event outside the component's own UI handlers.
    /// </summary>
    private void HandlePresetChanged() => InvokeAsync(StateHasChanged);
    
    /// <summary>
    /// Deep copies make the saved state the new baseline, so later weight edits to the current rows
    /// don't change it and UpdatePendingChanges sees no difference until the next edit.
    /// </summary>
    private void HandleSaveCompleted()
    {
        foreach (var botType in _botTypes.Keys)
        {
            _originalBotTypes[botType] = _botTypes[botType]
                .Select(i => new PresetItemView
                {
                    Id = i.Id,
                    Category = i.Category,
                    Weight = i.Weight,
                    DisplayName = i.DisplayName,
                    CurrentDropZone = i.CurrentDropZone,
                    BotType = i.BotType,
                    IsGenerationItem = i.IsGenerationItem
                })
                .ToList();
        }
    }
    
    /// <summary>
    /// Detaching both handlers stops MainLayout's events from keeping a reference to this component
    /// after it is disposed.
    /// </summary>
    public void Dispose()
    {
        MainLayout.OnPresetChanged -= HandlePresetChanged;
        MainLayout.OnPresetSaved -= HandleSaveCompleted;
    }

    protected override async Task OnInitializedAsync()
    {
        MainLayout.OnPresetChanged += HandlePresetChanged;
        MainLayout.OnPresetSaved += HandleSaveCompleted;
        await LoadDataAsync();
    }

    /// <summary>
    /// The loading flag is rendered and Task.Yield gives control back first, so the overlay appears
    /// before the reflection and file reads run.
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
            // Each public property of AmmoTierData is treated as one bot type; properties whose
            // value is not the category-to-weights dictionary are skipped.
            var botClasses = typeof(AmmoTierData).GetProperties();

            foreach (var botClass in botClasses)
            {
                string botType = botClass.Name;
                if (botClass.GetValue(AmmoData) is not Dictionary<string, Dictionary<MongoId, double>> ammoDict)
                    continue;

                var items = new List<PresetItemView>();

                foreach (var kvp in ammoDict)
                {
                    string category = kvp.Key;
                    foreach (var item in kvp.Value)
                    {
                        items.Add(new PresetItemView
                        {
                            Id = item.Key,
                            DisplayName = GetOrAddCachedName(item.Key),
                            Category = category,
                            CurrentDropZone = category,
                            Weight = item.Value,
                            BotType = botType
                        });
                    }
                    
                    // A category that also appears under a later bot type reuses the master list
                    // already built, so its mapping file is read only once per load.
                    if (!_masterItemsPerCategory.ContainsKey(category))
                    {
                        // LoadIdsForCategory fills the name cache from the file before the Select
                        // runs, so names from the file take precedence over ItemHelper here.
                        _masterItemsPerCategory[category] = GetAvailableItemsForCategory(category)
                            .Select(id => new PresetItemView
                            {
                                Id = id,
                                DisplayName = GetOrAddCachedName(id),
                                Category = category,
                                CurrentDropZone = $"Available-{category}",
                                BotType = botType,
                                Weight = 1.0
                            })
                            .ToList();
                    }
                }

                _botTypes[botType] = items;
                // The baseline copy keeps only Id, Category, Weight and BotType, which are the
                // only fields that the pending-change checks compare.
                _originalBotTypes[botType] = items.Select(i => new PresetItemView
                {
                    Id = i.Id,
                    Category = i.Category,
                    Weight = i.Weight,
                    BotType = i.BotType,
                }).ToList();
            }
        }
        catch (Exception ex)
        {
            // A failure stops loading at that point; whatever bot types were already built stay
            // shown, and finally still clears the overlay.
            Snackbar.Add($"Error loading data: {ex.Message}", Severity.Error);
        }
        finally
        {
            _loading = false;
            StateHasChanged();
        }
    }

    /// <summary>
    /// A cached name that is null or empty falls back to the id's string form; the recursion ends
    /// after one step because the key exists once it has been stored.
    /// </summary>
    private string GetOrAddCachedName(MongoId itemId)
    {
        if (_cachedItems.TryGetValue(itemId, out var cachedName))
        {
            return !string.IsNullOrEmpty(cachedName) 
                ? cachedName 
                : itemId;
        }

        // A name fetched on a cache miss is stored, then read back through the cache hit above.
        _cachedItems[itemId] = ItemHelper.GetItemName(itemId);
        return GetOrAddCachedName(itemId);
    }

    /// <summary>
    /// Hides master rows already used by this bot type in this category, then matches the rest
    /// case-insensitively by name; empty search text matches every row.
    /// </summary>
    private IEnumerable<PresetItemView> GetAvailableItems(string botType, string category, string searchText)
    {
        searchText ??= string.Empty;
        var usedIds = _botTypes[botType]
            .Where(i => i.Category == category)
            .Select(i => i.Id)
            .ToHashSet();
            
        return _masterItemsPerCategory[category]
            .Where(i => !usedIds.Contains(i.Id) && 
                       i.DisplayName.Contains(searchText, StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>
    /// New rows start at weight 1.0, but when the baseline already had this id and category, its
    /// original weight is restored, so moving an item out and back leaves nothing pending.
    /// </summary>
    private void MoveToUsed(string botType, string category, PresetItemView item)
    {
        // The available row is the master row that every bot type shares, so the used list gets
        // its own copy of it.
        item = new PresetItemView { Id = item.Id, DisplayName = item.DisplayName, Category = category, CurrentDropZone = category, BotType = botType, Weight = item.Weight };
        PresetItemView? removed = null;
        if (_originalBotTypes.TryGetValue(botType, out var originalList))
        {
            removed = originalList.FirstOrDefault(i => i.Id == item.Id && i.Category == category);
        }

        if (removed != null)
        {
            item.Weight = removed.Weight;
        }

        // Guards against a duplicate row if the same item is moved twice before a re-render.
        if (!_botTypes[botType].Any(i => i.Id == item.Id && i.Category == category))
        {
            _botTypes[botType].Add(item);
        }
        
        UpdatePendingChanges(botType, category, item);
    }
    
    /// <summary>
    /// Refuses to empty a category: with two used items one can be removed, while with one the
    /// error is shown and nothing changes.
    /// </summary>
    private void MoveToAvailable(string botType, string category, PresetItemView item)
    {
        var usedCount = _botTypes[botType].Count(i => i.Category == category);
        if (usedCount <= 1)
        {
            Snackbar.Add("You cannot remove all items from an Ammo Caliber.", Severity.Error, config =>
            {
                config.ShowCloseIcon = false;
            });
            return;
        }
        
        // Removes by id and category rather than by reference, so any copy of the row is cleared.
        _botTypes[botType].RemoveAll(i => i.Id == item.Id && i.Category == category);
        UpdatePendingChanges(botType, category, item);
    }
    
    /// <summary>
    /// The row is the same object held in _botTypes, so assigning the weight updates the working
    /// state directly.
    /// </summary>
    private void OnWeightChanged(string botType, string category, PresetItemView item, double newValue)
    {
        item.Weight = newValue;
        UpdatePendingChanges(botType, category, item);
    }

    /// <summary>
    /// Reclassifies one item after any change. Keys look like Tier3_X_C_I and Tier3_X_C_I_weight
    /// for tier 3, bot type X, category C and id I. Each collection entry is either set or cleared,
    /// so reverting an edit removes what the edit recorded.
    /// </summary>
    private void UpdatePendingChanges(string botType, string category, PresetItemView item)
    {
        string baseId = $"Tier{Tier}_{botType}_{category}_{item.Id}";
        string weightId = $"{baseId}_weight";

        // With no baseline for the bot type nothing is recorded, so no change can be marked
        // pending.
        if (!_originalBotTypes.TryGetValue(botType, out var originalList)) 
            return;
         
        var originalItem = originalList.FirstOrDefault(i => i.Id == item.Id && i.Category == category);
        var currentItem = _botTypes[botType].FirstOrDefault(i => i.Id == item.Id && i.Category == category);
        
        bool isAdded = originalItem == null && currentItem != null;
        bool isRemoved = originalItem != null && currentItem == null;
        // A newly added item counts as a weight change only when its weight differs from the
        // default 1; for example, an item added and set to 2.5 is recorded as both added and
        // reweighted.
        bool isWeightChanged = currentItem != null && ((originalItem != null && currentItem.Weight != originalItem.Weight) || (originalItem == null && currentItem.Weight != 1));

        if (isAdded) MainLayout.AmmoAddedItems.Add(baseId);
        else MainLayout.AmmoAddedItems.Remove(baseId);

        if (isRemoved) MainLayout.AmmoRemovedItems.Add(baseId);
        else MainLayout.AmmoRemovedItems.Remove(baseId);

        if (isWeightChanged) MainLayout.AmmoWeightChanges[weightId] = currentItem!.Weight;
        else MainLayout.AmmoWeightChanges.Remove(weightId);

        // Utils.UpdateView is called only where the recorded pending state differs from the
        // computed one, so repeated edits that keep the same state don't call it again.
        bool basePending = MainLayout.pendingChanges.Contains(baseId);
        bool weightPending = MainLayout.pendingChanges.Contains(weightId);
        bool shouldBasePending = isAdded || isRemoved;
        bool shouldWeightPending = isWeightChanged;
        
        if (basePending != shouldBasePending) Utils.UpdateView(baseId);
        if (weightPending != shouldWeightPending) Utils.UpdateView(weightId);
    }

    private List<string> GetAvailableItemsForCategory(string category)
    {
        return LoadIdsForCategory(category);
    }

    /// <summary>
    /// Reads a "&lt;category&gt;.json" id-to-name map from the generated mappings folder under the
    /// mod path; a missing file, null content or a read or parse error yields an empty list, so
    /// that category offers no available items.
    /// </summary>
    private List<string> LoadIdsForCategory(string category)
    {
        string path = Path.Combine(Globals.ModConfig._modPath,"GeneratedVanillaMappings-DO_NOT_TOUCH");
        
        string filePath = Path.Combine(path, $"{category}.json");
        if (!File.Exists(filePath)) 
            return new List<string>();

        try
        {
            var json = JsonUtil.DeserializeFromFile<Dictionary<string, string>>(filePath);
            if (json != null)
            {
                foreach (var item in json)
                {
                    _cachedItems[item.Key] = item.Value;
                }
            }

            return json?.Keys.ToList() ?? new List<string>();
        }
        catch
        {
            return new List<string>();
        }
    }

    /// <summary>
    /// SVG path markup passed to the search field as its adornment icon.
    /// </summary>
    private const string SearchIcon = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M15.5 14h-.79l-.28-.27C15.41 12.59 16 11.11 16 9.5 16 5.91 13.09 3 9.5 3S3 5.91 3 9.5 5.91 16 9.5 16c1.61 0 3.09-.59 4.23-1.57l.27.28v.79l5 4.99L20.49 19l-4.99-5zm-6 0C7.01 14 5 11.99 5 9.5S7.01 5 9.5 5 14 7.01 14 9.5 11.99 14 9.5 14z\"/>";

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // While loading, only a full-screen dark overlay with a spinner is rendered and the tabs
        // are skipped.
        if (_loading)
        {
            builder.OpenComponent<MudOverlay>(0);
            builder.AddComponentParameter(1, "Visible", true);
            builder.AddComponentParameter(2, "DarkBackground", true);
            builder.AddAttribute(3, "ChildContent", (RenderFragment)(overlay =>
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
            builder.CloseComponent();
            return;
        }

        builder.OpenComponent<MudPaper>(11);
        builder.AddComponentParameter(12, "Elevation", 4);
        builder.AddComponentParameter(13, "Class", "pa-6 ma-4");
        builder.AddComponentParameter(14, "Style", "background-color:#2E2E38;");
        builder.AddAttribute(15, "ChildContent", (RenderFragment)RenderTabs);
        builder.CloseComponent();
    }

    private void RenderTabs(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudTabs>(16);
        builder.AddAttribute(17, "ChildContent", (RenderFragment)(tabs =>
        {
            foreach (var botType in _botTypes.Keys)
            {
                tabs.OpenComponent<MudTabPanel>(18);
                tabs.AddComponentParameter(19, "Text", botType);
                tabs.AddAttribute(20, "ChildContent", (RenderFragment)(panel => RenderBotTypePanel(panel, botType)));
                tabs.CloseComponent();
            }
        }));
        builder.CloseComponent();
    }

    private void RenderBotTypePanel(RenderTreeBuilder builder, string botType)
    {
        // Every panel lists all categories collected across all bot types, so a category this bot
        // type lacks shows an empty used column beside its full available list.
        foreach (var category in _masterItemsPerCategory.Keys)
        {
            builder.OpenComponent<MudDivider>(21);
            builder.AddComponentParameter(22, "DividerType", DividerType.Inset);
            builder.CloseComponent();

            builder.OpenElement(24, "div");
            builder.AddAttribute(25, "class", "d-flex mb-4 pa-2 w-100");
            builder.AddAttribute(26, "style", "gap: 1rem;");

            // Items in use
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
            // Each lambda captures its own item, so weight and move handlers act on the row they
            // were rendered for.
            foreach (var item in _botTypes[botType].Where(i => i.Category == category))
            {
                builder.OpenComponent<MudPaper>(38);
                builder.AddComponentParameter(39, "Elevation", 2);
                builder.AddComponentParameter(40, "Class", "pa-1 my-1 d-flex align-items-center");
                builder.AddComponentParameter(41, "Style", "gap:0.5rem;");
                builder.AddAttribute(42, "ChildContent", (RenderFragment)(paper => RenderUsedItem(paper, botType, category, item)));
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

            // With Immediate set, ValueChanged fires on each keystroke, and the callback created
            // with this component triggers a re-render that re-filters the available list.
            builder.OpenComponent<MudTextField<string>>(77);
            builder.AddComponentParameter(78, "Value", _searchTextPerCategory.GetValueOrDefault(category, string.Empty));
            builder.AddComponentParameter(79, "ValueChanged", EventCallback.Factory.Create<string>(this, v => _searchTextPerCategory[category] = v));
            builder.AddComponentParameter(80, "Placeholder", "Search...");
            builder.AddComponentParameter(81, "Adornment", Adornment.Start);
            builder.AddComponentParameter(82, "AdornmentIcon", SearchIcon);
            builder.AddComponentParameter(83, "Immediate", true);
            builder.AddComponentParameter(84, "Class", "ml-2");
            builder.AddComponentParameter(85, "Style", "width:200px; height:20px; font-size:0.875rem;");
            builder.CloseComponent();
            builder.CloseElement();

            builder.OpenElement(87, "div");
            builder.AddAttribute(88, "class", "rounded mud-background-gray pa-2 flex-grow-1");
            builder.AddAttribute(89, "style", "height:280px; overflow-y:auto;");
            // Recomputed on every render from the working lists, so moved items leave or return to
            // this column without separate bookkeeping.
            foreach (var item in GetAvailableItems(botType, category, _searchTextPerCategory.GetValueOrDefault(category, "")))
            {
                builder.OpenComponent<MudPaper>(90);
                builder.AddComponentParameter(91, "Elevation", 2);
                builder.AddComponentParameter(92, "Class", "pa-1 my-1 d-flex align-items-center");
                builder.AddComponentParameter(93, "Style", "gap:0.5rem;");
                builder.AddAttribute(94, "ChildContent", (RenderFragment)(paper => RenderAvailableItem(paper, botType, category, item)));
                builder.CloseComponent();
            }
            builder.CloseElement();
            builder.CloseElement();

            builder.CloseElement();
        }
    }

    private void RenderUsedItem(RenderTreeBuilder builder, string botType, string category, PresetItemView item)
    {
        // Min 0 keeps entered weights from going below zero; each accepted value goes through
        // OnWeightChanged and so updates the pending state at once.
        builder.OpenComponent<MudNumericField<double>>(43);
        builder.AddComponentParameter(44, "Min", 0.0);
        builder.AddComponentParameter(45, "Value", item.Weight);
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
        // Sends the row to the available column, subject to the last-item rule in MoveToAvailable.
        builder.AddComponentParameter(64, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => MoveToAvailable(botType, category, item)));
        builder.AddAttribute(65, "ChildContent", (RenderFragment)(text => text.AddContent(66, ">")));
        builder.CloseComponent();
    }

    private void RenderAvailableItem(RenderTreeBuilder builder, string botType, string category, PresetItemView item)
    {
        builder.OpenComponent<MudButton>(95);
        builder.AddComponentParameter(96, "Size", Size.Small);
        builder.AddComponentParameter(97, "Variant", Variant.Filled);
        builder.AddComponentParameter(98, "Color", Color.Primary);
        // Passes the shared master row; MoveToUsed copies it before adding, so the master list
        // itself never changes.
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
}
