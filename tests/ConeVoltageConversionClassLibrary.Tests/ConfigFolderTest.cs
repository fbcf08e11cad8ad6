using System;
using System.IO;

namespace ConeVoltageConversionClassLibrary.Tests
{
	/// <summary>
	/// Base of the test classes: writes the VoltageConversion.config that the tests convert with
	/// into a new temporary folder, and deletes the folder afterwards.
	/// </summary>
	public abstract class ConfigFolderTest : IDisposable
	{
		/// <summary>
		/// xUnit makes a new instance for each test, so every test gets its own folder and a fresh
		/// copy of Config.
		/// </summary>
		private readonly string directory = Directory.CreateTempSubdirectory().FullName;

		/// <summary>
		/// Stops a negative or an over 200 cone voltage; maps Quattro to Xevo with
		/// [0, 20] kept, (20, 60] plus 5 and (60, 100] set to 70.
		/// </summary>
		public const string Config = @"<Configuration>
	<ProcessingRules>
		<ProcessingRule StopMessage=""Negative cone voltage"" PostSuccessOption=""Stop"" PostFailureOption=""Continue"">
			<Conditions><Condition LogicalOperator=""Or"" RelationalOperator=""LessThan"" CompareValue=""0"" /></Conditions>
		</ProcessingRule>
		<ProcessingRule StopMessage=""Cone voltage above 200"" PostSuccessOption=""Continue"" PostFailureOption=""Stop"">
			<Conditions><Condition LogicalOperator=""Or"" RelationalOperator=""LessThanEqualsTo"" CompareValue=""200"" /></Conditions>
		</ProcessingRule>
	</ProcessingRules>
	<InstrumentMappings>
		<InstrumentMapping From=""Quattro"" To=""Xevo"">
			<ConversionRules>
				<ConversionRule SuccussValueOption=""SameAsSourceInstrument"">
					<Conditions>
						<Condition LogicalOperator=""Or"" RelationalOperator=""GreaterThanEqualsTo"" CompareValue=""0"" />
						<Condition LogicalOperator=""And"" RelationalOperator=""LessThanEqualsTo"" CompareValue=""20"" />
					</Conditions>
				</ConversionRule>
				<ConversionRule SuccussValueOption=""ConfigResultAsConversionFactor"" ResultOnSuccess=""5"">
					<Conditions>
						<Condition LogicalOperator=""Or"" RelationalOperator=""GreaterThan"" CompareValue=""20"" />
						<Condition LogicalOperator=""And"" RelationalOperator=""LessThanEqualsTo"" CompareValue=""60"" />
					</Conditions>
				</ConversionRule>
				<ConversionRule SuccussValueOption=""ConfigResultAsAbsoluteValue"" ResultOnSuccess=""70"">
					<Conditions>
						<Condition LogicalOperator=""Or"" RelationalOperator=""GreaterThan"" CompareValue=""60"" />
						<Condition LogicalOperator=""And"" RelationalOperator=""LessThanEqualsTo"" CompareValue=""100"" />
					</Conditions>
				</ConversionRule>
			</ConversionRules>
		</InstrumentMapping>
	</InstrumentMappings>
</Configuration>";

		protected ConfigFolderTest()
		{
			// Written before any test runs, so a test that saves over the file cannot affect
			// another. With this file, 10 stays 10, 30 becomes 35, 80 becomes 70, -5 stops with
			// "Negative cone voltage", and 150 passes both checks but matches no conversion rule.
			File.WriteAllText(ConfigFile, Config);
		}

		/// <summary>
		/// Gets the temporary folder.
		/// </summary>
		protected string ConfigDirectory
		{
			get { return directory; }
		}

		/// <summary>
		/// Gets the path of the VoltageConversion.config in the temporary folder.
		/// </summary>
		protected string ConfigFile
		{
			// LoadSearchAndSave asserts that ConfigurationProvider.ConfigFile equals this path
			// once ConfigDirectory points at the folder.
			get { return Path.Combine(directory, "VoltageConversion.config"); }
		}

		public void Dispose()
		{
			// Recursive, so the folder is deleted together with anything a test saved into it.
			Directory.Delete(directory, true);
		}
	}
}
