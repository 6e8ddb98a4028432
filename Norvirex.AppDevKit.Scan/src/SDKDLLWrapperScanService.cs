/*
 * Implements ScanService on top of the static SDKDLLWrapper API. GetScanCapabilities picks one
 * scanner name from the wrapper's list by model name and connection kind, then caches that
 * scanner's capabilities; CheckDocumentExist and Start throw until the cache is filled. Start
 * validates the ticket, sends the parameters, starts the scan and waits on a ScanResultManager
 * built with the caller's callback. Abort stops the wrapper's scan and signals the token used by
 * that wait. Start itself passes only a non-Success overall result to the callback.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Common;

namespace Norvirex.AppDevKit.Scan
{
    internal class SDKDLLWrapperScanService : ScanService
    {
        /// <summary>
        /// Null until a successful lookup; once set, GetScanCapabilities returns it without asking
        /// the wrapper again.
        /// </summary>
        private ScanCapabilities _capabilities;
        /// <summary>
        /// Non-null only while the body of Start's Task.Run is executing.
        /// </summary>
        private CancellationTokenSource _cancelToken;

        internal SDKDLLWrapperScanService(DeviceInfo info) : base(info)
        {
        }

        public override ScanServiceResult GetScanCapabilities(out ScanCapabilities capabilities)
        {
            if (_deviceInfo.SupportedFunctions.Contains(SupportFunction.Scan) == false)
            {
                capabilities = null;
                return new ScanServiceResult()
                {
                    State = ScanState.ErrorConnectionFailure,
                    Detail = "Selected device has not been supported.",
                    ErrorLocation = new StackTrace(),
                };
            }

            ScanServiceResult result = null;
            if (_capabilities == null)
            {
                List<string> scannerNames = new List<string>();
                // If enumeration fails, its result is returned as is and the cache stays null.
                result = SDKDLLWrapper.EnumerateScanners(ref scannerNames);
                if (result.State == ScanState.Success)
                {
                    List<string> matchedScannerNames = new List<string>();
                    foreach (string name in scannerNames)
                    {
                        // Model name matching is a case-sensitive substring test, while the
                        // connection checks below lowercase the name; interfaces other than USB or
                        // network match nothing.
                        if (name.Contains(_deviceInfo.ModelName))
                        {
                            if (_deviceInfo.ConnectionInfo.Interface == ConnectionType.USB)
                            {
                                // For a USB connection, names containing "lan" in any case are
                                // left out; for a network connection only such names are kept.
                                if (name.ToLower().Contains("lan") == false)
                                {
                                    matchedScannerNames.Add(name);
                                }
                            }
                            else if (_deviceInfo.ConnectionInfo.Interface == ConnectionType.Network)
                            {
                                if (name.ToLower().Contains("lan"))
                                {
                                    matchedScannerNames.Add(name);
                                }
                            }
                        }
                    }
                    if (matchedScannerNames.Count > 0)
                    {
                        // The first match is the default, but the first name containing "tw" in
                        // any case wins. Example: USB model "M1" with names "M1 USB", "M1 LAN" and
                        // "M1 TW" keeps "M1 USB" and "M1 TW", and picks "M1 TW".
                        string scannerName = matchedScannerNames[0];
                        foreach (string name in matchedScannerNames)
                        {
                            if (name.ToLower().Contains("tw"))
                            {
                                scannerName = name;
                                break;
                            }
                        }
                        // The wrapper writes straight into the cache field, so whatever it outputs
                        // is what later calls return.
                        result = SDKDLLWrapper.GetScanCapabilities(scannerName, out _capabilities);
                    }
                    else
                    {
                        result = new ScanServiceResult()
                        {
                            State = ScanState.ErrorConnectionFailure,
                            Detail = "Selected device has not been supported.",
                            ErrorLocation = new StackTrace(),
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

        /// <summary>
        /// Once validation against the cached capabilities passes, detection is always the
        /// wrapper's ADF check, whatever paperSource was given.
        /// </summary>
        public override ScanServiceResult CheckDocumentExist(ScanPaperSource paperSource, out bool exists)
        {
            if (_capabilities == null)
            {
                throw new InvalidOperationException("This api might not be supported for your device.");
            }

            string message = "";
            if (ValidateScanPaperSourceCheckability(paperSource, _capabilities, ref message) == false)
            {
                exists = true;
                return new ScanServiceResult()
                {
                    State = ScanState.ErrorInvalidParam,
                    Detail = message,
                    ErrorLocation = new StackTrace(),
                };
            }

            return SDKDLLWrapper.CheckDocumentExistOnADF(out exists);
        }

        /// <summary>
        /// As an async method, the argument and state exceptions below surface through the returned
        /// Task. MarkTask(true) returning false rejects the call, and MarkTask(false) in the outer
        /// finally runs whatever the scan does.
        /// </summary>
        public override async Task Start(ScanTicket ticket, ScanResultCallback callback, ScanPageProgressCallback progressCallback = null)
        {
            if (_capabilities == null)
            {
                throw new InvalidOperationException("This api might not be supported for your device.");
            }

            if (ticket == null || callback == null)
            {
                throw new ArgumentNullException("Argument must not be null.");
            }

            if (ticket.CacheDir == null || ticket.CacheDir.Exists == false)
            {
                throw new ArgumentException("Valid argument directory for cache must be passed.");
            }

            if (MarkTask(true) == false)
            {
                throw new InvalidOperationException("This api could not be called again during previous call processing.");
            }

            try
            {
                // Task.Run with an async lambda is unwrapped, so result is the lambda's final
                // ScanServiceResult rather than a nested task.
                ScanServiceResult result = await Task.Run(async () =>
                {
                    try
                    {
                        _cancelToken = new CancellationTokenSource();

                        string message = "";
                        if (ValidateScanTicket(ticket, _capabilities, ref message) == false)
                        {
                            return new ScanServiceResult()
                            {
                                State = ScanState.ErrorInvalidParam,
                                Detail = message,
                                ErrorLocation = new StackTrace(),
                            };
                        }

                        // Parameters are sent before the manager is created and the scan is
                        // started, so a failure here returns without starting anything.
                        ScanServiceResult servResult = SDKDLLWrapper.SetParameter(ticket);
                        if (servResult.State != ScanState.Success)
                        {
                            return servResult;
                        }

                        // The using block disposes the manager on every exit, including the early
                        // return when StartScan fails.
                        using (SDKDLLWrapper.ScanResultManager manager = SDKDLLWrapper.ScanResultManager.CreateManager(ticket, callback))
                        {
                            servResult = SDKDLLWrapper.StartScan(true);
                            if (servResult.State != ScanState.Success)
                            {
                                return servResult;
                            }

                            // Waits with the token that Abort signals.
                            servResult = await manager.WaitForComplete(_cancelToken.Token);
                        }

                        return servResult;
                    }
                    catch (Exception ex)
                    {
                        // An exception counts as ErrorCancel if the token was signalled, for
                        // example after Abort, and as ErrorOthers otherwise.
                        return new ScanServiceResult()
                        {
                            State = _cancelToken.Token.IsCancellationRequested ? ScanState.ErrorCancel : ScanState.ErrorOthers,
                            Detail = ex.Message,
                            ErrorLocation = new StackTrace(ex),
                        };
                    }
                    finally
                    {
                        // Cleared afterwards, so an Abort between scans only calls the wrapper's
                        // cancel.
                        _cancelToken = null;
                    }
                }).ConfigureAwait(false);

                if (result.State != ScanState.Success)
                {
                    callback.ScanResultCallback(result, null);
                }
            }
            finally
            {
                MarkTask(false);
            }
        }

        /// <summary>
        /// Calls the wrapper's cancel first, then signals the token if a scan body is running.
        /// </summary>
        public override void Abort(bool force = false)
        {
            SDKDLLWrapper.CancelScan();
            if (_cancelToken != null)
            {
                _cancelToken.Cancel();
            }
        }
    }
}
