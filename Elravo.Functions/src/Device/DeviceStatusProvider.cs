using System;
using System.Collections.Generic; 
using System.Xml.Serialization;
using System.Threading;
using System.Threading.Tasks;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Common.Base;
using Elravo.Common.Util;
using Elravo.Functions.ADK;
using System.IO;
using Elravo.Common.DI;
using Elravo.Common.Descriptor.Device; 

namespace Elravo.Functions.Device
{
	/// <summary>
	/// Elravo Status Provider class
	/// </summary>
	public class DeviceStatusProvider : ErrorBase
    {
		public DeviceStatusProvider(
			DeviceInfoCapability deviceInfoCapability, 
			LangCodeID langCodeID, 
			int timeout = 0)
        {
	        this.WriteLog(LogOutput.Event.Start,
	                      "",
						LogOutput.ObjectContainer(
							deviceInfoCapability, 
							langCodeID, 
							timeout)).Wait();
			try
			{
				adkQuery = RDI.Resolve<IADKQuery>();
				adkQuery.SetDeviceInfo(deviceInfoCapability, langCodeID, timeout);
			}
			catch (Exception error)
			{
				// A failure to resolve or configure the ADK query is recorded, not thrown, so
				// construction always completes and adkQuery can stay null.
				this.SetLastErrorInfo(
					ElravoCoreException.ConvertToElravoCoreException(
						error, 
						FunctionCode.DeviceManagement));
				this.RenewCancellationToken();
				this.WriteLog(LogOutput.Event.Error,
							  this.GetLastErrorInfo()).Wait();
			}
        }

		/// <summary>
		/// Gets the function code of this provider.
		/// </summary>
		protected override FunctionCode FunctionCode
		{
			get { return FunctionCode.DeviceManagement; }
		}

		#region Public Method 

		/// <summary>
		/// Get device status 
		/// </summary>
		/// <param name="refresh">if set to <c>true</c> [refresh].</param>
		/// <returns></returns>
		public async Task<GetDeviceStatusResult> GetDeviceStatus(bool refresh = false)
		{
			GetDeviceStatusResult getDeviceStatusResult;
			try
			{
				await WriteLog(LogOutput.Event.Start, "", LogOutput.ObjectContainer(refresh));

				// Because of short-circuit evaluation, the lock is never taken while the ADK
				// reports a running query, so the busy exception thrown here leaves nothing to
				// release.
				if (adkQuery.IsQueryRunning() || 
				    queryLockObj.TryLock() == false)
				{
					throw new ElravoCoreException(ElravoCoreErrorCode.ElravoDeviceBusy);
				}

				var task = Task.Run(() =>
				{
					try
					{
						// A Cancel that lands after the lock is taken but before this point stops
						// the query before the ADK call starts.
						cts.Token.ThrowIfCancellationRequested();
						Task<QueryResult> queryResultTask = 
							adkQuery.GetDeviceStatus(waitFinishEvent, refresh);
						// The wait returns either when the ADK signals completion or when Cancel
						// sets the event. The token check after it tells the two cases apart.
						waitFinishEvent.Wait();
						cts.Token.ThrowIfCancellationRequested();
						// Result blocks until the ADK task completes. A fault in that task
						// surfaces here wrapped in an AggregateException.
						QueryResult queryResult = queryResultTask.Result;
						
						// The device's error code becomes the last error even when a result object
						// is returned.
						SetLastErrorInfo(queryResult.ErrorCode);
						var result = new GetDeviceStatusResult(new ElravoErrorInfo(queryResult.ErrorCode),
                                                               ParseXml<DeviceStatus>(queryResult.XML));

						WriteLog(LogOutput.Event.Complete, "", LogOutput.ObjectContainer(result)).Wait();
						return result;
    
					}
					catch (Exception)
					{
						throw;
					}
					finally
					{
						// This restores state for the next query: a fresh token, because a
						// cancelled one would abort the next query at its first check; a reset
						// event, so the next Wait blocks again; and a released lock. It is skipped
						// after disposal because these objects are already disposed.
						if (!disposed)
						{
							RenewCancellationToken();
							waitFinishEvent.Reset();
							queryLockObj.Release();
						}
					}
				});

				getDeviceStatusResult = await task;
			}
			catch (Exception error)
			{
				SetLastErrorInfo(ElravoCoreException.ConvertToElravoCoreException(
					error, 
					FunctionCode.DeviceManagement));
				WriteLog(LogOutput.Event.Error, GetLastErrorInfo()).Wait();
				// Any failure, including busy and cancelled, yields null instead of an exception.
				// Callers read the cause from the last error info.
				getDeviceStatusResult = null;
			}
			return getDeviceStatusResult;
		}
		/// <summary>
		/// Get firmware information 
		/// </summary>
		/// <param name="refresh">if set to <c>true</c> [refresh].</param>
		/// <returns></returns>
		public async Task<GetFirmwareInfoResult> GetFirmwareInformation(bool refresh = false)
		{
			GetFirmwareInfoResult getFirmwareInfoResult;
			try
			{
				await WriteLog(LogOutput.Event.Start, "", LogOutput.ObjectContainer(refresh));

				if (adkQuery.IsQueryRunning() || 
				    queryLockObj.TryLock() == false)
				{
					throw new ElravoCoreException(ElravoCoreErrorCode.ElravoDeviceBusy);
				}

				var task = Task.Run(() =>
				{
					try
					{
						cts.Token.ThrowIfCancellationRequested();
						Task<QueryResult> queryResultTask =
							adkQuery.GetFirmwareInformation(waitFinishEvent, refresh);
						waitFinishEvent.Wait();
						cts.Token.ThrowIfCancellationRequested();
						QueryResult queryResult = queryResultTask.Result;

						SetLastErrorInfo(queryResult.ErrorCode);
						var result = new GetFirmwareInfoResult(new ElravoErrorInfo(queryResult.ErrorCode),
						                                       ParseXml<Common.Device.FirmwareInfo>(queryResult.XML));
						
						WriteLog(LogOutput.Event.Complete, "", LogOutput.ObjectContainer(result)).Wait();
						return result;

					}
					catch (Exception)
					{
						throw;
					}
					finally
					{
						if (!disposed)
						{
							RenewCancellationToken();
							waitFinishEvent.Reset();
							queryLockObj.Release();
						}
					}
				});

				getFirmwareInfoResult = await task;
			}
			catch (Exception error)
			{
				SetLastErrorInfo(ElravoCoreException.ConvertToElravoCoreException(
					error, 
					FunctionCode.DeviceManagement));
				WriteLog(LogOutput.Event.Error, GetLastErrorInfo()).Wait();
				getFirmwareInfoResult = null;
			}
			return getFirmwareInfoResult;
		}

