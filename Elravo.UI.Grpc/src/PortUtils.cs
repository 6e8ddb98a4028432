namespace Elravo.UI.Grpc;

/// <summary>
/// The port of the tray notifier's gRPC server, which the main app's client calls on this machine.
/// </summary>
public static class PortUtils
{
    /// <summary>
    /// The one port both programs use: the notifier listens on it and the main app connects to it (a setting, so
    /// that tests can take a free one).
    /// </summary>
    public static int GrpcPort { get; set; } = 50051;

    public static int GetGrpcPort()
    {
        return GrpcPort;
    }
}
