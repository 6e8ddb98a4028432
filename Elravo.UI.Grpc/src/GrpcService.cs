using System.IO.Compression;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Grpc.Net.Client;

namespace Elravo.UI.Grpc;

/// <summary>
/// The certificate of the notifier's gRPC server (a self-signed one for localhost, shipped zipped as an embedded
/// resource) and the channel through which the main app reaches that server.
/// </summary>
public static class GrpcService
{
    /// <summary>Name of the embedded resource: a zip whose first file is the certificate (PKCS#12).</summary>
    public const string PfxResourceName = "Elravo.UI.Grpc.Resources.localhost.zip";

    /// <summary>File name the server writes the certificate to, in the user's application data directory.</summary>
    public const string PfxFileName = "localhost.pfx";

    /// <summary>Key of the PKCS#12 file.</summary>
    public const string PfxKey = "ElravoGrpcLocalhost";

    /// <summary>
    /// Reads the first file of a zipped embedded resource of this assembly into memory.
    /// </summary>
    /// <returns>The file's content, positioned at its start; null when the resource or the file is missing.</returns>
    public static MemoryStream GetZippedResourceFirstFileAsMemoryStream(string resourceName)
    {
        using var resource = typeof(GrpcService).Assembly.GetManifestResourceStream(resourceName);
        if (resource == null)
        {
            return null;
        }
        using var zip = new ZipArchive(resource, ZipArchiveMode.Read);
        var entry = zip.Entries.FirstOrDefault();
        if (entry == null)
        {
            return null;
        }
        var memoryStream = new MemoryStream();
        using (var file = entry.Open())
        {
            file.CopyTo(memoryStream);
        }
        memoryStream.Position = 0;
        return memoryStream;
    }

    /// <summary>
    /// A channel to the notifier's server on this machine (port from PortUtils), over HTTPS that trusts exactly the
    /// shipped certificate.
    /// </summary>
    public static GrpcChannel CreateChannel()
    {
        using var pfx = GetZippedResourceFirstFileAsMemoryStream(PfxResourceName);
        var shipped = X509CertificateLoader.LoadPkcs12(pfx.ToArray(), PfxKey);
        var handler = new SocketsHttpHandler
        {
            SslOptions = new SslClientAuthenticationOptions
            {
                RemoteCertificateValidationCallback = (sender, certificate, chain, errors) =>
                    certificate != null && certificate.GetRawCertData().AsSpan().SequenceEqual(shipped.RawData),
            },
        };
        return GrpcChannel.ForAddress($"https://localhost:{PortUtils.GetGrpcPort()}",
                                      new GrpcChannelOptions { HttpHandler = handler });
    }
}
