namespace Elravo.Common.Descriptor.Element
{
    /// <summary>
    /// Implicit numbering from 0, so NORMAL is the default value.
    /// </summary>
    public enum CopyQuality
    {
        COPYQUALITY_NORMAL,
        COPYQUALITY_BEST,
        Fast = 2,
        // Named by Elravo.ADK (037/048) and not held above
        Normal = COPYQUALITY_NORMAL,
        Photo = 3,
        Best = 4,
    }
}
