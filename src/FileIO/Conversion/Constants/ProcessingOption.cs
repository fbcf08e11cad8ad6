namespace ConeVoltageConversionClassLibrary.Constants
{
	/// <summary>
	/// Processing options.
	/// </summary>
	public enum ProcessingOption
	{
		/// <summary>
		/// The validation steps should continue.
		/// </summary>
		Continue,
		/// <summary>
		/// The validation steps should stop.
		/// </summary>
		Stop
	}
}
