/*
 * Keeps one shared, lazily created instance that carries state between screens: the print mode,
 * selected photo and document items and directories, scan images and parameters, workflow editing
 * data, and the bridge-driver flags. Screens write these properties and later screens read them,
 * so every caller shares and changes the same object. ClearData resets selections, workflow data,
 * scan parameters and flags. It leaves PrintMode, ScanImageCollection, WorkflowMode and ExcuteOn
 * as they were. ClearWorkflowUIData resets only the workflow-editing values, the scan parameters
 * and the preset type. It keeps the selections, WorkflowInfo and the bridge flags.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ValueObjects.WorkflowHandling;

namespace Elravo.UI.Core.DisplayObjects
{
	public partial class NavigationDataStore
	{
		/// <summary>
		/// Holds the single instance; it stays null until the first GetInstance call.
		/// </summary>
		static NavigationDataStore navigatinoDataStore;

		/// <summary>
		/// Creates the instance on the first call and returns that same object on every later call,
		/// so state set by one screen is visible to the next.
		/// </summary>
		public static NavigationDataStore GetInstance()
		{
			if (navigatinoDataStore == null)
			{
				navigatinoDataStore = new NavigationDataStore();
			}

			return navigatinoDataStore;
		}

		// プリントのモード
		public PrintMode PrintMode { get; set; }

		// アルバムからプリントする写真のアイテムパス配列
		public List<string> SelectedPhotoItemList { get; set; }

		// ドキュメントからプリントする写真のアイテムパス配列
		public List<string> SelectedDocumentImageList { get; set; }

		// アルバムディレクトリ
		public IDirectory SelectedPhotoDirectory { get; set; }

		// ドキュメントディレクトリ
		public IDirectory SelectedDocumentDirectory { get; set; }

		// アルバムのリスト
		public ObservableCollection<FileDisplayInfo> PoolItemCollection { get; set; }

		// 選択中のドキュメント
		public FileDisplayInfo SelectedDocumentFile { get; set; }

		// スキャン画像
		public List<ScanImage> ScanImageCollection { get; set; }

		// スキャンパラメータ
		public ScanParam ScanParam { get; set; }

		// アルバムのスキャンパラメータ
		public ScanParam PhotoScanparam { get; set; }

		// ドキュメントスキャンのスキャンパラメータ
		public ScanParam DocumentScanParam { get; set; }

		// ワークフロー情報
		public WorkflowUIInfo WorkflowInfo { get; set; }

		// ワークフローの編集モード（登録 or 改名）
		public WorkflowMode WorkflowMode { get; set; }

		// ワークフローの起動するスキャンデバイスの名称
		public ExcuteOn ExcuteOn { get; set; }

		// ワークフロー編集中のデバイスcapability
		public DeviceInfoCapability EditWorkflowDeviceInfoCapability { get; set; }

		// ワークフローで設定した内容を格納
		public WorkflowActionSettingContainer WorkflowActionSettingContainer { get; set; }

		// ワークフローの入力アクション種別
		public IEnumerable<WorkflowActionType> WorkflowInputActionTypes { get; set; }

		// ワークフローの出力アクション種別
		public IEnumerable<WorkflowActionType> WorkflowOutputActionTypes { get; set; }

		// ワークフロー編集中の対象DeviceContext
		public DeviceContext WorkflowTargetDeviceContext { get; set; }

		// プリセット設定の起動元
		public PresetSettingType PresetSettingType { get; set; }

		// 削除を促すスプリットオプション
		public bool ShouldDeleteSplitOption { get; set; }

		// ブリッジドライバのインストールをスキップするか判別するフラグ(この値"true"はスキップをはらみます)
		public bool SkipInstallationBridge { get; set; }

		// ブリッジドライバの新規インストールもしくは更新に伴い、PCの再起動が必要かどうかを示すフラグ
		public bool NeedsRestartPCForBridge { get; set; }

		/// <summary>
		/// Returns the shared state to a fresh-session baseline: reference properties become null,
		/// the three flags become false and the preset source returns to Default. Readers of these
		/// properties must therefore handle null after this call.
		/// </summary>
		public void ClearData()
		{
			SelectedPhotoItemList = null;
			SelectedDocumentImageList = null;
			SelectedPhotoDirectory = null;
			SelectedDocumentDirectory = null;
			PoolItemCollection = null;
			SelectedDocumentFile = null;
			WorkflowInfo = null;
			EditWorkflowDeviceInfoCapability = null;
			WorkflowActionSettingContainer = null;
			WorkflowInputActionTypes = null;
			WorkflowOutputActionTypes = null;
			WorkflowTargetDeviceContext = null;
			ScanParam = null;
			PhotoScanparam = null;
			DocumentScanParam = null;
			ShouldDeleteSplitOption = false;
			SkipInstallationBridge = false;
			NeedsRestartPCForBridge = false;
			PresetSettingType = PresetSettingType.Default;
		}

		/// <summary>
		/// Resets only what a workflow edit builds up, plus all three scan parameter sets, while
		/// keeping WorkflowInfo and the print selections. Use it when leaving workflow editing
		/// without ending the whole session.
		/// </summary>
		public void ClearWorkflowUIData()
		{
			WorkflowActionSettingContainer = null;
			EditWorkflowDeviceInfoCapability = null;
			WorkflowInputActionTypes = null;
			WorkflowOutputActionTypes = null;
			WorkflowTargetDeviceContext = null;
			ScanParam = null;
			PhotoScanparam = null;
			DocumentScanParam = null;
			PresetSettingType = PresetSettingType.Default;
		}
	}
}
