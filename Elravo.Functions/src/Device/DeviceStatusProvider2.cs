/*
 * Wraps a device query object resolved through RDI and exposes it as a set of queries: device
 * status, firmware, firmware update setup, fax memory, capabilities, secure function lock, total
 * pages, localization country and replace counts. Each of the nine query methods takes a one-slot
 * TryLockSemaphore without waiting, so only one query runs at a time and an overlapping call fails
 * at once with an ALREADYLOCKED error and a null result. The running query is given the token of a
 * shared CancellationTokenSource, which Cancel can trigger and which is replaced after every
 * query. XML replies are turned into typed objects by ParseXml, using the nested serializable
 * classes for fax memory and replace counts. Instances come only from the Create factory, which
 * reports constructor failure as an error value rather than an exception.
 */
using System;
using System.Net;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

using Elravo.Common;
using Elravo.Common.Device;
using Elravo.Common.DI;
using Elravo.Common.Base;
using Elravo.Common.Util;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Functions.ADK;
using Elravo.Libraries.Common.Device;

namespace Elravo.Functions.Device
{
    /// <summary>
    /// Builds on ErrorBase, whose last-error members (SetLastErrorInfo, GetLastErrorInfo,
    /// LastErrorInfo) record the outcome of every query, and whose Dispose is chained at the end of
    /// this class's Dispose.
    /// </summary>
    public class DeviceStatusProvider2 : ErrorBase
    {

        /// <summary>
        /// To serialize GetFaxMemoryInformation result
        /// </summary>
        #region [FaxMemoryInformation]

	[XmlRootAttribute("FaxMemoryInformation")]
	public class FaxMemoryInfo {

		/// <summary>
		/// FaxMemoryInfo is the type ParseXml fills for GetFaxMemoryInformation, read from a root
		/// element named FaxMemoryInformation; if a child element is missing from the reply, its
		/// property stays null, and ToString allows for that.
		/// </summary>
		[XmlElementAttribute("ReceivedMode")]
		public ReceivedModeClass ReceivedMode { get; set; }

		[XmlElementAttribute("FaxMemoryCount")]
		public FaxMemoryCountClass FaxMemoryCount { get; set; }

		/// <summary>
		/// Prints a header, then each child section indented by one tab, with the child's fields
		/// one tab further in. For example, a FaxMemoryCount with Current 3 gives
		/// "\tFaxMemoryCount:\n\t\tCurrent:3\n".
		/// </summary>
		public override string ToString(){
			StringBuilder ostr=new StringBuilder();
			ostr.Append("FaxMemoryInformation:\n");
			// A null child prints the bare word "null" with no newline, so the next section starts
			// on the same line.
			ostr.Append(ReceivedMode==null ? "null" : ReceivedMode.ToString(1));
			ostr.Append(FaxMemoryCount==null ? "null" : FaxMemoryCount.ToString(1));
			return ostr.ToString();
		}


		#region [ReceivedModeClass]

		/// <summary>
		/// Receive mode section of the fax memory reply: the mode in use plus the list of modes the
		/// device offers.
		/// </summary>
		public class ReceivedModeClass {

			/// <summary>
			/// Each XML name matches its member name. Element text outside these five values makes
			/// Deserialize throw, and the query method then returns null.
			/// </summary>
			public enum FaxReceiveModeEnum {
				[XmlEnumAttribute("Print")]
				Print,

				[XmlEnumAttribute("Storage")]
				Storage,

				[XmlEnumAttribute("StorageAndPrint")]
				StorageAndPrint,

				[XmlEnumAttribute("Cache")]
				Cache,

				[XmlEnumAttribute("CacheAndPrint")]
				CacheAndPrint,

			}


			/// <summary>
			/// Value-type property: if the element is absent, it stays at Print, the first member
			/// with value 0.
			/// </summary>
			[XmlElementAttribute("CurrentMode")]
			public FaxReceiveModeEnum CurrentMode { get; set; }

			/// <summary>
			/// Reads a wrapper element SupportModes holding one Mode element per entry; for
			/// example,
			/// &lt;SupportModes&gt;&lt;Mode&gt;Print&lt;/Mode&gt;&lt;Mode&gt;Cache&lt;/Mode&gt;&lt;/SupportModes&gt;
			/// yields a two-item list [Print, Cache].
			/// </summary>
			[XmlArrayAttribute("SupportModes"),XmlArrayItem(typeof(FaxReceiveModeEnum), ElementName = "Mode")]
			public List<FaxReceiveModeEnum> SupportModes { get; set; }


			/// <summary>
			/// Builds a prefix of prefixTabNum tabs, writes the section header at that depth, then
			/// adds one more tab for the field lines; zero or a negative count gives no
			/// indentation.
			/// </summary>
			public string ToString(int prefixTabNum){
				string prefix="";
				for(int i=0;i<prefixTabNum;i++){
					prefix+="\t";
				}

				StringBuilder ostr=new StringBuilder();
				ostr.Append(prefix + "ReceivedMode:\n");
				prefix+="\t";
				ostr.Append(prefix + "CurrentMode" + String.Format(":{0}\n", CurrentMode.ToString()));
				ostr.Append(prefix + "SupportModes" + String.Format(":{0}\n", SupportModes));
				return ostr.ToString();
			}
			/// <summary>
			/// The default depth is 0, so used on its own the header starts at column zero.
			/// </summary>
			public override string ToString(){
				return this.ToString(0);
			}

		}


