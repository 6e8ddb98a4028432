/*
 * Converts a kit ScanTicket into a ScanProviderParam by filling builders from the ticket's
 * properties. GetElravoScanProviderParam is the entry point, and it hands the nested scan
 * parameters to GetElravoScanParam, which calls one static helper per nested kit object. Optional
 * parts of the ticket are converted only when present and are otherwise left unset: document size,
 * advanced settings, area, resolution, image quality and file transfer. Enum values always pass
 * through their element converters. The helpers hold no state, so each call rebuilds the whole
 * message from the current ticket.
 */
using Elravo.ADK.Connector;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Element;
using ElravoDescriptorBaseFunc = Elravo.Common.Descriptor.BaseFunc;
using System;

namespace Elravo.ADK.Windows.Connector
{
	/// <summary>
	/// Converts one kit ScanTicket into a ScanProviderParam; the ticket is not checked for null
	/// here, so a null ticket fails only when GetElravoScanProviderParam reads it.
	/// </summary>
	public class ADKScanTicketToElravoScanProviderParam
	{
		/// <summary>
		/// This is the ticket given at construction. It may be null, in which case the first
		/// property read during conversion throws.
		/// </summary>
		Norvirex.AppDevKit.Scan.ScanTicket _scanTicket;

		/// <summary>
		/// ADKのスキャンチケットを指定して初期化する。
		/// </summary>
		/// <param name="scanTicket">ADKのScanTicket</param>
		public ADKScanTicketToElravoScanProviderParam( Norvirex.AppDevKit.Scan.ScanTicket scanTicket )
		{
			this._scanTicket = scanTicket;
		}

		/// <summary>
		/// ADKのScanTicketをRODEMのScanProviderParamに変換する。
		/// </summary>
		/// <returns>RODEMのスキャン設定情報</returns>
		public ElravoDescriptorBaseFunc.ScanProviderParam GetElravoScanProviderParam()
		{
			// Each step reads the ticket directly, so a null ticket fails inside
			// GetElravoScanParam before anything is built.
			var scanProviderParamBuilder = ElravoDescriptorBaseFunc.ScanProviderParam.CreateBuilder();

			// キャッシュディレクトリはADKではサポートしていない
			scanProviderParamBuilder.SetCacheDir( string.Empty );

			// スキャンパラメータ
			scanProviderParamBuilder.SetScanParam( GetElravoScanParam( this._scanTicket ) );

			// スキャンデータ伝送方法
			scanProviderParamBuilder.SetScanDataTransferMode( ScanDataTransferModeElementConverter.Convert( this._scanTicket.TransferMode ) );

			// スキャンファイル転送条件
			if( this._scanTicket.FileTransferSetting != null ) {
				// FileTransferSetting is optional. Without it, the message carries no transfer
				// setting at all.
				scanProviderParamBuilder.SetFileTransferSetting( GetElravoScanFileTransferSetting( this._scanTicket.FileTransferSetting ) );
			}

			return scanProviderParamBuilder.Build();
		}

		/// <summary>
		/// ScanFileTransferSettingの変換
		/// </summary>
		/// <param name="setting"></param>
		/// <returns></returns>
		private static ScanFileTransferSetting GetElravoScanFileTransferSetting( Norvirex.AppDevKit.Scan.FileTransfer setting )
		{
			// Every field is copied unconditionally, and SaveFolder.FullName is read without a
			// null check, so SaveFolder must be set. The enum-like values go through their
			// converters.
			var elravoSetting = ScanFileTransferSetting.CreateBuilder();
			// ベースファイル名
			elravoSetting.SetBaseFileName( setting.BaseFileName );
			// 同一ファイル存在時の挙動
			elravoSetting.SetNameDuplicateRule( NameDuplicateRuleElementConverter.Convert( setting.DuplicateRule ) );
			// ファイル命名規則
			elravoSetting.SetNameRule( ScanFileNameRuleElementConverter.Convert( setting.NameRule ) );
			// 保存先フォルダ
			elravoSetting.SetSaveFolder( setting.SaveFolder.FullName );
			// スキャンした画像の保存方法
			elravoSetting.SetSaveMethod( ScanMultiplePagesSaveElementConverter.Convert( setting.SaveMethod ) );
			// 転送ファイル形式
			elravoSetting.SetTransferFileType( FileTypeElementConverter.Convert( setting.TransferFileType ) );

			return elravoSetting.Build();
		}

