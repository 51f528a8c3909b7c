/*
 * Backs the page at /progressivebotsystem/pmc, letting it read and edit numbers stored in
 * ModConfig.Config under GeneralConfig.PlateClasses.Pmc. The numbers are indexed by tier, then by
 * a plate-side string key, then by a class string key, which runs from "2" to "6" in tiers 3 and
 * 4. Each private double property reads its cell directly from ModConfig.Config. On write, it
 * stores the new value there and then calls Utils.UpdateView with that value, the matching cell
 * from ModConfig.OriginalConfig, and the property's own name. The Undo and Default methods work on
 * one tier and side at a time, assigning through these properties so every change takes the same
 * setter path. Apart from the cascaded Layout, the component keeps no copies of these values;
 * ModConfig is the shared store they all go through.
 */
using Microsoft.AspNetCore.Components;
using ProgressiveBotSystem.Globals;
using ProgressiveBotSystem.Web.Core;
using ProgressiveBotSystem.Web.Shared;

namespace ProgressiveBotSystem.Web.Pages.BotSpecific;
using Utils = ProgressiveBotSystem.Web.Core.Utils;

[Layout(typeof(MainLayout))]
[Route("/progressivebotsystem/pmc")]
public partial class PMC : ComponentBase
{
    /// <summary>
    /// Filled in by Blazor from an enclosing CascadingValue of type MainLayout rather than by the
    /// caller. The null! initializer only quiets the nullable warning, so the property stays null
    /// until the cascade supplies a value.
    /// </summary>
    [CascadingParameter]
    public MainLayout Layout { get; set; } = null!;

