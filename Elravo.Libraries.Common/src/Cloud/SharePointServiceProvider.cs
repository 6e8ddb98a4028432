/*
 * Exposes upload, connection check, cancel and page-open operations on top of an
 * ISharePointServiceWrapper that is resolved lazily through RDI. These operations report their
 * outcome through SetLastErrorInfo from ErrorBase instead of throwing. Each one first resets the
 * last error to NothingToHandle and then calls the wrapper. A caught ElravoCoreException is stored
 * as it is, while any other exception is logged and converted using this provider's function code.
 * The constructor routes the wrapper's log output into LogOutput, translating levels with
 * SharePointServiceProviderExt.Convert.
 */
namespace Elravo.Libraries.Common.Cloud
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Threading.Tasks;

    using Elravo.Common.Base;
    using Elravo.Common.DI;
    using Elravo.Common.Descriptor.Element;
    using Elravo.Common.Error;
    using Elravo.Common.Log;
    using Elravo.Common.Util;

    public class SharePointServiceProvider : ErrorBase
    {
        /// <summary> Source code function code. </summary>
        protected override FunctionCode FunctionCode { get { return FunctionCode.CloudSharePointService; } }

        /// <summary>
        /// Cached wrapper, filled on the first read of SharePointServiceWrapperInstance; it stays
        /// null if resolution fails.
        /// </summary>
        private ISharePointServiceWrapper _sharePointServiceWrapperInstance;

        /// <summary>
        /// Lock target for the lazy resolve; it must be non-null before the property is first read,
        /// because locking on null throws.
        /// </summary>
        private readonly object _lockobj;

        private ISharePointServiceWrapper SharePointServiceWrapperInstance
        {
            get
            {
                try
                {
                    lock (this._lockobj)
                    {
                        // Resolving under the lock means that concurrent first readers share one
                        // instance. Any resolution failure is rethrown as an ElravoCoreException
                        // with SharePointServiceWrapperInstantiationError.
                        return this._sharePointServiceWrapperInstance ??
                            (this._sharePointServiceWrapperInstance = RDI.Resolve<ISharePointServiceWrapper>());
                    }
                }
                catch (Exception e)
                {
                    throw new ElravoCoreException(
                        e,
                        ElravoCoreErrorCode.SharePointServiceWrapperInstantiationError,
                        "SharePointServiceWrapper instance is wrong.");
                }
            }

            set { this._sharePointServiceWrapperInstance = value; }
        }

        public SharePointServiceProvider()
        {
            // Must run before the property read below, or the lock in its getter would receive
            // null.
            this._lockobj = new object();

            try
            {
                // Wrapper messages are written as Information events with their level converted to
                // LogOutput's numeric scale, and the callback blocks until each write finishes.
                this.SharePointServiceWrapperInstance.SetLogger((s, l) => LogOutput.LogWriteAsync(
                    LogOutput.Event.Information, s, l.Convert()).Wait());

                this.SetLastErrorInfo(ElravoCoreErrorCode.NothingToHandle);
            }
            catch (Exception e)
            {
                // The constructor never throws; a failed resolve is recorded here, and because the
                // field stays null, the next operation tries to resolve again.
                this.SetLastErrorInfo(ElravoCoreException.ConvertToElravoCoreException(e, this.FunctionCode));
            }
        }

        public async Task UploadAsync(string url, List<string> fileList, bool shouldOverwrite, Action<int, int> progressCallback, FileNameRule fileNameRule)
        {
            try
            {
                // Clears any earlier error, so a successful call leaves NothingToHandle as the
                // last error.
                this.SetLastErrorInfo(ElravoCoreErrorCode.NothingToHandle);

                // The wrapper's Upload is synchronous, so it runs on the thread pool to keep the
                // caller free while it works.
                await Task.Run(() =>
                        this.SharePointServiceWrapperInstance.Upload(url, fileList, shouldOverwrite, progressCallback, fileNameRule));
            }
            catch (ElravoCoreException e) when (e.elravoCoreErrorCode == ElravoCoreErrorCode.OperationCanceled)
            {
                // For uploads, cancellation arrives as an ElravoCoreException carrying
                // OperationCanceled, and only the code is stored, not the exception.
                this.SetLastErrorInfo(ElravoCoreErrorCode.OperationCanceled);
            }
            catch (ElravoCoreException e)
            {
                // Other Elravo errors are stored unchanged and are not logged.
                this.SetLastErrorInfo(e);
            }
            catch (Exception e)
            {
                // Only non-Elravo exceptions are logged before conversion; Elravo ones are
                // stored as they are.
                await LogOutput.LogWriteAsync(LogOutput.Event.Error, $"Exception in {nameof(this.UploadAsync)}", LogOutput.TypeCritical, objects: LogOutput.oc(e)).ConfigureAwait(false);
                // Non-Elravo exceptions are wrapped with FunctionCode.CloudSharePointService, so
                // the stored error identifies this provider.
                this.SetLastErrorInfo(ElravoCoreException.ConvertToElravoCoreException(e, this.FunctionCode));
            }
        }

        public async Task VerifyConnectionAsync(string url)
        {
            try
            {
                this.SetLastErrorInfo(ElravoCoreErrorCode.NothingToHandle);

                await Task.Run(() => this.SharePointServiceWrapperInstance.VerifyConnection(url)).ConfigureAwait(false);
            }
            catch (OperationCanceledException)
            {
                // Here cancellation is recognised as OperationCanceledException, which also
                // catches TaskCanceledException.
                this.SetLastErrorInfo(ElravoCoreErrorCode.OperationCanceled);
            }
            catch (ElravoCoreException e)
            {
                this.SetLastErrorInfo(e);
            }
            catch (Exception e)
            {
                await LogOutput.LogWriteAsync(LogOutput.Event.Error, $"Exception in {nameof(this.VerifyConnectionAsync)}", LogOutput.TypeCritical, objects: LogOutput.oc(e)).ConfigureAwait(false);
                this.SetLastErrorInfo(ElravoCoreException.ConvertToElravoCoreException(e, this.FunctionCode));
            }
        }

        /// <summary>
        /// Calls the wrapper directly on the caller's thread rather than through Task.Run, and
        /// resets the last error like the other operations.
        /// </summary>
        public void Cancel()
        {
            try
            {
                this.SetLastErrorInfo(ElravoCoreErrorCode.NothingToHandle);

                this.SharePointServiceWrapperInstance.Cancel();
            }
            catch (ElravoCoreException e)
            {
                this.SetLastErrorInfo(e);
            }
            catch (Exception e)
            {
                // The log write is started but not awaited, so the method can return before the
                // entry is written.
                LogOutput.LogWriteAsync(
                    LogOutput.Event.Error,
                    "Exception in Cancel",
                    LogOutput.TypeCritical,
                    objects: LogOutput.oc(e)).ConfigureAwait(false);

                this.SetLastErrorInfo(
                    ElravoCoreException.ConvertToElravoCoreException(e, this.FunctionCode));
            }
        }

        /// <summary>
        /// Same synchronous pattern as Cancel: reset, call the wrapper, and record any failure.
        /// </summary>
        public void OpenPage(string url)
        {
            try
            {
                this.SetLastErrorInfo(ElravoCoreErrorCode.NothingToHandle);

                this.SharePointServiceWrapperInstance.OpenPage(url);
            }
            catch (ElravoCoreException e)
            {
                this.SetLastErrorInfo(e);
            }
            catch (Exception e)
            {
                LogOutput.LogWriteAsync(
                    LogOutput.Event.Error,
                    "Exception in OpenPage",
                    LogOutput.TypeCritical,
                    objects: LogOutput.oc(e)).ConfigureAwait(false);

                this.SetLastErrorInfo(
                    ElravoCoreException.ConvertToElravoCoreException(e, this.FunctionCode));
            }
        }
    }

    public static class SharePointServiceProviderExt
    {
        /// <summary> Method for conversion. </summary>
        /// <param name="loglevel">Log Level</param>
        /// <returns>Log Output Information Level</returns>
        public static uint Convert(this LogLevelForSharePointService loglevel)
        {
            // Translates wrapper levels to LogOutput levels: MethodTrace gives 1, Debug 2,
            // Analysis 4 and Critical 8. Any unlisted value falls back to 1, the same as
            // MethodTrace.
            switch (loglevel)
            {
                case LogLevelForSharePointService.MethodTrace: return 1u;
                case LogLevelForSharePointService.Analysis  : return 4u;
                case LogLevelForSharePointService.Critical  : return 8u;
                case LogLevelForSharePointService.Debug     : return 2u;
                default                                     : return 1u;
            }
        }
    }
}
