/*
 * Wraps a setup object resolved from the DI container and forwards device setup, availability
 * checks and cancellation to it. Raw stage values from that object are wrapped in
 * FunctionSetupStage before reaching the caller's callback. Each public method logs its inputs and
 * converts any exception into the error record kept by the base class. Setup logs its result, and
 * the other public methods log a return value. Setup first checks whether the functions are
 * already available; only if they are not does it run association, the device-info update and a
 * final availability check, in that order.
 */
using System;
using System.Threading.Tasks;

using Elravo.Common.Error;
using Elravo.Common.DI;
using Elravo.Common.Descriptor; 
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Log;
using Elravo.Libraries.Common.Device;
using Elravo.Functions.BaseFunc;

namespace Elravo.Functions.Device
{
    public class DeviceSetup : Elravo.Common.Base.ErrorBase
    {
        /// <summary>
        /// Passed with every log entry, together with a method name, to identify where the entry
        /// came from.
        /// </summary>
        const string thisFilePath = "C:\\Jenkins\\workspace\\r-a_w_Elravo4.2\\Modules\\elravo-core\\Functions\\Elravo.Core\\Device\\DeviceSetup.cs";

        /// <summary>
        /// Does the actual setup work; assigned once in the constructor and then used by every
        /// other method.
        /// </summary>
        IFunctionsSetup functionsSetup;
        /// <summary>
        /// Assigned only after resolution and Initialize both succeed, so it stays null when
        /// construction fails.
        /// </summary>
        DeviceInfoCapability deviceInfo;

        protected override FunctionCode FunctionCode
        {
            get { return FunctionCode.Device; }
        }

        public DeviceSetup(DeviceInfoCapability deviceInfo)
            :base()
        {
            // A constructor cannot await, so the log write is blocked on with Wait.
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.DATA, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(deviceInfo), "", "", "", 0, 0, thisFilePath, ".ctor", 33).Wait();

            try
            {
                // If Resolve or Initialize throws, the error is stored rather than rethrown, so
                // callers learn of the failure only through GetLastErrorInfo.
                functionsSetup = RDI.Resolve<IFunctionsSetup>();
                functionsSetup.Initialize(deviceInfo);
                this.deviceInfo = deviceInfo;
            }
            catch (Exception e)
            {
                SetLastErrorInfo(ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.Device, (MajorCode)0, (MinorCode)0));

