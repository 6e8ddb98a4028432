/*
 * Carries the copy settings shown in the UI and converts them to and from the device-level
 * CopyParam. The CopyParam constructor copies the plain fields, wraps layout and orientation in a
 * UICopyLayout, and folds the enlarge/reduce type and paper size scale into a four-way UI type;
 * GetEnlargeReduce and GetCopyParam reverse that mapping through the CopyParam builders. A second
 * constructor copies another UICopySetting field by field, and HasNullPararm reports whether any
 * field is null. GetCopyParam reads from both UICopyLayout and UICopyEnlargeReduce, so neither may
 * be null when it is called.
 */
namespace Elravo.UI.Core.ValueObjects
{
    using System;
    using System.Collections.Generic;
    using Elravo.Common.Descriptor.BaseFunc;
    using Elravo.Common.Descriptor.Element;
    using Elravo.UI.Core.Services;
    using MvvmCross.Platform;

    /// <summary>
    /// コピー設定表示オブジェクト
    /// </summary>
    public class UICopySetting
    {
        public CopyColorMode ColorMode { get; set; }

        public int NumCopies { get; set; }

        public CopyRemoveBackgroundMono RemoveBackgroundMono { get; set; }

        public CopyRemoveBackgroundColor RemoveBackgroundColor { get; set; }

        public CopySelection5 Density { get; set; }

        public CopyQuality Quality { get; set; }

        public CopyPaperType PaperType { get; set; }

        public CopyPaperSize PaperSize { get; set; }

        /// <summary>
        /// UI表示用レイアウト
        /// </summary>
        public UICopyLayout UICopyLayout { get; set; }
            