		/// <summary>
		/// Gets the query capabilities.
		/// </summary>
		/// <returns></returns>
		public async Task<GetQueryCapabilitiesResult> GetQueryCapabilities()
		{
			GetQueryCapabilitiesResult getQueryCapabilitiesResult;
			try
			{
				await WriteLog(LogOutput.Event.Start, "");

				if (adkQuery.IsQueryRunning() ||
				    queryLockObj.TryLock() == false)
				{
					throw new ElravoCoreException(ElravoCoreErrorCode.ElravoDeviceBusy);
				}

				var task = Task.Run(() =>
				{
					try
					{						
						cts.Token.ThrowIfCancellationRequested();
						Task<QueryCapabilitiesResult> queryResultTask = adkQuery.GetQueryCapabilities(waitFinishEvent);
						waitFinishEvent.Wait();
						cts.Token.ThrowIfCancellationRequested();
						QueryCapabilitiesResult queryResult = queryResultTask.Result;
						
						SetLastErrorInfo(queryResult.ErrorCode);
						WriteLog(LogOutput.Event.Complete, "", LogOutput.ObjectContainer(queryResult)).Wait();
						// LastErrorInfo was set from queryResult.ErrorCode just above, so the
						// result carries the device's code.
						return new GetQueryCapabilitiesResult(LastErrorInfo, queryResult.Capabilities);
					}
					catch
					{
						throw;
					}
					finally
					{
						if (!disposed)
						{
							RenewCancellationToken();
							waitFinishEvent.Reset();
							queryLockObj.Release();
						}
					}
				});

				getQueryCapabilitiesResult = await task;
			}
			catch (Exception error)
			{
				SetLastErrorInfo(ElravoCoreException.ConvertToElravoCoreException(
					error, 
					FunctionCode.DeviceManagement));
				WriteLog(LogOutput.Event.Error, GetLastErrorInfo()).Wait();
				getQueryCapabilitiesResult = null;
			}

			return getQueryCapabilitiesResult;
		}

		private void RenewCancellationToken()
		{
			// After disposal this does nothing, so a worker that finishes late does not create a
			// new source.
			if (disposed)
				return;

			if (cts != null)
				cts.Dispose();

			cts = new CancellationTokenSource();
		}

