using System;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using Norvirex.AppDevKit.Scan;

namespace Norvirex.AppDevKit.Scan
{
    public partial class TYPE_BS_SCAN
    {
        #region SCANAPI Send Command

        #region Base API Command

        /// <summary>
        /// Get the size of the native message data
        /// </summary>
        /// <param name="scanner">[in] Handle of the scanner</param>
        /// <param name="isMessage">[in] Whether to use message data(true) or not(false)</param>
        /// <param name="nativeSize">[out] The size of native message</param>
        /// <returns>The result of the function</returns>
        [DllImport("DalvaFen.dll", EntryPoint = "BsScanApi_SizeOfNativeMessageData", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern Result NativeSizeOfNativeMessageData(IntPtr scanner
            , [In][MarshalAs(UnmanagedType.Bool)] Boolean isMessage
            , ref Int32 nativeSize);

        /// <summary>
        /// Get the size of the native message data
        /// </summary>
        /// <param name="scanner">[in] Handle of the scanner</param>
        /// <param name="isMessage">[in] Whether to use message data(true) or not(false)</param>
        /// <param name="nativeSize">[out] The size of native message</param>
        /// <returns>The result of the function</returns>

        public static Result BsScanApi_SizeOfNativeMessageData(IntPtr scanner, Boolean isMessage, ref Int32 nativeSize)
        {
            // Starts as success and is overwritten by either the native return value or the
            // exception's code, so the caller always gets back a Result.
            Result result = Result.Successful;
            try
            {
                // The native call fills nativeSize through the reference. Callers can then size a
                // byte array for BsScanApi_SetNativeMessageData.
                result = NativeSizeOfNativeMessageData(scanner, isMessage, ref nativeSize);
            }
            catch (BsScanApiException ex)
            {
                // Only BsScanApiException is turned into a Result. Any other exception from the
                // call, such as a failure to load the library, reaches the caller.
                result = ex.ResultValue;
            }
            return result;
        }

        /// <summary>
        /// Set the native message data
        /// </summary>
        /// <param name="scanner">[in] Handle of the scanner</param>
        /// <param name="isMessage">[in] Whether to use message data(true) or not(false)</param>
        /// <param name="nativeSize">[in] The size of native message</param>
        /// <param name="nativeMessage">[in] The native message</param>
        /// <returns>The result of the function</returns>
        [DllImport("DalvaFen.dll", EntryPoint = "BsScanApi_SetNativeMessageData", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern Result NativeSetNativeMessageData(IntPtr scanner
            , [In][MarshalAs(UnmanagedType.Bool)] Boolean isMessage
            , [In] Int32 nativeSize
            , [Out] Byte[] nativeMessage);

        /// <summary>
        /// Set the native message data
        /// </summary>
        /// <param name="scanner">[in] Handle of the scanner</param>
        /// <param name="isMessage">[in] Whether to use message data(true) or not(false)</param>
        /// <param name="nativeSize">[in] The size of native message</param>
        /// <param name="nativeMessage">[in] The native message</param>
        /// <returns>The result of the function</returns>
        public static Result BsScanApi_SetNativeMessageData(IntPtr scanner, Boolean isMessage, Int32 nativeSize, Byte[] nativeMessage)
        {
            // Same shape as the size query: the result is success unless the native call or a
            // BsScanApiException says otherwise.
            Result result = Result.Successful;
            try
            {
                // nativeMessage goes across as a pointer to its elements, and its length is passed
                // separately as nativeSize. The two must agree, because the native side sees only
                // the pointer and the count.
                result = NativeSetNativeMessageData(scanner, isMessage, nativeSize, nativeMessage);
            }
            catch (BsScanApiException ex)
            {
                // Only BsScanApiException is mapped to a Result here; other exceptions propagate.
                result = ex.ResultValue;
            }
            return result;
        }

        /// <summary>
        /// Destroy the native message data
        /// </summary>
        /// <param name="hWnd">[in] Native handle of the scanner sub class</param>
        /// <param name="nativeMessage">[in] The native message</param>
        /// <returns>The result of the function</returns>
        [DllImport("DalvaFen.dll", EntryPoint = "BsScanApi_DestroyNativeMessageData", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern Result NativeDestroyNativeMessageData(uint hWnd, [Out] Byte[] nativeMessage);

        /// <summary>
        /// Destroy the native message data
        /// </summary>
        /// <param name="hWnd">[in] Native handle of the scanner sub class</param>
        /// <param name="nativeMessage">[in] The native message</param>
        /// <returns>The result of the function</returns>
        public static Result BsScanApi_DestroyNativeMessageData(uint hWnd, Byte[] nativeMessage)
        {
            // The default success is replaced by the native result or by the code carried in a
            // BsScanApiException.
            Result result = Result.Successful;
            try
            {
                // This call takes a uint window handle, not the scanner IntPtr used by the other
                // two calls, so the two handle kinds are not interchangeable.
                result = NativeDestroyNativeMessageData(hWnd, nativeMessage);
            }
            catch (BsScanApiException ex)
            {
                // Exceptions other than BsScanApiException are not caught and reach the caller.
                result = ex.ResultValue;
            }
            return result;
        }

        #endregion

        #endregion
    }
}
