/*
 * Declares the parameters of a Blazor component holding two range weights. Each weight is paired
 * with a Changed callback, so a parent can bind it two-way with @bind-LongWeight and
 * @bind-ShortWeight.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;

namespace ProgressiveBotSystem.Web.Components;

public partial class MapWeaponRangeWeighting
{
    [Parameter]
    public double LongWeight { get; set; }
    [Parameter]
    public EventCallback<double> LongWeightChanged { get; set; }

    [Parameter]
    public double ShortWeight { get; set; }
    [Parameter]
    public EventCallback<double> ShortWeightChanged { get; set; }

    [Parameter]
    public string Label { get; set; } = "";

    [Parameter]
    public bool HasPendingChanges { get; set; }
    [Parameter]
    public bool IsNonDefault { get; set; }
    /// <summary>
    /// The parent handles undo and reset-to-default through these callbacks, and also supplies both
    /// status flags above.
    /// </summary>
    [Parameter]
    public EventCallback OnUndo { get; set; }
    [Parameter]
    public EventCallback OnDefault { get; set; }
}
