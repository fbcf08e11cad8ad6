/*
 * Tests the pieces under the conversion directly, without loading ConfigurationProvider's static
 * state, so they can run alongside the configuration tests. It covers single and chained condition
 * evaluation, the rule chosen by GetConvertedValue, a Serializer round trip, the joining of
 * exception messages, item text and the refusal of empty names. The tests that read files use the
 * config ConfigFolderTest wrote into this instance's own temporary folder.
 */
using System;
using System.Collections.Generic;

using ConeVoltageConversionClassLibrary.Constants;
using Xunit;

namespace ConeVoltageConversionClassLibrary.Tests
{
	public class ConversionTests : ConfigFolderTest
	{
		/// <summary>
		/// Builds a Condition in code, so operator cases can be tested without XML.
		/// </summary>
		private static Condition Condition(LogicalOperator logicalOperator, RelationalOperator relationalOperator, double compareValue)
		{
			Condition condition = new Condition();
			condition.LogicalOperator = logicalOperator;
			condition.RelationalOperator = relationalOperator;
			condition.CompareValue = compareValue;
			return condition;
		}

		/// <summary>
		/// Every case compares with a CompareValue of 10. The pairs 9/10 and 10/11 pin where the
		/// strict and the inclusive operators change their answer.
		/// </summary>
		[Theory]
		[InlineData(RelationalOperator.LessThan, 9, true)]
		[InlineData(RelationalOperator.LessThan, 10, false)]
		[InlineData(RelationalOperator.LessThanEqualsTo, 10, true)]
		[InlineData(RelationalOperator.EqualsTo, 10, true)]
		[InlineData(RelationalOperator.NotEquals, 10, false)]
		[InlineData(RelationalOperator.GreaterThanEqualsTo, 10, true)]
		[InlineData(RelationalOperator.GreaterThan, 10, false)]
		[InlineData(RelationalOperator.GreaterThan, 11, true)]
		public void EvaluateConditionComparesWithTheCompareValue(RelationalOperator relationalOperator, double value, bool expected)
		{
			Assert.Equal(expected, ConditionProvider.EvaluateCondition(value, Condition(LogicalOperator.Or, relationalOperator, 10)));
		}

		[Fact]
		public void EvaluateConditionsChainsOrAndAnd()
		{
			// Or then And gives 0 <= v && v <= 20. So 20 passes, while 21 fails the upper bound
			// and -1 fails the lower one.
			List<Condition> range = new List<Condition>
			{
				Condition(LogicalOperator.Or, RelationalOperator.GreaterThanEqualsTo, 0),
				Condition(LogicalOperator.And, RelationalOperator.LessThanEqualsTo, 20),
			};
			Assert.True(ConditionProvider.EvaluateConditions(20, range));
			Assert.False(ConditionProvider.EvaluateConditions(21, range));
			Assert.False(ConditionProvider.EvaluateConditions(-1, range));

			// Two Or conditions pass when either one holds: 7 matches, and 6 matches neither. An
			// empty list yields false.
			List<Condition> either = new List<Condition>
			{
				Condition(LogicalOperator.Or, RelationalOperator.EqualsTo, 5),
				Condition(LogicalOperator.Or, RelationalOperator.EqualsTo, 7),
			};
			Assert.True(ConditionProvider.EvaluateConditions(7, either));
			Assert.False(ConditionProvider.EvaluateConditions(6, either));
			Assert.False(ConditionProvider.EvaluateConditions(7, new List<Condition>()));
		}

		[Fact]
		public void GetConvertedValueFollowsTheFirstRuleThatHolds()
		{
			ConversionProvider<ConeVoltageConversionItem> provider = new ConversionProvider<ConeVoltageConversionItem>();
			// Takes the mapping straight from the file, and the first rule that holds decides. 20
			// meets the first rule and stays 20. 21 meets the second rule and becomes 21 + 5 = 26.
			// 61 meets the third rule and is set to 70. 101 meets no rule and gives
			// UnspecifiedValue.
			provider.InstrumentMapping = Serializer<Configuration>.GetData(ConfigFile).InstrumentMappings[0];
			Assert.Equal(20, provider.GetConvertedValue(20));
			Assert.Equal(26, provider.GetConvertedValue(21));
			Assert.Equal(70, provider.GetConvertedValue(61));
			Assert.Equal(ConversionProvider<ConeVoltageConversionItem>.UnspecifiedValue, provider.GetConvertedValue(101));
		}

		[Fact]
		public void SerializerSavesOverAndReadsBack()
		{
			Configuration configuration = Serializer<Configuration>.GetData(ConfigFile);
			// Clears the processing rules and drops the first conversion rule. SaveData then
			// overwrites the file. After reading back, the former second rule (factor 5, upper
			// bound LessThanEqualsTo) is at index 0. A mapping prints as "From > To".
			configuration.ProcessingRules.Clear();
			configuration.InstrumentMappings[0].ConversionRules.RemoveAt(0);
			Serializer<Configuration>.SaveData(configuration, ConfigFile);

			Configuration read = Serializer<Configuration>.GetData(ConfigFile);
			Assert.Empty(read.ProcessingRules);
			ConversionRule rule = read.InstrumentMappings[0].ConversionRules[0];
			Assert.Equal(ValueOption.ConfigResultAsConversionFactor, rule.SuccussValueOption);
			Assert.Equal(5, rule.ResultOnSuccess);
			Assert.Equal(RelationalOperator.LessThanEqualsTo, rule.Conditions[1].RelationalOperator);
			Assert.Equal("Quattro > Xevo", read.InstrumentMappings[0].ToString());
		}

		[Fact]
		public void GetMessageFollowsTheInnerExceptions()
		{
			string n = Environment.NewLine;
			Exception error = new InvalidOperationException("outer", new ArgumentException("inner"));
			// The outer message comes first, and every message is followed by two newlines. A null
			// exception gives an empty string.
			Assert.Equal("outer" + n + n + "inner" + n + n, Common.GetMessage(error));
			Assert.Equal(string.Empty, Common.GetMessage(null));
		}

		[Fact]
		public void ItemToStringQuotesEachField()
		{
			ConeVoltageConversionItem item = new ConeVoltageConversionItem();
			item.CompoundName = "Caffeine";
			item.IonMode = "ES+";
			item.Mass = 195;
			item.SourceValue = 30;
			item.ConvertedValue = 35;
			item.Remarks = "ok";
			// Every field is quoted, in this order: name, ion mode, mass, source value, converted
			// value, remarks.
			Assert.Equal("\"Caffeine\",\"ES+\",\"195\",\"30\",\"35\",\"ok\"", item.ToString());
		}

		[Fact]
		public void EmptyNamesAreRefused()
		{
			InstrumentMapping mapping = new InstrumentMapping();
			// The From and To setters refuse whitespace-only and null names, and each message
			// names the property it belongs to. GetData refuses an empty file name.
			Assert.Equal("\"From\" instrument is required", Assert.Throws<ArgumentException>(() => mapping.From = " ").Message);
			Assert.Equal("\"To\" instrument is required", Assert.Throws<ArgumentException>(() => mapping.To = null).Message);
			Assert.Equal("An empty file name has been supplied",
				Assert.Throws<ArgumentException>(() => Serializer<Configuration>.GetData("")).Message);
		}
	}
}
