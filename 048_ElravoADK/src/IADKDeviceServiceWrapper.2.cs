/*
 * Declares a connection check that can report a new address.
 */
using Norvirex.AppDevKit.Common;
using System;

namespace Elravo.ADK
{
    public interface IADKDeviceServiceWrapper
    {
        bool ConnectionCheck(DeviceInfo deviceInfo, out String newAddress);
    }
}
