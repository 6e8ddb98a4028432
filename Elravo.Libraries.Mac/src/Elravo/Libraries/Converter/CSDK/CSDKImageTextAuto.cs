/*
 * Bundles input files with output and recognition settings into four parameter objects that cannot
 * be changed after construction. Every value comes from constructor arguments without any checks.
 * Sequences are stored as the same references the caller passed.
 */
using TSystemException=System.SystemException;
using err_t = Elravo.Libraries.Converter.CSDK.RecErr;
using FileFormat = Elravo.Libraries.Converter.CSDK.IMFFormat;
using System;
using System.Collections.Generic;
using Elravo.Common.Descriptor.element;

namespace Elravo.Libraries.Converter.CSDK
{
	public class CSDKImageModuleParam
	{
		/// <summary>
		/// A caller's later changes to this collection show through here, and a lazy sequence is
		/// enumerated again on each pass.
		/// </summary>
		public IEnumerable<InputFileInfo> InputFiles { get; private set; }

		public FileFormat Format { get; private set; }

		public ImageIndex ImageIndex { get; private set; }

		public int CompressionLevel { get; private set; }

		public string OutputFile { get; private set; }

		/// <summary>
		/// Optional arguments default to a compression level of 75 and II_CURRENT, and
		/// compressionLevel gets no range check here.
		/// </summary>
		public CSDKImageModuleParam(IEnumerable<InputFileInfo> inputFiles, FileFormat format, string outputFile, int compressionLevel = 75, ImageIndex imageIndex = ImageIndex.II_CURRENT)
		{
			InputFiles = inputFiles;
			Format = format;
			OutputFile = outputFile;
			CompressionLevel = compressionLevel;
			ImageIndex = imageIndex;
		}
	}

	public class CSDKDirectTextModuleParam
	{
		public IEnumerable<InputFileInfo> InputFiles { get; private set; }

		public DTXTOutputFormat Format { get; private set; }

		public ImageIndex ImageIndex { get; private set; }

		public IEnumerable<string> Languages { get; private set; }

		public int CompressionLevel { get; private set; }

		public string OutputFile { get; private set; }

		public CSDKDirectTextModuleParam(IEnumerable<InputFileInfo> inputFiles, DTXTOutputFormat format, IEnumerable<string> languages, string outputFile, int compressionLevel = 75, ImageIndex imageIndex = ImageIndex.II_CURRENT)
		{
			InputFiles = inputFiles;
			Format = format;
			OutputFile = outputFile;
			Languages = languages;
			CompressionLevel = compressionLevel;
			ImageIndex = imageIndex;
		}
	}

	public class CSDKAutoRotateModuleParam
	{
		public IEnumerable<InputFileInfo> InputFiles { get; private set; }

		public IEnumerable<string> Languages { get; private set; }

		/// <summary>
		/// The property is getter-only, so it can be set only in the constructor, where this. tells
		/// it apart from the parameter of the same name.
		/// </summary>
		public ImageIndex imageIndex { get; }

		public CSDKAutoRotateModuleParam(IEnumerable<InputFileInfo> inputFiles, IEnumerable<string> languages, ImageIndex imageIndex = ImageIndex.II_CURRENT)
		{
			InputFiles = inputFiles;
			Languages = languages;
			this.imageIndex = imageIndex;
		}
	}

	public class CSDKApiPlusModuleParam
	{
		public IEnumerable<InputFileInfo> InputFiles { get; private set; }

		public string FormatName { get; private set; }

		public OutputLevel OutputLevel { get; private set; }

		public IEnumerable<string> Languages { get; private set; }

		public string OutputFile { get; private set; }

		/// <summary>
		/// There are no optional arguments, so each value must be supplied, and a null is stored as
		/// given.
		/// </summary>
		public CSDKApiPlusModuleParam(IEnumerable<InputFileInfo> inputFiles, string formatName, OutputLevel outputLevel, IEnumerable<string> languages, string outputFile)
		{
			InputFiles = inputFiles;
			FormatName = formatName;
			OutputLevel = outputLevel;
			Languages = languages;
			OutputFile = outputFile;
		}
	}
}
