/*
 * Builds an Elravo FaxTxCapability from a kit FaxTxCapabilities, which the constructor refuses
 * when null. Five list properties (document sizes, resolutions, scalings, sendable content types
 * and dial prefix modes) each pass through a lazy generator and an element converter, and their
 * items are added one at a time in kit order. Scalar limits are copied directly, a null auto-dial
 * prefix number becomes an empty string, and the pause and flash symbols are set only when
 * present.
 */
using System.Collections.Generic;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;

namespace Elravo.ADK.Connector
{
	// ADK の FaxTxCapability を Elravo の FaxTxCapability へと変換するクラス
	public class ADKFaxTxCapabilitiesToElravoFaxTxCapability
	{
		// 変換対象オブジェクト
		private readonly Norvirex.AppDevKit.FaxTx.FaxTxCapabilities adkFaxTxCapabilities;

		//---------- constructor ----------
		public ADKFaxTxCapabilitiesToElravoFaxTxCapability(Norvirex.AppDevKit.FaxTx.FaxTxCapabilities faxTxCapabilities)
		{
			// null チェック
			if(faxTxCapabilities == null){
				throw new ElravoCoreException ("ADKFaxTxCapabilitiesToElravoFaxTxCapability is called with null", ElravoCoreErrorCode.FaxTxNullArgument);
			}

			this.adkFaxTxCapabilities = faxTxCapabilities;
		}

		//---------- public method ----------
		public FaxTxCapability GetElravoFaxTxCapability()
		{
			// The lists are converted in a fixed order, and because the generators are lazy, a
			// null kit list throws at its own loop after earlier lists have already been added to
			// this builder.
			var elravoFaxTxCapabilityBuilder = FaxTxCapability.CreateBuilder ();

			// 原稿サイズの変換
			foreach(var documentSize in this.GetDocumentSizes()){
				elravoFaxTxCapabilityBuilder.AddDocumentSizes (documentSize);
			}

			// 解像度の変換
			foreach (var faxTxResolution in this.GetFaxTxResolutions()) {
				elravoFaxTxCapabilityBuilder.AddResolutions (faxTxResolution);
			}

			// スケーリングタイプの変換
			foreach (var faxTxPageScaling in this.GetFaxTxPageScalings()) {
				elravoFaxTxCapabilityBuilder.AddScalingTypes (faxTxPageScaling);
			}

			// Fax送信可能ファイルタイプの変換
			foreach (var fileType in this.GetFaxSendableFileTypes()) {
				elravoFaxTxCapabilityBuilder.AddFaxSendableFileTypes (fileType);
			}

			// Dialプレフィックスの変換
			foreach (var faxTxDialPrefixMode in this.GetDialPrefixModes()) {
				elravoFaxTxCapabilityBuilder.AddDialPrefixModes (faxTxDialPrefixMode);
			}

			// DeviceAutoPrefix の変換
			elravoFaxTxCapabilityBuilder.SetDeviceAutoDialPrefixMode (this.GetDeviceAutoDialPrefixMode ());
			elravoFaxTxCapabilityBuilder.SetDeviceAutoDialPrefixNumber (this.adkFaxTxCapabilities.DeviceAutoDialPrefixNumber ?? "");

			// 最大アドレス数の変換
			elravoFaxTxCapabilityBuilder.SetMaxAddressesCount (this.adkFaxTxCapabilities.MaxAddressesCount);

			// 最大アドレス長の変換
			elravoFaxTxCapabilityBuilder.SetMaxAddressLength (this.adkFaxTxCapabilities.MaxAddressLength);

			// ダイヤルの一時停止記号の変換
			if (this.adkFaxTxCapabilities.DevicePauseSymbol != null) {
				// When the kit reports no pause symbol the setter is skipped, leaving whatever the
				// builder holds by default, and the flash symbol below is handled the same way.
				elravoFaxTxCapabilityBuilder.SetDevicePauseSymbol (this.adkFaxTxCapabilities.DevicePauseSymbol);
			}

			// ダイヤルのフラッシュ記号の変換
			if (this.adkFaxTxCapabilities.DeviceFlashSymbol != null) {
				elravoFaxTxCapabilityBuilder.SetDeviceFlashSymbol (this.adkFaxTxCapabilities.DeviceFlashSymbol);
			}

			return elravoFaxTxCapabilityBuilder.Build ();
		}

		/// <summary>
		/// Converted lazily. The kit's list is read when GetElravoFaxTxCapability enumerates it, and
		/// a null list throws at that point. The getters below behave the same way.
		/// </summary>
		private IEnumerable<DocumentSize> GetDocumentSizes(){
			foreach (var adkDocumentSize in this.adkFaxTxCapabilities.DocumentSizes)
			{
				yield return DocumentSizeElementConverter.Convert (adkDocumentSize);
			}
		}

		private IEnumerable<FaxTxResolution> GetFaxTxResolutions(){
			foreach (var adkResolution in this.adkFaxTxCapabilities.Resolutions)
			{
				yield return FaxTxResolutionElementConverter.Convert(adkResolution);
			}
		}

		private IEnumerable<FaxTxPageScaling> GetFaxTxPageScalings(){
			foreach (var adkPageScaling in this.adkFaxTxCapabilities.PageScalings)
			{
				yield return FaxTxPageScalingElementConverter.Convert(adkPageScaling);
			}
		}

		private IEnumerable<FileType> GetFaxSendableFileTypes(){
			// Sendable content types use the same FileTypeElementConverter as the data-control
			// output types, so both capabilities share one file-type mapping.
			foreach (var adkSendableContentTypes in this.adkFaxTxCapabilities.SendableContentTypes)
			{
				yield return FileTypeElementConverter.Convert (adkSendableContentTypes);
			}
		}

		private IEnumerable<FaxTxDialPrefixMode> GetDialPrefixModes(){
			foreach (var adkDialPrefixMode in this.adkFaxTxCapabilities.DialPrefixModes)
			{
				// Each kit dial prefix mode is mapped by FaxTxDialPrefixModeElementConverter,
				// while the device auto mode below is a single value that uses a different
				// converter.
				yield return FaxTxDialPrefixModeElementConverter.Convert(adkDialPrefixMode);
			}
		}

		private DeviceAutoDialPrefixMode GetDeviceAutoDialPrefixMode(){
			return DeviceAutoDialPrefixModeElementConverter.Convert (this.adkFaxTxCapabilities.DeviceAutoDialPrefixMode);
		}
	}
}
