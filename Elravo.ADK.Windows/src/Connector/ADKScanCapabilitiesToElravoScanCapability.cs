/*
 * Turns the kit's scan capability description into one ScanCapability message built through its
 * builder. The constructor keeps a reference to the source, and GetElravoScanCapability then walks
 * that source in a fixed order. Each private helper converts one property. The lazily evaluated
 * helpers are consumed by the foreach loops that feed the builder. Null lists are treated as
 * empty, but a missing optical resolution aborts the whole conversion with an exception. The
 * source object is also serialized and attached as Base64 text next to the converted fields.
 */
using NorvirexAdkCommon = Norvirex.AppDevKit.Common;
using NorvirexAdkScan = Norvirex.AppDevKit.Scan;
using ElravoDescriptorBaseFunc = Elravo.Common.Descriptor.BaseFunc;
using ElravoDescriptorElement = Elravo.Common.Descriptor.Element;
using ElravoErrorUtil = Elravo.Common.Error.ElravoCoreException;
using ElravoErrorCode = Elravo.Common.Error.ElravoCoreErrorCode;

using System;
using System.IO;
using System.Collections.Generic;


using Elravo.ADK.Connector;

namespace Elravo.ADK.Windows.Connector
{
	/// <summary>
	/// Builds one ScanCapability message from the kit's ScanCapabilities held at construction; each
	/// call to GetElravoScanCapability reads the source again, so later changes to it show up in the
	/// next result.
	/// </summary>
	public class ADKScanCapabilitiesToElravoScanCapability
	{
		/// <summary>
		/// Every value the conversion reads comes from this field. It is set once in the
		/// constructor and is never null after that, so the helpers only check its properties.
		/// </summary>
		private NorvirexAdkScan.ScanCapabilities adkScanCapabilities;

		/// <summary>
		/// アプリ開発キットのScanCapabilitiesインスタンスを指定して初期化する。
		/// </summary>
		/// <param name="adkScanCapabilities">ADKスキャン機能</param>
		public ADKScanCapabilitiesToElravoScanCapability( NorvirexAdkScan.ScanCapabilities adkScanCapabilities )
		{
			// Rejecting null here is what lets every later method dereference the field without a
			// check.
			if( adkScanCapabilities == null ) {
				throw new ElravoErrorUtil( "ADKScanCapabilitiesToElravoScanCapability is called with null", ElravoErrorCode.NullArgumentException );
			}
			this.adkScanCapabilities = adkScanCapabilities;
		}

		/// <summary>
		/// 指定したADKスキャン機能をRODEMスキャン機能に変換する。
		/// </summary>
		/// <returns>ScanCapability</returns>
		public ElravoDescriptorBaseFunc.ScanCapability GetElravoScanCapability()
		{
			// If GetOpticalResolution throws further down, this partly filled builder is dropped
			// and no message is returned, even though the document size lists were already added.
			var builder = new ElravoDescriptorBaseFunc.ScanCapability.Builder();

			/// AvailableDocumentSizesFB
			foreach( var doc in GetAvailableDocument( NorvirexAdkScan.ScanPaperSource.FlatBed ) ) {
				builder.AddAvailableDocumentSizesFB( doc );
			}

			/// AvailableDocumentSizesADF
			foreach( var doc in GetAvailableDocument( NorvirexAdkScan.ScanPaperSource.ADF ) ) {
				builder.AddAvailableDocumentSizesADF( doc );
			}

			/// AvailableDocumentSizesAuto
			foreach( var doc in GetAvailableDocument( NorvirexAdkScan.ScanPaperSource.Auto ) ) {
				builder.AddAvailableDocumentSizesAuto( doc );
			}

			/// AvailableDocumentSizesUnknown
			foreach( var doc in GetAvailableDocument( NorvirexAdkScan.ScanPaperSource.Unknown ) ) {
				builder.AddAvailableDocumentSizesUnknown( doc );
			}

			/// MaxCustomDocumentSize
			if( this.adkScanCapabilities.MaxCustomDocumentSize != null ) {
				builder.SetMaxCustomDocumentSize( GetMaxCustomDocumentSize() );
			}

			/// OpticalResolution
			builder.SetOpticalResolution( GetOpticalResolution() );

			/// Resolutions
			foreach( var resolution in GetResolutions() ) {
				builder.AddResolutions( resolution );
			}

			/// ScanColorTypes
			foreach( var type in GetScanColorTypes() ) {
				builder.AddScanColorTypes( type );
			}

			/// DuplexSupport
			builder.SetDuplexSupport( GetDuplexSupport() );

			/// ScanPagesSpecifySupport
			builder.SetScanPagesSpecifySupport( GetScanPagesSpecifySupport() );

			/// ScanDataTransferModes
			foreach( var mode in GetDataTransferModes() ) {
				builder.AddDataTransferModes( mode );
			}

			/// AvailableCheckDocumentPaperSources
			foreach( var source in GetAvailableCheckDocumentPaperSources() ) {
				builder.AddAvailableCheckDocumentPaperSources( source );
			}

			/// SaveFileTypes
			foreach( var type in GetSaveFileTypes() ) {
				builder.AddSaveFileTypes( type );
			}

			/// AdvancedFunctions
			foreach( var function in GetAdvancedFunctions() ) {
				builder.AddAdvancedFunctions( function );
			}


			// add directly serdeserialize the ADK objects. not implementing DTO object for Scanner.

			NorvirexAdkCommon.SerializableObject adkso = this.adkScanCapabilities.GetSerializableObject();
			if( adkso != null ) {
				using( var memory = new MemoryStream() ) {
					adkso.SerializeTo( memory );
					byte[] bytes = memory.ToArray();
					builder.SetSerializableData( Convert.ToBase64String( bytes ) );
				}
			}

			// Build is reached only after every helper above has run without throwing.
			return builder.Build();
		}

