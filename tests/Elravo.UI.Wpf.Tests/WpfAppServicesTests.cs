/*
 * Checks Windows-side services used by push workflows and the home screen: paging workflows for
 * the device, the detail of a workflow's scan, the file types offered for scanning and the stored
 * supply status. Workflows are built with BuildPartial, so only the fields a test reads are set.
 * The supply test works in the real user data folder; it moves an existing file aside first and
 * restores it in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.Workflow;
using Elravo.Functions.Device;
using Elravo.UI.PushWorkflow;
using Elravo.UI.Wpf.Services;
using WorkflowCommand.Message;
using Xunit;
using E = Elravo.Common.Descriptor.Element;
using UIFileType = Elravo.UI.Core.ValueObjects.FileType;
using PushScanKeyType = Elravo.Common.Descriptor.Application.PushScanSettingInfo.Types.ScanKeyType;

namespace Elravo.UI.Wpf.Tests
{
    public class WpfAppServicesTests
    {
        /// <summary>
        /// A partial workflow holding only a uuid and a name, which is enough for listing and
        /// sorting.
        /// </summary>
        private static Workflow NamedWorkflow(string name, string uuid)
        {
            return Workflow.CreateBuilder()
                .SetUuid(uuid)
                .SetDescription(WorkflowDescription.CreateBuilder().SetName(name).SetComment("c").Build())
                .BuildPartial();
        }

        [Fact]
        public void ListWorkflows_SortsByName_AndPagesWithTheNextPageFlag()
        {
            // The device's workflow list (WorkflowServicePlugin, ListWorkflows) pages the app's workflows through this.
            var workflows = new List<Workflow> { NamedWorkflow("Charlie", "3"), NamedWorkflow("Alpha", "1"), NamedWorkflow("Bravo", "2") };
            bool nextPage = false;

            // Arguments are the list, start index, page size, sort order, the flag set by
            // reference and the code page. Sorted by name, Alpha and Bravo fill the page of two as
            // ids 1 and 2, and Charlie is left over, so the flag is true.
            var first = WorkflowUtil.GetMatchedItems(workflows, 0, 2, SortOrder.NAME, ref nextPage, (uint)AppControl.CodePage.UTF_8);
            Assert.Equal(new[] { "1", "2" }, first.Select(w => w.ID));
            Assert.True(nextPage);

            // Reversed by name the order is Charlie, Bravo, Alpha; from index 2 only Alpha, id 1,
            // remains, and nothing follows it.
            var last = WorkflowUtil.GetMatchedItems(workflows, 2, 2, SortOrder.NAME_REV, ref nextPage, (uint)AppControl.CodePage.UTF_8);
            Assert.Equal(new[] { "1" }, last.Select(w => w.ID));
            Assert.False(nextPage);

            // Start index 3 lies past all three workflows and gives null, not an empty list.
            Assert.Null(WorkflowUtil.GetMatchedItems(workflows, 3, 2, SortOrder.NAME, ref nextPage, (uint)AppControl.CodePage.UTF_8));
        }

        [Fact]
        public void WorkflowDetail_GivesTheDeviceAGreyLongEdgeDuplexScanInItsTerms()
        {
            // A device asks for a push workflow's details (WorkflowServicePlugin, GetWorkflowDetail); the workflow's scan is the
            // app's grey (error diffusion), duplex flipped on the long edge, at the app's default A4.
            var scan = ScanJobParam.CreateBuilder().SetScanParam(ScanParam.CreateBuilder()
                .SetScanDocument(ScanDocument.CreateBuilder().SetDocumentSize(E.DocumentSize.A4).BuildPartial())
                .SetScanColorType(E.ScanColorType.COLORTYPE_GRAY).SetDuplex(E.Duplex.FLIP_ON_LONG_EDGE)
                .SetResolution(E.Resolution.CreateBuilder().SetXdpi(300).SetYdpi(300).BuildPartial()).BuildPartial()).BuildPartial();
            // The scan becomes the input job with id scan, and its parameters are serialized into
            // the job data.
            var workflow = NamedWorkflow("Receipts", "wf-1").ToBuilder()
                .AddInputJobs(SerializedJob.CreateBuilder().SetJobId("scan").SetJobData(scan.ToByteString()).BuildPartial()).BuildPartial();

            var parameter = WorkflowUtil.CreateWorkflowDetail(workflow, (uint)AppControl.CodePage.UTF_8).Parameter.ScanParameter;

            // The three values are compared as one tuple, so a failure shows all of them together.
            Assert.Equal((WorkflowCommand.Message.ScanColorType.Grayscale, WorkflowCommand.Message.Duplex.Duplex, WorkflowCommand.Message.DocumentSize.A4),
                (parameter.Color, parameter.Duplex, parameter.DocumentSize));
        }

        [Fact]
        public void ScanFileTypes_FollowTheDeviceAndTheScanKey()
        {
            var service = new ScanFileTypeService();
            // With no advanced functions, Excel is left out while PDF is still offered.
            var noExcel = ScanCapability.CreateBuilder().BuildPartial();
            Assert.DoesNotContain(UIFileType.Excel, service.GetScanFileTypeList(noExcel));
            Assert.Contains(UIFileType.Pdf, service.GetScanFileTypeList(noExcel));

            var withExcel = ScanCapability.CreateBuilder().AddAdvancedFunctions(ScanAdvancedFunction.ExcelConversion).BuildPartial();
            Assert.Contains(UIFileType.Excel, service.GetScanFileTypeList(withExcel));

            // The scan-key overload: an OCR key offers exactly Msword, Rtf and Text, in that
            // order.
            Assert.Equal(new[] { UIFileType.Msword, UIFileType.Rtf, UIFileType.Text }, service.GetScanFileTypeList(PushScanKeyType.OCR));
        }

        [Fact]
        public void CurrentDeviceSupplies_AreReadBackAsSaved_AndNothingBeforeTheFirstSave()
        {
            // The home screen compares the supplies it reads with the ones it saved last time (TopViewModel).
            // The file lives in the user's application data folder (DataStoreService); a copy already there is kept aside.
            var store = new SettingStoreToXMLService(new DataStoreService());
            // This is the path the store is expected to write; if the name differed, the aside
            // handling would miss the file.
            string file = Path.Combine(new DataStoreService().GetUserApplicationDataDirectory().Path, "CurrentDeviceSupplyStatus");
            string aside = file + ".test-aside";
            // Overwrite lets an aside copy that is already there be replaced.
            if (File.Exists(file)) File.Move(file, aside, true);
            try
            {
                // With no file yet, loading returns null rather than an empty list.
                Assert.Null(store.LoadCurrentDeviceSupplyStatus());

                var supplies = new List<DeviceStatus.SupplyStatus>
                {
                    new DeviceStatus.SupplyStatus { CurrentNum = "20", MaxNum = "100", SupplyModelNumber = "BK-1" },
                    new DeviceStatus.SupplyStatus { CurrentNum = "80", MaxNum = "100", SupplyModelNumber = "C-1" },
                };
                Assert.True(store.SaveCurrentDeviceSupplyStatus(supplies));

                var read = store.LoadCurrentDeviceSupplyStatus();
                // Each supply is read back with its model number and its current and maximum
                // counts, in the order saved.
                Assert.Equal(new[] { "BK-1:20/100", "C-1:80/100" }, read.Select(s => $"{s.SupplyModelNumber}:{s.CurrentNum}/{s.MaxNum}"));
            }
            finally
            {
                // The test's file is removed first, so moving the saved copy back cannot collide
                // with it.
                if (File.Exists(file)) File.Delete(file);
                if (File.Exists(aside)) File.Move(aside, file);
            }
        }
    }
}
