namespace Jalnolio.Library.Windows
{
    /// <summary>
    /// Which environment scope to use; members are Common, Local and Roaming.
    /// </summary>
    public enum EnvironmentUsers
    { Common, Local, Roaming }
}
