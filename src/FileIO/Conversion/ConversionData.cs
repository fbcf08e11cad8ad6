namespace ConeVoltageConversionClassLibrary
{
	/// <summary>
	/// Encapsulates the config options that are needed to weigh in on the analysis of a data-set.
	/// </summary>
	public class ConversionData
	{
		/// <summary>
		/// Both start unset: no conversion is requested and no mapping is chosen.
		/// </summary>
		private bool convertConeVoltages;
		private InstrumentMapping instrumentMapping;

		public bool ConvertConeVoltages
		{
			get { return convertConeVoltages; }
			set { convertConeVoltages = value; }
		}

		public InstrumentMapping InstrumentMapping
		{
			get { return instrumentMapping; }
			set { instrumentMapping = value; }
		}

	}
}
