using System;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;

using Microsoft.Win32;

using Elravo.Common.Error;

namespace Elravo.Libraries.Windows
{
	/// <summary>
	/// Lib for communicating with Adobe Acrobat or Adobe Reader through DDE.
	/// </summary>
	public class AcrobatAccess
	{
		/// <summary>
		/// Returns the currently selected printer on the system.
		/// </summary>
		public static string GetDefaultPrinter()
		{
			// A new PrintDocument starts out on the system default printer, so its name is the
			// current default.
			using (PrintDocument pd = new PrintDocument())
				return pd.PrinterSettings.PrinterName;
		}


		/// <summary>
		/// Sets the specified printer as the default printer for the system.
		/// </summary>
		public static string SetDefaultPrinter(string printerName)
		{
			//Set the Default printer
			Type t = Type.GetTypeFromProgID("WScript.Network");
			var instance = Activator.CreateInstance(t);
			t.InvokeMember("SetDefaultPrinter",
				BindingFlags.InvokeMethod,
				null,
				instance,
				new object[] { printerName });
			return printerName;
		}


		/// <summary>
		/// Returns the Major version of the AcroRd.exe or Acrobat.exe.
		/// </summary>
		public static int GetExeMajorVersion(string filepath)
		{
			return System.Diagnostics.FileVersionInfo.GetVersionInfo(filepath).FileMajorPart;
		}


		/// <summary>
		/// Returns "R" for Adobe Reader or "A" for Adobe Acrobat (for DDE communication).
		/// </summary>
		public static string GetAcrobatExeType(string filepath)
		{
			// The match is case-sensitive, so any path not containing exactly "AcroRd32.exe" is
			// treated as Acrobat.
			if (filepath.Contains(@"AcroRd32.exe"))
				return "R";
			else
				return "A";
		}


		/// <summary>
		/// Returns DDE Server string ("R10", "R11", "A10", "A11") depending upon
		/// Adobe Acrobat or Adobe Reader version and type.
		/// If version is lesser than 10, string returned will be empty.
		/// Note : From Adobe Reader 10, DDE Server string supports version + type
		/// </summary>
		public static string GetAcrobatDDEServiceString(string filepath)
		{
			if (GetExeMajorVersion(filepath) < 10)
				return "";
			else
				return (GetAcrobatExeType(filepath) + GetExeMajorVersion(filepath).ToString());
		}


