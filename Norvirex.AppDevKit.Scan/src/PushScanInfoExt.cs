/*
 * Turns an adjust-margin record from the scan key into the PushScanInfo form: the changed flag and
 * the top, bottom, left and right margins are copied field by field, and the unit enum is mapped
 * case by case onto the matching PushScanInfo unit.
 */
using System;

namespace Norvirex.AppDevKit.Scan
{
    public static class PushScanInfoExt
    {
        public static PushScanInfo.AdjustMargin Convert(this SKEYINFO_ADJUSTMARGIN skey_adjustMargin)
        {
            var ret = new PushScanInfo.AdjustMargin();
            ret.changed = skey_adjustMargin.changed;
            // The unit is left out of this initializer because the switch below sets it on this
            // new margin.
            ret.margin = new PushScanInfo.MarginSize()
            {
                top = skey_adjustMargin.margin.top,
                bottom = skey_adjustMargin.margin.bottom,
                left = skey_adjustMargin.margin.left,
                right = skey_adjustMargin.margin.right,
            };
            // Units not listed leave ret.margin.unit at its default value.
            switch (skey_adjustMargin.margin.unit)
            {
                case UNITTYPE.INCH:
                    ret.margin.unit = PushScanInfo.UnitType.Inch;
                    break;
                case UNITTYPE.MM:
                    ret.margin.unit = PushScanInfo.UnitType.MM;
                    break;
                case UNITTYPE.PIXEL:
                    ret.margin.unit = PushScanInfo.UnitType.Pixel;
                    break;
            }
            return ret;
        }
    }
}