    // Tier 3 Plate Class 2
    private double _pmc_PlateClass_Tier3_Front_Class2
    {
        // Reads straight from ModConfig.Config on every access, with no cached copy. Any other
        // code that changes this cell is seen on the next read. Both lookups use fixed keys, so
        // the cell is fully determined by this property: tier 3, "front_plate", class "2".
        get { return ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier3["front_plate"]["2"]; }
        // The setter is the one route the Undo and Default methods use to change this cell.
        // Because of that, each of their writes is also reported to Utils.UpdateView, not only
        // edits made one cell at a time.
        set
        {
            // The config is written before UpdateView runs. Anything UpdateView reads back from
            // ModConfig.Config therefore already sees the new value rather than the old one.
            ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier3["front_plate"]["2"] = value;
            // UpdateView receives three things: the new value, the value of the same cell in
            // ModConfig.OriginalConfig (same tier, side and class keys), and the property name
            // from nameof. The nameof string follows the property if it is renamed. For example,
            // setting this property to 20 while the original holds 0 passes (20, 0,
            // "_pmc_PlateClass_Tier3_Front_Class2").
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier3["front_plate"]["2"], nameof(_pmc_PlateClass_Tier3_Front_Class2));
        }
    }
    /// <summary>
    /// Same read-from-Config, write-then-UpdateView pattern as the front property above, addressed
    /// by the "back_plate" side key for tier 3, class "2". Each property in this file differs only
    /// in its tier collection, side key, class key and the name handed to UpdateView. When copying
    /// one to add a new cell, all four must be changed together, or the read, the write and the
    /// reported original will point at different cells.
    /// </summary>
    private double _pmc_PlateClass_Tier3_Back_Class2
    {
        get { return ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier3["back_plate"]["2"]; }
        set
        {
            ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier3["back_plate"]["2"] = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier3["back_plate"]["2"], nameof(_pmc_PlateClass_Tier3_Back_Class2));
        }
    }
    /// <summary>
    /// Tier 3, class "2" cell under the "left_side_plate" key. The getter, the setter and the
    /// OriginalConfig lookup all use the same two keys, so the value reported to UpdateView is
    /// always compared against the matching left-side original.
    /// </summary>
    private double _pmc_PlateClass_Tier3_LeftSide_Class2
    {
        get { return ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier3["left_side_plate"]["2"]; }
        set
        {
            ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier3["left_side_plate"]["2"] = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier3["left_side_plate"]["2"], nameof(_pmc_PlateClass_Tier3_LeftSide_Class2));
        }
    }
    /// <summary>
    /// Tier 3, class "2" cell under the "right_side_plate" key. With front, back and left, this
    /// completes the four side keys used for each class in this file.
    /// </summary>
    private double _pmc_PlateClass_Tier3_RightSide_Class2
    {
        get { return ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier3["right_side_plate"]["2"]; }
        set
        {
            ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier3["right_side_plate"]["2"] = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier3["right_side_plate"]["2"], nameof(_pmc_PlateClass_Tier3_RightSide_Class2));
        }
    }
    // Tier 3 Plate Class 3
    private double _pmc_PlateClass_Tier3_Front_Class3
    {
        // The class key moves to "3". The side keys repeat in the same order: front, back, left
        // side, right side.
        get { return ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier3["front_plate"]["3"]; }
        set
        {
            ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier3["front_plate"]["3"] = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier3["front_plate"]["3"], nameof(_pmc_PlateClass_Tier3_Front_Class3));
        }
    }
    private double _pmc_PlateClass_Tier3_Back_Class3
    {
        get { return ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier3["back_plate"]["3"]; }
        set
        {
            ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier3["back_plate"]["3"] = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier3["back_plate"]["3"], nameof(_pmc_PlateClass_Tier3_Back_Class3));
        }
    }
    private double _pmc_PlateClass_Tier3_LeftSide_Class3
    {
        get { return ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier3["left_side_plate"]["3"]; }
        set
        {
            ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier3["left_side_plate"]["3"] = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier3["left_side_plate"]["3"], nameof(_pmc_PlateClass_Tier3_LeftSide_Class3));
        }
    }
    private double _pmc_PlateClass_Tier3_RightSide_Class3
    {
        get { return ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier3["right_side_plate"]["3"]; }
        set
        {
            ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier3["right_side_plate"]["3"] = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier3["right_side_plate"]["3"], nameof(_pmc_PlateClass_Tier3_RightSide_Class3));
        }
    }
    // Tier 3 Plate Class 4
    private double _pmc_PlateClass_Tier3_Front_Class4
    {
        // Class "4" cells for tier 3. UndoPMC_Tier3_Front_Plates and DefaultPMC_Tier3_Front_Plates
        // set this one through its setter along with the other front classes.
        get { return ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier3["front_plate"]["4"]; }
        set
        {
            ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier3["front_plate"]["4"] = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier3["front_plate"]["4"], nameof(_pmc_PlateClass_Tier3_Front_Class4));
        }
    }
    private double _pmc_PlateClass_Tier3_Back_Class4
    {
        get { return ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier3["back_plate"]["4"]; }
        set
        {
            ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier3["back_plate"]["4"] = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier3["back_plate"]["4"], nameof(_pmc_PlateClass_Tier3_Back_Class4));
        }
    }
    private double _pmc_PlateClass_Tier3_LeftSide_Class4
    {
        get { return ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier3["left_side_plate"]["4"]; }
        set
        {
            ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier3["left_side_plate"]["4"] = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier3["left_side_plate"]["4"], nameof(_pmc_PlateClass_Tier3_LeftSide_Class4));
        }
    }
    private double _pmc_PlateClass_Tier3_RightSide_Class4
    {
        get { return ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier3["right_side_plate"]["4"]; }
        set
        {
            ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier3["right_side_plate"]["4"] = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier3["right_side_plate"]["4"], nameof(_pmc_PlateClass_Tier3_RightSide_Class4));
        }
    }
    // Tier 3 Plate Class 5
    private double _pmc_PlateClass_Tier3_Front_Class5
    {
        // Class "5" cells for tier 3. The class keys are strings, not numbers, so the lookup must
        // use "5" exactly as the inner keys are stored.
        get { return ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier3["front_plate"]["5"]; }
        set
        {
            ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier3["front_plate"]["5"] = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier3["front_plate"]["5"], nameof(_pmc_PlateClass_Tier3_Front_Class5));
        }
    }
    private double _pmc_PlateClass_Tier3_Back_Class5
    {
        get { return ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier3["back_plate"]["5"]; }
        set
        {
            ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier3["back_plate"]["5"] = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier3["back_plate"]["5"], nameof(_pmc_PlateClass_Tier3_Back_Class5));
        }
    }
    private double _pmc_PlateClass_Tier3_LeftSide_Class5
    {
        get { return ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier3["left_side_plate"]["5"]; }
        set
        {
            ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier3["left_side_plate"]["5"] = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier3["left_side_plate"]["5"], nameof(_pmc_PlateClass_Tier3_LeftSide_Class5));
        }
    }
    private double _pmc_PlateClass_Tier3_RightSide_Class5
    {
        get { return ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier3["right_side_plate"]["5"]; }
        set
        {
            ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier3["right_side_plate"]["5"] = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier3["right_side_plate"]["5"], nameof(_pmc_PlateClass_Tier3_RightSide_Class5));
        }
    }
    // Tier 3 Plate Class 6
    private double _pmc_PlateClass_Tier3_Front_Class6
    {
        // Class "6" is the highest class key used for tiers 3 and 4. It is the last of the five
        // values the Undo and Default methods set per side.
        get { return ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier3["front_plate"]["6"]; }
        set
        {
            ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier3["front_plate"]["6"] = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier3["front_plate"]["6"], nameof(_pmc_PlateClass_Tier3_Front_Class6));
        }
    }
    private double _pmc_PlateClass_Tier3_Back_Class6
    {
        get { return ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier3["back_plate"]["6"]; }
        set
        {
            ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier3["back_plate"]["6"] = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier3["back_plate"]["6"], nameof(_pmc_PlateClass_Tier3_Back_Class6));
        }
    }
    private double _pmc_PlateClass_Tier3_LeftSide_Class6
    {
        get { return ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier3["left_side_plate"]["6"]; }
        set
        {
            ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier3["left_side_plate"]["6"] = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier3["left_side_plate"]["6"], nameof(_pmc_PlateClass_Tier3_LeftSide_Class6));
        }
    }
    private double _pmc_PlateClass_Tier3_RightSide_Class6
    {
        get { return ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier3["right_side_plate"]["6"]; }
        set
        {
            ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier3["right_side_plate"]["6"] = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier3["right_side_plate"]["6"], nameof(_pmc_PlateClass_Tier3_RightSide_Class6));
        }
    }

    /// <summary>
    /// Puts the five tier 3 front cells, classes "2" to "6", back to their ModConfig.OriginalConfig
    /// values. The other sides and tiers are left untouched.
    /// </summary>
    private void UndoPMC_Tier3_Front_Plates()
    {
        // Assigning through the property, rather than writing ModConfig.Config directly, runs the
        // setter, so UpdateView is called for each of the five cells. In each of those calls the
        // new value and the original passed in are the same number.
        _pmc_PlateClass_Tier3_Front_Class2 = ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier3["front_plate"]["2"];
        _pmc_PlateClass_Tier3_Front_Class3 = ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier3["front_plate"]["3"];
        _pmc_PlateClass_Tier3_Front_Class4 = ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier3["front_plate"]["4"];
        _pmc_PlateClass_Tier3_Front_Class5 = ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier3["front_plate"]["5"];
        _pmc_PlateClass_Tier3_Front_Class6 = ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier3["front_plate"]["6"];
    }
    /// <summary>
    /// Writes fixed numbers into the five tier 3 front cells, whatever OriginalConfig holds.
    /// Afterwards, UpdateView sees a difference for any cell whose original is not equal to the
    /// number written here.
    /// </summary>
    private void DefaultPMC_Tier3_Front_Plates()
    {
        // The five numbers add up to 100 (0 + 15 + 70 + 10 + 5). The back, left and right Default
        // methods for tier 3 write this same set, so all four sides of tier 3 end up identical
        // after all four are run.
        _pmc_PlateClass_Tier3_Front_Class2 = 0;
        _pmc_PlateClass_Tier3_Front_Class3 = 15;
        _pmc_PlateClass_Tier3_Front_Class4 = 70;
        _pmc_PlateClass_Tier3_Front_Class5 = 10;
        _pmc_PlateClass_Tier3_Front_Class6 = 5;
    }
    /// <summary>
    /// Restores the tier 3 back cells, classes "2" to "6", from OriginalConfig through their
    /// setters, so each cell is reported to UpdateView. Front, left and right cells keep their
    /// current values.
    /// </summary>
    private void UndoPMC_Tier3_Back_Plates()
    {
        _pmc_PlateClass_Tier3_Back_Class2 = ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier3["back_plate"]["2"];
        _pmc_PlateClass_Tier3_Back_Class3 = ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier3["back_plate"]["3"];
        _pmc_PlateClass_Tier3_Back_Class4 = ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier3["back_plate"]["4"];
        _pmc_PlateClass_Tier3_Back_Class5 = ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier3["back_plate"]["5"];
        _pmc_PlateClass_Tier3_Back_Class6 = ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier3["back_plate"]["6"];
    }
    /// <summary>
    /// Same five numbers as the tier 3 front defaults, totalling 100, written to the "back_plate"
    /// cells. Each assignment goes through the setter and so reaches UpdateView.
    /// </summary>
    private void DefaultPMC_Tier3_Back_Plates()
    {
        _pmc_PlateClass_Tier3_Back_Class2 = 0;
        _pmc_PlateClass_Tier3_Back_Class3 = 15;
        _pmc_PlateClass_Tier3_Back_Class4 = 70;
        _pmc_PlateClass_Tier3_Back_Class5 = 10;
        _pmc_PlateClass_Tier3_Back_Class6 = 5;
    }
    /// <summary>
    /// Reverts only the tier 3 "left_side_plate" cells to OriginalConfig. The method name says Left
    /// while the properties and key say LeftSide; both refer to the same cells.
    /// </summary>
    private void UndoPMC_Tier3_Left_Plates()
    {
        _pmc_PlateClass_Tier3_LeftSide_Class2 = ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier3["left_side_plate"]["2"];
        _pmc_PlateClass_Tier3_LeftSide_Class3 = ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier3["left_side_plate"]["3"];
        _pmc_PlateClass_Tier3_LeftSide_Class4 = ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier3["left_side_plate"]["4"];
        _pmc_PlateClass_Tier3_LeftSide_Class5 = ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier3["left_side_plate"]["5"];
        _pmc_PlateClass_Tier3_LeftSide_Class6 = ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier3["left_side_plate"]["6"];
    }
    /// <summary>
    /// Writes the tier 3 default set (0, 15, 70, 10, 5) into the left-side cells. Calling it twice
    /// has no further effect beyond repeating the UpdateView calls with the same values.
    /// </summary>
    private void DefaultPMC_Tier3_Left_Plates()
    {
        _pmc_PlateClass_Tier3_LeftSide_Class2 = 0;
        _pmc_PlateClass_Tier3_LeftSide_Class3 = 15;
        _pmc_PlateClass_Tier3_LeftSide_Class4 = 70;
        _pmc_PlateClass_Tier3_LeftSide_Class5 = 10;
        _pmc_PlateClass_Tier3_LeftSide_Class6 = 5;
    }
    /// <summary>
    /// Reverts only the tier 3 "right_side_plate" cells, classes "2" to "6", to their
    /// OriginalConfig values via the setters.
    /// </summary>
    private void UndoPMC_Tier3_Right_Plates()
    {
        _pmc_PlateClass_Tier3_RightSide_Class2 = ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier3["right_side_plate"]["2"];
        _pmc_PlateClass_Tier3_RightSide_Class3 = ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier3["right_side_plate"]["3"];
        _pmc_PlateClass_Tier3_RightSide_Class4 = ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier3["right_side_plate"]["4"];
        _pmc_PlateClass_Tier3_RightSide_Class5 = ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier3["right_side_plate"]["5"];
        _pmc_PlateClass_Tier3_RightSide_Class6 = ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier3["right_side_plate"]["6"];
    }
    /// <summary>
    /// Writes the tier 3 default set into the right-side cells, completing the four per-side
    /// Default methods for tier 3.
    /// </summary>
    private void DefaultPMC_Tier3_Right_Plates()
    {
        _pmc_PlateClass_Tier3_RightSide_Class2 = 0;
        _pmc_PlateClass_Tier3_RightSide_Class3 = 15;
        _pmc_PlateClass_Tier3_RightSide_Class4 = 70;
        _pmc_PlateClass_Tier3_RightSide_Class5 = 10;
        _pmc_PlateClass_Tier3_RightSide_Class6 = 5;
    }


    // Tier 4 Plate Class 2
    private double _pmc_PlateClass_Tier4_Front_Class2
    {
        // Tier 4 uses the same side and class keys as tier 3 but reads and writes the Tier4
        // collection of both ModConfig.Config and ModConfig.OriginalConfig. A tier 4 edit
        // therefore never changes a tier 3 cell with the same keys.
        get { return ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier4["front_plate"]["2"]; }
        set
        {
            ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier4["front_plate"]["2"] = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier4["front_plate"]["2"], nameof(_pmc_PlateClass_Tier4_Front_Class2));
        }
    }
    private double _pmc_PlateClass_Tier4_Back_Class2
    {
        get { return ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier4["back_plate"]["2"]; }
        set
        {
            ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier4["back_plate"]["2"] = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier4["back_plate"]["2"], nameof(_pmc_PlateClass_Tier4_Back_Class2));
        }
    }
    private double _pmc_PlateClass_Tier4_LeftSide_Class2
    {
        get { return ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier4["left_side_plate"]["2"]; }
        set
        {
            ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier4["left_side_plate"]["2"] = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier4["left_side_plate"]["2"], nameof(_pmc_PlateClass_Tier4_LeftSide_Class2));
        }
    }
    private double _pmc_PlateClass_Tier4_RightSide_Class2
    {
        get { return ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier4["right_side_plate"]["2"]; }
        set
        {
            ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier4["right_side_plate"]["2"] = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier4["right_side_plate"]["2"], nameof(_pmc_PlateClass_Tier4_RightSide_Class2));
        }
    }
    // Tier 4 Plate Class 3
    private double _pmc_PlateClass_Tier4_Front_Class3
    {
        get { return ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier4["front_plate"]["3"]; }
        set
        {
            ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier4["front_plate"]["3"] = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier4["front_plate"]["3"], nameof(_pmc_PlateClass_Tier4_Front_Class3));
        }
    }
    private double _pmc_PlateClass_Tier4_Back_Class3
    {
        get { return ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier4["back_plate"]["3"]; }
        set
        {
            ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier4["back_plate"]["3"] = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier4["back_plate"]["3"], nameof(_pmc_PlateClass_Tier4_Back_Class3));
        }
    }
    private double _pmc_PlateClass_Tier4_LeftSide_Class3
    {
        get { return ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier4["left_side_plate"]["3"]; }
        set
        {
            ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier4["left_side_plate"]["3"] = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier4["left_side_plate"]["3"], nameof(_pmc_PlateClass_Tier4_LeftSide_Class3));
        }
    }
    private double _pmc_PlateClass_Tier4_RightSide_Class3
    {
        get { return ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier4["right_side_plate"]["3"]; }
        set
        {
            ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier4["right_side_plate"]["3"] = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier4["right_side_plate"]["3"], nameof(_pmc_PlateClass_Tier4_RightSide_Class3));
        }
    }
    // Tier 4 Plate Class 4
    private double _pmc_PlateClass_Tier4_Front_Class4
    {
        // Tier 4, class "4". This is the cell the tier 4 Default methods give the largest share,
        // 50 of the 100 total.
        get { return ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier4["front_plate"]["4"]; }
        set
        {
            ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier4["front_plate"]["4"] = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier4["front_plate"]["4"], nameof(_pmc_PlateClass_Tier4_Front_Class4));
        }
    }
    private double _pmc_PlateClass_Tier4_Back_Class4
    {
        get { return ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier4["back_plate"]["4"]; }
        set
        {
            ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier4["back_plate"]["4"] = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier4["back_plate"]["4"], nameof(_pmc_PlateClass_Tier4_Back_Class4));
        }
    }
    private double _pmc_PlateClass_Tier4_LeftSide_Class4
    {
        get { return ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier4["left_side_plate"]["4"]; }
        set
        {
            ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier4["left_side_plate"]["4"] = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier4["left_side_plate"]["4"], nameof(_pmc_PlateClass_Tier4_LeftSide_Class4));
        }
    }
    private double _pmc_PlateClass_Tier4_RightSide_Class4
    {
        get { return ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier4["right_side_plate"]["4"]; }
        set
        {
            ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier4["right_side_plate"]["4"] = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier4["right_side_plate"]["4"], nameof(_pmc_PlateClass_Tier4_RightSide_Class4));
        }
    }
    // Tier 4 Plate Class 5
    private double _pmc_PlateClass_Tier4_Front_Class5
    {
        get { return ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier4["front_plate"]["5"]; }
        set
        {
            ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier4["front_plate"]["5"] = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier4["front_plate"]["5"], nameof(_pmc_PlateClass_Tier4_Front_Class5));
        }
    }
    private double _pmc_PlateClass_Tier4_Back_Class5
    {
        get { return ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier4["back_plate"]["5"]; }
        set
        {
            ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier4["back_plate"]["5"] = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier4["back_plate"]["5"], nameof(_pmc_PlateClass_Tier4_Back_Class5));
        }
    }
    private double _pmc_PlateClass_Tier4_LeftSide_Class5
    {
        get { return ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier4["left_side_plate"]["5"]; }
        set
        {
            ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier4["left_side_plate"]["5"] = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier4["left_side_plate"]["5"], nameof(_pmc_PlateClass_Tier4_LeftSide_Class5));
        }
    }
    private double _pmc_PlateClass_Tier4_RightSide_Class5
    {
        get { return ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier4["right_side_plate"]["5"]; }
        set
        {
            ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier4["right_side_plate"]["5"] = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier4["right_side_plate"]["5"], nameof(_pmc_PlateClass_Tier4_RightSide_Class5));
        }
    }
    // Tier 4 Plate Class 6
    private double _pmc_PlateClass_Tier4_Front_Class6
    {
        // Tier 4, class "6". It is the final cell set by each tier 4 Undo and Default method.
        get { return ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier4["front_plate"]["6"]; }
        set
        {
            ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier4["front_plate"]["6"] = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier4["front_plate"]["6"], nameof(_pmc_PlateClass_Tier4_Front_Class6));
        }
    }
    private double _pmc_PlateClass_Tier4_Back_Class6
    {
        get { return ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier4["back_plate"]["6"]; }
        set
        {
            ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier4["back_plate"]["6"] = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier4["back_plate"]["6"], nameof(_pmc_PlateClass_Tier4_Back_Class6));
        }
    }
    private double _pmc_PlateClass_Tier4_LeftSide_Class6
    {
        get { return ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier4["left_side_plate"]["6"]; }
        set
        {
            ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier4["left_side_plate"]["6"] = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier4["left_side_plate"]["6"], nameof(_pmc_PlateClass_Tier4_LeftSide_Class6));
        }
    }
    private double _pmc_PlateClass_Tier4_RightSide_Class6
    {
        get { return ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier4["right_side_plate"]["6"]; }
        set
        {
            ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier4["right_side_plate"]["6"] = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier4["right_side_plate"]["6"], nameof(_pmc_PlateClass_Tier4_RightSide_Class6));
        }
    }

    /// <summary>
    /// Restores the five tier 4 front cells from OriginalConfig.Tier4, one setter call per class.
    /// Each call reports an unchanged value to UpdateView.
    /// </summary>
    private void UndoPMC_Tier4_Front_Plates()
    {
        _pmc_PlateClass_Tier4_Front_Class2 = ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier4["front_plate"]["2"];
        _pmc_PlateClass_Tier4_Front_Class3 = ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier4["front_plate"]["3"];
        _pmc_PlateClass_Tier4_Front_Class4 = ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier4["front_plate"]["4"];
        _pmc_PlateClass_Tier4_Front_Class5 = ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier4["front_plate"]["5"];
        _pmc_PlateClass_Tier4_Front_Class6 = ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier4["front_plate"]["6"];
    }
    /// <summary>
    /// Tier 4 has its own default set, which differs from tier 3's. It shifts weight toward the
    /// higher class keys: class "5" gets 39 here, against 10 in tier 3.
    /// </summary>
    private void DefaultPMC_Tier4_Front_Plates()
    {
        // Again the five numbers add up to 100 (0 + 1 + 50 + 39 + 10). If one of them is changed,
        // the others must be adjusted to keep that total.
        _pmc_PlateClass_Tier4_Front_Class2 = 0;
        _pmc_PlateClass_Tier4_Front_Class3 = 1;
        _pmc_PlateClass_Tier4_Front_Class4 = 50;
        _pmc_PlateClass_Tier4_Front_Class5 = 39;
        _pmc_PlateClass_Tier4_Front_Class6 = 10;
    }
    /// <summary>
    /// Reverts the tier 4 "back_plate" cells only. OriginalConfig itself is only read here, never
    /// written, so it can be restored from again and again.
    /// </summary>
    private void UndoPMC_Tier4_Back_Plates()
    {
        _pmc_PlateClass_Tier4_Back_Class2 = ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier4["back_plate"]["2"];
        _pmc_PlateClass_Tier4_Back_Class3 = ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier4["back_plate"]["3"];
        _pmc_PlateClass_Tier4_Back_Class4 = ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier4["back_plate"]["4"];
        _pmc_PlateClass_Tier4_Back_Class5 = ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier4["back_plate"]["5"];
        _pmc_PlateClass_Tier4_Back_Class6 = ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier4["back_plate"]["6"];
    }
    /// <summary>
    /// Writes the tier 4 default set (0, 1, 50, 39, 10) into the back-plate cells through their
    /// setters.
    /// </summary>
    private void DefaultPMC_Tier4_Back_Plates()
    {
        _pmc_PlateClass_Tier4_Back_Class2 = 0;
        _pmc_PlateClass_Tier4_Back_Class3 = 1;
        _pmc_PlateClass_Tier4_Back_Class4 = 50;
        _pmc_PlateClass_Tier4_Back_Class5 = 39;
        _pmc_PlateClass_Tier4_Back_Class6 = 10;
    }
    /// <summary>
    /// Reverts the tier 4 "left_side_plate" cells, classes "2" to "6", to their
    /// OriginalConfig.Tier4 values.
    /// </summary>
    private void UndoPMC_Tier4_Left_Plates()
    {
        _pmc_PlateClass_Tier4_LeftSide_Class2 = ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier4["left_side_plate"]["2"];
        _pmc_PlateClass_Tier4_LeftSide_Class3 = ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier4["left_side_plate"]["3"];
        _pmc_PlateClass_Tier4_LeftSide_Class4 = ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier4["left_side_plate"]["4"];
        _pmc_PlateClass_Tier4_LeftSide_Class5 = ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier4["left_side_plate"]["5"];
        _pmc_PlateClass_Tier4_LeftSide_Class6 = ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier4["left_side_plate"]["6"];
    }
    /// <summary>
    /// Writes the tier 4 default set into the left-side cells, matching the front and back defaults
    /// for this tier.
    /// </summary>
    private void DefaultPMC_Tier4_Left_Plates()
    {
        _pmc_PlateClass_Tier4_LeftSide_Class2 = 0;
        _pmc_PlateClass_Tier4_LeftSide_Class3 = 1;
        _pmc_PlateClass_Tier4_LeftSide_Class4 = 50;
        _pmc_PlateClass_Tier4_LeftSide_Class5 = 39;
        _pmc_PlateClass_Tier4_LeftSide_Class6 = 10;
    }
    /// <summary>
    /// Reverts the tier 4 "right_side_plate" cells to their OriginalConfig values, one UpdateView
    /// call per class.
    /// </summary>
    private void UndoPMC_Tier4_Right_Plates()
    {
        _pmc_PlateClass_Tier4_RightSide_Class2 = ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier4["right_side_plate"]["2"];
        _pmc_PlateClass_Tier4_RightSide_Class3 = ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier4["right_side_plate"]["3"];
        _pmc_PlateClass_Tier4_RightSide_Class4 = ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier4["right_side_plate"]["4"];
        _pmc_PlateClass_Tier4_RightSide_Class5 = ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier4["right_side_plate"]["5"];
        _pmc_PlateClass_Tier4_RightSide_Class6 = ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier4["right_side_plate"]["6"];
    }
    /// <summary>
    /// Writes the tier 4 default set into the right-side cells. Once all four tier 4 Default
    /// methods have run, every side of tier 4 holds 0, 1, 50, 39, 10.
    /// </summary>
    private void DefaultPMC_Tier4_Right_Plates()
    {
        _pmc_PlateClass_Tier4_RightSide_Class2 = 0;
        _pmc_PlateClass_Tier4_RightSide_Class3 = 1;
        _pmc_PlateClass_Tier4_RightSide_Class4 = 50;
        _pmc_PlateClass_Tier4_RightSide_Class5 = 39;
        _pmc_PlateClass_Tier4_RightSide_Class6 = 10;
    }


    // Tier 5 Plate Class 2
    private double _pmc_PlateClass_Tier5_Front_Class2
    {
        // Tier 5 cells use the Tier5 collection of both configs with the same side and class keys.
        // Only classes "2" and "3" have properties here, and no Undo or Default method in this
        // class refers to tier 5.
        get { return ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier5["front_plate"]["2"]; }
        set
        {
            ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier5["front_plate"]["2"] = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier5["front_plate"]["2"], nameof(_pmc_PlateClass_Tier5_Front_Class2));
        }
    }
    private double _pmc_PlateClass_Tier5_Back_Class2
    {
        get { return ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier5["back_plate"]["2"]; }
        set
        {
            ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier5["back_plate"]["2"] = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier5["back_plate"]["2"], nameof(_pmc_PlateClass_Tier5_Back_Class2));
        }
    }
    private double _pmc_PlateClass_Tier5_LeftSide_Class2
    {
        get { return ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier5["left_side_plate"]["2"]; }
        set
        {
            ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier5["left_side_plate"]["2"] = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier5["left_side_plate"]["2"], nameof(_pmc_PlateClass_Tier5_LeftSide_Class2));
        }
    }
    private double _pmc_PlateClass_Tier5_RightSide_Class2
    {
        get { return ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier5["right_side_plate"]["2"]; }
        set
        {
            ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier5["right_side_plate"]["2"] = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier5["right_side_plate"]["2"], nameof(_pmc_PlateClass_Tier5_RightSide_Class2));
        }
    }
    // Tier 5 Plate Class 3
    private double _pmc_PlateClass_Tier5_Front_Class3
    {
        // Tier 5, class "3", front side. Like every property here, it writes to ModConfig.Config
        // before passing the Tier5 original for the same keys to UpdateView.
        get { return ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier5["front_plate"]["3"]; }
        set
        {
            ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier5["front_plate"]["3"] = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier5["front_plate"]["3"], nameof(_pmc_PlateClass_Tier5_Front_Class3));
        }
    }
    /// <summary>
    /// Tier 5, class "3", back side. It follows the same keying and setter order as the properties
    /// above, so UpdateView gets the back-plate original for tier 5, class "3".
    /// </summary>
    private double _pmc_PlateClass_Tier5_Back_Class3
    {
        get { return ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier5["back_plate"]["3"]; }
        set
        {
            ModConfig.Config.GeneralConfig.PlateClasses.Pmc.Tier5["back_plate"]["3"] = value;
            Utils.UpdateView(value, ModConfig.OriginalConfig.GeneralConfig.PlateClasses.Pmc.Tier5["back_plate"]["3"], nameof(_pmc_PlateClass_Tier5_Back_Class3));
        }
    }
}
