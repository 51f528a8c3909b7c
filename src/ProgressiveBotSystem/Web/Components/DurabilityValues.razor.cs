/*
 * Passes edits of four linked durability numbers up to the parent through their Changed callbacks,
 * clamping each value first so that Min + MinDelta stays strictly below Max + MaxDelta. Each
 * handler computes its bound from the other three current parameters, so it reflects whatever the
 * parent last passed in. Nothing is stored locally; the new value only takes effect once the
 * parent re-renders this component with it.
 */
using Microsoft.AspNetCore.Components;
using MudBlazor;
using System;
using System.Threading.Tasks;

namespace ProgressiveBotSystem.Web.Components;

public partial class DurabilityValues : ComponentBase
{
    [Parameter]
    public int Min { get; set; }
    [Parameter]
    public EventCallback<int> MinChanged { get; set; }

    [Parameter]
    public int Max { get; set; }

    [Parameter]
    public EventCallback<int> MaxChanged { get; set; }

    [Parameter]
    public int MinDelta { get; set; }

    [Parameter]
    public EventCallback<int> MinDeltaChanged { get; set; }

    [Parameter]
    public int MaxDelta { get; set; }

    [Parameter]
    public EventCallback<int> MaxDeltaChanged { get; set; }

    [Parameter]
    public int MinLimitPercent { get; set; }

    [Parameter]
    public int MaxLimitPercent { get; set; }

    [Parameter]
    public bool Disabled { get; set; }

    // Header
    [Parameter]
    public string Label { get; set; } = "";

    //Values
    // NonRepairable
    private async Task OnMinChanged(int value)
    {
        // Rearranged, this keeps value + MinDelta < Max + MaxDelta; e.g. Max=60, MinDelta=5,
        // MaxDelta=3 gives 57, so an entered 70 becomes 57.
        var maxAllowed = Max - MinDelta + MaxDelta - 1;
        value = Math.Min(value, maxAllowed);
        await MinChanged.InvokeAsync(value);
    }

    private async Task OnMaxChanged(int value)
    {
        // Mirror of the Min bound, keeping value + MaxDelta > Min + MinDelta; e.g. Min=50,
        // MinDelta=5, MaxDelta=3 gives 53.
        var minAllowed = Min - MaxDelta + MinDelta + 1;
        value = Math.Max(value, minAllowed);
        await MaxChanged.InvokeAsync(value);
    }

    // Delta
    private async Task OnMinDeltaChanged(int value)
    {
        // Same invariant solved for MinDelta: Min + value must stay below Max + MaxDelta.
        var maxAllowed = Max - Min + MaxDelta - 1;
        value = Math.Min(value, maxAllowed);
        await MinDeltaChanged.InvokeAsync(value);
    }
    private async Task OnMaxDeltaChanged(int value)
    {
        var minAllowed = Min - Max + MinDelta + 1;
        var maxAllowed = Min;
        // Besides the invariant, MaxDelta is held between 0 and Min.
        value = Math.Clamp(value, Math.Max(0, minAllowed), maxAllowed);
        await MaxDeltaChanged.InvokeAsync(value);
    }
}
