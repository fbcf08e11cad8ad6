/*
 * Reads comma-separated items from standard input, converts their cone voltages with the
 * instrument mapping found in a config folder, and prints each item with its analysis result, then
 * one line saying whether the whole set is valid. ConfigurationProvider is static, so its folder
 * must be set before Load, and Load must run before Search. All lines are read first and converted
 * in one Convert call before anything is printed. Exit code 2 means wrong usage, 1 means no
 * mapping or any thrown exception, and 0 means success.
 */
using System;
using System.Globalization;
using System.Threading;

using ConeVoltageConversionClassLibrary;

namespace ConeVoltageConversionExample
{
	/// <summary>
	/// Converts the cone voltages read from standard input, one item a line
	/// (compound name,ion mode,mass,cone voltage), from one instrument to another.
	/// </summary>
	public static class Program
	{
		/// <summary>
		/// Arguments: config folder, from instrument, to instrument.
		/// </summary>
		public static int Main(string[] args)
		{
			if (args.Length != 3)
			{
				Console.Error.WriteLine("Usage: ConeVoltageConversionExample <config folder> <from instrument> <to instrument>");
				return 2;
			}

			// Formats doubles with '.' decimals for whatever the program or the library writes
			// without naming a culture, which matches the invariant parsing of the input below.
			Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
			try
			{
				ConfigurationProvider.ConfigDirectory = args[0];
				ConfigurationProvider.Load();
				InstrumentMapping mapping = ConfigurationProvider.Search(args[1], args[2]);
				if (mapping == null)
				{
					Console.Error.WriteLine("No mapping from {0} to {1} in {2}", args[1], args[2], ConfigurationProvider.ConfigFile);
					return 1;
				}

				ConversionProvider<ConeVoltageConversionItem> provider = new ConversionProvider<ConeVoltageConversionItem>();
				provider.InstrumentMapping = mapping;
				ConversionAnalysisData<ConeVoltageConversionItem> data = new ConversionAnalysisData<ConeVoltageConversionItem>();
				string line;
				while ((line = Console.ReadLine()) != null)
				{
					// Blank lines are skipped. A line with fewer than four fields throws
					// IndexOutOfRangeException, and a bad number throws FormatException; either
					// one ends the run through the catch with exit code 1.
					if (line.Trim().Length == 0) { continue; }
					string[] fields = line.Split(',');
					ConeVoltageConversionItem item = new ConeVoltageConversionItem();
					item.CompoundName = fields[0].Trim();
					item.IonMode = fields[1].Trim();
					item.Mass = double.Parse(fields[2], CultureInfo.InvariantCulture);
					item.SourceValue = double.Parse(fields[3], CultureInfo.InvariantCulture);
					data.AllItems.Add(item);
				}

				provider.Convert(data);
				foreach (ConeVoltageConversionItem item in data.AllItems)
				{
					Console.WriteLine("{0},{1}", item, item.AnalysisResult);
				}
				Console.WriteLine("IsValid: {0}", data.IsValid);
				return 0;
			}
			catch (Exception ex)
			{
				// GetMessage puts two newlines after every message, so Write rather than WriteLine
				// is used here.
				Console.Error.Write(Common.GetMessage(ex));
				return 1;
			}
		}
	}
}
