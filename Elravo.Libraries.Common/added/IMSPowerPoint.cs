namespace Elravo.Libraries.Common.MSOffice
{
    /// <summary>
    /// The PowerPoint converter (the Windows front end registers its Aspose one).
    /// </summary>
    public interface IMSPowerPoint : IMSOfficeBase
    {
    }
}
