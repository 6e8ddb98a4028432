using Google.ProtocolBuffers;
using MvvmCross.Plugins.Messenger;
using Elravo.UI.Core.ValueObjects;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.Workflow;
using Elravo.Libraries.Common.Email;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Core.ViewModels
{
    using System.Xml.Serialization;
    using Functions;
    using Libraries.Common;

    /// <summary>
    /// The interface for administrator settings listener.
    /// 
    /// IAdministratorSettingsListenerインタフェース
    /// </summary>
    internal interface IAdministratorSettingsListener
    {
        /// <summary>
        /// Called when [administrator settings changed].
        /// 
        /// 管理者設定が変更された時に
        /// </summary>
        /// <param name="password">The password.</param>
        void OnAdministratorSettingsChanged(byte[] password);
    }

    /// <summary>
    /// A enum for represent remaining page type.
    /// 
    /// 個別消耗品情報確認/消耗品残量確認 の画面区別用
    /// </summary>
    public enum RemainingPageType
    {
        /// <summary>
        /// Page type is Default（ISO value）.
        /// 
        /// 個別消耗品情報確認（ISO）
        /// </summary>
        Iso = 1,

        /// <summary>
        /// Page type is Coverage.
        /// 
        /// 消耗品残量確認（Coverage）
        /// </summary>
        Coverage,
        Jis = 3,
    }
}
