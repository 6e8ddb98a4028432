/*
 * Drives a four-step progress display. Each Status pairs a display text with a symbol string
 * (None, Processing, Completed or Failed), and the view model keeps the index of the step now
 * running. The constructor loads four texts and marks the first step as Processing. OnNext
 * completes the current step and starts the next, OnFailed marks the current step failed, and
 * OnCompleted marks every step completed. Each of these raises change notifications for all
 * properties so bound views refresh.
 */
using Elravo.UI.Core.Services;

namespace Elravo.UI.Core.ViewModels
{
	public class BocBolLinkProgressViewModel : MvvmCross.Core.ViewModels.MvxViewModel
	{
        // アプリ間連携の表示に使う記号
        public static readonly string _Processing = "Processing";
        public static readonly string _Completed = "Completed";
        public static readonly string _Failed = "Failed";
        public static readonly string _None = "None";

        public class Status
        {
            public Status(string text)
            {
                Text = text;
            }

            public string Text { get; private set; }
            public string Symbol { get; internal set; } = _None;
            /// <summary>
            /// A step counts as done once it ends either way, completed or failed.
            /// </summary>
            public bool IsDone { get { return this.Symbol == _Completed || this.Symbol == _Failed; } }
        }

        public Status[] Statuses { get; set; }

        /// <summary>
        /// Index of the step now shown as Processing; OnNext and OnFailed act on this entry.
        /// </summary>
        private int currentIndex = 0;

        public BocBolLinkProgressViewModel()
        {
            var ds = MvvmCross.Platform.Mvx.Resolve<IDisplayStringService>();
            this.Statuses = new Status[]
            {
                new Status(ds.GetString("APP_BOC_BOL_ACTIVATE_MESSAGE1")),
                new Status(ds.GetString("APP_BOC_BOL_ACTIVATE_MESSAGE2")),
                new Status(ds.GetString("APP_BOC_BOL_ACTIVATE_MESSAGE3")),
                new Status(ds.GetString("APP_BOC_BOL_ACTIVATE_MESSAGE4")),
            };

            // The first step shows as running as soon as the view model exists.
            this.Statuses[this.currentIndex].Symbol = _Processing;
        }

        public void OnNext()
        {
            this.Statuses[this.currentIndex].Symbol = _Completed;
            this.currentIndex++;

            // The 4 matches the four statuses. When the last step finishes (index 3 becomes 4),
            // OnCompleted runs instead, so the array is not indexed past its end.
            if(this.currentIndex == 4)
            {
                OnCompleted();
            }
            else
            {
                this.Statuses[this.currentIndex].Symbol = _Processing;
                RaiseAllPropertiesChanged();
            }
        }

        public void OnFailed()
        {
            // The index stays where it is, so the steps after the failed one keep the None symbol.
            this.Statuses[this.currentIndex].Symbol = _Failed;
            RaiseAllPropertiesChanged();
        }

        public void OnCompleted()
        {
            foreach (var it in this.Statuses)
            {
                it.Symbol = _Completed;
            }
            RaiseAllPropertiesChanged();
        }
	}
}
