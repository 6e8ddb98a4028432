/*
 * Copies a SKEYINFO_ADJUSTMARGIN into a new PushScanInfo.AdjustMargin. The changed flag and the
 * four margin values carry over directly, and the UNITTYPE value is translated one-to-one into
 * PushScanInfo.UnitType.
 */
using System;
using Norvirex.AppDevKit.Common ;
using Norvirex.AppDevKit.Scan ;

namespace Norvirex.AppDevKit.Scan
{
    public static class PushScanInfoExt
    {

        /// <summary>
        ///  AdjustMargin型から変換により得る
        /// </summary>
        public static PushScanInfo.AdjustMargin Convert(this SKEYINFO_ADJUSTMARGIN skey_adjustMargin)
        {
            PushScanInfo.AdjustMargin adjustMargin = new PushScanInfo.AdjustMargin();
            adjustMargin.changed = skey_adjustMargin.changed;
            adjustMargin.margin = new PushScanInfo.MarginSize()
            {
                top = skey_adjustMargin.margin.top,
                bottom = skey_adjustMargin.margin.bottom,
                left = skey_adjustMargin.margin.left,
                right = skey_adjustMargin.margin.right,
            };
            // A unit other than Inch, MM or Pixel matches no case, so margin.unit keeps its
            // default value.
            switch (skey_adjustMargin.margin.unit)
            {
                case UNITTYPE.Inch:
                    adjustMargin.margin.unit = PushScanInfo.UnitType.Inch;
                    break;
                case UNITTYPE.MM:
                    adjustMargin.margin.unit = PushScanInfo.UnitType.MM;
                    break;
                case  UNITTYPE.Pixel:
                    adjustMargin.margin.unit = PushScanInfo.UnitType.Pixel;
                    break;
            }

            return adjustMargin;
        }
    }

}
