/*
 * View model for the page where the user picks USB, wired LAN or wireless LAN. The constructor
 * builds one ConnectTypeInterface per option. It converts an embedded bitmap into a WPF image and
 * shows the option only when the selected model's matching Enable flag is nonzero. The view binds
 * to the checked states. Next is allowed once any option is checked, and leaving the page stores
 * the chosen type as an integer taken from application resources.
 */
using System;
using System.Windows.Media.Imaging;
using System.Drawing;
using System.Windows.Interop;
using System.Runtime.InteropServices;
using System.Windows.Media;
using MainInst.Common;
using System.Windows;

namespace MainInst.ViewModel
{
    class ConnectionTypeSelectViewModel : BasePageViewModel
    {
        [DllImport("gdi32.dll")]
        static extern bool DeleteObject(IntPtr hObject);

        public ConnectTypeInterface USB
        {
            get;
            set;
        }

        public ConnectTypeInterface WLAN
        {
            get;
            set;
        }

        public ConnectTypeInterface LAN
        {
            get;
            set;
        }

        /// <summary>
        /// Creates one option tile. Its visibility is fixed from the model selected earlier, so
        /// UiSelectParameter.SelModelInfo must be set before this page is constructed.
        /// </summary>
        public ConnectTypeInterface ButtonSetting(Bitmap bitmap,ConnectType connectType)
        {
            ConnectTypeInterface Connect = new ConnectTypeInterface();
            // GetHbitmap creates a separate GDI handle that the Bitmap does not own; DeleteObject
            // releases it once the BitmapSource has been built.
            IntPtr hBitmap = bitmap.GetHbitmap();
            Connect.Image = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(
                                       hBitmap,
                                       IntPtr.Zero, Int32Rect.Empty,
                                       System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());
            DeleteObject(hBitmap);

            ModelInfoClass.ModelInfo modelInfo = MainWindowViewModel.UiSelectParameter.SelModelInfo;
            int modelInfoValue = 0;
            // Any other ConnectType value leaves modelInfoValue at 0, which collapses the option.
            switch (connectType)
            {
                case ConnectType.USB:
                    modelInfoValue = modelInfo.enableUSB;
                    break;

                case ConnectType.WLAN:
                    modelInfoValue = modelInfo.enableWLAN;
                    break;

                case ConnectType.LAN:
                    modelInfoValue = modelInfo.enableLAN;
                    break;
            }
           
            Connect.Visibility = (modelInfoValue != 0 ? Visibility.Visible : Visibility.Collapsed);
            return Connect;
        }

        public ConnectionTypeSelectViewModel(StepViewModel step)
            : base(step)
        {
            USB = ButtonSetting(MainInst.Properties.Resources.connectionType_USB, ConnectType.USB);
            LAN = ButtonSetting(MainInst.Properties.Resources.connectionType_LAN, ConnectType.LAN);
            WLAN = ButtonSetting(MainInst.Properties.Resources.connectionType_WLAN, ConnectType.WLAN);
        }

      

        /// <summary>
        /// Plain holder for one option tile. Its setters raise no change notifications, so the view
        /// only sees values that are present when it reads them.
        /// </summary>
        public class ConnectTypeInterface
        {
            public ConnectTypeInterface()
            {
                IsChecked = false;
                Image = null;
            }

            private ImageSource image;
            public ImageSource Image
            {
                get { return image; }
                set { image = value; }
            }

            private bool isChecked;
            public bool IsChecked
            {
                get { return isChecked; }
                set { isChecked = value; }
            }


            private Visibility visibility;
            public Visibility Visibility
            {
                get { return visibility; }
                set { visibility = value; }
            }
        }

        public override bool CanMoveNext()
        {
            // Next stays disabled until the view has checked at least one option.
            return (this.USB.IsChecked || this.WLAN.IsChecked || this.LAN.IsChecked);
        }

        public override void ExitPage()
        {
            // If several options are checked, USB wins over LAN, and LAN wins over WLAN. With none
            // checked, ConnectType keeps its earlier value. The (int) cast needs each resource to
            // be a boxed int, or it throws InvalidCastException.
            if (this.USB.IsChecked)
            {
                MainWindowViewModel.UiSelectParameter.ConnectType = ((int)Application.Current.Resources["USB"]);
            }
            else if (this.LAN.IsChecked)
            {
                MainWindowViewModel.UiSelectParameter.ConnectType = ((int)Application.Current.Resources["LAN"]);
            }
            else if (this.WLAN.IsChecked)
            {
                MainWindowViewModel.UiSelectParameter.ConnectType = ((int)Application.Current.Resources["WLAN"]);
            }  
        }
    }
}
