// Device kit lower layer (written from the kit's calls): Direction of IBrConnection.Shutdown and SetTimeout: Both (0) reads and writes, Read (1), Write (2); the other members are the spellings other callers use.
namespace Norvirex.Common.DeviceControl
{
    /// <summary>
    /// Direction of IBrConnection.Shutdown and SetTimeout: Both (0) reads and writes, Read (1), Write (2); the other members are the spellings other callers use. The members are the names the kit's callers use.
    /// </summary>
    public enum BrConnectionDirection
    {
        Both,
        Read,
        Write,
        BothDirection,
        InputDirection,
        OutputDirection,
        Up,
        InOut,
        Input,
        Output,
        Down
    }
}