		/// <summary>
		/// Sends a print job command for the specified file to Adobe's printing
		/// service.
		/// </summary>
		public static bool Print(string PDFFile,
			string printerName, string driverName, string portName)
		{
			bool result = false;
			string oldPrinter = null;

			try
			{
				//Get AdobeReader/Acrobat path
				string exeFilePath = GetAdobeReaderPath();

				oldPrinter = GetDefaultPrinter();
				// The default printer is switched because FilePrintSilent prints to the default
				// printer; the finally block restores it.
				SetDefaultPrinter(printerName);

				//Start AdobeReader /Acrobat in pooling mode
				string arguments = String.Format("/n /h");
				// Reader is started hidden first so its DDE server exists before the connect loop
				// below; the exit code is not checked here.
				Process process = Process.Start(new ProcessStartInfo()
				{
					FileName = exeFilePath,
					Arguments = arguments,
					CreateNoWindow = true,
					ErrorDialog = false,
					UseShellExecute = false,
					WorkingDirectory = Path.GetTempPath(),
					WindowStyle = ProcessWindowStyle.Hidden
				});

				int dwInst = 0;
				// The delegate is held in a local so it stays referenced while DDEML may call it.
				NativeMethods.DdeCallback cb = OnDdeCallback;
				int afCmd = NativeMethods.APPCMD_CLIENTONLY;

				// init dde with the custom callback
				NativeMethods.DdeInitialize(ref dwInst, cb, afCmd, 0);

				// For version 10 and later the service becomes e.g. "acroviewR11" or
				// "acroviewA10"; older versions use plain "acroview".
				string serviceString = "acroview" + GetAcrobatDDEServiceString(exeFilePath);
				if (dwInst != 0 && process != null)
				{
					IntPtr hszServ = NativeMethods.DdeCreateStringHandle(dwInst,
						serviceString, NativeMethods.CP_WINANSI);
					IntPtr hszTopic = NativeMethods.DdeCreateStringHandle(dwInst,
						"control", NativeMethods.CP_WINANSI);
					IntPtr hConv = IntPtr.Zero;
					// This loop gives up after 60 seconds or when the viewer process exits, if the
					// DDE server never registers under serviceString.
					Stopwatch connectTimer = Stopwatch.StartNew();
					do
					{
						hConv = NativeMethods.DdeConnect(dwInst, hszServ, hszTopic, IntPtr.Zero);
					}
					while (hConv == IntPtr.Zero && !process.HasExited
						&& connectTimer.ElapsedMilliseconds < 60000);
					NativeMethods.DdeFreeStringHandle(dwInst, hszTopic);
					NativeMethods.DdeFreeStringHandle(dwInst, hszServ);

					if (hConv != IntPtr.Zero)
					{
						//Execute command
						string exe_command = "[FilePrintSilent(\"" + PDFFile + "\")]";
						// The command must be NUL-terminated for CF_TEXT. It is encoded with the
						// ANSI code page to match CP_WINANSI, so non-ASCII paths in PDFFile
						// survive.
						byte[] cmd = System.Text.Encoding.Default.GetBytes(exe_command + "\0");
						int pdwResult = 0;
						// A non-zero return means only that the execute transaction was accepted
						// within 60 seconds, not that the page reached the printer.
						if (NativeMethods.DdeClientTransaction(cmd, cmd.Length, hConv,
							IntPtr.Zero, NativeMethods.CF_TEXT,
							NativeMethods.XTYP_EXECUTE, 60000,
							ref pdwResult) != IntPtr.Zero)
						{
							result = true;
						}

						//Close AdobeReader/Acrobat
						exe_command = "[AppExit()]";
						// AppExit is sent even when printing failed, so the hidden process shuts
						// down.
						cmd = System.Text.Encoding.ASCII.GetBytes(exe_command + "\0");
						pdwResult = 0;
						NativeMethods.DdeClientTransaction(cmd, cmd.Length, hConv, IntPtr.Zero,
							NativeMethods.CF_TEXT, NativeMethods.XTYP_EXECUTE,
							60000, ref pdwResult);

						NativeMethods.DdeDisconnect(hConv);
					}

					NativeMethods.DdeUninitialize(dwInst);
				}
				GC.KeepAlive(cb);

				//If the process hasn't die out, kill it !
				if (process.HasExited == false)
				{
					process.Kill();
					process.WaitForExit();
				}
				process.Dispose();
			}
			catch (Exception exception)
			{
				// The exception is converted but not rethrown or returned, so every failure shows
				// only as a false result.
				var wrapped = ElravoCoreException.ConvertToElravoCoreException(exception, FunctionCode.UnitTest, 0, 0);
			}
			finally
			{
				// oldPrinter is set only after the registry lookup succeeds, so a failed path
				// lookup leaves the default printer untouched.
				if (oldPrinter != null)
					SetDefaultPrinter(oldPrinter);
			}

			return result;
		}


		/// <summary>
		/// Gets Adobe Reader/Acrobat path by reading registry.
		/// </summary>
		public static string GetAdobeReaderPath()
		{
			string fileValue = null;
			string exeName = "AcroRd32.exe";

			RegistryKey localMachine = Registry.LocalMachine;
			RegistryKey acrobatKey = null;

			// Check Adobe Reader X (10.0) installed
			string RegPath = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths";
			acrobatKey = localMachine.OpenSubKey(String.Format(@"{0}\{1}", RegPath, exeName));
			if (acrobatKey != null)
			{
				// The default (unnamed) value of an App Paths key holds the full exe path; a key
				// without that value would throw here.
				fileValue = acrobatKey.GetValue(string.Empty).ToString();
				acrobatKey.Close();
			}
			// Reader is preferred; Acrobat is tried only when no Reader entry exists.
			if (fileValue == null)
			{
				//Check Acrobat (XI, able to print XFA),10, version installed
				exeName = "Acrobat.exe";
				acrobatKey = localMachine.OpenSubKey(String.Format(@"{0}\{1}", RegPath, exeName));
				if (acrobatKey != null)
				{
					fileValue = acrobatKey.GetValue(string.Empty).ToString();
					acrobatKey.Close();
				}
				if (fileValue == null)
				{
					//error
					throw new ElravoCoreException(ElravoCoreErrorCode.AcrobatPathGetFailed);
				}
			}

			return fileValue;
		}


		/// <summary>
		/// The no-op callback only satisfies DdeInitialize; this client handles no server
		/// notifications.
		/// </summary>
		private static IntPtr OnDdeCallback(int uType, int uFmt, IntPtr hConv,
			IntPtr hsz1, IntPtr hsz2, IntPtr hData, IntPtr dwData1, IntPtr dwData2)
		{
			return IntPtr.Zero;
		}
	}
}
