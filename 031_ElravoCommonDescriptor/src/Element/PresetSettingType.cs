namespace Elravo.Common.Descriptor.Element
{
	/// <summary>
	/// NULL is the member with value 0, not a null reference.
	/// </summary>
	public enum PresetSettingType
	{
		NULL,
		IMAGE,
		TEXT
	}
}
