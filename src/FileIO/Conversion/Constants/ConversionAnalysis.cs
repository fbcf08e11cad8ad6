/*
 * Outcome for one item; Convert, the default, means ready to convert.
 */
namespace ConeVoltageConversionClassLibrary.Constants
{
	public enum ConversionAnalysis
	{
		Convert,
		NoConvert_UndefinedRule,
		NoConvert_RuleError,
		NoConvert_RuleSatisfied
	}
}
