/*
 * Base view model for the installer's pages. It exposes bindable visibility and colours, forward
 * and back step counts, and virtual hooks and navigation checks that page classes override. Each
 * visibility assignment adjusts the shared StepViewModel's VisibilityCount, so the step object can
 * track how many pages are shown.
 */
using System.Windows;
using System.Windows.Media;

namespace MainInst.ViewModel
{
    class BasePageViewModel : NotificationObject
    {
        /// <summary>
        /// Shared between pages; it must be set before Visibility is assigned, and the
        /// constructor's order of steps ensures this.
        /// </summary>
        public StepViewModel step;

        protected Visibility visibility;
        public Visibility Visibility
        {
            get
            {
                return visibility;
            }
            // Counts every assignment, not only changes: setting Visible twice adds 2, and both
            // Hidden and Collapsed subtract 1.
            set
            {
                visibility = value;
                if (Visibility.Visible == value)
                {
                    ++step.VisibilityCount;
                }
                else
                {
                    --step.VisibilityCount;
                }
                RaisePropertyChange("Visibility");
            }
        }

        /// <summary>
        ///  往后的页
        /// </summary>
        private int nextStepCount = 1;
        /// <summary>
        /// Both step counts default to 1 and raise no change notification, so bound controls do not
        /// see later changes.
        /// </summary>
        public int NextStepCount
        {
            get
            {
                return nextStepCount;
            }
            set
            {
                nextStepCount = value;
            }
        }
        /// <summary>
        /// 往前的页
        /// </summary>
        private int backStepCount = 1;
        public int BackStepCount
        {
            get
            {
                return backStepCount;
            }
            set
            {
                backStepCount = value;
            }
        }

        /// <summary>
        /// 颜色
        /// </summary>
        private SolidColorBrush backColor = new SolidColorBrush(Colors.Transparent);
        private SolidColorBrush textColor = new SolidColorBrush(Color.FromArgb(0xff, 85, 142, 220));

        public SolidColorBrush BackColor
        {
            get
            {
                return backColor;
            }
            set
            {
                backColor = value;
                RaisePropertyChange("BackColor");
            }
        }

        public SolidColorBrush TextColor
        {
            get
            {
                return textColor;
            }
            set
            {
                textColor = value;
                RaisePropertyChange("TextColor");
            }
        }

        /// <summary>
        /// Changes the existing brushes' colours in place instead of replacing the brushes, so no
        /// property-change event is raised; elements already using these brushes repaint through
        /// the brushes themselves.
        /// </summary>
        public void SetColor(Color newTextColor, Color newBackColor)
        {
            TextColor.Color = newTextColor;
            BackColor.Color = newBackColor;
        }



        public BasePageViewModel(StepViewModel step)
        {
            this.step = step;
            // Goes through the setter, so each new page starts Visible and adds 1 to the step's
            // count.
            Visibility = Visibility.Visible;
        }

        public virtual void InitPage()
        {
        }

        public virtual void ExitPage()
        {
        }

        public virtual void SilentPage()
        {
        }

        /// <summary>
        /// 页面显示与否变化是调用
        /// </summary>
        public virtual void VisibilityChange(Common.UISelectParameter uiSelectedParam)
        {
        }

        /// <summary>
        /// The default ignores the selection parameter and just reports the current visibility.
        /// </summary>
        public virtual bool VisibilityJudge(Common.UISelectParameter uiSelectedParam)
        {
            return Visibility == Visibility.Visible;
        }

        public virtual bool CanMoveNext()
        {
            return true;
        }

        public virtual bool CanMoveBack()
        {
            return true;
        }

        public virtual bool CanDoCancel()
        {
            return true;
        }
    }
}
