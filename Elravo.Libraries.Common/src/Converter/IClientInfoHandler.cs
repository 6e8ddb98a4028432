/*
 * Describes the client as read-only values: the OS and its version, Vender, the app name and
 * version, the MAC address, and the culture.
 */
using System.Globalization;
using static Elravo.Libraries.Common.CPClientOS;

namespace Elravo.Libraries.Common.Converter
{
    public interface IClientInfoHandler
    {
        CPClientOS OS { get; }
        string OSVersion { get; }
        string Vender { get; }
        string AppName { get; }             // とりあえず、sharepointへの署名指定があるのでここに置いておきます。
        string AppVersion { get; }          // v4用でここに置いておきます。
        string MacAddress { get; }          // v4用でここに置いておきます。
        CultureInfo Culture { get; }
    }
}
