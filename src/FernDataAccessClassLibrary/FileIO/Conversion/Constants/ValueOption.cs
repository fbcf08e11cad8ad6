namespace ConeVoltageConversionClassLibrary.Constants
{
	/// <summary>
	/// Options that give an indication of nature of the result.
	/// </summary>
	public enum ValueOption
	{
		/// <summary>
		/// Result value in the config file should be considered as
		/// the absolute value.
		/// </summary>
		ConfigResultAsAbsoluteValue,
		/// <summary>
		/// Result value in the config file should be considered as
		/// the conversion factor, that has to be added to the source value.
		/// </summary>
		ConfigResultAsConversionFactor,
		/// <summary>
		/// It is safe to say that the source and destination instrument 
		/// co-exist smoothly as far as value format is concerned.
		/// </summary>
		SameAsSourceInstrument
	};
}