        public UICopyEnlargeReduce UICopyEnlargeReduce { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="UICopySetting"/> class.
        /// </summary>
        public UICopySetting()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UICopySetting"/> class.
        /// </summary>
        /// <param name="p">Elravo <see cref="Elravo.Common.Descriptor.BaseFunc.CopyParam"/>.</param>
        public UICopySetting(CopyParam p)
        {
            // A null CopyParam is rejected at once; the exception carries no parameter name.
            if (p == null)
            {
                throw new System.ArgumentNullException();
            }

            this.ColorMode = p.ColorMode;

            this.NumCopies = p.NumCopies;

            this.RemoveBackgroundMono = p.RemoveBackgroundMono;

            this.RemoveBackgroundColor = p.RemoveBackgroundColor;

            this.Density = p.Density;

            this.Quality = p.CopyQuality;

            this.PaperType = p.PaperType;

            this.PaperSize = p.PaperSize;

            // レイアウト設定
            this.UICopyLayout = new UICopyLayout(p.Layout, p.LayoutOrientation);

            // 拡大縮小設定
            CopySettingValidator.EnlargeReduceType enlargeReduceType;
            // Picks the UI type: RATIO and FITTOPAGE map directly, any other device type is
            // treated as EQUAL when the scale is AB_PAPER_SIZES and as PAPERSIZESCALE otherwise.
            if (p.EnlargeReduce.EnlargeReduceType == CopyEnlargeReduceType.COPYENLARGEREDUCETYPE_RATIO)
            {
                enlargeReduceType = CopySettingValidator.EnlargeReduceType.COPYENLARGEREDUCETYPE_RATIO;
            }
            else if (p.EnlargeReduce.EnlargeReduceType == CopyEnlargeReduceType.COPYENLARGEREDUCETYPE_FITTOPAGE)
            {
                enlargeReduceType = CopySettingValidator.EnlargeReduceType.COPYENLARGEREDUCETYPE_FITTOPAGE;
            }
            else if (p.EnlargeReduce.PaperSizeScale == CopyPaperSizeScale.AB_PAPER_SIZES)
            {
                enlargeReduceType = CopySettingValidator.EnlargeReduceType.COPYENLARGEREDUCETYPE_EQUAL;
            }
            else
            {
                enlargeReduceType = CopySettingValidator.EnlargeReduceType.COPYENLARGEREDUCETYPE_PAPERSIZESCALE;
            }

            var displayNameService = Mvx.Resolve<IDisplayNameService>();
            var localizeService = Mvx.Resolve<ILocalizeService>();

            var pageSizeScale = p.EnlargeReduce.PaperSizeScale;

            // Ratio, fit-to-page and scale are kept as given for every type, so switching the UI
            // type later still has the other values available.
            this.UICopyEnlargeReduce = new UICopyEnlargeReduce(
                enlargeReduceType,
                p.EnlargeReduce.Ratio,
                p.EnlargeReduce.FitToPage,
                pageSizeScale);
        }

        /// <summary>
        /// Nullを持つ場合
        /// </summary>
        /// <returns></returns>
        public Boolean HasNullPararm()
        {
            // Each value is boxed into the list; NumCopies is an int, so its entry is never null.
            List<Object> nullCheckList = new List<object>();
            nullCheckList.Add(ColorMode);
            nullCheckList.Add(NumCopies);
            nullCheckList.Add(RemoveBackgroundMono);
            nullCheckList.Add(RemoveBackgroundColor);
            nullCheckList.Add(Density);
            nullCheckList.Add(Quality); 
            nullCheckList.Add(PaperType);
            nullCheckList.Add(PaperSize);
            nullCheckList.Add(this.UICopyLayout); 
            nullCheckList.Add(this.UICopyEnlargeReduce);

            // Returns true at the first null entry and false only when all ten are non-null.
            foreach (Object check in nullCheckList)
            {
                if (check == null)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 失敗した場合のコピー<br />
        /// </summary>
        /// <param name="dispSetting"></param>
        public UICopySetting(UICopySetting dispSetting)
        {
            if (dispSetting == null)
            {
                throw new System.ArgumentNullException();
            }

            if (dispSetting != null)
            {
                //デバイスに設定した値を保つ必要はないのでそのままコピー
                this.ColorMode = dispSetting.ColorMode;
                this.NumCopies = dispSetting.NumCopies;
                this.RemoveBackgroundMono = dispSetting.RemoveBackgroundMono;
                this.RemoveBackgroundColor = dispSetting.RemoveBackgroundColor;
                this.Density = dispSetting.Density;
                this.Quality = dispSetting.Quality;
                this.PaperType = dispSetting.PaperType;
                this.PaperSize = dispSetting.PaperSize;
                this.UICopyLayout = dispSetting.UICopyLayout;
                this.UICopyEnlargeReduce = dispSetting.UICopyEnlargeReduce;
            }
        }

        /// <summary>
        /// DispParamから設定Class CopyEnlargeReduceを返す
        /// </summary>
        /// <returns><see cref="CopyEnlargeReduce"/></returns>
        public CopyEnlargeReduce GetEnlargeReduce()
        {
            // RATIO is the result when the UI type matches none of the four branches.
            CopyEnlargeReduceType type = CopyEnlargeReduceType.COPYENLARGEREDUCETYPE_RATIO;

            // 拡大縮小設定
            if (this.UICopyEnlargeReduce.EnlargeReduceType == CopySettingValidator.EnlargeReduceType.COPYENLARGEREDUCETYPE_RATIO)
            {
                type = CopyEnlargeReduceType.COPYENLARGEREDUCETYPE_RATIO;
            }
            else if (this.UICopyEnlargeReduce.EnlargeReduceType == CopySettingValidator.EnlargeReduceType.COPYENLARGEREDUCETYPE_FITTOPAGE)
            {
                type = CopyEnlargeReduceType.COPYENLARGEREDUCETYPE_FITTOPAGE;
            }
            else if (this.UICopyEnlargeReduce.EnlargeReduceType == CopySettingValidator.EnlargeReduceType.COPYENLARGEREDUCETYPE_EQUAL)
            {
                // EQUAL has no device counterpart, so it is sent as PAPERSIZESCALE with the scale
                // forced to AB_PAPER_SIZES.
                type = CopyEnlargeReduceType.COPYENLARGEREDUCETYPE_PAPERSIZESCALE;
                // Writes the scale back into this object's UICopyEnlargeReduce, so calling this
                // method changes the stored setting as well as the result.
                this.UICopyEnlargeReduce.PaperSizeScale = CopyPaperSizeScale.AB_PAPER_SIZES;
            }
            else if (this.UICopyEnlargeReduce.EnlargeReduceType == CopySettingValidator.EnlargeReduceType.COPYENLARGEREDUCETYPE_PAPERSIZESCALE)
            {
                type = CopyEnlargeReduceType.COPYENLARGEREDUCETYPE_PAPERSIZESCALE;
            }

            // The builder receives ratio, fit-to-page and scale together with the chosen type,
            // whichever type is active.
            return CopyEnlargeReduce.CreateBuilder()
                .SetEnlargeReduceType(type)
                .SetRatio(this.UICopyEnlargeReduce.Ratio)
                .SetFitToPage(this.UICopyEnlargeReduce.FitToPage)
                .SetPaperSizeScale(this.UICopyEnlargeReduce.PaperSizeScale)
                .Build();
        }

        /// <summary>
        /// 保持しているコピー設定情報を内包した Elravo.Common.Descriptor.BaseFunc.CopyParam を返します
        /// </summary>
        /// <returns>Elravo.Common.Descriptor.BaseFunc.CopyParam</returns>
        public virtual CopyParam GetCopyParam()
        {
            // Builds the device parameter from the current fields; layout and orientation come
            // from UICopyLayout, and enlarge/reduce comes from GetEnlargeReduce with its
            // write-back.
            return CopyParam.CreateBuilder()
                .SetColorMode(this.ColorMode)
                .SetNumCopies(this.NumCopies)
                .SetLayout(this.UICopyLayout.CustomCopyLayout)
                .SetEnlargeReduce(this.GetEnlargeReduce())
                .SetRemoveBackgroundMono(this.RemoveBackgroundMono)
                .SetRemoveBackgroundColor(this.RemoveBackgroundColor)
                .SetDensity(this.Density)
                .SetCopyQuality(this.Quality)
                .SetPaperType(this.PaperType)
                .SetPaperSize(this.PaperSize)
                .SetLayoutOrientation(this.UICopyLayout.CustomLayoutOrientation)
                .Build();
        }
    }
}
