/*
 * Waits for UDP status datagrams on a fixed port and exposes the parsed result of the latest one
 * as properties. The constructor ends running processes with a fixed name and binds the socket.
 * Each RecieveUDPDataAsync call then awaits one datagram, decodes it as UTF-8, and copies the
 * fields from ReceiveMessageInfo when its result code is valid. IsException records a failure in
 * either step and is never reset.
 */
using Elravo.Common.Log;
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace Elravo.Notifier.Wpf
{
    internal class ReceiveMessageSync
    {
        public bool IsCompletedPrint { get; private set; } = false;
        public bool IsException { get; private set; } = false;
        public string NotificationTitle { get; private set; } = "";
        public string PrinterQueName { get; private set; } = "";
        public string JobName { get; private set; } = "";
        public string JobID { get; private set; } = "";

        private UdpClient udpClient;

        public ReceiveMessageSync()
        {
            // Terminate FenveNiaFinishNotice if it is already running.
            foreach (Process callerProcess in Process.GetProcessesByName("FenveNiaFinishNotice"))
            {
                callerProcess.Kill();    // FenveNiaFinishNotice does NOT have closing widow.
                // Waits at most 60000 ms (one minute) per process. A timeout only sets
                // IsException.
                if (!callerProcess.WaitForExit(60000))
                {
                    LogOutput.LogWriteAsync(LogOutput.Event.None, "Failed to WaitForExit.", LogOutput.ERROR);
                    IsException = true;
                }
            }

            // UDPパケットを受信するポートを開く
            try
            {
                IPEndPoint groupEP = new IPEndPoint(IPAddress.Any, 54929);

                // Binding fails if the port is already taken, which leaves udpClient null and
                // IsException set.
                udpClient = new UdpClient(groupEP);
            }
            catch (Exception ex)
            {
                LogOutput.LogWriteAsync(LogOutput.Event.None, "UDP receiving exception [" + ex.Message + "]", LogOutput.ERROR, null, LogOutput.ObjectContainer(ex)!);
                IsException = true;
            }
        }

        /// <summary>
        /// Closes the socket when the object is finalized; no other code here closes it.
        /// </summary>
        ~ReceiveMessageSync()
        {
            udpClient?.Close();
        }

        /// <summary>
        /// The properties are cleared first, so a false return never leaves values from an earlier
        /// message. A message with an invalid result code returns false without setting
        /// IsException. If the socket was never bound, calling ReceiveAsync on null throws and the
        /// call lands in the catch.
        /// </summary>
        public async Task<bool> RecieveUDPDataAsync()
        {
            // Initialize properties
            NotificationTitle = "";
            PrinterQueName = "";
            JobName = "";
            IsCompletedPrint = false;
            JobID = "";

            try
            {
                // data received
                UdpReceiveResult udpResult = await udpClient.ReceiveAsync();

                byte[] receiveBytes = udpResult.Buffer;

                // データを文字列に変換
                var rcvMsg = Encoding.UTF8.GetString(receiveBytes);

                ReceiveMessageInfo rcvMsgInfo = new ReceiveMessageInfo(rcvMsg);

                if (rcvMsgInfo.IsCorrectReceiveData())
                {
                    NotificationTitle = rcvMsgInfo.GetNoticeTitle();
                    PrinterQueName = rcvMsgInfo.GetPrinterQueName();
                    JobName = rcvMsgInfo.GetJobName();
                    IsCompletedPrint = rcvMsgInfo.IsCompletedPrint();
                    JobID = rcvMsgInfo.GetJobID();
                    return true;
                }
            }
            catch (Exception ex)
            {
                LogOutput.LogWriteAsync(LogOutput.Event.None, "UDP receiving exception [" + ex.Message + "]", LogOutput.ERROR, null, LogOutput.ObjectContainer(ex)!);
                IsException = true;
                return false;
            }

            return false;
        }
    }
}
