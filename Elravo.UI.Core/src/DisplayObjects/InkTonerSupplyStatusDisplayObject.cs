/*
 * Wraps one ink or toner SupplyStatus for display. Its string counters become integers and
 * page-count text, and its supply type is mapped to a short color name, a localized color name and
 * an icon path. Parse failures produce fallback values instead of exceptions: -1 for missing or
 * unreadable levels, 100 for an unreadable maximum, and an empty string for page counts. ShortName
 * is set in the constructor, and both ColorName and the constructor's ColorIconPath are derived
 * from it.
 */
namespace Elravo.UI.Core.DisplayObjects
{
    using MvvmCross.Core.ViewModels;
    using MvvmCross.Platform;
    using static Elravo.Functions.Device.DeviceStatus;
    using Elravo.UI.Core.Services;

    /// <summary>
    /// インクトナーの供給状態を管理します。
    /// </summary>
    public class InkTonerSupplyStatusDisplayObject : MvxNotifyPropertyChanged
    {
        private string shortName;
        private string colorName;
        private string colorIconPath;

        /// <summary>
        ///  初期化
        /// </summary>
        /// <param name="supplyStatus">インク供給状態</param>
        public InkTonerSupplyStatusDisplayObject(SupplyStatus supplyStatus)
        {
            this.SupplyStatus = supplyStatus;
            // Without a supply type there is no short name. ColorName then resolves with a null
            // key, and the icon path is empty.
            if (supplyStatus.SupplyType != null)
            {
                this.ShortName = DeviceStatusService.GetInkTonnerSupplyShortName(supplyStatus.SupplyType);
                // The icon is chosen from the short name assigned just above, so ShortName must be
                // set first.
                this.ColorIconPath = DeviceStatusService.GetColorIconImage(this.ShortName);
            }
            else
            {
                this.ShortName = null;
                this.ColorIconPath = string.Empty;
            }
        }

        /// <summary>
        /// インク供給状態を設定又は取得します。
        /// </summary>
        public SupplyStatus SupplyStatus { get; set; }

        /// <summary>
        /// インクトナー残量を設定又は取得します。
        /// </summary>
        public int ResidualQuantity
        {
            get
            {
                // Returns -1 when there is no status or when CurrentNum does not parse (null,
                // non-numeric or outside int range). For example, "45" gives 45 and "n/a" gives
                // -1.
                int quantity = 0;
                if (this.SupplyStatus != null)
                {
                    try
                    {
                        quantity = int.Parse(this.SupplyStatus.CurrentNum);
                    }
                    catch
                    {
                        quantity = -1;
                    }
                }
                else
                {
                    quantity = -1;
                }

                return quantity;
            }
        }

        /// <summary>
        /// インクトナー最大残量を設定又は取得します。
        /// </summary>
        public int MaxResidualQuantity
        {
            get
            {
                // Returns 100 when there is no status or when MaxNum cannot be parsed, so a
                // missing maximum reads as 100.
                int maxQuantity = 100;
                if (this.SupplyStatus == null)
                {
                    return maxQuantity;
                }

                try
                {
                    maxQuantity = int.Parse(this.SupplyStatus.MaxNum);
                }
                catch
                {
                    return maxQuantity;
                }

                return maxQuantity;
            }
        }

        /// <summary>
        /// These four properties read the cartridge and tank levels under SimpleCartridge. Any null
        /// link in the chain yields -1 through ParseResidualQuantity.
        /// </summary>
        public int SimpleCartridgeResidualQuantity => this.ParseResidualQuantity(this.SupplyStatus?.SimpleCartridge?.Cartridge?.CurrentNum);

        public int SimpleCartridgeMaxResidualQuantity => this.ParseResidualQuantity(this.SupplyStatus?.SimpleCartridge?.Cartridge?.MaxNum);

        public int TankResidualQuantity => this.ParseResidualQuantity(this.SupplyStatus?.SimpleCartridge?.Tank?.CurrentNum);

