// Query2 (written from its callers): how a fax device receives and how full its fax memory is.
namespace Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.FaxMemoryInformationMIB
{
    public class FaxMemoryInformation
    {
        public enum ReceiveMode
        {
            Print,
            Storage,
            StorageAndPrint,
            Cache,
            CacheAndPrint
        }

        public enum MemoryState
        {
            Normal,
            NearFull,
            Full
        }

        /// <summary>
        /// At or above this share of Max the memory is NearFull.
        /// </summary>
        private const int NearFullPercent = 80;

        public FaxMemoryInformation(ReceiveMode currentMode, int current, int newCount, int max)
        {
            CurrentMode = currentMode;
            Current = current;
            New = newCount;
            Max = max;
        }

        public ReceiveMode CurrentMode { get; }
        public int Current { get; }
        public int New { get; }
        public int Max { get; }

        public MemoryState State => Max > 0 && Current >= Max ? MemoryState.Full
            : Max > 0 && Current * 100 >= Max * NearFullPercent ? MemoryState.NearFull : MemoryState.Normal;
    }
}
