/*
 * Screening rule checked before conversion. Whether its conditions match selects PostSuccessOption
 * or PostFailureOption, and Stop halts the item with StopMessage as its remark.
 */
using System.Xml.Serialization;

using ConeVoltageConversionClassLibrary.Constants;

namespace ConeVoltageConversionClassLibrary
{
	public class ProcessingRule : BaseRule
	{
		/// <summary>
		/// Both options default to Continue, the first member.
		/// </summary>
		private ProcessingOption postFailureOption;
		private ProcessingOption postSuccessOption;
		private string stopMessage = string.Empty;

		[XmlAttribute]
		public string StopMessage
		{
			get { return stopMessage; }
			set { stopMessage = value; }
		}

		[XmlAttribute]
		public ProcessingOption PostSuccessOption
		{
			get { return postSuccessOption; }
			set { postSuccessOption = value; }
		}

		[XmlAttribute()]
		public ProcessingOption PostFailureOption
		{
			get { return postFailureOption; }
			set { postFailureOption = value; }
		}
	}
}
