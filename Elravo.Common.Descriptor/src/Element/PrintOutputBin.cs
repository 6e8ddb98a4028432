namespace Elravo.Common.Descriptor.Element
{
	/// <summary>
	/// Starts at 1, so MAILBOX_5 is 9 and 0 names no member.
	/// </summary>
	public enum PrintOutputBin
	{
AUTO_SELECT = 1,
BUILTIN_BIN,
STACKER,
SORTER,
MAILBOX_1,
MAILBOX_2,
MAILBOX_3,
MAILBOX_4,
MAILBOX_5,
Auto = AUTO_SELECT,
Bin1 = 11,
Bin2 = 12,
FaceDown = BUILTIN_BIN,
// Named by Elravo.ADK (037/048) and not held above
AutoSelect = AUTO_SELECT,
Bin3 = 14,
Bin4 = 15,
Bin5 = 16,
Bin6 = 17,
Bin7 = 18,
LargeCapacity = 19,
        FaceUp = 20,
        OutputBin1 = 21,
        OutputBin2 = 22,
        OutputTray1 = 23,
        OutputTray2 = 24,
        // named by the Mac front end's services (006)
        PUNCH_TOP_TRAY = 25,
        FINISHER_FACEDOWN_TRAY = 26,
        FINISHER_SHIFT_SINGLE_FDL = 27,
        FINISHER_3_INSERT_FDL = 28,
        FINISHER_4_INSERT_FDL = 29,
	}
}
