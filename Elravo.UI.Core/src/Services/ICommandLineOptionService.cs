namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Service for getting command line option
    /// </summary>
    public interface ICommandLineOptionService
    {
        /// <summary>
        /// Get command line options.
        /// </summary>
        /// <returns>Command line option object</returns>
        ICommandLineOptions Get();
    }

    /// <summary>
    /// Service for getting command line options
    /// </summary>
    public interface ICommandLineOptions
    {
        /// <summary>
        /// Gets the device id.
        /// </summary>
        string CurrentDevice { get; }

        /// <summary>
        /// Gets the driver.
        /// </summary>
        string CurrentDriver { get; }
        
        /// <summary>
        /// Gets the interface.
        /// </summary>
        CommandLineOptions.Interfaces Interface { get; }

        /// <summary>
        /// Gets the IP address.
        /// </summary>
        string IpAddress { get; }

        /// <summary>
        /// Gets the node name.
        /// </summary>
        string NodeName { get; }

        /// <summary>
        /// Gets the show.
        /// </summary>
        CommandLineOptions.ScreenIDs Show { get; }
    }
}
