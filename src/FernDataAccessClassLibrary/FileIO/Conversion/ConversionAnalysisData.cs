/*
 * Groups a data-set's items by their conversion outcome. The caller fills AllItems.
 * ConversionProvider.Convert then adds each item to the list that matches its AnalysisResult, and
 * clears IsValid when any item has an undefined rule or is stopped by a processing rule.
 */
using System.Collections.Generic;

using ConeVoltageConversionClassLibrary.Constants;

namespace ConeVoltageConversionClassLibrary
{
	public class ConversionAnalysisData<T> where T : ConversionItem
	{
		private readonly List<T> allItems = new List<T>();
		private readonly List<T> readyForConversionItems = new List<T>();
		private readonly List<T> ruleErrorItems = new List<T>();
		private readonly List<T> ruleSatisfiedItems = new List<T>();
		private readonly List<T> undefinedRuleItems = new List<T>();
		/// <summary>
		/// Stays true until an item fails.
		/// </summary>
		private bool isValid = true;

		public List<T> RuleSatisfiedItems 
		{
			get { return ruleSatisfiedItems;}
		}

		public List<T> UndefinedRuleItems
		{
			get { return undefinedRuleItems; }
		}

		public List<T> RuleErrorItems
		{
			get { return ruleErrorItems; }
		}

		public List<T> ReadyForConversionItems
		{
			get { return readyForConversionItems; }
		}

		public bool IsValid
		{
			get { return isValid; }
			set { isValid = value; }
		}

		public List<T> AllItems
		{
			get { return allItems; }
		}
	}
}
