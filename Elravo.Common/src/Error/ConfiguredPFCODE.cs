/*
 * Exposes the configured platform code, here PlatformCode.Undefined, whose value is 0.
 */
namespace Elravo.Common.Error
{
   internal enum ConfiguredPFCODE: ulong
    {
        PFCODE = (ulong)PlatformCode.Undefined
    }

}
