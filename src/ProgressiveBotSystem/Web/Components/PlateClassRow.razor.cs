/*
 * Backs a Blazor row that edits doubles keyed by string; each edit updates Values and then
 * notifies the parent.
 */
using Microsoft.AspNetCore.Components;
using MudBlazor;
using ProgressiveBotSystem.Web.Shared;

namespace ProgressiveBotSystem.Web.Components;

public partial class PlateClassRow : ComponentBase
{
    [Parameter] public string Label { get; set; } = "";
    [Parameter] public string TooltipText { get; set; } = "";
    [Parameter] public Dictionary<string, double> Values { get; set; } = new();
    [Parameter] public EventCallback<(string Key, double Value)> ValuesChanged { get; set; }
    
    [Parameter] public bool HasPendingChanges { get; set; }
    [Parameter] public bool IsNonDefault { get; set; }
    [Parameter] public EventCallback OnUndo { get; set; }
    [Parameter] public EventCallback OnDefault { get; set; }
    
    private async Task OnValueChanged(string classNum, double value)
    {
        // The indexer setter adds a key it hasn't seen instead of throwing.
        Values[classNum] = value;
        // Runs after the dictionary write, so a parent handler reading Values already sees the new
        // value.
        await ValuesChanged.InvokeAsync((classNum, value));
    }
}
