/*
 * Maps print, copy, scan, workflow, device-status and cloud-service settings to WPF pack URIs of
 * images bundled with the application. It also extracts a file's associated shell icon as a
 * BitmapSource. The class has no instance fields, so its methods can be called in any order and
 * from any caller without setup. Each lookup is a switch or if-chain that returns a fixed resource
 * path. Inputs that match no case are handled differently by each method: some return a no-image
 * placeholder, some return null, some return an empty string, and some return a generic fallback
 * image, so callers must handle whichever one their method produces. GetExternalAppIcon resolves a
 * rundll32 command to its target file before passing the path to ExtractAssociatedIcon, and two
 * Get overloads at the end forward to other Get overloads.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels;
using Icon = System.Drawing.Icon;

namespace Elravo.UI.Wpf.Services
{
	/// <summary>
	/// Icon表示関連のサービス
	/// </summary>
	public class DisplayIconService : IDisplayIconService
	{
		/// <summary>
		/// Delete native object
		/// </summary>
		/// <param name="hObject">object handle</param>
		/// <returns>true if succeeded</returns>
		[DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
		private static extern bool DeleteObject(IntPtr hObject);

		/// <summary>
		/// PrintMediaTypeから、印刷プレビューに表示するアイコンのURLを取得する
		/// </summary>
		/// <param name="mediaType">PrintMediaType</param>
		/// <returns>表示用アイコン</returns>
		public string Get(PrintMediaType mediaType)
		{
			string iconUrl = "pack://application:,,,/Resources/Image/error_print_photo_noimage.png";
			// For example, PrintMediaTypeGlossy yields setting_type_glossy.png, while any media
			// type not listed below leaves the placeholder set above.
			switch (mediaType)
			{
				case PrintMediaType.PrintMediaTypePlainPaper:
					iconUrl = "pack://application:,,,/Resources/Image/10_PrintPreview/png/setting_type_plain.png";
					break;
				case PrintMediaType.PrintMediaTypeInkJet:
					iconUrl = "pack://application:,,,/Resources/Image/10_PrintPreview/png/setting_type_inkjet.png";
					break;
				case PrintMediaType.PrintMediaTypeGlossy:
					iconUrl = "pack://application:,,,/Resources/Image/10_PrintPreview/png/setting_type_glossy.png";
					break;
			}

			return iconUrl;
		}

		/// <summary>
		/// PrintMediaSizeから、印刷プレビューに表示するアイコンのURLを取得する
		/// </summary>
		/// <param name="mediaSize">PaperSize</param>
		/// <returns>表示用アイコン</returns>
		public string Get(MediaSize mediaSize)
		{
			// The size argument is never read, so every MediaSize shows the same generic size
			// icon; per-size icons would need a switch here.
			return "pack://application:,,,/Resources/Image/10_PrintPreview/png/setting_size.png";
		}

		/// <summary>
		/// フチなし有無から、印刷プレビューに表示するアイコンのURLを取得する
		/// </summary>
		/// <param name="borderless">ブラデーレス有無</param>
		/// <returns>アイコン</returns>
		public string GetBorderless(bool borderless)
		{
			string iconUrl = "pack://application:,,,/Resources/Image/error_print_photo_noimage.png";
			if (borderless)
			{
				iconUrl = "pack://application:,,,/Resources/Image/10_PrintPreview/png/setting_borderless_on.png";
			}
			else
			{
				iconUrl = "pack://application:,,,/Resources/Image/10_PrintPreview/png/setting_borderless_off.png";
			}

			return iconUrl;
		}

		/// <summary>
		/// LayoutTypeから、印刷プレビューに表示するアイコンのURLを取得する
		/// </summary>
		/// <param name="layoutType">LayoutType</param>
		/// <returns>表示用アイコン</returns>
		public string Get(LayoutType layoutType)
		{
			// Only the 1in1, 2in1 and 4in1 layouts have preview icons; any other LayoutType
			// returns the noimage placeholder. These files come from the print preview folder and
			// are separate from the copy layout icons that Get(CopyLayout, CopyLayoutOrientation)
			// returns.
			string iconUrl = "pack://application:,,,/Resources/Image/error_print_photo_noimage.png";
			switch (layoutType)
			{
				case LayoutType.LayoutType1in1:
					iconUrl = "pack://application:,,,/Resources/Image/10_PrintPreview/png/setting_layout_1in1.png";
					break;
				case LayoutType.LayoutType2in1:
					iconUrl = "pack://application:,,,/Resources/Image/10_PrintPreview/png/setting_layout_2in1.png";
					break;
				case LayoutType.LayoutType4in1:
					iconUrl = "pack://application:,,,/Resources/Image/10_PrintPreview/png/setting_layout_4in1.png";
					break;
			}

			return iconUrl;
		}

		/// <summary>
		/// Duplexから、印刷プレビューに表示するアイコンのURLを取得する
		/// </summary>
		/// <param name="duplex">Duplex</param>
		/// <returns>表示用アイコン</returns>
		public string Get(Duplex duplex)
		{
			// Off, LongEdge and ShortEdge each have their own icon; any other Duplex value keeps
			// the placeholder.
			string iconUrl = "pack://application:,,,/Resources/Image/error_print_photo_noimage.png";
			switch (duplex)
			{
				case Duplex.Off:
					iconUrl = "pack://application:,,,/Resources/Image/10_PrintPreview/png/setting_2sided_off.png";
					break;
				case Duplex.LongEdge:
					iconUrl = "pack://application:,,,/Resources/Image/10_PrintPreview/png/setting_2sided_longedge.png";
					break;
				case Duplex.ShortEdge:
					iconUrl = "pack://application:,,,/Resources/Image/10_PrintPreview/png/setting_2sided_shortedge.png";
					break;
			}

			return iconUrl;
		}

		/// <summary>
		/// カードスロット2面読み込みONから、Scanのアイコンのを取得する
		/// </summary>
		/// <returns>表示用アイコン</returns>
		public string GetCardSlotDuplexON()
		{
			//ここも固定値画像
			return "pack://application:,,,/Resources/Image/11_Scan_General/png/setting_cardscan.png";
		}

		/// <summary>
		/// PrintColorから、印刷プレビューに表示するアイコンのURLを取得する
		/// </summary>
		/// <param name="printColorType">PrintColor</param>
		/// <returns>表示用アイコン</returns>
		public string Get(PrintColor printColorType)
		{
			// Only Mono and Color are mapped; any other PrintColor value returns the noimage
			// placeholder.
			string iconUrl = "pack://application:,,,/Resources/Image/error_print_photo_noimage.png";
			switch (printColorType)
			{
				case PrintColor.Mono:
					iconUrl = "pack://application:,,,/Resources/Image/10_PrintPreview/png/setting_monoprint.png";
					break;
				case PrintColor.Color:
					iconUrl = "pack://application:,,,/Resources/Image/10_PrintPreview/png/setting_colorprint.png";
					break;
			}

			return iconUrl;
		}

		/// <summary>
		/// PrintQualityTypeから、印刷プレビューに表示するアイコンのURLを取得する
		/// </summary>
		/// <param name="printQualityType">PrintQualityType</param>
		/// <returns>表示用アイコン</returns>
		public string Get(PrintQualityType printQualityType)
		{
			// The quality icons sit directly under Resources/Image rather than in the
			// 10_PrintPreview folder used by the neighbouring print-setting overloads, so moving
			// resources must keep both locations in mind.
			string iconUrl = "pack://application:,,,/Resources/Image/error_print_photo_noimage.png";
			switch (printQualityType)
			{
				case PrintQualityType.PrintQualityTypeNormal:
					iconUrl = "pack://application:,,,/Resources/Image/quality_normal.png";
					break;
				case PrintQualityType.PrintQualityTypeFine:
					iconUrl = "pack://application:,,,/Resources/Image/quality_fine.png";
					break;
			}

			return iconUrl;
		}

		/// <summary>
		/// PrintInputTrayから、印刷プレビューに表示するアイコンのURLを取得する
		/// </summary>
		/// <param name="printInputTray">PrintInputTray</param>
		/// <returns>表示用アイコン</returns>
		public string Get(PrintInputTray printInputTray)
		{
			string iconUrl = "pack://application:,,,/Resources/Image/error_print_photo_noimage.png";
			switch (printInputTray)
			{
				case PrintInputTray.InputTray1:
				case PrintInputTray.InputTray2:
				case PrintInputTray.ManualFeedTray:
				case PrintInputTray.Tray1:
				case PrintInputTray.Tray2:
				case PrintInputTray.Tray3:
					break;
			}

			return iconUrl;
		}

		/// <summary>
		/// PrintOutputBinから、印刷プレビューに表示するアイコンのURLを取得する
		/// </summary>
		/// <param name="printOutputBin">PrintOutputBin</param>
		/// <returns>表示用アイコン</returns>
		public string Get(PrintOutputBin printOutputBin)
		{
			string iconUrl = "pack://application:,,,/Resources/Image/error_print_photo_noimage.png";
			switch (printOutputBin)
			{
				case PrintOutputBin.FaceDown:
				case PrintOutputBin.FaceUp:
				case PrintOutputBin.OutputBin1:
				case PrintOutputBin.OutputBin2:
				case PrintOutputBin.OutputTray1:
				case PrintOutputBin.OutputTray2:
					break;
			}

			return iconUrl;
		}

		/// <summary>
		/// ScanActionから、Scanボタンのアイコンを取得する
		/// </summary>
		/// <param name="action">ScanAction</param>
		/// <returns>表示用アイコン</returns>
		public string Get(ScanAction action)
		{
			// Unlike the print overloads, an unmatched scan action returns null rather than a
			// placeholder, so a binding that uses this result must tolerate null. These five
			// images are the same files that GetWorkflowAction returns for the matching workflow
			// action types.
			switch (action)
			{
				case ScanAction.Default:
					return "pack://application:,,,/Resources/Image/06_PrintGeneral_WorkFlow_Cloud/png/scan_pc.png";
				case ScanAction.Cloud:
					return "pack://application:,,,/Resources/Image/06_PrintGeneral_WorkFlow_Cloud/png/scan_cloud.png";
				case ScanAction.App:
					return "pack://application:,,,/Resources/Image/06_PrintGeneral_WorkFlow_Cloud/png/scan_app.png";
				case ScanAction.Mail:
					return "pack://application:,,,/Resources/Image/06_PrintGeneral_WorkFlow_Cloud/png/scan_mail.png";
				case ScanAction.SharePoint:
					return "pack://application:,,,/Resources/Image/06_PrintGeneral_WorkFlow_Cloud/png/scan_sharepoint.png";
				default:
					return null;
			}
		}

		/// <summary>
		/// DocumentSizeから、Scanボタンのアイコンを取得する
		/// </summary>
		/// <param name="documentSize">DocumentSize</param>
		/// <returns>表示用アイコン</returns>
		public string Get(UIDocumentSize documentSize)
		{
			// The document size is not read; every value returns the same setting_size.png that
			// Get(MediaSize) returns.
			return "pack://application:,,,/Resources/Image/10_PrintPreview/png/setting_size.png";
		}

		/// <summary>
		/// ScanColorTypeから、Scanボタンのアイコンを取得する
		/// </summary>
		/// <param name="scanColorType">ScanColorType</param>
		/// <returns>表示用アイコン</returns>
		public string Get(ScanColorType scanColorType)
		{
			// Three mono modes have separate icons: Line maps to the black-and-white image,
			// HalfTone to the plain mono image, and Dither to the error-diffusion image. Any other
			// ScanColorType returns null.
			switch (scanColorType)
			{
				case ScanColorType.Auto:
					return "pack://application:,,,/Resources/Image/11_Scan_General/png/setting_autocolor.png";
				case ScanColorType.Line:
					return "pack://application:,,,/Resources/Image/11_Scan_General/png/setting_monoscan_bw.png";
				case ScanColorType.Full:
					return "pack://application:,,,/Resources/Image/11_Scan_General/png/setting_colorscan.png";
				case ScanColorType.HalfTone:
					return "pack://application:,,,/Resources/Image/11_Scan_General/png/setting_monoscan.png";
				case ScanColorType.Dither:
					return "pack://application:,,,/Resources/Image/11_Scan_General/png/setting_monoscan_errordiffusion.png";
				default:
					return null;
			}
		}

		/// <summary>
		/// Resolutionから、Scanボタンのアイコンを取得する
		/// </summary>
		/// <param name="resolution">Resolution</param>
		/// <returns>表示用アイコン</returns>
		public string Get(Resolution resolution)
		{
			// Only the horizontal resolution is examined, so two resolutions with the same Xdpi
			// and different vertical values get the same icon. For example, Xdpi 150 gives the
			// 100/150/200 image, 400 gives the 300/400 image, and 250 or 0 falls through to the
			// default.
			switch (resolution.Xdpi)
			{
				case 100:
				case 150:
				case 200:
					return "pack://application:,,,/Resources/Image/11_Scan_General/png/setting_resolution_100150200.png";
				case 300:
				case 400:
					return "pack://application:,,,/Resources/Image/11_Scan_General/png/setting_resolution_300400.png";
				case 600:
					return "pack://application:,,,/Resources/Image/11_Scan_General/png/setting_resolution_600.png";
				// The 1200 case shares the default label, so any dpi not listed above, such as
				// 2400, also shows the 1200 icon instead of null.
				case 1200:
				default:
					return "pack://application:,,,/Resources/Image/11_Scan_General/png/setting_resolution_1200.png";
			}
		}

		/// <summary>
		/// WorkflowBackground画像のパスを返します。
		/// </summary>
		/// <returns>WorkflowBackground画像のパス</returns>
		public string GetWorkflowBackground()
		{
			// The home screen draws workflow icons over this fixed base image; the Managed screen
			// uses its own base image from the 20_Information folder.
			return "pack://application:,,,/Resources/Image/05_Home_Status_WorkFlow/png/top_workflow_base.png";
		}

		/// <summary>
		/// Managedワークフロー画面のWorkflowBackground画像のパスを返します。
		/// </summary>
		/// <returns>WorkflowBackground画像のパス</returns>
		public string GetManagedWorkflowBackground()
		{
			// Each Managed-screen variant in this class reads from 20_Information, and its
			// home-screen counterpart reads from 05_Home_Status_WorkFlow. Keep these pairs in step
			// when resources are renamed.
			return "pack://application:,,,/Resources/Image/20_Information/png/information_workflow_base.png";
		}

		/// <summary>
		/// 引数に対応する処理実行時のアクション図形のパスを返します。
		/// </summary>
		/// <param name="action">実行時のアクション種別。</param>
		/// <returns>アクション図形のパス</returns>
		public string GetWorkflowAction(Elravo.UI.Core.ValueObjects.WorkflowHandling.WorkflowActionType action)
		{
			// This uses the same images as Get(ScanAction). Scan has no image here and falls
			// to null.
			switch (action)
			{
				// SaveLocal shares scan_pc.png with Get(ScanAction.Default), and each later case
				// pairs with a ScanAction the same way, so a changed image path should be changed
				// in both switches.
				case Elravo.UI.Core.ValueObjects.WorkflowHandling.WorkflowActionType.SaveLocal:
					return "pack://application:,,,/Resources/Image/06_PrintGeneral_WorkFlow_Cloud/png/scan_pc.png";

				case Elravo.UI.Core.ValueObjects.WorkflowHandling.WorkflowActionType.OpenApplication:
					return "pack://application:,,,/Resources/Image/06_PrintGeneral_WorkFlow_Cloud/png/scan_app.png";

				case Elravo.UI.Core.ValueObjects.WorkflowHandling.WorkflowActionType.SendEmail:
					return "pack://application:,,,/Resources/Image/06_PrintGeneral_WorkFlow_Cloud/png/scan_mail.png";

				case Elravo.UI.Core.ValueObjects.WorkflowHandling.WorkflowActionType.SaveCloud:
					return "pack://application:,,,/Resources/Image/06_PrintGeneral_WorkFlow_Cloud/png/scan_cloud.png";

				case Elravo.UI.Core.ValueObjects.WorkflowHandling.WorkflowActionType.SaveToSharePoint:
					return "pack://application:,,,/Resources/Image/06_PrintGeneral_WorkFlow_Cloud/png/scan_sharepoint.png";

				default:
					return null;
			}
		}

		/// <summary>
		/// 引数に対応する出力先アイコンのパスを返します。
		/// </summary>
		/// <param name="jobId">ジョブID</param>
		/// <returns>出力先アイコンのパス</returns>
		public string GetWorkflowOutputJobIcon(string jobId)
		{
			// Calling Equals on jobId throws a NullReferenceException when jobId is null, so
			// callers must pass a non-null id. The comparison is ordinal and case-sensitive
			// against the id WorkflowJobHelper.GetJobId builds for each ScanAction, so a match
			// depends on that helper's output.
			if (jobId.Equals(WorkflowJobHelper.GetJobId(ScanAction.Default)))
			{
				return "pack://application:,,,/Resources/Image/14_WorkFlowLv2/png/workflow_output_pc.png";
			}
			else if (jobId.Equals(WorkflowJobHelper.GetJobId(ScanAction.App)))
			{
				return "pack://application:,,,/Resources/Image/14_WorkFlowLv2/png/workflow_output_openapp.png";
			}
			else if (jobId.Equals(WorkflowJobHelper.GetJobId(ScanAction.Mail)))
			{
				return "pack://application:,,,/Resources/Image/14_WorkFlowLv2/png/workflow_output_email.png";
			}
			else if (jobId.Equals(WorkflowJobHelper.GetJobId(ScanAction.Cloud)))
			{
				return "pack://application:,,,/Resources/Image/14_WorkFlowLv2/png/workflow_output_cloud.png";
			}
			else if (jobId.Equals(WorkflowJobHelper.GetJobId(ScanAction.SharePoint)))
			{
				return "pack://application:,,,/Resources/Image/14_WorkFlowLv2/png/workflow_output_sharepoint.png";
			}

			// A job id that matches none of the five actions yields an empty string, not null,
			// unlike the switch-based workflow methods in this class.
			return string.Empty;
		}

		/// <summary>
		/// Managedワークフロー画面の引数に対応する出力先アイコンのパスを返します。
		/// </summary>
		/// <param name="jobId">ジョブID</param>
		/// <returns>出力先アイコンのパス</returns>
		public string GetManagedWorkflowOutputJobIcon(string jobId)
		{
			// This checks the same job ids in the same order as GetWorkflowOutputJobIcon but
			// returns 20_Information images; the same null precondition applies, and both methods
			// need the same change when a new output job is added.
			if (jobId.Equals(WorkflowJobHelper.GetJobId(ScanAction.Default)))
			{
				return "pack://application:,,,/Resources/Image/20_Information/png/information_workflow_output_pc.png";
			}
			else if (jobId.Equals(WorkflowJobHelper.GetJobId(ScanAction.App)))
			{
				return "pack://application:,,,/Resources/Image/20_Information/png/information_workflow_output_openapp.png";
			}
			else if (jobId.Equals(WorkflowJobHelper.GetJobId(ScanAction.Mail)))
			{
				return "pack://application:,,,/Resources/Image/20_Information/png/information_workflow_output_email.png";
			}
			else if (jobId.Equals(WorkflowJobHelper.GetJobId(ScanAction.Cloud)))
			{
				return "pack://application:,,,/Resources/Image/20_Information/png/information_workflow_output_cloud.png";
			}
			else if (jobId.Equals(WorkflowJobHelper.GetJobId(ScanAction.SharePoint)))
			{
				return "pack://application:,,,/Resources/Image/20_Information/png/information_workflow_output_sharepoint.png";
			}

			// An unknown job id again gives an empty string.
			return string.Empty;
		}

		/// <summary>
		/// ワークフロー詳細・設定詳細の引数に対応する小アイコンのパスを返します。
		/// </summary>
		/// <param name="type">アクション種別</param>
		/// <returns>表示用アイコンのパス</returns>
		public string GetWorkflowActionIcon(Elravo.UI.Core.ValueObjects.WorkflowHandling.WorkflowActionType type)
		{
			// Unlike GetWorkflowAction, Scan has an image here. An unknown type returns null.
			switch (type)
			{
				case Elravo.UI.Core.ValueObjects.WorkflowHandling.WorkflowActionType.Scan:
					return "pack://application:,,,/Resources/Image/14_WorkFlowLv2/png/workflow_input_scan.png";

				// The output icons here are the same files GetWorkflowOutputJobIcon returns for
				// the matching job id. For example, SendEmail and the Mail job id both give
				// workflow_output_email.png.
				case Elravo.UI.Core.ValueObjects.WorkflowHandling.WorkflowActionType.SaveLocal:
					return "pack://application:,,,/Resources/Image/14_WorkFlowLv2/png/workflow_output_pc.png";

				case Elravo.UI.Core.ValueObjects.WorkflowHandling.WorkflowActionType.OpenApplication:
					return "pack://application:,,,/Resources/Image/14_WorkFlowLv2/png/workflow_output_openapp.png";

				case Elravo.UI.Core.ValueObjects.WorkflowHandling.WorkflowActionType.SendEmail:
					return "pack://application:,,,/Resources/Image/14_WorkFlowLv2/png/workflow_output_email.png";

				case Elravo.UI.Core.ValueObjects.WorkflowHandling.WorkflowActionType.SaveCloud:
					return "pack://application:,,,/Resources/Image/14_WorkFlowLv2/png/workflow_output_cloud.png";

				case Elravo.UI.Core.ValueObjects.WorkflowHandling.WorkflowActionType.SaveToSharePoint:
					return "pack://application:,,,/Resources/Image/14_WorkFlowLv2/png/workflow_output_sharepoint.png";

				default:
					// Any action type without a case here returns null.
					return null;
			}
		}

		/// <summary>
		/// 引数に対応するワークフローアイコン背景枠画像のパスを返します。
		/// </summary>
		/// <param name="type">WorkflowIconのフレームタイプ。</param>
		/// <returns>アイコン背景枠画像のパス</returns>
		public string GetWorkflowFrame(WorkflowIconFrameType type)
		{
			// Normal and Shortcut frames are the only mapped types; any other value returns null.
			switch (type)
			{
				case WorkflowIconFrameType.Normal:
					return "pack://application:,,,/Resources/Image/05_Home_Status_WorkFlow/png/top_workflow_normal.png";

				case WorkflowIconFrameType.Shortcut:
					return "pack://application:,,,/Resources/Image/05_Home_Status_WorkFlow/png/top_workflow_shortcut.png";

				default:
					return null;
			}
		}

		/// <summary>
		/// 引数に対応するManagedワークフローアイコン背景枠画像のパスを返します。
		/// </summary>
		/// <param name="type">WorkflowIconのフレームタイプ。</param>
		/// <returns>アイコン背景枠画像のパス</returns>
		public string GetManagedWorkflowFrame(WorkflowIconFrameType type)
		{
			// This is the Managed-screen counterpart of GetWorkflowFrame, with the same two types
			// and the same null for other values.
			switch (type)
			{
				case WorkflowIconFrameType.Normal:
					return "pack://application:,,,/Resources/Image/20_Information/png/information_workflow_normal.png";

				case WorkflowIconFrameType.Shortcut:
					return "pack://application:,,,/Resources/Image/20_Information/png/information_workflow_shortcut.png";

				default:
					return null;
			}
		}

		/// <summary>
		/// 引数に対応するワークフローアイコンマーク画像のパスを返します。
		/// </summary>
		/// <param name="type">WorkflowIconのマークタイプ。</param>
		/// <returns>アイコンマーク画像のパス</returns>
		public string GetWorkflowMark(WorkflowIconMarkType type)
		{
			// HasManaged maps to the pushworkflow mark and None to an explicit empty-mark image,
			// so both known values produce a path. Only unknown values give null.
			switch (type)
			{
				case WorkflowIconMarkType.None:
					return "pack://application:,,,/Resources/Image/05_Home_Status_WorkFlow/png/workflow_mark_none.png";

				case WorkflowIconMarkType.HasManaged:
					return "pack://application:,,,/Resources/Image/05_Home_Status_WorkFlow/png/workflow_mark_pushworkflow.png";

				default:
					return null;
			}
		}

		/// <summary>
		/// 引数に対応するManagedワークフローアイコンマーク画像のパスを返します。
		/// </summary>
		/// <param name="type">WorkflowIconのマークタイプ。</param>
		/// <returns>アイコンマーク画像のパス</returns>
		public string GetManagedWorkflowMark(WorkflowIconMarkType type)
		{
			// Same mapping as GetWorkflowMark, with images taken from the Managed-screen folder.
			switch (type)
			{
				case WorkflowIconMarkType.None:
					return "pack://application:,,,/Resources/Image/20_Information/png/information_workflow_mark_none.png";

				case WorkflowIconMarkType.HasManaged:
					return "pack://application:,,,/Resources/Image/20_Information/png/information_workflow_mark_pushworkflow.png";

				default:
					return null;
			}
		}

		/// <summary>
		///   引数に対応するデバイスの状態アイコン画像のパスを返します。
		/// </summary>
		/// <param name="deviceStatusType">デバイスの状態。</param>
		/// <returns>アイコン画像のパス</returns>
		public string Get(DeviceStatusType deviceStatusType)
		{
			// An unknown device status returns an empty string rather than null or a placeholder.
			switch (deviceStatusType)
			{
				case DeviceStatusType.Offline:
					return
						"pack://application:,,,/Resources/Image/05_Home_Status_WorkFlow/png/top_status_offline.png";

				case DeviceStatusType.Online:
					return
						"pack://application:,,,/Resources/Image/05_Home_Status_WorkFlow/png/top_status_online.png";

				case DeviceStatusType.Warning:
					return
						"pack://application:,,,/Resources/Image/05_Home_Status_WorkFlow/png/top_status_warning.png";

				case DeviceStatusType.Error:
					return
						"pack://application:,,,/Resources/Image/05_Home_Status_WorkFlow/png/top_status_error.png";

				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// <paramref name="serviceType" />に対応する大アイコンのパスを取得します。
		/// </summary>
		/// <param name="serviceType">クラウドサービスの種類</param>
		/// <returns>アイコンのパス</returns>
		public string GetCloudLargeIcon(CloudServiceType serviceType)
		{
			// Any service not listed, including values added to CloudServiceType later, falls back
			// to the generic cloud output icon, so this method never returns null or an empty
			// string.
			switch (serviceType)
			{
				case CloudServiceType.DROPBOX:
					return "pack://application:,,,/Resources/Image/14_WorkFlowLv2/png/workflow_output_dorpbox.png";

				case CloudServiceType.Google:
					return "pack://application:,,,/Resources/Image/14_WorkFlowLv2/png/workflow_output_googledrive.png";

				case CloudServiceType.Microsoft:
					return "pack://application:,,,/Resources/Image/14_WorkFlowLv2/png/workflow_output_onedrive.png";

				default:
					return "pack://application:,,,/Resources/Image/14_WorkFlowLv2/png/workflow_output_cloud.png";
			}
		}

		/// <summary>
		/// Managed画面のクラウド出力アイコンのパスを取得する。
		/// </summary>
		/// <param name="serviceType">クラウドサービスの種類</param>
		/// <returns>アイコンのパス</returns>
		public string GetCloudManagedIcon(CloudServiceType serviceType)
		{
			// Large icon for the Managed screen; unlisted services get information_cloud.png.
			switch (serviceType)
			{
				case CloudServiceType.DROPBOX:
					return "pack://application:,,,/Resources/Image/20_Information/png/information_dropbox.png";

				case CloudServiceType.Google:
					return "pack://application:,,,/Resources/Image/20_Information/png/information_googledrive.png";

				case CloudServiceType.Microsoft:
					return "pack://application:,,,/Resources/Image/20_Information/png/information_onedrive.png";

				default:
					return "pack://application:,,,/Resources/Image/20_Information/png/information_cloud.png";
			}
		}

		/// <summary>
		/// Managed画面のクラウド出力小アイコンのパスを取得する。
		/// </summary>
		/// <param name="serviceType">クラウドサービスの種類</param>
		/// <returns>アイコンのパス</returns>
		public string GetCloudManagedSmallSymbolIcon(CloudServiceType serviceType)
		{
			// For the small symbol, the fallback is the same information_cloud.png that
			// GetCloudManagedIcon uses, not a workflow_output file.
			switch (serviceType)
			{
				case CloudServiceType.DROPBOX:
					return "pack://application:,,,/Resources/Image/20_Information/png/information_workflow_output_dropbox.png";

				case CloudServiceType.Google:
					return "pack://application:,,,/Resources/Image/20_Information/png/information_workflow_output_googledrive.png";

				case CloudServiceType.Microsoft:
					return "pack://application:,,,/Resources/Image/20_Information/png/information_workflow_output_onedrive.png";

				default:
					return "pack://application:,,,/Resources/Image/20_Information/png/information_cloud.png";
			}
		}

		/// <summary>
		/// ファイルから抽出したアイコンの取得
		/// </summary>
		/// <param name="filePath">ファイルパス</param>
		/// <returns>抽出アイコン</returns>
		public object ExtractAssociatedIcon(string filePath)
		{
			// ファイルチェック
			if (!File.Exists(filePath))
			{
				// File.Exists returns false for a null, empty or nonexistent path, so any of those
				// gives null here instead of an exception from the extraction below.
				return null;
			}

			// The result is declared outside the using block so it stays usable after the Icon is
			// disposed at the end of that block.
			BitmapSource bitmapSource = null;

			// アイコン抽出
			using (Icon icon = Icon.ExtractAssociatedIcon(filePath))
			{
				// IconをBitmapSourceに変換
				var iconHandle = icon.Handle;
				// The BitmapSource is built while the Icon is still alive inside the using block.
				// Int32Rect.Empty converts the whole icon, and FromEmptyOptions keeps the source
				// size.
				bitmapSource = Imaging.CreateBitmapSourceFromHIcon(iconHandle, Int32Rect.Empty,
					BitmapSizeOptions.FromEmptyOptions());

				DeleteObject(iconHandle);
			}

			// BitmapSourceに変換して返す
			return bitmapSource;
		}

		/// <summary>
		/// 外部アプリの設定画面のアイコンの取得
		/// </summary>
		/// <param name="setting">設定情報</param>
		/// <returns>アイコン</returns>
		public object GetExternalAppIcon(ExternalAppSetting setting)
		{
			// A null setting throws here. By default the icon comes from the application's own
			// path.
			var iconPath = setting.ApplicationPath;
			// A new FileAssocService is created on each call; nothing is cached between calls.
			var fileAssocService = new FileAssocService();
			// When the application path is rundll32, extracting from it would give rundll32's own
			// icon. Instead, the file named in the command line is used as the icon source.
			if (fileAssocService.IsRundll32Exe(iconPath))
			{
				// rundll32.dllの場合はパスを抜き出してアイコンを取得する
				iconPath = fileAssocService.GetRundll32EntityFilePath(setting.CommandLine);
			}

			// If the resolved path does not exist, the result is null because of the File.Exists
			// check in ExtractAssociatedIcon.
			return ExtractAssociatedIcon(iconPath);
		}

		/// <summary>
		/// 引数に対応するインク色アイコン画像のパスを返します。
		/// </summary>
		/// <param name="colorShortName">インクのシリアルの色略名</param>
		/// <returns>インク色アイコン画像のパス</returns>
		public string GetColorIcon(string colorShortName)
		{
			// Matching is exact and case-sensitive: "bk" or "Bk" returns an empty string, and a
			// null name also reaches the default branch.
			switch (colorShortName)
			{
				case "M":
					return
						"pack://application:,,,/Resources/Image/23_Status/png/ink_m_name.png";

				case "Y":
					return
						"pack://application:,,,/Resources/Image/23_Status/png/ink_y_name.png";

				case "C":
					return
						"pack://application:,,,/Resources/Image/23_Status/png/ink_c_name.png";

				case "BK":
					return
						"pack://application:,,,/Resources/Image/23_Status/png/ink_bk_name.png";
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// deviceStatusTypeに対応する設定メニューの大アイコン画像のパスを返します。
		/// </summary>
		/// <param name="type">デバイスのステータスタイプ</param>
		/// <returns>設定メニューの大アイコン画像</returns>
		public string GetStatusLargeIcon(DeviceStatusType type)
		{
			return string.Empty;
		}

		/// <summary>
		/// CopyLayoutから、ボタンのアイコンを取得する
		/// </summary>
		/// <param name="pagelayout">CopyLayout</param>
		/// <param name="layoutOrientation">CopyLayoutOrientation</param>
		/// <returns>表示用アイコン</returns>
		public string Get(CopyLayout pagelayout, CopyLayoutOrientation layoutOrientation)
		{
			// Starting from an empty string means any layout and orientation pair not listed below
			// returns "", not null.
			string iconUrl = string.Empty;

			#region 縦方向

			// Portrait covers six layouts, including the two ID-card layouts and the 3x3 poster.
			// Of these, only Bit2 and Bit4 have separate "_p" and "_l" files.
			if (layoutOrientation == CopyLayoutOrientation.PortLay)
			{
				switch (pagelayout)
				{
					case CopyLayout.Bit1:
						iconUrl =
							"pack://application:,,,/Resources/Image/13_copy/png/setting_layout_1in1.png";
						break;

					case CopyLayout.Bit2:
						iconUrl =
							"pack://application:,,,/Resources/Image/13_copy/png/setting_layout_2in1_p.png";
						break;

					case CopyLayout.Bit2IdPortrait:
						iconUrl =
							"pack://application:,,,/Resources/Image/13_copy/png/setting_2in1id_vertical.png";
						break;

					case CopyLayout.Bit2IdLandscape:
						iconUrl =
							"pack://application:,,,/Resources/Image/13_copy/png/setting_2in1id_horizon.png";
						break;

					case CopyLayout.Bit4:
						iconUrl =
							"pack://application:,,,/Resources/Image/13_copy/png/setting_layout_4in1_p.png";
						break;

					case CopyLayout.Bit9Enlarged4:
						iconUrl =
							"pack://application:,,,/Resources/Image/13_copy/png/setting_poster_3x3.png";
						break;
				}
			}

			#endregion

			#region 横方向

			else if (layoutOrientation == CopyLayoutOrientation.LandLay)
			{
				// Landscape has icons only for Bit2 and Bit4. For example, Bit1 with LandLay, or
				// any orientation other than PortLay and LandLay, returns an empty string.
				switch (pagelayout)
				{
					case CopyLayout.Bit2:
						iconUrl =
							"pack://application:,,,/Resources/Image/13_copy/png/setting_layout_2in1_l.png";
						break;

					case CopyLayout.Bit4:
						iconUrl =
							"pack://application:,,,/Resources/Image/13_copy/png/setting_layout_4in1_l.png";
						break;
				}
			}

			#endregion

			return iconUrl;
		}

		/// <summary>
		/// CopyRemoveBackgroundMonoから、removeBackgroundMonoアイコンを取得する
		/// </summary>
		/// <param name="removeBackgroundMono">CopyRemoveBackgroundMono</param>
		/// <returns>表示用アイコン</returns>
		public string Get(CopyRemoveBackgroundMono removeBackgroundMono)
		{
			// The mono overload maps Auto as well as Off, Low, Medium and High. It shares its
			// files with the color overload below.
			switch (removeBackgroundMono)
			{
				case CopyRemoveBackgroundMono.Off:
					return "pack://application:,,,/Resources/Image/13_copy/png/setting_remove_bg_off.png";

				case CopyRemoveBackgroundMono.Auto:
					return "pack://application:,,,/Resources/Image/13_copy/png/setting_remove_bg_auto.png";

				case CopyRemoveBackgroundMono.Low:
					return "pack://application:,,,/Resources/Image/13_copy/png/setting_remove_bg_low.png";

				case CopyRemoveBackgroundMono.Medium:
					return "pack://application:,,,/Resources/Image/13_copy/png/setting_remove_bg_medium.png";

				case CopyRemoveBackgroundMono.High:
					return "pack://application:,,,/Resources/Image/13_copy/png/setting_remove_bg_high.png";

				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// CopyRemoveBackgroundColorから、RemoveBackgroundColorアイコンを取得する
		/// </summary>
		/// <param name="removeBackgroundColor">CopyRemoveBackgroundColor</param>
		/// <returns>表示用アイコン</returns>
		public string Get(CopyRemoveBackgroundColor removeBackgroundColor)
		{
			// Only Off, Low, Medium and High are mapped for color; any other value returns an
			// empty string.
			switch (removeBackgroundColor)
			{
				case CopyRemoveBackgroundColor.Off:
					return "pack://application:,,,/Resources/Image/13_copy/png/setting_remove_bg_off.png";

				case CopyRemoveBackgroundColor.Low:
					return "pack://application:,,,/Resources/Image/13_copy/png/setting_remove_bg_low.png";

				case CopyRemoveBackgroundColor.Medium:
					return "pack://application:,,,/Resources/Image/13_copy/png/setting_remove_bg_medium.png";

				case CopyRemoveBackgroundColor.High:
					return "pack://application:,,,/Resources/Image/13_copy/png/setting_remove_bg_high.png";

				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// CopySelection5から、濃度アイコンを取得する
		/// </summary>
		/// <param name="density">CopySelection5</param>
		/// <returns>表示用アイコン</returns>
		public string Get(CopySelection5 density)
		{
			// The mapping runs in descending order: Selection1 gives +2, Selection3 gives 0, and
			// Selection5 gives -2. Reordering the enum would therefore invert the icons shown.
			switch (density)
			{
				case CopySelection5.Selection1:
					return "pack://application:,,,/Resources/Image/13_copy/png/setting_density+2.png";

				case CopySelection5.Selection2:
					return "pack://application:,,,/Resources/Image/13_copy/png/setting_density+1.png";

				case CopySelection5.Selection3:
					return "pack://application:,,,/Resources/Image/13_copy/png/setting_density_0.png";

				case CopySelection5.Selection4:
					return "pack://application:,,,/Resources/Image/13_copy/png/setting_density-1.png";

				case CopySelection5.Selection5:
					return "pack://application:,,,/Resources/Image/13_copy/png/setting_density-2.png";

				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// CopyQualityから、printQualityアイコンを取得する
		/// </summary>
		/// <param name="quality">CopyQuality</param>
		/// <returns>表示用アイコン</returns>
		public string Get(CopyQuality quality)
		{
			// Only Normal and Best have copy quality icons; any other value returns an empty
			// string.
			switch (quality)
			{
				case CopyQuality.Normal:
					return
						"pack://application:,,,/Resources/Image/13_copy/png/setting_quality_normal.png";

				case CopyQuality.Best:
					return
						"pack://application:,,,/Resources/Image/13_copy/png/setting_quality_best.png";

				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// CopyPaperTypeから、PaperTypeアイコンを取得する
		/// </summary>
		/// <param name="paperType">CopyPaperType</param>
		/// <returns>表示用アイコン</returns>
		public string Get(CopyPaperType paperType)
		{
			// The copy paper-type icons come from the 13_copy folder and are separate from the
			// print preview files that Get(PrintMediaType) returns. An unmapped value gives an
			// empty string.
			switch (paperType)
			{
				case CopyPaperType.PlainPaper:
					return
						"pack://application:,,,/Resources/Image/13_copy/png/setting_type_plain.png";

				case CopyPaperType.InkjetPaper:
					return
						"pack://application:,,,/Resources/Image/13_copy/png/setting_type_inkjet.png";

				case CopyPaperType.CoatedPaper:
					return
						"pack://application:,,,/Resources/Image/13_copy/png/setting_type_bf71.png";

				case CopyPaperType.GlossyPhotoPaper:
					return "pack://application:,,,/Resources/Image/13_copy/png/setting_type_glossy.png";

				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// CopyPaperSizeから、PaperSizeアイコンを取得する
		/// </summary>
		/// <param name="paperSize">CopyPaperSize</param>
		/// <returns>表示用アイコン</returns>
		public string Get(CopyPaperSize paperSize)
		{
			// The paper size is not read; every value returns the same copy-folder size icon.
			return
				"pack://application:,,,/Resources/Image/13_copy/png/setting_size.png";
		}

		/// <summary>
		/// ワークフローを体験ダイアログ用の引数に対応するガイダンス画像パスを返します。
		/// </summary>
		/// <param name="page">ワークフローガイダンスページ。</param>
		/// <returns>ガイダンス画像パス</returns>
		public string Get(WorkflowGuidanceDialogViewModel.WorkflowGuidancePage page)
		{
			// Only the two information pages have guidance images; any other page returns an empty
			// string.
			switch (page)
			{
				case WorkflowGuidanceDialogViewModel.WorkflowGuidancePage.WorkflowInfomation:
					return "pack://application:,,,/Resources/Image/04_Guidance/png/guidance_infoimage.png";

				case WorkflowGuidanceDialogViewModel.WorkflowGuidancePage.ManagedWorkflowInfomation:
					return "pack://application:,,,/Resources/Image/04_Guidance/png/guidance_infoimage_wf.png";

				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// ラッチボタン(ローカルメニューの表示用)のアイコンを取得
		/// </summary>
		/// <param name="category">デバイスカテゴリ</param>
		/// <returns>ラッチボタンアイコンのURL</returns>
		public string GetMachineSettingButtonIcon(Common.Descriptor.Device.DeviceInfoCapability.Types.DeviceCategory category)
		{
			// Printone and Scanone devices get the supply image. Every other category, whether
			// listed or unknown, reaches the default branch and gets the info image.
			switch (category)
			{
				case Common.Descriptor.Device.DeviceInfoCapability.Types.DeviceCategory.DeviceCategoryPrintone:
				case Common.Descriptor.Device.DeviceInfoCapability.Types.DeviceCategory.DeviceCategoryScanone:
					return "pack://application:,,,/Resources/Image/05_Home_Status_WorkFlow/png/top_setting_supply.png";

				case Common.Descriptor.Device.DeviceInfoCapability.Types.DeviceCategory.DeviceCategoryCopyone:
				case Common.Descriptor.Device.DeviceInfoCapability.Types.DeviceCategory.DeviceCategoryFaxone:
				case Common.Descriptor.Device.DeviceInfoCapability.Types.DeviceCategory.DeviceCategoryProduction:
				case Common.Descriptor.Device.DeviceInfoCapability.Types.DeviceCategory.DeviceCategoryIndustrial:
				case Common.Descriptor.Device.DeviceInfoCapability.Types.DeviceCategory.DeviceCategoryMultifunction:
				case Common.Descriptor.Device.DeviceInfoCapability.Types.DeviceCategory.DeviceCategorySupply:
				default:
					return "pack://application:,,,/Resources/Image/05_Home_Status_WorkFlow/png/top_info.png";
			}
		}
			// Members that IDisplayIconService names and this class lacked.
		public string Get(ScanActionMulti actionMulti)
		{
			// SendEmailMulti forwards to the SendEmail action, and every other value forwards to
			// SaveToSharePoint. The resulting path is whatever Get(ScanAction) returns for that
			// action.
			return this.Get(actionMulti == ScanActionMulti.SendEmailMulti ? ScanAction.SendEmail : ScanAction.SaveToSharePoint);
		}

		/// <summary>The guidance dialog's content pages use the information image of its first page.</summary>
		public string Get(WorkflowGuidanceDialogViewModel.ContentType contentType)
		{
			// The content type is not read, so every value gives the same path that Get returns
			// for the First page.
			return this.Get(WorkflowGuidanceDialogViewModel.WorkflowGuidancePage.First);
		}
}
}
