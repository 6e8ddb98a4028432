/*
 * Registers TCP-backed factories in the DI container as the implementations of the named-pipe
 * server and client stream factory interfaces.
 */
using AppControl.InterService.Interface;
using AppControl.Mac.InterService.Impl;

namespace AppControl.Mac
{
    public static class SetUp
    {
        public static void DoSetUp()
        {
            DIContainer.Register<INamedPipeServerStreamFactory, TcpNamedPipeServerStreamFactory>();
            DIContainer.Register<INamedPipeClientStreamFactory, TcpNamedPipeClientStreamFactory>();
        }
    }
}
