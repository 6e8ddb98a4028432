/*
 * Reads a printer's print capabilities over SNMP and exposes them as properties. A caller
 * constructs PrintMibGetter with the printer's IP address, calls ExecuteGetMib, and reads the
 * properties only if the returned MIBGetResult is Success. ExecuteGetMib sends one batched query
 * for the seventeen OID query objects held in fields. It then copies each evaluated value into its
 * property, putting defaults in place of null values. A second query runs only for landscape paper
 * names, and only when the reported count is positive. Most unevaluated values end the run with
 * FailureInConnection, other exceptions end it with FailureInException, and both store the
 * exception in OccuredException.
 */
using Norvirex.Common.Device;
using Norvirex.Common.DeviceControl;
using static Norvirex.Common.DeviceControl.BrOID;
using Norvirex.Connection.Network;
using System;
using System.Collections.Generic;

namespace Norvirex.AppDevKit.Print
{
    /// <summary>
    /// Only ExecuteGetMib fills in the properties, so before a call they hold their defaults. A
    /// failed call keeps every value it assigned before the failure and leaves the remaining
    /// properties unchanged.
    /// </summary>
    public class PrintMibGetter
    {
        /// <summary>
        /// The address handed to BrNetworkSnmpClient.Connect; it is set once in the constructor and
        /// also appears in the connection failure message.
        /// </summary>
        private readonly string ipAddress;

        /// <summary>
        /// Media names reported by the printer. When the printer returns no value, ExecuteGetMib
        /// uses a fixed list of sixteen names instead.
        /// </summary>
        public virtual List<string> PrintPapersSupport { get; private set; }

        /// <summary>
        /// 給紙トレイサポート
        /// </summary>
        public virtual List<BrPaperFeedingTray> PrintPaperFeedingTraysSupport { get; private set; }

        /// <summary>
        /// 排紙トレイサポート
        /// </summary>
        public virtual List<BrPaperEjectionTray> PrintPaperEjectionTraySupport { get; private set; }

        /// <summary>
        /// Duplex印字サポート
        /// </summary>
        public virtual bool PrintDuplexSupport { get; private set; }

        /// <summary>
        /// カラー印字
        /// </summary>
        public virtual bool PrintColorSupport { get; set; }

        /// <summary>
        /// Br-Script印字
        /// </summary>
        public virtual bool PrintBrScriptSupport { get; private set; }

        /// <summary>
        /// Set from _oidPrintBrCommonPDLSupport; a null reply is stored as false.
        /// </summary>
        public virtual bool PrintBrCommonPDLSupport { get; private set; }

        /// <summary>
        /// BrCommonPDLAutoRotate対応
        /// </summary>
        public virtual bool PrintBrCommonPDLAutoRotate { get; private set; }

        /// <summary>
        /// HBP印字
        /// </summary>
        public virtual bool PrintHBPSupport { get; private set; }

        /// <summary>
        /// コピー印刷
        /// </summary>
        public virtual bool PrintCopyPrintSupport { get; private set; }

        /// <summary>
        /// Taken from GetBRJPCInfo of the print info query and stored exactly as returned, with no
        /// null fallback.
        /// </summary>
        public virtual OID_PrintIPrintInfo.BRJPCInfo PrintBRJPCInfo { get; private set; }

        /// <summary>
        /// ラベル印刷
        /// </summary>
        public virtual bool PrintLabelPrintSupport { get; private set; }

        /// <summary>
        /// Label formats from GetFormat; an empty list replaces a null result, so after a
        /// successful run this is never null.
        /// </summary>
        public virtual List<BrLabelFormat> PrintLabelPrintFormat { get; private set; }

        /// <summary>
        /// Set from the firmware sub-version query; a null reply becomes an empty string.
        /// </summary>
        public virtual string FirmwareRomSubVersion { get; private set; }

        /// <summary>
        /// Assigned only when the landscape paper count is greater than zero. With a null, zero or
        /// negative count it keeps its previous value, which is null before any run has assigned
        /// it.
        /// </summary>
        public virtual List<BrMediaSize> SupportedLandscapePapers { get; private set; }

        /// <summary>
        /// Set from the page rotate suppress query; a null reply is stored as false.
        /// </summary>
        public virtual bool PrinterPageRotateCommandSuppress { get; private set; }