                #endregion

		#region [FaxMemoryCountClass]

		/// <summary>
		/// Fax memory counters and their fill state; each int left out of the reply stays 0, and
		/// State stays Normal.
		/// </summary>
		public class FaxMemoryCountClass {

			/// <summary>
			/// Fill level of the fax memory. As with the receive modes, unrecognised text makes the
			/// whole parse fail.
			/// </summary>
			public enum FaxStateEnum {
				[XmlEnumAttribute("Normal")]
				Normal,

				[XmlEnumAttribute("NearFull")]
				NearFull,

				[XmlEnumAttribute("Full")]
				Full,

			}


			/// <summary>
			/// Plain int read from the Current element.
			/// </summary>
			[XmlElementAttribute("Current")]
			public int Current { get; set; }

			[XmlElementAttribute("New")]
			public int New { get; set; }

			[XmlElementAttribute("Max")]
			public int Max { get; set; }

			[XmlElementAttribute("State")]
			public FaxStateEnum State { get; set; }


			/// <summary>
			/// Same indentation scheme as ReceivedModeClass.ToString(int): a header at prefixTabNum
			/// tabs, then fields one tab deeper. At depth 1, Max 100 prints as "\t\tMax:100\n".
			/// </summary>
			public string ToString(int prefixTabNum){
				string prefix="";
				for(int i=0;i<prefixTabNum;i++){
					prefix+="\t";
				}

				StringBuilder ostr=new StringBuilder();
				ostr.Append(prefix + "FaxMemoryCount:\n");
				prefix+="\t";
			  ostr.Append(prefix + "Current" + String.Format(":{0}\n", Current));
				ostr.Append(prefix + "New" + String.Format(":{0}\n", New));
				ostr.Append(prefix + "Max" + String.Format(":{0}\n", Max));
				ostr.Append(prefix + "State" + String.Format(":{0}\n", State.ToString()));
				return ostr.ToString();
			}
			public override string ToString(){
				return this.ToString(0);
			}

		}


                #endregion
	}

        #endregion


        /// <summary>
        /// To serialize GetReplaceCountInformation result
        /// </summary>
        #region [ReplaceCountInformation]

	[XmlRootAttribute("ReplaceCountInformation")]
	public class ReplaceCountInfo {

		/// <summary>
		/// ReplaceCountInfo is filled by ParseXml in GetReplaceCountInformation from a root named
		/// ReplaceCountInformation. Each of the four ints stays 0 when its element is absent.
		/// </summary>
		[XmlElementAttribute("BlackInkTonnerReplaceCount")]
		public int BlackInkTonnerReplaceCount { get; set; }

		[XmlElementAttribute("CyanInkTonnerReplaceCount")]
		public int CyanInkTonnerReplaceCount { get; set; }

		[XmlElementAttribute("MagentaInkTonnerReplaceCount")]
		public int MagentaInkTonnerReplaceCount { get; set; }

		[XmlElementAttribute("YellowInkTonnerReplaceCount")]
		public int YellowInkTonnerReplaceCount { get; set; }

		/// <summary>
		/// One tab-indented line per colour after a header; Black 2 prints as
		/// "\tBlackInkTonnerReplaceCount:2\n".
		/// </summary>
		public override string ToString(){
			StringBuilder ostr=new StringBuilder();
			ostr.Append("ReplaceCountInformation:\n");
			ostr.AppendFormat("\t{0}:{1}\n", "BlackInkTonnerReplaceCount", BlackInkTonnerReplaceCount);
			ostr.AppendFormat("\t{0}:{1}\n", "CyanInkTonnerReplaceCount", CyanInkTonnerReplaceCount);
			ostr.AppendFormat("\t{0}:{1}\n", "MagentaInkTonnerReplaceCount", MagentaInkTonnerReplaceCount);
			ostr.AppendFormat("\t{0}:{1}\n", "YellowInkTonnerReplaceCount", YellowInkTonnerReplaceCount);
			return ostr.ToString();
		}

	}

        #endregion


	/// <summary>
	/// Result of GetFaxMemoryInformation, set only at construction. FaxMemoryInfo is null when the
	/// reply carried no XML, even if ErrorInfo is NORMAL.
	/// </summary>
	public class GetFaxMemoryInfoResult
	{
		public ElravoErrorInfo ErrorInfo { get; private set; }
		public FaxMemoryInfo FaxMemoryInfo { get; private set; }
		public GetFaxMemoryInfoResult(ElravoErrorInfo errorInfo, FaxMemoryInfo faxMemoryInfo)
		{
			this.ErrorInfo = errorInfo;
			this.FaxMemoryInfo = faxMemoryInfo;
		}
	}
	/// <summary>
	/// TotalPageInfo is the raw reply string, passed through without parsing; it is null when the
	/// query returned no XML.
	/// </summary>
	public class GetTotalPageInfoResult
	{
		public ElravoErrorInfo ErrorInfo { get; private set; }
		public string TotalPageInfo { get; private set; }
		public GetTotalPageInfoResult(ElravoErrorInfo errorInfo, string totalPageInfo)
		{
			this.ErrorInfo = errorInfo;
			this.TotalPageInfo = totalPageInfo;
		}
	}
	/// <summary>
	/// LocalizationCountry likewise holds the raw reply string unparsed.
	/// </summary>
	public class GetLocalizationCountryResult
	{
		public ElravoErrorInfo ErrorInfo { get; private set; }
		public string LocalizationCountry { get; private set; }
		public GetLocalizationCountryResult(ElravoErrorInfo errorInfo, string localizationCountry)
		{
			this.ErrorInfo = errorInfo;
			this.LocalizationCountry = localizationCountry;
		}
	}

