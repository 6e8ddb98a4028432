/*
 * Extension methods that keep one BarcodeInfo on an ImageInfo by serializing it to JSON with
 * JsonHelper and storing the string in the image's AddtionalInfo map, keyed by the name of
 * AdditionalInfoType.BARCODERESULT. Both SetBarcodeInfo overloads write to that key and
 * GetBarcodeInfo reads it back, so a value stored by either overload can be read back as a
 * BarcodeInfo.
 */
namespace Elravo.Functions.WF
{
    public static class Extention4Barcode
    {
        /// <summary>
        /// 扫描文件上设置二维码信息
        /// </summary>
        /// <param name="type">二维码类型</param>
        /// <param name="top">扫描文件上Y轴方向最高点位置</param>
        /// <param name="bottom">扫描文件上Y轴方向最低点位置</param>
        /// <param name="left">扫描文件上X轴方向最左点位置</param>
        /// <param name="right">扫描文件上X轴方向最右点位置</param>
        /// <param name="barcodeData">二维码的值（数据）</param>
        public static void SetBarcodeInfo(this Elravo.Functions.WF.ImageInfo imageInfo, BarcodeInfo.BarcodeType type, int top, int bottom, int left, int right, string barcodeData)
        {
            // The six values are packed into a BarcodeInfo first, so both overloads store the same
            // JSON shape.
            BarcodeInfo info = new BarcodeInfo(type, top, bottom, left, right, barcodeData);
            imageInfo.AddtionalInfo.Add(AdditionalInfoType.BARCODERESULT.ToString(), JsonHelper.Serialize(info));
        }

        public static void SetBarcodeInfo(this Elravo.Functions.WF.ImageInfo imageInfo, BarcodeInfo info)
        {
            imageInfo.AddtionalInfo.Add(AdditionalInfoType.BARCODERESULT.ToString(), JsonHelper.Serialize(info));
        }
        /// <summary>
        /// 获取文件上扫描到的二维码信息
        /// </summary>
        public static BarcodeInfo GetBarcodeInfo(this Elravo.Functions.WF.ImageInfo imageInfo)
        {
            // When no barcode entry exists, null is returned, so callers must check the result
            // before use.
            if (imageInfo.AddtionalInfo.ContainsKey(AdditionalInfoType.BARCODERESULT.ToString()))
            {
                string jsonstring = imageInfo.AddtionalInfo[AdditionalInfoType.BARCODERESULT.ToString()];
                return JsonHelper.Deserialize<BarcodeInfo>(jsonstring);
            }
            else
                return null;
        }
    }
}
