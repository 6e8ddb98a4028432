/*
 * Holds one device's saved state in an immutable protobuf message, DeviceContextContainer, and
 * exposes its fields as properties. Each setter copies the message into a builder, changes one
 * field and swaps in the rebuilt message, so readers always see a whole snapshot. Update and
 * EvaluateFunctionAvailabilityAsync fetch the device's scan, print, copy and subscription
 * capabilities and store them back into the container. GetScanFunction and GetCopyFunction build
 * worker objects from whatever capabilities are stored at their first call and keep them. The
 * whole container is written to a stream with DoSerializeAsync and read back with Deserialize,
 * which also migrates the stored scan capability.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

using Google.ProtocolBuffers;

using MvvmCross.Platform;

using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Common.Util;
using Elravo.Functions.BaseFunc;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Class DeviceContext
    /// </summary>
    public partial class DeviceContext
    {
        /// <summary>
        /// Only state that is serialized. Because the message is immutable, every change replaces
        /// this reference. Any message object a caller obtained earlier keeps the old values.
        /// </summary>
        private DeviceContextContainer _container;              // contents of device context

        /// <summary>Property container container scanner.</summary>
        private ScanFunction _scanFunction;                     // internal instance for detail operation of scanner
        /// <summary>Property container container copier.</summary>
        private CopyFunction _copyFunction;                     // internal instance for detail operation of copier
        /// <summary>Property container container Device Cache Folder.</summary>
        private string _deviceCacheFolder;                      // device cache folder on current user containerspace

        /// <summary>
        /// Tracks whether this serial number has any earlier connection record. It is filled by
        /// CreateDeviceContext and cleared by SetConnected.
        /// </summary>
        public bool IsSerialNumberNeverConnectedBefore
        {
            get
            {
                // An absent field reads as false, so a container without the flag is treated as
                // already connected.
                return this._container.HasIsSerialNumberNeverConnectedBefore
                    && this._container.IsSerialNumberNeverConnectedBefore;
            }
            set
            {
                // Copy, change and rebuild: the same three steps are used by every setter in this
                // class to replace the immutable container.
                DeviceContextContainer.Builder builder = DeviceContextContainer.CreateBuilder(this._container);
                builder.SetIsSerialNumberNeverConnectedBefore(value);
                this._container = builder.Build();
            }
        }
        /// <summary>
        /// Same as the flag above, but counts only connections made over the network. A device seen
        /// only over USB can be false above and true here.
        /// </summary>
        public bool IsSerialNumberNeverConnectedViaNetworkBefore
        {
            get
            {
                return this._container.HasIsSerialNumberNeverConnectedViaNetworkBefore
                    && this._container.IsSerialNumberNeverConnectedViaNetworkBefore;
            }
            set
            {
                DeviceContextContainer.Builder builder = DeviceContextContainer.CreateBuilder(this._container);
                builder.SetIsSerialNumberNeverConnectedViaNetworkBefore(value);
                this._container = builder.Build();
            }
        }
        public ScanParam ScanParam
        {
            get
            {
                // Returns null rather than the protobuf default message when no scan parameter was
                // stored. Callers can therefore test for null.
                if (!this._container.HasScanParam) return null;
                return this._container.ScanParam;
            }
            set
            {
                DeviceContextContainer.Builder builder = DeviceContextContainer.CreateBuilder(this._container);
                builder.SetScanParam(value);
                this._container = builder.Build();
            }
        }

        /// <summary>Property container ScanParam</summary>
        public ScanParam PresetPhotoScanParam
        {
            get
            {
                // Returns null when absent, like ScanParam. The getter never hands out an empty
                // default message.
                if (!this._container.HasPresetPhotoScanParam) return null;
                else return this._container.PresetPhotoScanParam;
            }
            set
            {
                DeviceContextContainer.Builder builder = DeviceContextContainer.CreateBuilder(this._container);
                builder.SetPresetPhotoScanParam(value);
                this._container = builder.Build();
            }
        }

        /// <summary>Property container PresetSettingType</summary>
        public PresetSettingType PresetSettingType
        {
            get
            {
                // NULL stands for "no preset chosen yet". The ScanCapability setter checks for
                // this value before it defaults the preset to IMAGE.
                return this._container.HasPresetType
                    ? this._container.PresetType : PresetSettingType.NULL;
            }
            set
            {
                var builder = DeviceContextContainer.CreateBuilder(this._container);
                builder.SetPresetType(value);
                this._container = builder.Build();
            }
        }

        /// <summary>Property container ScanParam</summary>
        public ScanParam PresetDocumentScanParam
        {
            get
            {
                // Returns null when absent, matching PresetPhotoScanParam.
                if (!this._container.HasPresetDocumentScanParam) return null;
                return this._container.PresetDocumentScanParam;
            }
            set
            {
                DeviceContextContainer.Builder builder = DeviceContextContainer.CreateBuilder(this._container);
                builder.SetPresetDocumentScanParam(value);
                this._container = builder.Build();
            }
        }

        /// <summary>Property container CopyParam</summary>
        public CopyParam CopyParam
        {
            get
            {
                // Returns null when no copy parameter has been stored.
                if (!this._container.HasCopyParam) return null;
                else return this._container.CopyParam;
            }
            set
            {
                DeviceContextContainer.Builder builder = DeviceContextContainer.CreateBuilder(this._container);
                builder.SetCopyParam(value);
                this._container = builder.Build();
            }
        }

        /// <summary>
        /// The getter reads DeviceInfo with no presence check. The setter does not assign directly:
        /// it goes through UpdateDeviceInfoCapability, which throws ArgumentException when the new
        /// info names a different device.
        /// </summary>
        public DeviceInfoCapability DeviceInfoCapability
        {
            get { return this._container.DeviceInfo; }
            set { this.UpdateDeviceInfoCapability(value); }
        }

        /// <summary>Property container device watching status.</summary>
        public bool IsWatching
        {
            // Read without a presence check, so an absent field gives the protobuf default.
            get { return this._container.IsWatching; }
            set
            {
                DeviceContextContainer.Builder builder = DeviceContextContainer.CreateBuilder(this._container);
                builder.SetIsWatching(value);
                this._container = builder.Build();
            }
        }

        /// <summary>Property container is the device just imported device</summary>
        public bool IsJustImported
        {
            // Read without a presence check, like IsWatching.
            get { return this._container.IsJustImported; }
            set
            {
                DeviceContextContainer.Builder builder = DeviceContextContainer.CreateBuilder(this._container);
                builder.SetIsJustImported(value);
                this._container = builder.Build();
            }
        }

        /// <summary>Property container container new firmware info</summary>
        public bool IsFirmwareUpdate
        {
            get
            {
                // Reads the flag from the nested DeviceInfo message, not from a field of its own.
                return this._container.DeviceInfo.IsNewFirmware;
            }
            set
            {
                // The nested message is also immutable, so DeviceInfo is rebuilt first and then
                // the container is rebuilt around it. This writes straight into the container and
                // skips the unique-id check in UpdateDeviceInfoCapability.
                DeviceInfoCapability.Builder infoBuilder = DeviceInfoCapability.CreateBuilder(this._container.DeviceInfo);
                infoBuilder.SetIsNewFirmware(value);
                DeviceContextContainer.Builder containerBuilder = DeviceContextContainer.CreateBuilder(this._container);
                containerBuilder.SetDeviceInfo(infoBuilder.Build());
                this._container = containerBuilder.Build();
            }
        }

        /// <summary>
        /// Property container firmware Reject Dates
        /// </summary>
        public DateTime FirmwareUpdateRejectedDate
        {
            // Stored as DateTime.Ticks. An unset value of 0 reads back as DateTime.MinValue.
            // DateTimeKind is not stored, so the value comes back as Unspecified.
            get { return new DateTime(this._container.FirmwareUpdateRejectedDate); }
            set
            {
                DeviceContextContainer.Builder builder = DeviceContextContainer.CreateBuilder(this._container);
                // Only the tick count is kept. A local and a UTC value with the same clock time
                // are stored the same way.
                builder.SetFirmwareUpdateRejectedDate(value.Ticks);
                this._container = builder.Build();
            }
        }

        public bool IsBocBolLinked
        {
            // Read without a presence check, so an absent field reads as false.
            get { return this._container.IsBocBolLinked; }
            set
            {
                DeviceContextContainer.Builder builder = DeviceContextContainer.CreateBuilder(this._container);
                builder.SetIsBocBolLinked(value);
                this._container = builder.Build();
            }
        }

        /// <summary>Property container container PushScan SettingInfo</summary>
        public PushScanSettingInfo PushScanSettingInfo
        {
            get
            {
                // Returns null when absent. The scan-key methods below pass this value on as it
                // is.
                return this._container.HasPushScanSettingInfo
                    ? this._container.PushScanSettingInfo : null;
            }
            set
            {
                DeviceContextContainer.Builder containerBuilder = DeviceContextContainer.CreateBuilder(this._container);
                // A null value does not remove the field. The else branch keeps the stored info,
                // marks push scan as not set and empties its key list.
                if (value != null)
                {
                    containerBuilder.SetPushScanSettingInfo(value);
                }
                else
                {
                    // Starts from whatever the container holds for the field, so any other members
                    // of the settings survive the reset.
                    PushScanSettingInfo.Builder extendBuilder = PushScanSettingInfo.CreateBuilder(this._container.PushScanSettingInfo);
                    extendBuilder.SetIsSetPushScan(false);
                    extendBuilder.ClearScanKeySettings();
                    containerBuilder.SetPushScanSettingInfo(extendBuilder.Build());
                }
                this._container = containerBuilder.Build();
            }
        }

        /// <summary>Property container ButtonRegistration SettingInfo</summary>
        public ButtonRegistrationSettingInfo ButtonRegistrationSettingInfo
        {
            get
            {
                // Returns null when no button registration settings are stored.
                return this._container.HasButtonRegistrationSettingInfo
                    ? this._container.ButtonRegistrationSettingInfo : null;
            }
            set
            {
                DeviceContextContainer.Builder containerBuilder = DeviceContextContainer.CreateBuilder(this._container);
                // A null value resets instead of clearing. The registration is marked as not set,
                // its slots are emptied and the first-time EWS guidance flag is turned back on.
                if (value != null)
                {
                    containerBuilder.SetButtonRegistrationSettingInfo(value);
                }
                else
                {
                    ButtonRegistrationSettingInfo.Builder extendBuilder = ButtonRegistrationSettingInfo.CreateBuilder(this._container.ButtonRegistrationSettingInfo);
                    extendBuilder.SetIsSetButtonRegistration(false);
                    extendBuilder.ClearButtonRegistrationSettings();
                    extendBuilder.SetIsFirsttimeEwsGuidance(true);
                    containerBuilder.SetButtonRegistrationSettingInfo(extendBuilder.Build());
                }
                this._container = containerBuilder.Build();
            }
        }


        /// <summary>Property container Selected Date</summary>
        public DateTime SelectedDate
        {
            get
            {
                // Stays DateTime.MinValue when the field is absent or the stored text cannot be
                // parsed. The catch swallows every parse failure.
                DateTime dateTime = DateTime.MinValue;
                try
                {
                    if (this._container.HasSelectedDateIso8601)
                    {
                        // RoundtripKind honours the stored offset, so the result comes back as
                        // local time.
                        dateTime = DateTime.Parse(this._container.SelectedDateIso8601, null, System.Globalization.DateTimeStyles.RoundtripKind);
                    }
                }
                catch
                {
                    // Exception not assumed
                }
                return dateTime;
            }
            set
            {
                DeviceContextContainer.Builder builder = DeviceContextContainer.CreateBuilder(this._container);
                // Stored with second precision and the local offset. For example, a time of
                // 10:15:30.500 at offset +09:00 is written as "…T10:15:30+09:00" and reads back
                // without the 500 ms.
                builder.SetSelectedDateIso8601(value.ToString("yyyy-MM-dd'T'HH:mm:sszzz"));
                this._container = builder.Build();
            }
        }

        public byte[] DeviceIconImageData
        {
            get
            {
                // ToByteArray returns a new array, so changing the returned bytes does not affect
                // the stored icon.
                return this._container.HasDeviceIconImage
                    ? this._container.DeviceIconImage.ToByteArray() : null;
            }
            set
            {
                DeviceContextContainer.Builder builder = DeviceContextContainer.CreateBuilder(this._container);
                if (value != null)
                {
                    // CopyFrom copies the input. A null value removes the icon instead, and the
                    // getter then returns null.
                    builder.SetDeviceIconImage(ByteString.CopyFrom(value));
                }
                else
                {
                    builder.ClearDeviceIconImage();
                }
                this._container = builder.Build();
            }
        }

        /// <summary>
        /// Setter is private. In this class the value is only written by
        /// EvaluateFunctionAvailabilityAsync, where null clears the field.
        /// </summary>
        public PrintCapability PrintCapability
        {
            get
            {
                return this._container.HasPrintCapability ? this._container.PrintCapability : null;
            }
            private set
            {
                // The driver name kept here is later read by UpdateDeviceInfoCapability to decide
                // whether IsIPPDriverIsUsed is set.
                DeviceContextContainer.Builder builder = DeviceContextContainer.CreateBuilder(this._container);
                if (value != null)
                {
                    builder.SetPrintCapability(value);
                }
                else
                {
                    builder.ClearPrintCapability();
                }
                this._container = builder.Build();
            }
        }

        public ScanCapability ScanCapability
        {
            get
            {
                // Returns null until a scan capability has been evaluated or deserialized.
                return this._container.HasScanCapability ? this._container.ScanCapability : null;
            }
            private set
            {
                DeviceContextContainer.Builder builder = DeviceContextContainer.CreateBuilder(this._container);
                if (value != null)
                {
                    builder.SetScanCapability(value);

                    // Picks a default preset in the same rebuild. For example, a capability with 2
                    // default color tones and no preset chosen sets IMAGE. A count of 1, or a
                    // preset already chosen, leaves the preset as it was.
                    if (value.ColorToneDefaultCount > 1 && this.PresetSettingType == PresetSettingType.NULL)
                    {
                        builder.SetPresetType(PresetSettingType.IMAGE);
                    }
                }
                else
                {
                    // Clearing the capability does not reset a PresetType that an earlier set may
                    // have chosen.
                    builder.ClearScanCapability();
                }
                this._container = builder.Build();
            }
        }

        public CopyCapability CopyCapability
        {
            get
            {
                // Returns null until a copy capability has been evaluated or deserialized.
                return this._container.HasCopyCapability ? this._container.CopyCapability : null;
            }
            private set
            {
                DeviceContextContainer.Builder builder = DeviceContextContainer.CreateBuilder(this._container);
                if (value != null)
                {
                    builder.SetCopyCapability(value);
                }
                else
                {
                    builder.ClearCopyCapability();
                }
                this._container = builder.Build();
            }
        }

        public UserAuthenticationInfo UserAuthenticationInfo
        {
            get
            {
                // Returns null when absent. A null value given to the setter clears the field.
                return this._container.HasUserAuthenticationInfo
                    ? this._container.UserAuthenticationInfo : null;
            }
            set
            {
                DeviceContextContainer.Builder builder = DeviceContextContainer.CreateBuilder(this._container);
                if (value != null)
                {
                    builder.SetUserAuthenticationInfo(value);
                }
                else
                {
                    builder.ClearUserAuthenticationInfo();
                }
                this._container = builder.Build();
            }
        }

        public TemporaryUserAuthenticationInfo TemporaryUserAuthenticationInfo
        {
            get
            {
                // Works the same way as UserAuthenticationInfo, but on its own separate field.
                return this._container.HasTemporaryUserAuthenticationInfo
                    ? this._container.TemporaryUserAuthenticationInfo : null;
            }
            set
            {
                DeviceContextContainer.Builder builder = DeviceContextContainer.CreateBuilder(this._container);
                if (value != null)
                {
                    builder.SetTemporaryUserAuthenticationInfo(value);
                }
                else
                {
                    builder.ClearTemporaryUserAuthenticationInfo();
                }
                this._container = builder.Build();
            }
        }

        public ServiceInformation ServiceInformation
        {
            get
            {
                // Returns null when absent. EvaluateFunctionAvailabilityAsync passes the current
                // value to the subscription service and replaces it with that service's answer.
                return this._container.HasServiceInformation ? this._container.ServiceInformation : null;
            }
            private set
            {
                DeviceContextContainer.Builder builder = DeviceContextContainer.CreateBuilder(this._container);
                if (value != null)
                {
                    builder.SetServiceInformation(value);
                }
                else
                {
                    builder.ClearServiceInformation();
                }
                this._container = builder.Build();
            }
        }

        /// <summary>Property container Service Introduction Show</summary>
        public bool IsServiceIntroductionShow
        {
            get
            {
                // Reads as false when the field was never written.
                return this._container.HasIsServiceIntroductionShow && this._container.IsServiceIntroductionShow;
            }
            set
            {
                DeviceContextContainer.Builder builder = DeviceContextContainer.CreateBuilder(this._container);
                builder.SetIsServiceIntroductionShow(value);
                this._container = builder.Build();
            }
        }

        /// <summary>
        /// Push Scan判定
        /// </summary>
        public bool PushScanSupported
        {
            get
            {
                // Both checks must pass: the model must be listed as push-scan capable in the
                // device table, and the device itself must report the PushScan function.
                IDeviceTableService DeviceTableService = Mvx.Resolve<IDeviceTableService>();
                string modelName = this.DeviceInfoCapability.ModelName;
                if (!(DeviceTableService.SupportsPushScan(modelName)))
                {
                    return false;
                }
                if (this.DeviceInfoCapability == null || this.DeviceInfoCapability.SupportedFunctionsList == null)
                {
                    return false;
                }
                return this.DeviceInfoCapability.SupportedFunctionsList.Contains(DeviceInfoCapability.Types.SupportFunction.PushScan);
            }
        }

        /// <summary>
        /// Button登録判定
        /// </summary>
        public bool ButtonRegistrationSupported
        {
            get
            {
                // Unlike PushScanSupported, only the device's own list of supported functions is
                // consulted. The device table is not checked.
                if (this.DeviceInfoCapability?.SupportedFunctionsList == null)
                {
                    return false;
                }
                return this.DeviceInfoCapability.SupportedFunctionsList.Contains(DeviceInfoCapability.Types.SupportFunction.BUTTONREGISTRATION);
            }
        }

        public ScanActionSetting ScanActionSetting
        {
            get
            {
                // Returns null when absent. UpdateScanActionSetting adds to or replaces entries in
                // this setting.
                return this._container.HasScanActionSetting ? this._container.ScanActionSetting : null;
            }
            set
            {
                DeviceContextContainer.Builder builder = DeviceContextContainer.CreateBuilder(this._container);
                if (value != null)
                {
                    builder.SetScanActionSetting(value);
                }
                else
                {
                    builder.ClearScanActionSetting();
                }
                this._container = builder.Build();
            }
        }

        /// <summary>
        /// Gets the app version
        /// </summary>
        public string AppVersion
        {
            get
            {
                // Returns an empty string until UpdateAppVersion has stored a version.
                if (!this._container.HasAppVersion)
                {
                    return string.Empty;
                }
                else
                {
                    return this._container.AppVersion;
                }
            }
        }

        #region initialization & constrcutor

        /// <summary>
        /// constructor
        /// </summary>
        DeviceContext(DeviceContextContainer container)
        {
            // The constructor takes no access modifier, so it is private. Instances come only from
            // Deserialize and CreateDeviceContext, which always pass a built message.
            if (null == container)
            {
                throw new ArgumentNullException("Constructor forbids null argument.");
            }

            // The container is used as given. The cache folder is read from the application
            // singleton once, here, and is not refreshed later.
            this._container = container;

            // set the device cache folder
            this._deviceCacheFolder = ApplicationService.Instance.ApplicationRootCacheFolder;
        }

        #endregion


        #region Function access

        /// <summary>
        /// Get ScanFunction
        /// </summary>
        public ScanFunction GetScanFunction()
        {
            // Creates the function lazily from the current DeviceInfoCapability and
            // ScanCapability. If no scan capability is stored yet, null is passed and kept by the
            // cached instance.
            if (this._scanFunction == null)
            {
                this._scanFunction = new ScanFunction(this.DeviceInfoCapability, this._deviceCacheFolder, this.ScanCapability);
            }
            return this._scanFunction;
        }

        /// <summary>
        /// Get CopyFunction
        /// </summary>
        public CopyFunction GetCopyFunction()
        {
            // Creates the function lazily, the same way as GetScanFunction, using the
            // CopyCapability stored at the moment of the first call.
            if (this._copyFunction == null)
            {
                this._copyFunction = new CopyFunction(this.DeviceInfoCapability, this._deviceCacheFolder, this.CopyCapability);
            }
            return this._copyFunction;
        }

        #endregion


        #region serialize & deserialize

        /// <summary>
        /// Serilze device context to stream.
        /// </summary>
        /// <param name="stream">Stream.</param>
        public async Task DoSerializeAsync(Stream stream)
        {
            // These locals exist only for the error log in the catch block. They are filled in
            // step by step inside the lambda, so the log shows how far the write got.
            int toByteArraySize = -1;
            long positionBefore = -1;
            long streamPosition = -1;
            int streamWrittenBytes = -1;

            // The write runs on a thread-pool thread. The lambda captures the locals, so the catch
            // block can still read them.
            var action = new Action(() =>
            {
                LogOutput.LogWriteAsync(LogOutput.Event.Debug, "StartDoSerializeAsync");
                // SerializedSize is the message's encoded length in bytes. It is compared against
                // the bytes actually written when a failure is logged.
                toByteArraySize = this._container.SerializedSize;
                LogOutput.LogWriteAsync(LogOutput.Event.Debug, string.Format("StramSize ={0} , ContainerSize = {1}", stream.Length, toByteArraySize));

                // Positions are read only on seekable streams. For example, a position of 0 before
                // and 120 after gives 120 written bytes, matching a SerializedSize of 120.
                positionBefore = stream.CanSeek ? stream.Position : -1;
                // WriteTo writes the bare message with no length prefix. This is why Deserialize
                // reads the stream through to its end.
                this._container.WriteTo(stream);
                streamPosition = stream.CanSeek ? stream.Position : -1;
                streamWrittenBytes = stream.CanSeek ? (int)(streamPosition - positionBefore) : -1;

                LogOutput.LogWriteAsync(LogOutput.Event.Debug, "FinishDoSerializeAsync");
            });

            try
            {
                // ConfigureAwait(false) means the code after the await may run on a thread-pool
                // thread rather than the caller's context.
                await Task.Run(action).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // A failure is logged and then rethrown, so the returned task faults, and the
                // stream may hold a partial message. Values still at -1 mean the stream cannot
                // seek, or the failure came before they were set.
                LogOutput.LogWriteAsync(LogOutput.Event.Error,
                    string.Format("DoDesrializeError: StreamSize = {0}, StreamPositon = {1}, StreamWrittenSize = {2}, ContainerSize = {3}, StreamSizeEqalsContainerSize = {4}, StreamWrittenSizeEqualsContainerSize= {5}",
                    stream.Length,
                    streamPosition,
                    streamWrittenBytes,
                    toByteArraySize,
                    (streamPosition == toByteArraySize),
                    (streamWrittenBytes == toByteArraySize)
                ));
                // The bare throw keeps the original exception and its stack trace for the caller.
                throw;
            }
        }

        /// <summary>
        /// Deserilze device context from stream.
        /// </summary>
        /// <param name="stream">Stream.</param>
        /// <exception cref="System.ArgumentNullException">stream must not null<exception>
        public static async Task<DeviceContext> DoDeserializeAsync(Stream stream)
        {
            // Runs the synchronous Deserialize on the thread pool. Any exception from it is raised
            // when the returned task is awaited.
            return await Task.Run(() => DeviceContext.Deserialize(stream)).ConfigureAwait(false);
        }

        /// <summary>
        /// Deserilze device context from stream.
        /// </summary>
        /// <param name="stream">Stream.</param>
        /// <exception cref="System.ArgumentNullException">stream must not null<exception>
        public static DeviceContext Deserialize(Stream stream)
        {
            // MergeFrom reads until the end of the stream. Two messages written back to back would
            // be merged into one, so the stream should hold exactly one container.
            var builder = DeviceContextContainer.CreateBuilder();
            builder.MergeFrom(stream);

            // scan のコマンド情報をPBのバージョンに応じて再設定
            if (builder.HasScanCapability)
            {
                // The stored scan capability is passed through PBMigrationHelper before the
                // container is built. Every scan capability loaded from a stream goes through this
                // step.
                builder.SetScanCapability(
                    PBMigrationHelper.MigrationIfNeeded(builder.ScanCapability));
            }

            return new DeviceContext(builder.Build());
        }

        #endregion

        public void UpdateDeviceInfoCapability(DeviceInfoCapability deviceInfo)
        {
            // USB devices are matched loosely and others exactly. A null deviceInfo fails the USB
            // test and falls to the else branch, which throws.
            if (deviceInfo?.ConnectionInfo.Interface == ConnectionType.USB)
            {
                // Only the part before the first underscore is compared. For example, a stored id
                // "ABC_1" gives "ABC", and any new id containing "ABC" passes.
                string[] uniqueId = this.DeviceInfoCapability.UniqueId.Split('_');

                if (deviceInfo == null || (!deviceInfo.UniqueId.Contains(uniqueId[0])))
                {
                    throw new ArgumentException("");
                }
            }
            else if (deviceInfo == null || (!string.Equals(this.DeviceInfoCapability.UniqueId, deviceInfo.UniqueId)))
            {
                // For non-USB devices the unique ids must be equal strings, otherwise the update
                // is refused.
                throw new ArgumentException("");
            }

            // [Granite 2.0][ローカルプリント][IPP]
            // PrintProviderからIPP使用状況判定をし、結果をDeviceContextのDeviceInfoに追加。
            string payerOperationMode = this.PrintCapability?.HasDriverName ?? false
                ? this.PrintCapability.DriverName : string.Empty;
            // An empty driver name, used when there is no print capability or no driver name,
            // never contains "IPP". This step only ever sets the flag to true and never clears it.
            if (payerOperationMode.Contains("IPP"))
            {
                DeviceInfoCapability.Builder infoBuilder = deviceInfo.ToBuilder();
                infoBuilder.SetIsIPPDriverIsUsed(true);
                deviceInfo = infoBuilder.Build();
            }

            // Protobuf messages compare by value, so the container is rebuilt only when some field
            // really changed.
            if (!(this.DeviceInfoCapability.Equals(deviceInfo)))
            {
                DeviceContextContainer.Builder builder = DeviceContextContainer.CreateBuilder(this._container);
                builder.SetDeviceInfo(deviceInfo);
                this._container = builder.Build();
            }
        }


        #region Create instance static method

        /// <summary>
        /// Initialize device context
        /// </summary>
        /// <param name="deviceInfo">device UUID from cnfx1</param>
        public static DeviceContext CreateDeviceContext(DeviceInfoCapability deviceInfo)
        {
            // A null device info is rejected before anything is built.
            if (deviceInfo == null)
            {
                throw new ArgumentNullException("Null argument for CreateDeviceContext is not allowed.");
            }

            DeviceContextContainer.Builder builder = DeviceContextContainer.CreateBuilder();
            builder.SetDeviceInfo(deviceInfo);

            try
            {
                // Looks up earlier connection records for this serial number. The flags are stored
                // negated, so an existing network record sets both "never connected" flags to
                // false.
                var exist = ApplicationService.Instance.DeviceManager.ExistDevMgrDataBySerialNumber(deviceInfo);
                builder.SetIsSerialNumberNeverConnectedBefore(!exist.ExistDevMgrDataViaNetOrUsb);
                builder.SetIsSerialNumberNeverConnectedViaNetworkBefore(!exist.ExistDevMgrDataViaNet);
            }
            catch (Exception)
            {
                // If the lookup fails, the device is treated as connected before, over both the
                // network and USB.
                builder.SetIsSerialNumberNeverConnectedBefore(false);
                builder.SetIsSerialNumberNeverConnectedViaNetworkBefore(false);
            }

            return new DeviceContext(builder.Build());
        }

        #endregion


        /// <summary>
        /// Update Capability
        /// </summary>
        /// <param name="deviceInfo">device information from CNFX1</param>
        /// <param name="fileIconPath">file icon path</param>
        async public Task<List<Tuple<Function, ElravoErrorInfo>>> Update(DeviceInfoCapability deviceInfo, string fileIconPath)
        {
            // Update DeviceInfo capability
            if (!(this.DeviceInfoCapability.Equals(deviceInfo)))
            {
                // Goes through the unique-id check, so a device info for another device throws
                // here before anything else changes.
                this.UpdateDeviceInfoCapability(deviceInfo);
            }
            // Records when the device was last updated. The icon read that follows replaces the
            // stored image, and a null result from the file service would clear it.
            this.SelectedDate = DateTime.Now;

            // sets an image of the target device by iconFileName
            this.DeviceIconImageData = await DeviceContext.ReadAllBytesInFile(fileIconPath);

            // Capabilities are requested only for functions the device reports. For example, a
            // device reporting Scanner and Copier over a non-EWS link gives [Scan, Copy].
            var funcs = new List<Function>();
            if (this.DeviceInfoCapability.SupportedFunctionsList.Contains(DeviceInfoCapability.Types.SupportFunction.Scanner)) funcs.Add(Function.Scan);
            if (this.DeviceInfoCapability.SupportedFunctionsList.Contains(DeviceInfoCapability.Types.SupportFunction.LocalPrinter)) funcs.Add(Function.Print);
            if (this.DeviceInfoCapability.SupportedFunctionsList.Contains(DeviceInfoCapability.Types.SupportFunction.Copier)) funcs.Add(Function.Copy);

            // Only EWS connections add the subscription and BPlus checks. Neither adds a tuple to
            // the result.
            if (this.DeviceInfoCapability.ConnectionInfo.Interface == ConnectionType.Ews)
            {
                funcs.Add(Function.SubscriptionService);
                funcs.Add(Function.BPlus);
            }

            // The returned list holds one entry for each requested Scan, Print or Copy function.
            return await this.EvaluateFunctionAvailabilityAsync(funcs);
        }

        /// <summary>
        /// A method that asynchronously read the file.
        /// </summary>
        /// <param name="filePath">Path to the file.</param>
        private static async Task<byte[]> ReadAllBytesInFile(string filePath)
        {
            // The file service's read runs on a thread pool thread, so the caller is not blocked
            // during file I/O.
            byte[] allBytes = null;

            var action = new Func<byte[]>(() =>
            {
                return Mvx.Resolve<IFileService>().ReadAllBytesInFile(filePath);
            });

            allBytes = await Task.Run(action);

            return allBytes;
        }


        #region IEquatable<DeviceContext>, override Object

        /// <summary>
        /// GetHashCode
        /// 「等価」についての判断はユニークIDで行っている。
        /// </summary>
        /// <returns>hash code in HashSet.</returns>
        public override int GetHashCode()
        {
            // Uses only the unique id, with 0 when there is none. This matches Equals, which
            // compares the unique id; two contexts that are equal therefore hash alike.
            return this.DeviceInfoCapability.UniqueId?.GetHashCode() ?? 0;
        }

        /// <summary>
        /// 比較
        /// IsNewFirmwareのフラグが変わった場合でも、更新後の情報から作るオブジェクトも
        /// 等しいことにしないと、リストの更新ができないので、これによって等価であると
        /// 判定されるようにしておく。
        /// </summary>
        /// <param name="obj">other object.</param>
        public override bool Equals(object obj)
        {
            if (object.ReferenceEquals(obj, this))
            {
                return true;
            }

            // A bare DeviceInfoCapability counts as equal when its unique id matches. This lets a
            // context be found in a list by device info alone.
            if (obj is DeviceInfoCapability)
            {
                DeviceInfoCapability deviceInfo = (obj as DeviceInfoCapability);
                return string.Equals(this.DeviceInfoCapability.UniqueId, deviceInfo.UniqueId);
            }

            // Two contexts are compared field by field in AreEqual.
            if (obj is DeviceContext)
            {
                DeviceContext c2 = (obj as DeviceContext);
                return DeviceContext.AreEqual(this, c2);
            }
            return false;
        }

        private static bool AreEqual(DeviceContext c1, DeviceContext c2)
        {
            // When both are null, the checks fall through to ReferenceEquals, which returns true.
            if (c1 == null)
            {
                if (c2 != null)
                {
                    return false;
                }
            }
            else
            {
                if (c2 == null)
                {
                    return false;
                }
            }

            if (object.ReferenceEquals(c1, c2))
            {
                return true;
            }

            // scanParam
            if (c1.ScanParam == null)
            {
                // One side has a scan parameter and the other does not, so they differ.
                if (c2.ScanParam != null)
                {
                    return false;
                }
            }
            else
            {
                // Scan parameters are compared by protobuf value equality.
                if (!c1.ScanParam.Equals(c2.ScanParam))
                {
                    return false;
                }
            }

            // device info
            if (false == string.Equals(c1.DeviceInfoCapability.UniqueId, c2.DeviceInfoCapability.UniqueId))
            {
                // Only the scan parameter and unique id are compared. Flags such as IsNewFirmware
                // are ignored, so a refreshed context still matches the old one.
                return false;
            }

            // all is true.
            return true;
        }

        #endregion


        #region PushScanSetting

        /// <summary>
        /// Scanキー一覧をPushScanSettingInfoのクラスに設定する。
        /// </summary>
        /// <param name="scanParam">Scanパラメータ</param>
        /// <returns>更新フラグ</returns>
        public async Task<bool> SetScanKeySettingListAsync(ScanParam scanParam = null)
        {
            bool ret;
            // scanParam が与えられなかった時はデフォルトの値を使うので、
            // 独自の Scan Capability 拡張がサポートされているかどうか確認する。
            // scanParam がなくても、この処理で内部的に保持している ScanCapability ( Scan 登録現在モード) の
            // ScanCapabilityExtensionに顔匿名化と、写真フレームが変わることがある。
            // そのため、DeviceContextのScanParam をデフォルトにしたら、値が外部から渡されなくても、
            // フィルターの設定が更新されるようになる。
            if (scanParam == null)
            {
                // Without a scan parameter, the scan function must first report ready. A failed or
                // null result returns false and leaves the settings unchanged.
                var result = await this.GetScanFunction().WaitForReadyAsync();
                if (result == null || !result.Succeed)
                {
                    return false;
                }
            }

            // The current info, which may be null, is combined with the given parameter, the
            // stored scan capability and the device info. The result goes through the property
            // setter, so a null result would take the reset branch.
            this.PushScanSettingInfo = PushScanSettingInfoExt.SetScanKeySettingList(
                this.PushScanSettingInfo,
                scanParam,
                this.ScanCapability,
                this.DeviceInfoCapability);

            // True means the settings were written. A given scanParam skips the readiness wait
            // completely.
            ret = true;
            return ret;
        }

        #endregion


        #region ButtonRegistrationSetting

        /// <summary>
        /// Button Registration SettingSlot一覧をButtonRegistrationSettingInfoのクラスに設定する。
        /// </summary>
        /// <returns>更新フラグ</returns>
        public async Task<bool> SetDefaultButtonRegistrationSettingListAsync()
        {
            bool ret;
            // The scan function is always waited on here. The ScanCapability it reads should
            // already be stored, because GetScanFunction keeps the capability present at its first
            // call.
            var result = await this.GetScanFunction().WaitForReadyAsync();
            if (result == null || !result.Succeed)
            {
                return false;
            }
            var service = Mvx.Resolve<IButtonRegistrationSettingParameterService>();
            // The service builds the default slots from the stored capability and device info. The
            // result replaces any existing registration settings.
            this.ButtonRegistrationSettingInfo = service.GetDefaultButtonRegistrationSettingInfo(
                this.ScanCapability,
                this.DeviceInfoCapability);

            ret = true;

            return ret;
        }

        #endregion


        #region Function Capability

        /// <summary>
        /// Evaluate Function Availability
        /// </summary>
        /// <param name="funcs">function list of evaluating.</param>
        public async Task<List<Tuple<Function, ElravoErrorInfo>>> EvaluateFunctionAvailabilityAsync(List<Function> funcs)
        {
            //集約ログ
            LogOutput.LogWriteAsync(LogOutput.Event.Trace, "In DeviceContext.EvaluateFunctionAvailabilityAsync", objects: LogOutput.ObjectContainer(funcs));

            //集約ログ
            List<Tuple<Function, ElravoErrorInfo>> tuples = new List<Tuple<Function, ElravoErrorInfo>>();

            // A null or empty list returns an empty result without contacting the device.
            if ((funcs?.Count ?? 0) == 0)
            {
                //集約ログ
                return tuples;
            }

            // Scanner
            if (funcs.Contains(Function.Scan))
            {
                // Item1 holds the capability and Item2 holds the error state. The three functions
                // are fetched one after another, each awaited in turn.
                var resultScanCapability = await ScanFunction.GetScanCapability(this.DeviceInfoCapability).ConfigureAwait(false);
                // When no capability is returned, the previously stored one is kept and only the
                // error is reported.
                if (resultScanCapability?.Item1 != null)
                {
                    // Storing the capability may also set PresetType to IMAGE, through the setter.
                    // The high-end check runs only after this step, because it reads
                    // ScanCapability.
                    this.ScanCapability = resultScanCapability?.Item1;

                    // ADS-1100シリーズかどうか判定する処理をここで呼ぶ
                    this.UpdateIsHighEndModel();
                }
                //集約ログ
                tuples.Add(new Tuple<Function, ElravoErrorInfo>(Function.Scan, resultScanCapability.Item2.LastErrorInfo));
            }

            // Printer
            if (funcs.Contains(Function.Print))
            {
                // Print capability is fetched only when Print was requested.
                var resultPrintCapability = await PrintFunction.GetPrintCapability(this.DeviceInfoCapability).ConfigureAwait(false);
                if (resultPrintCapability?.Item1 != null)
                {
                    // The driver name decides the IPP flag. Unlike UpdateDeviceInfoCapability,
                    // this step can also set it to false.
                    this.PrintCapability = resultPrintCapability?.Item1;

                    // [Granite 2.0][ローカルプリント][IPP] DriverNameによって、StandardWSDかIPPかを判別して、設定
                    var infoBuilder = this.DeviceInfoCapability.ToBuilder();
                    infoBuilder.SetIsIPPDriverIsUsed(this.PrintCapability.DriverName.Contains("IPP"));
                    // The info keeps the same unique id, so the identity check passes. Because the
                    // stored driver name now contains "IPP", that method sets the flag to true
                    // again, keeping the two paths consistent.
                    this.UpdateDeviceInfoCapability(infoBuilder.Build());
                }
                //集約ログ
                tuples.Add(new Tuple<Function, ElravoErrorInfo>(Function.Print, resultPrintCapability.Item2.LastErrorInfo));
            }

            // Copier
            if (funcs.Contains(Function.Copy))
            {
                // Copy works like Scan: a missing capability keeps the stored one, and the error
                // is still reported.
                var resultCopyCapability = await CopyFunction.GetCopyCapability(this.DeviceInfoCapability).ConfigureAwait(false);
                if (resultCopyCapability?.Item1 != null)
                {
                    this.CopyCapability = resultCopyCapability?.Item1;
                }
                //集約ログ
                tuples.Add(new Tuple<Function, ElravoErrorInfo>(Function.Copy, resultCopyCapability.Item2.LastErrorInfo));
            }

            // [Granite ファーム更新情報取得機能で求められている動作][E-IF取得項目追加]
            // 取得するのは下記の条件
            //   有功！L 契約機能/BPlus連携機能 取得対象から外されている or サービス契約情報取得機能がサポート取得対象

            IChangeDefaultService changeDefault = Mvx.Resolve<IChangeDefaultService>();
            // The subscription check runs only when the function was requested and is not hidden.
            // For example, a request for SubscriptionService alone that is hidden skips the
            // service call.
            bool isSaasCapability = funcs.Contains(Function.SubscriptionService) && !changeDefault.GetHiddenFunctionList().Contains(Function.SubscriptionService);
            bool isBPlusCapability = funcs.Contains(Function.BPlus) && !changeDefault.GetHiddenFunctionList().Contains(Function.BPlus);

            // One call serves both subscription and BPlus, and it is made at most once per
            // evaluation.
            if (isSaasCapability || isBPlusCapability)
            {
                var subscriptionService = Mvx.Resolve<ISubscriptionService>();
                // The previous ServiceInformation is passed in. The result always replaces it, and
                // a null result clears it.
                var resultSubscriptionCapability = await subscriptionService.GetCapability(this.DeviceInfoCapability, this.ServiceInformation).ConfigureAwait(false);
                this.ServiceInformation = resultSubscriptionCapability;
            }

            //集約ログ
            LogOutput.LogWriteAsync(LogOutput.Event.Trace, "Out DeviceContext.EvaluateFunctionAvailabilityAsync", objects: LogOutput.ObjectContainer(tuples));

            // The subscription result never appears in this list. It is only stored in
            // ServiceInformation.
            return tuples;
        }

        /// <summary>
        /// Update IsHighEndModel
        /// </summary>
        /// <returns>無し</returns>
        public void UpdateIsHighEndModel()
        {
            // Maps a scan command version to high-end status. Four ADS versions are always high
            // end, three families depend on the model name in the device table, and all other
            // versions are not.
            var IsHighEndModel = new Func<ScanCommandVersion, string, bool>((ver, modelName) =>
            {
                var table = Mvx.Resolve<IDeviceTableService>();
                // Switches on the version reported by the stored scan capability.
                switch (ver)
                {
                    // ADS-1100シリーズと同一か派生する機種
                    case ScanCommandVersion.Ads1120:
                    case ScanCommandVersion.Ads1600P:
                    case ScanCommandVersion.Ads1500P:
                    case ScanCommandVersion.Ads1520P:
                        {
                            return true;
                        }

                    // FCL系のスキャナ機種
                    case ScanCommandVersion.FclChampionP:
                        {
                            // For this command version the model name decides, through the device
                            // table.
                            return table.Is_FCL_FS(modelName);
                        }

                    // ELLE Pro系のスキャナ機種
                    case ScanCommandVersion.EllePw:
                        {
                            // Also decided by the model name, through the ELLE Pro check in the
                            // device table.
                            return table.Is_ELLe_Pro(modelName);
                        }

                    //ADS-4000シリーズ
                    case ScanCommandVersion.Ads4X00S:
                        {
                            // Also decided by the model name, through the ADS-4 check in the
                            // device table.
                            return table.IsADS4(modelName);
                        }

                    // Any other version is not high end.
                    default:
                        return false;
                }
            });


            // ADS1100対象機種判別（Granite 2.0 から IsHighEndModel と扱いを同様にする）
            if (IsHighEndModel(this.ScanCapability.CommandVersion, this.DeviceInfoCapability.ModelName))
            {
                // ScanCapability must already be stored. The flag is only ever set to true here
                // and never cleared. DeviceInfo is rebuilt directly, bypassing the identity check
                // in UpdateDeviceInfoCapability.
                var deviceInfoBuilder = Elravo.Common.Descriptor.Device.DeviceInfoCapability.CreateBuilder(this._container.DeviceInfo);
                deviceInfoBuilder.SetIsHighEndModel(true);

                var containerBuilder = DeviceContextContainer.CreateBuilder(this._container);
                containerBuilder.SetDeviceInfo(deviceInfoBuilder.Build());

                this._container = containerBuilder.Build();
            }
            return;
        }

        #endregion


        #region UpdatePushScanSettingInfo

        /// <summary>
        /// 設定情報の更新
        /// </summary>
        /// <param name="fileActionSetting">ファイルアクション設定</param>
        /// <param name="scanParams">スキャン設定</param>
        /// <param name="scanKeyType">ユーザーが選択したタイル（スキャンキー）</param>
        public void UpdatePushScanSettingInfo(
            FileActionSetting fileActionSetting,
            ValueObjects.ScanParamsWithPreset scanParams,
            PushScanSettingInfo.Types.ScanKeyType scanKeyType)
        {
            // Expects PushScanSettingInfo to be present, for example after
            // SetScanKeySettingListAsync has filled it in. The builder starts from the stored info
            // so that the other key settings are kept.
            PushScanSettingInfo.Builder pushScanSettingInfoBuilder =
                PushScanSettingInfo.CreateBuilder(this.PushScanSettingInfo);

            FileActionSetting.Builder fileActionSettingBuilder =
                FileActionSetting.CreateBuilder(fileActionSetting);

            // Keeps each entry's index so the match can be replaced where it stands. With several
            // matches, only the first is replaced. For example, a match at index 1 replaces the
            // second entry.
            var level = this.PushScanSettingInfo.ScanKeySettingsList
                .Select((e, i) => new { e, i })
                .Where(e => e.e.ScanKeyType == scanKeyType).FirstOrDefault();
            if (level == null)
            {
                // A key type that is not in the stored list cannot be updated.
                throw new ArgumentException();
            }

            // Starts from the existing key setting, so its other fields are kept, and replaces the
            // parameter, the preset type and the file action.
            PushScanSettingInfo.Types.ScanKeySetting.Builder builder =
                PushScanSettingInfo.Types.ScanKeySetting.CreateBuilder(level.e)
                .SetScanParam(scanParams.CurrentScanParam)
                .SetCurrentPresetType(scanParams.CurrentPresetSettingType)
                .SetFileActionSetting(fileActionSettingBuilder.Build());

            // フォト、ドキュメントのプリセット値は、
            // DEVICEPROPERTYCHILDLISTのColorProtoArrayに値が返ってきているときのみ設定する
            if (this.ScanCapability.ColorToneDefaultCount > 1)
            {
                // The photo and document presets are updated only when the capability has more
                // than one default color tone. Otherwise the values already on the key setting are
                // left unchanged.
                builder.SetPhotoScanParam(scanParams.PhotoPresetScanParam)
                    .SetDocumentScanParam(scanParams.DocumentPresetScanParam);
            }

            // Stored through the setter, which replaces the whole push-scan info in the container.
            this.PushScanSettingInfo = pushScanSettingInfoBuilder
                .SetScanKeySettings(level.i, builder.Build())
                .Build();
        }

        #endregion


        #region UpdateScanActionSettingInfo

        /// <summary>
        /// 設定情報の更新
        /// </summary>
        /// <param name="setting">ファイルアクション設定</param>
        public void UpdateScanActionSetting(FileActionSetting setting)
        {
            ScanActionSetting.Builder scanActionSetting;
            // The first setting creates a new list with a single entry.
            if (this.ScanActionSetting == null)
            {
                scanActionSetting = ScanActionSetting.CreateBuilder();
                scanActionSetting.AddFileActionSettings(setting);
            }
            else
            {
                scanActionSetting = ScanActionSetting.CreateBuilder(this.ScanActionSetting);

                // Entries are matched by FileActionType. Each type is expected to appear once.
                var fileActionSetting = this.ScanActionSetting.FileActionSettingsList
                    .FirstOrDefault(e => e.FileActionType == setting.FileActionType);

                if (fileActionSetting == null)
                {
                    // なければ新規登録
                    scanActionSetting.AddFileActionSettings(setting);
                }
                else
                {
                    // 存在したら置き換える
                    scanActionSetting.ClearFileActionSettings();
                    // Rebuilds the list in its original order and swaps in the new setting at the
                    // matching position. For example, [A, B, C] with a new B gives [A, B′, C],
                    // while a new type D is appended as [A, B, C, D].
                    foreach (var fileSetting in this.ScanActionSetting.FileActionSettingsList)
                    {
                        if (fileSetting.FileActionType == setting.FileActionType)
                        {
                            scanActionSetting.AddFileActionSettings(setting);
                        }
                        else
                        {
                            scanActionSetting.AddFileActionSettings(fileSetting);
                        }
                    }
                }
            }

            // A non-null result always replaces the stored setting.
            this.ScanActionSetting = scanActionSetting.Build();
        }

        #endregion


        #region SetConnected

        /// <summary>
        /// Marks the serial number as connected over both the network and USB. Each assignment
        /// rebuilds the container separately.
        /// </summary>
        public void SetConnected()
        {
            this.IsSerialNumberNeverConnectedBefore = false;
            this.IsSerialNumberNeverConnectedViaNetworkBefore = false;
        }
        #endregion


        #region AppVersion

        public void UpdateAppVersion()
        {
            // The version comes from the application information service. It is stored in the
            // container and read back through AppVersion.
            string version = Mvx.Resolve<IApplicationInformationService>().GetVersion();
            var builder = DeviceContextContainer.CreateBuilder(this._container);
            builder.SetAppVersion(version);

            this._container = builder.Build();
        }

        #endregion
    }
}
