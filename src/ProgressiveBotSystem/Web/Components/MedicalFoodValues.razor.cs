/*
 * Declares the parameters of a Blazor component for medical and food-and-drink settings. Each of
 * the four int values is paired with a Changed callback, so a parent can bind all of them two-way
 * with @bind-. One shared Disabled flag covers both groups.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;

namespace ProgressiveBotSystem.Web.Components;

public partial class MedicalFoodValues
{
    // Medical
    [Parameter]
    public int MedMaxChance { get; set; }
    [Parameter]
    public EventCallback<int> MedMaxChanceChanged { get; set; }

    [Parameter]
    public int MedUsagePercent { get; set; }
    [Parameter]
    public EventCallback<int> MedUsagePercentChanged { get; set; }

    // Food & Drink
    [Parameter]
    public int FoodMaxChance { get; set; }
    [Parameter]
    public EventCallback<int> FoodMaxChanceChanged { get; set; }

    [Parameter]
    public int FoodUsagePercent { get; set; }
    [Parameter]
    public EventCallback<int> FoodUsagePercentChanged { get; set; }

    // Shared
    [Parameter]
    public bool Disabled { get; set; }
}
