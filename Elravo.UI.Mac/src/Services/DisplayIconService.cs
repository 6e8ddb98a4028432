/*
 * Maps UI setting values to image resource names for the Mac front end: print, copy and scan
 * settings, workflow parts, device status, cloud services and ink colours. Each method is a
 * stateless lookup, usually a switch or an if chain, whose return value is a name string.
 * Unmatched values fall back to a value that depends on the method: the
 * "error_print_photo_noimage" placeholder, null, an empty string, or a generic name. Callers
 * therefore have to handle null and empty results method by method. Two methods instead return an
 * AppKit file icon through NSWorkspace, and the workflow job methods work by comparing job id
 * strings.
 */
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.ValueObjects;
using ValueObjects = Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Mac.Services
{
    /// <summary>
    /// Implements the core icon service interface for the Mac build. The class has no fields, so
    /// calls never affect each other and can come in any order.
    /// </summary>
    public class DisplayIconService : Core.Services.IDisplayIconService
    {
        public string Get(PrintMediaType mediaType)
        {
            // The placeholder is the starting value, so a media type with no case below leaves it
            // in place and the method returns the placeholder name rather than null or an empty
            // string.
            var image = "error_print_photo_noimage";
            switch (mediaType)
            {
                case PrintMediaType.Plain:
                    image = "setting_type_plain";
                    break;
                case PrintMediaType.Inkjet:
                    image = "setting_type_inkjet";
                    break;
                case PrintMediaType.Glossy:
                    image = "setting_type_glossy";
                    break;
                default:
                    break;
            }
            return image;
        }

        /// <summary>
        /// The argument is never read, so every media size gets the same generic size image. The
        /// same name is also used for document sizes and for the copy paper sizes listed further
        /// down.
        /// </summary>
        public string Get(MediaSize mediaSize)
        {
            return "setting_size";
        }

        public string GetBorderless(bool borderless)
        {
            // This initial value is never returned, because the if and the else overwrite it. Only
            // the two borderless names can come back.
            var image = "error_print_photo_noimage";
            if (borderless)
            {
                image = "setting_borderless_on";
            }
            else
            {
                image = "setting_borderless_off";
            }

            return image;
        }

        public string Get(LayoutType layoutType)
        {
            // Unlisted layout types keep the placeholder. The 1-in-1 name here is the same one the
            // copy layout method uses for its portrait normal layout.
            var image = "error_print_photo_noimage";
            switch (layoutType)
            {
                case LayoutType.L1IN1:
                    image = "setting_layout_1in1";
                    break;
                case LayoutType.L2IN1:
                    image = "setting_layout_2in1";
                    break;
                case LayoutType.L4IN1:
                    image = "setting_layout_4in1";
                    break;
                default:
                    break;
            }
            return image;
        }

        public string Get(Duplex duplex)
        {
            // Off, LongEdge and ShortEdge each get their own name. Any other duplex value leaves
            // the placeholder.
            var image = "error_print_photo_noimage";
            switch (duplex)
            {
                case Duplex.Off:
                    image = "setting_2sided_off";
                    break;
                case Duplex.LongEdge:
                    image = "setting_2sided_longedge";
                    break;
                case Duplex.ShortEdge:
                    image = "setting_2sided_shortedge";
                    break;
                default:
                    break;
            }
            return image;
        }

        public string GetCardSlotDuplexON()
        {
            // Returns a fixed card-scan image name and takes no input.
            return "setting_cardscan";
        }

        public string Get(PrintColor printColorType)
        {
            // Only Mono and Color are mapped. Any other print colour value returns the
            // placeholder.
            var image = "error_print_photo_noimage";
            switch (printColorType)
            {
                case PrintColor.Mono:
                    image = "setting_monoprint";
                    break;
                case PrintColor.Color:
                    image = "setting_colorprint";
                    break;
                default:
                    break;
            }
            return image;
        }

        public string Get(PrintQualityType printQualityType)
        {
            // These names have no "setting_" prefix, unlike the copy quality names returned by the
            // CopyQuality overload.
            var image = "error_print_photo_noimage";
            switch (printQualityType)
            {
                case PrintQualityType.Normal:
                    image = "quality_normal";
                    break;
                case PrintQualityType.Fine:
                    image = "quality_fine";
                    break;
                default:
                    break;
            }
            return image;
        }

        public string Get(PrintInputTray printInputTray)
        {
            var image = "error_print_photo_noimage";
            switch (printInputTray)
            {
                case PrintInputTray.AutoSelect:
                    image = "error_print_photo_noimage";
                    break;
                case PrintInputTray.TRAY1:
                    image = "error_print_photo_noimage";
                    break;
                case PrintInputTray.LCC1:
                    image = "error_print_photo_noimage";
                    break;
                case PrintInputTray.LCC2:
                    image = "error_print_photo_noimage";
                    break;
                case PrintInputTray.LCF_3:
                    image = "error_print_photo_noimage";
                    break;
                case PrintInputTray.MultiPurpose:
                    image = "error_print_photo_noimage";
                    break;
                default:
                    break;
            }
            return image;
        }

        public string Get(PrintOutputBin printOutputBin)
        {
            var image = "error_print_photo_noimage";
            switch (printOutputBin)
            {
                case PrintOutputBin.BUILTIN_BIN:
                    image = "error_print_photo_noimage";
                    break;
                case PrintOutputBin.PUNCH_TOP_TRAY:
                    image = "error_print_photo_noimage";
                    break;
                case PrintOutputBin.FINISHER_FACEDOWN_TRAY:
                    image = "error_print_photo_noimage";
                    break;
                case PrintOutputBin.FINISHER_SHIFT_SINGLE_FDL:
                    image = "error_print_photo_noimage";
                    break;
                case PrintOutputBin.FINISHER_3_INSERT_FDL:
                    image = "error_print_photo_noimage";
                    break;
                case PrintOutputBin.FINISHER_4_INSERT_FDL:
                    image = "error_print_photo_noimage";
                    break;
                default:
                    break;
            }
            return image;
        }

        public string Get(ScanAction action)
        {
            // Unlike the print-setting lookups above, an unlisted scan action returns null rather
            // than the placeholder, so callers need a null check before using the result.
            switch (action)
            {
                case ScanAction.SaveToLocal:
                    return "scan_pc";
                case ScanAction.SaveToCloud:
                    return "scan_cloud";
                case ScanAction.SendEmail:
                    return "scan_mail";
                case ScanAction.OpenInApp:
                    return "scan_app";
                default:
                    return null;
            }
        }

        /// <summary>
        /// The multi-destination actions show the image of their single action.
        /// </summary>
        public string Get(ScanActionMulti actionMulti)
        {
            // SendEmailMulti is passed on as SendEmail. Every other multi value is passed on as
            // SaveToSharePoint, and the result of the single-action overload is returned
            // unchanged.
            return this.Get(actionMulti == ScanActionMulti.SendEmailMulti ? ScanAction.SendEmail : ScanAction.SaveToSharePoint);
        }

        /// <summary>
        /// The guidance dialog's content pages show the information image.
        /// </summary>
        public string Get(Core.ViewModels.WorkflowGuidanceDialogViewModel.ContentType contentType)
        {
            // The content type is not read, so every content page gets the same image.
            return "guidance_infoimage";
        }

        /// <summary>
        /// The top screen shows one setting image for every device category.
        /// </summary>
        public string GetMachineSettingButtonIcon(Elravo.Common.Descriptor.Device.DeviceInfoCapability.Types.DeviceCategory category)
        {
            // The category is not read. Every category gets the same name.
            return "top_setting";
        }

        public string Get(UIDocumentSize documentSize)
        {
            // The document size is not read. It returns the same generic size image as the
            // MediaSize overload.
            return "setting_size";
        }

        public string Get(ScanColorType scanColorType)
        {
            // There are five colour types, and the two grey variants get different images. An
            // unlisted type returns null.
            switch (scanColorType)
            {
                case ScanColorType.Auto:
                    return "setting_autocolor";
                case ScanColorType.COLORTYPE_BLACK_AND_WHITE:
                    return "setting_monoscan_bw";
                case ScanColorType.Color:
                    return "setting_colorscan";
                case ScanColorType.COLORTYPE_TRUE_GRAY:
                    return "setting_monoscan";
                case ScanColorType.COLORTYPE_GRAY:
                    return "setting_monoscan_errordiffusion";
                default:
                    return null;
            }
        }

        public string Get(Resolution resolution)
        {
            // Only Xdpi is examined; the vertical resolution has no effect. Values are grouped by
            // fallthrough: Xdpi 150 gives the 100/150/200 image and 400 gives the 300/400 image.
            // Because the 1200 case shares the default label, 1200 and any unlisted value such as
            // 250 or 2400 all give the 1200 image.
            switch (resolution.Xdpi)
            {
                case 100:
                case 150:
                case 200:
                    return "setting_resolution_100150200";
                case 300:
                case 400:
                    return "setting_resolution_300400";
                case 600:
                    return "setting_resolution_600";
                case 1200:
                default:
                    return "setting_resolution_1200";
            }
        }

        public string GetWorkflowBackground()
        {
            // Background image for a plain workflow tile. The managed variant below swaps the
            // "top_" prefix for "information_".
            return "top_workflow_base";
        }

        public string GetManagedWorkflowBackground()
        {
            // Background image for a managed workflow tile.
            return "information_workflow_base";
        }

        public string GetWorkflowAction(ValueObjects.WorkflowHandling.WorkflowActionType action)
        {
            // For the four actions it covers, this returns the same names as the ScanAction
            // overload. Scan has no case here and returns null, while GetWorkflowActionIcon does
            // map Scan.
            switch (action)
            {
                case ValueObjects.WorkflowHandling.WorkflowActionType.SaveToPC:
                    return "scan_pc";
                case ValueObjects.WorkflowHandling.WorkflowActionType.OpenInApplication:
                    return "scan_app";
                case ValueObjects.WorkflowHandling.WorkflowActionType.SendEmail:
                    return "scan_mail";
                case ValueObjects.WorkflowHandling.WorkflowActionType.SaveCloud:
                    return "scan_cloud";
                default:
                    return null;
            }
        }

        public string GetWorkflowOutputJobIcon(string jobId)
        {
            // Each check asks WorkflowJobHelper for the id of one scan action and compares it with
            // the instance Equals. That comparison is ordinal and case-sensitive, and jobId must
            // not be null or it throws NullReferenceException. The checks run in order and the
            // first match wins; an id that matches none of the four returns an empty string.
            if (jobId.Equals(Core.Services.WorkflowJobHelper.GetJobId(ScanAction.SaveToLocal)))
            {
                return "workflow_output_pc";
            }
            if (jobId.Equals(Core.Services.WorkflowJobHelper.GetJobId(ScanAction.OpenInApp)))
            {
                return "workflow_output_openapp";
            }
            if (jobId.Equals(Core.Services.WorkflowJobHelper.GetJobId(ScanAction.SendEmail)))
            {
                return "workflow_output_email";
            }
            if (jobId.Equals(Core.Services.WorkflowJobHelper.GetJobId(ScanAction.SaveToCloud)))
            {
                return "workflow_output_cloud";
            }
            return string.Empty;
        }

        public string GetManagedWorkflowOutputJobIcon(string jobId)
        {
            // Same id matching and order as GetWorkflowOutputJobIcon. Each returned name is the
            // unmanaged one with "information_" put in front, and an unknown id still returns an
            // empty string.
            if (jobId.Equals(Core.Services.WorkflowJobHelper.GetJobId(ScanAction.SaveToLocal)))
            {
                return "information_workflow_output_pc";
            }
            if (jobId.Equals(Core.Services.WorkflowJobHelper.GetJobId(ScanAction.OpenInApp)))
            {
                return "information_workflow_output_openapp";
            }
            if (jobId.Equals(Core.Services.WorkflowJobHelper.GetJobId(ScanAction.SendEmail)))
            {
                return "information_workflow_output_email";
            }
            if (jobId.Equals(Core.Services.WorkflowJobHelper.GetJobId(ScanAction.SaveToCloud)))
            {
                return "information_workflow_output_cloud";
            }
            return string.Empty;
        }

        public string GetWorkflowActionIcon(ValueObjects.WorkflowHandling.WorkflowActionType type)
        {
            // Returns the same output names as GetWorkflowOutputJobIcon, but is keyed by action
            // type instead of job id. It also covers Scan with an input image. Any other type
            // returns null.
            switch (type)
            {
                case ValueObjects.WorkflowHandling.WorkflowActionType.SaveToPC:
                    return "workflow_output_pc";
                case ValueObjects.WorkflowHandling.WorkflowActionType.OpenInApplication:
                    return "workflow_output_openapp";
                case ValueObjects.WorkflowHandling.WorkflowActionType.SendEmail:
                    return "workflow_output_email";
                case ValueObjects.WorkflowHandling.WorkflowActionType.SaveCloud:
                    return "workflow_output_cloud";
                case ValueObjects.WorkflowHandling.WorkflowActionType.Scan:
                    return "workflow_input_scan";
                default:
                    return null;
            }
        }

        public string GetWorkflowFrame(Core.Services.WorkflowIconFrameType type)
        {
            // Normal and Shortcut frames each have a name. Other frame types return null.
            switch (type)
            {
                case Core.Services.WorkflowIconFrameType.Normal:
                    return "top_workflow_normal";
                case Core.Services.WorkflowIconFrameType.Shortcut:
                    return "top_workflow_shortcut";
                default:
                    return null;
            }
        }

        public string GetManagedWorkflowFrame(Core.Services.WorkflowIconFrameType type)
        {
            // Managed counterpart of GetWorkflowFrame: the "top_" prefix becomes "information_",
            // and other frame types still return null.
            switch (type)
            {
                case Core.Services.WorkflowIconFrameType.Normal:
                    return "information_workflow_normal";
                case Core.Services.WorkflowIconFrameType.Shortcut:
                    return "information_workflow_shortcut";
                default:
                    return null;
            }
        }

        public string Get(ValueObjects.DeviceStatusType deviceStatusType)
        {
            // Small status image for the top screen. An unlisted status returns an empty string,
            // not null.
            switch (deviceStatusType)
            {
                case ValueObjects.DeviceStatusType.Offline:
                    return "top_status_offline";
                case ValueObjects.DeviceStatusType.Online:
                    return "top_status_online";
                case ValueObjects.DeviceStatusType.Warning:
                    return "top_status_warning";
                case ValueObjects.DeviceStatusType.Error:
                    return "top_status_error";
                default:
                    return string.Empty;
            }
        }

        public string Get(CloudServiceType serviceType)
        {
            // Small cloud service icons. Services other than these three return null.
            switch (serviceType)
            {
                case CloudServiceType.ONE_DRIVE:
                    return "cloud_onedrive";
                case CloudServiceType.DROPBOX:
                    return "cloud_dropbox";
                case CloudServiceType.GOOGLE_DRIVE:
                    return "cloud_googledrive";
                default:
                    return null;
            }
        }

        public string GetCloudLargeIcon(CloudServiceType serviceType)
        {
            // Large workflow output icons for the three cloud services. Any other service returns
            // null.
            switch (serviceType)
            {
                case CloudServiceType.DROPBOX:
                    return "workflow_output_dorpbox";
                case CloudServiceType.GOOGLE_DRIVE:
                    return "workflow_output_googledrive";
                case CloudServiceType.ONE_DRIVE:
                    return "workflow_output_onedrive";
                default:
                    return null;
            }
        }

        public string GetCloudManagedIcon(CloudServiceType serviceType)
        {
            // Unlike the two methods above, an unlisted service falls back to a generic
            // "information_cloud" name, so this method never returns null.
            switch (serviceType)
            {
                case CloudServiceType.DROPBOX:
                    return "information_dropbox";
                case CloudServiceType.GOOGLE_DRIVE:
                    return "information_googledrive";
                case CloudServiceType.ONE_DRIVE:
                    return "information_onedrive";
                default:
                    return "information_cloud";
            }
        }

        public string GetCloudManagedSmallSymbolIcon(CloudServiceType serviceType)
        {
            // Again an unlisted service gets a generic cloud name, so the result is never null.
            switch (serviceType)
            {
                case CloudServiceType.DROPBOX:
                    return "information_workflow_output_dropbox";
                case CloudServiceType.GOOGLE_DRIVE:
                    return "information_workflow_output_googledrive";
                case CloudServiceType.ONE_DRIVE:
                    return "information_workflow_output_onedrive";
                default:
                    return "information_workflow_output_cloud";
            }
        }

        public object ExtractAssociatedIcon(string filePath)
        {
            // NSWorkspace.IconForFile returns an NSImage, but the declared return type is object,
            // so callers must cast the result to use it as an image.
            return AppKit.NSWorkspace.SharedWorkspace.IconForFile(filePath);
        }

        public object GetExternalAppIcon(ExternalAppSetting setting)
        {
            // Passes the setting's ApplicationPath to ExtractAssociatedIcon. The setting itself
            // must not be null, because its property is read first.
            return ExtractAssociatedIcon(setting.ApplicationPath);
        }

        public string GetColorIcon(string colorShortName)
        {
            // Matching is exact and case-sensitive. "c" or "K" falls through to the default and
            // returns an empty string, and so does a null argument, because a switch on a null
            // string matches none of the constant cases.
            switch (colorShortName)
            {
                case "C":
                    return "ink_c_name";
                case "Y":
                    return "ink_y_name";
                case "M":
                    return "ink_m_name";
                case "BK":
                    return "ink_bk_name";
                default:
                    return string.Empty;
            }
        }

        public string GetStatusLargeIcon(ValueObjects.DeviceStatusType type)
        {
            // Large status image. The names match the small ones in the DeviceStatusType overload
            // without their "top_" prefix, and an unlisted status again returns an empty string.
            switch (type)
            {
                case ValueObjects.DeviceStatusType.Offline:
                    return "status_offline";
                case ValueObjects.DeviceStatusType.Online:
                    return "status_online";
                case ValueObjects.DeviceStatusType.Warning:
                    return "status_warning";
                case ValueObjects.DeviceStatusType.Error:
                    return "status_error";
                default:
                    return string.Empty;
            }
        }

        public string GetWorkflowMark(Core.Services.WorkflowIconMarkType type)
        {
            // The default returns the same name as None, so an unknown mark type shows no mark
            // instead of returning null.
            switch (type)
            {
                case Core.Services.WorkflowIconMarkType.None:
                    return "workflow_mark_none";
                case Core.Services.WorkflowIconMarkType.PushWorkflow:
                    return "workflow_mark_pushworkflow";
                default:
                    return "workflow_mark_none";
            }
        }

        public string GetManagedWorkflowMark(Core.Services.WorkflowIconMarkType type)
        {
            // Managed counterpart with an "information_" prefix. Its default likewise repeats the
            // None image.
            switch (type)
            {
                case Core.Services.WorkflowIconMarkType.None:
                    return "information_workflow_mark_none";
                case Core.Services.WorkflowIconMarkType.PushWorkflow:
                    return "information_workflow_mark_pushworkflow";
                default:
                    return "information_workflow_mark_none";
            }
        }

        public string Get(Core.ViewModels.WorkflowGuidanceDialogViewModel.WorkflowGuidancePage page)
        {
            // Each guidance page has its own image. Any unlisted page falls back to the first
            // page's info image, which is also the image the ContentType overload returns.
            switch (page)
            {
                case Core.ViewModels.WorkflowGuidanceDialogViewModel.WorkflowGuidancePage.First:
                    return "guidance_infoimage";
                case Core.ViewModels.WorkflowGuidanceDialogViewModel.WorkflowGuidancePage.Second:
                    return "guidance_pushscan";
                case Core.ViewModels.WorkflowGuidanceDialogViewModel.WorkflowGuidancePage.SecondForButtonRegistration:
                    return "guidance_button_registration_01";
                default:
                    return "guidance_infoimage";
            }
        }

        public string Get(Elravo.Common.Descriptor.Element.CopyColorMode colorMode)
        {
            // The empty start value is what comes back for any colour mode other than mono or
            // colour, so unmapped modes give an empty string rather than the placeholder.
            var image = "";
            if (colorMode == CopyColorMode.COLORMODE_MONO)
            {
                image = "setting_copy_mono";
            }
            else if (colorMode == CopyColorMode.COLORMODE_COLOR)
            {
                image = "setting_copy_color";
            }
            return image;
        }

        public string Get(Elravo.Common.Descriptor.Element.CopyLayout pagelayout, CopyLayoutOrientation layoutOrientation)
        {
            var image = "";
            // Orientation is checked before layout. For example, LAYOUT_2IN1 gives the "_p" name
            // in portrait and the "_l" name in landscape. LAYOUT_NORMAL in landscape, or any
            // layout with an orientation that is neither value, leaves the empty string.
            if (layoutOrientation == CopyLayoutOrientation.Portrait)
            {
                switch (pagelayout)
                {
                    case CopyLayout.LAYOUT_NORMAL:
                        image = "setting_layout_1in1";
                        break;
                    case CopyLayout.LAYOUT_2IN1:
                        image = "setting_layout_2in1_p";
                        break;
                    case CopyLayout.LAYOUT_2IN1ID:
                        image = "setting_2in1id_vertical";
                        break;
                    case CopyLayout.LAYOUT_2IN1ID_LR:
                        image = "setting_2in1id_horizon";
                        break;
                    case CopyLayout.LAYOUT_4IN1:
                        image = "setting_layout_4in1_p";
                        break;
                    case CopyLayout.PAGE9_IN_ONEPAGE:
                        image = "setting_poster_3x3";
                        break;
                    default:
                        break;
                }
            }
            else if (layoutOrientation == CopyLayoutOrientation.Landscape)
            {
                // Landscape maps only the 2-in-1 and 4-in-1 layouts. The ID-card and 3x3 poster
                // layouts have images only in portrait.
                switch (pagelayout)
                {
                    case CopyLayout.LAYOUT_2IN1:
                        image = "setting_layout_2in1_l";
                        break;
                    case CopyLayout.LAYOUT_4IN1:
                        image = "setting_layout_4in1_l";
                        break;
                    default:
                        break;
                }
            }

            return image;
        }

        public string Get(CopyRemoveBackgroundMono removeBackgroundMono)
        {
            var image = "";
            // The mono remove-background setting has five levels, including AUTO. Unlisted values
            // return an empty string.
            switch (removeBackgroundMono)
            {
                case CopyRemoveBackgroundMono.Off:
                    image = "setting_remove_bg_off";
                    break;
                case CopyRemoveBackgroundMono.REMOVEBACKGROUNDMONO_AUTO:
                    image = "setting_remove_bg_auto";
                    break;
                case CopyRemoveBackgroundMono.REMOVEBACKGROUNDMONO_LOW:
                    image = "setting_remove_bg_low";
                    break;
                case CopyRemoveBackgroundMono.REMOVEBACKGROUNDMONO_MEDIUM:
                    image = "setting_remove_bg_medium";
                    break;
                case CopyRemoveBackgroundMono.REMOVEBACKGROUNDMONO_HIGH:
                    image = "setting_remove_bg_high";
                    break;
                default:
                    break;
            }
            return image;
        }

        public string Get(CopyRemoveBackgroundColor removeBackgroundColor)
        {
            var image = "";
            // The colour variant has no auto level, and its NORMAL level reuses the "medium" image
            // that the mono variant uses for MEDIUM.
            switch (removeBackgroundColor)
            {
                case CopyRemoveBackgroundColor.Off:
                    image = "setting_remove_bg_off";
                    break;
                case CopyRemoveBackgroundColor.REMOVEBACKGROUNDCOLOR_LOW:
                    image = "setting_remove_bg_low";
                    break;
                case CopyRemoveBackgroundColor.REMOVEBACKGROUNDCOLOR_NORMAL:
                    image = "setting_remove_bg_medium";
                    break;
                case CopyRemoveBackgroundColor.REMOVEBACKGROUNDCOLOR_HIGH:
                    image = "setting_remove_bg_high";
                    break;
                default:
                    break;
            }
            return image;
        }

        public string Get(CopySelection5 density)
        {
            var image = "";
            // The five density steps map from highest to lowest onto images +2 down to -2, with
            // NORMAL as 0. Any other value returns an empty string.
            switch (density)
            {
                case CopySelection5.SELECTION5_HIGHEST:
                    image = "setting_density+2";
                    break;
                case CopySelection5.SELECTION5_HIGHER:
                    image = "setting_density+1";
                    break;
                case CopySelection5.SELECTION5_NORMAL:
                    image = "setting_density_0";
                    break;
                case CopySelection5.SELECTION5_LOWER:
                    image = "setting_density-1";
                    break;
                case CopySelection5.SELECTION5_LOWEST:
                    image = "setting_density-2";
                    break;
                default:
                    break;
            }
            return image;
        }

        public string Get(CopyQuality quality)
        {
            var image = "";
            // Only NORMAL and BEST are mapped. Other copy qualities return an empty string.
            switch (quality)
            {
                case CopyQuality.COPYQUALITY_NORMAL:
                    image = "setting_quality_normal";
                    break;
                case CopyQuality.COPYQUALITY_BEST:
                    image = "setting_quality_best";
                    break;
                default:
                    break;
            }
            return image;
        }

        public string Get(CopyPaperType paperType)
        {
            var image = "";
            // Plain, inkjet and glossy share their names with the print media type overload.
            // Unlisted paper types return an empty string.
            switch (paperType)
            {
                case CopyPaperType.PAPERTYPE_PLAIN:
                    image = "setting_type_plain";
                    break;
                case CopyPaperType.PAPERTYPE_INKJET:
                    image = "setting_type_inkjet";
                    break;
                case CopyPaperType.PAPERTYPE_BP71:
                    image = "setting_type_bf71";
                    break;
                case CopyPaperType.GlossyPhotoPaper:
                    image = "setting_type_glossy";
                    break;
                default:
                    break;
            }
            return image;
        }

        public string Get(CopyPaperSize paperSize)
        {
            var image = "";
            // All four listed sizes give the same generic size image, while any other copy paper
            // size returns an empty string. The choice is between showing that image and showing
            // nothing, not between different images.
            switch (paperSize)
            {
                case CopyPaperSize.PAPERSIZE_A4:
                    image = "setting_size";
                    break;
                case CopyPaperSize.PAPERSIZE_B5:
                    image = "setting_size";
                    break;
                case CopyPaperSize.PAPERSIZE_A5:
                    image = "setting_size";
                    break;
                case CopyPaperSize.PAPERSIZE_A5L:
                    image = "setting_size";
                    break;
                default:
                    break;
            }
            return image;
        }

        /// <summary>
        /// 指定した数を文字列に変換して返却します。
        /// </summary>
        /// <param name="num">数</param>
        /// <returns>数の文字列表現</returns>
        public string Get(int num)
        {
            // Int32.ToString() formats the number with the current culture's number format, so 7
            // becomes "7" and a negative value uses that culture's negative sign.
            return num.ToString();
        }
    }
}
