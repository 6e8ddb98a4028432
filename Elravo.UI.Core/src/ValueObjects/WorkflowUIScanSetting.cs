/*
 * Bundles the display capability, the scan capability, and the current and default overridable
 * display settings that a workflow screen hands to the scan screen. All four properties have
 * private setters and are assigned only in the constructor, so the object does not change after it
 * is built.
 */
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Workflow;

namespace Elravo.UI.Core.ValueObjects
{
    /// <summary>
    /// ワークフロー画面からRingScan画面へ渡すパラメータ
    /// </summary>
    public class WorkflowUIScanSetting
    {
        /// <summary>
        /// 表示機能
        /// </summary>
        public UIScanDisplayCapability UIScanDisplayCapability { get; private set; }

        /// <summary>
        /// 使用するスキャン機能
        /// </summary>
        public UIScanCapability UIScanCapability { get; private set; }

        /// <summary>
        /// そのワークフローで使用するスキャン設定項目のうち、一時的に上書き可能な設定の値
        /// </summary>
        public UIScanDisplaySetting CurrentUIScanDisplaySetting { get; private set; }

        /// <summary>
        /// 上書き可能な設定の初期状態
        /// </summary>
        public UIScanDisplaySetting DefaultUIScanDisplaySetting { get; private set; }

        public WorkflowUIScanSetting(
            UIScanDisplayCapability uIScanDisplayCapability,
            UIScanCapability uIScanCapability,
            UIScanDisplaySetting currentUIScanDisplaySetting,
            UIScanDisplaySetting defaultUIScanDisplaySetting
            )
        {
            // Arguments are stored as given with no null checks. Passing the same object for the
            // current and default settings makes both properties refer to it.
            UIScanDisplayCapability = uIScanDisplayCapability;
            UIScanCapability = uIScanCapability;
            CurrentUIScanDisplaySetting = currentUIScanDisplaySetting;
            DefaultUIScanDisplaySetting = defaultUIScanDisplaySetting;
        }
    }
}
