/*
 * Holds the state of one item during conversion: the caller sets SourceValue and Mass, and
 * ConversionProvider writes ConvertedValue, AnalysisResult and Remarks.
 */
using ConeVoltageConversionClassLibrary.Constants;

namespace ConeVoltageConversionClassLibrary
{
	public class ConversionItem
	{
		private string remarks = string.Empty;
		/// <summary>
		/// Defaults to Convert, the first member, and stays that way when the converted value
		/// differs from the source value.
		/// </summary>
		private ConversionAnalysis analysisResult;
		private double convertedValue;
		private int key;
		private double mass;
		private double sourceValue = -1;

		public double SourceValue
		{
			get { return sourceValue; }
			set { sourceValue = value; }
		}

		public int Key
		{
			get { return key; }
			set { key = value; }
		}

		public ConversionAnalysis AnalysisResult
		{
			get { return analysisResult; }
			set { analysisResult = value; }
		}

		public double ConvertedValue
		{
			get { return convertedValue; }
			set { convertedValue = value; }
		}

		public string Remarks
		{
			get { return remarks; }
			set { remarks = value; }
		}

		public double Mass
		{
			get { return mass; }
			set { mass = value; }
		}
	}
}
