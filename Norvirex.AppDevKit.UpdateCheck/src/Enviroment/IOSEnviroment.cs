namespace Norvirex.AppDevKit.UpdateCheck.Enviroment
{
    /// <summary>
    /// The OS data that is sent with each update request.
    /// </summary>
    public interface IOSEnviroment
    {
        string Locale { get; }

        string OSVersion { get; }
    }
}
