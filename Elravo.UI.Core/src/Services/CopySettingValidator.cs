/*
 * Turns a stored copy parameter set into a UICopySetting whose options fit a device's
 * UICopyCapability. Each option is checked against what the capability allows, and an unsupported
 * value is replaced either from the default setting or from the capability itself. The
 * three-argument Validate corrects a user setting and falls back to the default. The two-argument
 * Validate corrects the default alone and fills gaps from capability defaults. In both, the
 * enlarge/reduce object is settled before the paper size scale check, because that check reads its
 * PaperSizeScale.
 */
using System;
using System.Linq;
using Elravo.Common.Descriptor;
using Elravo.UI.Core.ValueObjects;
using BaseFunc = Elravo.Common.Descriptor.BaseFunc;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Has no fields, so each Validate call depends only on its arguments.
    /// </summary>
    public class CopySettingValidator
    {
        /// <summary>
        /// Keeps a listed user value. Otherwise it takes the default's value if the capability
        /// lists it, or else the first listed value. When the capability list is empty, the
        /// default's value is copied even though it is not listed. The corrected user copy is
        /// returned.
        /// </summary>
        public UICopySetting Validate(BaseFunc.CopyParam userCopySetting, BaseFunc.CopyParam defaultSetting, UICopyCapability capability)
        {
            var uiCopySetting = new UICopySetting(userCopySetting);
            var uiDefaultSetting = new UICopySetting(defaultSetting);

            /* colorMode */
            if (!capability.ColorModeList.Contains(uiCopySetting.ColorMode))
            {
                // Example: ColorModeList is [A, B], the user has C and the default has D. Neither
                // is listed, so A is taken. If the default were B, the else branch would take B.
                // With an empty list, Count is 0, so the else branch copies the default as it is.
                if(!capability.ColorModeList.Contains(uiDefaultSetting.ColorMode) && capability.ColorModeList.Count > 0)
                {
                    uiCopySetting.ColorMode = capability.ColorModeList[0];
                } else
                {
                    uiCopySetting.ColorMode = uiDefaultSetting.ColorMode;
                }
            }

            /* numCopies */
            if ((Convert.ToInt32(uiCopySetting.NumCopies) < Convert.ToInt32(capability.NumCopiesList.Items.Min))
                || (Convert.ToInt32(uiCopySetting.NumCopies) > Convert.ToInt32(capability.NumCopiesList.Items.Max)))
            {
                // NumCopies is a range, not a list. Values are converted to int and compared with
                // Items.Min and Items.Max, both inclusive. Example: with Min 1 and Max 99, a user
                // value of 0 is out of range. A default of 1 is in range and is taken; a default
                // of 120 is not, so the capability's DefaultValue is used instead.
                if ((Convert.ToInt32(uiDefaultSetting.NumCopies) < Convert.ToInt32(capability.NumCopiesList.Items.Min))
                    || (Convert.ToInt32(uiDefaultSetting.NumCopies) > Convert.ToInt32(capability.NumCopiesList.Items.Max)))
                {
                    // No first-entry fallback exists for this range; the capability's own
                    // DefaultValue stands in.
                    uiCopySetting.NumCopies = capability.NumCopiesList.DefaultValue;
                } else
                {
                    uiCopySetting.NumCopies = uiDefaultSetting.NumCopies;
                }
            }

            /* UICopyLayout */
            if (!capability.UICopyLayoutsList.Contains(uiCopySetting.UICopyLayout))
            {
                if (!capability.UICopyLayoutsList.Contains(uiDefaultSetting.UICopyLayout) && capability.UICopyLayoutsList.Count > 0)
                {
                    uiCopySetting.UICopyLayout = capability.UICopyLayoutsList[0];
                } else
                {
                    uiCopySetting.UICopyLayout = uiDefaultSetting.UICopyLayout;
                }
            }

            /* RemoveBackgroundMono */
            if (!capability.RemoveBackgroundMonoList.Contains(uiCopySetting.RemoveBackgroundMono))
            {
                if (!capability.RemoveBackgroundMonoList.Contains(uiDefaultSetting.RemoveBackgroundMono) && capability.RemoveBackgroundMonoList.Count > 0)
                {
                    uiCopySetting.RemoveBackgroundMono = capability.RemoveBackgroundMonoList[0];
                } else
                {
                    uiCopySetting.RemoveBackgroundMono = uiDefaultSetting.RemoveBackgroundMono;
                }
            }


            /* RemoveBackgroundColor*/
            if (!capability.RemoveBackgroundColorList.Contains(uiCopySetting.RemoveBackgroundColor))
            {
                if (!capability.RemoveBackgroundColorList.Contains(uiDefaultSetting.RemoveBackgroundColor) && capability.RemoveBackgroundColorList.Count > 0)
                {
                    uiCopySetting.RemoveBackgroundColor = capability.RemoveBackgroundColorList[0];
                } else
                {
                    uiCopySetting.RemoveBackgroundColor = uiDefaultSetting.RemoveBackgroundColor;
                }
            }

            /* Enlarge/Reduce */
            if (uiCopySetting.UICopyEnlargeReduce == null)
            {
                // The enlarge/reduce object is rebuilt only when UICopySetting left it null. It is
                // built from the raw user parameter when that has one; otherwise the default's
                // object is taken.
                if (userCopySetting.EnlargeReduce != null)
                {
                    EnlargeReduceType enlargeReduceType;
                    // Ratio and fit-to-page are tested first, so only other types reach the scale
                    // test. There, PAPERSIZESCALE_100 gives EQUAL and any other scale gives
                    // PAPERSIZESCALE. Example: type PAPERSIZESCALE with scale 100 gives EQUAL, but
                    // type RATIO with scale 100 still gives RATIO.
                    if (userCopySetting.EnlargeReduce.EnlargeReduceType == Common.Descriptor.Element.CopyEnlargeReduceType.COPYENLARGEREDUCETYPE_RATIO)
                    {
                        enlargeReduceType = EnlargeReduceType.COPYENLARGEREDUCETYPE_RATIO;
                    } else if (userCopySetting.EnlargeReduce.EnlargeReduceType == Common.Descriptor.Element.CopyEnlargeReduceType.COPYENLARGEREDUCETYPE_FITTOPAGE)
                    {
                        enlargeReduceType = EnlargeReduceType.COPYENLARGEREDUCETYPE_FITTOPAGE;
                    } else if (userCopySetting.EnlargeReduce.PaperSizeScale == Common.Descriptor.Element.CopyPaperSizeScale.PAPERSIZESCALE_100)
                    {
                        enlargeReduceType = EnlargeReduceType.COPYENLARGEREDUCETYPE_EQUAL;
                    } else
                    {
                        enlargeReduceType = EnlargeReduceType.COPYENLARGEREDUCETYPE_PAPERSIZESCALE;
                    }
                    // UICopyEnlargeReduce was found to be null above, so a new one is made here.
                    uiCopySetting.UICopyEnlargeReduce = new UICopyEnlargeReduce(enlargeReduceType, userCopySetting.EnlargeReduce.Ratio,
                        userCopySetting.EnlargeReduce.FitToPage, userCopySetting.EnlargeReduce.PaperSizeScale);
                } else if (uiDefaultSetting.UICopyEnlargeReduce != null)
                {
                    // Assigns the default's own instance, not a copy, so the paper size scale
                    // correction below also changes the object held by uiDefaultSetting.
                    uiCopySetting.UICopyEnlargeReduce = uiDefaultSetting.UICopyEnlargeReduce;
                }
            }

            /* Paper Size Scale */
            if (!capability.PaperSizeScaleList.Contains(uiCopySetting.UICopyEnlargeReduce.PaperSizeScale))
            {
                // Must follow the enlarge/reduce step, because it reads
                // UICopyEnlargeReduce.PaperSizeScale. It applies the same keep/default/first-entry
                // rule to the scale stored inside that object.
                if (!capability.PaperSizeScaleList.Contains(uiDefaultSetting.UICopyEnlargeReduce.PaperSizeScale) && capability.PaperSizeScaleList.Count > 0)
                {
                    uiCopySetting.UICopyEnlargeReduce.PaperSizeScale = capability.PaperSizeScaleList[0];
                } else
                {
                    uiCopySetting.UICopyEnlargeReduce.PaperSizeScale = uiDefaultSetting.UICopyEnlargeReduce.PaperSizeScale;
                }
            }

            /* density */
            if (!capability.DensityList.Contains(uiCopySetting.Density))
            {
                if (!capability.DensityList.Contains(uiDefaultSetting.Density) && capability.DensityList.Count > 0)
                {
                    uiCopySetting.Density = capability.DensityList[0];
                } else
                {
                    uiCopySetting.Density = uiDefaultSetting.Density;
                }
            }

            /* quality */
            if (!capability.QualityList.Contains(uiCopySetting.Quality))
            {
                if (!capability.QualityList.Contains(uiDefaultSetting.Quality) && capability.QualityList.Count > 0)
                {
                    uiCopySetting.Quality = capability.QualityList[0];
                } else
                {
                    uiCopySetting.Quality = uiDefaultSetting.Quality;
                }
            }

            /* PaperType */
            if (!capability.PaperTypeList.Contains(uiCopySetting.PaperType))
            {
                if (!capability.PaperTypeList.Contains(uiDefaultSetting.PaperType) && capability.PaperTypeList.Count > 0)
                {
                    uiCopySetting.PaperType = capability.PaperTypeList[0];
                } else
                {
                    uiCopySetting.PaperType = uiDefaultSetting.PaperType;
                }
            }

            /* PaperSize */
            if (!capability.PaperSizeList.Contains(uiCopySetting.PaperSize))
            {
                if (!capability.PaperSizeList.Contains(uiDefaultSetting.PaperSize) && capability.PaperSizeList.Count > 0)
                {
                    uiCopySetting.PaperSize = capability.PaperSizeList[0];
                } else
                {
                    uiCopySetting.PaperSize = uiDefaultSetting.PaperSize;
                }
            }

            return uiCopySetting;
        }

        /// <summary>
        /// Corrects the default setting alone. Each list option that the capability does not list
        /// is replaced by the list's first entry, and it is kept unchanged when the list is empty.
        /// Enlarge/reduce and copy counts come from capability defaults where needed.
        /// </summary>
        public UICopySetting Validate(BaseFunc.CopyParam defaultSetting, UICopyCapability capability)
        {
            var uiDefaultSetting = new UICopySetting(defaultSetting);

            /* colorMode */
            if (!capability.ColorModeList.Contains(uiDefaultSetting.ColorMode) && capability.ColorModeList.Count > 0)
            {
                uiDefaultSetting.ColorMode = capability.ColorModeList[0];
            }

            /* numCopies */
            if ((uiDefaultSetting.NumCopies < capability.NumCopiesList.Items.Min)
                || (uiDefaultSetting.NumCopies > capability.NumCopiesList.Items.Max))
            {
                // An out-of-range count falls back to the capability's DefaultValue, compared here
                // without Convert.ToInt32. Example: with Min 1 and Max 99, a default of 0 is
                // replaced.
                uiDefaultSetting.NumCopies = capability.NumCopiesList.DefaultValue;
            }

            /* UICopyLayout */
            if (!capability.UICopyLayoutsList.Contains(uiDefaultSetting.UICopyLayout) && capability.UICopyLayoutsList.Count > 0)
            {
                uiDefaultSetting.UICopyLayout = capability.UICopyLayoutsList[0];
            }

            /* RemoveBackgroundMono */
            if (!capability.RemoveBackgroundMonoList.Contains(uiDefaultSetting.RemoveBackgroundMono) && capability.RemoveBackgroundMonoList.Count > 0)
            {
                uiDefaultSetting.RemoveBackgroundMono = capability.RemoveBackgroundMonoList[0];
            }

            /* RemoveBackgroundColor*/
            if (!capability.RemoveBackgroundColorList.Contains(uiDefaultSetting.RemoveBackgroundColor) && capability.RemoveBackgroundColorList.Count > 0)
            {
                uiDefaultSetting.RemoveBackgroundColor = capability.RemoveBackgroundColorList[0];
            }

            /* Enlarge/Reduce */
            if (uiDefaultSetting.UICopyEnlargeReduce == null)
            {
                // RATIO is the starting value, so a capability default type that matches none of
                // the branches below ends up as RATIO. The object built below takes its ratio,
                // fit-to-page and scale from the capability's defaults, not from the CopyParam.
                EnlargeReduceType enlargeReduceType = EnlargeReduceType.COPYENLARGEREDUCETYPE_RATIO;
                if (capability.EnlargeReduce.DefaultValue.EnlargeReduceType == Common.Descriptor.Element.CopyEnlargeReduceType.COPYENLARGEREDUCETYPE_RATIO)
                {
                    enlargeReduceType = EnlargeReduceType.COPYENLARGEREDUCETYPE_RATIO;
                } else if (capability.EnlargeReduce.DefaultValue.EnlargeReduceType == Common.Descriptor.Element.CopyEnlargeReduceType.COPYENLARGEREDUCETYPE_FITTOPAGE)
                {
                    enlargeReduceType = EnlargeReduceType.COPYENLARGEREDUCETYPE_FITTOPAGE;
                } else if (capability.EnlargeReduce.DefaultValue.EnlargeReduceType == Common.Descriptor.Element.CopyEnlargeReduceType.COPYENLARGEREDUCETYPE_PAPERSIZESCALE
                    && capability.EnlargeReduce.PaperSizeScaleCapability.DefaultValue == Common.Descriptor.Element.CopyPaperSizeScale.PAPERSIZESCALE_100)
                {
                    // Unlike the user path, the scale test requires an explicit PAPERSIZESCALE
                    // type and reads PaperSizeScaleCapability.DefaultValue. Example: type
                    // PAPERSIZESCALE with a default scale of 100 gives EQUAL; any other scale
                    // gives PAPERSIZESCALE.
                    enlargeReduceType = EnlargeReduceType.COPYENLARGEREDUCETYPE_EQUAL;
                } else if (capability.EnlargeReduce.DefaultValue.EnlargeReduceType == Common.Descriptor.Element.CopyEnlargeReduceType.COPYENLARGEREDUCETYPE_PAPERSIZESCALE
                    && capability.EnlargeReduce.PaperSizeScaleCapability.DefaultValue != Common.Descriptor.Element.CopyPaperSizeScale.PAPERSIZESCALE_100)
                {
                    enlargeReduceType = EnlargeReduceType.COPYENLARGEREDUCETYPE_PAPERSIZESCALE;
                }
                // UICopyEnlargeReduce was found to be null above, so a new one is made here.
                uiDefaultSetting.UICopyEnlargeReduce = new UICopyEnlargeReduce(enlargeReduceType, capability.EnlargeReduce.RatioCapability.DefaultValue,
                    capability.EnlargeReduce.FitToPageCapability.DefaultValue, capability.EnlargeReduce.PaperSizeScaleCapability.DefaultValue);
                
            }

            /* Paper Size Scale */
            if (!capability.PaperSizeScaleList.Contains(uiDefaultSetting.UICopyEnlargeReduce.PaperSizeScale) && capability.PaperSizeScaleList.Count > 0)
            {
                // Runs after the enlarge/reduce step, so the object read here has already been
                // built when it was null.
                uiDefaultSetting.UICopyEnlargeReduce.PaperSizeScale = capability.PaperSizeScaleList[0];
            }

            /* density */
            if (!capability.DensityList.Contains(uiDefaultSetting.Density) && capability.DensityList.Count > 0)
            {
                uiDefaultSetting.Density = capability.DensityList[0];
            }

            /* quality */
            if (!capability.QualityList.Contains(uiDefaultSetting.Quality) && capability.QualityList.Count > 0)
            {
                uiDefaultSetting.Quality = capability.QualityList[0];
            }

            /* PaperType */
            if (!capability.PaperTypeList.Contains(uiDefaultSetting.PaperType) && capability.PaperTypeList.Count > 0)
            {
                uiDefaultSetting.PaperType = capability.PaperTypeList[0];
            }

            /* PaperSize */
            if (!capability.PaperSizeList.Contains(uiDefaultSetting.PaperSize) && capability.PaperSizeList.Count > 0)
            {
                uiDefaultSetting.PaperSize = capability.PaperSizeList[0];
            }

            return uiDefaultSetting;
        }

        /// <summary>
        /// UI-side counterpart of the descriptor's CopyEnlargeReduceType. EQUAL is never mapped
        /// from a descriptor type here; both Validate overloads derive it from a paper size scale
        /// of PAPERSIZESCALE_100.
        /// </summary>
        public enum EnlargeReduceType
        {
            COPYENLARGEREDUCETYPE_EQUAL = 0x01, // 等倍
            COPYENLARGEREDUCETYPE_RATIO = 0x02, // 任意倍率
            COPYENLARGEREDUCETYPE_FITTOPAGE = 0x03, // AutoFitPage
            COPYENLARGEREDUCETYPE_PAPERSIZESCALE = 0x04 // 定型倍率
        };
    }
}
