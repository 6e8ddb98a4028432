/*
 * Creates server adaptors from the pipe name alone. Direction, instance count, transmission mode
 * and options are accepted but have no effect.
 */
using AppControl.InterService.Interface;
using System.IO.Pipes;

namespace AppControl.Mac.InterService.Impl
{
    public class NamedPipeServerStreamFactory : INamedPipeServerStreamFactory
    {
        public INamedPipeServerStreamAdaptor CreateServer(string pipeName, PipeDirection direction, int maxNumber,
            PipeTransmissionMode mode, PipeOptions option)
        {
            return new NamedPipeServerStreamAdaptor(pipeName);
        }
    }
}