		/// <summary>
		/// 開発キットの取得可能な原稿サイズを、Rodemの原稿サイズの取得可能な原稿に変換する
		/// </summary>
		/// <param name="paperSource">用紙措置</param>
		/// <returns>取得可能な原稿サイズ</returns>
		private IEnumerable<ElravoDescriptorElement.DocumentSize> GetAvailableDocument( NorvirexAdkScan.ScanPaperSource paperSource )
		{
			// A paper source with no entry in DocumentSizes contributes nothing. For example, a
			// source that lists sizes only for FlatBed gives empty ADF, Auto and Unknown lists.
			if( !this.adkScanCapabilities.DocumentSizes.ContainsKey( paperSource ) ) {
				yield break;
			}

			foreach( var baseSize in this.adkScanCapabilities.DocumentSizes[paperSource] ) {
				// None entries are dropped, so a list of A4, None and Letter yields just A4 and
				// Letter. All other entries go through DocumentSizeElementConverter in their
				// stored order.
				if( baseSize == NorvirexAdkCommon.DocumentSize.None ) {
					continue;
				}

				yield return DocumentSizeElementConverter.Convert( baseSize );
			}

			yield break;
		}

		/// <summary>
		/// 原稿の最大カスタムサイズを取得
		/// </summary>
		/// <returns>原稿の最大カスタムサイズ</returns>
		private ElravoDescriptorElement.RectSize GetMaxCustomDocumentSize()
		{
			// This returns null when MaxCustomDocumentSize is missing, and the caller avoids
			// calling it in that case. Width and height are copied as they stand; only the unit
			// goes through UnitElementConverter.
			ElravoDescriptorElement.RectSize rect = null;
			if( this.adkScanCapabilities.MaxCustomDocumentSize != null ) {
				var builder = ElravoDescriptorElement.RectSize.CreateBuilder();
				builder.SetWidth( this.adkScanCapabilities.MaxCustomDocumentSize.Width );
				builder.SetHeight( this.adkScanCapabilities.MaxCustomDocumentSize.Height );
				builder.SetUnit( UnitElementConverter.Convert( this.adkScanCapabilities.MaxCustomDocumentSize.Unit ) );
				rect = builder.Build();
			}
			return rect;
		}

		/// <summary>
		/// 光学解像度を取得する。
		/// </summary>
		/// <returns>光学解像度</returns>
		private ElravoDescriptorElement.Resolution GetOpticalResolution()
		{
			var res = ElravoDescriptorElement.Resolution.CreateBuilder();
			// Unlike the list helpers, this does not treat a missing optical resolution as empty.
			// It throws with error code Unexpected, which ends GetElravoScanCapability.
			if( this.adkScanCapabilities.OpticalResolution != null ) {
				// nullのときデフォルト値の0になるので必ずチェックすること
				res.SetXdpi( this.adkScanCapabilities.OpticalResolution.XDpi );
				res.SetYdpi( this.adkScanCapabilities.OpticalResolution.YDpi );
			} else {
				// エラー番号: 131096 メッセージ: ScanCapabilities.OpticalResolution is null.
				throw new ElravoErrorUtil( "ScanCapabilities.OpticalResolution is null.", ElravoErrorCode.Unexpected );
			}

			return res.Build();
		}

