/*
 * Records one scan result: the list of produced images and the time of the scan. The nested
 * ScanImageInfo carries per-image metadata, and its equality and hash depend only on FilePath and
 * Angle.
 */
using System.Collections.Generic;
using System;
using Elravo.Common.Descriptor.Device;

namespace Elravo.UI.Core.ValueObjects
{
    public class ScannedData
    {
        /// <summary>
        /// スキャン後に出来た画像一覧
        /// </summary>
        public List<ScanImageInfo> ScanImgaeInfoList { get; private set; }
        /// <summary>
        /// スキャンした時間
        /// </summary>
        public DateTime Time { get; private set; }
        public ScannedData(List<ScanImageInfo> scanImgaeInfoList, DateTime time)
        {
            // The list reference is stored as given, not copied, so later changes made through the
            // caller's list show up here. Null is accepted.
            ScanImgaeInfoList = scanImgaeInfoList;
            Time = time;
        }

        /// <summary>
        /// スキャンした画像に紐づく情報
        /// </summary>
        public class ScanImageInfo
        {
            /// <summary>
            /// ファイルまでのパス
            /// </summary>
            public string FilePath { get; private set; }
            /// <summary>
            /// 画像が回転している角度
            /// </summary>
            public int Angle { get; private set; }
            /// <summary>
            /// 白紙ページかどうか
            /// </summary>
            public bool IsBlankPage { get; }
            /// <summary>
            /// 両面スキャンされたかどうか
            /// </summary>
            public bool IsScannedDuplex { get; }
            /// <summary>
            /// スキャンされたデバイスの情報
            /// </summary>
            public DeviceInfoCapability ScannedDeviceInfo { get; }
            /// <summary>
            /// 画像の色深度
            /// </summary>
            public int ColorDepth { get; }
            /// <summary>
            /// １ページ分スキャンされたかどうか
            /// </summary>
            public bool IsScanned1To2 { get; }
            /// <summary>
            /// バーコードが使用可能なデバイスでスキャンされたかどうか
            /// </summary>
            public bool IsScannedWithBarcodeUtilitySupportedDevice { get; }
            /// <summary>
            /// Only path and angle are required. The optional values default to false, a null
            /// device, and a colour depth of 24.
            /// </summary>
            public ScanImageInfo(string path, int angle, bool isBlankPage = false, bool isScannedDuplex = false, bool isScannedWithBarcodeUtilitySupportedDevice = false, DeviceInfoCapability scannedDeviceInfo = null, int colorDepth = 24, bool isScanned1To2 = false)
            {
                FilePath = path;
                Angle = angle;
                IsBlankPage = isBlankPage;
                IsScannedDuplex = isScannedDuplex;
                IsScannedWithBarcodeUtilitySupportedDevice = isScannedWithBarcodeUtilitySupportedDevice;
                ScannedDeviceInfo = scannedDeviceInfo;
                ColorDepth = colorDepth;
                IsScanned1To2 = isScanned1To2;
            }

            /// <summary>
            /// All flags, the device info and the colour depth are ignored, so two entries with the
            /// same path and angle are equal even if IsBlankPage differs.
            /// </summary>
            public override bool Equals(object obj)
            {
                ScanImageInfo comp = obj as ScanImageInfo;
                if (comp == null)
                {
                    return false;
                }
                // Comparison is case-sensitive and ordinal-free culture rules do not apply; a null
                // FilePath on the compared object throws NullReferenceException.
                if (!comp.FilePath.Equals(this.FilePath))
                {
                    return false;
                }
                if (!comp.Angle.Equals(this.Angle))
                {
                    return false;
                }
                return true;
            }

            public override int GetHashCode()
            {
                // Uses the same two fields as Equals, so equal objects hash alike. An int's hash
                // is its own value, so with Angle 0 the result equals the FilePath hash; a null
                // FilePath throws.
                return Angle.GetHashCode() ^ FilePath.GetHashCode();
            }

        }
    }
}
