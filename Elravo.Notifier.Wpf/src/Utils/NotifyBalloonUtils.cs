/*
 * Reports the display's scaling relative to 96 DPI by reading the screen device context's logical
 * pixels per inch on each axis.
 */
using System;
using System.Runtime.InteropServices;

namespace Elravo.Notifier.Wpf.Utils;

public static class NotifyBalloonUtils
{
	public class MagnificationScale
	{
		public double X;

		public double Y;
	}

	private const int Logpixelsx = 88;

	private const int Logpixelsy = 90;

	[DllImport("user32.dll", EntryPoint = "SetProcessDPIAware")]
	private static extern bool SetProcessDPIAware();

	[DllImport("user32.dll", EntryPoint = "GetDC")]
	private static extern IntPtr GetDC(IntPtr hwnd);

	[DllImport("gdi32.dll", EntryPoint = "GetDeviceCaps")]
	private static extern int GetDeviceCaps(IntPtr hdc, int index);

	[DllImport("user32.dll", EntryPoint = "ReleaseDC")]
	private static extern int ReleaseDC(IntPtr hwnd, IntPtr hdc);

	public static MagnificationScale GetMagnification()
	{
		// Making the process DPI-aware first makes GetDeviceCaps return the real DPI instead of a
		// virtualized 96. This affects the whole process, not just this call.
		SetProcessDPIAware();
		IntPtr hwnd = GetDC(IntPtr.Zero);
		// Example: at 144 DPI, 144 / 96.0 gives a scale of 1.5.
		double xscale = (double)GetDeviceCaps(hwnd, Logpixelsx) / 96.0;
		double yscale = (double)GetDeviceCaps(hwnd, Logpixelsy) / 96.0;
		ReleaseDC(IntPtr.Zero, hwnd);
		return new MagnificationScale
		{
			X = xscale,
			Y = yscale
		};
	}
}