		/// <summary>
		/// ScanParameterの変換
		/// </summary>
		/// <returns></returns>
		private static ScanParam GetElravoScanParam( Norvirex.AppDevKit.Scan.ScanTicket scanTicket )
		{

			// Scalar fields such as the push scan flag and page count are copied directly.
			// Everything else is converted or built by the helpers below.
			var parameter = ScanParam.CreateBuilder();

			// プッシュスキャンの有効
			parameter.SetIsPushScan( scanTicket.IsPushScan );

			// 面選択：原稿の片面・両面スキャンの設定
			parameter.SetDuplex( DuplexElementConverter.Convert( scanTicket.ScanDuplex ) );

			// スキャン色設定
			parameter.SetScanColorType( ScanColorTypeElementConverter.Convert( scanTicket.ColorType ) );

			// 原稿サイズ
			if( scanTicket.DocumentSize != null ) {
				// Each optional nested object has its own null check, so a null one leaves that
				// field of ScanParam unset instead of failing.
				parameter.SetScanDocument( GetElravoScanDocument( scanTicket.DocumentSize ) );
			}

			// 各種独自機能の設定
			if( scanTicket.AdvancedSetting != null ) {
				parameter.SetScanAdvancedSettings( GetElravoScanAdvancedOption( scanTicket.AdvancedSetting ) );
			}

			// スキャン範囲
			if( scanTicket.Area != null ) {
				parameter.SetScanArea( GetElravoScanArea( scanTicket.Area ) );
			}

			// 解像度
			if( scanTicket.ScanResolution != null ) {
				parameter.SetResolution( GetElravoResolution( scanTicket.ScanResolution ) );
			}

			// 画質調整設定
			if( scanTicket.ImageQualitySetting != null ) {
				parameter.SetScanImageQualityOption( GetElravoScanImageQualityOption( scanTicket.ImageQualitySetting ) );
			}

			// ページ指定スキャン
			parameter.SetScanPages( scanTicket.ScanPages );

			// 原稿給紙先
			parameter.SetScanPaperSource( ScanPaperSourceElementConverter.Convert( scanTicket.PaperSource ) );

			// ScanPages was copied as it stands, with no range check.
			return parameter.Build();
		}

		/// <summary>
		/// Resolutionの変換
		/// </summary>
		/// <param name="res"></param>
		/// <returns></returns>
		private static Resolution GetElravoResolution( Norvirex.AppDevKit.Common.Resolution res )
		{
			var elravoResolution = Resolution.CreateBuilder();

			// Both dpi values are copied unchanged, so 300 by 600 stays 300 by 600.
			elravoResolution.SetXdpi( res.XDpi );
			elravoResolution.SetYdpi( res.YDpi );

			return elravoResolution.Build();
		}

