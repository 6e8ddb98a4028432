/*
 * Names selection levels; every member holds a distinct value from 1 to 21, so none aliases
 * another.
 */
namespace Elravo.Common.Descriptor.Element
{
    public enum CopySelection5
    {
        SELECTION5_HIGHEST = 1,
        SELECTION5_HIGHER,
        SELECTION5_NORMAL,
        SELECTION5_LOWER,
        SELECTION5_LOWEST,
        Middle = 6,
        // Named by Elravo.ADK (037/048) and not held above
        Auto = 7,
        Excel = 8,
        MapPhotoGraph = 9,
        Photo = 10,
        Text = 11,
        Dim = 12,
        ExtraDim = 13,
        ExtraLights = 14,
        Lights = 15,
        Normal = 16,
        /// <summary>
        /// Selection1 to Selection5 are new values 17 to 21, not aliases of SELECTION5_HIGHEST to
        /// SELECTION5_LOWEST (1 to 5).
        /// </summary>
        Selection1 = 17,
        Selection2 = 18,
        Selection3 = 19,
        Selection4 = 20,
        Selection5 = 21,
    }
}
