/*
 * Shows a native color-selection dialog from ColorDropDialog.dll and reports the chosen color to a
 * listener. ShowDialog copies the RGB values, level and keep-dark flag of a DropOutCustomColor
 * into a Param struct and creates a native instance. It passes the parameters, then shows the
 * dialog with a localized title and a language ID taken from the current culture. When the dialog
 * returns 1, it reads the parameters back and hands a newly built color to the listener. The
 * native instance is destroyed in a finally block on every path, and Dismiss does nothing.
 */
#region Library
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using Elravo.UI.Core.Services;
using Elravo.UI.Wpf.Properties;
using Elravo.Common.Descriptor.Element;
#endregion

namespace Elravo.UI.Wpf.Services
{
    /// <summary>
    /// Color select dialog service for DropOutColor control.
    /// </summary>
    public class DropOutCustomColorDialogService : IDropOutCustomColorDialogService
    {
        #region Structures

        /// <summary>
        /// Structure of 24-bit RGB value.
        /// </summary>
        public struct Color
        {
            /// <summary>
            /// The field order and int types define the layout marshalled to the native library, so
            /// reordering or retyping these fields changes what it receives.
            /// </summary>
            public int red;
            public int green;
            public int blue;
        }

        /// <summary>
        /// Structure of parameters necessary to show dialog.
        /// </summary>
        public struct Param
        {
            /// <summary>
            /// Embedded by value, so the three color ints come first in the marshalled Param,
            /// followed by level and the flag.
            /// </summary>
            public Color color;
            public int level;
            /// <summary>
            /// A bool field marshals by default as a 4-byte Win32 BOOL.
            /// </summary>
            public bool leaveDarkerColor;
        }

        #endregion

        #region Native methods

        /// <summary>
        /// Each import uses stdcall and Unicode strings; the handle returned by
        /// CreateColorDropInstance is the first argument of every other call.
        /// </summary>
        internal static class NativeMethods
        {
            [DllImport("ColorDropDialog.dll", EntryPoint = "CreateColorDropInstance", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
            public static extern IntPtr CreateColorDropInstance();

            [DllImport("ColorDropDialog.dll", EntryPoint = "SetColorDropParams", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
            public static extern void SetColorDropParams(IntPtr hHandle, Param sParam);

            [DllImport("ColorDropDialog.dll", EntryPoint = "ShowColorDropDialog", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
            public static extern IntPtr ShowColorDropDialog(IntPtr hHandle, IntPtr hWnd, string title, uint dwLangID);

            [DllImport("ColorDropDialog.dll", EntryPoint = "GetColorDropParams", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
            public static extern bool GetColorDropParams(IntPtr hHandle, ref Param sParam);

            [DllImport("ColorDropDialog.dll", EntryPoint = "DestroyColorDropInstance", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
            public static extern void DestroyColorDropInstance(IntPtr hHandle);
        }

        #endregion

        #region Private constant field

        /// <summary>
        /// Keeps only the low nine bits of an LCID; for example, 1031 (0x0407) &amp; 0x1FF gives 7.
        /// </summary>
        private const uint PrimaryLanguageIDMask = 0x1FF;

        #endregion

        #region Public method

        public void Dismiss()
        {

        }

        /// <summary>
        /// Show color select dialog.
        /// </summary>
        /// <param name="color">Current color value.</param>
        /// <param name="listener">Dialog service listener.</param> 
        public void ShowDialog(DropOutCustomColor color, IDropOutCustomColorDialogServiceListener listener)
        {
            // Starts as zero so the finally block always has a value to pass to
            // DestroyColorDropInstance, even if creation throws before assignment.
            IntPtr hHandle = IntPtr.Zero;	//Pointer to dialog instance.

            try
            {
                //Parameters necessary to show dialog.
                var param = new Param
                {
                    color =
                    {
                        red = color.Red,
                        green = color.Green,
                        blue = color.Blue,
                    },
                    level = color.Level,
                    leaveDarkerColor = color.KeepDarkColor
                };

                //Create dialog instance.
                hHandle = NativeMethods.CreateColorDropInstance();

                //Set parametes necessary to show dialog.
                NativeMethods.SetColorDropParams(hHandle, param);

                //Get Language ID and mask.
                uint LanguageID;
                CultureInfo info = CultureInfo.CurrentCulture;
                // The ten listed LCIDs are passed through whole; any other culture is reduced by
                // the mask, so 2057 stays 2057 but 1031 becomes 7.
                switch (info.LCID)
                {
                    case 1028:      //Trad. Chinese
                    case 1033:      //English
                    case 1036:      //French
                    case 1046:      //Brazilian Portuguese
                    case 1050:      //Croatian
                    case 2052:      //Simp. Chinese
                    case 2057:      //UK English
                    case 2070:      //Portuguese
                    case 2074:      //Latin Serbian
                    case 3084:      //Canadian French
                        LanguageID = (uint)info.LCID;
                        break;

                    default:
                        LanguageID = (uint)info.LCID & PrimaryLanguageIDMask;
                        break;
                }

                //Global window handle.
                IntPtr hWnd = IntPtr.Zero;

                //Show dialog and get return value.
                if (NativeMethods.ShowColorDropDialog(hHandle, hWnd, Resources.SCN_DROP_COLOR_SELECT_WINDOWTITLE, LanguageID).ToInt32() == 1)
                {
                    //Get parameters which contains color set in dialog.
                    NativeMethods.GetColorDropParams(hHandle, ref param);

                    // This branch is the only place the listener is called, so any dialog return
                    // value other than 1 ends with no callback.
                    var builder = DropOutCustomColor.CreateBuilder();

                    builder.SetRed(param.color.red);
                    builder.SetGreen(param.color.green);
                    builder.SetBlue(param.color.blue);
                    builder.SetLevel(param.level);
                    builder.SetKeepDarkColor(param.leaveDarkerColor);

                    listener.ColorSelected(builder.Build());
                }
            }
            finally
            {
                //Discard dialog instance.
                NativeMethods.DestroyColorDropInstance(hHandle);
            }
        }
        #endregion
    }
}
