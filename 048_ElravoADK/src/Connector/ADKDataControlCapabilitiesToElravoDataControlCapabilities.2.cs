/*
 * Builds an Elravo DataControlCapability from a kit DataControlCapabilities, which the constructor
 * refuses when null. Support functions and fax image output types are converted item by item
 * through lazy generators, so the kit lists are read only while the build loops run. Two fixed
 * output types are appended after whatever the kit reports, and the auto-dial prefix mode and
 * number are copied last, with a null number becoming an empty string.
 */
using System.Collections.Generic;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;

namespace Elravo.ADK.Connector
{
    // ADK の DataControlCapability を Elravo の DataControlCapability へと変換するクラス
    public class ADKDataControlCapabilitiesToElravoDataControlCapabilities
    {
        // 変換対象オブジェクト
        private readonly Norvirex.AppDevKit.DataControl.DataControlCapabilities adkDataControlCapabilities;

        public ADKDataControlCapabilitiesToElravoDataControlCapabilities(
            Norvirex.AppDevKit.DataControl.DataControlCapabilities dataControlCapabilities)
        {
            // null チェック
            if (dataControlCapabilities == null)
            {
                throw new ElravoCoreException("ADKDataControlCapabilitiesToElravoDataControlCapabilities is called with null", ElravoCoreErrorCode.DataControlNullArgument);
            }

            this.adkDataControlCapabilities = dataControlCapabilities;
        }

        public DataControlCapability GetElravoDataControlCapability()
        {
            var elravoDataControlCapability = DataControlCapability.CreateBuilder();

            // データ管理サポート機能の変換
            foreach (var function in this.GetDataControlFunctions())
            {
                elravoDataControlCapability.AddSupportFunctions(function);
            }

            // FaxImage出力対応TypeはADKで提供される対応形式と現状対応形式を追加
            foreach (FileType fileType in this.GetDataControlSupportFileTypes())
            {
                elravoDataControlCapability.AddFaxImageOutputTypes(fileType);
            }
            // These two types are added even when the kit list is empty, so the result always
            // holds at least them, and nothing here drops a second copy if the kit already
            // reported one.
            elravoDataControlCapability.AddFaxImageOutputTypes(FileType.FileTypeThumbnailJpeg);
            elravoDataControlCapability.AddFaxImageOutputTypes(FileType.FileTypeRepure);

            // DeviceAutoPrefix の変換
            elravoDataControlCapability.SetDeviceAutoDialPrefixMode(this.GetDeviceAutoDialPrefixMode());
            elravoDataControlCapability.SetDeviceAutoDialPrefixNumber(this.adkDataControlCapabilities.DeviceAutoDialPrefixNumber ?? "");
            
            return elravoDataControlCapability.Build();
        }

        /// <summary>
        /// Converted lazily. The kit's list is read only when the loop in
        /// GetElravoDataControlCapability enumerates it, and a null list throws at that point.
        /// </summary>
        private IEnumerable<FileType> GetDataControlSupportFileTypes()
        {
            foreach (var adkSupportFileType in this.adkDataControlCapabilities.FaxImageOutputTypes)
            {
                yield return FileTypeElementConverter.Convert(adkSupportFileType);
            }
        }

        /// <summary>
        /// Lazy like the file-type getter: the kit's SupportFunctions list is read during the first
        /// loop, and each item passes through DataControlFunctionConverter in kit order.
        /// </summary>
        private IEnumerable<DataControlFunction> GetDataControlFunctions()
        {
            foreach (var adkDataControlFunction in this.adkDataControlCapabilities.SupportFunctions)
            {
                yield return DataControlFunctionConverter.Convert(adkDataControlFunction);
            }
        }

        /// <summary>
        /// Unlike the lists, this conversion runs eagerly, in the single call from the builder
        /// setter.
        /// </summary>
        private DeviceAutoDialPrefixMode GetDeviceAutoDialPrefixMode()
        {
            return DeviceAutoDialPrefixModeElementConverter.Convert(this.adkDataControlCapabilities.DeviceAutoDialPrefixMode);
        }
    }
}
