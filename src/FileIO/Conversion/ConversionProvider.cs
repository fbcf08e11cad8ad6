/*
 * Converts source values from one instrument to another using an InstrumentMapping's conversion
 * rules, and sorts each item by outcome. For each item, the processing rules run first through
 * ProcessingRuleProvider, so ConfigurationProvider.Load must already have been called. Only after
 * that is a converted value looked up and the outcome written onto the item.
 */
using System;
using System.Text;

using ConeVoltageConversionClassLibrary.Constants;

namespace ConeVoltageConversionClassLibrary
{
	public class ConversionProvider<T> where T : ConversionItem
	{
		/// <summary>
		/// Returned when no rule applies, so a rule that really produces -999 is reported as
		/// undefined.
		/// </summary>
		public const double UnspecifiedValue = -999;
		private InstrumentMapping instrumentMapping = new InstrumentMapping();

		public InstrumentMapping InstrumentMapping
		{
			get { return instrumentMapping; }
			set { instrumentMapping = value; }
		}

		public double GetConvertedValue(double input)
		{
			// Rules are tried in order and the first one whose conditions hold decides the result.
			// For example, a factor of 2 with Or >= 0, And <= 5 turns 3 into 5, while 7 moves on
			// to the next rule.
			foreach (ConversionRule rule in instrumentMapping.ConversionRules)
			{
				if (!ConditionProvider.EvaluateConditions(input, rule.Conditions)) { continue; }
				switch (rule.SuccussValueOption)
				{
					case ValueOption.ConfigResultAsAbsoluteValue:
						return rule.ResultOnSuccess;
					case ValueOption.ConfigResultAsConversionFactor:
						return input + rule.ResultOnSuccess;
					case ValueOption.SameAsSourceInstrument:
						return input;
					default:
						break;
				}
			}

			return UnspecifiedValue;
		}

		/// <summary>
		/// Converts the specified <paramref name="analysisData"/> and places each item into
		/// the appropriate category.
		/// </summary>
		/// <param name="analysisData">The analysis data.</param>
		public void Convert(ConversionAnalysisData<T> analysisData)
		{
			foreach (T item in analysisData.AllItems)
			{
				this.Convert(item);
				// The lists are added to and never cleared, so converting the same data twice
				// lists each item twice.
				switch (item.AnalysisResult)
				{
					case ConversionAnalysis.Convert:
						analysisData.ReadyForConversionItems.Add(item);
						break;
					case ConversionAnalysis.NoConvert_UndefinedRule:
						analysisData.UndefinedRuleItems.Add(item);
						analysisData.IsValid = false;
						break;
					case ConversionAnalysis.NoConvert_RuleError:
						analysisData.RuleErrorItems.Add(item);
						analysisData.IsValid = false;
						break;
					case ConversionAnalysis.NoConvert_RuleSatisfied:
						analysisData.RuleSatisfiedItems.Add(item);
						break;
					default:
						break;
				}
			}
		}

		/// <summary>
		/// Converts the specified <paramref name="item"/> if possible.
		/// </summary>
		/// <param name="item">The item to be converted.</param>
		public bool Convert(T item)
		{
			bool result = true;

			// check for processing rules
			ValidationResult validation = ProcessingRuleProvider.Validate(item.SourceValue);
			// Validate returns null when no rule stops, so null means carry on.
			if (validation == null || validation.ProcessingOption == ProcessingOption.Continue)
			{
				item.ConvertedValue = this.GetConvertedValue(item.SourceValue);
				if (item.ConvertedValue == UnspecifiedValue)
				{
					result = false;
					item.AnalysisResult = ConversionAnalysis.NoConvert_UndefinedRule;
					item.Remarks = Properties.Resources.UndefinedConversionRuleMessage;
				}
				else if (item.ConvertedValue == item.SourceValue)
				{
					item.AnalysisResult = ConversionAnalysis.NoConvert_RuleSatisfied;
				}
			}
			else
			{
				result = false;
				item.AnalysisResult = ConversionAnalysis.NoConvert_RuleError;
				item.Remarks = validation.Message;
			}

			return result;
		}
	}
}
