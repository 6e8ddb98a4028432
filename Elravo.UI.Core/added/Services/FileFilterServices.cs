// Written from its callers (DocumentSelectViewModel, PhotoSelectViewModel; implemented by the front ends' filter services).
namespace Elravo.UI.Core.Services
{
    /// <summary>Filter for the document files that can be chosen for printing.</summary>
    public interface IDocumentFileFilterService : IFileFilterService
    {
    }

    /// <summary>Filter for the photo files that can be chosen for printing.</summary>
    public interface IPhotoFileFilterService : IFileFilterService
    {
    }
}
