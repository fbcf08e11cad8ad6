/*
 * Root object that ConfigurationProvider reads from the configuration file. Processing rules
 * screen every source value first, and instrument mappings supply the conversion rules for each
 * source and destination pair.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ConeVoltageConversionClassLibrary
{
	/// <summary>
	/// Configuration object for the application.
	/// </summary>
	public class Configuration
	{
		private List<InstrumentMapping> instrumentMappings = new List<InstrumentMapping>();
		private List<ProcessingRule> processingRules = new List<ProcessingRule>();
		public List<ProcessingRule> ProcessingRules
		{
			get { return processingRules; }
			set { processingRules = value; }
		}

		public List<InstrumentMapping> InstrumentMappings
		{
			get { return instrumentMappings; }
			set { instrumentMappings = value; }
		}
	}
}
