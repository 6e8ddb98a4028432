using System;
using Elravo.UI.Core.Services;
using AppKit;
using Foundation;
using Elravo.UI.Core.ValueObjects;
using Elravo.ProtocolBuffers;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor;
using Elravo.Common.Descriptor.Element;

namespace Elravo.UI.Mac.Services
{
    /// <summary>
    /// Icon service for Mac
    /// </summary>
    public class DisplayIconService : IDisplayIconService
    {
        /// <summary>
        /// Get the icon of media type
        /// </summary>
        /// <param name="mediaType">Media type</param>
        /// <returns>Icon path</returns>
        public string Get(PrintMediaType mediaType)
        {
            // error_print_photo_noimage is the fallback for any value not listed below.
            string keyName = "error_print_photo_noimage";

            switch (mediaType)
            {
                case PrintMediaType.Plain:
                    keyName = "setting_type_plain";
                    break;

                case PrintMediaType.Inkjet:
                    keyName = "setting_type_inkjet";
                    break;

                case PrintMediaType.GlossyPhoto:
                    keyName = "setting_type_glossy";
                    break;
            }

            return keyName;
        }

        /// <summary>
        /// Get the icon of media size
        /// </summary>
        /// <param name="mediaSize">Media size</param>
        /// <returns>Icon path</returns>
        public string Get(MediaSize mediaSize)
        {
            // Every media size shares one icon.
            return "setting_size";
        }

        /// <summary>
        /// Get the icon of borderless
        /// </summary>
        /// <param name="borderless">Borderless</param>
        /// <returns>Icon path</returns>
        public string GetBorderless(bool borderless)
        {
            // Both branches overwrite this initial value.
            string keyName = "error_print_photo_noimage";
            if (borderless)
            {
                keyName = "setting_borderless_on";
            }
            else
            {
                keyName = "setting_borderless_off";
            }

            return keyName;
        }

        /// <summary>
        /// Get the icon of layout type
        /// </summary>
        /// <param name="layoutType">Layout type</param>
        /// <returns>Icon path</returns>
        public string Get(LayoutType layoutType)
        {
            // Layouts other than 1, 2 and 4 pages per sheet get the fallback icon.
            string keyName = "error_print_photo_noimage";

            switch (layoutType)
            {
                case LayoutType.Page1:
                    keyName = "setting_layout_1in1";
                    break;
                case LayoutType.Page2:
                    keyName = "setting_layout_2in1";
                    break;
                case LayoutType.Page4:
                    keyName = "setting_layout_4in1";
                    break;
            }

            return keyName;
        }

        /// <summary>
        /// Get the icon of duplex
        /// </summary>
        /// <param name="duplex">Duplex</param>
        /// <returns>Icon path</returns>
        public string Get(Duplex duplex)
        {
            string keyName = "error_print_photo_noimage";

            switch (duplex)
            {
                case Duplex.DuplexOff:
                    keyName = "setting_2sided_off";
                    break;
                case Duplex.DuplexLong:
                    keyName = "setting_2sided_longedge";
                    break;
                case Duplex.DuplexShort:
                    keyName = "setting_2sided_shortedge";
                    break;
            }

            return keyName;
        }

        /// <summary>
        /// Get the icon of print color type
        /// </summary>
        /// <param name="printColorType">Print color type</param>
        /// <returns>Icon path</returns>
        public string Get(PrintColor printColorType)
        {
            string keyName = "error_print_photo_noimage";

            switch (printColorType)
            {
                case PrintColor.MonoPrint:
                    keyName = "setting_monoprint";
                    break;
                case PrintColor.ColorPrint:
                    keyName = "setting_colorprint";
                    break;
            }

            return keyName;
        }

        /// <summary>
        /// Get the icon of print quality type
        /// </summary>
        /// <param name="printQualityType">Print quality type</param>
        /// <returns>Icon path</returns>
        public string Get(PrintQualityType printQualityType)
        {
            string keyName = "error_print_photo_noimage";

            switch (printQualityType)
            {
                case PrintQualityType.Normal:
                    keyName = "quality_normal";
                    break;
                case PrintQualityType.Fine:
                    keyName = "quality_fine";
                    break;
            }

            return keyName;
        }

        /// <summary>
        /// Get the icon of input tray
        /// </summary>
        /// <param name="printInputTray">Input tray</param>
        /// <returns>Icon path</returns>
        public string Get(PrintInputTray printInputTray)
        {
            // Every tray, including unknown values, maps to the same fallback icon.
            string keyName = "error_print_photo_noimage";
            switch (printInputTray)
            {
                case PrintInputTray.Main:
                    keyName = "error_print_photo_noimage";
                    break;
                case PrintInputTray.Sub:
                default:
                    keyName = "error_print_photo_noimage";
                    break;
            }

            return keyName;
        }

        /// <summary>
        /// Get the icon of output bin
        /// </summary>
        /// <param name="printOutputBin">Output bin</param>
        /// <returns>Icon path</returns>
        public string Get(PrintOutputBin printOutputBin)
        {
            // Every output bin maps to the same fallback icon.
            string keyName = "error_print_photo_noimage";
            switch (printOutputBin)
            {
                case PrintOutputBin.Back:
                    keyName = "error_print_photo_noimage";
                    break;
                case PrintOutputBin.Front:
                    keyName = "error_print_photo_noimage";
                    break;
                case PrintOutputBin.Auto:
                    keyName = "error_print_photo_noimage";
                    break;
                default:
                    keyName = "error_print_photo_noimage";
                    break;
            }
            return keyName;
        }

