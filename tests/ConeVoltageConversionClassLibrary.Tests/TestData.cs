using System.IO;

namespace ConeVoltageConversionClassLibrary.Tests
{
	/// <summary>
	/// The VoltageConversion.config that the tests convert with, and the folder it is written to.
	/// </summary>
	internal static class TestData
	{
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

		/// <summary>
		/// Writes <paramref name="xml"/> as VoltageConversion.config into a new temporary folder.
		/// </summary>
		/// <returns>The folder.</returns>
		public static string WriteConfig(string xml)
		{
			string directory = Directory.CreateTempSubdirectory().FullName;
			File.WriteAllText(Path.Combine(directory, "VoltageConversion.config"), xml);
			return directory;
		}
	}
}
