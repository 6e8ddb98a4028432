/*
 * Contract for turning a path string into a Foundation NSUrl.
 */
using System;
using Foundation;

namespace Elravo.Libraries.Common.Converter
{
    public interface ILoadUrlFromPath
    {
        NSUrl LoadUrlFromPathString(string path);
    }
}
