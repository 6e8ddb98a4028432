/*
 * Turns a copy capability descriptor into the option lists and sub-capabilities that the copy
 * settings UI offers. Most methods copy one capability's ItemsList into a new List, so callers can
 * add, remove or reorder entries without touching the descriptor's list. The element objects
 * themselves stay shared. GetUICopyLayoutList pairs every layout with every orientation and then
 * drops the pairs named by the validation group. The class holds no fields, so its methods can be
 * called in any order and on any capability.
 */
using System.Collections.Generic;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.ValueObjects;
using System.Linq;

namespace Elravo.UI.Core.Services
{
    public class CopySettingFilteringService : ICopySettingFilteringService
    {
        public List<CopyColorMode> GetColorModeList(CopyCapability capability)
        {
            // A null capability throws NullReferenceException. A null ItemsList makes the List
            // constructor throw ArgumentNullException, and the same holds for each copying method
            // below.
            return new List<CopyColorMode>(capability.ColorModeCapability.ItemsList);
        }

        /// <summary>
        /// Unlike its siblings, this returns the descriptor's own capability object rather than a
        /// list copy.
        /// </summary>
        public CopyNumCopiesCapability GetNumCopiesList(CopyCapability capability)
        {
            return capability.NumCopiesCapability;
        }

        public CopyEnlargeReduceCapability GetEnlargeReduce(CopyCapability capability)
        {
            // Builds a new capability object carrying over only these three sub-capabilities, so
            // the caller does not receive the descriptor's own instance.
            Elravo.Common.Descriptor.BaseFunc.CopyEnlargeReduceCapability.Builder capaBuilder = new CopyEnlargeReduceCapability.Builder();
            capaBuilder.RatioCapability = capability.EnlargeReduceCapability.RatioCapability;
            capaBuilder.FitToPageCapability = capability.EnlargeReduceCapability.FitToPageCapability;
            capaBuilder.PaperSizeScaleCapability = capability.EnlargeReduceCapability.PaperSizeScaleCapability;

            return capaBuilder.Build();
        }

        public List<Elravo.Common.Descriptor.Element.CopyPaperSizeScale> GetPaperSizeScaleList(CopyCapability capability)
        {
            return new List<Common.Descriptor.Element.CopyPaperSizeScale>(capability.EnlargeReduceCapability.PaperSizeScaleCapability.ItemsList);
        }

        public List<Elravo.Common.Descriptor.Element.CopyRemoveBackgroundMono> GetRemoveBackgroundMonoList(CopyCapability capability)
        {
            return new List<Common.Descriptor.Element.CopyRemoveBackgroundMono>(capability.RemoveBackgroundMonoCapability.ItemsList);
        }

        public List<Elravo.Common.Descriptor.Element.CopyRemoveBackgroundColor> GetRemoveBackgroundColorList(CopyCapability capability)
        {
            return new List<Common.Descriptor.Element.CopyRemoveBackgroundColor>(capability.RemoveBackgroundColorCapability.ItemsList);
        }

        public List<Elravo.Common.Descriptor.Element.CopySelection5> GetDensityList(CopyCapability capability)
        {
            return new List<Common.Descriptor.Element.CopySelection5>(capability.DensityCapability.ItemsList);
        }

        public List<Elravo.Common.Descriptor.Element.CopyQuality> GetQualityList(CopyCapability capability)
        {
            return new List<Common.Descriptor.Element.CopyQuality>(capability.CopyQualityCapability.ItemsList);
        }

        public List<Elravo.Common.Descriptor.Element.CopyPaperType> GetPaperTypeList(CopyCapability capability)
        {
            return new List<Common.Descriptor.Element.CopyPaperType>(capability.PaperTypeCapability.ItemsList);
        }

        public List<Elravo.Common.Descriptor.Element.CopyPaperSize> GetPaperSizeList(CopyCapability capability)
        {
            return new List<Common.Descriptor.Element.CopyPaperSize>(capability.PaperSizeCapability.ItemsList);
        }

        public List<CopyLayoutOrientation> GetLayoutOrientationList(CopyCapability capability)
        {
            return new List<Common.Descriptor.Element.CopyLayoutOrientation>
            (capability.LayoutOrientationCapability.ItemsList);
        }

        public List<Elravo.Common.Descriptor.Element.CopyLayout> GetLayoutList(CopyCapability capability)
        {

            return new List<Common.Descriptor.Element.CopyLayout>(capability.LayoutCapability.ItemsList);
        }

        public List<UICopyLayout> GetUICopyLayoutList(CopyCapability capability)
        {
            CopyLayoutCapability layout = capability.LayoutCapability;
            CopyLayoutOrientationCapability orientation = capability.LayoutOrientationCapability;

            // Copies are taken so the nested loops below iterate fixed snapshots.
            List<CopyLayout> layoutList = new List<CopyLayout>(layout.ItemsList);
            List<CopyLayoutOrientation> orientationList = new List<CopyLayoutOrientation>(orientation.ItemsList);

            List<UICopyLayout> uiCopyLayoutList = new List<UICopyLayout>();

            // Builds the cross product in layout-major order. For example, 2 layouts and 3
            // orientations give 6 pairs: each layout's 3 orientations appear together.
            foreach (var l in layoutList)
            {
                foreach (var o in orientationList)
                {
                    uiCopyLayoutList.Add(new UICopyLayout(l, o));
                }
            }

            // The validation group names layouts and orientations whose combinations are excluded.
            // Every listed layout is paired with every listed orientation, not matched one to one
            // by position.
            IList<CopyLayout> nonValidationLayout = capability.ValidationGroup.LayoutAndLayoutOrientationValidation.ItemsLayoutList;
            IList<CopyLayoutOrientation> nonValidationOrientation = capability.ValidationGroup.LayoutAndLayoutOrientationValidation.ItemsLayoutOrientationList;

            List<UICopyLayout> removeUICopyLayoutList = new List<UICopyLayout>();

            foreach (var l in nonValidationLayout)
            {
                foreach (var o in nonValidationOrientation)
                {
                    removeUICopyLayoutList.Add(new UICopyLayout(l, o));
                }
            }

            // Except matches pairs by UICopyLayout's own equality and also removes duplicates from
            // the result. Removal pairs absent from the full set have no effect. For example, with
            // 6 pairs and an exclusion of 1 layout by 2 orientations, 4 pairs remain.
            return uiCopyLayoutList.Except(removeUICopyLayoutList).ToList();        

        }

        /// <summary>
        /// Returns the descriptor's validation group itself, not a copy.
        /// </summary>
        public CopyValidationGroup GetValidationGroup(CopyCapability capability)
        {
            return capability.ValidationGroup;
        }
    }
}
