/*
 * Contract for moving one device or a list of devices to the subscription service with an
 * InduceParam. It also takes a completion callback with a string argument and reads or writes that
 * parameter to a file.
 */
using Elravo.UI.Core.ValueObjects;
using System;
using System.Collections.Generic;

namespace Elravo.UI.Core.Services
{
    public interface IInduceService
    {
        void MoveToSubscriptionService(DeviceContext deviceContext, InduceParam induceParam);
        void MoveToSubscriptionServiceWithDevices(List<DeviceContext> deviceContexts, InduceParam induceParam);
        bool CanMoveToSubscriptionService();
        void SetOnInduceCompletedAction(Action<string> action);
        void SetInduceParam(InduceParam induceParam);
        InduceParam GetInduceParamFromFile();
        void WriteInduceParamToFile(InduceParam induceParam);
    }
}
