using System;
using System.IO;

using ConeVoltageConversionClassLibrary.Properties;

namespace ConeVoltageConversionClassLibrary
{
	/// <summary>
	/// Responsible for encapsulating the complete lifecycle of the XML configuration.
	/// </summary>
	public static class ConfigurationProvider
	{

		#region fields
		/// <summary>
		/// These are placeholders until ConfigDirectory is set. Calling Load before that checks a
		/// path made of the placeholder text and normally throws FileNotFoundException.
		/// </summary>
		private static string configDirectory = "UNSPECIFIED VALUE";
		private static string configFile = "UNSPECIFIED VALUE";
		/// <summary>
		/// Null until Load succeeds. Save, Search and ProcessingRuleProvider.Validate all need it
		/// loaded.
		/// </summary>
		private static Configuration configuration = null;
		#endregion

		#region properties
		/// <summary>
		/// Gets the path of the configuration file.
		/// </summary>
		public static string ConfigFile
		{
			get { return configFile; }
		}

		/// <summary>
		/// Gets the XML configuration.
		/// </summary>
		public static Configuration Configuration
		{
			get { return configuration; }
		}

		/// <summary>
		/// Gets or sets the configuration directory.
		/// </summary>
		public static string ConfigDirectory
		{
			get { return configDirectory; }
			set
			{
				// The directory is checked before either field changes, so a bad value keeps the
				// previous paths.
				if (!Directory.Exists(value))
				{
					throw new DirectoryNotFoundException(Resources.DirectoryDoesNotExistMessage);
				}

				configDirectory = value;
				// The file name is fixed; only its directory can be configured.
				configFile = Path.GetFullPath(Path.Combine(configDirectory, "VoltageConversion.config"));
			}
		}

		#endregion

		#region methods
		#region Load,Save,Search

		/// <summary>
		/// Loads the configuration.
		/// </summary>
		public static void Load()
		{		
			if (!File.Exists(configFile))
			{
				string message = string.Format(Resources.ConeVoltageConfiguration_FileError, configFile);
				throw new FileNotFoundException(message);
			}

			using (StreamReader reader = new StreamReader(configFile))
			{
				// The file is read here to reject whitespace-only content with
				// InvalidDataException, then read again for deserialization.
				if (reader.ReadToEnd().Trim().Length <= 0)
				{
					throw new InvalidDataException(string.Format(Resources.ConeVoltageConfiguration_EmptyFileError, configFile));
				}
			}

			configuration = Serializer<Configuration>.GetData(configFile);
		}

		/// <summary>
		/// Saves this instance.
		/// </summary>
		public static void Save()
		{
			if (configuration == null) { throw new NullReferenceException(Resources.NoConfigurationToSaveMessage); }
			Serializer<Configuration>.SaveData(configuration, configFile);
		}

		/// <summary>
		/// Searches for an InstrumentMapping.
		/// </summary>
		/// <param name="sourceInstrumentName">Source instrument.</param>
		/// <param name="destinationInstrumentName">Destination instrument.</param>
		public static InstrumentMapping Search(string sourceInstrumentName, string destinationInstrumentName)
		{
			// The first mapping whose two names match case-insensitively wins. Returns null when
			// none match.
			foreach (InstrumentMapping mapping in configuration.InstrumentMappings)
			{
				if (string.Equals(mapping.From, sourceInstrumentName, StringComparison.InvariantCultureIgnoreCase)
					&& string.Equals(mapping.To, destinationInstrumentName, StringComparison.InvariantCultureIgnoreCase))
				{
					return mapping;
				}
			}
			return null;
		}

		#endregion
		#endregion
	}

}
