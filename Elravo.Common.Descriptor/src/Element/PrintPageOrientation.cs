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
		REVERSELANDSCAPE,
		// Named by Elravo.ADK (037/048) and not held above
		Landscape = LANDSCAPE,
		Portrait = PORTRAIT,
		ReverseLandscape = REVERSELANDSCAPE,
		ReversePortrait = REVERSEPORTRAIT,

	}
}
