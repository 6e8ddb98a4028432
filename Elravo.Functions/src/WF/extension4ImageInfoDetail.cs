/*
 * Reads the image-info detail JSON stored in an ImageInfo's additional info under the
 * IMAGEINFODETAIL key name and parses it, returning null on any exception.
 */
using Elravo.Functions.WF;

namespace Elravo.Functions.WF
{
    public static class extension4ImageInfoDetail
    {
        public static ImageInfoDetail GetImageInfoDetail(this ImageInfo imageInfo)
        {
            try
            {
            	return ImageInfoDetail.DeserializeFromJson(imageInfo.AddtionalInfo[AdditionalInfoType.IMAGEINFODETAIL.ToString()]);
            }
            catch
            {
                return null;
            }
        }
    }
}
