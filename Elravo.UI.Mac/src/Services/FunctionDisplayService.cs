/*
 * Maps each Function to its presentation data for the Mac UI: display name, workflow category
 * name, tooltip, and the normal, pressed and workflow-category icon names. The constructor fills
 * six fixed dictionaries once, and each getter reads one of them, so nothing changes after
 * construction. Print, Scan and Copy appear in all six tables, while Status and EWS appear only in
 * the display-name table. Text getters fall back to the literal "Unknown" for any Function without
 * an entry, and icon getters fall back to an empty string.
 */
using System.Collections.Generic;

using Elravo.UI.Core.Services;
using Elravo.UI.Resources.PCL.OEM.Strings;

using ResourcesWFL = Elravo.UI.Resources.PCL.OEM.Strings.Resources;

namespace Elravo.UI.Mac.Services;

using Resources = Elravo.UI.Resources.PCL.OEM.Strings.Resources;

public class FunctionDisplayService : IFunctionDisplayService
{
    /// <summary>
    /// The only table that also covers Status and EWS.
    /// </summary>
    private readonly Dictionary<Function, string> displayNameDictionary;
    private readonly Dictionary<Function, string> workflowCategoryDictionary;
    private readonly Dictionary<Function, string> toolTipStringDictionary;
    private readonly Dictionary<Function, string> normalIconNameDictionary;
    private readonly Dictionary<Function, string> pressedIconNameDictionary;
    private readonly Dictionary<Function, string> workflowCategoryIconDictionary;

    public FunctionDisplayService()
    {
        displayNameDictionary = new Dictionary<Function, string>()
        {
            {Function.Print, Resources.PRT_START_PRINT_PROCESS_FUNCTION },
            {Function.Scan, Resources.SCN_START_SCAN_PROCESS_FUNCTION },
            {Function.Copy, Resources.CPY_START_COPY_PROCESS_FUNCTION },
            {Function.Status, Resources.DEV_START_STATUS_PROCESS_FUNCTION },
            {Function.EWS, Resources.DEV_START_EWS_PROCESS_FUNCTION }
        };
        // Print and Scan take workflow template strings, while Copy reuses the copy function name.
        workflowCategoryDictionary = new Dictionary<Function, string>()
        {
            {Function.Print, ResourcesWFL.WFL_TEMPLATE_PRINT },
            {Function.Scan, ResourcesWFL.WFL_TEMPLATE_SCAN },
            {Function.Copy, Resources.CPY_START_COPY_PROCESS_FUNCTION }
        };
        toolTipStringDictionary = new Dictionary<Function, string>()
        {
            {Function.Print, Resources.PRT_START_PRINT_PROCESS_TOOLTIP },
            {Function.Scan, Resources.SCN_START_SCAN_PROCESS_TOOLTIP },
            {Function.Copy, Resources.CPY_START_COPY_PROCESS_FUNCTION }
        };
        normalIconNameDictionary = new Dictionary<Function, string>()
        {
            {Function.Print, "top_print" },
            {Function.Scan, "top_scan" },
            {Function.Copy, "top_copy" }
        };
        // Holds the same names as the normal-icon table, so the pressed and normal icons resolve
        // to the same asset.
        pressedIconNameDictionary = new Dictionary<Function, string>()
        {
            {Function.Print, "top_print" },
            {Function.Scan, "top_scan" },
            {Function.Copy, "top_copy" }
        };
        // For Print and Scan the category icons use "print" and "scan" rather than the top-bar
        // names; Copy keeps "top_copy".
        workflowCategoryIconDictionary = new Dictionary<Function, string>()
        {
            {Function.Print, "print" },
            {Function.Scan, "scan" },
            {Function.Copy, "top_copy" }
        };
    }

    public string GetDisplayName(Function f)
    {
        if (displayNameDictionary.ContainsKey(f))
        {
            return displayNameDictionary[f];
        }

        // Reached for Status, EWS and any other Function not listed, such as Fax or None.
        return "Unknown";
    }

    public string GetWorkflowCategoryDisplayName(Function f)
    {
        if (workflowCategoryDictionary.ContainsKey(f))
        {
            return workflowCategoryDictionary[f];
        }

        return "Unknown";
    }

    public string GetToolTipString(Function f)
    {
        if (toolTipStringDictionary.ContainsKey(f))
        {
            return toolTipStringDictionary[f];
        }

        return "Unknown";
    }

    public string GetNormalIconName(Function f)
    {
        if (normalIconNameDictionary.ContainsKey(f))
        {
            return normalIconNameDictionary[f];
        }

        // Icons fall back to an empty string rather than "Unknown", so Status, EWS and unlisted
        // functions get no icon name.
        return "";
    }

    public string GetPressedIconName(Function f)
    {
        if (pressedIconNameDictionary.ContainsKey(f))
        {
            return pressedIconNameDictionary[f];
        }

        return "";
    }

    public string GetWorkflowCategoryIconName(Function f)
    {
        if (workflowCategoryIconDictionary.ContainsKey(f))
        {
            return workflowCategoryIconDictionary[f];
        }

        return "";
    }


    /// <summary>
    /// The Mac has no separate highlight icon for BasketIn: empty, so the core shows the normal icon.
    /// </summary>
    public string GetBasketinHighlightIconName()
    {
        return "";
    }
}