	/// <summary>
	/// Pairs the device error code with the parsed replace counts; the counts are null when the
	/// reply had no XML.
	/// </summary>
	public class GetReplaceCountResult
	{
		public ElravoErrorInfo ErrorInfo { get; private set; }
		public ReplaceCountInfo ReplaceCountInfo { get; private set; }
		public GetReplaceCountResult(ElravoErrorInfo errorInfo, ReplaceCountInfo replaceCountInfo)
		{
			this.ErrorInfo = errorInfo;
			this.ReplaceCountInfo = replaceCountInfo;
		}
	}

        /// <summary>
        /// Identifies this component to the base class. The same code is also passed by hand to
        /// every ConvertToElravoCoreException call in this class.
        /// </summary>
        protected override FunctionCode FunctionCode { get { return FunctionCode.DEVICESTATUSPROVIDER; } }
        /// <summary>
        /// Resolved once in the constructor. Every query, and the DeviceUpdated subscriptions, go
        /// straight to this object; Dispose disposes it.
        /// </summary>
        private readonly IADKQuery2 adkQuery;
        /// <summary>
        /// Holds at most one query at a time. TryLock does not wait, and Cancel also uses it as a
        /// probe to tell whether a query is running.
        /// </summary>
        private readonly TryLockSemaphore queryLockObj = new TryLockSemaphore(1);
        /// <summary>
        /// Its token goes to the query in progress. It is not readonly because
        /// RenewCancellationToken swaps in a new source after each query, so a cancel only affects
        /// the call that was running.
        /// </summary>
        private CancellationTokenSource cts = new CancellationTokenSource();
        /// <summary>
        /// Set by Dispose. Once it is true, query finally blocks skip the token renewal and lock
        /// release, and RenewCancellationToken does nothing, because the source and lock are
        /// already disposed.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// Runs the private constructor inside Task.Run, so its blocking .Wait() and .Result calls
        /// stay off the caller's thread. Returns (error, provider): on success the error is NORMAL,
        /// and on any constructor exception the provider is null and the exception is converted to
        /// an ElravoErrorInfo and logged.
        /// </summary>
        public static async Task<Tuple<ElravoErrorInfo, DeviceStatusProvider2>> Create(
            DeviceInfoCapability deviceInfoCapability,
            CultureInfo cultureInfo,
            TimeSpan? timeSpan = null,
            bool useBrYNSvc = false)
        {
            DeviceStatusProvider2 provider = null;
            ElravoErrorInfo errorInfo = null;
            Tuple<ElravoErrorInfo, DeviceStatusProvider2> result = null;
            await LogOutput.LogWriteAsync(Elravo.Common.Log.LogOutput.Event.METHOD_ENTRY, "", Elravo.Common.Log.LogOutput.TypeMethodTrace, null, new object[] { deviceInfoCapability, cultureInfo, timeSpan }).ConfigureAwait(false);

            // The lambda writes provider, errorInfo and result through the closure, and they are
            // read only after this await completes.
            await Task.Run(async () =>
            {
                try
                {
                    provider = new DeviceStatusProvider2(deviceInfoCapability, cultureInfo, timeSpan, useBrYNSvc);
                    errorInfo = new ElravoErrorInfo(ElravoCoreErrorCode.NORMAL);
                }
                catch (Exception ex)
                {
                    provider = null;
                    errorInfo = new ElravoErrorInfo(
                        ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode.DEVICESTATUSPROVIDER));
                    await LogOutput.LogWriteAsync(Elravo.Common.Log.LogOutput.Event.ERROR, "", Elravo.Common.Log.LogOutput.TypeCritical, errorInfo).ConfigureAwait(false);
                }

                // Built on both paths, so the caller always gets a tuple and tells success from
                // failure by the error code.
                result = new Tuple<ElravoErrorInfo, DeviceStatusProvider2>(errorInfo, provider);
                await LogOutput.LogWriteAsync(Elravo.Common.Log.LogOutput.Event.METHOD_EXIT, "", Elravo.Common.Log.LogOutput.TypeMethodTrace, null, new object[] { result }).ConfigureAwait(false);
            }).ConfigureAwait(false);

            return result;
        }

