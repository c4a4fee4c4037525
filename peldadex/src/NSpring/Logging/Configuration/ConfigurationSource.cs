namespace NSpring.Logging.Configuration
{
	/// <summary>
	/// Defines a standard interface for configuration data sources.
	/// </summary>
	public interface ConfigurationSource
	{
		#region Methods

		/// <summary>
		/// Returns the configuration that is loaded by the configuration source.
		/// </summary>
		/// <returns>A reference to an instance of a Configuration.</returns>
		Configuration GetConfiguration();

		/// <summary>
		/// Loads the configuration data from the data source.
		/// </summary>
		/// <returns>A reference to an instance of a Configuration.</returns>
		Configuration LoadConfiguration();
		
		/// <summary>
		/// Save a Configuration instance.
		/// </summary>
		/// <param name="configuration">The Configuration instance to save.</param>
		void SaveConfiguration(Configuration configuration);
		
		#endregion
	}
}
