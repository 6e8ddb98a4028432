/*
 * Holds the copy options a UI can offer, each one filtered from a core CopyCapability.
 * CreateUICopyCapability resolves an ICopySettingFilteringService from the Mvx container, calls
 * one getter per option and passes every result into the constructor. Builder is a second route
 * that passes whatever properties were set. The properties have private setters, so each value is
 * fixed once the object is built, though the lists themselves can still be changed.
 */
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.Services;
using System;
using System.Collections.Generic;
using MvvmCross.Platform;

namespace Elravo.UI.Core.ValueObjects
{
    public class UICopyCapability
    {
        public List<CopyColorMode> ColorModeList { get; private set; }
        public CopyNumCopiesCapability NumCopiesList { get; private set; }
        public CopyEnlargeReduceCapability EnlargeReduce { get; private set; }
        public List<CopyPaperSizeScale> PaperSizeScaleList { get; private set; }
        public List<CopySelection5> DensityList { get; private set; }
        public List<CopyPaperSize> PaperSizeList { get; private set; }
        public List<CopyLayout> LayoutList { get; private set; }
        public List<CopyQuality> QualityList { get; private set; }
        public List<CopyPaperType> PaperTypeList { get; private set; }
        public List<CopyRemoveBackgroundColor> RemoveBackgroundColorList { get; private set; }
        public List<CopyRemoveBackgroundMono> RemoveBackgroundMonoList { get; private set; }
        public List<CopyLayoutOrientation> LayoutOrientationsList { get; private set; }
        public List<UICopyLayout> UICopyLayoutsList { get; private set; }
        public CopyValidationGroup ValidationGroupList { get; private set; }

        /// <summary>
        /// Parameters are matched by position and do not follow the property order: the validation
        /// group comes first, and uiCopyLayoutsList comes between layoutList and qualityList, so
        /// every caller must keep this sequence.
        /// </summary>
        public UICopyCapability(CopyValidationGroup validationGroupList,
            List<CopyColorMode> colorModeList,
            CopyNumCopiesCapability numCopiesList,
            CopyEnlargeReduceCapability enlargeReduce,
            List<CopyPaperSizeScale> paperSizeScaleList,
            List<CopySelection5> densityList,
            List<CopyPaperSize> paperSizeList,
            List<CopyLayout> layoutList,
            List<UICopyLayout> uiCopyLayoutsList,
            List<CopyQuality> qualityList,
            List<CopyPaperType> paperTypeList,
            List<CopyRemoveBackgroundColor> removeBackgroundColorList,
            List<CopyRemoveBackgroundMono> removeBackgroundMonoList,
            List<CopyLayoutOrientation> layoutOrientationsList)

        {
            // A null list becomes a new empty list, so consumers can enumerate every list property
            // without a null check, and each such list is a separate instance.
            ColorModeList = colorModeList ?? new List<CopyColorMode>();
            // Unlike the lists, the copies capability, the enlarge/reduce capability and the
            // validation group are stored as given and stay null when passed null, as happens with
            // an unset Builder property.
            NumCopiesList = numCopiesList;
            EnlargeReduce = enlargeReduce;
            PaperSizeScaleList = paperSizeScaleList ?? new List<CopyPaperSizeScale>();
            DensityList = densityList ?? new List<CopySelection5>();
            PaperSizeList = paperSizeList ?? new List<CopyPaperSize>();
            LayoutList = layoutList ?? new List<CopyLayout>();
            UICopyLayoutsList = uiCopyLayoutsList ?? new List<UICopyLayout>();
            QualityList = qualityList ?? new List<CopyQuality>();
            PaperTypeList = paperTypeList ?? new List<CopyPaperType>();
            RemoveBackgroundColorList = removeBackgroundColorList ?? new List<CopyRemoveBackgroundColor>();
            RemoveBackgroundMonoList = removeBackgroundMonoList ?? new List<CopyRemoveBackgroundMono>();
            LayoutOrientationsList = layoutOrientationsList ?? new List<CopyLayoutOrientation>();
            ValidationGroupList = validationGroupList;
        }


        /// <summary>
        /// Throws ArgumentNullException on a null capability before touching the container.
        /// Mvx.Resolve needs ICopySettingFilteringService to be registered, so this must run after
        /// the container is set up.
        /// </summary>
        public static UICopyCapability CreateUICopyCapability(CopyCapability coreCapability)
        {
            if (coreCapability == null)
            {
                throw new ArgumentNullException();
            }
            Mvx.Resolve<ILocalizeService>();
            var copySettingFilteringService = Mvx.Resolve<ICopySettingFilteringService>();

            // The arguments follow the constructor's parameter order, so the validation group is
            // first and the UI layout list follows the plain layout list.
            return new UICopyCapability(copySettingFilteringService.GetValidationGroup(coreCapability),
                copySettingFilteringService.GetColorModeList(coreCapability),
                copySettingFilteringService.GetNumCopiesList(coreCapability),
                copySettingFilteringService.GetEnlargeReduce(coreCapability),
                copySettingFilteringService.GetPaperSizeScaleList(coreCapability),
                copySettingFilteringService.GetDensityList(coreCapability),
                copySettingFilteringService.GetPaperSizeList(coreCapability),
                copySettingFilteringService.GetLayoutList(coreCapability),
                copySettingFilteringService.GetUICopyLayoutList(coreCapability),
                copySettingFilteringService.GetQualityList(coreCapability),
                copySettingFilteringService.GetPaperTypeList(coreCapability),
                copySettingFilteringService.GetRemoveBackgroundColorList(coreCapability),
                copySettingFilteringService.GetRemoveBackgroundMonoList(coreCapability),
                copySettingFilteringService.GetLayoutOrientationList(coreCapability));
        }

        /// <summary>
        /// Every property starts out null, and Build forwards whatever has been set. The
        /// constructor then turns null lists into empty ones but leaves the three non-list values
        /// null. Each Build call creates a new instance that shares the builder's list references.
        /// </summary>
        public class Builder
        {
            public CopyValidationGroup ValidationGroupList { get; set; }
            public List<CopyColorMode> ColorModeList { get; set; }
            public CopyNumCopiesCapability NumCopiesList { get; set; }
            public CopyEnlargeReduceCapability enlargeReduce { get; set; }
            
            public List<CopyPaperSizeScale> PaperSizeScaleList { get; set; }
            public List<CopySelection5> DensityList { get; set; }
            public List<CopyPaperSize> PaperSizeList { get; set; }
            public List<CopyLayout> LayoutList { get; set; }
            public List<UICopyLayout> UICopyLayoutsList { get; set; }
            public List<CopyQuality> QualityList { get; set; }
            public List<CopyPaperType> PaperTypeList { get; set; }
            public List<CopyRemoveBackgroundColor> RemoveBackgroundColorList { get; set; }
            public List<CopyRemoveBackgroundMono> RemoveBackgroundMonoList { get; set; }
            public List<CopyLayoutOrientation> LayoutOrientationsList { get; set; }


            public Builder() { }

            public UICopyCapability Build()
            {
                return
                    new UICopyCapability(
                        ValidationGroupList,
                        ColorModeList,
                        NumCopiesList,
                        enlargeReduce,
                        PaperSizeScaleList,
                        DensityList,
                        PaperSizeList,
                        LayoutList,
                        UICopyLayoutsList,
                        QualityList,
                        PaperTypeList,
                        RemoveBackgroundColorList,
                        RemoveBackgroundMonoList,
                        LayoutOrientationsList);
            }

        }


    }
}
