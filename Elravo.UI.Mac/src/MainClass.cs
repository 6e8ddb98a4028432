/*
 * Sets TMPDIR to the temporary directory reported by bash, then starts the AppKit application;
 * failures there are swallowed so launch continues.
 */
using System;
using System.IO;
using System.Diagnostics;
using AppKit;

namespace Elravo.UI.Mac 
{
	class MainClass
	{
		static void Main (string[] args)
		{
			// アプリケーションの一時ディレクトリを設定する
			SetTempDir();

			// SetTempDir runs first so TMPDIR is already set when the application starts.
			NSApplication.Init ();
			NSApplication.Main (args);
		}

		/// <summary>
		/// アプリケーションの一時ディレクトリを設定する
		///	アプリケーション毎に固有の一時ディレクトリパスを設定する
		/// </summary>
		static void SetTempDir ()
		{
			try
			{
				string tempPath = GetDefaultTempPath();
				if (Directory.Exists(tempPath))
				{
					Environment.SetEnvironmentVariable("TMPDIR", tempPath);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// パスを取得する
		/// </summary>
		/// <returns>一時ディレクトリのパス</returns>
		static string GetDefaultTempPath()
		{
			// mktemp -u prints a unique path without creating a file, and dirname reduces it to
			// its directory.
			string command = "dirname $(mktemp -u)";
			Process p = new Process()
			{
				StartInfo = new ProcessStartInfo()
				{
					FileName = "/bin/bash",
					Arguments = "-c \"" + command + "\"",
					RedirectStandardOutput = true,
					UseShellExecute = false,
					CreateNoWindow = true
				}
			};
			p.Start();
			p.WaitForExit();
			return p.StandardOutput.ReadToEnd().Trim();
		}
	}
}
