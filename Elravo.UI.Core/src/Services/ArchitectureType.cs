/*
 * Architecture values. Is32bit and Is64bit are separate values 2 and 3, not aliases of x86 and
 * x64.
 */
namespace Elravo.UI.Core.Services
{
    public enum ArchitectureType
    {
        x86,
        x64,
        Is32bit = 2,
        Is64bit = 3,
    }
}
