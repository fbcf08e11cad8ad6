using System.Xml.Serialization;

using ConeVoltageConversionClassLibrary.Constants;

namespace ConeVoltageConversionClassLibrary
{
	/// <summary>
	/// Encapsulates a conversion rule.
	/// </summary>
	public class ConversionRule : BaseRule
	{
		private double resultOnSuccess;
		/// <summary>
		/// This name is the XML attribute name, so renaming it changes the file format. With source
		/// 30 and result 2, the factor option gives 32, absolute gives 2, and
		/// SameAsSourceInstrument gives 30.
		/// </summary>
		private ValueOption succussValueOption;

		/// <summary>
		/// Gets or sets the result when the condition's are satisfied.
		/// When <see cref="SuccussValueOption" /> is set to 
		/// <see cref="ValueOption.ConfigResultAsConversionFactor" />, the result 
		/// specified here is added to the source value to obtain the converted value.
		/// When <see cref="SuccussValueOption" /> is set to 
		/// <see cref="ValueOption.ConfigResultAsAbsoluteValue" />, the result 
		/// specified here is the absolute value.
		/// </summary>
		/// <value>The result on success.</value>
		[XmlAttribute()]
		public double ResultOnSuccess
		{
			get { return resultOnSuccess; }
			set { resultOnSuccess = value; }
		}

		/// <summary>
		/// Nature of <see cref="ResultOnSuccess" />.
		/// </summary>
		[XmlAttribute()]
		public ValueOption SuccussValueOption
		{
			get { return succussValueOption; }
			set { succussValueOption = value; }
		}
	}
}
