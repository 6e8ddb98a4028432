// Written from its callers (the app's status subscription, the balloon, the device-status and offering popups and the
// offering window): which offering each watched device's status calls for, the current device's offering, and which
// offerings were shown or clicked.
using System;
using System.Collections.Generic;
using System.Linq;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Log;
using Elravo.Functions.Device;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using MvvmCross.Platform;

namespace Elravo.Notifier.Wpf.Service
{
    /// <summary>
    /// The offerings come from the offering store (<see cref="IOfferingCapability"/>) and are filtered by the device's
    /// status. When a device's offering changes to a new one, the action set by <see cref="SetAction"/> runs (the app
    /// then asks the balloon to show it). A popup offering is shown once.
    /// </summary>
    public class OfferingUpdateService
    {
        private readonly IOfferingCapability offeringCapability = Mvx.Resolve<IOfferingCapability>();
        private readonly object sync = new object();
        private readonly Dictionary<string, (DeviceInfoCapability Device, Offering Offering)> offeringByDevice = new Dictionary<string, (DeviceInfoCapability, Offering)>();
        private readonly HashSet<string> shownPopupOfferingIds = new HashSet<string>();
        private DeviceInfoCapability currentDevice;
        private Offering currentOffering = new Offering();
        private Action actionOnOfferingUpdated;

        public void SetAction(Action action) => actionOnOfferingUpdated = action;

        public void UpdateOfferingByStatus(DeviceInfoCapability deviceInfo, DeviceStatus deviceStatus)
        {
            if (deviceInfo == null)
            {
                return;
            }
            var offers = new List<CheckedOffering>();
            offeringCapability.GetOfferingInfo(new List<DeviceInfoCapability> { deviceInfo }, offers);
            var shown = offeringCapability.ShowOfferingByStatus(offers, deviceInfo, deviceStatus);
            var offering = shown.Count == 0 ? new Offering() : new Offering(shown[0]);
            bool isNew;
            lock (sync)
            {
                isNew = !string.IsNullOrEmpty(offering.Id)
                    && (!offeringByDevice.TryGetValue(deviceInfo.UniqueId, out var old) || old.Offering.Id != offering.Id);
                offeringByDevice[deviceInfo.UniqueId] = (deviceInfo, offering);
            }
            if (isNew)
            {
                actionOnOfferingUpdated?.Invoke();
            }
        }

        public void UpdateOfferingOnCurrentDeviceChanged(DeviceInfoCapability deviceInfo, DeviceStatus deviceStatus)
        {
            currentDevice = deviceInfo;
            UpdateOfferingByStatus(deviceInfo, deviceStatus);
        }

        /// <summary>The device's offering; an empty one (no id) when its status calls for none.</summary>
        public Offering GetOfferingByStatus(DeviceInfoCapability deviceInfo)
        {
            lock (sync)
            {
                return deviceInfo != null && offeringByDevice.TryGetValue(deviceInfo.UniqueId, out var entry) ? entry.Offering : new Offering();
            }
        }

        public DeviceInfoCapability GetCurrentDeviceInfo() => currentDevice;

        public void CurrentOfferingUpdate(DeviceInfoCapability deviceInfo) => currentOffering = GetOfferingByStatus(deviceInfo);

        public Offering GetCurrentOffering() => currentOffering;

        /// <summary>Makes the device's offering the current one; true when it has one.</summary>
        public bool IsNotifyOfferingUpdate(DeviceInfoCapability deviceInfo)
        {
            CurrentOfferingUpdate(deviceInfo);
            return !string.IsNullOrEmpty(currentOffering.Id);
        }

        /// <summary>
        /// The first device's offering that has not been shown as a popup; none while a device status popup is shown
        /// (the offering shows in it).
        /// </summary>
        public bool GetShowPopupOffering(bool isExistDeviceStatusPopup, ref Offering offer, ref string deviceUniqueId)
        {
            if (isExistDeviceStatusPopup)
            {
                return false;
            }
            lock (sync)
            {
                foreach (var entry in offeringByDevice)
                {
                    if (!string.IsNullOrEmpty(entry.Value.Offering.Id) && !shownPopupOfferingIds.Contains(entry.Value.Offering.Id))
                    {
                        offer = entry.Value.Offering;
                        deviceUniqueId = entry.Key;
                        return true;
                    }
                }
            }
            return false;
        }

        public void UpdateShowPopupOffering(DeviceInfoCapability deviceInfo, Offering offer)
        {
            lock (sync)
            {
                shownPopupOfferingIds.Add(offer.Id);
            }
            Log($"Popup offering {offer.Id} shown for {deviceInfo?.ModelName}");
        }

        public void CurrentOfferingShowUpdate(string offeringId, string modelName) => Log($"Offering {offeringId} shown on the status of {modelName}");

        public void PopupOfferingClick(Offering offering, string deviceUniqueId) => Log($"Popup offering {offering?.Id} clicked for {deviceUniqueId}");

        public void CurrentOfferingClick(Offering offering, string deviceUniqueId) => Log($"Status offering {offering?.Id} clicked for {deviceUniqueId}");

        public void HandleOnPopupWebviewOfferingLoadingSuccess(Offering offering)
        {
            lock (sync)
            {
                shownPopupOfferingIds.Add(offering.Id);
            }
        }

        public void HandleOnCurrentWebViewOfferingLoadingSuccess(Offering offering, string deviceUniqueId) => CurrentOfferingShowUpdate(offering?.Id, deviceUniqueId);

        public void HandleOnPopupWebviewOfferingClosing(Offering offering) => Log($"Offering window {offering?.Id} closed");

        public void SendLogOnWebViewClosed(Offering offering, string openFrom) => Log($"Offering {offering?.Id} viewed from {openFrom}");

        private static void Log(string message) => LogOutput.LogWriteAsync(LogOutput.Event.BfApi, message, 1);
    }
}
