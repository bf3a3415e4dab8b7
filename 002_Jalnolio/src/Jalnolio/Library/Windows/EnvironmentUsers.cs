namespace Jalnolio.Library.Windows
{
    /// <summary>
    /// The environment.getfolderpath must be resolved to return real paths, instead a Windows name.
    /// </summary>
    public enum EnvironmentUsers
    {
        /// <summary>
        /// The environment user is common.
        /// </summary>
        Common,

        /// <summary>
        /// The environment user is local.
        /// </summary>
        Local,

        /// <summary>
        /// The environment user is roaming.
        /// </summary>
        Roaming
    }
}
