using AppControl.InterService.Interface;
using AppControl.Mac.InterService.Impl;

namespace AppControl.Mac
{
    public static class SetUp
    {
        public static void DoSetUp()
        {
            DIContainer.Register<INamedPipeServerStreamFactory, NamedPipeServerStreamFactory2>();
            DIContainer.Register<INamedPipeClientStreamFactory, NamedPipeClientStreamFactory2>();
        }
    }
}