        /// <summary>
        /// Get the icon of scan action
        /// </summary>
        /// <param name="action">Scan action</param>
        /// <returns>Icon path</returns>
        public string Get(ScanAction action)
        {
            switch (action)
            {
                case ScanAction.PC:
                    return "scan_pc";
                case ScanAction.Cloud:
                    return "scan_cloud";
                case ScanAction.Email:
                    return "scan_mail";
                case ScanAction.ExternalApp:
                    return "scan_app";
            }

            // Unlisted actions give null, not the fallback name, so callers must handle null.
            return null;
        }

        /// <summary>
        /// Get the icon of document size
        /// </summary>
        /// <param name="documentSize">Document size</param>
        /// <returns>Icon path</returns>
        public string Get(UIDocumentSize documentSize)
        {
            // Every document size shares one icon.
            return "setting_size";
        }

        /// <summary>
        /// Get the icon of scan color type
        /// </summary>
        /// <param name="scanColorType">Scan color type</param>
        /// <returns>Icon path</returns>
        public string Get(ScanColorType scanColorType)
        {
            switch (scanColorType)
            {
                case ScanColorType.Monochrome:
                    return "setting_monoscan_bw";
                case ScanColorType.Color:
                    return "setting_colorscan";
                case ScanColorType.GrayScale:
                    return "setting_monoscan";
                case ScanColorType.ErrorDiffusion:
                    return "setting_monoscan_errordiffusion";
            }
            // Unlisted color types give null.
            return null;
        }

        /// <summary>
        /// Get the icon of scan resolution
        /// </summary> 
        /// <param name="resolution">Scan resolution</param>
        /// <returns>Icon path</returns>
        public string Get(Resolution resolution)
        {
            // Only Xdpi is looked at. Any value not listed, including values below 100 or between
            // the listed ones, falls to the 1200 icon.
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

                default:
                    return "setting_resolution_1200";
            }

        }

        /// <summary>
        /// Get the workflow background icon
        /// </summary>
        /// <returns>Icon path</returns>
        public string GetWorkflowBackground()
        {
            return "top_workflow_base";
        }

        /// <summary>
        /// Get the workflow background icon
        /// </summary>
        /// <returns>Icon path</returns>
        public string GetManagedWorkflowBackground()
        {
            return "information_workflow_base";
        }

        /// <summary>
        /// Get the icon of action
        /// </summary>
        /// <param name="action">PC, Cloud or EMail</param>
        /// <returns>Icon path</returns>
        public string GetWorkflowAction(ScanAction action)
        {
            // Only the PC action has a workflow icon. Every other action gives null.
            switch (action)
            {
                case ScanAction.PC:
                    return "scan_pc";
            }

            return null;
        }

        /// <summary>
        /// Get the icon of output job
        /// </summary>
        /// <param name="jobId">Output job ID</param>
        /// <returns>Icon path</returns>
        public string GetWorkflowOutputJobIcon(string jobId)
        {
            // Throws NullReferenceException when jobId is null. Non-PC jobs give an empty string.
            if (jobId.Equals(WorkflowJobHelper.GetJobId(ScanAction.PC)))
            {
                return "workflow_output_pc";
            }

            return string.Empty;
        }

        /// <summary>
        /// Get the icon of output job for management application
        /// </summary>
        /// <param name="jobId">Output job ID</param>
        /// <returns>Icon path</returns>
        public string GetManagedWorkflowOutputJobIcon(string jobId)
        {
            // Same rule as GetWorkflowOutputJobIcon but with the management icon set. A null jobId
            // throws.
            if (jobId.Equals(WorkflowJobHelper.GetJobId(ScanAction.PC)))
            {
                return "information_workflow_output_pc";
            }

            return string.Empty;
        }

        /// <summary>
        /// Get the icon of workflow frame
        /// </summary>
        /// <param name="type">Frame type</param>
        /// <returns>Icon path</returns>
        public string GetWorkflowFrame(WorkflowIconFrameType type)
        {
            switch (type)
            {
                case WorkflowIconFrameType.Normal:
                    return "top_workflow_normal";
                case WorkflowIconFrameType.Shortcut:
                    return "top_workflow_shortcut";
            }

            // Frame types that are not listed give null.
            return null;
        }

        /// <summary>
        /// Get the icon of workflow frame for management application
        /// </summary>
        /// <param name="type">Frame type</param>
        /// <returns>Icon path</returns>
        public string GetManagedWorkflowFrame(WorkflowIconFrameType type)
        {
            switch (type)
            {
                case WorkflowIconFrameType.Normal:
                    return "information_workflow_normal";
                case WorkflowIconFrameType.Shortcut:
                    return "information_workflow_shortcut";
            }

            return null;
        }

        public string Get(DeviceStatusType deviceStatusType)
        {
            switch (deviceStatusType)
            {
                case DeviceStatusType.Offline: 
                    return "top_status_offline";
                case DeviceStatusType.Online: 
                    return "top_status_online";
                case DeviceStatusType.Warning: 
                    return "top_status_warning";
                case DeviceStatusType.Error: 
                    return "top_status_error";
            }
            // Unlisted statuses give an empty string rather than null.
            return String.Empty;
        }

        public object ExtractAssociatedIcon(string filePath)
        {
            return NSWorkspace.SharedWorkspace.IconForFile(filePath);
        }

        public object GetExternalAppIcon(ExternalAppSetting setting)
        {
            // Uses the icon Finder shows for the application's path.
            return ExtractAssociatedIcon(setting.ApplicationPath);
        }
    }
}
