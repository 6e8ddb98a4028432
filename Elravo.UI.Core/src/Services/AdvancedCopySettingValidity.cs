/*
 * Holds the result of checking copy settings in public fields: an overall validity flag, a builder
 * for gathered message text, a force-update flag, and a flag-and-text pair for each copy setting.
 */
using System;
using System.Text;

namespace Elravo.UI.Core.Services
{
    public class AdvancedCopySettingValidity
    {
        public bool IsValid;
        public StringBuilder TotalMessage;
        public bool ShouldForceUpdate;
        public Tuple<bool, string> ColorMode;
        public Tuple<bool, string> NumCopies;
        public Tuple<bool, string> Layout;
        public Tuple<bool, string> EnlargeReduce;
        public Tuple<bool, string> RemoveBackgroundMono;
        public Tuple<bool, string> RemoveBackgroundColor;
        public Tuple<bool, string> LayoutOrientation;
        public Tuple<bool, string> Density;
        public Tuple<bool, string> Quality;
        public Tuple<bool, string> PaperType;
        public Tuple<bool, string> PaperSize;
    }
}
