// Written from its callers (DirectoryParameterDispObj, SpecialScanModeConfiguredParameter; the Mac parts view tests for them).
namespace Elravo.UI.Core.ViewModels.WorkflowHandling.ConfiguredParameter
{
    /// <summary>Marks a configured parameter whose value is a directory.</summary>
    public interface IDirectoryConfiguredParameter
    {
    }

    /// <summary>Marks a configured parameter that names a special scan mode.</summary>
    public interface ISpecialScanModeConfiguredParameter
    {
    }
}
