namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Check High End Model Service
    /// </summary>
    public interface ICheckHighEndModelService
    {
        /// <summary>
        /// Check high end model
        /// </summary>
        void CheckHighEndModel();
    }
}
