/*
 * Detects the chosen device on a BackgroundWorker while a waiting page is shown, then advances the
 * wizard. Every connection type gets a direct attempt and, if that fails, a second one after a
 * hardware-change rescan. USB gets a third attempt after the model's USB INF files are installed.
 * The outcome is published through MainWindowViewModel.IsDetectedDevice. StartProcess begins the
 * work; InitPage only resets state, and Back and Next stay disabled while the worker runs.
 */
using System.Windows;
using MainInst.Command;
using MainInst.Common;
using MainInst.SearchDeviceLibrary;
using System.IO;
using System.Reflection;
using System.ComponentModel;
using System.Diagnostics;

namespace MainInst.ViewModel
{
    class ConnectionWaitViewModel : BasePageViewModel
    {
        BackgroundWorker DeviceDectetWorker; 
        public ConnectionWaitViewModel(StepViewModel step)
            : base(step)
        {
            // Handlers are attached once here, so every StartProcess call reuses the same worker
            // and the same handlers.
            this.DeviceDectetWorker = new BackgroundWorker();
            using (BackgroundWorker worker = DeviceDectetWorker)
            {
                this.DeviceDectetWorker.WorkerReportsProgress = false;
                this.DeviceDectetWorker.DoWork += new DoWorkEventHandler(DeviceDectetWorker_DoWork);
                this.DeviceDectetWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(DeviceDectetWorker_RunWorkerCompleted);
            }
        }

        private void DeviceDectetWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            string iniFilePath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "MainInst.ini");
            Debug.WriteLine(iniFilePath);

            int progressDegree = 0;

           
            ConnectType connectType = (ConnectType)MainWindowViewModel.UiSelectParameter.ConnectType;
            MainInst.Common.ModelInfoClass.ModelInfo modelInfo  = (ModelInfoClass.ModelInfo)MainWindowViewModel.UiSelectParameter.SelModelInfo;

            
            // Cleared first so code reading the flag during the run sees "not detected" until a
            // search succeeds.
            MainWindowViewModel.IsDetectedDevice = false;

            MainWindowViewModel.IsDetectedDevice = SearchDevice.IsDetectedDevice(modelInfo, connectType);

            // The rescan only runs after a failed first attempt, and the search is repeated with
            // the same model and connection type.
            if (!MainWindowViewModel.IsDetectedDevice)
            {
                Debug.WriteLine("Scan For Hardware Changes");
                MainInst.Common.InstallUsbInf.ScanForHardwareChange();

                MainWindowViewModel.IsDetectedDevice = SearchDevice.IsDetectedDevice(modelInfo, connectType);
            }
      
            // The INF install is reached only for USB and only after both earlier attempts failed.
            if (!MainWindowViewModel.IsDetectedDevice && connectType == ConnectType.USB)
            {
                Debug.WriteLine("Install USB info");
                MainInst.Common.InstallUsbInf.InstallUsbInfForAll(modelInfo);

                Debug.WriteLine("Install usb info successful");

                MainWindowViewModel.IsDetectedDevice = SearchDevice.IsDetectedDevice(modelInfo, connectType);
            }

            e.Result = progressDegree;
        }

        /// <summary>
        /// Both branches execute Next, so the wizard moves on whether or not detection succeeded.
        /// Detection failure is not an error here; it travels through IsDetectedDevice. On an
        /// exception, the message box appears after the page has already advanced.
        /// </summary>
        void DeviceDectetWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            MainWindow mainWindow = (MainWindow)App.Current.MainWindow;
            DelegateCommand nextCommand = mainWindow.Next.Command as DelegateCommand;

            if (e.Error != null)
            {
                // show error
                nextCommand.Execute();
                nextCommand.RaiseCanExecuteChanged();
                System.Windows.MessageBox.Show(e.Error.Message);
                return;
            }

            nextCommand.Execute();
            nextCommand.RaiseCanExecuteChanged();
        }

        public void StartProcess()
        {
            // A call made while the worker is still running is ignored rather than queued.
            if (!this.DeviceDectetWorker.IsBusy)
            {
                this.DeviceDectetWorker.RunWorkerAsync();
            }
        }

        public override void InitPage()
        {
            this.Visibility = System.Windows.Visibility.Visible;    
            MainWindowViewModel.IsDetectedDevice = false;
        }

        /// <summary>
        /// Cancel stays disabled for the whole time the page is shown.
        /// </summary>
        public override bool CanDoCancel()
        {
            return false;
        }

        public override bool CanMoveBack()
        {
            return !this.DeviceDectetWorker.IsBusy;
        }

        public override bool CanMoveNext()
        {
            return !this.DeviceDectetWorker.IsBusy;
        }
    }
}