        /// <summary>
        /// Unlike the other values, a missing reply here does not fail the run. An unevaluated
        /// query leaves the previous value in place, while a null value or a failing read yields
        /// BR_PRT_SUPPLY_UNKNOWN.
        /// </summary>
        public virtual FenveNiaerSupplyType SupplyType { get; private set; }

        /// <summary>
        /// Holds the exception that ended a failed ExecuteGetMib. It is set to null only in the
        /// constructor, so a later successful call leaves an earlier exception in place.
        /// </summary>
        public virtual Exception OccuredException { get; private set; }

        /// <summary>
        /// Outcome of ExecuteGetMib; the two failure values separate a failed connection or
        /// unevaluated query from any other exception.
        /// </summary>
        public enum MIBGetResult
        {
            /// <summary>
            /// Every required query was evaluated and its property was assigned.
            /// </summary>
            Success,
            /// <summary>
            /// Connect returned false or a required query was not evaluated; OccuredException then
            /// holds a FailureInConnectionException.
            /// </summary>
            FailureInConnection,
            /// <summary>
            /// Some other exception was thrown during the run; it is kept in OccuredException.
            /// </summary>
            FailureInException
        }

        #region OID
        /// <summary>
        /// These query objects live for the whole instance and are reused on every call:
        /// ExecuteGetMib evaluates them together and then reads their IsEvaluated state and their
        /// values.
        /// </summary>
        private readonly OID_PrintPapersSupport _oidPrintPapersSupport = new OID_PrintPapersSupport();
        private readonly OID_PrintPaperFeedingTraysSupport _oidPrintPaperFeedingTraysSupport = new OID_PrintPaperFeedingTraysSupport();
        private readonly OID_PrintPaperEjectionTray _oidPrintPaperEjectionTraySupport = new OID_PrintPaperEjectionTray();
        private readonly OID_PrintDuplex _oidPrintDuplexSupport = new OID_PrintDuplex();
        private readonly OID_PrintColor _oidPrintColorSupport = new OID_PrintColor();
        private readonly OID_PrintPSSupport _oidPrintPsSupport = new OID_PrintPSSupport();
        private readonly OID_PrintBrCommonPDLSupport _oidPrintBrCommonPDLSupport = new OID_PrintBrCommonPDLSupport();
        private readonly OID_PrintBrCommonPDLAutoRotate _oidPrintBrCommonPDLAutoRotate = new OID_PrintBrCommonPDLAutoRotate();
        private readonly OID_PrintHBPSupport _oidPrintHBPSupport = new OID_PrintHBPSupport();
        private readonly OID_PrintCopyPrintSupport _oidPrintCopyPrintSupport = new OID_PrintCopyPrintSupport();
        private readonly OID_PrintIPrintInfo _oidPrintIPrintInfo = new OID_PrintIPrintInfo();
        private readonly OID_PrintLabelPrintSupport _oidPrintLabelPrintSupport = new OID_PrintLabelPrintSupport();
        private readonly OID_PrintLabelPrintFormat _oidPrintLabelPrintFormat = new OID_PrintLabelPrintFormat();
        private readonly OID_FirmwareRomSubVersion _oidFirmwareRomSubVersion = new OID_FirmwareRomSubVersion();
        private readonly OID_CapablityLandscapePaperCount _oidLandscapePaperCount = new OID_CapablityLandscapePaperCount();
        private readonly OID_PrinterPageRotateCommandSuppress _oidPageRotateCommandSuppress = new OID_PrinterPageRotateCommandSuppress();
        private readonly OID_BrInfoSupplyType _oidBrInfoSupplyType = new OID_BrInfoSupplyType();

        #endregion OID

        /// <summary>
        /// Base timeout: the first batch uses ten times this value (10000), and the landscape name
        /// query uses it unchanged.
        /// </summary>
        private static readonly int TIMEOUT = 1000;
        /// <summary>
        /// Passed to the landscape name query only; the first batch passes 10 in the same argument
        /// position.
        /// </summary>
        private static readonly int TRYCOUNT = 3;

