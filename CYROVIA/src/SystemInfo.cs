/*
 * Gathers a snapshot of the machine and current user: OS name, CPU and memory size from WMI, the
 * version and bitness from Environment, active adapter MAC addresses, culture names, user and
 * machine names, and administrator membership. GetSystemInfo builds the only instances and fills
 * both parts, and each ToString prints one value per line. The user details are each read in their
 * own try, so a failure leaves only that field null. The platform queries have no guard, so their
 * exceptions pass out of GetSystemInfo.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Management;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Principal;

namespace CYROVIA
{
  public class SystemInfo
  {
    public PlatformInfo PlatformInfo { get; private set; }
    public UserInfo UserInfo { get; private set; }

    /// <summary>
    /// Private, so instances are created only through GetSystemInfo.
    /// </summary>
    private SystemInfo() {}

    public static SystemInfo GetSystemInfo()
    {
      return new SystemInfo
      {
        PlatformInfo = GetPlatformInfo(),
        UserInfo = GetUserInfo()
      };
    }

    private static PlatformInfo GetPlatformInfo()
    {
      return new PlatformInfo(
        WMI("Win32_OperatingSystem", "Caption"),
        Environment.OSVersion.Version.Major.ToString(),
        Environment.OSVersion.Version.Minor.ToString(),
        WMI("Win32_Processor", "Name"),
        WMI("Win32_OperatingSystem", "TotalVisibleMemorySize"),
        GetMacAddress(),
        Environment.Is64BitOperatingSystem
      );

    }

    private static UserInfo GetUserInfo()
    {
      string locale = null;
      try
      {
        // Locale is read from the UI culture and Language from the current culture.
        locale = System.Globalization.CultureInfo.CurrentUICulture.ToString();
      }
      catch { }

      string language = null;
      try
      {
        language = System.Globalization.CultureInfo.CurrentCulture.ToString();
      }
      catch { }


      // Stays null rather than false when the role check throws, so "unknown" prints differently
      // from "not admin".
      bool? admin = null;
      try
      {
        admin = IsAdministrator();
      }
      catch { }

      string userName = null;
      try
      {
        userName = Environment.UserName;
      }
      catch { }

      string machineName = null;
      try
      {
        machineName = Environment.MachineName;
      }
      catch { }


      return new UserInfo(
        userName,
        locale,
        language,
        machineName,
        admin
      );
    }

    /// <summary>
    /// Returns the named property of the first instance of the WMI class as text, or null if that
    /// property is absent; First throws when the class has no instances.
    /// </summary>
    private static string WMI(string managementPath, string propertyName)
    {
      using (var mgt = new ManagementClass(managementPath))
      {
        using (var objMOC = mgt.GetInstances())
        {
          var mo = (from ManagementObject mo_ in objMOC
                    select mo_).First();

          var prop = from PropertyData prop_ in mo.Properties
                     where prop_.Name == propertyName
                     select prop_;

          string retVal = null;
          var data = prop.FirstOrDefault();
          if (data != null)
          {
            retVal = data.Value.ToString();
          }
          return retVal;
        }
      }
    }
    private static List<string> GetMacAddress()
    {
      // Keeps only adapters that are up and are not loopback or tunnel; each address is written as
      // hex digits without separators, and the list may be empty.
      return (NetworkInterface.GetAllNetworkInterfaces()
             .Where(adapter => adapter.OperationalStatus == OperationalStatus.Up)
             .Where(adapter => adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback)
             .Where(adapter => adapter.NetworkInterfaceType != NetworkInterfaceType.Tunnel)
             .Select(adapter => adapter.GetPhysicalAddress().ToString())
        ).ToList();
    }

    public static bool IsAdministrator()
    {
      // Checks whether the current Windows identity is in the built-in Administrators role.
      return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
    }

    public override string ToString()
    {
      var retVal = new StringBuilder();

      retVal.Append(PlatformInfo.ToString());
      retVal.Append(UserInfo.ToString());
      return retVal.ToString();
    }
  }

  public class PlatformInfo
  {
    public string PlatformName { get; private set; }
    public string MajorVersion { get; private set; }
    public string MinorVersion { get; private set; }
    public string CPUName { get; private set; }
    public string MemorySize { get; private set; }
    public List<string> MacAddressList { get; private set; }
    public bool Is64BitOperatingSystem { get; private set; }


    public PlatformInfo(string platformName, string majorVersion, string minorVersion, string cpuName, string memorySize,
      List<string> macAddressList, bool is64BitOperatingSystem)
    {
      this.PlatformName = platformName;
      this.MajorVersion = majorVersion;
      this.MinorVersion = minorVersion;
      this.CPUName = cpuName;
      this.MemorySize = memorySize;
      this.MacAddressList = macAddressList;
      this.Is64BitOperatingSystem = is64BitOperatingSystem;
    }


    public override string ToString()
    {
      var retVal = new StringBuilder();

      retVal.AppendLine("PlatformName: " + PlatformName);
      retVal.AppendLine("MajorVersion: " + MajorVersion);
      retVal.AppendLine("MinorVersion: " + MinorVersion);
      retVal.AppendLine("CPUName: " + CPUName);
      retVal.AppendLine("MemorySize: " + MemorySize);
      // Each address is followed by a comma, so two addresses print as "A,B,"; a null list prints
      // an empty value.
      retVal.Append("MacAddressList: ");
      if (MacAddressList != null)
      {
        foreach (var item in MacAddressList)
        {
          retVal.Append(item + ",");
        }
      }
      retVal.Append(Environment.NewLine);
      retVal.AppendLine("Is64BitOperatingSystem: " + Is64BitOperatingSystem.ToString());
      return retVal.ToString();
    }
  }

  public class UserInfo
  {
    public string UserName { get; private set; }
    public string Locale { get; private set; }
    public string Language { get; private set; }
    public string MachineName { get; private set; }
    public bool? Admin { get; private set; }

    public UserInfo(string userName, string locale, string language, string machineName, bool? admin)
    {
      this.UserName = userName;
      this.Locale = locale;
      this.Language = language;
      this.MachineName = machineName;
      this.Admin = admin;
    }

    public override string ToString()
    {
      var retVal = new StringBuilder();

      retVal.AppendLine("UserName: " + UserName);
      retVal.AppendLine("Locale: " + Locale);
      retVal.AppendLine("Language: " + Language);
      retVal.AppendLine("MachineName: " + MachineName);
      // A null Admin prints as an empty value.
      retVal.AppendLine("Admin: " + Admin);

      return retVal.ToString();
    }
  }
}
