namespace ZalteVex.FireSystem
{
    /// <summary>
    /// A plug-in of the host program, started and stopped by the host.
    /// </summary>
    public interface IExtension
    {
        string Name { get; }

        void Startup(ref object initializationData);

        void Shutdown();
    }

    /// <summary>
    /// The host's registry of loaded extensions.
    /// </summary>
    public interface IExtensionManager
    {
        IExtension FindExtension(string name);
    }
}
