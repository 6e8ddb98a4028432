/*
 * Backs the digital imprinter settings dialog, binding each control to a field of the shared
 * CurrentUIScanDisplaySetting and writing changes into it immediately. The constructor builds
 * three choice lists: rotation angles and styles with localized names from IDisplayStringService,
 * and installed font families sorted by display name. It then creates the print-string editor.
 * Custom positions are stored in millimetres and shown in inches where ILocalizeService reports an
 * inch-notation area, with conversion and clamping done in the setters. Selection properties cache
 * a display object that is looked up from the stored value on first read and cleared on every
 * change.
 */
using MvvmCross.Platform;
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Markup;
using System.Windows.Media;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog
{
    public class ImprinterSettingViewModel : AdvancedScanOptionSettingViewModelBase
    {
        /// <summary>
        /// Pairs a rotation enum value with its localized label for display in a selection list.
        /// </summary>
        public class RotateDegreeDisplayObject
        {
            public Common.Descriptor.Element.ScanAdvancedOption.Types.RotateDegree Value { get; private set; }
            public string DisplayName { get; private set; }

            public RotateDegreeDisplayObject(Common.Descriptor.Element.ScanAdvancedOption.Types.RotateDegree value, string displayName)
            {
                this.Value = value;
                this.DisplayName = displayName;
            }
        }

        public class FontDisplayObject
        {
            public string Value { get; private set; }
            public string DisplayName { get; private set; }

            /// <summary>
            /// Value keeps the family's Source string, which is what the setting stores. The label
            /// is the family name for the current culture's language, or the first listed name when
            /// that language has none, and First throws if the family lists no names at all.
            /// </summary>
            public FontDisplayObject(FontFamily fontFamily)
            {
                this.Value = fontFamily.Source;
                var cultureLanguage = XmlLanguage.GetLanguage(CultureInfo.CurrentCulture.Name);
                var familyNames = fontFamily.FamilyNames;
                this.DisplayName = familyNames.ContainsKey(cultureLanguage) ? familyNames[cultureLanguage] : familyNames.First().Value;
            }
        }

        public class StyleDisplayObject
        {
            public Common.Descriptor.Element.ScanAdvancedOption.Types.Style Value { get; private set; }
            public string DisplayName { get; private set; }

            public StyleDisplayObject(Common.Descriptor.Element.ScanAdvancedOption.Types.Style value, string displayName)
            {
                this.Value = value;
                this.DisplayName = displayName;
            }
        }

        /// <summary>
        /// Read from the service on every access rather than cached, so Unit, Interval,
        /// StringFormat, the limits and the conversions all follow its current answer.
        /// </summary>
        public bool IsInchNotationArea
        {
            get { return this.localizeService.IsInchNotationArea(); }
        }

        private Services.IDisplayStringService displayStringService;
        /// <summary>
        /// Field initializers run before the constructor body, so this service is ready for every
        /// property the constructor touches.
        /// </summary>
        private Services.ILocalizeService localizeService = Mvx.Resolve<Services.ILocalizeService>();

        public ImprinterSettingViewModel(
            Elravo.UI.Core.ValueObjects.UIScanDisplayCapability uiScanDisplayCapability,
            ValueObjects.UIScanDisplaySetting currentUIScanDisplaySetting,
            ValueObjects.UIScanDisplaySetting defaultUIScanDisplaySetting,
            ScanParametersPanelViewModel.ScanSettingMode scanSettingMode,
            bool isHighEndModel)
            : base()
        {
            this.CurrentUIScanDisplayCapability = uiScanDisplayCapability;
            this.CurrentUIScanDisplaySetting = currentUIScanDisplaySetting;
            this.DefaultUIScanDisplaySetting = defaultUIScanDisplaySetting;

            this.displayStringService = MvvmCross.Platform.Mvx.Resolve<Services.IDisplayStringService>();
            // The order here is the order of the list, and a stored rotation outside these six
            // values makes the SelectedRotateDegree getter throw.
            this.RotateDegreeCollection = new RotateDegreeDisplayObject[]
                {
                    new RotateDegreeDisplayObject(Common.Descriptor.Element.ScanAdvancedOption.Types.RotateDegree.ROTATE_CLOCKWISE_0, this.displayStringService.GetString("CPY_QUALITY_NORMAL")),
                    new RotateDegreeDisplayObject(Common.Descriptor.Element.ScanAdvancedOption.Types.RotateDegree.ROTATE_CLOCKWISE_180, this.displayStringService.GetString("SCN_ROTATE_TEXT_DIRECTION_180")),
                    new RotateDegreeDisplayObject(Common.Descriptor.Element.ScanAdvancedOption.Types.RotateDegree.ROTATE_CLOCKWISE_90, this.displayStringService.GetString("SCN_ROTATE_TEXT_DIRECTION_90")),
                    new RotateDegreeDisplayObject(Common.Descriptor.Element.ScanAdvancedOption.Types.RotateDegree.ROTATE_CLOCKWISE_270, this.displayStringService.GetString("SCN_ROTATE_TEXT_DIRECTION_270")),
                    new RotateDegreeDisplayObject(Common.Descriptor.Element.ScanAdvancedOption.Types.RotateDegree.ROTATE_CLOCKWISE_45, this.displayStringService.GetString("SCN_ROTATE_TEXT_DIRECTION_45")),
                    new RotateDegreeDisplayObject(Common.Descriptor.Element.ScanAdvancedOption.Types.RotateDegree.ROTATE_CLOCKWISE_315, this.displayStringService.GetString("SCN_ROTATE_TEXT_DIRECTION_315")),
                };
            // Ordering by DisplayName puts fonts in alphabetical order of their localized names,
            // which also decides the fallback pick in SelectedFont when no font is stored.
            this.FontCollection = Fonts.SystemFontFamilies.Select(f =>
                {
                    return new FontDisplayObject(f);
                })
                .OrderBy(o => o.DisplayName)
                .ToArray();
            // Reading SelectedFont here resolves and caches the selection from the stored font as
            // soon as FontCollection exists, so a stored name that matches no installed family
            // fails during construction.
            var f1 = this.SelectedFont;
            this.StyleCollection = new StyleDisplayObject[]
                {
                    new StyleDisplayObject(Common.Descriptor.Element.ScanAdvancedOption.Types.Style.NORMAL, this.displayStringService.GetString("CPY_QUALITY_NORMAL")),
                    new StyleDisplayObject(Common.Descriptor.Element.ScanAdvancedOption.Types.Style.UNDER_LINE, this.displayStringService.GetString("SCN_FONT_STYLE_UNDERLINE")),
                    new StyleDisplayObject(Common.Descriptor.Element.ScanAdvancedOption.Types.Style.BOLD, this.displayStringService.GetString("SCN_FONT_STYLE_BOLD")),
                };
            // Built last, once the choice lists exist, and given this view model together with the
            // scan setting mode and the high-end flag.
            this.PrintString = new DisplayObjects.NameRule4Imprinter(this, scanSettingMode, isHighEndModel);
        }

        public override string Title { get { return this.displayStringService.GetString("SCN_DIGITAL_IMPRINTER_SETTING_WINDOWTITLE"); } }
        public override double Width { get { return 516; } }

        public override Elravo.UI.Core.ValueObjects.UIScanDisplaySetting GetUIScanDisplaySetting()
        {
            return this.CurrentUIScanDisplaySetting;
        }

        public Common.Descriptor.Element.ScanAdvancedOption.Types.PrintPage PrintPage
        {
            get { return this.CurrentUIScanDisplaySetting.ImprinterPrintPage; }
            set
            {
                this.CurrentUIScanDisplaySetting.ImprinterPrintPage = value;
                RaisePropertyChanged(() => this.PrintPage);
            }
        }
        public DisplayObjects.NameRule4Imprinter PrintString { get; }
        public Common.Descriptor.Element.ScanAdvancedOption.Types.Position Position
        {
            get { return this.CurrentUIScanDisplaySetting.ImprinterPosition; }
            set
            {
                this.CurrentUIScanDisplaySetting.ImprinterPosition = value;
                RaisePropertyChanged(() => this.Position);
            }
        }
        public string Unit
        {
            get
            {
                // Only the unit label changes with the area; the stored custom position stays in
                // millimetres.
                return this.IsInchNotationArea ? this.displayStringService.GetString("SCN_EDGE_FILL_COLOR_SETTING_RANGE_UNIT_INCH")
                                      : this.displayStringService.GetString("SCN_EDGE_FILL_COLOR_SETTING_RANGE_UNIT");
            }
        }
        /// <summary>
        /// Step and format pair with the unit: tenths of an inch shown as 0.0, or whole millimetres
        /// shown as 0.
        /// </summary>
        public float Interval
        {
            get { return this.IsInchNotationArea ? 0.1f : 1f; }
        }
        public string StringFormat
        {
            get { return this.IsInchNotationArea ? "0.0" : "0"; }
        }
        public float CustomPositionX
        {
            get
            {
                var value = this.CurrentUIScanDisplaySetting.ImprinterCustomPositionX;
                // The stored value is in millimetres and is converted to inches for display only
                // in inch-notation areas.
                return this.IsInchNotationArea ? Util.UnitUtil.ConvertMmToInch((float)value, 1) : value;
            }
            set
            {
                // The incoming value is first clamped to the limits for the current unit, so 9
                // inches becomes 8.5 and -3 becomes 0.
                var tmp = Math.Max(Math.Min(value, this.CustomPositionXMaximum), this.CustomPositionXMinimum);
                if (!tmp.Equals(value))
                {
                    value = tmp;
                }
                // Inches are multiplied by 25.4, rounded half away from zero and capped at 215 mm,
                // so 8.5 in gives 215.9, then 216, then 215. Millimetre input is truncated by the
                // uint cast, so 100.7 stores 100.
                this.CurrentUIScanDisplaySetting.ImprinterCustomPositionX = this.IsInchNotationArea ? Math.Min(((uint)Math.Round(value * 25.4f, MidpointRounding.AwayFromZero)), 215) : (uint)value;
                RaisePropertyChanged(() => this.CustomPositionX);
            }
        }
        public float CustomPositionXMinimum { get { return 0; } }
        /// <summary>
        /// 8.5 inches and 215 mm bound the same width, and the setter caps the converted value at
        /// 215 because 8.5 in rounds to 216.
        /// </summary>
        public float CustomPositionXMaximum { get { return this.IsInchNotationArea ? 8.5f : 215; } }
        public float CustomPositionY
        {
            get
            {
                var value = this.CurrentUIScanDisplaySetting.ImprinterCustomPositionY;
                return this.IsInchNotationArea ? Util.UnitUtil.ConvertMmToInch((float)value, 1) : value;
            }
            set
            {
                var tmp = Math.Max(Math.Min(value, this.CustomPositionYMaximum), this.CustomPositionYMinimum);
                if (!tmp.Equals(value))
                {
                    value = tmp;
                }
                // Same conversion as X with a cap of 355 mm: 14 in gives 355.6, which rounds to
                // 356 and is capped to 355.
                this.CurrentUIScanDisplaySetting.ImprinterCustomPositionY = this.IsInchNotationArea ? Math.Min(((uint)Math.Round(value * 25.4f, MidpointRounding.AwayFromZero)), 355) : (uint)value;
                RaisePropertyChanged(() => this.CustomPositionY);
            }
        }
        public float CustomPositionYMinimum { get { return 0; } }
        public float CustomPositionYMaximum { get { return this.IsInchNotationArea ? 14 : 355; } }

        public RotateDegreeDisplayObject[] RotateDegreeCollection { get; private set; }
        public RotateDegreeDisplayObject SelectedRotateDegree
        {
            get
            {
                // Resolves the display object matching the stored rotation on first read and
                // caches it; First throws if no entry matches.
                return this.selectedRotateDegree
                    ?? (this.selectedRotateDegree = this.RotateDegreeCollection.First(i => i.Value == this.CurrentUIScanDisplaySetting.ImprinterRotateDegree));
            }
            set
            {
                // A reference match with the cached object skips both the write and the notice.
                // Any other value must be non-null, because its Value is read next.
                if (this.selectedRotateDegree == value)
                {
                    return;
                }

                this.CurrentUIScanDisplaySetting.ImprinterRotateDegree = value.Value;

                // Clearing the cache makes the next read re-resolve from the stored rotation, so
                // the getter returns the collection's own element for the current value.
                this.selectedRotateDegree = null;
                RaisePropertyChanged(() => this.SelectedRotateDegree);
            }
        }
        RotateDegreeDisplayObject selectedRotateDegree;

        public FontDisplayObject[] FontCollection { get; private set; }
        public FontDisplayObject SelectedFont
        {
            get
            {
                if (this.selectedFont == null)
                {
                    var currentValue = this.CurrentUIScanDisplaySetting.ImprinterFont;
                    // A null or empty stored font matches the first element, which is the
                    // alphabetically first family. Otherwise the family whose Source equals the
                    // stored name is chosen, and First throws when none does.
                    this.selectedFont = this.FontCollection.First(i => (string.IsNullOrEmpty(currentValue) || i.Value == currentValue));
                }
                return this.selectedFont;
            }
            set
            {
                if (this.selectedFont == value)
                {
                    return;
                }

                this.CurrentUIScanDisplaySetting.ImprinterFont = value.Value;

                // As with rotation, the cache is dropped so the next read looks the font up again
                // from the stored name.
                this.selectedFont = null;
                RaisePropertyChanged(() => this.SelectedFont);
            }
        }
        FontDisplayObject selectedFont;

        public int FontSize
        {
            get { return (int)this.CurrentUIScanDisplaySetting.ImprinterFontSize; }
            set
            {
                // The int is clamped to 1..409 before the uint cast, so negative input cannot
                // wrap; for example, 500 stores 409 and 0 stores 1.
                this.CurrentUIScanDisplaySetting.ImprinterFontSize = (uint)Math.Max(Math.Min(value, this.FontSizeMaximum), this.FontSizeMinimum);
                RaisePropertyChanged(() => this.FontSize);
            }
        }
        public int FontSizeMinimum { get { return 1; } }
        public int FontSizeMaximum { get { return 409; } }

        public StyleDisplayObject[] StyleCollection { get; private set; }
        public StyleDisplayObject SelectedStyle
        {
            get
            {
                // Lazily looks up the stored style among NORMAL, UNDER_LINE and BOLD and caches it
                // until the setter clears it; a style not in the list makes First throw.
                return this.selectedStyle
                    ?? (this.selectedStyle = this.StyleCollection.First(i => i.Value == this.CurrentUIScanDisplaySetting.ImprinterStyle));
            }
            set
            {
                if (this.selectedStyle == value)
                {
                    return;
                }

                this.CurrentUIScanDisplaySetting.ImprinterStyle = value.Value;

                this.selectedStyle = null;
                RaisePropertyChanged(() => this.SelectedStyle);
            }
        }
        StyleDisplayObject selectedStyle;

        public float Brightness
        {
            // Brightness and Transparency pass straight through, with no clamping or unit
            // conversion.
            get { return this.CurrentUIScanDisplaySetting.ImprinterBrightness; }
            set
            {
                this.CurrentUIScanDisplaySetting.ImprinterBrightness = value;
                RaisePropertyChanged(() => this.Brightness);
            }
        }
        public uint Transparency
        {
            get { return this.CurrentUIScanDisplaySetting.ImprinterTransparency; }
            set
            {
                this.CurrentUIScanDisplaySetting.ImprinterTransparency = value;
                RaisePropertyChanged(() => this.Transparency);
            }
        }

        /// <summary>
        /// Most values go through the property setters so clamping, cache resets and change notices
        /// all happen.
        /// </summary>
        public override void Reset()
        {
            this.PrintPage = this.DefaultUIScanDisplaySetting.ImprinterPrintPage;
            // The print string, calendar flag and rule flag are reset on the NameRule4Imprinter
            // object rather than written to the setting here.
            this.PrintString.String = this.DefaultUIScanDisplaySetting.ImprinterString;
            this.PrintString.UseEnglishCalendar = this.DefaultUIScanDisplaySetting.ImprinterUseEnglishCalendar;
            this.PrintString.IsAdvancedRule = this.DefaultUIScanDisplaySetting.ImprinterIsAdvancedRule;
            this.Position = this.DefaultUIScanDisplaySetting.ImprinterPosition;
            // Default positions are in millimetres but the setters expect the display unit, so
            // they are stored directly in millimetres and the change is announced.
            this.CurrentUIScanDisplaySetting.ImprinterCustomPositionX = this.DefaultUIScanDisplaySetting.ImprinterCustomPositionX;
            RaisePropertyChanged(() => this.CustomPositionX);
            this.CurrentUIScanDisplaySetting.ImprinterCustomPositionY = this.DefaultUIScanDisplaySetting.ImprinterCustomPositionY;
            RaisePropertyChanged(() => this.CustomPositionY);
            this.SelectedRotateDegree = this.RotateDegreeCollection.First(i => i.Value == this.DefaultUIScanDisplaySetting.ImprinterRotateDegree);
            // Unlike the getter, this lookup has no fallback for an empty name, so the default
            // font must match an installed family's Source or First throws.
            this.SelectedFont = this.FontCollection.First(i => i.Value == this.DefaultUIScanDisplaySetting.ImprinterFont);
            // Goes through the setter, so a default outside 1..409 is clamped on the way in.
            this.FontSize = (int)this.DefaultUIScanDisplaySetting.ImprinterFontSize;
            this.SelectedStyle = this.StyleCollection.First(i => i.Value == this.DefaultUIScanDisplaySetting.ImprinterStyle);
            this.Brightness = this.DefaultUIScanDisplaySetting.ImprinterBrightness;
            this.Transparency = this.DefaultUIScanDisplaySetting.ImprinterTransparency;
        }
    }
}
