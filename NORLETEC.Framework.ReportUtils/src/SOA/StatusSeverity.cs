namespace NORLETEC.Framework.SOA
{
    /// <summary>
    /// The severity of a status message.
    /// </summary>
    public enum StatusSeverity
    {
        Error,
    }
}
