/*
 * Maps each Function to its localized display name, workflow category name, tooltip text and icon
 * pack URIs, using tables filled once in the constructor. Each lookup returns a fixed fallback for
 * a Function that its table lacks: Unknown for the three text lookups and an empty string for the
 * three icon lookups. The tables cover different sets of Functions. As a result, one Function can
 * have a name but no icon, or an icon but no category name.
 */
using System.Collections.Generic;
using Elravo.UI.Core.Services;
using Elravo.UI.Wpf.Properties;

namespace Elravo.UI.Wpf.Services
{
    /// <summary>
    /// 機能：機能表示サーブ
    /// </summary>
    public class FunctionDisplayService : IFunctionDisplayService
    {
        /// <summary>
        /// 機能表示名辞書
        /// </summary>
        private Dictionary<Function, string> displayNameDictionary;
        /// <summary>
        /// ワークフロー全体の機能表示名辞書
        /// </summary>
        private Dictionary<Function, string> workflowCategoryDictionary;

        /// <summary>
        /// Holds tooltip text for Print, Scan and Copy only, so Status and EWS get Unknown.
        /// </summary>
        private Dictionary<Function, string> toolTipStringDictionary;
        
        /// <summary>
        /// 通常時アイコン名辞書
        /// </summary>
        private Dictionary<Function, string> normalIconNameDictionary;

        /// <summary>
        /// 押下時アイコン名辞書
        /// </summary>
        private Dictionary<Function, string> pressedIconNameDictionary;

        /// <summary>
        /// ワークフロー全体のアイコン名辞書
        /// </summary>
        private Dictionary<Function, string> workflowCategoryIconDictionary;

        /// <summary>
        /// 初期化
        /// </summary>
        public FunctionDisplayService()
        {
            // Status and EWS have display names here but appear in no icon table, so their icon
            // lookups return an empty string.
            displayNameDictionary = new Dictionary<Function, string>
            {
                { Function.Print, Resources.PRT_START_PRINT_PROCESS_FUNCTION },
                { Function.Scan, Resources.SCN_START_SCAN_PROCESS_FUNCTION },
                { Function.Copy, Resources.CPY_START_COPY_PROCESS_FUNCTION },
                { Function.Status, Resources.DEV_START_STATUS_PROCESS_FUNCTION },
                { Function.EWS, Resources.DEV_START_EWS_PROCESS_FUNCTION}
            };

            // Only Print and Scan have a workflow category name. Copy returns Unknown here even
            // though it has a workflow category icon.
            workflowCategoryDictionary = new Dictionary<Function, string>
            {
                { Function.Print, Resources.WFL_TEMPLATE_PRINT },
                { Function.Scan, Resources.WFL_TEMPLATE_SCAN }
            };

            toolTipStringDictionary = new Dictionary<Function, string>
            {
                { Function.Print, Resources.PRT_START_PRINT_PROCESS_TOOLTIP },
                { Function.Scan, Resources.SCN_START_SCAN_PROCESS_TOOLTIP },
                { Function.Copy, Resources.CPY_START_COPY_PROCESS_FUNCTION }
            };
            
            // The values are WPF pack URIs that point at images compiled into the application
            // assembly.
            normalIconNameDictionary = new Dictionary<Function, string>
            {
                { Function.Print, "pack://application:,,,/Resources/Image/05_Home_Status_WorkFlow/png/top_print.png" },
                { Function.Scan, "pack://application:,,,/Resources/Image/05_Home_Status_WorkFlow/png/top_scan.png" },
                { Function.Copy, "pack://application:,,,/Resources/Image/05_Home_Status_WorkFlow/png/top_copy.png" }
            };

            // Holds the same URIs as the normal table, so a pressed button shows the same image as
            // the normal one.
            pressedIconNameDictionary = new Dictionary<Function, string>
            {
                { Function.Print, "pack://application:,,,/Resources/Image/05_Home_Status_WorkFlow/png/top_print.png" },
                { Function.Scan, "pack://application:,,,/Resources/Image/05_Home_Status_WorkFlow/png/top_scan.png" },
                { Function.Copy, "pack://application:,,,/Resources/Image/05_Home_Status_WorkFlow/png/top_copy.png" }
            };
            
            workflowCategoryIconDictionary = new Dictionary<Function, string>(){
                { Function.Print, "pack://application:,,,/Resources/Image/06_PrintGeneral_WorkFlow_Cloud/png/print.png" },
                { Function.Scan, "pack://application:,,,/Resources/Image/06_PrintGeneral_WorkFlow_Cloud/png/scan.png" },
                { Function.Copy, "pack://application:,,,/Resources/Image/06_PrintGeneral_WorkFlow_Cloud/png/copy.png" }
            };

        }

        /// <summary>
        ///　機能の表示名称を取得する
        /// </summary>
        /// <param name="f">機能</param>
        /// <returns>機能の表示名称</returns>
        public string GetDisplayName(Function f)
        {
            // Checking ContainsKey before the indexer prevents a KeyNotFoundException for a
            // Function outside the table.
            if (displayNameDictionary.ContainsKey(f))
            {
                return displayNameDictionary[f];
            }
            // The fallback is a literal rather than a resource, so it is not localized.
            return "Unknown";
        }
        
        /// <summary>
        /// ワークフロー全体の機能の表示名称を取得する
        /// </summary>
        /// <param name="f">機能</param>
        /// <returns>機能の表示名称</returns>
        public string GetWorkflowCategoryDisplayName(Function f)
        {
            if (workflowCategoryDictionary.ContainsKey(f))
            {
                return workflowCategoryDictionary[f];
            }
            return "Unknown";
        }

        /// <summary>
        /// ツールチップ文言を取得する
        /// </summary>
        /// <param name="f">機能</param>
        /// <returns>ツールチップ文言</returns>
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
            // Icon lookups fall back to an empty string rather than Unknown, which
            // string.IsNullOrEmpty can detect.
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
        /// This app has no separate highlight icon for the basket-in button: the empty name makes the caller use the
        /// pressed icon's normal name, as it does for every other function.
        /// </summary>
        public string GetBasketinHighlightIconName()
        {
            return "";
        }
}
}