		/// <summary>
		/// Cancels the wait query process 
		/// </summary>
		/// <returns></returns>
		public bool Cancel()
		{
			this.WriteLog(LogOutput.Event.Start, "DeviceStatusProvider.Cancel Start", LogOutput.ObjectContainer(queryLockObj, waitFinishEvent)).Wait();
			// If the lock can be taken, no query is holding it, so it is released at once and
			// false is returned because there is nothing to cancel.
			if (queryLockObj.TryLock())
			{
				queryLockObj.Release();
				return false;
			}
			if (cts != null)
				cts.Cancel();

			// Setting the event releases the worker's Wait. Its token check then throws
			// OperationCanceledException, which the calling method records as error info before
			// returning null.
			waitFinishEvent.Set();
			this.WriteLog(LogOutput.Event.End, "DeviceStatusProvider.Cancel End", LogOutput.ObjectContainer(queryLockObj, waitFinishEvent)).Wait();
			return true;
		}
		#endregion
		#region Parse Result 
        private static T ParseXml<T>(string xml)
        {
			// A null XML string yields default(T), which is null for the reference types used
			// here, so the result holds a null payload next to its error code.
			T xmlTry = default(T);
			XmlSerializer serializer = new XmlSerializer(typeof(T));
			if (xml != null)
			{
				using (StringReader reader = new StringReader(xml))
				{
					xmlTry = (T)serializer.Deserialize(reader);
				}
			}
			return xmlTry;
        }
		#endregion
		#region IDisposable Support
		/// <summary>
		/// Releases unmanaged and - optionally - managed resources.
		/// </summary>
		/// <param name="disposing">
		/// <c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.
		/// </param>
		protected override void Dispose(bool disposing)
		{
			// Repeated calls return here, so each resource is disposed only once.
			if (disposed)
				return;
			
			if (disposing)
			{
				// Discards the managed resources.
				if (adkQuery != null)
					adkQuery.Dispose();

				if (cts != null)
					cts.Dispose();

				if (queryLockObj != null)
					queryLockObj.Dispose();

				if (waitFinishEvent != null)
					waitFinishEvent.Dispose();
			}
			disposed = true;
			base.Dispose(disposing);
		}
		#endregion

		#region Private Fields
		private IADKQuery adkQuery;
		private CancellationTokenSource cts = new CancellationTokenSource();
		/// <summary>
		/// With a count of one, only one query can hold it at a time.
		/// </summary>
		private TryLockSemaphore queryLockObj = new TryLockSemaphore(1);
		private ManualResetEventSlim waitFinishEvent = new ManualResetEventSlim(false);
		private bool disposed;
		#endregion

		private Task WriteLog(LogOutput.Event logEvent, string message, object[] objects = null)
		{
			return LogOutput.GetInstance().WriteAsync(logEvent, message, LogOutput.TypeDebug, null, objects);
		}

		private Task WriteLog(LogOutput.Event logEvent, ElravoErrorInfo errorInfo)
		{
			return LogOutput.GetInstance().WriteAsync(logEvent, string.Empty, LogOutput.TypeDebug, errorInfo);
		}
    }

	/// <summary>
	/// Get device status result 
	/// </summary>
	public class GetDeviceStatusResult
	{
		/// <summary>
		/// Gets the error information
		/// </summary>
		/// <value>
		/// The error information.
		/// </value>
		public ElravoErrorInfo ErrorInfo { get; private set; }

		/// <summary>
		/// Gets the device status
		/// </summary>
		/// <value>
		/// The device status.
		/// </value>
		public DeviceStatus DeviceStatus { get; private set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="GetDeviceStatusResult"/> class.
		/// </summary>
		/// <param name="errorInfo">The error information.</param>
		/// <param name="deviceStatus">The device status.</param>
        public GetDeviceStatusResult(ElravoErrorInfo errorInfo, DeviceStatus deviceStatus)
        {
			this.ErrorInfo = errorInfo;
			this.DeviceStatus = deviceStatus;
        }
	}

	/// <summary>
	/// Query capabilities result class 
	/// </summary>
	public class GetQueryCapabilitiesResult
	{
		/// <summary>
		/// Gets the error information
		/// </summary>
		/// <value>
		/// The error information.
		/// </value>
		public ElravoErrorInfo ErrorInfo { get; private set; }

		/// <summary>
		/// Gets the query capabilities
		/// </summary>
		/// <value>
		/// The query capabilities.
		/// </value>
		public List<QueryCapability> QueryCapabilities { get; private set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="GetQueryCapabilitiesResult"/> class.
		/// </summary>
		/// <param name="errorInfo">The error information.</param>
		/// <param name="queryCapabilities">The query capabilities.</param>
		public GetQueryCapabilitiesResult(ElravoErrorInfo errorInfo, List<QueryCapability> queryCapabilities)
		{
			this.ErrorInfo = errorInfo;
			if (queryCapabilities != null)
			{
				// This makes a shallow copy, so later changes to the caller's list do not alter
				// this result.
				this.QueryCapabilities = new List<QueryCapability>(queryCapabilities);
			}
			else
				this.QueryCapabilities = null;
		}
	}

	/// <summary>
	/// Firmware information result class
	/// </summary>
	public class GetFirmwareInfoResult
	{
		/// <summary>
		/// Gets the error information
		/// </summary>
		/// <value>
		/// The error information.
		/// </value>
		public ElravoErrorInfo ErrorInfo { get; private set; }

		/// <summary>
		/// Gets the firmware information
		/// </summary>
		/// <value>
		/// The firmware information.
		/// </value>
		public Common.Device.FirmwareInfo FirmwareInfo { get; private set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="GetFirmwareInfoResult"/> class.
		/// </summary>
		/// <param name="errorInfo">The error information.</param>
		/// <param name="firmwareInfo">The firmware information.</param>
		public GetFirmwareInfoResult(ElravoErrorInfo errorInfo, Common.Device.FirmwareInfo firmwareInfo)
        {
			this.ErrorInfo = errorInfo;
			this.FirmwareInfo = firmwareInfo;
        }
    }
}