		/// <summary>
		/// ScanTicket.AdvancedOptionの変換
		/// </summary>
		/// <param name="advancedOption"></param>
		/// <returns></returns>
		private static ScanAdvancedOption GetElravoScanAdvancedOption( Norvirex.AppDevKit.Scan.ScanTicket.AdvancedOption advancedOption )
		{
			// All advanced settings are copied in one pass, and the nested members are read
			// without null checks. Each flag and level pair is copied separately, so a level is
			// passed on even when its flag is false. For the smoothing type, only Old maps to OLD
			// and every other value becomes NEW. Scan1To2Method is derived from the Completion1To2
			// flag, with true cast to enum value 1 and false to 0.
			var elravoOption = ScanAdvancedOption.CreateBuilder();

			// 原稿重なり検知設定
			elravoOption.SetScanDoubleFeedDetection( ScanDoubleFeedDetectionElementConverter.Convert( advancedOption.DoubleFeedDetection ) );
			// 自動サイズ認識
			elravoOption.SetAutoSizeDetection( advancedOption.AutoSize );
			// 原稿スキャン時の自動傾き補正機能設定
			elravoOption.SetAutoDeskew( advancedOption.AutoDeskew );
			// 原稿スキャン時の自動用紙空白除去機能設定
			elravoOption.SetAutoDiscardBlank( advancedOption.AutoDiscardBlank );
			// ドロップアウトカラー設定
			elravoOption.SetScanDropColor( ScanDropColorElementConverter.Convert( advancedOption.DropOutColor ) );
			// 文字列補正設定
			elravoOption.SetAutoRotate( advancedOption.AutoRotate );
			// 自動回転補正を行う言語ID
			elravoOption.SetAutoRotateLanguageId( advancedOption.AutoRotateId );
			// スキャン時のページ終了検出を行うかどうか
			elravoOption.SetDetectPageEnd( advancedOption.DetectPageEnd );
			// 回転方向設定
			elravoOption.SetRotageDegree( RotateDegreeElementConverter.Convert( advancedOption.Degree ) );
			// 平滑化設定(フラグ)
			elravoOption.SetSmoothingFlag( advancedOption.Smoothing.execute );
			// 平滑化設定(レベル)
			elravoOption.SetSmoothingLevel( advancedOption.Smoothing.level );
			// 平滑化設定(種類)
			elravoOption.SetSmoothingType( advancedOption.Smoothing.type == Norvirex.AppDevKit.Scan.ScanSmoothingType.Old ? ScanAdvancedOption.Types.SmoothingType.OLD : ScanAdvancedOption.Types.SmoothingType.NEW );

			// 本体ノイズ除去設定(フラグ)
			elravoOption.SetDeviceBackGroundRemovalFlag( advancedOption.DeviceBackGroundRemoval.execute );
			// 本体ノイズ除去設定(レベル)
			elravoOption.SetDeviceBackGroundRemovalLevel( advancedOption.DeviceBackGroundRemoval.level );

			// 文字線強調設定(フラグ)
			elravoOption.SetThickTextFlag( advancedOption.ThickText.execute );
			// 文字線強調設定(レベル)
			elravoOption.SetThickTextLevel( advancedOption.ThickText.level );
			// 点線部文字結合設定
			elravoOption.SetDotTextCombine( advancedOption.DotTextCombine );
			// エッジ強調設定(フラグ)
			elravoOption.SetEdgeEnhanceFlag( advancedOption.EdgeEnhance.execute );

			// エッジ強調設定(レベル)
			elravoOption.SetEdgeEnhanceLevel( advancedOption.EdgeEnhance.level );

			// ノイズ除去設定(フラグ)
			elravoOption.SetReduceNoiseFlag( advancedOption.ReduceNoise.execute );
			// ノイズ除去設定(レベル)
			elravoOption.SetReduceNoiseLevel( advancedOption.ReduceNoise.level );

			// スキャン置比率設定(フラグ)
			elravoOption.SetEdgeCutFlag( advancedOption.EdgeCut.execute );
			// スキャン範囲比率設定
			elravoOption.SetEdgeCutRect( GetEdgeElravoRectSize( advancedOption.EdgeCut.edge.left, advancedOption.EdgeCut.edge.top, advancedOption.EdgeCut.edge.right, advancedOption.EdgeCut.edge.bottom, advancedOption.EdgeCut.edge.unit ) );

			// 指定エッジ設定
			// 指定エッジ設定(フラグ)
			elravoOption.SetEdgeFillFlag( advancedOption.EdgeFill.execute );
			// The fill rectangle is built from the edge values even when EdgeFill.execute is
			// false. GetEdgeElravoRectSize passes the four edges through unchanged.
			elravoOption.SetEdgeFillRect( GetEdgeElravoRectSize( advancedOption.EdgeFill.edge.left, advancedOption.EdgeFill.edge.top, advancedOption.EdgeFill.edge.right, advancedOption.EdgeFill.edge.bottom, advancedOption.EdgeFill.edge.unit ) );
			// Only Black and White have counterparts here; any other fill color maps to
			// FillColorNone.
			switch( advancedOption.EdgeFill.color ) {
				case Norvirex.AppDevKit.Scan.ScanFillColor.Black:
					elravoOption.SetEdgeFillColor( ScanAdvancedOption.Types.FillColor.FilColorBlack );
					break;
				case Norvirex.AppDevKit.Scan.ScanFillColor.White:
					elravoOption.SetEdgeFillColor( ScanAdvancedOption.Types.FillColor.FilColorWhite );
					break;
				default:
					elravoOption.SetEdgeFillColor( ScanAdvancedOption.Types.FillColor.FillColorNone );
					break;
			}

			// 1to2完結設定スキャンフラグ
			elravoOption.SetCompletion1To2( advancedOption.Completion1To2 );
			// 1to2完結設定出力方法
			elravoOption.SetScan1To2Method( (ScanAdvancedOption.Types.Scan1to2Method)(advancedOption.Completion1To2 ? 1 : 0) );
			// 2in1設定出力方法
			elravoOption.SetScan2In1Method( Scan2in1MethodElementConverter.Convert( advancedOption.Completion2in1 ) );

			// コピー小濃度カラー
			elravoOption.SetCopyColorScan( advancedOption.CopyColorScan );
			// ラベルコピー低速乾燥
			elravoOption.SetLabelCopyColorScan( advancedOption.LabelCopyColorScan );

			return elravoOption.Build();
		}

		/// <summary>
		/// ScanAreaの変換
		/// </summary>
		/// <param name="scanArea"></param>
		/// <returns></returns>
		private static ScanArea GetElravoScanArea( Norvirex.AppDevKit.Scan.ScanArea scanArea )
		{
			// Position and size are copied unchanged; only the unit goes through
			// ScanUnitElementConverter.
			var elravoArea = ScanArea.CreateBuilder();

			elravoArea.SetX( scanArea.X );
			elravoArea.SetY( scanArea.Y );
			elravoArea.SetWidth( scanArea.Width );
			elravoArea.SetHeight( scanArea.Height );
			elravoArea.SetScanUnit( ScanUnitElementConverter.Convert( scanArea.Unit ) );

			return elravoArea.Build();
		}

