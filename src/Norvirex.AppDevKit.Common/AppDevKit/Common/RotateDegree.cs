// Device kit lower layer (written from the kit's calls): Page rotation.
namespace Norvirex.AppDevKit.Common
{
    /// <summary>
    /// Page rotation. The members are the names the kit's callers use.
    /// </summary>
    public enum RotateDegree
    {
        DegreeNull,
        Unknown,
        _90,
        _180,
        _270,
        None,
        Clockwise90,
        Clockwise270,
        NoRotate,
        Clockwise180,
        Degree0,
        Degree90,
        Degree180,
        Degree270,
        RotateDegreeNone,
        RotateDegree90,
        RotateDegree180,
        RotateDegree270
    }
}
