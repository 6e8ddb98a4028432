/*
 * Adapts the scan service to a native SDK wrapper by choosing a scanner name from the wrapper's
 * enumeration that matches the device model and connection type, caching its capabilities, and
 * running scans on a background task. GetScanCapabilities must succeed before CheckDocumentExist
 * or Start, because both throw while the cached capabilities are null. Start permits one call at a
 * time through MarkTask. Abort cancels both the native scan and the token that Start's wait
 * observes. Throughout, ScanState.Unknown from the wrapper means success.
 */
using Norvirex.AppDevKit.Common;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;

namespace Norvirex.AppDevKit.Scan
{
  internal class SDKDLLWrapperScanService : ScanService
  {
    /// <summary>
    /// Filled by the first successful capability query. Null means not loaded, and
    /// CheckDocumentExist and Start then throw.
    /// </summary>
    private ScanCapabilities _capabilities;
    /// <summary>
    /// Exists only while a Start call's task runs, so Abort can cancel the wait. It is null
    /// otherwise.
    /// </summary>
    private CancellationTokenSource _cancelToken;

    internal SDKDLLWrapperScanService(DeviceInfo info) : base( info )
    {
    }

    #region Implementation of ScanService

    public override ScanServiceResult GetScanCapabilities(out ScanCapabilities capabilities)
    {
      if (!_deviceInfo.SupportedFunctions.Contains( SupportFunction.Scan ))
      {
        capabilities = null;
        return new ScanServiceResult {
          State = ScanState.ErrorConnectionFailure, 
          Detail = "Selected device has not been supported.", 
          ErrorLocation = new StackTrace()
        };
      }

      ScanServiceResult result = null;

      // Enumeration and the capability query run only until the cache is filled. Later calls
      // return a default result with the cached value.
      if (_capabilities == null)
      {
        var scanners = new List<string>();
        result = SDKDLLWrapper.EnumerateScanners( ref scanners );

        // A failed enumeration skips the matching below and returns the wrapper's result, with
        // null capabilities.
        if (result.State == ScanState.Unknown) // success
        {
          var tmp = new List<string>();
          foreach (string enumName in scanners)
          {
            if (enumName.Contains( _deviceInfo.ModelName ))
            {
              // Local devices keep names without "lan" and network devices keep names with it,
              // both case-insensitive. Any other interface matches nothing. For model "X100",
              // "X100 LAN" is kept only for Network.
              if (_deviceInfo.ConnectionInfo.Interface == ConnectionType.Local)
              {
                if (!enumName.ToLower().Contains( "lan" ))
                {
                  tmp.Add( enumName );
                }
              }
              else if (_deviceInfo.ConnectionInfo.Interface == ConnectionType.Network)
              {
                if (enumName.ToLower().Contains( "lan" ))
                {
                  tmp.Add( enumName );
                }
              }
            }
          }

          if (tmp.Count > 0)
          {
            // Falls back to the first match when no name contains "tw".
            var enumName = tmp[0];
            foreach (string all in tmp)
            {
              if (all.ToLower().Contains( "tw" ))
              {
                enumName = all;
                break;
              }
            }
            result = SDKDLLWrapper.GetScanCapabilities( enumName, out _capabilities );
          }
          else
          {
            result = new ScanServiceResult {
              State = ScanState.ErrorConnectionFailure,
              Detail = "Selected device has not been supported.",
              ErrorLocation = new StackTrace()
            };
          }
        }
      }
      else
      {
        result = new ScanServiceResult();
      }

      

      capabilities = _capabilities;
      return result;
    }

    public override ScanServiceResult CheckDocumentExist(ScanPaperSource paperSource, out ScanAdfState adfState)
    {
      if (_capabilities == null)
      {
        throw new InvalidOperationException( "This api might not be supported for your device." );
      }

      // Filled by the validation with the reason reported when the paper source is rejected.
      var detail = "";
      if (!ValidateScanPaperSourceCheckability( paperSource, _capabilities, ref detail ))
      {
        adfState = ScanAdfState.NotExists;
        return new ScanServiceResult {
          State = ScanState.ErrorInvalidParam, 
          Detail = detail, 
          ErrorLocation = new StackTrace()
        };
      }

      return SDKDLLWrapper.CheckDocumentExistOnADF( out adfState );
    }

    public override async Task Start(ScanTicket ticket, ScanResultCallback callback, ScanPageProgressCallback progressCallback = null,
      ContinuousScanRemainingWaitTimeCallBack waitTimeCallBack = null)
    {
      if (_capabilities == null)
      {
        throw new InvalidOperationException( "This api might not be supported for your device." );
      }
      if ((ticket == null) || (callback == null))
      {
        throw new ArgumentNullException( "Argument must not be null." );
      }

      var cacheDir = ticket.CacheDir;
      if (cacheDir == null || !cacheDir.Exists)
      {
        throw new ArgumentException( "Valid argument directory for cache must be passed." );
      }

      // Returns false while another Start is running. The finally block below releases the mark
      // even when validation or the scan throws.
      if (!MarkTask( true ))
      {
        throw new InvalidOperationException( "This api could not be called again during previous call processing." );
      }

      try
      {
        var result = await Task.Run( async () =>
          {
            try
            {
              // Created inside the task before any step that can throw, so the catch block can
              // read it.
              _cancelToken = new CancellationTokenSource();

              var detail = "";
              if (!ValidateScanTicket( ticket, _capabilities, ref detail ))
              {
                return new ScanServiceResult {
                  State = ScanState.ErrorInvalidParam, 
                  Detail = detail, 
                  ErrorLocation = new StackTrace()
                };
              }

              var ret = SDKDLLWrapper.SetParameter( ticket );
              if (ret.State != ScanState.Unknown)
              {
                return ret;
              }

              // The manager is created before StartScan and disposed only after WaitForComplete
              // returns or the scan fails to start.
              using (var mgr = SDKDLLWrapper.ScanResultManager.CreateManager( ticket, callback ))
              {
                ret = SDKDLLWrapper.StartScan( true );
                if (ret.State != ScanState.Unknown)
                {
                  return ret;
                }

                ret = await mgr.WaitForComplete( _cancelToken.Token );
              }

              return ret;
            }
            catch (Exception ex)
            {
              var ret = new ScanServiceResult();
              // An exception thrown after Abort is reported as Cancel; any other exception is
              // reported as an internal error.
              ret.State = _cancelToken.Token.IsCancellationRequested ? ScanState.Cancel : ScanState.ErrorInternal;
              ret.Detail = ex.Message;
              ret.ErrorLocation = new StackTrace( ex );
              return ret;
            }
            finally
            {
              // Cleared so that a later Abort does not cancel a finished scan's token.
              _cancelToken = null;
            }
          } ).ConfigureAwait( false );

        // Only non-success results are passed to the callback here, with a null second argument.
        if (result.State != ScanState.Unknown)
        {
          callback.ScanResultCallback( result, null );
        }

      }
      finally
      {
        MarkTask( false );
      }
    }

    public override void Abort(bool force = false)
    {
      // The native cancel is issued even when no Start is running. The token is cancelled only
      // during a scan.
      SDKDLLWrapper.CancelScan();

      if (_cancelToken != null)
        _cancelToken.Cancel();
    }
    #endregion Implementation of ScanService
  }
}
