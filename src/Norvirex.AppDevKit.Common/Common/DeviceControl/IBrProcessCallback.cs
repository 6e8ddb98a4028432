// Device kit lower layer (written from the kit's calls): progress of a job the kit sends to a device.
namespace Norvirex.Common.DeviceControl
{
    public interface IBrProcessCallback
    {
        void OnUpdateProcessProgress(int progress, int page = 0);

        void OnNotifyProcessAlive();
    }
}
