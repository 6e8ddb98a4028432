/*
 * Hosts gRPC and gRPC-Web services over HTTPS on the loopback interface, with client-certificate
 * authentication. The constructor builds and starts the host. Caller delegates register services
 * and map endpoints, and a PFX certificate is written to the user data directory if it is not
 * already there.
 */
using Microsoft.AspNetCore.Authentication.Certificate;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Routing;
using Microsoft.AspNetCore.Server.Kestrel.Core;
using Microsoft.Extensions.DependencyInjection;
using Elravo.UI.Core.Services;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using MvvmCross.Platform;


namespace Elravo.UI.Grpc;

public class GrpcServer
{
    private WebApplication? webAppForGRPC;

    public GrpcServer(int serverPort, 
         Action<IServiceCollection> action4addSingleton,
         Action<IEndpointRouteBuilder> action4endpointRoutedBuilder)
    {
       
        var builder = WebApplication.CreateBuilder();
        
        serverPort = PortUtils.GetGrpcPort();
        // Certificate authentication is the default scheme and accepts chained client
        // certificates.
        builder.Services.AddAuthentication(CertificateAuthenticationDefaults.AuthenticationScheme)
            .AddCertificate(options =>
            {
                options.AllowedCertificateTypes = CertificateTypes.Chained;
                options.RevocationMode = X509RevocationMode.NoCheck;
            });
        builder.Services.AddAuthorization();

        builder.Services.AddGrpc(options =>
        {
            
        });


        // Caller registrations run before Build, so those services are in the container when
        // endpoints resolve them.
        action4addSingleton(builder.Services);
        
        var dataStoreService = Mvx.Resolve<IDataStoreService>();
        var pfxfilepath = Path.Combine(dataStoreService.GetUserApplicationDataDirectory().Path, GrpcService.PfxFileName);
        // The certificate file is written only when absent, so later runs reuse it.
        if (!File.Exists(pfxfilepath))
        {
            using var pfxStream = new FileStream(pfxfilepath, FileMode.CreateNew, FileAccess.ReadWrite);
            using var ms = GrpcService.GetZippedResourceFirstFileAsMemoryStream(GrpcService.PfxResourceName);
            ms?.CopyTo(pfxStream);
        }
     
        builder.WebHost.ConfigureKestrel(serverOptions =>
        {
            // Only local processes can reach this listener. HTTP/1.1 stays enabled alongside
            // HTTP/2 so gRPC-Web clients can connect.
            serverOptions.Listen(IPAddress.Loopback, serverPort, listenOptions =>
            {
                
                listenOptions.Protocols = HttpProtocols.Http1AndHttp2;
                listenOptions.UseHttps(pfxfilepath, GrpcService.PfxKey);
            });
        });




       
        webAppForGRPC = builder.Build();
        webAppForGRPC.UseRouting();
        // gRPC-Web is enabled for every endpoint, so mapped services need no per-endpoint opt-in.
        webAppForGRPC.UseGrpcWeb(new GrpcWebOptions { DefaultEnabled = true });
        webAppForGRPC.UseAuthentication();
        webAppForGRPC.UseEndpoints(action4endpointRoutedBuilder);
        
      
        // The returned task is not awaited, so the constructor returns while the server keeps
        // running.
        webAppForGRPC.RunAsync();
    }
}
