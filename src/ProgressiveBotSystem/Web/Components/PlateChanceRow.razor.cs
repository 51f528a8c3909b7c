/*
 * Declares the inputs of a Blazor row that shows a list of integer values with a label and
 * tooltip, and can be disabled.
 */
using Microsoft.AspNetCore.Components;
using MudBlazor;

namespace ProgressiveBotSystem.Web.Components;

public partial class PlateChanceRow : ComponentBase
{
    [Parameter] public string Label { get; set; } = "";
    [Parameter] public string TooltipText { get; set; } = "";
    [Parameter] public List<int> Values { get; set; } = new();
    /// <summary>
    /// Edits are reported as a single position and its new value, not as the whole list.
    /// </summary>
    [Parameter] public EventCallback<(int Index, int Value)> ValuesChanged { get; set; }
    [Parameter] public bool Disabled { get; set; }
}
