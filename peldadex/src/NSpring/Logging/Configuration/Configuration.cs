namespace NSpring.Logging.Configuration
{
    /// <summary>
    /// Configuration data loaded and saved by a ConfigurationSource.
    /// </summary>
    public class Configuration
    {
    }
}
