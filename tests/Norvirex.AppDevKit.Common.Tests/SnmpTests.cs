/*
 * Runs BrOID queries and BrOIDSetter writes over UDP against StandInDevice, an in-process SNMP
 * agent. The constructor starts the agent and points the static BrNetworkSnmpClient.DefaultPort at
 * it, and Dispose puts back 161. Because that port is shared static state, the assembly attribute
 * turns off parallel test runs. Each test connects a fresh client to loopback, evaluates or
 * updates a list of objects, disposes the client and then inspects the objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Device;
using Norvirex.Common;
using Norvirex.Common.DeviceControl;
using Norvirex.Connection.Network;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Norvirex.AppDevKit.Common.Tests
{
    public class SnmpTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new class instance for every test, so each test starts and stops its own
        /// agent.
        /// </summary>
        private readonly StandInDevice _device = new StandInDevice();

        public SnmpTests()
        {
            _device.Start();
            BrNetworkSnmpClient.DefaultPort = _device.SnmpPort;
        }

        public void Dispose()
        {
            BrNetworkSnmpClient.DefaultPort = 161;
            _device.Dispose();
        }

        [Fact]
        public void EvaluateOIDsAnswersEveryObjectOfALargeRequestAndWalksTablesToTheirEnd()
        {
            // More objects than one GET carries, one of them absent, and a table followed by another object.
            var singles = Enumerable.Range(1, 20).Select(i => new BrOID.IntegerMIBQueryObject($"{BrOID.VendorRoot}.9.{i}.0")).ToList();
            // Only the first 19 objects get values, 100 to 118 by position. The twentieth is left
            // absent on the agent.
            foreach (var single in singles.Take(19)) _device.SetInteger(single.Mib.Original, 100 + singles.IndexOf(single));
            var capabilityType = new BrOID.OID_PhoenixCapabilityType();
            // Two rows are stored under the capability type and one under the capability status.
            // The walk must yield exactly 7 and 8, never picking up the status row.
            _device.SetInteger(capabilityType.Mib.Original + ".1", 7);
            _device.SetInteger(capabilityType.Mib.Original + ".2", 8);
            _device.SetInteger(new BrOID.OID_PhoenixCapabilityStatus().Mib.Original + ".1", 1);
            var objects = new List<BrOID.MIBQueryObject>(singles) { capabilityType };

            using (var client = new BrNetworkSnmpClient())
            {
                Assert.True(client.Connect("127.0.0.1"));
                new BrOID(client).EvaluateOIDs(objects, 1000, 1);
            }

            Assert.All(singles, s => Assert.True(s.IsEvaluated()));
            Assert.Equal(Enumerable.Range(100, 19).Select(v => (int?)v), singles.Take(19).Select(s => s.GetValue()));
            // The absent object still counts as evaluated, as asserted above, but its value is
            // null.
            Assert.Null(singles[19].GetValue());
            Assert.Equal(new[] { 7, 8 }, capabilityType.GetValue());
        }

        [Fact]
        public void SetterWritesTheValueAndNoAnswerLeavesObjectsUnevaluated()
        {
            var workflow = new BrOIDSetter.OID_PCAppWorkflowInfo("HOST=127.0.0.1:5000", BrCharacterSet.UTF8);
            using (var client = new BrNetworkSnmpClient())
            {
                Assert.True(client.Connect("127.0.0.1"));
                new BrOIDSetter(client).UpdateOIDs(new List<BrOIDSetter.MIBSetObject> { workflow }, 1000, 1);
            }
            Assert.True(workflow.IsEvaluated());
            Assert.Equal(BrOIDSetter.FunctionState.Successful, workflow.State);
            Assert.Equal("HOST=127.0.0.1:5000", _device.GetValue(workflow.Mib.Original).ToString());

            // Stopping the agent leaves the next request unanswered.
            _device.Dispose();
            var nodeName = new BrOID.OID_NodeName();
            using (var client = new BrNetworkSnmpClient())
            {
                Assert.True(client.Connect("127.0.0.1"));
                new BrOID(client).EvaluateOIDs(new List<BrOID.MIBQueryObject> { nodeName }, 200, 1);
            }
            // With no reply the object stays unevaluated, and its SNMP result records Timeout.
            Assert.False(nodeName.IsEvaluated());
            Assert.Equal(BrSnmpResult.SnmpState.Timeout, nodeName.GetSnmpResult().State);
        }
    }
}
