/*
 * Converts scaling types between the PrintScaling element type and the SDK scaling type, both
 * overloads sharing one table that GenericConverter reads by key forward and by value backward.
 */
using System.Collections.Generic;
using Norvirex.AppDevKit.Print;
using Elravo.Common.Descriptor.Element;

namespace Elravo.ADK.Connector
{
    using Scaling = PrintScaling.Types.ScalingType;
    using ADKScaling = Norvirex.AppDevKit.Print.PrintScalingType;

    internal class ScalingElementConverter
    {
        /// <summary>
        /// Forward lookup; a scaling type not listed in the table throws ArgumentException.
        /// </summary>
        public static ADKScaling Convert(Scaling scaling)
        {
            return GenericConverter.Convert(convertTable, scaling);
        }

        /// <summary>
        /// The backward lookup scans the values, so SDK UniformFillImageableArea returns
        /// ScalingTypeFillPage, its single paired key.
        /// </summary>
        public static Scaling Convert(ADKScaling scaling)
        {
            return GenericConverter.Convert(convertTable, scaling);
        }

        /// <summary>
        /// Sixteen pairs: the first nine share names, from Max through the percentage steps and
        /// Fit; the rest pair differently spelled names, e.g. CUSTOM_SCALING to CustomScaling. Each
        /// SDK value appears once, which keeps the reverse scan unambiguous.
        /// </summary>
        private static readonly Dictionary<Scaling, ADKScaling> convertTable = new Dictionary<Scaling, ADKScaling>
        {
            { Scaling.Max, ADKScaling.Max },
            { Scaling.SeventyFive, ADKScaling.SeventyFive },
            { Scaling.Fifty, ADKScaling.Fifty },
            { Scaling.OneHundred, ADKScaling.OneHundred },
            { Scaling.OneHundredFifteen, ADKScaling.OneHundredFifteen },
            { Scaling.OneHundredTwentyFive, ADKScaling.OneHundredTwentyFive },
            { Scaling.Fit, ADKScaling.Fit },
            { Scaling.OneHundredFifty, ADKScaling.OneHundredFifty },
            { Scaling.TwoHundred, ADKScaling.TwoHundred },
            // the other types the kit lists: its fill of the page is the app's fill page
            { Scaling.ScalingTypeFillPage, ADKScaling.UniformFillImageableArea },
            { Scaling.UNIFORM_FILL_IMAGEABLE_AREA_WITH_AUTO_ROTATION, ADKScaling.UniformFillImageableAreaWithAutoRotation },
            { Scaling.UNIFORM_FIT_TO_IMAGEABLE_AREA, ADKScaling.UniformFitToImageableArea },
            { Scaling.UNIFORM_FIT_TO_IMAGEABLE_AREA_WITH_AUTO_ROTATION, ADKScaling.UniformFitToImageableAreaWithAutoRotation },
            { Scaling.UNIFORM_FIT_TO_PHYSICAL_AREA, ADKScaling.UniformFitToPhysicalArea },
            { Scaling.UNIFORM_FIT_TO_PHYSICAL_AREA_WITH_AUTO_ROTATION, ADKScaling.UniformFitToPhysicalAreaWithAutoRotation },
            { Scaling.CUSTOM_SCALING, ADKScaling.CustomScaling }
        };
    }
}