        /// <summary>
        /// Blocks synchronously on SetDeviceInfo. A non-NORMAL code becomes an ElravoCoreException,
        /// which Create catches; an exception inside SetDeviceInfo arrives wrapped in an
        /// AggregateException by .Result.
        /// </summary>
        private DeviceStatusProvider2(DeviceInfoCapability deviceInfoCapability, CultureInfo cultureInfo, TimeSpan? timeSpan = null, bool useBrYNSvc = false)
        {
            LogOutput.LogWriteAsync(Elravo.Common.Log.LogOutput.Event.METHOD_ENTRY, "", Elravo.Common.Log.LogOutput.TypeMethodTrace, null, new object[] { deviceInfoCapability, cultureInfo, timeSpan }).Wait();
            adkQuery = RDI.Resolve<IADKQuery2>();

            // The initial token source is used here; later queries use the sources that
            // RenewCancellationToken installs.
            ElravoCoreErrorCode code = adkQuery.SetDeviceInfo(deviceInfoCapability, cultureInfo, cts.Token, timeSpan, useBrYNSvc).Result;
            if (code != ElravoCoreErrorCode.NORMAL)
            {
                throw new ElravoCoreException(code);
            }
            LogOutput.LogWriteAsync(Elravo.Common.Log.LogOutput.Event.METHOD_EXIT, "", Elravo.Common.Log.LogOutput.TypeMethodTrace, null, new object[] { this }).Wait();
        }
        /// <summary>
        /// Adding and removing handlers go straight to adkQuery, so subscribers are attached to the
        /// query object rather than stored in this class.
        /// </summary>
        public event EventHandler<DeviceUpdatedEventArgs> DeviceUpdated
        {
            add { if (adkQuery != null) { adkQuery.DeviceUpdated += value; } }
            remove { if (adkQuery != null) { adkQuery.DeviceUpdated -= value; } }
        }