		/// <summary>
		/// 取得可能な解像度を取得する。
		/// </summary>
		/// <returns>取得可能な解像度</returns>
		private IEnumerable<ElravoDescriptorElement.Resolution> GetResolutions()
		{
			// A null Resolutions list yields no entries. Each entry that is present is copied
			// field by field into a new Resolution message, with no filtering or deduplication.
			if( this.adkScanCapabilities.Resolutions == null ) {
				yield break;
			}

			foreach( var resolution in this.adkScanCapabilities.Resolutions ) {
				var res = ElravoDescriptorElement.Resolution.CreateBuilder();
				res.SetXdpi( resolution.XDpi );
				res.SetYdpi( resolution.YDpi );

				yield return res.Build();
			}

			yield break;
		}

		/// <summary>
		/// 取得可能なスキャン色を取得する。
		/// </summary>
		/// <returns>取得可能なスキャン色</returns>
		private IEnumerable<ElravoDescriptorElement.ScanColorType> GetScanColorTypes()
		{
			// A null Colors list gives an empty sequence. Otherwise each value goes through its
			// element converter in source order; the transfer mode, paper source, file type and
			// advanced function helpers below work the same way.
			if( this.adkScanCapabilities.Colors == null ) {
				yield break;
			}

			foreach( var color in this.adkScanCapabilities.Colors ) {
				yield return ScanColorTypeElementConverter.Convert( color );
			}
			yield break;
		}

		/// <summary>
		/// 両面スキャンがサポートされているかを取得する。
		/// </summary>
		/// <returns>両面スキャンがサポートされているかを</returns>
		private bool GetDuplexSupport()
		{
			// The two support flags are copied as they stand, with no conversion.
			return this.adkScanCapabilities.DuplexSupport;
		}

		/// <summary>
		/// ページ数指定スキャンがサポートされているかを取得する。
		/// </summary>
		/// <returns>ページ数指定スキャンがサポートされているかを</returns>
		private bool GetScanPagesSpecifySupport()
		{
			return this.adkScanCapabilities.ScanPagesSpecifySupport;
		}

		/// <summary>
		/// 取得可能なスキャンデータ転送形状を取得する。
		/// </summary>
		/// <returns>スキャンデータ転送形状</returns>
		private IEnumerable<ElravoDescriptorElement.ScanDataTransferMode> GetDataTransferModes()
		{
			if( this.adkScanCapabilities.DataTransferModes == null ) {
				yield break;
			}

			foreach( var mode in this.adkScanCapabilities.DataTransferModes ) {
				yield return ScanDataTransferModeElementConverter.Convert( mode );
			}
			yield break;
		}

		/// <summary>
		/// 取得可能な原稿チェック時の給紙先を取得する。
		/// </summary>
		/// <returns>原稿チェック時の給紙先</returns>
		private IEnumerable<ElravoDescriptorElement.ScanPaperSource> GetAvailableCheckDocumentPaperSources()
		{
			if( this.adkScanCapabilities.AvailableCheckDocumentPaperSources == null ) {
				yield break;
			}

			foreach( var source in this.adkScanCapabilities.AvailableCheckDocumentPaperSources ) {
				yield return ScanPaperSourceElementConverter.Convert( source );
			}
			yield break;
		}

		/// <summary>
		/// 取得可能なScan ファイル形式を取得する。
		/// </summary>
		/// <returns>Scan ファイル形式</returns>
		private IEnumerable<ElravoDescriptorElement.FileType> GetSaveFileTypes()
		{
			if( this.adkScanCapabilities.SaveFileTypes == null ) {
				yield break;
			}

			foreach( var type in this.adkScanCapabilities.SaveFileTypes ) {
				yield return FileTypeElementConverter.Convert( type );
			}
			yield break;
		}

		/// <summary>
		/// サポートしている独自機能の一覧を取得する。
		/// </summary>
		/// <returns>サポートしている独自機能の一覧</returns>
		private IEnumerable<ElravoDescriptorElement.ScanAdvancedFunction> GetAdvancedFunctions()
		{
			if( this.adkScanCapabilities.AdvancedFunctions == null ) {
				yield break;
			}

			foreach( var function in this.adkScanCapabilities.AdvancedFunctions ) {
				yield return ScanAdvancedFunctionElementConverter.Convert( function );
			}
			yield break;
		}
	}
}
