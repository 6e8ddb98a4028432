/*
 * Maps Function values to UI text and icon names through six lookup tables filled once in the
 * constructor, with entries only for Print and Scan. For any other value, such as Fax, text
 * lookups fall back to "Unknown" and icon lookups fall back to an empty string.
 */
using System.Collections.Generic;
using Elravo.UI.Core.Services;
using Elravo.UI.Resources.PCL.Strings;

namespace Elravo.UI.Mac.Services
{

    public class FunctionDisplayService : IFunctionDisplayService
    {

        /// <summary>
        /// Each table is keyed by Function and is not changed anywhere in this class after the
        /// constructor.
        /// </summary>
        private Dictionary<Function, string> displayNameDictionary;

        private Dictionary<Function, string> workflowCategoryDictionary;

        private Dictionary<Function, string> toolTipStringDictionary;

        private Dictionary<Function, string> normalIconNameDictionary;

        private Dictionary<Function, string> pressedIconNameDictionary;

        private Dictionary<Function, string> workflowCategoryIconDictionary;

        public FunctionDisplayService()
        {
            // Localized text is read from Resources once, here at construction; later calls return
            // these stored strings rather than reading Resources again.
            displayNameDictionary = new Dictionary<Function, string>()
            {
                {
                    Function.Print,
                    Resources.PRT_START_PRINT_PROCESS_FUNCTION
                },
                {
                    Function.Scan,
                    Resources.SCN_START_SCAN_PROCESS_FUNCTION
                }
            };

            workflowCategoryDictionary = new Dictionary<Function, string>() {
                {
                    Function.Print,
                    Resources.WFL_TEMPLATE_PRINT
                },
                {
                    Function.Scan,
                    Resources.WFL_TEMPLATE_SCAN
                }
            };

            toolTipStringDictionary = new Dictionary<Function, string> {
                {
                    Function.Print,
                    Resources.PRT_START_PRINT_PROCESS_TOOLTIP
                },
                {
                    Function.Scan,
                    Resources.SCN_START_SCAN_PROCESS_TOOLTIP
                }
            };

            normalIconNameDictionary = new Dictionary<Function, string> {
                {
                    Function.Print,
                    "top_print"
                },
                {
                    Function.Scan,
                    "top_scan"
                }
            };

            // The normal and pressed tables hold the same names, so GetPressedIconName returns
            // top_print or top_scan exactly as GetNormalIconName does.
            pressedIconNameDictionary = new Dictionary<Function, string> {
                {
                    Function.Print,
                    "top_print"
                },
                {
                    Function.Scan,
                    "top_scan"
                }
            };

            // Category icons use their own names, print and scan, separate from the top-level
            // icons.
            workflowCategoryIconDictionary = new Dictionary<Function, string> {
                {
                    Function.Print,
                    "print"
                },
                {
                    Function.Scan,
                    "scan"
                }
            };
        }

        /// <summary>
        /// The key is checked first so that an absent Function gives fallback text instead of
        /// throwing; GetDisplayName(Function.Fax) returns "Unknown".
        /// </summary>
        public string GetDisplayName(Function f)
        {
            if (displayNameDictionary.ContainsKey(f))
                return displayNameDictionary[f];
            return "Unknown";
        }

        public string GetWorkflowCategoryDisplayName(Function f)
        {
            if (workflowCategoryDictionary.ContainsKey(f))
                return workflowCategoryDictionary[f];
            return "Unknown";
        }

        public string GetToolTipString(Function f)
        {
            if (displayNameDictionary.ContainsKey(f))
                return toolTipStringDictionary[f];
            return "Unknown";
        }

        /// <summary>
        /// Icon getters fall back to an empty string rather than "Unknown", so
        /// GetNormalIconName(Function.Fax) returns "".
        /// </summary>
        public string GetNormalIconName(Function f)
        {
            if (normalIconNameDictionary.ContainsKey(f))
                return normalIconNameDictionary[f];
            return "";
        }

        public string GetPressedIconName(Function f)
        {
            if (pressedIconNameDictionary.ContainsKey(f))
                return pressedIconNameDictionary[f];
            return "";
        }

        public string GetWorkflowCategoryIconName(Function f)
        {
            if (workflowCategoryIconDictionary.ContainsKey(f))
                return workflowCategoryIconDictionary[f];
            return "";
        }
    }
}
