/*
 * Carries the settings for one conversion through the ApiPlus output-format engine.
 * CSDKClient.Convert applies the format name, output level and language names to one settings
 * collection, and moves the result into OutputFile.
 */
using System.Collections.Generic;
using Elravo.Common.Descriptor.element;

namespace Elravo.Libraries.Converter.CSDK
{
    public class CSDKApiPlusModuleParam
    {
        public IEnumerable<InputFileInfo> InputFiles { get; private set; }
        public string FormatName { get; private set; }
        public OutputLevel OutputLevel { get; private set; }
        public IEnumerable<string> Languages { get; private set; }
        public string OutputFile { get; private set; }

        /// <summary>
        /// Arguments are stored as given and never checked. A null InputFiles or Languages fails
        /// later, when CSDKClient counts or maps it.
        /// </summary>
        public CSDKApiPlusModuleParam(
            IEnumerable<InputFileInfo> inputFiles
            , string formatName
            , OutputLevel outputLevel
            , IEnumerable<string> languages
            , string outputFile
        )
        {
            InputFiles = inputFiles;
            FormatName = formatName;
            OutputLevel = outputLevel;
            Languages = languages;
            OutputFile = outputFile;
        }
    }
}
