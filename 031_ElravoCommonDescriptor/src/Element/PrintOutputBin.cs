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
// Named by Elravo.ADK (037/048) and not held above
AutoSelect = AUTO_SELECT,
Bin1 = 10,
Bin2 = 11,
Bin3 = 12,
Bin4 = 13,
Bin5 = 14,
Bin6 = 15,
Bin7 = 16,
LargeCapacity = 17,

	}
}
