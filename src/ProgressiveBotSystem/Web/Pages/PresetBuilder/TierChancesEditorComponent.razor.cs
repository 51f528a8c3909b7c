/*
 * Edits one tier's bot item chances and generation whitelists on a page built by hand with
 * RenderTreeBuilder, and records weight and whitelist edits in MainLayout's shared static change
 * collections. On initialization it subscribes to MainLayout's preset-changed and preset-saved
 * events and runs LoadDataAsync. LoadDataAsync reflects over ChancesData to build four things: a
 * working row list per bot type, a separately allocated baseline copy of it, spawn count weights
 * per generation category, and a master list of selectable ids per generation category read from
 * mapping files. Rendering reads the working state, and the edit handlers change it and then call
 * UpdatePendingChanges, which compares working values against the baseline. When a save completes,
 * the baseline is replaced by a copy of the working state, and Dispose removes the static event
 * handlers again.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using SPTarkov.Server.Core.Helpers;
using SPTarkov.Server.Core.Models.Common;
using SPTarkov.Server.Core.Utils;
using ProgressiveBotSystem.Models;
using ProgressiveBotSystem.Globals;
using ProgressiveBotSystem.Web.Shared;
using ProgressiveBotSystem.Web.Core;

namespace ProgressiveBotSystem.Web.Pages.PresetBuilder;
using Utils = ProgressiveBotSystem.Web.Core.Utils;

public class TierChancesEditorComponent : ComponentBase, IDisposable
{
    /// <summary>
    /// Read only by LoadDataAsync through reflection. Each public property counts as a bot type,
    /// named by the property name, and its value is cast to BotChancesData. Loading runs only from
    /// OnInitializedAsync here, so a value set later is not read while this instance lives.
    /// </summary>
    [Parameter, EditorRequired]
    public ChancesTierData ChancesData { get; set; }

    /// <summary>
    /// Starts every pending-change key after the literal "Tier". For example, Tier "2" with bot
    /// type "Assault" and category "Grenades" gives keys beginning "Tier2_Assault_Grenades_".
    /// </summary>
    [Parameter, EditorRequired]
    public string Tier { get; set; }

    /// <summary>
    /// JsonUtil reads the mapping files, ItemHelper supplies display names that the mapping files
    /// lack, and Snackbar reports load failures.
    /// </summary>
    [Inject] private JsonUtil JsonUtil { get; set; }
    [Inject] private ItemHelper ItemHelper { get; set; }
    [Inject] private ISnackbar Snackbar { get; set; }

    /// <summary>
    /// Starts true so the first render, which can happen before OnInitializedAsync finishes, shows
    /// only the overlay. LoadDataAsync clears it in a finally block, so the overlay also goes away
    /// after a failed load.
    /// </summary>
    private bool _loading = true;

    /// <summary>
    /// Keyed by category alone, not by bot type, so a search typed in one tab also filters the same
    /// category in every other tab. LoadDataAsync does not clear it.
    /// </summary>
    private readonly Dictionary<string, string> _searchTextPerCategory = new();
    /// <summary>
    /// Built once per generation category, from the first bot type whose data reaches that
    /// category. Every tab's Available list reads these same row objects, and their BotType stays
    /// the name of that first bot type.
    /// </summary>
    private readonly Dictionary<string, List<PresetItemView>> _masterItemsPerCategory = new();
    /// <summary>
    /// Baseline rows are separate objects from the working rows, so editing a working Weight never
    /// changes the baseline. Only LoadDataAsync and HandleSaveCompleted replace it, and
    /// UpdatePendingChanges compares against it.
    /// </summary>
    private readonly Dictionary<string, List<PresetItemView>> _originalBotTypes = new();
    /// <summary>
    /// Working list per bot type name. It holds chance rows, where IsGenerationItem is false, and
    /// generation whitelist rows, where it is true, in one list. The edit handlers change these row
    /// objects in place.
    /// </summary>
    private readonly Dictionary<string, List<PresetItemView>> _botTypes = new();
    /// <summary>
    /// Maps an item id to a display name. LoadIdsFromFile fills it from the mapping files and
    /// GetOrAddCachedName fills it from ItemHelper.
    /// </summary>
    private readonly Dictionary<MongoId, string> _cachedItems = new();
    /// <summary>
    /// Bot type, then generation category, then slot index stored as a double key, then weight. The
    /// copies made at load hold slots 0 to 7, with 0 for any slot the source lacked.
    /// </summary>
    private readonly Dictionary<string, Dictionary<string, Dictionary<double, double>>> _originalGenerationSlotRanges = new();
    /// <summary>
    /// Working spawn count weights, with the same nesting as the baseline. Rendering and
    /// OnGenerationSlotWeightChanged may add empty category dictionaries to it.
    /// </summary>
    private readonly Dictionary<string, Dictionary<string, Dictionary<double, double>>> _generationSlotRanges = new();

    /// <summary>
    /// While loading, only a full-screen overlay with a spinner is built. Otherwise the output is a
    /// paper holding one tab per key of _botTypes, which includes bot types whose data was null and
    /// whose lists are empty.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        if (_loading)
        {
            builder.OpenComponent<MudOverlay>(0);
            builder.AddAttribute(1, "Visible", true);
            builder.AddAttribute(2, "DarkBackground", true);
            builder.AddAttribute(3, "ChildContent", (RenderFragment)(overlay =>
            {
                overlay.OpenElement(0, "div");
                overlay.AddAttribute(1, "style", "width:100vw; height:100vh;");
                overlay.AddAttribute(2, "class", "d-flex justify-center align-center");
                overlay.OpenComponent<MudProgressCircular>(3);
                overlay.AddAttribute(4, "Color", Color.Secondary);
                overlay.AddAttribute(5, "Indeterminate", true);
                overlay.AddAttribute(6, "Size", Size.Large);
                overlay.CloseComponent();
                overlay.CloseElement();
            }));
            builder.CloseComponent();
            // Returning here keeps the tabs from being built over state that is still being
            // filled.
            return;
        }

        builder.OpenComponent<MudPaper>(10);
        builder.AddAttribute(11, "Elevation", 4);
        builder.AddAttribute(12, "Class", "pa-6 ma-4");
        builder.AddAttribute(13, "Style", "background-color:#2E2E38;");
        builder.AddAttribute(14, "ChildContent", (RenderFragment)(paper =>
        {
            paper.OpenComponent<MudTabs>(0);
            paper.AddAttribute(1, "ChildContent", (RenderFragment)(tabs =>
            {
                // The foreach variable is a fresh variable on each pass, so each tab's panel
                // lambda captures its own bot type.
                foreach (var botType in _botTypes.Keys)
                {
                    tabs.OpenComponent<MudTabPanel>(0);
                    tabs.AddAttribute(1, "Text", botType);
                    tabs.AddAttribute(2, "ChildContent", (RenderFragment)(panel => RenderBotTypePanel(panel, botType)));
                    tabs.CloseComponent();
                }
            }));
            paper.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Builds two sections for one bot type. The first is a wrapping grid of chance categories,
    /// each row showing a weight field limited to 0 to 100. The second is, for each generation
    /// category in the master list, a row of spawn count weights and, except for five categories,
    /// Assigned and Available item lists that move items with the "&gt;" and "&lt;" buttons.
    /// </summary>
    private void RenderBotTypePanel(RenderTreeBuilder builder, string botType)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "d-flex flex-wrap");
        builder.AddAttribute(2, "style", "gap:1rem;");
        // Chance categories come only from this bot type's chance rows, so a chance category with
        // no entries gets no box.
        foreach (var category in _botTypes[botType].Where(i => !i.IsGenerationItem).Select(i => i.Category).Distinct())
        {
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "style", "flex:1 0 calc(33% - 1rem); min-width:250px;");
            builder.OpenComponent<MudDivider>(5);
            builder.AddAttribute(6, "DividerType", DividerType.Inset);
            builder.CloseComponent();
            builder.OpenComponent<MudText>(7);
            builder.AddAttribute(8, "Typo", Typo.subtitle2);
            builder.AddAttribute(9, "ChildContent", (RenderFragment)(text => text.AddContent(0, category)));
            builder.CloseComponent();
            builder.OpenElement(10, "div");
            builder.AddAttribute(11, "class", "rounded mud-background-gray pa-2 mb-4");
            builder.AddAttribute(12, "style", "max-height:300px; overflow-y:auto;");
            foreach (var item in _botTypes[botType].Where(i => i.Category == category && !i.IsGenerationItem))
            {
                builder.OpenComponent<MudPaper>(13);
                builder.AddAttribute(14, "Elevation", 2);
                builder.AddAttribute(15, "Class", "pa-1 my-1 d-flex align-items-center");
                builder.AddAttribute(16, "Style", "gap:0.5rem;");
                builder.AddAttribute(17, "ChildContent", (RenderFragment)(card =>
                {
                    card.OpenComponent<MudNumericField<double>>(0);
                    card.AddAttribute(1, "Min", 0d);
                    card.AddAttribute(2, "Max", 100d);
                    card.AddAttribute(3, "Value", item.Weight);
                    // The callback changes the working row object itself and then asks
                    // UpdatePendingChanges to compare it with the baseline.
                    card.AddAttribute(4, "ValueChanged", EventCallback.Factory.Create<double>(this, v => OnChancesWeightChanged(botType, category, item, v)));
                    card.AddAttribute(5, "Variant", Variant.Outlined);
                    card.AddAttribute(6, "HideSpinButtons", true);
                    card.AddAttribute(7, "Margin", Margin.None);
                    card.AddAttribute(8, "Style", "width:72px; height:28px; font-size:0.8rem; padding:0 4px;");
                    card.CloseComponent();
                    card.OpenComponent<MudText>(9);
                    card.AddAttribute(10, "Typo", Typo.subtitle2);
                    card.AddAttribute(11, "Style", "height:28px; overflow:hidden; text-overflow:ellipsis;");
                    card.AddAttribute(12, "ChildContent", (RenderFragment)(text => text.AddContent(0, item.DisplayName)));
                    card.CloseComponent();
                }));
                builder.CloseComponent();
            }
            builder.CloseElement();
            builder.CloseElement();
        }
        builder.CloseElement();

        // The loop runs over the master list's keys rather than this bot type's rows, so every tab
        // shows every generation category that any bot type loaded.
        foreach (var category in _masterItemsPerCategory.Keys)
        {
            builder.OpenComponent<MudDivider>(20);
            builder.AddAttribute(21, "DividerType", DividerType.Inset);
            builder.CloseComponent();
            builder.OpenElement(22, "div");
            builder.AddAttribute(23, "class", "mb-2");
            builder.OpenComponent<MudText>(24);
            builder.AddAttribute(25, "Typo", Typo.subtitle2);
            builder.AddAttribute(26, "ChildContent", (RenderFragment)(text => text.AddContent(0, category)));
            builder.CloseComponent();
            builder.CloseElement();

            builder.OpenElement(27, "div");
            builder.AddAttribute(28, "class", "d-flex mb-4 pa-2");
            builder.AddAttribute(29, "style", "gap:0.5rem; align-items:center;");
            builder.OpenComponent<MudText>(30);
            builder.AddAttribute(31, "Typo", Typo.caption);
            builder.AddAttribute(32, "Class", "mt-1");
            builder.AddAttribute(33, "ChildContent", (RenderFragment)(text => text.AddContent(0, "Spawn Count Weights:")));
            builder.CloseComponent();
            // Spawn count fields appear only when this bot type has an entry in
            // _generationSlotRanges. LoadDataAsync creates that entry only when one of its
            // ApbsChances had Generation.Items.
            if (_generationSlotRanges.TryGetValue(botType, out var categoryRanges))
            {
                // A category missing for this bot type gets an empty dictionary here, during
                // rendering, so that the callbacks below share one dictionary with the working
                // state.
                if (!categoryRanges.TryGetValue(category, out var slotWeights))
                {
                    slotWeights = new Dictionary<double, double>();
                    categoryRanges[category] = slotWeights;
                }

                // Always eight fields, for slots 0 to 7. A slot missing from the dictionary shows
                // 0 but is stored only once it is edited.
                for (int index = 0; index < 8; index++)
                {
                    // The for variable is shared across iterations, so without this copy every
                    // callback would see its final value of 8.
                    var slotIndex = index;
                    if (!slotWeights.TryGetValue(slotIndex, out var slotWeight))
                    {
                        slotWeight = 0d;
                    }

                    builder.OpenElement(34, "div");
                    builder.AddAttribute(35, "style", "display:flex; flex-direction:column; align-items:center;");
                    builder.OpenComponent<MudText>(36);
                    builder.AddAttribute(37, "Typo", Typo.caption);
                    builder.AddAttribute(38, "ChildContent", (RenderFragment)(text => text.AddContent(0, slotIndex)));
                    builder.CloseComponent();
                    builder.OpenComponent<MudNumericField<double>>(39);
                    builder.AddAttribute(40, "Min", 0d);
                    builder.AddAttribute(41, "Value", slotWeight);
                    builder.AddAttribute(42, "ValueChanged", EventCallback.Factory.Create<double>(this, v =>
                    {
                        slotWeights[slotIndex] = v;
                        OnGenerationSlotWeightChanged(botType, category, slotIndex, v);
                    }));
                    builder.AddAttribute(43, "Variant", Variant.Outlined);
                    builder.AddAttribute(44, "HideSpinButtons", true);
                    builder.AddAttribute(45, "Margin", Margin.None);
                    builder.AddAttribute(46, "Style", "width:72px; height:36px; font-size:0.8rem; padding:0 6px;");
                    builder.CloseComponent();
                    builder.CloseElement();
                }
            }
            builder.CloseElement();

            // These five categories show only their spawn count weights, with no Assigned or
            // Available lists.
            if (new[] { "BackpackLoot", "PocketLoot", "VestLoot", "Magazines", "SpecialItems" }.Contains(category))
            {
                continue;
            }

            builder.OpenElement(50, "div");
            builder.AddAttribute(51, "class", "d-flex mb-4 pa-2 w-100");
            builder.AddAttribute(52, "style", "gap: 1rem;");

            builder.OpenElement(53, "div");
            builder.AddAttribute(54, "style", "flex:1 1 0; display:flex; flex-direction:column;");
            builder.OpenComponent<MudText>(55);
            builder.AddAttribute(56, "Typo", Typo.subtitle2);
            builder.AddAttribute(57, "ChildContent", (RenderFragment)(text => text.AddContent(0, "Assigned Items")));
            builder.CloseComponent();
            builder.OpenElement(58, "div");
            builder.AddAttribute(59, "class", "rounded mud-background-gray pa-2 flex-grow-1");
            builder.AddAttribute(60, "style", "height:300px; overflow-y:auto;");
            // Assigned items are this bot type's generation rows in this category. When there are
            // none, a placeholder text is shown instead.
            if (_botTypes[botType].Any(i => i.Category == category && i.IsGenerationItem))
            {
                foreach (var item in _botTypes[botType].Where(i => i.Category == category && i.IsGenerationItem))
                {
                    builder.OpenComponent<MudPaper>(61);
                    builder.AddAttribute(62, "Elevation", 2);
                    builder.AddAttribute(63, "Class", "pa-1 my-1 d-flex align-items-center");
                    builder.AddAttribute(64, "Style", "gap:0.5rem;");
                    builder.AddAttribute(65, "ChildContent", (RenderFragment)(card =>
                    {
                        card.OpenComponent<MudNumericField<double>>(0);
                        card.AddAttribute(1, "Min", 0d);
                        card.AddAttribute(2, "Value", item.Weight);
                        // Unlike the chance field, this weight field sets only a minimum of 0 and
                        // no maximum.
                        card.AddAttribute(3, "ValueChanged", EventCallback.Factory.Create<double>(this, v => OnGenerationWeightChanged(botType, category, item, v)));
                        card.AddAttribute(4, "Variant", Variant.Outlined);
                        card.AddAttribute(5, "HideSpinButtons", true);
                        card.AddAttribute(6, "Margin", Margin.None);
                        card.AddAttribute(7, "Style", "width:72px; height:28px; font-size:0.8rem; padding:0 4px;");
                        card.CloseComponent();
                        card.OpenComponent<MudText>(8);
                        card.AddAttribute(9, "Typo", Typo.subtitle2);
                        card.AddAttribute(10, "Style", "height:28px; overflow:hidden; text-overflow:ellipsis;");
                        card.AddAttribute(11, "ChildContent", (RenderFragment)(text => text.AddContent(0, item.DisplayName)));
                        card.CloseComponent();
                        card.OpenComponent<MudSpacer>(12);
                        card.CloseComponent();
                        card.OpenComponent<MudButton>(13);
                        card.AddAttribute(14, "Size", Size.Small);
                        card.AddAttribute(15, "Variant", Variant.Filled);
                        card.AddAttribute(16, "Color", Color.Primary);
                        // Removes the row from the bot type's list. The item then shows again
                        // under Available, because GetAvailableItems filters by the ids still
                        // assigned.
                        card.AddAttribute(17, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => MoveToAvailable(botType, category, item)));
                        card.AddAttribute(18, "ChildContent", (RenderFragment)(text => text.AddContent(0, ">")));
                        card.CloseComponent();
                    }));
                    builder.CloseComponent();
                }
            }
            else
            {
                builder.OpenComponent<MudText>(66);
                builder.AddAttribute(67, "Typo", Typo.body2);
                builder.AddAttribute(68, "Class", "pa-2");
                builder.AddAttribute(69, "ChildContent", (RenderFragment)(text => text.AddContent(0, "No items assigned yet.")));
                builder.CloseComponent();
            }
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(70, "div");
            builder.AddAttribute(71, "style", "flex:1 1 0; display:flex; flex-direction:column;");
            builder.OpenElement(72, "div");
            builder.AddAttribute(73, "class", "d-flex align-center mb-2");
            builder.OpenComponent<MudText>(74);
            builder.AddAttribute(75, "Typo", Typo.subtitle2);
            builder.AddAttribute(76, "ChildContent", (RenderFragment)(text => text.AddContent(0, "Available Items")));
            builder.CloseComponent();
            builder.OpenComponent<MudTextField<string>>(77);
            // Immediate makes the field report each keystroke, so the Available list is refiltered
            // as the user types.
            builder.AddAttribute(78, "Value", _searchTextPerCategory.GetValueOrDefault(category, string.Empty));
            builder.AddAttribute(79, "ValueChanged", EventCallback.Factory.Create<string>(this, v => _searchTextPerCategory[category] = v));
            builder.AddAttribute(80, "Placeholder", "Search...");
            builder.AddAttribute(81, "Adornment", Adornment.Start);
            builder.AddAttribute(82, "AdornmentIcon", Icons.Material.Filled.Search);
            builder.AddAttribute(83, "Immediate", true);
            builder.AddAttribute(84, "Class", "ml-2");
            builder.AddAttribute(85, "Style", "width:200px; height:20px; font-size:0.875rem;");
            builder.CloseComponent();
            builder.CloseElement();
            builder.OpenElement(86, "div");
            builder.AddAttribute(87, "class", "rounded mud-background-gray pa-2 flex-grow-1");
            builder.AddAttribute(88, "style", "height:280px; overflow-y:auto;");
            // Lists master rows for this category whose id is not already assigned to this bot
            // type and whose display name contains the search text. An empty search matches every
            // row.
            foreach (var item in GetAvailableItems(botType, category, _searchTextPerCategory.GetValueOrDefault(category, "")))
            {
                builder.OpenComponent<MudPaper>(89);
                builder.AddAttribute(90, "Elevation", 2);
                builder.AddAttribute(91, "Class", "pa-1 my-1 d-flex align-items-center");
                builder.AddAttribute(92, "Style", "gap:0.5rem;");
                builder.AddAttribute(93, "ChildContent", (RenderFragment)(card =>
                {
                    card.OpenComponent<MudButton>(0);
                    card.AddAttribute(1, "Size", Size.Small);
                    card.AddAttribute(2, "Variant", Variant.Filled);
                    card.AddAttribute(3, "Color", Color.Primary);
                    // The card passes the shared master PresetItemView itself. MoveToUsed adds
                    // a copy of it to the bot type's list.
                    card.AddAttribute(4, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => MoveToUsed(botType, category, item)));
                    card.AddAttribute(5, "ChildContent", (RenderFragment)(text => text.AddContent(0, "<")));
                    card.CloseComponent();
                    card.OpenElement(6, "div");
                    card.AddAttribute(7, "style", "flex:1; display:flex; justify-content:center;");
                    card.OpenComponent<MudText>(8);
                    card.AddAttribute(9, "Typo", Typo.subtitle2);
                    card.AddAttribute(10, "Style", "height:28px; overflow:hidden; text-overflow:ellipsis;");
                    card.AddAttribute(11, "ChildContent", (RenderFragment)(text => text.AddContent(0, item.DisplayName)));
                    card.CloseComponent();
                    card.CloseElement();
                }));
                builder.CloseComponent();
            }
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }
    }

    /// <summary>
    /// The static event may fire outside this component's renderer context, so StateHasChanged is
    /// sent through InvokeAsync. Only a re-render happens and no data is reloaded.
    /// </summary>
    private void HandlePresetChanged()
    {
        InvokeAsync(StateHasChanged);
    }

    /// <summary>
    /// Replaces the baseline with a copy of the working state, so that after a save every
    /// comparison in UpdatePendingChanges starts from the saved values. MainLayout's change
    /// collections are not touched here.
    /// </summary>
    private void HandleSaveCompleted()
    {
        _originalBotTypes.Clear();
        foreach (var botTypeName in _botTypes.Keys)
        {
            _originalBotTypes[botTypeName] = _botTypes[botTypeName]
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
        // Slot weights are copied as stored, without the 0 to 7 fill that LoadDataAsync applies.
        // UpdatePendingChanges treats a missing baseline slot as 0, so both forms compare the same
        // way.
        _originalGenerationSlotRanges.Clear();
        foreach (var botTypeEntry in _generationSlotRanges)
        {
            var botTypeName = botTypeEntry.Key;
            var categories = botTypeEntry.Value;
            var newCategories = new Dictionary<string, Dictionary<double, double>>();
            foreach (var categoryEntry in categories)
            {
                var category = categoryEntry.Key;
                var slotWeights = categoryEntry.Value;
                // ToDictionary makes a new dictionary, so later edits to the working weights do
                // not reach the baseline.
                var newSlotWeights = slotWeights.ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
                newCategories[category] = newSlotWeights;
            }
            _originalGenerationSlotRanges[botTypeName] = newCategories;
        }
    }

    /// <summary>
    /// The events are static on MainLayout. Without removing these handlers, a disposed instance
    /// would stay reachable and would still react to preset changes and saves.
    /// </summary>
    public void Dispose()
    {
        MainLayout.OnPresetChanged -= HandlePresetChanged;
        MainLayout.OnPresetSaved -= HandleSaveCompleted;
    }

    /// <summary>
    /// Subscribes once per instance, paired with the removals in Dispose, then runs the full load.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        MainLayout.OnPresetChanged += HandlePresetChanged;
        MainLayout.OnPresetSaved += HandleSaveCompleted;
        await LoadDataAsync();
    }

    /// <summary>
    /// Builds all working and baseline state from ChancesData. Any exception is caught and shown in
    /// the snackbar, and the state may be left partly filled because the dictionaries were cleared
    /// first.
    /// </summary>
    private async Task LoadDataAsync()
    {
        _loading = true;
        StateHasChanged();

        // Yielding lets the overlay render before the synchronous reflection and file reads below.
        await Task.Yield();

        // The name cache is cleared too, so mapping files are read again, but search texts
        // persist.
        _botTypes.Clear();
        _originalBotTypes.Clear();
        _generationSlotRanges.Clear();
        _originalGenerationSlotRanges.Clear();
        _masterItemsPerCategory.Clear();
        _cachedItems.Clear();

        try
        {
            // A null bot type value still gets a tab through its empty list, but it gets no
            // baseline entry.
            foreach (var prop in typeof(ChancesTierData).GetProperties())
            {
                var botTypeName = prop.Name;
                var botChancesData = prop.GetValue(ChancesData) as BotChancesData;
                if (botChancesData == null)
                {
                    _botTypes[botTypeName] = new List<PresetItemView>();
                    continue;
                }

                var items = new List<PresetItemView>();

                // Every ApbsChances property of the bot type adds its rows to the same items list,
                // and nothing marks which property a row came from.
                foreach (var botProp in typeof(BotChancesData).GetProperties())
                {
                    var botChances = botProp.GetValue(botChancesData) as ApbsChances;
                    if (botChances is null)
                    {
                        continue;
                    }

                    // Each property other than Generation whose value is an IDictionary becomes a
                    // chance category named after that property.
                    foreach (var category in typeof(ApbsChances).GetProperties())
                    {
                        if (!string.Equals(category.Name, "Generation", StringComparison.OrdinalIgnoreCase))
                        {
                            if (category.GetValue(botChances) is not System.Collections.IDictionary dict)
                                continue;

                            var categoryName = category.Name;
                            foreach (System.Collections.DictionaryEntry entry in dict)
                            {
                                if (entry.Key is null || entry.Value is null)
                                    continue;

                                var itemId = entry.Key.ToString();
                                var weight = Convert.ToDouble(entry.Value);
                                // Chance rows use the raw id as their display name, with no name
                                // lookup.
                                items.Add(new PresetItemView
                                {
                                    Id = itemId,
                                    DisplayName = itemId,
                                    Category = categoryName,
                                    CurrentDropZone = categoryName,
                                    Weight = weight,
                                    BotType = botTypeName,
                                    IsGenerationItem = false
                                });
                            }
                        }
                    }

                    var generationItems = botChances.Generation?.Items;
                    if (generationItems != null)
                    {
                        // Each property of ApbsGenerationWeightingItems is a generation category,
                        // read as ApbsGenerationData, which may be null.
                        foreach (var generationCategoryItem in typeof(ApbsGenerationWeightingItems).GetProperties())
                        {
                            var generationData = generationCategoryItem.GetValue(generationItems) as ApbsGenerationData;
                            var genCategory = generationCategoryItem.Name;

                            // The master list is built only for the first bot type that reaches
                            // this category. A missing mapping file yields an empty master list.
                            if (!_masterItemsPerCategory.ContainsKey(genCategory))
                            {
                                var available = GetAvailableItemsForCategory(genCategory);
                                // Master rows default to weight 1.0. UpdatePendingChanges uses the
                                // same 1.0 as the reference for a newly added row, so adding an
                                // item counts as added but not as a weight change.
                                _masterItemsPerCategory[genCategory] = available
                                    .Select(id => new PresetItemView
                                    {
                                        Id = id,
                                        DisplayName = GetOrAddCachedName(id),
                                        Category = genCategory,
                                        CurrentDropZone = $"Available-{genCategory}",
                                        BotType = botTypeName,
                                        Weight = 1.0,
                                        IsGenerationItem = true
                                    })
                                    .ToList();
                            }

                            // Whitelist entries become this bot type's assigned rows, with the
                            // whitelist value as their weight.
                            if (generationData?.Whitelist != null)
                            {
                                items.AddRange(
                                    generationData.Whitelist.Select(kvp => new PresetItemView
                                    {
                                        Id = kvp.Key,
                                        DisplayName = GetOrAddCachedName(kvp.Key),
                                        Category = genCategory,
                                        CurrentDropZone = genCategory,
                                        Weight = kvp.Value,
                                        BotType = botTypeName,
                                        IsGenerationItem = true
                                    })
                                );
                            }

                            // A bot type reaching any generation category gets a slot range entry
                            // here, even when that category's data is null.
                            if (!_generationSlotRanges.ContainsKey(botTypeName))
                            {
                                _generationSlotRanges[botTypeName] = new Dictionary<string, Dictionary<double, double>>();
                            }

                            // The weights are copied into a new dictionary so that edits never
                            // write into ChancesData. If two ApbsChances properties carry the same
                            // category, the later one overwrites the earlier.
                            if (generationData?.Weights != null)
                            {
                                _generationSlotRanges[botTypeName][genCategory] =
                                    new Dictionary<double, double>(generationData.Weights);
                            }
                            else
                            {
                                _generationSlotRanges[botTypeName][genCategory] = new Dictionary<double, double>();
                            }
                        }
                    }
                }

                // The working list, together with a baseline made of new row objects holding the
                // same values.
                _botTypes[botTypeName] = items;
                _originalBotTypes[botTypeName] = items
                    .Select(i => new PresetItemView
                    {
                        Id = i.Id,
                        DisplayName = i.DisplayName,
                        Category = i.Category,
                        CurrentDropZone = i.CurrentDropZone,
                        BotType = i.BotType,
                        Weight = i.Weight,
                        IsGenerationItem = i.IsGenerationItem
                    })
                    .ToList();

                // Each baseline category gets slots 0 to 7, where 0 stands for a missing slot. Any
                // source slot key outside that range stays in the working copy but not in the
                // baseline.
                if (_generationSlotRanges.TryGetValue(botTypeName, out var slotWeights))
                {
                    _originalGenerationSlotRanges[botTypeName] = new Dictionary<string, Dictionary<double, double>>();
                    foreach (var categoryEntry in slotWeights)
                    {
                        _originalGenerationSlotRanges[botTypeName][categoryEntry.Key] = new Dictionary<double, double>();
                        for (int i = 0; i < 8; i++)
                        {
                            _originalGenerationSlotRanges[botTypeName][categoryEntry.Key][i] =
                                categoryEntry.Value.GetValueOrDefault(i, 0);
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // Only the message is shown, and the partly loaded state is then rendered once the
            // finally block clears _loading.
            Snackbar.Add($"Error loading data: {ex.Message}", Severity.Error);
        }
        finally
        {
            _loading = false;
            StateHasChanged();
        }
    }

    /// <summary>
    /// Names come from the mapping files when available, and otherwise from ItemHelper. A cached
    /// empty name falls back to the id. A name freshly fetched from ItemHelper is cached and then
    /// read back as a hit.
    /// </summary>
    private string GetOrAddCachedName(MongoId itemId)
    {
        // A null from ItemHelper is cached like an empty name and therefore also returns the id.
        if (_cachedItems.TryGetValue(itemId, out var cachedName))
            return string.IsNullOrEmpty(cachedName) ? itemId : cachedName;

        _cachedItems[itemId] = ItemHelper.GetItemName(itemId);
        // The recursion ends on this second call, because the entry was just stored.
        return GetOrAddCachedName(itemId);
    }

    /// <summary>
    /// Returns a lazy sequence that is evaluated while the panel renders. The assigned ids are
    /// collected into a set beforehand. An unknown bot type or category gives an empty result.
    /// </summary>
    private IEnumerable<PresetItemView> GetAvailableItems(string botType, string category, string searchText)
    {
        searchText ??= string.Empty;

        if (!_botTypes.ContainsKey(botType) || !_masterItemsPerCategory.ContainsKey(category))
            return Enumerable.Empty<PresetItemView>();

        var usedInBotType = _botTypes[botType]
            .Where(i => i.Category == category && i.IsGenerationItem)
            .Select(i => i.Id)
            .ToHashSet();

        return _masterItemsPerCategory[category]
            .Where(i => !usedInBotType.Contains(i.Id) &&
                        i.DisplayName.Contains(searchText, StringComparison.OrdinalIgnoreCase));
    }

    private void MoveToUsed(string botType, string category, PresetItemView item)
    {
        // The available row is the master row that every bot type shares, so the used list gets
        // its own copy of it.
        item = new PresetItemView { Id = item.Id, DisplayName = item.DisplayName, Category = category, CurrentDropZone = category, BotType = botType, Weight = item.Weight, IsGenerationItem = item.IsGenerationItem };
        // If the item was assigned in the baseline, its baseline weight is restored. For example,
        // an item saved at 5 that is removed and then added back returns at 5 rather than the
        // master's 1.0, so no change remains pending.
        PresetItemView? originalItem = null;
        if (_originalBotTypes.TryGetValue(botType, out var originalItems))
        {
            originalItem = originalItems.FirstOrDefault(i => i.Id == item.Id && i.Category == category && i.IsGenerationItem);
        }

        if (originalItem != null)
        {
            item.Weight = originalItem.Weight;
        }

        // The check keeps a double click from adding the same id twice to the category.
        if (!_botTypes[botType].Any(i => i.Id == item.Id && i.Category == category && i.IsGenerationItem))
        {
            _botTypes[botType].Add(item);
        }

        UpdatePendingChanges(botType, category, item);
    }

    /// <summary>
    /// After the removal, UpdatePendingChanges finds no current row. It marks the item removed if
    /// the baseline had it, or drops its added mark if only the working list had it.
    /// </summary>
    private void MoveToAvailable(string botType, string category, PresetItemView item)
    {
        _botTypes[botType].RemoveAll(i => i.Id == item.Id && i.Category == category && i.IsGenerationItem);
        UpdatePendingChanges(botType, category, item);
    }

    /// <summary>
    /// Changes the working row in place. Chance rows are never added or removed, so only their
    /// weight difference gets recorded.
    /// </summary>
    private void OnChancesWeightChanged(string botType, string category, PresetItemView item, double newValue)
    {
        item.Weight = newValue;
        UpdatePendingChanges(botType, category, item);
    }

    /// <summary>
    /// The same in-place change for a generation row, recorded under the "_generationWeight" key
    /// suffix.
    /// </summary>
    private void OnGenerationWeightChanged(string botType, string category, PresetItemView item, double newValue)
    {
        item.Weight = newValue;
        UpdatePendingChanges(botType, category, item);
    }

    /// <summary>
    /// Creates missing levels so the write below cannot fail, for instance when the bot type had no
    /// generation data at load.
    /// </summary>
    private void OnGenerationSlotWeightChanged(string botType, string category, int slotIndex, double newValue)
    {
        if (!_generationSlotRanges.ContainsKey(botType))
        {
            _generationSlotRanges[botType] = new Dictionary<string, Dictionary<double, double>>();
        }

        if (!_generationSlotRanges[botType].ContainsKey(category))
        {
            _generationSlotRanges[botType][category] = new Dictionary<double, double>();
        }

        _generationSlotRanges[botType][category][slotIndex] = newValue;
        UpdatePendingChanges(botType, category, slotIndex: slotIndex);
    }

    /// <summary>
    /// Runs in two modes. If slotIndex is given, it compares one spawn count weight with the
    /// baseline. Otherwise it classifies one row as added, removed or weight-changed against the
    /// baseline. Each mode sets or removes entries in MainLayout's change collections so they
    /// reflect only real differences from the baseline.
    /// </summary>
    private void UpdatePendingChanges(string botType, string category, PresetItemView? item = null, int? slotIndex = null)
    {
        if (slotIndex != null)
        {
            var key = $"Tier{Tier}_{botType}_{category}_{slotIndex}";

            // A slot missing from the baseline counts as 0. For example, with tier "1", a baseline
            // slot 2 of 0 changed to 3 stores 3 under "Tier1_Assault_Grenades_2", and setting it
            // back to 0 removes that key.
            var oldWeight = 0.0;
            if (_originalGenerationSlotRanges.TryGetValue(botType, out var botTypeRanges) &&
                botTypeRanges.TryGetValue(category, out var categoryRanges) &&
                categoryRanges.TryGetValue(slotIndex.Value, out var origWeight))
            {
                oldWeight = origWeight;
            }

            var currentWeight = _generationSlotRanges[botType][category][slotIndex.Value];
            var hasChange = currentWeight != oldWeight;

            if (hasChange)
            {
                MainLayout.GenerationWeightChanges[key] = currentWeight;
            }
            else
            {
                MainLayout.GenerationWeightChanges.Remove(key);
            }

            // Utils.UpdateView is called with the suffixed key only when whether pendingChanges
            // contains that key disagrees with whether a change now exists.
            var expected = hasChange;
            var actual =  MainLayout.pendingChanges.Contains($"{key}_generationSlotWeight");
            if (actual != expected)
            {
                Utils.UpdateView($"{key}_generationSlotWeight");
            }

            return;
        }
        
        if (item == null)
        {
            return;
        }
        
        var keyItem = $"Tier{Tier}_{botType}_{category}_{item.Id}";
        var weightKey = item.IsGenerationItem ? $"{keyItem}_generationWeight" : $"{keyItem}_chancesWeight";

        // A bot type with no baseline list, such as one whose data was null, records no item
        // changes.
        if (!_originalBotTypes.TryGetValue(botType, out var originalItems))
        {
            return;
        }
        
        var original = originalItems.FirstOrDefault(i => i.Id == item.Id && i.Category == category && i.IsGenerationItem == item.IsGenerationItem);
        var current = _botTypes[botType].FirstOrDefault(i => i.Id == item.Id && i.Category == category && i.IsGenerationItem == item.IsGenerationItem);

        // Rows are matched on id, category and generation flag. Added means present now but not in
        // the baseline, and removed means the reverse.
        var isWhitelistAdded = original == null && current != null;
        var isWhitelistRemoved = original != null && current == null;
        // A row with no baseline is compared with 1.0. For example, a newly added item at 1.0
        // counts only as added, while setting it to 4 also records a weight change of 4.
        var isWeightChanged = current != null && (
            (original != null && current.Weight != original.Weight) ||
            (original == null && current.Weight != 1.0)
        );

        if (item.IsGenerationItem)
        {
            if (isWhitelistAdded)
                MainLayout.GenerationWhitelistAddedItems.Add(keyItem);
            else
                MainLayout.GenerationWhitelistAddedItems.Remove(keyItem);

            if (isWhitelistRemoved)
                MainLayout.GenerationWhitelistRemovedItems.Add(keyItem);
            else
                MainLayout.GenerationWhitelistRemovedItems.Remove(keyItem);

            if (isWeightChanged && current != null)
                MainLayout.GenerationWhitelistWeightChanges[weightKey] = current.Weight;
            else
                MainLayout.GenerationWhitelistWeightChanges.Remove(weightKey);
        }
        else
        {
            if (isWeightChanged && current != null)
                MainLayout.ChancesWeightChanges[weightKey] = current.Weight;
            else
                MainLayout.ChancesWeightChanges.Remove(weightKey);
        }

        // As in slot mode, Utils.UpdateView is called for the whitelist key and the weight key
        // only when their presence in pendingChanges disagrees with the newly computed state.
        var existingPendingChanges = MainLayout.pendingChanges.Contains(keyItem);
        var existingPendingWeightChanged = MainLayout.pendingChanges.Contains(weightKey);
        var pendingChanges = (isWhitelistRemoved || isWhitelistAdded);
        var pendingWeightChanged = isWeightChanged;

        if (existingPendingChanges != pendingChanges)
            Utils.UpdateView(keyItem);

        if (existingPendingWeightChanged != pendingWeightChanged)
            Utils.UpdateView(weightKey);
    }

    private List<string> GetAvailableItemsForCategory(string category)
    {
        // The file is named after the category inside a folder under the mod path. A missing file
        // yields an empty list.
        var filePath = Path.Combine(Path.Combine(ModConfig._modPath, "GeneratedVanillaMappings-DO_NOT_TOUCH"), category + ".json");
        return LoadIdsFromFile(filePath);
    }
    
    /// <summary>
    /// The file maps item ids to display names. The names go into the cache, so later lookups skip
    /// ItemHelper, and the ids are returned. A read or parse error is swallowed and returns an
    /// empty list.
    /// </summary>
    private List<string> LoadIdsFromFile(string path)
    {
        if (!File.Exists(path))
            return new List<string>();

        try
        {
            var dict = JsonUtil.DeserializeFromFile<Dictionary<string, string>>(path);
            if (dict != null)
            {
                foreach (var kvp in dict)
                {
                    _cachedItems[kvp.Key] = kvp.Value;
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
