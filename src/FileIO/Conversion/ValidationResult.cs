/*
 * Carries a processing-rule verdict; ProcessingRuleProvider returns only Stop instances, with
 * Message taken from the rule's StopMessage.
 */
using ConeVoltageConversionClassLibrary.Constants;

namespace ConeVoltageConversionClassLibrary
{
	public class ValidationResult
	{
		private string message = string.Empty;
		private ProcessingOption processingOption;

		public ProcessingOption ProcessingOption
		{
			get { return processingOption; }
			set { processingOption = value; }
		}

		public string Message
		{
			get { return message; }
			set { message = value; }
		}
	}
}