		/// <summary>
		/// ScanDocumentの変換
		/// </summary>
		/// <param name="scanDocument"></param>
		/// <returns></returns>
		private static ScanDocument GetElravoScanDocument( Norvirex.AppDevKit.Scan.ScanDocument scanDocument )
		{
			// The size type is always converted. CustomSize is added whenever it is present,
			// whichever size type was chosen.
			var elravoDocument = ScanDocument.CreateBuilder();

			// 原稿サイズ
			elravoDocument.SetDocumentSize( DocumentSizeElementConverter.Convert( scanDocument.SizeType ) );
			if( scanDocument.CustomSize != null ) {
				// カスタム原稿サイズ
				elravoDocument.SetCustomSize( GetElravoRectSize( scanDocument.CustomSize ) );
			}

			return elravoDocument.Build();
		}

		/// <summary>
		/// RectSizeの変換
		/// </summary>
		/// <param name="rectSize"></param>
		/// <returns></returns>
		private static RectSize GetElravoRectSize( Norvirex.AppDevKit.Common.RectSize rectSize )
		{
			// Both offsets are fixed at 0 because the kit RectSize supplies only width, height and
			// unit.
			var elravoRect = RectSize.CreateBuilder();

			elravoRect.SetWidth( rectSize.Width );
			elravoRect.SetHeight( rectSize.Height );
			elravoRect.SetUnit( UnitElementConverter.Convert( rectSize.Unit ) );
			elravoRect.SetHorizontalOffset( 0 );
			elravoRect.SetVerticalOffset( 0 );

			return elravoRect.Build();
		}

		/// <summary>
		/// RectSizeの変換
		/// </summary>
		/// <param name="rectSize"></param>
		/// <returns></returns>
		private static RectSize GetElravoRectSize( int left, int top, int right, int bottom, Norvirex.AppDevKit.Common.MeasurementUnit unit )
		{
			// Width and height are absolute differences of the edges, so swapped edges still give
			// a positive size. For example, left 10, right 110, top 20 and bottom 220 give width
			// 100 and height 200, with offsets 10 and 20 taken from left and top.
			var elravoRect = RectSize.CreateBuilder();

			elravoRect.SetWidth( Math.Abs( right - left ) );
			elravoRect.SetHeight( Math.Abs( top - bottom ) );
			elravoRect.SetUnit( UnitElementConverter.Convert( unit ) );
			elravoRect.SetHorizontalOffset( left );
			elravoRect.SetVerticalOffset( top );

			return elravoRect.Build();
		}

		/// <summary>
		/// EdgeRectSizeの変換
		/// </summary>
		/// <param name="rectSize"></param>
		/// <returns></returns>
		private static EdgeRectSize GetEdgeElravoRectSize( int left, int top, int right, int bottom, Norvirex.AppDevKit.Common.MeasurementUnit unit )
		{
			var rectSize = EdgeRectSize.CreateBuilder();
			rectSize.SetLeft( left ).SetTop( top ).SetRight( right ).SetBottom( bottom );
			// Only Pixel maps to Pix; every other kit unit is sent as Ratio.
			rectSize.SetUnit( unit == Norvirex.AppDevKit.Common.MeasurementUnit.Pixel ? EdgeRectSize.Types.Unit.Pix : EdgeRectSize.Types.Unit.Ratio );
			return rectSize.Build();
		}

		/// <summary>
		/// ScanImageQualityOptionの変換
		/// </summary>
		/// <param name="option"></param>
		/// <returns></returns>
		private static ScanImageQualityOption GetElravoScanImageQualityOption( Norvirex.AppDevKit.Scan.ScanTicket.ImageQualityOption option )
		{
			// Every image quality value is copied as it stands, with no range check or clamping.
			var elravoOption = ScanImageQualityOption.CreateBuilder();

			elravoOption.SetBrightness( option.Brightness );
			elravoOption.SetContrast( option.Contrast );
			elravoOption.SetAutoBrightness( option.AutoBrightness );
			elravoOption.SetAutoColorTone( option.AutoColorTone );
			elravoOption.SetBwThreshold( option.BWThreashold );
			elravoOption.SetShadow( option.Shadow );
			elravoOption.SetHighlight( option.Highlight );
			elravoOption.SetGamma( option.Gamma );
			elravoOption.SetAutoColorMonoColorDetectLevel( option.AutoColor_MonoColorDetectLevel );
			elravoOption.SetAutoColorMonoGrayDetectLevel( option.AutoColor_MonoGrayDetectLevel );
			elravoOption.SetColorProfile( option.ColorProfile );

			return elravoOption.Build();
		}

	}
}
