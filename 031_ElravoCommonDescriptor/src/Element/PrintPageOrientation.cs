namespace Elravo.Common.Descriptor.Element
{
	/// <summary>
	/// PORTRAIT is 0 and is the default.
	/// </summary>
	public enum PrintPageOrientation
	{
		PORTRAIT,
		LANDSCAPE,
		REVERSEPORTRAIT,
		REVERSELANDSCAPE
	}
}
