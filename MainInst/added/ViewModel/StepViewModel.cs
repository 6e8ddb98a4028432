// One entry of the wizard's step list (missing from 027), written from its callers (MainWindow, MainWindowViewModel, BasePageViewModel).
using System.Windows;
using System.Windows.Media;

namespace MainInst.ViewModel
{
    /// <summary>
    /// The label of one step; shown while at least one of its pages is visible.
    /// </summary>
    class StepViewModel : NotificationObject
    {
        /// <summary>
        /// Resource key of the step's text.
        /// </summary>
        public string ResoutceID { get; private set; }

        private SolidColorBrush textColor = new SolidColorBrush(Colors.White);
        private SolidColorBrush backColor = new SolidColorBrush(Colors.White) { Opacity = 0.0 };
        private FontWeight textWeight = FontWeights.Normal;
        private int visibilityCount;

        public StepViewModel(string resourceId)
        {
            ResoutceID = resourceId;
        }

        public SolidColorBrush TextColor
        {
            get { return textColor; }
        }

        public SolidColorBrush BackColor
        {
            get { return backColor; }
        }

        public FontWeight TextWeight
        {
            get { return textWeight; }
            set
            {
                textWeight = value;
                RaisePropertyChange("TextWeight");
            }
        }

        /// <summary>
        /// Number of this step's pages that are visible.
        /// </summary>
        public int VisibilityCount
        {
            get { return visibilityCount; }
            set
            {
                visibilityCount = value;
                RaisePropertyChange("VisibilityCount");
                RaisePropertyChange("Visibility");
            }
        }

        public Visibility Visibility
        {
            get { return 0 < visibilityCount ? Visibility.Visible : Visibility.Collapsed; }
        }

        /// <summary>
        /// Sets the text colour and how strongly the step's background is drawn (0: not at all, 1: fully).
        /// </summary>
        public void SetColor(Color newTextColor, double backOpacity)
        {
            textColor = new SolidColorBrush(newTextColor);
            backColor = new SolidColorBrush(Colors.White) { Opacity = backOpacity };
            RaisePropertyChange("TextColor");
            RaisePropertyChange("BackColor");
        }
    }
}