                LogOutput.GetInstance().WriteAsync(LogOutput.Event.ERROR, "", LogOutput.TypeMethodTrace, GetLastErrorInfo(), LogOutput.ObjectContainer(deviceInfo), "", "", "", 0, 0, thisFilePath, ".ctor", 43).Wait();
            }
        }

        public async Task<bool> CheckFunctions(int timeoutMilliseconds)
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.DATA, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(timeoutMilliseconds), "", "", "", 0, 0, thisFilePath, "CheckFunctions", 49);

            // Set by the callback each time a stage is reported, so it ends up holding the last
            // stage reported, which is logged on exit; it stays null if no stage is reported.
            FunctionSetupStage returnStage = null;
            bool isAvailable = false;

            try { 
                isAvailable = await CheckAvailabilityOfFunctions(stage => { returnStage = stage; }, timeoutMilliseconds, ExitRule.StageConditionAnd); 
            }
            catch (Exception e)
            {
                // Any failure makes this method return false instead of throwing, with the details
                // kept as the last error info.
                SetLastErrorInfo(ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.Device, (MajorCode)0, (MinorCode)0));

                LogOutput.GetInstance().WriteAsync(LogOutput.Event.ERROR, "", LogOutput.TypeCritical, GetLastErrorInfo(), null, "", "", "", 0, 0, thisFilePath, "CheckFunctions", 60).Wait();

                return false;
            }

            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.OUT, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(returnStage), "", "", "", 0, 0, thisFilePath, "CheckFunctions", 63);

            // The boolean returned by the availability check itself is passed back to the caller.
            return isAvailable;
        }

        public async Task<DeviceSetupResult> Setup(Action<FunctionSetupStage> statusCallback, int timeoutMilliseconds, IntPtr wndHandle, string driverPackageFolder = null)
        {
            DeviceSetupResult result = null;

            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.DATA, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(timeoutMilliseconds, wndHandle, driverPackageFolder), "", "", "", 0, 0, thisFilePath, "Setup", 75);
            
            try
            {
                // The Initialize stage is reported before any check runs, so the caller sees
                // activity even when setup turns out to be already complete.
                statusCallback(new FunctionSetupStage(SetupStage.Initialize));

                bool isAlreadySetup = false;
                
                try
                {
                    // This probe uses a no-op callback, so its stages are not forwarded to the
                    // caller.
                    isAlreadySetup = await CheckAvailabilityOfFunctions(stage => { }, timeoutMilliseconds, ExitRule.StageConditionAnd);
                }
                catch(ElravoCoreException e)
                {
                    // The Inactivated code means nothing is registered yet, so isAlreadySetup
                    // stays false and full setup follows; any other code goes to the outer catch.
                    if(e.elravoCoreErrorCode == ElravoCoreErrorCode.BaseFuncFunctions_Inactivated)
                    {
                        // 등록되어 있지 않을 경우.
                    }
                    else
                    {
                        throw e;
                    }
                }
                
                if(isAlreadySetup == true)
                {
                    // 이미 설정이 완료되어 있을 경우.

                    statusCallback(new FunctionSetupStage(SetupStage.Completed));

                    result = new DeviceSetupResult(BaseFuncState.Complete, functionsSetup.DeviceInfo);
                }
                else
                {
                    // The three steps run in order on a thread-pool thread, each blocked on with
                    // Wait, so a throwing step stops the later ones and its exception reaches the
                    // outer catch. The bool from the final check is not read, so the result is
                    // Complete whenever no step throws.
                    await Task.Run(() =>
                    {
                        AssociateDevice(statusCallback, wndHandle, driverPackageFolder).Wait();

                        UpdateDeviceInfo(statusCallback, timeoutMilliseconds).Wait();

                        CheckAvailabilityOfFunctions(statusCallback, timeoutMilliseconds, ExitRule.StageConditionLastOne).Wait();

                        result = new DeviceSetupResult(BaseFuncState.Complete, functionsSetup.DeviceInfo);
                    });
                }
            }
            catch(Exception e)
            {
                // Every failure in the setup path ends here: the caller gets an Error stage and an
                // Error result instead of an exception.
                SetLastErrorInfo(ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.Device, (MajorCode)0, (MinorCode)0));

                statusCallback(new FunctionSetupStage(SetupStage.Error));
                
                result = new DeviceSetupResult(BaseFuncState.Error, functionsSetup.DeviceInfo);

                LogOutput.GetInstance().WriteAsync(LogOutput.Event.ERROR, "", LogOutput.TypeCritical, GetLastErrorInfo(), LogOutput.ObjectContainer(result), "", "", "", 0, 0, thisFilePath, "Setup", 124).Wait();
            }

            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.OUT, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(result), "", "", "", 0, 0, thisFilePath, "Setup", 126);

            return result;
        }

        async Task UpdateDeviceInfo(Action<FunctionSetupStage> statusCallback, int timeoutMilliseconds)
        {
            // Each private helper wraps the caller's callback so that raw state values reach it as
            // FunctionSetupStage objects.
            await functionsSetup.UpdateDeviceInfo((state) => { statusCallback(new FunctionSetupStage(state)); }, timeoutMilliseconds);
        }

        async Task<bool> CheckAvailabilityOfFunctions(Action<FunctionSetupStage> statusCallback, int timeoutMilliseconds,ExitRule exitRule)
        {
            return await functionsSetup.CheckAvailabilityOfFunctions((state) => { statusCallback(new FunctionSetupStage(state)); }, timeoutMilliseconds, exitRule);
        }

        async Task AssociateDevice(Action<FunctionSetupStage> statusCallback, IntPtr wndHandle, string driverPackageFolder)
        {
            // Associate returns an int status; any nonzero value, for example 1, becomes a
            // FailedAssociating exception, which in Setup stops the sequence before
            // UpdateDeviceInfo runs.
            if (0 != await functionsSetup.Associate((state) => { statusCallback(new FunctionSetupStage(state)); }, wndHandle, driverPackageFolder))
            {
                throw new ElravoCoreException(ElravoCoreErrorCode.BaseFuncFunctions_FailedAssociating);
            }
        }

        public async Task<bool> Cancel(Action<FunctionSetupStage> statusCallback)
        {
            bool bResult = false;

            // The stage the setup object is in when cancellation is requested is logged first.
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.DATA, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(functionsSetup.currentStage), "", "", "", 0, 0, thisFilePath, "Cancel", 162);
            
            try
            {
                // bResult keeps its initial false if Cancel throws, so a failure returns false
                // after an Error stage has been reported to the caller.
                bResult = await functionsSetup.Cancel((state) => { statusCallback(new FunctionSetupStage(state)); });
            }
            catch (Exception e)
            {
                SetLastErrorInfo(ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.Device, (MajorCode)0, (MinorCode)0));

                statusCallback(new FunctionSetupStage(SetupStage.Error));

                LogOutput.GetInstance().WriteAsync(LogOutput.Event.ERROR, "", LogOutput.TypeCritical, GetLastErrorInfo(), null, "", "", "", 0, 0, thisFilePath, "Cancel", 175).Wait();
            }

            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.OUT, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(bResult), "", "", "", 0, 0, thisFilePath, "Cancel", 177);

            return bResult;
        }

        public async Task<bool> CancelMonitoring(Action<FunctionSetupStage> statusCallback)
        {
            bool bResult = false;

            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.DATA, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(functionsSetup.currentStage), "", "", "", 0, 0, thisFilePath, "CancelMonitoring", 184);

            try
            {
                // Follows the same pattern as Cancel: on an exception the caller gets an Error
                // stage and the method returns false.
                bResult = await functionsSetup.CancelMonitoring((state) => { statusCallback(new FunctionSetupStage(state)); });
            }
            catch (Exception e)
            {
                SetLastErrorInfo(ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.Device, (MajorCode)0, (MinorCode)0));

                statusCallback(new FunctionSetupStage(SetupStage.Error));

                LogOutput.GetInstance().WriteAsync(LogOutput.Event.ERROR, "", LogOutput.TypeCritical, GetLastErrorInfo(), null, "", "", "", 0, 0, thisFilePath, "CancelMonitoring", 197).Wait();
            }

            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.OUT, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(bResult), "", "", "", 0, 0, thisFilePath, "CancelMonitoring", 199);

            return bResult;
        }
    }
}
