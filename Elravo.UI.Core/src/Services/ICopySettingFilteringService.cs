using System.Collections.Generic;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Copy setting filter service interface
    /// </summary>
    public interface ICopySettingFilteringService
    {
        /// <summary>
        /// Get copy color mode list for filtering
        /// </summary>
        /// <param name="capability">core copy capability</param>
        /// <returns>color mode list that for filtering</returns>
        List<CopyColorMode> GetColorModeList(CopyCapability capability);

        /// <summary>
        /// Get num copies list 
        /// </summary>
        /// <param name="capability">core copy capability</param>
        /// <returns>num copies list</returns>
        CopyNumCopiesCapability GetNumCopiesList(CopyCapability capability);

        /// <summary>
        /// Get layout list 
        /// </summary>
        /// <param name="capability">core copy capability</param>
        /// <returns>layout list</returns>
        List<CopyLayout> GetLayoutList(CopyCapability capability);

        /// <summary>
        /// Get copy layout list for UI 
        /// </summary>
        /// <param name="capability">core copy capability</param>
        /// <returns>copy layout list</returns>
        List<UICopyLayout> GetUICopyLayoutList(CopyCapability capability);

        /// <summary>
        /// Get enlarge reduce
        /// </summary>
        /// <param name="coreCapability">core copy capability</param>
        /// <returns>copy enlarge reduce setting</returns>
        CopyEnlargeReduceCapability GetEnlargeReduce(CopyCapability coreCapability);

        /// <summary>
        /// Get paper size scale list 
        /// </summary>
        /// <param name="capability">core copy capability</param>
        /// <returns>papersize scale list</returns>
        List<CopyPaperSizeScale> GetPaperSizeScaleList(CopyCapability capability);

        /// <summary>
        /// Get remove background mono list
        /// </summary>
        /// <param name="capability">core copy capability</param>
        /// <returns>remove background mono list</returns>
        List<CopyRemoveBackgroundMono> GetRemoveBackgroundMonoList(CopyCapability capability);

        /// <summary>
        /// Get remove background color list
        /// </summary>
        /// <param name="capability">core copy capability</param>
        /// <returns>remove background color list</returns>
        List<CopyRemoveBackgroundColor> GetRemoveBackgroundColorList(CopyCapability capability);

        /// <summary>
        /// Get density list
        /// </summary>
        /// <param name="capability">core copy capability</param>
        /// <returns>density list</returns>
        List<CopySelection5> GetDensityList(CopyCapability capability);

        /// <summary>
        /// Get quality list
        /// </summary>
        /// <param name="capability">core copy capability</param>
        /// <returns>quality list</returns>
        List<CopyQuality> GetQualityList(CopyCapability capability);

        /// <summary>
        /// Get paper type list
        /// </summary>
        /// <param name="capability">core copy capability</param>
        /// <returns>paper type list</returns>
        List<CopyPaperType> GetPaperTypeList(CopyCapability capability);

        /// <summary>
        /// Get paper size list
        /// </summary>
        /// <param name="capability">core copy capability</param>
        /// <returns>paper size list</returns>
        List<CopyPaperSize> GetPaperSizeList(CopyCapability capability);

        /// <summary>
        /// Get layout orientation list
        /// </summary>
        /// <param name="capability">core copy capability</param>
        /// <returns>layout orientation list</returns>
        List<CopyLayoutOrientation> GetLayoutOrientationList(CopyCapability capability);

        /// <summary>
        /// Get validation group
        /// </summary>
        /// <param name="capability">core copy capability</param>
        /// <returns>validation group</returns>
        CopyValidationGroup GetValidationGroup(CopyCapability capability);
    }
}