        /// <summary>
        /// Private marker type that lets ExecuteGetMib map its own failures to
        /// MIBGetResult.FailureInConnection and every other exception to FailureInException.
        /// </summary>
        class FailureInConnectionException : Exception
        {
            public FailureInConnectionException(String msg) : base(msg) { }
        }

        public PrintMibGetter(string ipAddress)
        {
            this.ipAddress = ipAddress;
            this.OccuredException = null;
        }

        /// <summary>
        /// Runs the whole query synchronously and catches every exception, so it always returns a
        /// result; the caller reads the outcome from the returned value and OccuredException.
        /// </summary>
        public virtual MIBGetResult ExecuteGetMib()
        {
            try
            {
                // The using block disposes the SNMP client on every path, including the throws
                // inside it, before the outer catch blocks run.
                using (var snmp = new BrNetworkSnmpClient())
                {
                    if (snmp.Connect(this.ipAddress))
                    {
                        // All capability queries go into one list so they are sent in a single
                        // EvaluateOIDs call. The landscape name query is not in this list because
                        // its size depends on a count returned by this batch.
                        var captionOIDs = new List<MIBQueryObject>()
                                               {
                                                   this._oidPrintPapersSupport,
                                                   this._oidPrintPaperFeedingTraysSupport,
                                                   this._oidPrintPaperEjectionTraySupport,
                                                   this._oidPrintDuplexSupport,
                                                   this._oidPrintColorSupport,
                                                   this._oidPrintPsSupport,
                                                   this._oidPrintBrCommonPDLSupport,
                                                   this._oidPrintBrCommonPDLAutoRotate,
                                                   this._oidPrintHBPSupport,
                                                   this._oidPrintCopyPrintSupport,
                                                   this._oidPrintIPrintInfo,
                                                   this._oidPrintLabelPrintSupport,
                                                   this._oidPrintLabelPrintFormat,
                                                   this._oidFirmwareRomSubVersion,
                                                   this._oidLandscapePaperCount,
                                                   this._oidPageRotateCommandSuppress,
                                                   this._oidBrInfoSupplyType
                                               };
                        var oid = new BrOID(snmp);
                        // The batch gets a 10000 ms timeout (1000 × 10) and 10 as its count
                        // argument, both larger than the follow-up query's 1000 and 3.
                        oid.EvaluateOIDs(captionOIDs, TIMEOUT * 10, 10);

                        // Each value is checked in a fixed order, and the first unevaluated one
                        // throws, so properties later in the sequence are not assigned on that
                        // run.
                        if (this._oidPrintPaperFeedingTraysSupport.IsEvaluated())
                        {
                            var feedingTrays = this._oidPrintPaperFeedingTraysSupport.GetValue();
                            // A printer that returns no tray list is treated as having only the
                            // main tray.
                            if (feedingTrays == null)
                            {
                                feedingTrays = new List<BrPaperFeedingTray>();
                                feedingTrays.Add(BrPaperFeedingTray.BRFEEDTRAY_MAINTRAY);
                            }
                            this.PrintPaperFeedingTraysSupport = feedingTrays;
                        }
                        else
                        {
                            throw new FailureInConnectionException("Cannot get MIB 'PrintPaperFeedingTraysSupport'");
                        }

                        if (this._oidPrintPaperEjectionTraySupport.IsEvaluated())
                        {
                            // Null becomes an empty list so callers can iterate without a null
                            // check.
                            this.PrintPaperEjectionTraySupport = this._oidPrintPaperEjectionTraySupport.GetValue() ??
                                                                 new List<BrPaperEjectionTray>();
                        }
                        else
                        {
                            throw new FailureInConnectionException("Cannot get MIB 'PrintPaperEjectionTraySupport'");
                        }

                        if (this._oidPrintBrCommonPDLSupport.IsEvaluated())
                        {
                            this.PrintBrCommonPDLSupport = this._oidPrintBrCommonPDLSupport.GetValue() ?? false;
                        }
                        else
                        {
                            throw new FailureInConnectionException("Cannot get MIB 'PrintBrCommonPDLSupport'");
                        }

                        if (this._oidPrintBrCommonPDLAutoRotate.IsEvaluated())
                        {
                            this.PrintBrCommonPDLAutoRotate = this._oidPrintBrCommonPDLAutoRotate.GetValue() ?? false;
                        }
                        else
                        {
                            throw new FailureInConnectionException("Cannot get MIB 'PrintBrCommonPDLAutoRotate'");
                        }

                        if (this._oidPrintCopyPrintSupport.IsEvaluated())
                        {
                            this.PrintCopyPrintSupport = this._oidPrintCopyPrintSupport.GetValue() ?? false;
                        }
                        else
                        {
                            throw new FailureInConnectionException("Cannot get MIB 'PrintCopyPrintSupport'");
                        }

                        if (this._oidPrintHBPSupport.IsEvaluated())
                        {
                            this.PrintHBPSupport = this._oidPrintHBPSupport.GetValue() ?? false;
                        }
                        else
                        {
                            throw new FailureInConnectionException("Cannot get MIB 'PrintHBPSupport'");
                        }

                        if (this._oidPrintPapersSupport.IsEvaluated())
                        {
                            var spp = this._oidPrintPapersSupport.GetValue();
                            // With no reply value, a fixed set of sixteen media names is assumed
                            // in place of the printer's own list.
                            if (spp == null)
                            {
                                spp = new List<string>();
                                spp.Add("iso_a4_210x297mm");
                                spp.Add("iso_a5_148x210mm");
                                spp.Add("iso_a6_105x148mm");
                                spp.Add("iso_b5_176x250mm");
                                spp.Add("iso_b6_125x176mm");
                                spp.Add("jis_b5_182x257mm");
                                spp.Add("iso_c5_162x229mm");
                                spp.Add("iso_dl_110x220mm");
                                spp.Add("na_letter_8.5x11in");
                                spp.Add("na_legal_8.5x14in");
                                spp.Add("na_executive_7.25x10.5in");
                                spp.Add("na_5x7_5x7in");
                                spp.Add("na_index-4x6_4x6in");
                                spp.Add("na_foolscap_8.5x13in");
                                spp.Add("na_monarch_3.875x7.5in");
                                spp.Add("om_folio_210x330mm");
                            }
                            this.PrintPapersSupport = spp;
                        }
                        else
                        {
                            throw new FailureInConnectionException("Cannot get MIB 'PrintPapersSupport'");
                        }

                        if (this._oidPrintColorSupport.IsEvaluated())
                        {
                            this.PrintColorSupport = this._oidPrintColorSupport.GetValue() ?? false;
                        }
                        else
                        {
                            throw new FailureInConnectionException("Cannot get MIB 'PrintColorSupport'");
                        }

                        if (this._oidPrintPsSupport.IsEvaluated())
                        {
                            // The PS support query feeds PrintBrScriptSupport, and its failure
                            // message uses that property name.
                            this.PrintBrScriptSupport = this._oidPrintPsSupport.GetValue() ?? false;
                        }
                        else
                        {
                            throw new FailureInConnectionException("Cannot get MIB 'PrintBrScriptSupport'");
                        }

                        if (this._oidPrintDuplexSupport.IsEvaluated())
                        {
                            this.PrintDuplexSupport = this._oidPrintDuplexSupport.GetValue() ?? false;
                        }
                        else
                        {
                            throw new FailureInConnectionException("Cannot get MIB 'PrintDuplexSupport'");
                        }

                        if (this._oidPrintIPrintInfo.IsEvaluated())
                        {
                            this.PrintBRJPCInfo = this._oidPrintIPrintInfo.GetBRJPCInfo();
                        }
                        else
                        {
                            throw new FailureInConnectionException("Cannot get MIB 'PrintIPrintInfo'");
                        }

                        if (this._oidPrintCopyPrintSupport.IsEvaluated())
                        {
                            this.PrintCopyPrintSupport = this._oidPrintCopyPrintSupport.GetValue() ?? false;
                        }
                        else
                        {
                            throw new FailureInConnectionException("Cannot get MIB 'PrintCopyPrintSupport'");
                        }

                        if (this._oidPrintLabelPrintSupport.IsEvaluated())
                        {
                            // Label support comes from GetIsSupport rather than GetValue, so no
                            // null fallback is applied here.
                            this.PrintLabelPrintSupport = this._oidPrintLabelPrintSupport.GetIsSupport();
                        }
                        else
                        {
                            throw new FailureInConnectionException("Cannot get MIB 'PrintLabelPrintSupport'");
                        }

                        if (this._oidPrintLabelPrintFormat.IsEvaluated())
                        {
                            this.PrintLabelPrintFormat = this._oidPrintLabelPrintFormat.GetFormat() ??
                                                         new List<BrLabelFormat>();
                        }
                        else
                        {
                            throw new FailureInConnectionException("Cannot get MIB 'PrintLabelPrintFormat'");
                        }

                        if (this._oidFirmwareRomSubVersion.IsEvaluated())
                        {
                            this.FirmwareRomSubVersion = this._oidFirmwareRomSubVersion.GetValue() ?? "";
                        }
                        else
                        {
                            throw new FailureInConnectionException("Cannot get MIB 'FirmwareRomSubVersion'");
                        }

                        if (this._oidLandscapePaperCount.IsEvaluated())
                        {
                            var landscapePaperCount = this._oidLandscapePaperCount.GetValue();
                            // A null, zero or negative count skips the second query and leaves
                            // SupportedLandscapePapers unassigned. A count of 3, for example, is
                            // passed as 3 to OID_CapablityLandscapePaperName.
                            if (landscapePaperCount != null && landscapePaperCount > 0)
                            {
                                OID_CapablityLandscapePaperName oidCapablityLandscapePaperName =
                                    new OID_CapablityLandscapePaperName((int)landscapePaperCount);
                                var commonInfo = new List<MIBQueryObject>()
                                                       {
                                                           oidCapablityLandscapePaperName
                                                       };
                                // Sent as a separate request on the same connected client, using
                                // the base timeout and TRYCOUNT.
                                oid.EvaluateOIDs(commonInfo, TIMEOUT, TRYCOUNT);

                                if (oidCapablityLandscapePaperName.IsEvaluated())
                                {
                                    this.SupportedLandscapePapers = oidCapablityLandscapePaperName.GetMediaSizes();
                                }
                                else
                                {
                                    throw new FailureInConnectionException("Cannot get MIB 'LandscapePaperIndex'");
                                }
                            }
                        }
                        else
                        {
                            throw new FailureInConnectionException("Cannot get MIB 'LandscapePaperCount'");
                        }

                        if (this._oidPageRotateCommandSuppress.IsEvaluated())
                        {
                            this.PrinterPageRotateCommandSuppress = this._oidPageRotateCommandSuppress.GetValue() ?? false;
                        }
                        else
                        {
                            throw new FailureInConnectionException("Cannot get MIB 'PrinterPageRotateCommandSuppress'");
                        }

                        // There is no else branch: an unevaluated supply type query leaves
                        // SupplyType as it was and does not fail the run.
                        if (this._oidBrInfoSupplyType.IsEvaluated())
                        {
                            try
                            {
                                // Any exception from GetValue or from the enum cast below falls to
                                // the catch and yields UNKNOWN instead of ending the run.
                                var supplyType = this._oidBrInfoSupplyType.GetValue();
                                if (supplyType != null)
                                {
                                    this.SupplyType = (FenveNiaerSupplyType)supplyType;
                                }
                                else
                                {
                                    this.SupplyType = FenveNiaerSupplyType.BR_PRT_SUPPLY_UNKNOWN;
                                }
                            }
                            catch
                            {
                                this.SupplyType = FenveNiaerSupplyType.BR_PRT_SUPPLY_UNKNOWN;
                            }
                        }

                    }
                    else
                    {
                        // A failed connection is reported through the same exception type as a
                        // missing value, so callers see FailureInConnection in both cases.
                        throw new FailureInConnectionException("Cannot connect to " + this.ipAddress);
                    }
                }
            }
            catch (FailureInConnectionException e)
            {
                // Stored so the caller can inspect the cause after the result is returned.
                this.OccuredException = e;
                return MIBGetResult.FailureInConnection;
            }
            catch (Exception e)
            {
                this.OccuredException = e;
                return MIBGetResult.FailureInException;
            }

            // Reached only when nothing was thrown, which includes a run where the supply type
            // query was not evaluated.
            return MIBGetResult.Success;
        }
    }
}