        /// <summary>
        /// Shows the pattern every query here follows: take the lock, check the token, call
        /// adkQuery, record the device code as the last error and in the result, parse the XML, and
        /// in the finally renew the token and release the lock. A non-NORMAL device code still
        /// gives a non-null result; only an exception (busy lock, cancellation, query or parse
        /// failure) gives null.
        /// </summary>
        public async Task<GetDeviceStatusResult> GetDeviceStatus(bool refresh = false)
        {
            await LogOutput.LogWriteAsync(Elravo.Common.Log.LogOutput.Event.METHOD_ENTRY, "", Elravo.Common.Log.LogOutput.TypeMethodTrace, null, new object[] { refresh }).ConfigureAwait(false);
            GetDeviceStatusResult returned = null;
            try
            {
                // Fails at once, without waiting, if any query method on this instance is running;
                // the throw below is caught by this method's own catch.
                if (queryLockObj.TryLock())
                {
                    try
                    {
                        // Catches a Cancel that came after the lock was taken but before the query
                        // started; the resulting OperationCanceledException ends in a null result.
                        cts.Token.ThrowIfCancellationRequested();
                        Query2Result result = await adkQuery.GetDeviceStatus(refresh, cts.Token).ConfigureAwait(false);
                        SetLastErrorInfo(result.ErrorCode);
                        // If the XML is malformed, ParseXml throws, returned stays null, and the
                        // catch replaces the device code just recorded with the converted
                        // exception.
                        returned = new GetDeviceStatusResult(new ElravoErrorInfo(result.ErrorCode), ParseXml<DeviceStatus>(result.XML));
                    }
                    finally
                    {
                        // The token is renewed before the lock is released, so the next caller
                        // that takes the lock never picks up the old, possibly cancelled, source.
                        // Both steps are skipped after Dispose, because the source and lock are
                        // gone.
                        if (!disposed)
                        {
                            RenewCancellationToken(); // Call CancellationRemstSource Dispose() 
                            queryLockObj.Release();
                        }
                    }
                }
                else
                {
                    throw new ElravoCoreException(ElravoCoreErrorCode.ERR_DEVICESTATUSPROVIDER_QUERY2_ALREADYLOCKED);
                }
            }
            catch (Exception ex)
            {
                // Every failure is turned into a last-error entry and a critical log line, and the
                // caller receives null rather than an exception.
                SetLastErrorInfo(ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode.DEVICESTATUSPROVIDER));
                await LogOutput.LogWriteAsync(Elravo.Common.Log.LogOutput.Event.ERROR, "", Elravo.Common.Log.LogOutput.TypeCritical, GetLastErrorInfo()).ConfigureAwait(false);
                returned = null;
            }
            await LogOutput.LogWriteAsync(Elravo.Common.Log.LogOutput.Event.METHOD_EXIT, "", Elravo.Common.Log.LogOutput.TypeMethodTrace, null, new object[] { returned }).ConfigureAwait(false);
            return returned;
        }

        /// <summary>
        /// Same pattern as GetDeviceStatus, parsing into FirmwareInfo. CheckFirmwareVersionup calls
        /// it with refresh set to true when no firmware info is passed in.
        /// </summary>
        public async Task<GetFirmwareInfoResult> GetFirmwareInformation(bool refresh = false)
        {
            await LogOutput.LogWriteAsync(Elravo.Common.Log.LogOutput.Event.METHOD_ENTRY, "", Elravo.Common.Log.LogOutput.TypeMethodTrace, null, new object[] { refresh }).ConfigureAwait(false);
            GetFirmwareInfoResult returned = null;
            try
            {
                if (queryLockObj.TryLock())
                {
                    try
                    {
                        cts.Token.ThrowIfCancellationRequested();
                        Query2Result result = await adkQuery.GetFirmwareInformation(refresh, cts.Token).ConfigureAwait(false);
                        SetLastErrorInfo(result.ErrorCode);
                        returned = new GetFirmwareInfoResult(new ElravoErrorInfo(result.ErrorCode), ParseXml<FirmwareInfo>(result.XML));
                    }
                    finally
                    {
                        if (!disposed)
                        {
                            RenewCancellationToken(); // Call CancellationRemstSource Dispose() 
                            queryLockObj.Release();
                        }
                    }
                }
                else
                {
                    throw new ElravoCoreException(ElravoCoreErrorCode.ERR_DEVICESTATUSPROVIDER_QUERY2_ALREADYLOCKED);
                }
            }
            catch (Exception ex)
            {
                SetLastErrorInfo(ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode.DEVICESTATUSPROVIDER));
                await LogOutput.LogWriteAsync(Elravo.Common.Log.LogOutput.Event.ERROR, "", Elravo.Common.Log.LogOutput.TypeCritical, GetLastErrorInfo()).ConfigureAwait(false);
                returned = null;
            }
            await LogOutput.LogWriteAsync(Elravo.Common.Log.LogOutput.Event.METHOD_EXIT, "", Elravo.Common.Log.LogOutput.TypeMethodTrace, null, new object[] { returned }).ConfigureAwait(false);
            return returned;
        }

        /// <summary>
        /// Same locked pattern but with no refresh flag; the reply is parsed into
        /// FirmwareUpdateSetup.
        /// </summary>
        public async Task<GetFirmwareUpdateSetupResult> GetFirmwareUpdateSetup()
        {
            await LogOutput.LogWriteAsync(Elravo.Common.Log.LogOutput.Event.METHOD_ENTRY, "", Elravo.Common.Log.LogOutput.TypeMethodTrace).ConfigureAwait(false);
            GetFirmwareUpdateSetupResult returned = null;
            try
            {
                if (queryLockObj.TryLock())
                {
                    try
                    {
                        cts.Token.ThrowIfCancellationRequested();
                        Query2Result result = await adkQuery.GetFirmwareUpdateSetup(cts.Token).ConfigureAwait(false);
                        SetLastErrorInfo(result.ErrorCode);
                        returned = new GetFirmwareUpdateSetupResult(new ElravoErrorInfo(result.ErrorCode), ParseXml<FirmwareUpdateSetup>(result.XML));
                    }
                    finally
                    {
                        if (!disposed)
                        {
                            RenewCancellationToken(); // Call CancellationRemstSource Dispose() 
                            queryLockObj.Release();
                        }
                    }
                }
                else
                {
                    throw new ElravoCoreException(ElravoCoreErrorCode.ERR_DEVICESTATUSPROVIDER_QUERY2_ALREADYLOCKED);
                }
            }
            catch (Exception ex)
            {
                SetLastErrorInfo(ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode.DEVICESTATUSPROVIDER));
                await LogOutput.LogWriteAsync(Elravo.Common.Log.LogOutput.Event.ERROR, "", Elravo.Common.Log.LogOutput.TypeCritical, GetLastErrorInfo()).ConfigureAwait(false);
                returned = null;
            }
            await LogOutput.LogWriteAsync(Elravo.Common.Log.LogOutput.Event.METHOD_EXIT, "", Elravo.Common.Log.LogOutput.TypeMethodTrace, null, new object[] { returned }).ConfigureAwait(false);
            return returned;
        }

        /// <summary>
        /// Parses into the nested FaxMemoryInfo. An unknown mode or state string makes the parse
        /// throw, so the caller gets null and the cause is in the last error.
        /// </summary>
        public async Task<GetFaxMemoryInfoResult> GetFaxMemoryInformation(bool refresh = false)
        {
            await LogOutput.LogWriteAsync(Elravo.Common.Log.LogOutput.Event.METHOD_ENTRY, "", Elravo.Common.Log.LogOutput.TypeMethodTrace, null, new object[] { refresh }).ConfigureAwait(false);
            GetFaxMemoryInfoResult returned = null;
            try
            {
                if (queryLockObj.TryLock())
                {
                    try
                    {
                        cts.Token.ThrowIfCancellationRequested();
                        Query2Result result = await adkQuery.GetFaxMemoryInformation(refresh, cts.Token).ConfigureAwait(false);
                        SetLastErrorInfo(result.ErrorCode);
                        returned = new GetFaxMemoryInfoResult(new ElravoErrorInfo(result.ErrorCode), ParseXml<FaxMemoryInfo>(result.XML));
                    }
                    finally
                    {
                        if (!disposed)
                        {
                            RenewCancellationToken(); // Call CancellationRemstSource Dispose() 
                            queryLockObj.Release();
                        }
                    }
                }
                else
                {
                    throw new ElravoCoreException(ElravoCoreErrorCode.ERR_DEVICESTATUSPROVIDER_QUERY2_ALREADYLOCKED);
                }
            }
            catch (Exception ex)
            {
                SetLastErrorInfo(ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode.DEVICESTATUSPROVIDER));
                await LogOutput.LogWriteAsync(Elravo.Common.Log.LogOutput.Event.ERROR, "", Elravo.Common.Log.LogOutput.TypeCritical, GetLastErrorInfo()).ConfigureAwait(false);
                returned = null;
            }
            await LogOutput.LogWriteAsync(Elravo.Common.Log.LogOutput.Event.METHOD_EXIT, "", Elravo.Common.Log.LogOutput.TypeMethodTrace, null, new object[] { returned }).ConfigureAwait(false);
            return returned;
        }

        /// <summary>
        /// The only synchronous query: it blocks on each log write and gets the capabilities
        /// without XML. The result takes LastErrorInfo just after it is set from the reply code. It
        /// still takes the lock, so it fails while an async query is running.
        /// </summary>
        public GetQueryCapabilitiesResult GetQueryCapabilities()
        {
            LogOutput.LogWriteAsync(Elravo.Common.Log.LogOutput.Event.METHOD_ENTRY, "", Elravo.Common.Log.LogOutput.TypeMethodTrace).Wait();
            GetQueryCapabilitiesResult returned = null;
            try
            {
                if (queryLockObj.TryLock())
                {
                    try
                    {
                        cts.Token.ThrowIfCancellationRequested();
                        Query2CapabilitiesResult result = adkQuery.GetQueryCapabilities();
                        SetLastErrorInfo(result.ErrorCode);
                        returned = new GetQueryCapabilitiesResult(LastErrorInfo, result.Capabilities);
                    }
                    finally
                    {
                        if (!disposed)
                        {
                            RenewCancellationToken(); // Call CancellationRemstSource Dispose() 
                            queryLockObj.Release();
                        }
                    }
                }
                else
                {
                    throw new ElravoCoreException(ElravoCoreErrorCode.ERR_DEVICESTATUSPROVIDER_QUERY2_ALREADYLOCKED);
                }
            }
            catch (Exception ex)
            {
                SetLastErrorInfo(ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode.DEVICESTATUSPROVIDER));
                LogOutput.LogWriteAsync(Elravo.Common.Log.LogOutput.Event.ERROR, "", Elravo.Common.Log.LogOutput.TypeCritical, GetLastErrorInfo()).Wait();
                returned = null;
            }
            LogOutput.LogWriteAsync(Elravo.Common.Log.LogOutput.Event.METHOD_EXIT, "", Elravo.Common.Log.LogOutput.TypeMethodTrace, null, new object[] { returned }).Wait();
            return returned;
        }

        /// <summary>
        /// Same pattern as the other queries, parsing into SecureFunctionLockClass. The inner catch
        /// rethrows unchanged, so the outer catch handles errors exactly as in the other methods.
        /// </summary>
        public async Task<GetSecureFunctionLockInfoResult> GetSecureFunctionLockInformation(bool refresh = false)
        {
            await LogOutput.LogWriteAsync(Elravo.Common.Log.LogOutput.Event.METHOD_ENTRY, "", Elravo.Common.Log.LogOutput.TypeMethodTrace, null, new object[] { refresh }).ConfigureAwait(false);
            GetSecureFunctionLockInfoResult returned = null;
            try
            {
                if (queryLockObj.TryLock())
                {
                    try
                    {
                        try
                        {
                            cts.Token.ThrowIfCancellationRequested();
                            Query2Result result = await adkQuery.GetSecureFunctionLockInformation(refresh, cts.Token).ConfigureAwait(false);
                            SetLastErrorInfo(result.ErrorCode);
                            returned = new GetSecureFunctionLockInfoResult(new ElravoErrorInfo(result.ErrorCode), ParseXml<SecureFunctionLockClass>(result.XML));
                        }
                        catch (Exception ex)
                        {
                            throw;
                        }
                    }
                    finally
                    {
                        if (!disposed)
                        {
                            RenewCancellationToken(); // Call CancellationRemstSource Dispose() 
                            queryLockObj.Release();
                        }
                    }
                }
                else
                {
                    throw new ElravoCoreException(ElravoCoreErrorCode.ERR_DEVICESTATUSPROVIDER_QUERY2_ALREADYLOCKED);
                }
            }
            catch (Exception ex)
            {
                SetLastErrorInfo(ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode.DEVICESTATUSPROVIDER));
                await LogOutput.LogWriteAsync(Elravo.Common.Log.LogOutput.Event.ERROR, "", Elravo.Common.Log.LogOutput.TypeCritical, GetLastErrorInfo()).ConfigureAwait(false);
                returned = null;
            }
            await LogOutput.LogWriteAsync(Elravo.Common.Log.LogOutput.Event.METHOD_EXIT, "", Elravo.Common.Log.LogOutput.TypeMethodTrace, null, new object[] { returned }).ConfigureAwait(false);
            return returned;
        }

        /// <summary>
        /// Returns the reply text as-is in TotalPageInfo with no XML parsing, so malformed content
        /// does not fail here.
        /// </summary>
        public async Task<GetTotalPageInfoResult> GetTotalPageInformation()
        {
            await LogOutput.LogWriteAsync(Elravo.Common.Log.LogOutput.Event.METHOD_ENTRY, "", Elravo.Common.Log.LogOutput.TypeMethodTrace).ConfigureAwait(false);
            GetTotalPageInfoResult returned = null;
            try
            {
                if (queryLockObj.TryLock())
                {
                    try
                    {
                        cts.Token.ThrowIfCancellationRequested();
                        Query2Result result = await adkQuery.GetTotalPageInformation(cts.Token).ConfigureAwait(false);
                        SetLastErrorInfo(result.ErrorCode);
                        returned = new GetTotalPageInfoResult(new ElravoErrorInfo(result.ErrorCode), result.XML);
                    }
                    finally
                    {
                        if (!disposed)
                        {
                            RenewCancellationToken(); // Call CancellationRemstSource Dispose() 
                            queryLockObj.Release();
                        }
                    }
                }
                else
                {
                    throw new ElravoCoreException(ElravoCoreErrorCode.ERR_DEVICESTATUSPROVIDER_QUERY2_ALREADYLOCKED);
                }
            }
            catch (Exception ex)
            {
                SetLastErrorInfo(ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode.DEVICESTATUSPROVIDER));
                await LogOutput.LogWriteAsync(Elravo.Common.Log.LogOutput.Event.ERROR, "", Elravo.Common.Log.LogOutput.TypeCritical, GetLastErrorInfo()).ConfigureAwait(false);
                returned = null;
            }
            await LogOutput.LogWriteAsync(Elravo.Common.Log.LogOutput.Event.METHOD_EXIT, "", Elravo.Common.Log.LogOutput.TypeMethodTrace, null, new object[] { returned }).ConfigureAwait(false);
            return returned;
        }

        /// <summary>
        /// Get localization country information asynchronously
        /// </summary>
        /// <returns>GetLocalizationCountryResult</returns>
        public async Task<GetLocalizationCountryResult> GetLocalizationCountry()
        {
            // Like GetTotalPageInformation, it passes the raw reply through and never calls
            // ParseXml.
            await LogOutput.LogWriteAsync(Elravo.Common.Log.LogOutput.Event.METHOD_ENTRY, "", Elravo.Common.Log.LogOutput.TypeMethodTrace).ConfigureAwait(false);
            GetLocalizationCountryResult returned = null;
            try
            {
                if (queryLockObj.TryLock())
                {
                    try
                    {
                        cts.Token.ThrowIfCancellationRequested();
                        Query2Result result = await adkQuery.GetLocalizationCountry(cts.Token).ConfigureAwait(false);
                        SetLastErrorInfo(result.ErrorCode);
                        returned = new GetLocalizationCountryResult(new ElravoErrorInfo(result.ErrorCode), result.XML);
                    }
                    finally
                    {
                        if (!disposed)
                        {
                            RenewCancellationToken(); // Call CancellationRemstSource Dispose() 
                            queryLockObj.Release();
                        }
                    }
                }
                else
                {
                    throw new ElravoCoreException(ElravoCoreErrorCode.ERR_DEVICESTATUSPROVIDER_QUERY2_ALREADYLOCKED);
                }
            }
            catch (Exception ex)
            {
                SetLastErrorInfo(ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode.DEVICESTATUSPROVIDER));
                await LogOutput.LogWriteAsync(Elravo.Common.Log.LogOutput.Event.ERROR, "", Elravo.Common.Log.LogOutput.TypeCritical, GetLastErrorInfo()).ConfigureAwait(false);
                returned = null;
            }
            await LogOutput.LogWriteAsync(Elravo.Common.Log.LogOutput.Event.METHOD_EXIT, "", Elravo.Common.Log.LogOutput.TypeMethodTrace, null, new object[] { returned }).ConfigureAwait(false);
            return returned;
        }

        /// <summary>
        /// Gets the counts through adkQuery.GetReplaceCountAsync and parses them into the nested
        /// ReplaceCountInfo.
        /// </summary>
        public async Task<GetReplaceCountResult> GetReplaceCountInformation()
        {
            await LogOutput.LogWriteAsync(Elravo.Common.Log.LogOutput.Event.METHOD_ENTRY, "", Elravo.Common.Log.LogOutput.TypeMethodTrace).ConfigureAwait(false);
            GetReplaceCountResult returned = null;
            try
            {
                if (queryLockObj.TryLock())
                {
                    try
                    {
                        cts.Token.ThrowIfCancellationRequested();
                        Query2Result result = await adkQuery.GetReplaceCountAsync(cts.Token).ConfigureAwait(false); 
                        SetLastErrorInfo(result.ErrorCode);
                        returned = new GetReplaceCountResult(new ElravoErrorInfo(result.ErrorCode), ParseXml<ReplaceCountInfo>(result.XML));
                    }
                    finally
                    {
                        if (!disposed)
                        {
                            RenewCancellationToken(); // Call CancellationRemstSource Dispose() 
                            queryLockObj.Release();
                        }
                    }
                }
                else
                {
                    throw new ElravoCoreException(ElravoCoreErrorCode.ERR_DEVICESTATUSPROVIDER_QUERY2_ALREADYLOCKED);
                }
            }
            catch (Exception ex)
            {
                SetLastErrorInfo(ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode.DEVICESTATUSPROVIDER));
                await LogOutput.LogWriteAsync(Elravo.Common.Log.LogOutput.Event.ERROR, "", Elravo.Common.Log.LogOutput.TypeCritical, GetLastErrorInfo()).ConfigureAwait(false);
                returned = null;
            }
            await LogOutput.LogWriteAsync(Elravo.Common.Log.LogOutput.Event.METHOD_EXIT, "", Elravo.Common.Log.LogOutput.TypeMethodTrace, null, new object[] { returned }).ConfigureAwait(false);
            return returned;
        }

        /// <summary>
        /// Returns true only when it actually requests cancellation of a running query. A
        /// successful TryLock means nothing was running, so the lock is released at once and false
        /// is returned. For example, during GetDeviceStatus the probe fails, the source is
        /// cancelled and true is returned; a second Cancel sees IsCancellationRequested and returns
        /// false.
        /// </summary>
        public bool Cancel()
        {
            LogOutput.LogWriteAsync(Elravo.Common.Log.LogOutput.Event.METHOD_ENTRY, "", Elravo.Common.Log.LogOutput.TypeMethodTrace).Wait();
            bool returned = false;
            try
            {
                if (queryLockObj.TryLock())
                {
                    // call is not processing
                    queryLockObj.Release();
                    returned = false;
                }
                else if (!(cts is null) && !cts.IsCancellationRequested)
                {
                    try
                    {
                        // Can meet a disposed source if the running query's finally block renews
                        // the token between the check above and this call.
                        cts.Cancel();
                        returned = true;
                    }
                    catch (ObjectDisposedException ex)
                    {
                        // already disposed
                        returned = false;
                    }
                }
            }
            catch (Exception ex)
            {
                SetLastErrorInfo(ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode.DEVICESTATUSPROVIDER));
                LogOutput.LogWriteAsync(Elravo.Common.Log.LogOutput.Event.ERROR, "", Elravo.Common.Log.LogOutput.TypeCritical, GetLastErrorInfo()).Wait();
                returned = false;
            }
            LogOutput.LogWriteAsync(Elravo.Common.Log.LogOutput.Event.METHOD_EXIT, "", Elravo.Common.Log.LogOutput.TypeMethodTrace, null, new object[] { returned }).Wait();
            return returned;
        }
        /// <summary>
        /// Disposes the current source and installs a fresh, uncancelled one. After Dispose it
        /// returns early so no new source is created.
        /// </summary>
        private void RenewCancellationToken()
        {
            if (disposed) { return; }
            if (!(cts is null))
            {
                cts.Dispose();
            }
            cts = new CancellationTokenSource();
        }

        /// <summary>
        /// Returns default(T), which is null for the reply classes here, when xml is null, without
        /// parsing. Otherwise it deserializes with DTDs ignored and lets any XmlSerializer
        /// exception reach the caller, where each query method turns it into a null result.
        /// </summary>
        public static T ParseXml<T>(string xml)
        {
            T returned = default(T);
            var serializer = new XmlSerializer(typeof(T));
            if (xml != null)
            {
                using (TextReader reader = new StringReader(xml))
                using (XmlReader xmlReader = XmlReader.Create(reader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore }))
                {
                    returned = (T)serializer.Deserialize(xmlReader);
                }
            }
            return returned;
        }

        /// <summary>
        /// Runs only once because of the disposed flag. Cleanup exceptions are logged, not thrown,
        /// and disposed is still set and base.Dispose still runs after a failed cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposed)
            { // already disposed
                return;
            }

            if (disposing)
            {
                try
                {
                    if (!(this.adkQuery is null))
                    {
                        // Cancels before disposing adkQuery, so a query awaiting that object sees
                        // cancellation.
                        cts.Cancel();
                        this.adkQuery.Dispose();
                    }
                    if (!(cts is null))
                    {
                        cts.Dispose();
                    }
                    if (!(this.queryLockObj is null))
                    {
                        queryLockObj.Dispose();
                    }
                }
                catch (Exception ex)
                {
                    LogOutput.LogWriteAsync(Elravo.Common.Log.LogOutput.Event.ERROR,
                   "Got exception in Dispose method " + ex.ToString(), Elravo.Common.Log.LogOutput.TypeCritical).ConfigureAwait(false);
                }
            }
            // Set whether or not disposing is true, so a later Dispose call returns at the guard
            // above.
            disposed = true;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Resolves firmware info, fetching fresh data when none is given, and asks an IUpdateCheck
        /// for available updates. Returns null when the fetch fails, returns a non-NORMAL code, or
        /// no IUpdateCheck is registered.
        /// </summary>
        public async Task<List<FirmwareVersionUpdateInfo>> CheckFirmwareVersionup(IWebProxy proxy = null, bool inspectMode = false,
            FirmwareInfo firmwareinfo = null)
        {
            await LogOutput.LogWriteAsync(Elravo.Common.Log.LogOutput.Event.METHOD_ENTRY,
                            $"In CheckFirmwareVersionup", Elravo.Common.Log.LogOutput.TypeMethodTrace, null, new object[] { firmwareinfo }).ConfigureAwait(false);
            if (firmwareinfo is null)
            {
                GetFirmwareInfoResult infores = await GetFirmwareInformation(true).ConfigureAwait(false);
                // infores is null when GetFirmwareInformation caught an exception, for example
                // because another query held the lock; a non-NORMAL device code is rejected as
                // well.
                if (!(infores is null) && infores.ErrorInfo.ElravoCoreErrorCode == ElravoCoreErrorCode.NORMAL)
                {
                    firmwareinfo = infores.FirmwareInfo;
                }
                else
                {
                    await LogOutput.LogWriteAsync(Elravo.Common.Log.LogOutput.Event.TRACE,
                                    "Suitable FirmwareInfo is not there.", Elravo.Common.Log.LogOutput.TypeDebug, null, new object[] { infores, firmwareinfo }).ConfigureAwait(false);
                    return null;
                }
            }
            IUpdateCheck updCheck;
            // Update checking is optional: with no registration, the method returns null instead
            // of throwing.
            if (RDI.IsRegistered<IUpdateCheck>())
            {
                updCheck = RDI.Resolve<IUpdateCheck>();
            }
            else
            {
                return null;
            }
            // This local source hides the field, so Cancel() has no effect on the update check;
            // its token is never cancelled in this method.
            using (var cts = new CancellationTokenSource())
            {
                return await updCheck.CheckFirmwareUpdate(
                        new List<FirmwareInfo>() {
                    firmwareinfo
                        }, inspectMode, proxy, cts.Token).ConfigureAwait(false);
            }
        }


    }
}
