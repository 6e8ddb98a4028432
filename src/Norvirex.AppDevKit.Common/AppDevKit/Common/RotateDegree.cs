// Device kit lower layer (written from the kit's calls): Page rotation.
namespace Norvirex.AppDevKit.Common
{
    /// <summary>
    /// Page rotation, clockwise. The parts spell one angle several ways; those spellings are the
    /// same value: no rotation (NoRotate, None, DegreeNull, Degree0, Angle000, Rotate0, ROTATE_D0),
    /// 90 (Clockwise90, _90, Degree90, Angle090, Rotate90), 180 and 270 likewise.
    /// </summary>
    public enum RotateDegree
    {
        RotateDegreeNone,
        RotateDegree90,
        RotateDegree180,
        RotateDegree270,
        Unknown,
        NoRotate = RotateDegreeNone,
        None = RotateDegreeNone,
        DegreeNull = RotateDegreeNone,
        Degree0 = RotateDegreeNone,
        Angle000 = RotateDegreeNone,
        Rotate0 = RotateDegreeNone,
        ROTATE_D0 = RotateDegreeNone,
        Clockwise90 = RotateDegree90,
        _90 = RotateDegree90,
        Degree90 = RotateDegree90,
        Angle090 = RotateDegree90,
        Rotate90 = RotateDegree90,
        Clockwise180 = RotateDegree180,
        _180 = RotateDegree180,
        Degree180 = RotateDegree180,
        Angle180 = RotateDegree180,
        Rotate180 = RotateDegree180,
        Clockwise270 = RotateDegree270,
        _270 = RotateDegree270,
        Degree270 = RotateDegree270,
        Angle270 = RotateDegree270,
        Rotate270 = RotateDegree270
    }
}
