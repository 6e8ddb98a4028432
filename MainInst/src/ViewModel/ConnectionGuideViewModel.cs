/*
 * Shows a wizard page that guides the user through connecting the device when a USB or LAN
 * connection was chosen but no device was detected. InitPage reads the shared
 * UiSelectParameter.ConnectType and picks a guide image and tip text to match. It turns the GDI
 * bitmap into a WPF ImageSource and sets the step counts that MainWindowViewModel.MoveToNextPage
 * and MoveToBackPage use. VisibilityJudge reads the static MainWindowViewModel.IsDetectedDevice to
 * decide whether navigation stops here or passes over this page.
 */
namespace MainInst.ViewModel
{
    using MainInst.Common;
    using wmUtility = MainInst.Common.WindowMessageUtility;
    using System.Windows.Media;
    using System;
    using System.Runtime.InteropServices;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using System.Drawing;
    using System.Windows.Interop;

    /// <summary>
    /// CreatePages adds this page right after the connection-wait page, and both share the same
    /// connection-type step, so they highlight the same step entry.
    /// </summary>
    class ConnectionGuideViewModel : BasePageViewModel
    {

        private string userGuideText;
        private ImageSource image;

        public string UserGuideText
        {
            get { return this.userGuideText; }
            set
            {
                this.userGuideText = value;
            }
        }

        public ImageSource Image
        {
            get { return this.image; }
            set
            {
                this.image = value;
            }
        }

        #region Constructor / Destructor

        public ConnectionGuideViewModel(StepViewModel step)
            : base(step)
        {
        }

        #endregion

        #region Public

        /// <summary>
        /// Loads the guide image for the chosen connection from the file named in [UserGuideInfo],
        /// or from the embedded image if that file is missing, and sets Back to skip two pages.
        /// </summary>
        public override void InitPage()
        {
            // Stays a zero handle unless the USB or LAN branch below assigns a bitmap to it.
            IntPtr img = new IntPtr();

            IniFile iniFileMainInst = new IniFile( Path.Combine( Path.GetDirectoryName( Assembly.GetExecutingAssembly().Location ), "MainInst.ini" ) );
            // The section is read as key/value pairs, and the indexers below throw
            // KeyNotFoundException if a FilePath_ key is missing.
            Dictionary<string, string> imageSection = iniFileMainInst.EnumKeyValues( "UserGuideInfo" );

            /*USB接続を選択した場合*/
            if (MainWindowViewModel.UiSelectParameter.ConnectType == (int)wmUtility.ConnectType.USB)
            {
                // The file name from the ini is resolved against the folder holding the running
                // assembly, so a relative entry points next to the executable.
                string filePath = Path.Combine( Path.GetDirectoryName( Assembly.GetExecutingAssembly().Location ), imageSection[ "FilePath_UsbNotFound" ] );
                //ファイルパスからイメージ取得
                if( File.Exists( filePath ) )
                {
                    Bitmap customBmp = new Bitmap( filePath );
                    // GetHbitmap creates a new GDI handle that must be released with DeleteObject
                    // once it has been converted.
                    img = customBmp.GetHbitmap();
                }
                else
                {
                    //埋め込みイメージ ※画像が4.3を超えても4.3で表示される。
                    img = Properties.Resources.connectionType_USB.GetHbitmap();
                }

                // The text comes from the resource set whose culture the constructor chose with
                // ChangeCulture.
                UserGuideText = MainWindowViewModel.ResourceProvider.GetResource()[ "STR_CONNECTTYPE_USB_TIPS" ];
            }

            /*LAN接続を選択した場合*/
            if (MainWindowViewModel.UiSelectParameter.ConnectType == (int)wmUtility.ConnectType.LAN)
            {
                string filePath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), imageSection["FilePath_LanNotFound"]);
                //ファイルパスからイメージ取得
                if (File.Exists(filePath))
                {
                    Bitmap customBmp = new Bitmap(filePath);
                    img = customBmp.GetHbitmap();
                }
                else
                {
                    //埋め込みイメージ ※画像が4.3を超えても4.3で表示される。
                    img = Properties.Resources.connectionType_LAN.GetHbitmap();
                }

                UserGuideText = MainWindowViewModel.ResourceProvider.GetResource()["STR_CONNECTTYPE_LAN_TIPS"];
            }


            /* DeviceSelect navigate時で接続前の場合*/
            if (MainWindowViewModel.UiSelectParameter.ConnectType == (int)wmUtility.ConnectType.NONE)
            {
                // With no connection chosen, no image is built and BackStepCount keeps whatever
                // value it already had.
                NextStepCount = 1;
            }
            else {

                // The HBITMAP is copied into a WPF image and then freed with DeleteObject, because
                // GetHbitmap creates a GDI object that the garbage collector does not release.
                Image = 
                    System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(img, IntPtr.Zero, 
                    System.Windows.Int32Rect.Empty, 
                    System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());
                    
                DeleteObject(img);

                NextStepCount = 1;
                // With pages at relative positions type-select, wait and guide, Back from the
                // guide page lands two back, on type-select, so the wait page is passed over.
                BackStepCount = 2;
            }
        }

        /// <summary>
        /// Declares the GDI function that frees the handle made by GetHbitmap; the caller ignores
        /// its boolean result.
        /// </summary>
        [System.Runtime.InteropServices.DllImportAttribute( "gdi32.dll", EntryPoint = "DeleteObject" )]
        [return: MarshalAsAttribute( UnmanagedType.Bool )]
        private static extern bool DeleteObject( [InAttribute()]
       System.IntPtr hObject );

        public override void ExitPage()
        {
            base.ExitPage();
        }

        /// <summary>
        /// ページの表示可否判定ロジック。
        /// </summary>
        public override bool VisibilityJudge(UISelectParameter uiSelectedParam)
        {
            //USBを選択した場合で且つ、機器が未検出か判断
            bool bRet = (uiSelectedParam.ConnectType != (int)wmUtility.ConnectType.NONE) &&
                        !MainWindowViewModel.IsDetectedDevice;

            // Example: with ConnectType USB and IsDetectedDevice still at its initial true, this
            // returns false, so both MoveToNextPage and MoveToBackPage recurse past this page.
            return bRet;
        }

        #endregion
    }
}
