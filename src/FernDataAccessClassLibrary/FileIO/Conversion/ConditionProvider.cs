/*
 * Decides whether a source value satisfies a rule's list of conditions, for both conversion rules
 * and processing rules. EvaluateCondition tests each condition on its own, and the results are
 * folded left to right with no precedence between And and Or.
 */
using System.Collections.Generic;

using ConeVoltageConversionClassLibrary.Constants;

namespace ConeVoltageConversionClassLibrary
{
	/// <summary>
	/// static helper that evaluates the conditions.
	/// </summary>
	public static class ConditionProvider
	{
		/// <summary>
		/// Evaluates the conditions.
		/// </summary>
		/// <param name="value">The source value supplied by the instrument.</param>
		/// <param name="conditions">The conditions.</param>
		public static bool EvaluateConditions(double value, List<Condition> conditions)
		{
			// Starting at false means an empty list is never satisfied, and a first condition
			// joined with And always gives false.
			bool result = false;

			foreach (Condition condition in conditions)
			{
				bool conditionResult = EvaluateCondition(value, condition);

				switch (condition.LogicalOperator)
				{
					case LogicalOperator.Or :
						// Example with the conditions Or >= 0 then And <= 5: the value 3 gives
						// false||true, then true&&true, so true; the value 7 ends with
						// true&&false, so false.
						result = result || conditionResult;
						break;
					case LogicalOperator.And:
						result = result && conditionResult;
						break;
					// A condition with any other logical operator is tested but leaves the result
					// unchanged.
					default:
						break;
				}
			}

			return result;
		}

		/// <summary>
		/// Evaluates a single condition.
		/// </summary>
		public static bool EvaluateCondition(double value, Condition condition)
		{
			double compareValue = condition.CompareValue;
			bool result = false;

			switch (condition.RelationalOperator)
			{
				case RelationalOperator.LessThan:
					result = value < compareValue;
					break;
				case RelationalOperator.LessThanEqualsTo:
					result = value <= compareValue;
					break;
				case RelationalOperator.EqualsTo:
					// The doubles are compared exactly, so a value that differs only by rounding
					// does not match.
					result = value == compareValue;
					break;
				case RelationalOperator.NotEquals:
					result = value != compareValue;
					break;
				case RelationalOperator.GreaterThanEqualsTo:
					result = value >= compareValue;
					break;
				case RelationalOperator.GreaterThan:
					result = value > compareValue;
					break;
			}

			return result;
		}
	}
}
