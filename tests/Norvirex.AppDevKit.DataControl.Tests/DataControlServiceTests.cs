using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Device;
using Norvirex.AppDevKit.Common;
using Norvirex.Common.DeviceControl;
using Norvirex.Connection.Network;
using Norvirex.DataControl;
using Norvirex.Tests.Shared;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Norvirex.AppDevKit.DataControl.Tests
{
    /// <summary>
    /// The SNMP side of the device is stubs/Device, its Phoenix HTTP service the shared stand-in.
    /// </summary>
    public sealed class DataControlServiceTests : IDisposable
    {
        private readonly StandInDevice snmp = new StandInDevice();
        private readonly PhoenixDeviceStandIn phoenix = new PhoenixDeviceStandIn();
        private readonly DirectoryInfo outputFolder = Directory.CreateTempSubdirectory("dctest");

        public DataControlServiceTests()
        {
            snmp.Start();
            BrNetworkSnmpClient.DefaultPort = snmp.SnmpPort;
            BrPhoenixControlImpl.DefaultPort = phoenix.Port;
            snmp.SetText(new BrOID.OID_NodeName().Mib.Original, "BRN000001");
            snmp.SetInteger(new BrOID.OID_PhoenixSupport().Mib.Original, 1);
            snmp.SetInteger(new BrOID.OID_PhoenixEnabled().Mib.Original, 1);
            // The prefix number stored below is read back as DeviceAutoDialPrefixNumber even when
            // the device is refused.
            snmp.SetInteger(new BrOID.OID_FaxCurrentReceiveMode().Mib.Original, 2);
            snmp.SetInteger(new BrOID.OID_FaxDialPrefixMode().Mib.Original, 0);
            snmp.SetText(new BrOID.OID_FaxDialPrefixNumber().Mib.Original, "9");

            // Only the speed-dial book carries symbols, and GetPbxSymbol returns its P.
            phoenix.Capabilities = new BrCapabilities
            {
                platformVersion = "3.1",
                fax = new BrFaxCaps { receivedFaxMaxCount = 100 },
                phoneBooks =
                {
                    new BrGeneralPhoneBookCaps { phoneBookType = BrPhoneBookType.BR_PHONE_BOOK_TYPE_SPEED, phoneNumber = new BrPhoneNumberCaps { pbxSymbol = "P", pauseSymbol = "-" } },
                    new BrGeneralPhoneBookCaps { phoneBookType = BrPhoneBookType.BR_PHONE_BOOK_TYPE_ONETOUCH },
                }
            };
        }

        public void Dispose()
        {
            BrNetworkSnmpClient.DefaultPort = 161;
            BrPhoenixControlImpl.DefaultPort = 0;
            snmp.Dispose();
            phoenix.Dispose();
            outputFolder.Delete(true);
        }

        /// <summary>
        /// Asserting here makes a capability failure show up at setup rather than in the operation
        /// under test.
        /// </summary>
        private static DataControlService CreateService()
        {
            var info = new DeviceInfo();
            info.ConnectionInfo.Interface = ConnectionType.Network;
            info.ConnectionInfo.IPAddress = "127.0.0.1";
            var service = DataControlService.CreateService(info);
            DataControlCapabilities caps;
            Assert.Equal(DataControlState.Success, service.GetDataControlCapabilities(out caps).State);
            service.Credential = new DataControlCredential("Public", "0000");
            return service;
        }

        [Fact]
        public async Task PhoneBookIsReadBackAsTheDeviceHoldsIt()
        {
            // Two speed-dial cards and one one-touch card. The first card has two numbers; the
            // second has only an e-mail entry.
            phoenix.PhoneBooks[BrPhoneBookType.BR_PHONE_BOOK_TYPE_SPEED] = new BrVcards { vcard =
            {
                new BrVcard { id = "1", phoneBookType = BrPhoneBookType.BR_PHONE_BOOK_TYPE_SPEED, name = "Sales", sortString = "sales",
                    tel = { new BrTel { index = 1, number = "0311112222" }, new BrTel { index = 2, number = "0311113333" } } },
                new BrVcard { id = "2", phoneBookType = BrPhoneBookType.BR_PHONE_BOOK_TYPE_SPEED, name = "Office",
                    email = { new BrEmail { index = 3, address = "office@example.invalid" } } },
            } };
            phoenix.PhoneBooks[BrPhoneBookType.BR_PHONE_BOOK_TYPE_ONETOUCH] = new BrVcards { vcard =
            {
                new BrVcard { id = "7", phoneBookType = BrPhoneBookType.BR_PHONE_BOOK_TYPE_ONETOUCH, name = "Help", tel = { new BrTel { index = 1, number = "110" } } },
            } };
            var service = CreateService();
            Assert.Equal("P", service.GetPbxSymbol());
            Assert.Equal(DataControlState.Success, service.BeginSession().State);

            var callback = new Callbacks();
            // PhoneBookType.All merges both books in the order asserted below, speed dial first,
            // giving three dials.
            await service.StartGetPersonalDialList(PhoneBookType.All, callback).WaitAsync(TimeSpan.FromSeconds(20));

            Assert.Equal(DataControlState.Success, callback.Result.State);
            Assert.Equal(new[] { "Sales", "Office", "Help" }, callback.Dials.Select(d => d.Name));
            // The second tel entry maps to DialNumber2, and the card that holds only an e-mail
            // becomes a MailAddress dial.
            Assert.Equal("0311113333", callback.Dials[0].DialNumber2);
            Assert.Equal(DialAddressType.MailAddress, callback.Dials[1].AddressType);
            Assert.Equal("office@example.invalid", callback.Dials[1].MailAddress);
            Assert.Equal(PhoneBookType.OneTouch, callback.Dials[2].PhoneBook);

            Assert.Equal(DataControlState.Success, service.EndSession().State);
            Assert.Empty(phoenix.Sessions);
        }

        [Fact]
        public async Task GroupDialPointsAtTheMembersOfThePersonalBook()
        {
            phoenix.PhoneBooks[BrPhoneBookType.BR_PHONE_BOOK_TYPE_SPEED] = new BrVcards { vcard =
            {
                new BrVcard { id = "1", phoneBookType = BrPhoneBookType.BR_PHONE_BOOK_TYPE_SPEED, name = "Sales", tel = { new BrTel { index = 1, number = "0311112222" }, new BrTel { index = 2, number = "0311113333" } } },
            } };
            phoenix.PhoneBooks[BrPhoneBookType.BR_PHONE_BOOK_TYPE_ONETOUCH] = new BrVcards();
            // The group links to the speed-dial book and its single member points at contact id 1,
            // index 2, the second number of Sales.
            phoenix.PhoneBooks[BrPhoneBookType.PersonalGroup] = new BrVcards { vcard =
            {
                new BrVcard { id = "g1", phoneBookType = BrPhoneBookType.PersonalGroup, name = "Team", groupLinkedAddress = "BR_PHONE_BOOK_TYPE_SPEED",
                    groupMembers = { new BrBaMember { contactId = new BrContactId { phoneBook = BrPhoneBookType.BR_PHONE_BOOK_TYPE_SPEED, id = "1", index = 2 } } } },
            } };
            var service = CreateService();
            service.BeginSession();

            var callback = new Callbacks();
            await service.StartGetGroupDialList(PhoneBookType.Speed, callback).WaitAsync(TimeSpan.FromSeconds(20));

            Assert.Equal(DataControlState.Success, callback.Result.State);
            var group = Assert.Single(callback.Groups);
            Assert.Equal("Team", group.Name);
            var member = Assert.Single(group.PersonalDialReferences);
            // Member index 2 becomes the DialNumber2 target, and the reference carries the
            // resolved Sales dial.
            Assert.Equal(AddressReference.DialNumber2, member.DialNumberTarget);
            Assert.Equal("Sales", member.PersonalDial.Name);
        }

        [Fact]
        public async Task ReceivedFaxListAndOneImageAreFetchedAndMarkedRead()
        {
            // Two faxes: the first is unread and has a caller number and two pages, the second is
            // already read and has no caller.
            phoenix.ReceivedFaxes.Add(new BrFaxEntry { imageId = "fax-1", callerId = "0311112222", totalPages = 2, read = BrFaxIsRead.BR_FAX_IS_READ_UNREAD, updatedTime = new DateTime(2026, 12, 1, 9, 30, 0) });
            phoenix.ReceivedFaxes.Add(new BrFaxEntry { imageId = "fax-2", totalPages = 1, read = BrFaxIsRead.BR_FAX_IS_READ_READ });
            var image = new byte[] { 0x89, 0x50, 0x4E, 0x47, 1, 2, 3, 4 };
            // Only the first fax has image data, and the written file is later compared with it
            // byte for byte.
            phoenix.FaxImages["fax-1"] = image;
            var service = CreateService();
            service.BeginSession();

            var callback = new Callbacks();
            await service.StartGetReceivedFaxList(callback).WaitAsync(TimeSpan.FromSeconds(20));
            Assert.Equal(DataControlState.Success, callback.Result.State);
            Assert.Equal(new[] { "fax-1", "fax-2" }, callback.Faxes.Select(f => f.ID));
            Assert.Equal(FaxIsRead.Unread, callback.Faxes[0].IsRead);
            Assert.Equal("0311112222", callback.Faxes[0].CallerNumber);

            // The image is written into outputFolder, and its path comes back through ImagePath.
            await service.StartGetFaxImage(callback.Faxes[0], outputFolder, FileType.PNG, callback).WaitAsync(TimeSpan.FromSeconds(20));
            Assert.Equal(DataControlState.Success, callback.Result.State);
            Assert.Equal(image, File.ReadAllBytes(callback.Image.ImagePath.FullName));

            await service.StartSetFaxReadState(new List<FaxRxInfo> { callback.Faxes[0] }, callback).WaitAsync(TimeSpan.FromSeconds(20));
            Assert.Equal(FaxIsRead.Read, Assert.Single(callback.Faxes).IsRead);
            Assert.Equal(BrFaxIsRead.BR_FAX_IS_READ_READ, phoenix.ReceivedFaxes[0].read);
        }

        [Fact]
        public async Task WithoutASessionTheFaxListReportsNoSession()
        {
            var service = CreateService();

            var callback = new Callbacks();
            // No BeginSession call was made. The missing session is reported through the callback
            // as ErrorNoSession, and the fax list stays null.
            await service.StartGetReceivedFaxList(callback).WaitAsync(TimeSpan.FromSeconds(20));

            Assert.Equal(DataControlState.ErrorNoSession, callback.Result.State);
            Assert.Null(callback.Faxes);
        }

        [Fact]
        public void DeviceWithPhoenixDisabledIsNotSupported()
        {
            // Support stays 1 and only the enable flag is set to 0, which is enough for the device
            // to be refused.
            snmp.SetInteger(new BrOID.OID_PhoenixEnabled().Mib.Original, 0);
            var info = new DeviceInfo();
            info.ConnectionInfo.Interface = ConnectionType.Network;
            info.ConnectionInfo.IPAddress = "127.0.0.1";

            DataControlCapabilities caps;
            var result = DataControlService.CreateService(info).GetDataControlCapabilities(out caps);

            Assert.Equal(DataControlState.ErrorNotSupportDevice, result.State);
            // Even with the error result, the SNMP values are still filled into the capabilities,
            // but no function is listed.
            Assert.Equal("9", caps.DeviceAutoDialPrefixNumber);
            Assert.Empty(caps.SupportFunctions);
        }

        /// <summary>
        /// One object implements all five callback interfaces. Every method overwrites Result, so a
        /// test reads it right after the awaited call, before the next operation replaces it.
        /// </summary>
        private class Callbacks : GetPersonalDialListCallback, GetGroupDialListCallback, GetReceivedFaxListCallback, SetFaxReadStateCallback, GetFaxImageCallback
        {
            public DataControlServiceResult Result;
            public List<Dial> Dials;
            public List<GroupDial> Groups;
            public List<FaxRxInfo> Faxes;
            public ReceivedFaxImage Image;

            public void GetPersonalDialListCallback(DataControlServiceResult result, List<Dial> personalDials) { Result = result; Dials = personalDials; }
            public void GetGroupDialListCallback(DataControlServiceResult result, List<GroupDial> groupDials) { Result = result; Groups = groupDials; }
            public void GetReceivedFaxListCallback(DataControlServiceResult result, List<FaxRxInfo> faxLists) { Result = result; Faxes = faxLists; }
            public void SetFaxReadStateCallback(DataControlServiceResult result, List<FaxRxInfo> updateLists) { Result = result; Faxes = updateLists; }
            public void GetFaxImageCallback(DataControlServiceResult result, ReceivedFaxImage image) { Result = result; Image = image; }
        }
    }
}
