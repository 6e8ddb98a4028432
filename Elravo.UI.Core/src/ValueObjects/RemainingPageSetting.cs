/*
 * Holds one settable RemainingPageType number, which starts at 1.
 */
namespace Elravo.UI.Core.ValueObjects
{
	public class RemainingPageSetting
	{
		public RemainingPageSetting()
		{
		}

		public int RemainingPageType { get; set; } = 1;
	}
}
