/*
 * Runs the configured processing rules in order on one value. It returns a Stop result carrying
 * the message of the first rule that stops, or null when no rule stops, in which case the Continue
 * result built at the start is discarded.
 */
using ConeVoltageConversionClassLibrary.Constants;

namespace ConeVoltageConversionClassLibrary
{
	public static class ProcessingRuleProvider
	{
		public static ValidationResult Validate(double value)
		{
			ValidationResult result = new ValidationResult();
			
			result.ProcessingOption = ProcessingOption.Continue;
			foreach (ProcessingRule rule in ConfigurationProvider.Configuration.ProcessingRules)
			{
				bool conditionMatched = ConditionProvider.EvaluateConditions(value, rule.Conditions);
				if ((conditionMatched && rule.PostSuccessOption == ProcessingOption.Stop)
					|| (!conditionMatched && rule.PostFailureOption == ProcessingOption.Stop))
				{
					result.ProcessingOption = ProcessingOption.Stop;
					result.Message = rule.StopMessage;
					return result;
				}
			}

			return null;
		}
	}
}
