/*
 * Gives static access to a status monitor import service that is resolved through RDI on first use
 * and then reused. ImportStatusMonitor acts only on the first import: it sets the processing flag,
 * prepares the registry, shows the confirmation UI and imports if confirmed.
 * CheckStatusMonitiorDriver does nothing until that path has run.
 */
using Elravo.Common.DI;

namespace Elravo.UI.Core.Services
{
    public class StatusMonitorImport
    {
        /// <summary>
        /// Null until the first lookup, then shared by every call.
        /// </summary>
        private static IStatusMonitorImportService _StatusMonitorImportService;

        /// <summary>
        /// Never reset here, so once a first import starts, driver checks stay enabled.
        /// </summary>
        public static bool IsStatusMonitorProcessing { get; private set; }

        public static bool Imported { get; private set; }
        /// <summary>
        /// Stays false when the confirmation UI is declined.
        /// </summary>
        public static bool DeviceSelected { get; private set; }

        private static IStatusMonitorImportService GetStatusMonitorImportInstance()
        {
            if (_StatusMonitorImportService == null)
            {
                _StatusMonitorImportService = RDI.Resolve<IStatusMonitorImportService>();
            }
            return _StatusMonitorImportService;
        }

        // 스테이터스모니터데이터 임포트
        public static void ImportStatusMonitor()
        {
            var service = GetStatusMonitorImportInstance();
            if (service.IsFirstStatusMonitorImport())
            {
                IsStatusMonitorProcessing = true;

                // 임포트 전 레지스트리 작업 : 임포트 확인창에서 OK 시 DriverInstaller Import 진행됨
                service.SetFirstStatusMonitorRegistry();

                //장비선택팝업 출력 후 선택 장비에 따른 드라이버 임포트 수행
                if (service.ShowImportConfirmUI())
                    DeviceSelected = service.Import();
                // Set even when confirmation was declined.
                Imported = true;
            }
        }

        //온라인 도움말에서 재설치 버튼 클릭 시, 최초의 장비ID값으로 재설치 처리
        public static void CheckStatusMonitiorDriver()
        {
            if (IsStatusMonitorProcessing)
            {
                // The driver check runs before the offering file copy.
                GetStatusMonitorImportInstance().CheckStatusMonitorDriver();
                GetStatusMonitorImportInstance().CopyOfferingFile();
            }
        }

        public static bool CopyDeviceInfoRegistry(string modelName)
        {
            return GetStatusMonitorImportInstance().CopyDriverInfoByModelName(modelName);
        }
    }
}
