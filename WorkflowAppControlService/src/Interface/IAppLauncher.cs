namespace WorkflowAppControlService.Interface
{
    /// <summary>
    /// Starts the app for the user at the console, so it can answer workflow commands.
    /// </summary>
    public interface IAppLauncher
    {
        bool Launch();
    }
}
