namespace Norvirex.AppDevKit.Print
{
  using System;
  using System.Net.NetworkInformation;
  using Norvirex.AppDevKit.Common;
  using Norvirex.Connection.Network;
  using Norvirex.Platform.Win32;

  /// <summary>
  /// DeviceConnectionChecker
  /// </summary>
  internal class DeviceConnectionChecker
  {
    /// <summary>
    /// Device connection checker instance.
    /// </summary>
    private static DeviceConnectionChecker _checker;

    /// <summary>
    /// Initializes a new instance of the <see cref="DeviceConnectionChecker"/> class.
    /// </summary>
    protected DeviceConnectionChecker()
    {
    }

    /// <summary>
    /// Status code of the device validation function.
    /// </summary>
    public enum DeviceValidationStatus
    {
      /// <summary>
      /// Validation was successful and the device was found.
      /// </summary>
      Validated = 0,

      /// <summary>
      /// Device not found.
      /// </summary>
      DeviceNotFound,

      /// <summary>
      /// Unexpected failure.
      /// </summary>
      UnexpectedFailure,
    }

    /// <summary>
    /// Checks and validates whether the specified device is available
    /// for network connection.
    /// </summary>
    /// <param name="info">Device information data.</param>
    /// <param name="currentIPforNode">Current IP address retrieved from the NodeName.</param>
    /// <returns>Validation status code.</returns>
    public virtual DeviceValidationStatus ValidateNetworkDeviceConnection(DeviceInfo info, out string currentIPforNode)
    {
      // The out value is cleared first so every return path leaves it set, null unless validation
      // fills it.
      currentIPforNode = null;

      // A null info or ConnectionInfo throws inside the try and is reported as UnexpectedFailure.
      try
      {
        // A non-network interface, or no available network, returns UnexpectedFailure rather than
        // DeviceNotFound.
        if (info.ConnectionInfo.Interface == ConnectionType.Network)
        {
          if (NetworkInterface.GetIsNetworkAvailable())
          {
            return BrNetworkDeviceEnumerator.ValidateUniqueDeviceConnection(info.ConnectionInfo.IPAddress, info.ConnectionInfo.NodeName, info.ConnectionInfo.AllNICMACAddresses, out currentIPforNode) ? DeviceValidationStatus.Validated : DeviceValidationStatus.DeviceNotFound;
          }
        }
      }
      catch (Exception ex)
      {
        // The exception is discarded. Every failure here maps to UnexpectedFailure.
        _ = ex.Message;
      }

      return DeviceValidationStatus.UnexpectedFailure;
    }

    /// <summary>
    /// Checks and validates whether the specified device is available
    /// for USB connection.
    /// </summary>
    /// <param name="info">Device information data.</param>
    /// <param name="connectionString">USB connection string "VendorID;ProductID;SerialNumber".</param>
    /// <returns>Validation status code.</returns>
    public virtual DeviceValidationStatus ValidateUsbDeviceConnection(DeviceInfo info, out string connectionString)
    {
      // This check is outside the try, so a null info or ConnectionInfo throws to the caller
      // instead of returning a status.
      if (info.ConnectionInfo.Interface != ConnectionType.USB)
      {
        connectionString = null;
        return DeviceValidationStatus.UnexpectedFailure;
      }

      try
      {
        // The string is built before validation, so it is still returned when the device is not
        // found. It is cleared only on an exception.
        connectionString = $"{info.ConnectionInfo.VendorID};{info.ConnectionInfo.ProductID};{info.SerialNumber}"; // For log
        return BrUsb.ValidateDeviceConnection(info.ConnectionInfo.VendorID, info.ConnectionInfo.ProductID, info.SerialNumber) ? DeviceValidationStatus.Validated : DeviceValidationStatus.DeviceNotFound;
      }
      catch (Exception ex)
      {
        connectionString = null;
        _ = ex.Message;
      }

      return DeviceValidationStatus.UnexpectedFailure;
    }

    /// <summary>
    /// Creates a device connection checker instance to validate
    /// whether the specified device is available for various connection methods.
    /// </summary>
    /// <returns>A device connection checker instance to validate whether the specified device is available for the connection methods.</returns>
    private static DeviceConnectionChecker CreateDeviceConnectionChecker()
    {
      // An injected checker takes priority. Otherwise a new default instance is created on every
      // call and is not cached.
      if (_checker != null)
      {
        return _checker;
      }

      return new DeviceConnectionChecker();
    }

    /// <summary>
    /// Initializes a device connection checker.
    /// </summary>
    /// <param name="checker">A device connection checker instance.</param>
    public static void InitializeDeviceConnectionChecker(DeviceConnectionChecker checker)
    {
      // The two Validate methods are virtual, so an injected subclass replaces how every
      // Is*Connected call validates devices.
      _checker = checker;
    }

    /// <summary>
    /// Terminates a device connection checker.
    /// </summary>
    public static void TerminateDeviceConnectionChecker()
    {
      // After this, calls go back to new default checker instances.
      _checker = null;
    }

    /// <summary>
    /// Check and validate whether the specified device is available
    /// for USB connection.
    /// </summary>
    /// <param name="info">Device information data.</param>
    /// <param name="connectionString">USB connection string "VendorID;ProductID;SerialNumber".</param>
    /// <returns>Validation status code.</returns>
    public static DeviceValidationStatus IsUsbDeviceConnected(DeviceInfo info, out string connectionString)
    {
      return CreateDeviceConnectionChecker().ValidateUsbDeviceConnection(info, out connectionString);
    }

    /// <summary>
    /// Check and validate whether the specified device is available
    /// for network connection.
    /// </summary>
    /// <param name="info">Device information data.</param>
    /// <param name="ipAddress">Current IP address retrieved from the NodeName.</param>
    /// <returns>Validation status code.</returns>
    public static DeviceValidationStatus IsNetworkDeviceConnected(DeviceInfo info, out string ipAddress)
    {
      return CreateDeviceConnectionChecker().ValidateNetworkDeviceConnection(info, out ipAddress);
    }

    /// <summary>
    /// Checks and validates whether the specified device is available
    /// for any kinds of connections.
    /// </summary>
    /// <param name="info">Device information data.</param>
    /// <param name="hostName">Connection connection host name.</param>
    /// <returns>Validation status code.</returns>
    public static DeviceValidationStatus IsDeviceConnected(DeviceInfo info, out string hostName)
    {
      // Interfaces other than Network and USB get a null hostName and UnexpectedFailure.
      if (info.ConnectionInfo.Interface == ConnectionType.Network)
      {
        return IsNetworkDeviceConnected(info, out hostName);
      }
      else if (info.ConnectionInfo.Interface == ConnectionType.USB)
      {
        return IsUsbDeviceConnected(info, out hostName);
      }
      else
      {
        hostName = null;
        return DeviceValidationStatus.UnexpectedFailure;
      }
    }
  }
}
