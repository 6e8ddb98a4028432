/*
 * Opens the modal scan-key settings dialog for a device and builds the button data that dialog
 * shows. Show wires the window's Closed event to OnSettingFinished, so subscribers learn when the
 * dialog ends however it was closed. GetScanKeySettingDisplayInfoList turns the device's supported
 * push-scan types into labelled entries in a fixed order, and the PC button's label and icon
 * depend on what else is supported. GetPushWorkflowDisplayInfo fills in the workflow button only
 * when the device reports workflow support.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Wpf.Properties;
using Elravo.UI.Wpf.Views;
using System.Windows;

namespace Elravo.UI.Wpf.Services
{
    public class ScanKeySettingDialogService : IScanKeySettingDialogService
    {
        /// <summary>
        /// Holds the last window opened by Show; Dismiss and the Closed handler both act on it.
        /// </summary>
        private ScanKeySettingDialogView window;

        public void Show(DeviceContext context)
        {
            window = new ScanKeySettingDialogView();
            window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            window.DataContext = new ScanKeySettingDialogViewModel(this, context);
            window.ShowInTaskbar = false;
            window.Owner = Application.Current.MainWindow;
            // Subscribed before ShowDialog, which blocks until the window closes, so the handler
            // is in place for every way the window can close.
            window.Closed += NotifyOnSettingFinished;
            window.ShowDialog();
        }

        public void Dismiss()
        {
            if (window != null)
            {
                window.Close();
            }
        }

        /// <summary>
        /// The output order is fixed by the checks below (Pc, Ocr, Image, EMail), not by the
        /// device's list order. A type the device lists twice still gives one entry, because each
        /// type is tested once with Contains.
        /// </summary>
        private List<ScanKeySettingDisplayInfo> CreateScanKeySettingDisplayInfoList(DeviceContext context)
        {
            List<ScanKeySettingDisplayInfo> displayInfoList = new List<ScanKeySettingDisplayInfo>();

            // Set order by code here.
            List<ScanSupportPushScan> supportPushScanList = new List<ScanSupportPushScan>();

            // True only when Pc is the device's only push-scan type. Example: {Pc} gives one
            // PC-labelled entry, while {Image, Pc} gives a File-labelled entry followed by Image.
            bool containsPCButton = false;

            if (context.ScanCapability.SupportPushScansList.Contains(ScanSupportPushScan.Pc))
            {
                supportPushScanList.Add(ScanSupportPushScan.Pc);

                if (context.ScanCapability.SupportPushScansList.Count == 1)
                {
                    containsPCButton = true;
                }
            }

            if (context.ScanCapability.SupportPushScansList.Contains(ScanSupportPushScan.Ocr))
            {
                supportPushScanList.Add(ScanSupportPushScan.Ocr);
            }

            if (context.ScanCapability.SupportPushScansList.Contains(ScanSupportPushScan.Image))
            {
                supportPushScanList.Add(ScanSupportPushScan.Image);
            }

            if (context.ScanCapability.SupportPushScansList.Contains(ScanSupportPushScan.EMail))
            {
                supportPushScanList.Add(ScanSupportPushScan.EMail);
            }

            foreach (ScanSupportPushScan supportPushScan in supportPushScanList)
            {
                switch (supportPushScan)
                {
                    case ScanSupportPushScan.Image:
                        displayInfoList.Add(new ScanKeySettingDisplayInfo
                        {
                            DisplayName = Properties.Resources.DEV_SCAN_KEY_SETTING_DIALOG_IMAGE_FUNCTION,
                            NormalIconPath = "pack://application:,,,/Resources/Image/22_DeviceSetting/png/PushScan_Image.png",
                            PressedIconPath = "pack://application:,,,/Resources/Image/22_DeviceSetting/png/PushScan_Image.png",
                            ScanKeyType = PushScanSettingInfo.Types.ScanKeyType.IMAGE
                        });
                        break;
                    case ScanSupportPushScan.Ocr:
                        displayInfoList.Add(new ScanKeySettingDisplayInfo
                        {
                            DisplayName = Properties.Resources.DEV_SCAN_KEY_SETTING_DIALOG_OCR_FUNCTION,
                            NormalIconPath = "pack://application:,,,/Resources/Image/22_DeviceSetting/png/PushScan_OCR.png",
                            PressedIconPath = "pack://application:,,,/Resources/Image/22_DeviceSetting/png/PushScan_OCR.png",
                            ScanKeyType = PushScanSettingInfo.Types.ScanKeyType.OCR
                        });
                        break;
                    case ScanSupportPushScan.EMail:
                        displayInfoList.Add(new ScanKeySettingDisplayInfo
                        {
                            DisplayName = Properties.Resources.DEV_SCAN_KEY_SETTING_DIALOG_EMAIL_FUNCTION,
                            NormalIconPath = "pack://application:,,,/Resources/Image/22_DeviceSetting/png/PushScan_E-Mail.png",
                            PressedIconPath = "pack://application:,,,/Resources/Image/22_DeviceSetting/png/PushScan_E-Mail.png",
                            ScanKeyType = PushScanSettingInfo.Types.ScanKeyType.EMAIL
                        });
                        break;
                    case ScanSupportPushScan.Pc:
                        // Both branches map to ScanKeyType.FILE; only the label and icon differ
                        // between the PC and File forms.
                        if (containsPCButton)
                        {
                            displayInfoList.Add(new ScanKeySettingDisplayInfo
                            {
                                DisplayName = Properties.Resources.DEV_SCAN_KEY_SETTING_DIALOG_PC_FUNCTION,
                                NormalIconPath = "pack://application:,,,/Resources/Image/22_DeviceSetting/png/pushScan_pc.png",
                                PressedIconPath = "pack://application:,,,/Resources/Image/22_DeviceSetting/png/pushScan_pc.png",
                                ScanKeyType = PushScanSettingInfo.Types.ScanKeyType.FILE
                            });
                        }
                        else
                        {
                            displayInfoList.Add(new ScanKeySettingDisplayInfo
                            {
                                DisplayName = Properties.Resources.DEV_SCAN_KEY_SETTING_DIALOG_FILE_FUNCTION,
                                NormalIconPath = "pack://application:,,,/Resources/Image/22_DeviceSetting/png/PushScan_File.png",
                                PressedIconPath = "pack://application:,,,/Resources/Image/22_DeviceSetting/png/PushScan_File.png",
                                ScanKeyType = PushScanSettingInfo.Types.ScanKeyType.FILE
                            });
                        }
                        break;
                    // supportPushScanList holds only the four types handled above, so this branch
                    // is not reached.
                    default:
                        {
                            break;
                        }
                }
            }
            return displayInfoList;
        }

        /// <summary>
        /// Builds a fresh list on every call; an empty SupportPushScansList gives an empty list.
        /// </summary>
        public List<ScanKeySettingDisplayInfo> GetScanKeySettingDisplayInfoList(DeviceContext context)
        {
            return CreateScanKeySettingDisplayInfoList(context);
        }


        public event EventHandler OnSettingFinished;

        /// <summary>
        /// Removes itself from the window's Closed event, then raises OnSettingFinished with this
        /// service as sender and a plain EventArgs.
        /// </summary>
        private void NotifyOnSettingFinished(object sender, EventArgs args)
        {
            window.Closed -= NotifyOnSettingFinished;
            OnSettingFinished?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Both paths return an object and never null: without WORKFLOW support a default
        /// PushWorkflowDisplayInfo comes back, whose properties are left unset.
        /// </summary>
        public PushWorkflowDisplayInfo GetPushWorkflowDisplayInfo(DeviceContext context)
        {
            if (context.DeviceInfoCapability.SupportedFunctionsList.Contains(DeviceInfoCapability.Types.SupportFunction.WORKFLOW))
            {
                return new PushWorkflowDisplayInfo
                {
                    DisplayName = Resources.DEV_SCAN_KEY_SETTING_DIALOG_WORKFLOW_FUNCTION,
                    NormalIconPath = "pack://application:,,,/Resources/Image/22_DeviceSetting/png/pushworkflow.png",
                    PressedIconPath = "pack://application:,,,/Resources/Image/22_DeviceSetting/png/pushworkflow.png"
                };
            }
            return new PushWorkflowDisplayInfo();
        }


    }
}
