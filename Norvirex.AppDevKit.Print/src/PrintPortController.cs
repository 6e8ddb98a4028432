namespace Norvirex.AppDevKit.Print
{
  using System;
  using System.Collections.Generic;
  using System.IO;
  using System.Linq;
  using System.Runtime.InteropServices;
  using System.Threading;
  using System.Threading.Tasks;
  using Norvirex.AppDevKit.Common;
  using Norvirex.Common.DeviceControl;
  using Norvirex.Common.Util;
  using Norvirex.Connection.Network;
  using Norvirex.Platform.Win32;
  using System.Net.Sockets;

  /// <summary>
  /// Print Controller
  /// </summary>
  internal class PrintPortController : IDisposable
  {
    /// <summary>
    /// Cancel token.
    /// </summary>
    private CancellationToken _cancelToken;

    /// <summary>
    /// Current connection.
    /// </summary>
    private IBrConnection _connection;

    /// <summary>
    /// Disposed flag.
    /// </summary>
    private bool mDisposed;

    /// <summary>
    /// Initialize the <see cref="PrintPortController"/> class. with a cancellation mechanism.
    /// </summary>
    /// <param name="token">Cancel token instance.</param>
    public PrintPortController(CancellationToken token)
    {
      // Every Connect, WriteData and ReadData checks this token, and a successful Connect
      // registers a shutdown callback on it.
      _cancelToken = token;
    }

    /// <summary>
    /// Gets or sets read operation timeout
    /// </summary>
    public int ReadTimeout { get; set; } = 100;

    /// <summary>
    /// Gets or sets write opration timeout
    /// </summary>
    public int WriteTimeout { get; set; } = 100;

    /// <summary>
    /// Connect to the device.
    /// </summary>
    /// <param name="device">device information</param>
    /// <returns>success=true,false=fail</returns>
    public bool Connect(DeviceInfo device)
    {
      // Every exception in this method becomes a false return, including cancellation and the
      // ArgumentNullException below. A caller cannot tell cancellation apart from an unreachable
      // device.
      try
      {
        if (device == null || device.ConnectionInfo == null)
        {
          throw new ArgumentNullException();
        }

        // Only Network and USB are handled. Any other interface falls through to the final return
        // false.
        if (device.ConnectionInfo.Interface == ConnectionType.Network)
        {
          string ip;
          // The socket connects to the address returned in ip, not the stored IPAddress. If
          // validation fails, no socket is opened and the method returns false.
          if (BrNetworkDeviceEnumerator.ValidateDeviceConnection(device.ConnectionInfo.IPAddress, device.ConnectionInfo.NodeName, out ip) == true)
          {
            // This is IPv4 TCP to port 9100. The connect is started asynchronously so the wait
            // below can be split into slices and checked for cancellation.
            Socket sock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            var result = sock.BeginConnect(ip, 9100, null, null);
            // The wait is at most 60 slices of one second, about 60 seconds in all. The token is
            // checked before each slice, so cancellation is noticed within about a second.
            for (int i = 60; i > 0; i--)
            {
              _cancelToken.ThrowIfCancellationRequested();
              if (result.AsyncWaitHandle.WaitOne(1000, true))
              {
                break;
              }
            }

            // Connected is false both when the wait ran out and when the connect failed. Both
            // cases close the socket and end in the catch, which returns false.
            if (!sock.Connected)
            {
              sock.Close();
              throw new Exception();
            }

            _connection = new BrNetworkConnection(sock);
            // Timeouts are copied into the connection only here. Changing ReadTimeout or
            // WriteTimeout after Connect does not affect an open connection.
            _connection.SetTimeout(this.ReadTimeout, BrConnectionDirection.Read);
            _connection.SetTimeout(this.WriteTimeout, BrConnectionDirection.Write);
            // Cancellation shuts the connection down in both directions, so later reads and writes
            // fail. The null check covers the callback running after Dispose has cleared
            // _connection.
            _cancelToken.Register(() =>
            {
              if (_connection != null)
              {
                _connection.Shutdown(BrConnectionDirection.Both);
              }
            });

            return true;
          }
        }
        else if (device.ConnectionInfo.Interface == ConnectionType.USB)
        {
          // For USB, cancellation is checked only once, before the connect. The connect call
          // itself is not interrupted.
          BrUsbPrintSocket sock = new BrUsbPrintSocket();
          _cancelToken.ThrowIfCancellationRequested();
          if (sock.Connect(device.ConnectionInfo.VendorID, device.ConnectionInfo.ProductID, device.SerialNumber))
          {
            // The BrUsbConnection constructor also suspends the spooler queues whose names contain
            // ModelName. Those queues stay suspended until that connection is closed.
            _connection = new BrUsbConnection(sock, device.ModelName);
            _connection.SetTimeout(this.ReadTimeout, BrConnectionDirection.Read);
            _connection.SetTimeout(this.WriteTimeout, BrConnectionDirection.Write);
            _cancelToken.Register(() =>
            {
              if (_connection != null)
              {
                _connection.Shutdown(BrConnectionDirection.Both);
              }
            });

            return true;
          }
          else
          {
            // A failed USB connect closes its socket here and then returns false at the end of the
            // method.
            sock.Close();
          }
        }
      }
      catch (Exception)
      {
        return false;
      }

      return false;
    }

    /// <summary>
    /// WriteData
    /// </summary>
    /// <param name="data">Data to write to this port</param>
    /// <param name="offset">The location in the data array to start writing</param>
    /// <param name="length">The number of bytes to be written</param>
    /// <returns>Returns the number of bytes actually sent.</returns>
    public int WriteData(byte[] data, int offset, int length)
    {
      try
      {
        // The result is -1 on any failure: cancellation, a shut-down connection, or a null
        // _connection before a successful Connect. A result of 0 means the write timed out with
        // nothing sent.
        _cancelToken.ThrowIfCancellationRequested();
        return _connection.Write(data, offset, length);
      }
      catch (Exception)
      {
        return -1;
      }
    }

    /// <summary>
    /// ReadRata
    /// </summary>
    /// <param name="data">Gets the read data.</param>
    /// <param name="offset">The location in the buffer to start reading</param>
    /// <param name="length">The maximum number of bytes to read</param>
    /// <returns>Returns the actual size of the received data.</returns>
    public int ReadData(byte[] data, int offset, int length)
    {
      try
      {
        _cancelToken.ThrowIfCancellationRequested();
        // The result is -1 on any failure, as in WriteData. A result of 0 means nothing arrived
        // within the read timeout.
        return _connection.Read(data, offset, length);
      }
      catch (Exception)
      {
        return -1;
      }
    }

    /// <summary>
    /// Dispose field.
    /// </summary>
    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// To be implemented this method in the inherited class. Dispose method.
    /// </summary>
    /// <param name="isDisposing">True is execute the Dispose().</param>
    private void Dispose(bool isDisposing)
    {
      // Dispose can be called more than once; only the first call does any work.
      if (!mDisposed)
      {
        // The connection is closed only on the Dispose path. The finalizer passes false, so a
        // controller that is never disposed leaves its USB spooler queues suspended.
        if (isDisposing)
        {
          if (_connection != null)
          {
            _connection.Close();
            _connection = null;
          }
        }

        mDisposed = true;
      }
    }

    /// <summary>
    ///  Release instance.
    /// </summary>
    ~PrintPortController()
    {
      this.Dispose(false);
    }

    /// <summary>
    /// BrUsbConnection
    /// </summary>
    public class BrUsbConnection : IBrConnection
    {
      /// <summary>
      /// Wait time for per IO operation
      /// </summary>
      private static readonly int BASE_IO_WAITTIME = 10;

      /// <summary>
      /// HPort
      /// </summary>
      private static List<IntPtr> hPortList = new List<IntPtr>();

      /// <summary>
      /// Usb connection handle.
      /// </summary>
      private BrUsbPrintSocket _socket;

      /// <summary>
      /// Connection shutdown flag.
      /// </summary>
      private bool _readShutdown;

      /// <summary>
      /// Connection shutdown flag.
      /// </summary>
      private bool _writeShutdown;

      /// <summary>
      /// Read timer out time
      /// </summary>
      private int _readTimeout = 100;

      /// <summary>
      /// Write timeout time
      /// </summary>
      private int _writeTimeout = 100;

      /// <summary>
      /// BrUsbConnection
      /// </summary>
      /// <param name="sock">Norvirex Printer Socket</param>
      /// <param name="printerName">printer user define friendly name(e.g HL-L2370DW)</param>
      public BrUsbConnection(BrUsbPrintSocket sock, string printerName)
      {
        // The socket must not be null. The spooler suspension below is best effort, and any
        // failure in it is only logged.
        if (sock == null)
        {
          throw new ArgumentNullException();
        }

        _socket = sock;

#if WINDOWS
        // LM for ADHOC printing prevent to be interrupt from windows spooler
        try
        {
          // Queue names are matched by case-insensitive substring, so one model name can suspend
          // several queues. A null printerName throws here, is logged, and the connection is still
          // created.
          var printQueue = ADKPrintServer.CreateServer().GetPrintQueues().Where(q => q.FullName.ToUpper().Contains(printerName.ToUpper()));
          foreach (ADKPrintQueue queue in printQueue)
          {
            // The printer is opened with no PJL data (null, size 0).
            IntPtr hPort = NativeMethods.brlmwOpenLMPrinter(queue.FullName, null, 0);
            if (hPort != IntPtr.Zero)
            {
              // This suspends the queue so the spooler does not send jobs to the device while it
              // is driven directly.
              uint result = NativeMethods.brlmwSuspendRequest(hPort);
              ADKLogger.Write(ADKLogger.LogLevel.Debug, ADKLogger.LogEvent.Standard, $"suspend STM for {printerName} - {queue.FullName} is {result}", printerName);
              if (result == NativeMethods.Success)
              {
                // Only handles whose suspend returned Success are recorded, and only those are
                // resumed in Close. The list is static, so it is shared by every BrUsbConnection.
                hPortList.Add(hPort);
              }
            }
          }
        }
        catch (Exception ex)
        {
          ADKLogger.Write(ADKLogger.LogLevel.Error, ADKLogger.LogEvent.Footprint, $"exception with {printerName} - {ex.Message}", ex, printerName);
        }
#endif
      }

      /// <summary>
      /// Close usb connection.
      /// </summary>
      public void Close()
      {
        _socket.Close();

#if WINDOWS
        // LM for ADHOC printing prevent to be interrupt from windows spooler
        try
        {
          // A handle is removed only if resume and close both succeed. Because && short-circuits,
          // a failed resume skips the close and the handle stays listed for the next Close. Since
          // the list is shared, one Close resumes queues suspended by any instance.
          hPortList.RemoveAll(h => NativeMethods.brlmwResumeRequest(h) && NativeMethods.brlmwCloseLMPrinter(h));
        }
        catch (Exception ex)
        {
          ADKLogger.Write(ADKLogger.LogLevel.Error, ADKLogger.LogEvent.Footprint, $"exception with Close - {ex.Message}", ex, hPortList);
        }
#endif
      }

      /// <summary>
      /// Set timeout for read/write operation.
      /// </summary>
      /// <param name="milisec">Timeout in milliseconds to set.</param>
      /// <param name="connection">Connection direction.
      /// 0:Bidirection operation(read/write)
      /// 1:Read operation</param>
      /// 2:Write operation
      public void SetTimeout(int milisec, BrConnectionDirection connection)
      {
        // These values only drive the retry loops in Read and Write. An unknown direction is
        // ignored.
        switch (connection)
        {
          case BrConnectionDirection.Both:    // ReadWrite
            _readTimeout = milisec;
            _writeTimeout = milisec;
            break;
          case BrConnectionDirection.Read:    // Read
            _readTimeout = milisec;
            break;
          case BrConnectionDirection.Write:    // Write
            _writeTimeout = milisec;
            break;
          default:                                        // ReadWrite
            break;
        }
      }

      /// <summary>
      /// Shutdown the connection.
      /// </summary>
      /// <param name="connection">Connection direction.
      /// 0:Bidirection operation(read/write)
      /// 1:Cannot read.
      /// 2:Cannot write.
      /// </param>
      public void Shutdown(BrConnectionDirection connection)
      {
        // Shutdown only sets flags, which are checked at the start of Read and Write. A retry loop
        // that is already running continues until its timeout.
        switch (connection)
        {
          case BrConnectionDirection.Both:
            _readShutdown = true;
            _writeShutdown = true;
            break;
          case BrConnectionDirection.Read:
            _readShutdown = true;
            break;
          case BrConnectionDirection.Write:
            _writeShutdown = true;
            break;
          default:
            break;
        }
      }

      /// <summary>
      /// Read from an USB connection.
      /// </summary>
      /// <param name="buffer">Destination array.</param>
      /// <param name="offset">Starting location in the array.</param>
      /// <param name="length">Expected size.</param>
      /// <returns>Returns the number of bytes actually read.</returns>
      public int Read(byte[] buffer, int offset, int length)
      {
        // After a read shutdown, Read throws SocketException, which ReadData turns into -1.
        if (_readShutdown)
        {
          throw new SocketException();
        }

        // The first read is not delayed. A positive count returns at once, zero means no data yet,
        // and a negative count is an error.
        var readBytes = this._socket.Read(buffer, offset, length);
        if (readBytes > 0)
        {
          return readBytes;
        }
        else if (readBytes == 0 && _readTimeout > BASE_IO_WAITTIME)
        {
          // Retries are spaced 10 ms apart. With the default 100 ms timeout there are 100 / 10 =
          // 10 retries after the first read, taking about 100 ms plus the time of the calls.
          for (int i = _readTimeout / BASE_IO_WAITTIME; i > 0; i--)
          {
            Task.Delay(BASE_IO_WAITTIME).Wait();
            readBytes = this._socket.Read(buffer, offset, length);
            if (readBytes > 0)
            {
              return readBytes;
            }
            else if (readBytes < 0)
            {
              throw new SocketException();
            }
          }

          // Returning 0 reports a timeout, which callers see as distinct from an error.
          return 0;
        }
        else
        {
          // This is reached for a negative count, or for zero when the timeout is 10 ms or less,
          // because no retry happens then.
          throw new SocketException();
        }
      }

      /// <summary>
      /// Writes to a USB conection.
      /// </summary>
      /// <param name="buffer">Source array.</param>
      /// <param name="offset">Starting location in the data array.</param>
      /// <param name="length">Write data length.</param>
      /// <returns>Returns the number of bytes actually written.</returns>
      public int Write(byte[] buffer, int offset, int length)
      {
        if (_writeShutdown)
        {
          throw new SocketException();
        }

        // This follows the same contract as Read: a positive count returns, zero retries, and a
        // negative count throws.
        var writeBytes = this._socket.Write(buffer, offset, length);
        if (writeBytes > 0)
        {
          return writeBytes;
        }
        else if (writeBytes == 0 && _writeTimeout > BASE_IO_WAITTIME)
        {
          // With the default 100 ms timeout there are 10 retries 10 ms apart after the first
          // write.
          for (int i = _writeTimeout / BASE_IO_WAITTIME; i > 0; i--)
          {
            Task.Delay(BASE_IO_WAITTIME).Wait();
            writeBytes = _socket.Write(buffer, offset, length);
            if (writeBytes > 0)
            {
              return writeBytes;
            }
            
            if (writeBytes < 0)
            {
              throw new SocketException();
            } 
          }

          return 0;
        }
        else
        {
          // This is reached for a negative count, or for zero when the write timeout is 10 ms or
          // less.
          throw new SocketException();
        }
      }
    }

    /// <summary>
    /// NativeMethods
    /// </summary>
    internal class NativeMethods
    {
      /// <summary>
      /// Lib file name.
      /// </summary>
      private const string BRLMW03A_DLL = "BRLMW03A.DLL";

      /// <summary>
      /// Control result: Success.
      /// </summary>
      internal const uint Success = 1;

      /// <summary>
      /// Opens the specified printer.
      /// </summary>
      /// <param name="pPrinterName">The query string of the printer name.</param>
      /// <param name="pjl">PJL command.</param>
      /// <param name="pjlsize">Size of PJL command.</param>
      /// <returns>Returns a pointer to the handle value for controlling the printer.
      /// When the function fails, NULL is returned.</returns>
      [DllImport(BRLMW03A_DLL, CharSet = CharSet.Ansi, SetLastError = true)]
#pragma warning disable SA1600 // Elements should be documented
      internal static extern IntPtr brlmwOpenLMPrinter(string pPrinterName, byte[] pjl, uint pjlsize);

      /// <summary>
      /// Closes the handle value of the printer specified.
      /// </summary>
      /// <param name="hPort">Port handle.</param>
      /// <returns>True if the function succeeds.</returns>
      [DllImport(BRLMW03A_DLL, CharSet = CharSet.Ansi, SetLastError = true)]
      internal static extern bool brlmwCloseLMPrinter(IntPtr hPort);

      ///<summary>
      /// Attempts to pause the job output of the specified printer port.
      ///</summary>
      /// <param name="hPort">Port handle.</param>
      /// <returns>If the function succeeds, the return value is SUCCESS.</returns>
      [DllImport(BRLMW03A_DLL, CharSet = CharSet.Ansi, SetLastError = true)]
      internal static extern uint brlmwSuspendRequest(IntPtr hPort);

      ///<summary>
      /// Attempts to restart the job output from the printer 
      /// where pause has been specified by the 
      /// brlmwSuspendRequest function.
      ///</summary>
      /// <param name="hPort">Port handle.</param>
      /// <returns>If the function succeeds, the return value is TRUE.
      /// If the function fails, the return value is FALSE.</returns>
      [DllImport(BRLMW03A_DLL, CharSet = CharSet.Ansi, SetLastError = true)]
      internal static extern bool brlmwResumeRequest(IntPtr hPort);
#pragma warning restore SA1600 // Elements should be documented
    }

    /// <summary>
    /// BrNetworkConnection
    /// </summary>
    private class BrNetworkConnection : IBrConnection
    {
      /// <summary>
      /// Network connection handle.
      /// </summary>
      private System.Net.Sockets.Socket _socket;

      /// <summary>
      /// Read event manager.
      /// </summary>
      private ManualResetEvent _readEvent = new ManualResetEvent(false);

      /// <summary>
      /// Initializes a new instance of the <see cref="BrNetworkConnection" /> class.
      /// </summary>
      /// <param name="sock">Network socket.</param>
      public BrNetworkConnection(System.Net.Sockets.Socket sock)
      {
        if (sock == null)
        {
          throw new ArgumentNullException();
        }

        this._socket = sock;
      }

      /// <summary>
      /// Close a connection.
      /// </summary>
      public void Close()
      {
        this._socket.Close();
      }

      /// <summary>
      /// Set timeout for read/write operation.
      /// </summary>
      /// <param name="milisec">Timeout in milliseconds to set.</param>
      /// <param name="connection">Connection direction.
      /// 0:Bidirection operation(read/write)
      /// 1:Read operation.</param>
      /// 2:Write operation
      public void SetTimeout(int milisec, BrConnectionDirection connection)
      {
        switch (connection)
        {
          case BrConnectionDirection.Both:     // ReadWrite
            // These are socket-level timeouts. When one runs out, Receive or Send throws
            // SocketException with TimedOut, and Read and Write turn that into 0.
            this._socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, milisec);
            this._socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendTimeout, milisec);
            break;
          case BrConnectionDirection.Read:   // Read
            this._socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, milisec);
            break;
          case BrConnectionDirection.Write:   // Write
            this._socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendTimeout, milisec);
            break;
          default:                          // ReadWrite
            break;
        }
      }

      /// <summary>
      /// Shutdowns the connection.
      /// </summary>
      /// <param name="connection">Connection direction.
      /// 0:Bidirection operation(read/write)
      /// 1:Cannot read.
      /// 2:Cannot write.
      /// </param>
      public void Shutdown(BrConnectionDirection connection)
      {
        switch (connection)
        {
          case BrConnectionDirection.Both:
            // Unlike the USB connection, this acts on the socket itself, so a blocked Receive or
            // Send is affected as well.
            this._socket.Shutdown(SocketShutdown.Both);
            break;
          case BrConnectionDirection.Read:
            this._socket.Shutdown(SocketShutdown.Receive);
            break;
          case BrConnectionDirection.Write:
            this._socket.Shutdown(SocketShutdown.Send);
            break;
          default:
            break;
        }
      }

      /// <summary>
      /// Read from a network connection.
      /// </summary>
      /// <param name="buffer">Destination array.</param>
      /// <param name="offset">Starting location in the array.</param>
      /// <param name="length">Expected size.</param>
      /// <returns>Returns the number of bytes actually read.</returns>
      public int Read(byte[] buffer, int offset, int length)
      {
        try
        {
          // Receive also returns 0 when the peer has closed the connection, so here a closed peer
          // looks the same as a timeout.
          return this._socket.Receive(buffer, offset, length, 0);
        }
        catch (SocketException ex)
        {
          // A timeout is mapped to 0 to match the USB connection, where 0 means no data within the
          // timeout.
          if (ex.SocketErrorCode == SocketError.TimedOut)
          {
            return 0;
          }
          else
          {
            // Any other socket error propagates, and ReadData or WriteData turns it into -1.
            throw ex;
          }
        }
      }

      /// <summary>
      /// Writes to a network conection.
      /// </summary>
      /// <param name="buffer">Source array.</param>
      /// <param name="offset">Starting location in the buffer.</param>
      /// <param name="length">Write data length.</param>
      /// <returns>Returns the number of bytes actually written.</returns>
      public int Write(byte[] buffer, int offset, int length)
      {
        try
        {
          return this._socket.Send(buffer, offset, length, 0);
        }
        catch (SocketException ex)
        {
          // A send timeout is mapped to 0, meaning nothing was sent within the timeout.
          if (ex.SocketErrorCode == SocketError.TimedOut)
          {
            return 0;
          }
          else
          {
            throw ex;
          }
        }
      }
    }
  }
}
