/*
 * Keeps the Mac display awake through an IOKit power assertion. Start creates a
 * NoDisplaySleepAssertion at the on level and keeps its ID in a field; Stop releases that ID and
 * zeroes the field. Calling Start twice without Stop replaces the stored ID, so Stop releases only
 * the latest assertion.
 */
using System;
using System.Runtime.InteropServices;
using CoreFoundation;
using Elravo.Common.Log;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Mac.Services {
    public class SleepDisablerService : ISleepDisablerService {
        private int assertionID;

        // kIOPMAssertionLevelOn
        private const int AssertionLevelOn = 255;

        [DllImport("/System/Library/Frameworks/IOKit.framework/IOKit",
            EntryPoint = "IOPMAssertionCreateWithName")]
        public static extern int IOPMAssertionCreateWithName(IntPtr assertionType, int assertionLevel,
            IntPtr assertionName, out int assertionID);

        [DllImport("/System/Library/Frameworks/IOKit.framework/IOKit", EntryPoint = "IOPMAssertionRelease")]
        public static extern int IOPMAssertionRelease(int assertionID);

        public bool Start() {
            var assertionType = new CFString("NoDisplaySleepAssertion");
            var assertionName = new CFString("work in progress.");
            var ret =
                IOPMAssertionCreateWithName(assertionType.Handle, AssertionLevelOn, assertionName.Handle,
                    out assertionID);
            LogOutput.LogWriteAsync(LogOutput.Event.Print, $"IOPMAssertionCreateWithName return code : {ret:X}").Wait();
            // IOKit returns 0 on success. The code has also been logged in hexadecimal, and Wait
            // blocks until that log write finishes.
            return ret == 0;
        }

        public bool Stop() {
            var ret = IOPMAssertionRelease(assertionID);
            assertionID = 0;
            return ret == 0;
        }
    }
}
