namespace Norvirex.AppDevKit.UpdateCheck.Communication
{
    /// <summary>
    /// Which data the update server inspects; sent with the request as its number.
    /// </summary>
    public enum InspectMode
    {
        Off = 0,
        CertificateCheck = 1,
        UpdateToolDevelopmentDataCheck = 2,
        UpdateToolProductDistributionDataCheck = 3,
    }
}