        public int TankMaxResidualQuantity => this.ParseResidualQuantity(this.SupplyStatus?.SimpleCartridge?.Tank?.MaxNum);

        private int ParseResidualQuantity(string value)
        {
            try
            {
                // A null value returns -1 before int.Parse is called. Unparsable text reaches the
                // catch and also yields -1.
                if (value == null)
                {
                    return -1;
                }

                return int.Parse(value);
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Both page-count strings go through ValidateRemainingPage, which returns an empty string
        /// when the chain is null.
        /// </summary>
        public string IsoLifePageCounts =>
            this.ValidateRemainingPage(this.SupplyStatus?.LifePageCounts?.ISO);

        public string CoverageLifePageCounts =>
            this.ValidateRemainingPage(this.SupplyStatus?.LifePageCounts?.Coverage);

        /// <summary>
        /// インク供給の表示色の略称を設定又は取得します。
        /// </summary>
        public string ShortName
        {
            get
            {
                return this.shortName;
            }

            set
            {
                this.shortName = value;
                // ColorName is derived from the short name, so its change is raised as well.
                this.RaisePropertyChanged(() => this.ShortName);
                this.RaisePropertyChanged(() => this.ColorName);
            }
        }

        /// <summary>
        /// インク供給の表示色の名称を設定又は取得します。
        /// </summary>
        public string ColorName
        {
            get
            {
                // The localized name is looked up on the first read and kept in colorName; later
                // reads return the stored value.
                if (this.colorName == null)
                {
                    string key;
                    // Only C, M, Y and BK map to a message key. Any other short name, including
                    // null, uses a null key.
                    if (this.shortName == "C")
                    {
                        key = "ONLY_BLACK_PRINTING_MESSAGE_CYAN";
                    }
                    else if (this.shortName == "M")
                    {
                        key = "ONLY_BLACK_PRINTING_MESSAGE_MAGENTA";
                    }
                    else if (this.shortName == "Y")
                    {
                        key = "ONLY_BLACK_PRINTING_MESSAGE_YELLOW";
                    }
                    else if (this.shortName == "BK")
                    {
                        key = "ONLY_BLACK_PRINTING_MESSAGE_BLACK";
                    }
                    else
                    {
                        key = null;
                    }

                    var displayStringService = Mvx.Resolve<IDisplayStringService>();
                    this.colorName = displayStringService.GetString(key);
                }

                return this.colorName;
            }
        }

        /// <summary>
        /// インク供給の表示色アイコンパスを設定又は取得します。
        /// </summary>
        public string ColorIconPath
        {
            get
            {
                return this.colorIconPath;
            }

            set
            {
                this.colorIconPath = value;
                this.RaisePropertyChanged(() => this.ColorIconPath);
            }
        }

        /// <summary>
        /// インクトナー残量を確認し、結果を返却します。
        /// </summary>
        /// <param name="lifePageCount">figurePageCount</param>
        /// <returns>検証結果</returns>
        private string ValidateRemainingPage(LifePageCountClass lifePageCount)
        {
            try
            {
                // Both counts must parse. A null lifePageCount or unparsable text ends in the
                // catch and yields an empty string.
                var current = int.Parse(lifePageCount.CurrentNum);
                var max = int.Parse(lifePageCount.MaxNum);
                // The low-life flag takes precedence over the numbers and shows four dashes.
                if (lifePageCount.IsLowLifePage)
                {
                    return "----";
                }
                else if (max < current)
                {
                    // Counts above the maximum are capped for display: CurrentNum "250" with
                    // MaxNum "200" shows "200+".
                    return lifePageCount.MaxNum + "+";
                }
                else
                {
                    // Otherwise the original CurrentNum text is returned unchanged.
                    return lifePageCount.CurrentNum;
                }
            }
            catch
            {
                return string.Empty;
            }
        }
    }
}
