/*
 * Describes which print choices are offered, as one list per setting. Instances are built through
 * the nested Builder because the constructor is protected. The constructor swaps any null list for
 * an empty one, so a Builder property left unset yields an empty list. The lists have private
 * setters, but their contents stay changeable. GetDisplaySettingCount counts how many of these
 * settings offer a real choice.
 */
using System.Collections.Generic;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Element;

namespace Elravo.UI.Core.ValueObjects
{
	public class UIPrintCapability
	{
		public List<PrintMediaType> MediaTypeList
		{
			get;
			private set;
		}

		public List<MediaSize> MediaSizeList
		{
			get;
			private set;
		}

		public List<bool> BorderlessList
		{
			get;
			private set;
		}

		public List<LayoutType> LayoutTypeList
		{
			get;
			private set;
		}

		public List<Duplex> DuplexList
		{
			get;
			private set;
		}

		public List<PrintColor> PrintColorTypeList
		{
			get;
			private set;
		}

		public List<PrintQualityType> PrintQualityTypeList
		{
			get;
			private set;
		}

		public List<Resolution> ResolutionList
		{
			get;
			private set;
		}

		public List<PrintInputTray> PrintInputTrayList
		{
			get;
			private set;
		}

		public List<PrintOutputBin> PrintOutputBinList
		{
			get;
			private set;
		}

		public List<bool> UseStandardOutputBinWhenFullList
		{
			get;
			private set;
		}

        public List<PrintScaling.Types.ScalingType> ScalingList
        {
            get;
            private set;
        }

        /// <summary>
        /// Stores the lists by reference without copying, so a list still held by a Builder and
        /// changed after Build shows the change here too.
        /// </summary>
        protected UIPrintCapability(
			List<PrintMediaType> mediaTypeList ,
			List<MediaSize>      mediaSizeList,
			List<bool>           borderlessList,
			List<LayoutType>     layoutTypeList,
			List<Duplex>         duplexList,
			List<PrintColor>     printColorTypeList,
			List<PrintQualityType>
			                     printQualityTypeList,
			List<Resolution>     resolutionList,
			List<PrintInputTray> printInputTrayList,
			List<PrintOutputBin> printOutputBinList,
            List<bool>           useStandardOutputBinWhenFullList,
            List<PrintScaling.Types.ScalingType> scalingList)
		{
			MediaTypeList                  = mediaTypeList ?? new List<PrintMediaType>();
			MediaSizeList                 = mediaSizeList ?? new List<MediaSize>();
			BorderlessList                = borderlessList ?? new List<bool>();
			LayoutTypeList                = layoutTypeList ?? new List<LayoutType>();
			DuplexList                     = duplexList ?? new List<Duplex>();
			PrintColorTypeList             = printColorTypeList ?? new List<PrintColor>();
			PrintQualityTypeList           = printQualityTypeList ?? new List<PrintQualityType>();
			ResolutionList                 = resolutionList ?? new List<Resolution>();
			PrintInputTrayList             = printInputTrayList ?? new List<PrintInputTray>();
			PrintOutputBinList             = printOutputBinList ?? new List<PrintOutputBin>();
            UseStandardOutputBinWhenFullList     = useStandardOutputBinWhenFullList ?? new List<bool>();
            ScalingList         = scalingList ?? new List<PrintScaling.Types.ScalingType>();
        }

        /// <summary>
        /// MediaTypeList counts once it has any entry, but the other eight counted lists count only
        /// with two or more entries. ResolutionList, UseStandardOutputBinWhenFullList and
        /// ScalingList are never counted. For example, one media type, three media sizes and one
        /// duplex mode give 2. The result ranges from 0 to 9.
        /// </summary>
        public int GetDisplaySettingCount()
        {
            int itemCount = 0;

            // Unlike the checks below, a single media type is enough here.
            if(MediaTypeList.Count > 0)
            {
                ++itemCount;
            }

	        if(MediaSizeList.Count > 1)
	        {
		        ++itemCount;
	        }

			if(BorderlessList.Count > 1)
	        {
		        ++itemCount;
	        }

			if(LayoutTypeList.Count > 1)
	        {
		        ++itemCount;
	        }

			if(DuplexList.Count > 1)
	        {
		        ++itemCount;
	        }

			if(PrintColorTypeList.Count > 1)
	        {
		        ++itemCount;
	        }

			if(PrintQualityTypeList.Count > 1)
	        {
		        ++itemCount;
	        }

			if(PrintInputTrayList.Count > 1)
	        {
		        ++itemCount;
	        }

			if(PrintOutputBinList.Count > 1)
	        {
		        ++itemCount;
	        }

			return itemCount;
        }

        /// <summary>
        /// Every property starts null, and Build passes them straight to the constructor, which
        /// turns nulls into empty lists. Each Build makes a new capability that shares the
        /// builder's current lists.
        /// </summary>
        public class Builder
		{
			/// <summary>
			/// Passes the properties in constructor order. Swapping two lists of the same element
			/// type, such as BorderlessList and UseStandardOutputBinWhenFullList, would still
			/// compile but mix them up.
			/// </summary>
			public UIPrintCapability Build()
				=> new UIPrintCapability(
					this.MediaTypeList                  ,
                    this.MediaSizeList                 ,
                    this.BorderlessList                ,
                    this.LayoutTypeList                ,
                    this.DuplexList                     ,
                    this.PrintColorTypeList             ,
                    this.PrintQualityTypeList           ,
                    this.ResolutionList                 ,
                    this.PrintInputTrayList             ,
                    this.PrintOutputBinList             ,
                    this.UseStandardOutputBinWhenFullList    ,
                    this.ScalingList
					);

			public List<PrintMediaType> MediaTypeList
			{
				get;
				set;
			}

			public List<MediaSize> MediaSizeList
			{
				get;
				set;
			}

			public List<bool> BorderlessList
			{
				get;
				set;
			}

			public List<LayoutType> LayoutTypeList
			{
				get;
				set;
			}

			public List<Duplex> DuplexList
			{
				get;
				set;
			}

			public List<PrintColor> PrintColorTypeList
			{
				get;
				set;
			}

			public List<PrintQualityType> PrintQualityTypeList
			{
				get;
				set;
			}

			public List<Resolution> ResolutionList
			{
				get;
				set;
			}

			public List<PrintInputTray> PrintInputTrayList
			{
				get;
				set;
			}

			public List<PrintOutputBin> PrintOutputBinList
			{
				get;
				set;
			}

			public List<bool> UseStandardOutputBinWhenFullList
			{
				get;
				set;
			}

			public List<PrintScaling.Types.ScalingType> ScalingList
			{
				get;
				set;
			}
		}
	}
}
