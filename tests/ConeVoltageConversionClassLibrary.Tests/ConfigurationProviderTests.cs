/*
 * Tests the static ConfigurationProvider and the code that uses its loaded rules: search, save and
 * reload, processing-rule validation, batch conversion grouping, and configuration error messages.
 * Every test reloads through Load(xml) or sets the folder itself. The provider's state is shared,
 * and it may still point at another test's temporary folder. The tests stay in one class so that
 * they run one after another.
 */
using System;
using System.IO;

using ConeVoltageConversionClassLibrary.Constants;
using Xunit;

namespace ConeVoltageConversionClassLibrary.Tests
{
	/// <summary>
	/// Everything that loads ConfigurationProvider's static configuration stays in this one class,
	/// so that none of it runs in parallel.
	/// </summary>
	public class ConfigurationProviderTests : ConfigFolderTest
	{
		/// <summary>
		/// Writes the file before pointing the provider at this test's own temporary folder, so
		/// Load reads exactly this XML.
		/// </summary>
		private void Load(string xml)
		{
			File.WriteAllText(ConfigFile, xml);
			ConfigurationProvider.ConfigDirectory = ConfigDirectory;
			ConfigurationProvider.Load();
		}

		/// <summary>
		/// Sets only SourceValue, the one value these tests need.
		/// </summary>
		private static ConeVoltageConversionItem Item(double coneVoltage)
		{
			ConeVoltageConversionItem item = new ConeVoltageConversionItem();
			item.SourceValue = coneVoltage;
			return item;
		}

		[Fact]
		public void LoadSearchAndSave()
		{
			Load(Config);
			Assert.Equal(ConfigFile, ConfigurationProvider.ConfigFile);
			// Search ignores case but keeps direction, so "quattro" to "XEVO" finds the Quattro to
			// Xevo mapping and the reverse lookup returns null.
			InstrumentMapping mapping = ConfigurationProvider.Search("quattro", "XEVO");
			Assert.Equal(3, mapping.ConversionRules.Count);
			Assert.Null(ConfigurationProvider.Search("Xevo", "Quattro"));

			// Renames the loaded mapping in memory. Save writes that in-memory configuration, so
			// after reloading only the new name finds the mapping.
			mapping.To = "XevoTQ";
			ConfigurationProvider.Save();
			ConfigurationProvider.Load();
			Assert.Null(ConfigurationProvider.Search("Quattro", "Xevo"));
			Assert.Equal(3, ConfigurationProvider.Search("Quattro", "XevoTQ").ConversionRules.Count);
		}

		[Fact]
		public void ValidateStopsWithTheRuleMessageAndOtherwiseReturnsNull()
		{
			Load(Config);
			// The value -1 meets the first rule (LessThan 0), whose success option is Stop. The
			// value 250 fails the second rule (LessThanEqualsTo 200), whose failure option is
			// Stop. The value 200 passes both rules, so Validate returns null.
			ValidationResult negative = ProcessingRuleProvider.Validate(-1);
			Assert.Equal(ProcessingOption.Stop, negative.ProcessingOption);
			Assert.Equal("Negative cone voltage", negative.Message);
			Assert.Equal("Cone voltage above 200", ProcessingRuleProvider.Validate(250).Message);
			Assert.Null(ProcessingRuleProvider.Validate(200));
		}

		[Fact]
		public void ConvertSortsTheItemsAndMarksTheDataSet()
		{
			Load(Config);
			ConversionProvider<ConeVoltageConversionItem> provider = new ConversionProvider<ConeVoltageConversionItem>();
			provider.InstrumentMapping = ConfigurationProvider.Search("Quattro", "Xevo");
			// 30 is in (20, 60], so it becomes 35 and is ready for conversion. 10 is in [0, 20]
			// and keeps its value, so it counts as rule satisfied. -5 is stopped by a processing
			// rule. 150 passes validation, but no conversion rule covers it, so it lands among the
			// undefined items.
			ConeVoltageConversionItem converted = Item(30), same = Item(10), stopped = Item(-5), undefined = Item(150);
			ConversionAnalysisData<ConeVoltageConversionItem> data = new ConversionAnalysisData<ConeVoltageConversionItem>();
			data.AllItems.AddRange(new[] { converted, same, stopped, undefined });

			provider.Convert(data);

			Assert.Equal(new[] { converted }, data.ReadyForConversionItems);
			Assert.Equal(35, converted.ConvertedValue);
			Assert.Equal(new[] { same }, data.RuleSatisfiedItems);
			Assert.Equal(new[] { stopped }, data.RuleErrorItems);
			Assert.Equal("Negative cone voltage", stopped.Remarks);
			Assert.Equal(new[] { undefined }, data.UndefinedRuleItems);
			Assert.Equal(ConversionAnalysis.NoConvert_UndefinedRule, undefined.AnalysisResult);
			Assert.Equal("No conversion rule defined to convert from source to destination instrument.", undefined.Remarks);
			// This batch, with one stopped and one undefined item, is invalid. The second batch,
			// 80 becoming 70 and 0 kept, has neither kind and is valid.
			Assert.False(data.IsValid);

			data = new ConversionAnalysisData<ConeVoltageConversionItem>();
			data.AllItems.AddRange(new[] { Item(80), Item(0) });
			provider.Convert(data);
			Assert.True(data.IsValid);
			Assert.Equal(70, data.ReadyForConversionItems[0].ConvertedValue);
			// The single-item overload returns true when a rule converts the value and false when
			// validation stops it.
			Assert.True(provider.Convert(Item(40)));
			Assert.False(provider.Convert(Item(-1)));
		}

		[Fact]
		public void ConfigurationErrorsCarryTheirMessages()
		{
			// The setter checks right away that the folder exists, before any load.
			Assert.Equal("The path provided by you does not exists.", Assert.Throws<DirectoryNotFoundException>(
				() => ConfigurationProvider.ConfigDirectory = Path.Combine(ConfigDirectory, "missing")).Message);

			File.Delete(ConfigFile);
			ConfigurationProvider.ConfigDirectory = ConfigDirectory;
			Assert.Equal("Can't find the configuration file (" + ConfigFile + ")",
				Assert.Throws<FileNotFoundException>(ConfigurationProvider.Load).Message);
			File.WriteAllText(ConfigFile, " \n ");
			Assert.Equal("File " + ConfigFile + " is empty", Assert.Throws<InvalidDataException>(ConfigurationProvider.Load).Message);

			// An empty From attribute is refused by the setter while the file is deserialized. The
			// refusal arrives wrapped in an InvalidOperationException, and GetMessage walks the
			// inner exceptions to reach its text.
			Exception error = Assert.Throws<InvalidOperationException>(() => Load(Config.Replace("From=\"Quattro\"", "From=\"\"")));
			Assert.Contains("\"From\" instrument is required", Common.GetMessage(error));

			// A root set to nil loads as no configuration at all.
			Load("<Configuration xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xsi:nil=\"true\" />");
			// With a nil root there is nothing loaded, and Save reports that with its own message.
			Assert.Equal("There is no configuration to save.", Assert.Throws<NullReferenceException>(ConfigurationProvider.Save).Message);
		}
	}
}
